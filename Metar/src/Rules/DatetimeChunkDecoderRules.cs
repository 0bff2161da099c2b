/*
 * Holds the parser result and the datetime group text in static fields, so that AddError can throw
 * ParserStopException with the text's position inside that group.
 */
using System;
using AbstractParser;
using AbstractParser.Extensions;
using Metar.Entity;

namespace Metar.Rules
{
    public class DatetimeChunkDecoderRules
    {
        private static string _groupString = string.Empty;

        private static MetarParserResult _parserResult;

        public DatetimeChunkDecoderRules(MetarParserResult parserResult, string groupString)
        {
            _parserResult = parserResult;
            // Newlines become spaces, matching the way Parse rewrites them in RawMessage, so that
            // the group can be found there.
            _groupString = groupString.Replace("\n", " ");
        }

        private static void AddError(string text, ErrorCode code)
        {
            var index = _parserResult.RawMessage.CalculateIndex(_groupString, text);
            throw new ParserStopException(new ErrorInfo(text, index, code));
        }
    }
}
