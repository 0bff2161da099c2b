/*
 * Stores the parser result and group text in static fields, then checks the decoded movement
 * against them, so concurrent calls would overwrite each other's state.
 */
using AbstractParser;
using AbstractParser.Extensions;
using SigmetAirmet.ParserResult;

namespace SigmetAirmet.Rules
{
    /// <summary>
    /// Requires a movement speed above zero unless the phenomenon is stationary (STNR). Throws on
    /// failure.
    /// </summary>
    public static class OffsetRules
    {
        private static string _groupString = string.Empty;
        private static SigmetAirmetResultParser _parserResult;

        public static void AllOffsetRules(SigmetAirmetResultParser parserResult, string groupString)
        {
            // Both fields must be set before the check, because AddError reads them to locate the
            // faulty text.
            _parserResult = parserResult;
            _groupString = groupString;

            CheckSpeedValue();
        }

        private static void CheckSpeedValue()
        {
            var sigmetSpeedToDigit = _parserResult.DecodedInfo.Offset;

            // For example, speed 0 with STNR passes, while speed 0 without STNR fails and reports
            // "0".
            if (sigmetSpeedToDigit.Speed > 0 || sigmetSpeedToDigit.IsSTNR)
            {
                return;
            }

            AddError(sigmetSpeedToDigit.Speed.ToString(), ErrorCode.SigmetAirmetOffsetIncorrectSpeedValue);
        }

        private static void AddError(string text, ErrorCode code)
        {
            // The error position is found by looking up the text within the group string in the
            // raw message.
            var index = _parserResult.RawMessage.CalculateIndex(_groupString, text);

            throw new ParserStopException(new ErrorInfo(text, index, code));
        }
    }
}
