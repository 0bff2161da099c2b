/*
 * Checks visibility values and how they combine with weather phenomena and their intensity.
 * Callers pass the visibility both as text and as an int, plus PhenomenonModel entries; each rule
 * compares them with fixed thresholds and, for every mismatch, appends an ErrorInfo positioned by
 * CalculateIndex within the given group or line. The rules share no state beyond the result's
 * error list, so each can be called on its own.
 */
using System.Collections.Generic;
using System.Linq;
using AbstractParser;
using AbstractParser.Extensions;
using AbstractParser.Utils;
using Gamet.Entities;

namespace Gamet.Rules.Common
{
    public static class VisibilityRules
    {
        /// <summary>
        /// VisibilitySecn1Rule requires values below it and VisibilitySecn2Rule values at or above
        /// it; it is also the upper bound for BR and FU.
        /// </summary>
        private const int MinPossibleValueVisibilityForSecn2 = 5000;
        /// <summary>
        /// Visibility must be written with exactly four characters.
        /// </summary>
        private const int CorrectLengthVisibility = 4;

        public static void VisibilitySecn1Rule(ParserResult gametParserResult, string groupString,
            string visibility, int visibilityToInt)
        {
            // e.g. "3000" or "0800" pass; "800" fails on length and "6000" on value.
            if (visibility.Length == CorrectLengthVisibility && visibilityToInt < MinPossibleValueVisibilityForSecn2) return;
            int index = gametParserResult.RawMessage.CalculateIndex(groupString, visibility);
            gametParserResult.Errors.Add(new ErrorInfo(visibility, index, ErrorCode.GametIncorrectVisibility));
        }

        public static void VisibilitySecn2Rule(ParserResult gametParserResult, string groupString,
            string visibility, int visibilityToInt)
        {
            // The mirror test: "5000" and "9999" pass, "4000" or a five-character value fail.
            if (visibility.Length == CorrectLengthVisibility && visibilityToInt >= MinPossibleValueVisibilityForSecn2)
                return;
            int index = gametParserResult.RawMessage.CalculateIndex(groupString, visibility);
            gametParserResult.Errors.Add(new ErrorInfo(visibility, index, ErrorCode.GametIncorrectVisibilitySecn2));
        }

        public static void SpecialRuleVisibilityAndPhenomenonSecn2Rule(ParserResult gametParserResult, string line,
            PhenomenonModel phenomenon, string visibility, int visibilityInt)
        {
            // Only visibilities of 6000 or more are checked; every listed code found among the
            // split phenomena raises its own error.
            if (visibilityInt < 6000)
                return;
            var otherPhenomenons = new List<string>
            {
                "BR", "FG", "FU", "VA", "DU", "SA", "HZ", "PO",
                "SQ", "FC", "SS", "DS"
            };
            foreach (var item in phenomenon.Phenomenons)
            if (otherPhenomenons.Any(u=>u.Equals(item)))
            {
                int index = gametParserResult.RawMessage.CalculateIndex(line, item);
                gametParserResult.Errors.Add(new ErrorInfo(item, index, ErrorCode.GametIncorrectPhenomenonWithVisibilityCombinationForSecn2));
            }
                
        }

        public static void VisibilityCombinationRule(ParserResult gametParserResult, string line,
            PhenomenonModel phenomenonModel, int visibilityInt)
        {
            // Runs for every model, whichever branch below is taken.
            VisibilityMoreThan5000Rule(gametParserResult, line, visibilityInt, phenomenonModel.Phenomenons);

            var phenomenonWithDescriptor = phenomenonModel.PhenomenonWithDescriptor;
            if (phenomenonWithDescriptor == null) return;

            // Branches are tried in order and only the first match applies; BCFG and MIFG must
            // come before the plain FG test because both contain "FG". E.g. BCFG at 500 gets
            // CombinationIncorrectFgWithVisibility, FG at 1500 gets
            // CombinationIncorrectVisibilityWithFg.
            if (phenomenonWithDescriptor.Contains("BR"))
            {
                // BR needs 1000 to 5000 inclusive; only "BR" is marked, not the whole text.
                VisibilityCombinationRule(gametParserResult, line, "BR", visibilityInt, 1000,
                    MinPossibleValueVisibilityForSecn2, ErrorCode.CombinationIncorrectBrWithVisibility);
                return;
            }

            if (phenomenonWithDescriptor.Contains("BCFG")
                || phenomenonWithDescriptor.Contains("MIFG"))
            {
                // Accepted range is 1000 to 9999; the whole descriptor-plus-phenomenon text is
                // reported.
                VisibilityCombinationRule(gametParserResult, line, phenomenonWithDescriptor, visibilityInt, 1000, 9999,
                    ErrorCode.CombinationIncorrectFgWithVisibility);
                return;
            }

            if (phenomenonWithDescriptor.Contains("FG")
                || phenomenonWithDescriptor.Contains("FZFG")
                || phenomenonWithDescriptor.Contains("PRFG"))
            {
                // FG without those descriptors needs 0 to 999.
                VisibilityCombinationRule(gametParserResult, line, phenomenonWithDescriptor, visibilityInt, 0, 999,
                    ErrorCode.CombinationIncorrectVisibilityWithFg);
                return;
            }

            // FU accepts 0 to 5000 inclusive.
            if (phenomenonWithDescriptor.Contains("FU"))
                VisibilityCombinationRule(gametParserResult, line, "FU", visibilityInt, 0,
                    MinPossibleValueVisibilityForSecn2, ErrorCode.CombinationIncorrectPhenomenaWithVisibility);
        }

        private static void VisibilityMoreThan5000Rule(ParserResult gametParserResult, string line, int visibilityInt,
            IEnumerable<string> phenomenonPhenomenons)
        {
            // Strictly above 5000 only, so exactly 5000 passes this rule.
            if (visibilityInt <= MinPossibleValueVisibilityForSecn2)
                return;
            var forbidPhenomenons = new List<string> {"IC", "FU", "HZ", "DU", "SA", "BR", "FG"};
            // Matches whole pieces, so only pieces equal to a listed code count.
            foreach (var phenomenon in phenomenonPhenomenons.Where(u => forbidPhenomenons.Contains(u)))
            {
                int index = gametParserResult.RawMessage.CalculateIndex(line, phenomenon);
                gametParserResult.Errors.Add(new ErrorInfo(phenomenon, index, ErrorCode.GametIncorrectVisibilityCombination));
            }
               
        }

        private static void VisibilityCombinationRule(ParserResult gametParserResult, string line, string phenomenon,
            int visibilityInt, int minVisibility, int maxVisibility, ErrorCode code)
        {
            // Both bounds are inclusive.
            if (minVisibility <= visibilityInt && visibilityInt <= maxVisibility)
                return;

            int index = gametParserResult.RawMessage.CalculateIndex(line, phenomenon);
            gametParserResult.Errors.Add(new ErrorInfo(phenomenon, index, code));
        }

        public static void IntensityWithVisibilityRule(ParserResult gametParserResult, string line, int visibilityInt,
            PhenomenonModel model, ICollection<PhenomenonModel> allModels)
        {
            string intensity = model.IntensityProximity;
            // The code is chosen first; NotHasError below may still drop it.
            var code = GetErrorCodeByVisibilityAndIntensity(visibilityInt, intensity, allModels);

            if (NotHasError())
                return;
            // With no intensity the raw phenomenon text is marked instead.
            string error = intensity.Length == 0 ? model.RawPhenomenon : intensity;
            int index = gametParserResult.RawMessage.CalculateIndex(line, error);
            gametParserResult.Errors.Add(new ErrorInfo(error, index, code));

            bool NotHasError()
            {
                // Suppressed when the code is ValidMessage, or when no intensity is given and the
                // phenomenon text contains an entry of Constants.PhenomenonsWithoutIntensity.
                return code == ErrorCode.ValidMessage || code != ErrorCode.ValidMessage &&
                       string.IsNullOrEmpty(model.IntensityProximity) &&
                       Constants.PhenomenonsWithoutIntensity.Any(u => model.PhenomenonWithDescriptor.Contains(u));
            }
        }

        private static ErrorCode GetErrorCodeByVisibilityAndIntensity(int visibilityInt, string intensity,
            ICollection<PhenomenonModel> allModels)
        {
            // Below 1000, FBL or a missing intensity is an error; HVY passes, e.g. 800 with HVY
            // falls through every branch to ValidMessage.
            if (visibilityInt <= 999)
            {
                if (intensity.Equals("FBL") || string.IsNullOrEmpty(intensity))
                {
                    return ErrorCode.GametMissingHvyWithVisibilityLessThan1000;
                }
            }

            // From 1000 to 2000 any intensity is an error unless it is FBL and some model in
            // allModels has BR; e.g. 1500 with FBL plus BR passes, 1500 with HVY fails, 1500 with
            // none passes here.
            if (visibilityInt > 999 && visibilityInt < 2001 && intensity.Length > 0)
            {
                if (!intensity.Equals("FBL") || !allModels.Any(m => m.Phenomenons.Contains("BR")))
                {
                    return ErrorCode.GametInvalidVisibilityWithVisibilityFrom1000To2000;
                }
            }

            // From 2001 up, HVY or a missing intensity is an error, so 3000 with no intensity
            // yields GametMissingFblWithVisibilityMoreThan2000 unless NotHasError drops it.
            if (visibilityInt >= 2001)
            {
                if (intensity.Equals("HVY") || string.IsNullOrEmpty(intensity))
                {
                    return ErrorCode.GametMissingFblWithVisibilityMoreThan2000;
                }
            }

            return ErrorCode.ValidMessage;
        }
    }
}
