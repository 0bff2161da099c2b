/*
 * Validates the third header line by checking the OVD index, the FIR city word, the FL value, the
 * first city and the city-with-numbers group against configured lists or the lookup table in
 * GametParserUtils. AllRules runs the five checks in a fixed order. Each check either returns
 * early on success or appends one ErrorInfo through AddError. AddError positions the error by
 * looking up the offending text within groupString in the raw message.
 */
using System;
using System.Linq;
using AbstractParser;
using AbstractParser.Extensions;
using Gamet.Utils;
using Gamet.Properties;

namespace Gamet.Rules.Common.Header
{
    /// <summary>
    /// Third-line checks, run in a fixed order, each adding at most one error.
    /// </summary>
    public static class HeaderThirdStringRules
    {
        /// <summary>
        /// Earlier failures do not stop later checks, so an unknown alphabetic city yields two
        /// errors on the same full city group, one from FirCityExistsAndCorrect and one from
        /// AreaNumberCheck.
        /// </summary>
        public static void AllRules(GametParserResult result, string groupString)
        {
            OvdIndex(result, groupString);
            FirCityWord(result, groupString);
            FlValue(result, groupString);
            FirCityExistsAndCorrect(result, groupString);
            AreaNumberCheck(result, groupString);
        }
        
        private static void FlValue(GametParserResult result, string groupString)
        {
            string word = result.HeaderThirdStringModel.FlValueWord;
            try
            {
                // Values that do not parse fall through to the error; only 100 or 150 and above
                // pass.
                int value = Convert.ToInt32(word);
                // For example, 100 and 180 pass, while 120 or 149 are reported.
                if (value == 100 || value >= 150)
                    return;
            }
            catch (Exception)
            {
                // ignored
            }

            AddError(result, groupString, word, ErrorCode.GametHeaderThirdStringInvalidFlValue);
        }

        private static void OvdIndex(GametParserResult result, string groupString)
        {
            string ovdText = result.HeaderThirdStringModel.IndexOvd;
            // The OVD index is tested against the same settings list that the first line uses for
            // its ICAO index.
            if (Settings.Default.PossibleIndexesIcao.Contains(ovdText))
                return;

            AddError(result, groupString, ovdText, ErrorCode.GametHeaderThirdStringInvalidIndexOvd);
        }

        private static void FirCityWord(GametParserResult result, string groupString)
        {
            string firCity = result.HeaderThirdStringModel.FirCity;
            if (Settings.Default.PossibleCities.Contains(firCity))
                return;

            AddError(result, groupString, firCity, ErrorCode.GametHeaderThirdStringInvalidCity);
        }

        private static void AreaNumberCheck(GametParserResult result, string groupString)
        {
            string fullCityGroup = result.HeaderThirdStringModel.FullCityGroup;
            string city = result.HeaderThirdStringModel.FirstCity;
            string numbers = result.HeaderThirdStringModel.Numbers;

            bool HasValidCityWithNumbers()
            {
                // Both the city key and its numbers must match one entry, so a known city written
                // with other numbers still fails.
                return GametParserUtils.PossibleFirWordsWithValues.Any(x => x.Key == city && x.Value == numbers);
            }

            if (HasValidCityWithNumbers())
                return;
            AddError(result, groupString, fullCityGroup, ErrorCode.GametHeaderThirdStringAreaNumbersNotfoundOrIncorrect);
        }

        private static void FirCityExistsAndCorrect(GametParserResult result, string groupString)
        {
            string fullCityGroup = result.HeaderThirdStringModel.FullCityGroup;
            string city = result.HeaderThirdStringModel.FirstCity;

            // Cities containing digits are left to the area-number check.
            if (city.Any(Char.IsDigit))
                return;

            // Only the key is matched here, and the numbers are left to AreaNumberCheck.
            bool isPossibleCity =
                GametParserUtils.PossibleFirWordsWithValues.Any(x => x.Key == city);

            // The non-short-circuit & is harmless here because both operands are plain bools.
            if (city.Length > 0 & isPossibleCity)
                return;
            // An empty city also lands here, and the whole city group is marked rather than the
            // city alone.
            AddError(result,groupString, fullCityGroup, ErrorCode.GametHeaderThirdStringFirCityNotfoundOrIncorrect);
        }

        private static void AddError(ParserResult result, string groupString, string errorText, ErrorCode code)
        {
            // Every check reports through this helper, so all positions are found by searching the
            // group text.
            int index = result.RawMessage.CalculateIndex(groupString, errorText);
            result.Errors.Add(new ErrorInfo(errorText, index, code));
        }
    }
}
