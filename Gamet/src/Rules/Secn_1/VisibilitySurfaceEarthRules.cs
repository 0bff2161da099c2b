/*
 * Validates a parsed visibility-and-weather group. AllRules parses the visibility once as an
 * integer and applies the section-specific visibility rule. It then runs checks on each
 * phenomenon, and finally checks that look across all phenomena of the line. Each check only
 * appends ErrorInfo entries to the result, so the checks run independently and one line can
 * collect many errors.
 */
using AbstractParser;
using AbstractParser.Extensions;
using Gamet.Entities;
using Gamet.Rules.Common;
using System.Collections.Generic;
using System.Linq;
using BaseConstants = AbstractParser.Utils.Constants;

namespace Gamet.Rules.Secn_1
{
    public static class VisibilitySurfaceEarthRules
    {
        public static void AllRules(ParserResult gametParserResult, string groupString, string line, VisibilitySurfaceEarthModel model, bool isSecn1)
        {
            // The numeric visibility is parsed once here and passed to each visibility rule along
            // with the original string.
            var visibility = int.Parse(model.Visibility);
            if (isSecn1)
            {
                VisibilityRules.VisibilitySecn1Rule(gametParserResult, line, model.Visibility, visibility);
            }
            else
            {
                VisibilityRules.VisibilitySecn2Rule(gametParserResult, line, model.Visibility, visibility);
            }

            QuantityRule(gametParserResult, line, model);
            PhenomenonExistingRule(gametParserResult, groupString, line, model);

            foreach (var model1 in model.PhenomenonModels)
            {
                IntensityRule(gametParserResult, line, model1);
                CheckUnrecognizedText(gametParserResult, line, model1);
                DescriptorCombinationRule(gametParserResult, line, model1);
                CheckPhenomenonRepeat(gametParserResult, line, model1);
                CheckCorrectSequence(gametParserResult, line, model1);

                // The special visibility-with-phenomenon rule runs only when isSecn1 is false.
                if (!isSecn1)
                {
                    VisibilityRules.SpecialRuleVisibilityAndPhenomenonSecn2Rule(gametParserResult, line, model1, model.Visibility, visibility);
                }

                VisibilityRules.VisibilityCombinationRule(gametParserResult, line, model1, visibility);
                VisibilityRules.IntensityWithVisibilityRule(gametParserResult, line, visibility, model1, model.PhenomenonModels);
            }

            // These checks run after the loop because they look at all phenomena of the line
            // together.
            CheckCountPhenomenons(gametParserResult, groupString, line, model.PhenomenonModels);
            CheckPhenomenonWithDescriptorRepeat(gametParserResult, line, model.PhenomenonModels.Select(u => u.PhenomenonWithDescriptor));
        }

        private static void QuantityRule(ParserResult gametParserResult, string groupMessage, VisibilitySurfaceEarthModel model)
        {
            // Any non-empty quantity passes. An empty one is reported over the whole line, which
            // is passed in as groupMessage.
            if (model.VisibilityQuantity.Length > 0)
            {
                return;
            }

            var index = gametParserResult.RawMessage.CalculateIndex(groupMessage, groupMessage);
            gametParserResult.Errors.Add(new ErrorInfo(groupMessage, index, ErrorCode.GametMissingQuantity));
        }

        /// <summary>
        /// A line with no phenomenon at all is reported as a whole.
        /// </summary>
        private static void PhenomenonExistingRule(ParserResult gametParserResult, string groupString, string line, VisibilitySurfaceEarthModel model)
        {
            if (model.PhenomenonModels.Count > 0)
            {
                return;
            }

            var index = gametParserResult.RawMessage.CalculateIndex(groupString, line);
            gametParserResult.Errors.Add(new ErrorInfo(line, index, ErrorCode.GametMissingWeatherPhenomenon));
        }

        /// <summary>
        /// An intensity prefix is allowed only on a phenomenon containing one of the base intensity
        /// codes, and never on BLSN, so an intensity on BLSN is always reported. The error code
        /// depends on whether a descriptor is present.
        /// </summary>
        private static void IntensityRule(ParserResult gametParserResult, string line, PhenomenonModel model)
        {
            if (model.IntensityProximity.Length == 0 ||
                (BaseConstants.PhenomenonsWithIntensity.Any(u => model.PhenomenonWithDescriptor.Contains(u)) &&
                 model.IntensityProximity.Length > 0 && !model.PhenomenonWithDescriptor.Contains("BLSN")))
            {
                return;
            }

            var index = gametParserResult.RawMessage.CalculateIndex(line, model.IntensityProximity);
            var errorCode = model.Descriptor.Length == 0 ? ErrorCode.GametWeatherPhenomenonInvalidIntensity : ErrorCode.GametWeatherPhenomenonWithDescriptorInvalidIntensity;

            gametParserResult.Errors.Add(new ErrorInfo(model.IntensityProximity, index, errorCode));
        }

        private static void CheckUnrecognizedText(ParserResult gametParserResult, string line, PhenomenonModel model)
        {
            if (model.UnrecognizedTextAfterPhenomenon.Length == 0)
            {
                return;
            }

            // Leftover text after a phenomenon is reported at its last occurrence in the line.
            var index = gametParserResult.RawMessage.CalculateLastIndex(line, model.UnrecognizedTextAfterPhenomenon);
            gametParserResult.Errors.Add(new ErrorInfo(model.UnrecognizedTextAfterPhenomenon, index, ErrorCode.GametInvalidTextAfterWeatherPhenomenon));
        }

        private static void CheckCountPhenomenons(ParserResult gametParserResult, string groupString, string line, ICollection<PhenomenonModel> phenomenons)
        {
            // Up to three phenomena are allowed, and a fourth makes the whole line an error.
            if (phenomenons.Count < 4)
            {
                return;
            }

            var index = gametParserResult.RawMessage.CalculateIndex(groupString, line);
            gametParserResult.Errors.Add(new ErrorInfo(line, index, ErrorCode.PresentWeatherExtraItems));
        }

        /// <summary>
        /// Reports each code repeated inside one phenomenon, once per repeated code, so RA
        /// appearing twice gives one error for RA.
        /// </summary>
        private static void CheckPhenomenonRepeat(ParserResult gametParserResult, string line, PhenomenonModel phenomenon)
        {
            var moreThanOne = phenomenon.Phenomenons.GroupBy(x => x).Where(g => g.Count() > 1).Select(y => y.Key);

            foreach (var repeat in moreThanOne)
            {
                var subIndex = line.CalculateLastIndex(phenomenon.PhenomenonWithDescriptor, repeat);
                // The position is found inside the line and then shifted by the line's first
                // ordinal position in the raw message.
                var index = gametParserResult.RawMessage.IndexOf(line, System.StringComparison.Ordinal) + subIndex;
                gametParserResult.Errors.Add(new ErrorInfo(repeat, index, ErrorCode.GametInvalidWeatherPhenomenon));
            }
        }

        /// <summary>
        /// Reports a full phenomenon that appears more than once in the line, such as SHRA SHRA,
        /// once per repeated value.
        /// </summary>
        private static void CheckPhenomenonWithDescriptorRepeat(ParserResult gametParserResult, string line, IEnumerable<string> fullPhenomenons)
        {
            var moreThanOne = fullPhenomenons.GroupBy(x => x).Where(g => g.Count() > 1).Select(y => y.Key);

            foreach (var repeat in moreThanOne)
            {
                var index = gametParserResult.RawMessage.CalculateLastIndex(line, repeat);
                gametParserResult.Errors.Add(new ErrorInfo(repeat, index, ErrorCode.GametInvalidWeatherPhenomenon));
            }
        }

        /// <summary>
        /// TS and SH take RA, SN, GR or GS. FZ takes FG, DZ or RA. BL takes SN, SA, DU or VA. MI,
        /// BC and PR take only FG. A phenomenon with no descriptor or any other descriptor is not
        /// checked.
        /// </summary>
        private static void DescriptorCombinationRule(ParserResult gametParserResult, string line, PhenomenonModel phenomenon)
        {
            var possiblePhenomenons = new List<string> { "RA", "SN", "GR", "GS" };
            var possiblePhenomenonsForFZ = new List<string> { "FG", "DZ", "RA" };
            var possiblePhenomenonsForBL = new List<string> { "SN", "SA", "DU", "VA" };
            var possiblePhenomenonsForMI = new List<string> { "FG" };

            switch (phenomenon.Descriptor)
            {
                case "TS":
                    CheckDescriptorWithPossibleValues(gametParserResult, line, phenomenon, possiblePhenomenons, ErrorCode.GametIncorrectWeatherPhenomenon);
                    break;
                case "SH":
                    CheckDescriptorWithPossibleValues(gametParserResult, line, phenomenon, possiblePhenomenons, ErrorCode.GametIncorrectWeatherPhenomenon);
                    break;
                case "FZ":
                    CheckDescriptorWithPossibleValues(gametParserResult, line, phenomenon, possiblePhenomenonsForFZ, ErrorCode.GametIncorrectWeatherPhenomenon);
                    break;
                case "BL":
                    CheckDescriptorWithPossibleValues(gametParserResult, line, phenomenon, possiblePhenomenonsForBL, ErrorCode.GametIncorrectWeatherPhenomenon);
                    break;
                case "MI":
                case "BC":
                case "PR":
                    CheckDescriptorWithPossibleValues(gametParserResult, line, phenomenon, possiblePhenomenonsForMI, ErrorCode.GametIncorrectWeatherPhenomenon);
                    break;
            }
        }

        private static void CheckDescriptorWithPossibleValues(ParserResult gametParserResult, string line, PhenomenonModel weather, ICollection<string> possiblePhenomenons, ErrorCode errorCode)
        {
            // Every code must be allowed, so SHDZ fails on DZ, while a phenomenon with no codes
            // passes. The error marks the descriptor.
            if (weather.Phenomenons.All(possiblePhenomenons.Contains))
            {
                return;
            }

            var index = gametParserResult.RawMessage.CalculateIndex(line, weather.Descriptor);
            gametParserResult.Errors.Add(new ErrorInfo(weather.Descriptor, index, errorCode));
        }
        
        private static void CheckCorrectSequence(ParserResult gametParserResult, string line, PhenomenonModel phenomenon)
        {
            // Only groups with a precipitation code are checked for order.
            var possibleTypeForRainfalls = new List<string>() { "DZ", "RA", "SN", "SG", "PL", "GR", "GS", "UP", "IC" };
            if (!phenomenon.Phenomenons.Any(u => possibleTypeForRainfalls.Contains(u)))
            {
                return;
            }
            
            var phenomenons = phenomenon.Phenomenons.ToArray();
            for (var i = 0; i < phenomenons.Length; i++)
            {
                // Precipitation codes come first; another code may only stand last, as BR in RABR.
                if (possibleTypeForRainfalls.Contains(phenomenons[i]) ||
                    i == phenomenon.Phenomenons.Count - 1)
                {
                    continue;
                }

                // For example, BRRA reports BR. With three codes, each non-precipitation code
                // before the last one is reported.
                var index = gametParserResult.RawMessage.CalculateIndex(line, phenomenons[i]);
                gametParserResult.Errors.Add(new ErrorInfo(phenomenons[i], index, ErrorCode.PresentWeatherIncorrectSequenceInString));
            }
        }        
    }
}
