/*
 * Checks the header type word of a raw message and stops parsing on the first failure.
 * AllHeaderTypeRules stores the parser result and group string in static fields that the checks
 * read, so it must run before them. The checks run in a fixed order: first whether text comes
 * before the header type, then the header type's length. Because AddError throws, a failed first
 * check means the length check never runs.
 */
using System;
using AbstractParser;
using AbstractParser.Extensions;
using Taf.Entity;

namespace Taf.Rules
{
    public static class HeaderTypeRules
    {
        private static string _groupString = string.Empty;
        private static TafParserResult _parserResult;
        
        public static void AllHeaderTypeRules(TafParserResult parserResult, string groupString)
        {
            _parserResult = parserResult;
            _groupString = groupString;
            
            CheckExtraSymbolsInStartOfMessage();
            CheckLengthOfWord();
        }
        
        private static void CheckExtraSymbolsInStartOfMessage()
        {
            // An ordinal search finds the header type's first position, and 0 means the message
            // starts with it.
            int indexOfTafWord = _parserResult.RawMessage.IndexOf(_parserResult.FullHeaderType, StringComparison.Ordinal);
            if (indexOfTafWord == 0)
            {
                return;
            }

            // A message that contains the marker in either Latin or Cyrillic letters may have
            // leading text.
            if (_parserResult.RawMessage.Contains("ZCZC") || _parserResult.RawMessage.Contains("ЗЦЗЦ"))
            {
                return;
            }

            // Text before the header type is accepted when it is only whitespace, such as a
            // leading line break.
            string secondWord = _parserResult.RawMessage.Substring(0, indexOfTafWord);
            if (secondWord.Trim().Length == 0)
            {
                return;
            } 
            AddError(secondWord, ErrorCode.UnrecognizedText);
        }
        
        private static void CheckLengthOfWord()
        {
            string type = _parserResult.FullHeaderType;
            // Only six-character types pass; a three-character value raises
            // TafHeaderPointerInvalidFormat.
            if (type.Length == 6)
            {
                return;
            }
            
            AddError(type, ErrorCode.TafHeaderPointerInvalidFormat);
        }
        
        /// <summary>
        /// Add error to collection in parserResult.
        /// </summary>
        private static void AddError(string text, ErrorCode code)
        {
            int indexOf = _parserResult.RawMessage.CalculateIndex(_groupString, text);
            // Throwing instead of appending to Errors ends parsing with this single error.
            throw new ParserStopException(new ErrorInfo(text, indexOf, code));
        }
    }
}
