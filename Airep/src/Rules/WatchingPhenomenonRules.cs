using AbstractParser;
using AbstractParser.Extensions;

namespace Airep.Rules
{
    /// <summary>
    /// Numbers 70 to 79 are tied to volcanic ash reports. Any other phenomenon with such a number
    /// is flagged.
    /// </summary>
    public static class WatchingPhenomenonRules
    {
        private const int VolcanoPossibleLowRange = 70;
        private const int VolcanoPossibleTowRange = 79;

        public static void NumberCorrectionRule(AirepParserResult parserAirepParserResult, string groupString)
        {
            // Any phenomenon containing "VA" is exempt, including "VA CLD" and "VA MT ...".
            if (parserAirepParserResult.WatchingPhenomenon.Contains("VA"))
            {
                return;
            }

            var number = parserAirepParserResult.HeaderModel.Number;
            var numberToInt = int.Parse(number);

            bool HasVolcanoNumber()
            {
                // Both bounds are inclusive, as in the header number check.
                return numberToInt >= VolcanoPossibleLowRange
                    && numberToInt <= VolcanoPossibleTowRange;
            }

            if (!HasVolcanoNumber())
            {
                return;
            }

            // The number is in the header, not in the phenomenon group, so it is located there.
            var errorIndex = parserAirepParserResult.RawMessage.CalculateIndex(parserAirepParserResult.HeaderModel.CountryPointer + number, number);

            parserAirepParserResult.Errors.Add(new ErrorInfo(number, errorIndex, ErrorCode.AirepMsgNumberVolcanoInvalid));
        }
    }
}
