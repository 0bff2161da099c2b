/*
 * Validates the decoded flight level or height group and adds errors to the result rather than
 * stopping. A height gets a length check and a unit check. A flight level gets a length check on
 * each bound that is present. When both bounds pass, it also checks that the low bound is below
 * the top one.
 */
using AbstractParser;
using AbstractParser.Extensions;
using AbstractParser.Rules;
using System.Linq;
using Airep.Entities;

namespace Airep.Rules
{
    public static class EchelonRules
    {
        private const int PossibleEchelonLength = 3;
        private const int PossibleHeightLength = 4;
        private const string ExpectedUnitOfMeasurement = "M";

        public static void AllRules(AirepParserResult result, string groupString)
        {
            // Height is non-empty only in the plain-digits branch, where LowBoundary is empty, so
            // this block and the rest of the method never both run.
            if (result.EchelonFlightModel.Height.Length > 0)
            {
                WordRules.LengthRule(result, groupString, result.EchelonFlightModel.Height, PossibleHeightLength, result.EchelonFlightModel.Height, ErrorCode.AirepInvalidHeightEchelonLength);
                UnitOfMeasurementRule(result, groupString);
            }

            if (result.EchelonFlightModel.LowBoundary.Length == 0)
            {
                return;
            }
            
            WordRules.LengthRule(result, groupString, result.EchelonFlightModel.LowBoundary, PossibleEchelonLength, result.EchelonFlightModel.LowBoundary, ErrorCode.AirepInvalidLowEchelonLength);

            if (result.EchelonFlightModel.TopBoundary.Length == 0)
            {
                return;
            }

            WordRules.LengthRule(result, groupString, result.EchelonFlightModel.TopBoundary, PossibleEchelonLength, result.EchelonFlightModel.TopBoundary, ErrorCode.AirepInvalidTopEchelonLength);

            // Scans every error in the result, so the range check and its int.Parse run only when
            // neither bound has a length error.
            if (result.Errors.Any(u => u.Code == ErrorCode.AirepInvalidTopEchelonLength || u.Code == ErrorCode.AirepInvalidLowEchelonLength))
            {
                return;
            }
            
            LowBoundaryLessTopBoundaryThanRule(result, groupString, result.EchelonFlightModel.LowBoundary, result.EchelonFlightModel.TopBoundary);
        }

        private static void LowBoundaryLessTopBoundaryThanRule(ParserResult result, string groupString, string lowBoundary, string topBoundary)
        {
            // Strictly less: "080/120" passes, while "120/080" or "100/100" adds
            // AirepInvalidEchelonRange with text such as "120/080".
            if (int.Parse(lowBoundary) < int.Parse(topBoundary))
            {
                return;
            }

            var errorText = lowBoundary + '/' + topBoundary;

            var errorIndex = result.RawMessage.CalculateIndex(groupString, errorText);

            result.Errors.Add(new ErrorInfo(errorText, errorIndex, ErrorCode.AirepInvalidEchelonRange));
        }

        private static void UnitOfMeasurementRule(AirepParserResult result, string groupString)
        {
            string unitOfMeasurement = result.EchelonFlightModel.UnitOfMeasures;

            // A height with no letters gets an error with empty text. Letters that are present are
            // compared with "M".
            if (result.EchelonFlightModel.UnitOfMeasures.Length == 0)
            {
                int errorIndex = result.RawMessage.CalculateIndex(groupString, unitOfMeasurement);

                result.Errors.Add(new ErrorInfo(unitOfMeasurement, errorIndex, ErrorCode.MissingUnitOfMeasurement));

                return;
            }

            WordRules.WordEqualRule(result, groupString, unitOfMeasurement, ExpectedUnitOfMeasurement, ErrorCode.InvalidUnitOfMeasurement, string.Empty);
        }
    }
}
