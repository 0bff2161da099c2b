/*
 * Rejects text before the header type in RawMessage. A message with that type at position zero
 * passes, as does any message containing "ZCZC" in Latin or Cyrillic letters, or one where only
 * whitespace comes before the type. AllRules stores the result and group in static fields, and the
 * check reads them from there.
 */
using System;
using System.Linq;
using AbstractParser;
using AbstractParser.Extensions;
using AbstractParser.Utils;
using Metar.ChunkDecoder;
using Metar.ChunkDecoder.Header;
using Metar.Entity;

namespace Metar.Rules
{
    public static class HeaderRules
    {
        private static string _groupString = string.Empty;
        private static MetarParserResult _parserResult;

        public static void AllRules(MetarParserResult parserResult, string groupString)
        {
            _parserResult = parserResult;
            _groupString = groupString;

            CheckExtraSymbolsInStartOfMessage();
        }

        /// <summary>
        ///     ... ACTUALLY, WE CANNOT CHECK LIKE THIS: "ZCZC METAR 260300 C EDDH 2603004; UPDATE/*JIFACC0356262,"
        /// </summary>
        private static void CheckExtraSymbolsInStartOfMessage()
        {
            var headerTypeIndex = _parserResult.RawMessage.IndexOf(_parserResult.HeaderType, StringComparison.Ordinal);

            // At position zero nothing can precede the header.
            if (headerTypeIndex == 0)
                return;

            if (_parserResult.RawMessage.Contains("ZCZC") || _parserResult.RawMessage.Contains("ЗЦЗЦ"))
                return;

            // For example, "XX METAR ..." gives index 3 and the text "XX ", which is reported as
            // UnrecognizedText.
            var resultText = _parserResult.RawMessage.Substring(0, headerTypeIndex);

            if (resultText.Trim().Length == 0) return;

            AddError(resultText, ErrorCode.UnrecognizedText);
        }



        /// <summary>
        /// Throws, so it ends AllRules at the first error.
        /// </summary>
        private static void AddError(string text, ErrorCode code)
        {
            var index = _parserResult.RawMessage.CalculateIndex(_groupString, text);
            throw new ParserStopException(new ErrorInfo(text, index, code));
        }
    }
}
