/*
 * Checks that the lower and upper heights of a decoded vertical extent are multiples of 10, and
 * throws a ParserStopException holding the offending value on the first failure.
 * AllVerticalLengthRules stores the parser result and group text in static fields, and the check
 * and AddError read them from there.
 */
using AbstractParser;
using AbstractParser.Extensions;
using SigmetAirmet.Entity;
using SigmetAirmet.ParserResult;

namespace SigmetAirmet.Rules
{
    /// <summary>
    /// Vertical extent checks that stop parsing on the first failure.
    /// </summary>
    public static class VerticalLengthRules
    {
        private static SigmetAirmetResultParser _parserResult;
        private static string _groupString = string.Empty;

        public static void AllVerticalLengthRules(SigmetAirmetResultParser parserResult, string groupString)
        {
            _parserResult = parserResult;
            _groupString = groupString;
            CheckMultiplicity();
        }

        private static void CheckMultiplicity()
        {
            var vl = _parserResult.DecodedInfo.VerticalLength;
            // The lower layer is checked first, so if both layers fail, only the lower height is
            // reported.
            CheckMultiplicityLayer(vl.DownLayer.HeightValue);
            CheckMultiplicityLayer(vl.UpLayer.HeightValue);
        }

        /// <summary>
        /// For example, 125 leaves remainder 5 and fails, while 120 passes.
        /// </summary>
        private static void CheckMultiplicityLayer(int value)
        {
            // Heights must be multiples of 10; a height of 0 passes.
            if (value % 10 == 0) return;
            AddError(value.ToString(), ErrorCode.SigmetAirmetVerticalLengthIncorrectMultiplicity);
        }

        private static void AddError(string text, ErrorCode code)
        {
            var index = _parserResult.RawMessage.CalculateIndex(_groupString, text);
            throw new ParserStopException(new ErrorInfo(text, index, code));
        }
    }
}
