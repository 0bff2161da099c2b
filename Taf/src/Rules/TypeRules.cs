/*
 * Checks that a forecast type containing AMD or COR comes with a correction mark in the header.
 * AllTypeRules stores the result and the group in static fields that the check and AddError read.
 * A failure throws ParserStopException with the text's position in the raw message.
 */
using AbstractParser;
using AbstractParser.Extensions;
using Taf.Entity;

namespace Taf.Rules
{
    public static class TypeRules
    {
        private static TafParserResult _parserResult;
        private static string _type;
        private static string _correctionMark;
        private static string _groupString = string.Empty;

        public static void AllTypeRules(TafParserResult parserResult, string groupString)
        {
            // Type starts as an empty string, so a result with no type gets no check.
            if (parserResult.Type.Length == 0)
                return;

            _parserResult = parserResult;
            _groupString = groupString;
            _type = parserResult.Type ?? string.Empty;
            _correctionMark = parserResult.HeaderCorrectionMark ?? string.Empty;

            CheckTypeWithCorrectionMark();
        }

        private static void CheckTypeWithCorrectionMark()
        {
            // The reported text drops "TAF", so type "TAF AMD" reports " AMD". Types containing
            // neither AMD nor COR pass.
            var text = _type.Replace("TAF", string.Empty);
            if (!_type.Contains("AMD") && !_type.Contains("COR"))
                return;

            if (_correctionMark == string.Empty)
            {
                AddError(text,ErrorCode.TafCorrectionMarkNotFound);
            }
        }

        private static void AddError(string text, ErrorCode code)
        {
            var index = _parserResult.RawMessage.CalculateIndex(_groupString, text);
            throw new ParserStopException(new ErrorInfo(text, index, code));
        }       
    }
}
