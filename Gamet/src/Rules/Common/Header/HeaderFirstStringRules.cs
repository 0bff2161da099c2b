/*
 * Validates the first header line of a bulletin by running, in turn, checks on the bulletin
 * number, the date, the ICAO index and the correction mark, all read from the already parsed
 * header model. A failing check appends an ErrorInfo holding the offending text and its position,
 * found by CalculateIndex within the group string. No check stops the ones after it, so one line
 * can collect several errors.
 */
using System;
using System.Text.RegularExpressions;
using AbstractParser;
using AbstractParser.Extensions;
using AbstractParser.Rules;
using Gamet.Properties;

namespace Gamet.Rules.Common.Header
{
    public static class HeaderFirstStringRules
    {
        public static void AllRules(GametParserResult result, string groupString)
        {
            BulletinNumberRule(result, groupString);
            // The today check runs only when the date parsed; a null result skips it.
            var dateTime = DateRules.Rule(result, groupString, result.HeaderFirstStringModel.Date);
            if (dateTime != null)
                DateRules.DateTimeIsToday(result, groupString, dateTime.Value);
            IndexIcaoRule(result, groupString);
            CountryPointerRule(result, groupString);
        }

        private static void BulletinNumberRule(GametParserResult result, string groupString)
        {
            string bulletinNumberText = result.HeaderFirstStringModel.BulletinNumber;
            // Passes only for an integer from 50 to 59 inclusive, e.g. "55"; "60" or non-numeric
            // text is reported.
            if (int.TryParse(bulletinNumberText, out var number) && 50 <= number && number <= 59)
                return;

            int index = result.RawMessage.CalculateIndex(groupString, bulletinNumberText);
            result.Errors.Add(new ErrorInfo(bulletinNumberText, index, ErrorCode.GametHeaderFirstStringInvalidBulletin));
        }

        private static void IndexIcaoRule(ParserResult result, string groupString)
        {
            string indexIcao = result.IndexIcao;
            // Accepted when the PossibleIndexesIcao setting contains the index; anything else is
            // reported at its position in the group.
            if (Settings.Default.PossibleIndexesIcao.Contains(result.IndexIcao))
                return;

            int index = result.RawMessage.CalculateIndex(groupString, indexIcao);
            result.Errors.Add(new ErrorInfo(indexIcao, index, ErrorCode.GametHeaderFirstStringInvalidIndexIcao));
        }

        private static void CountryPointerRule(GametParserResult result, string groupString)
        {
            string ourPointerText = result.HeaderFirstStringModel.CorrectionMark;
            // An empty mark is allowed; otherwise the unanchored pattern accepts AA or CC followed
            // by a non-digit anywhere, or any underscore, so "AAB" passes and "AA1" fails.
            if (string.IsNullOrEmpty(ourPointerText) ||
                Regex.IsMatch(ourPointerText, "(((AA|CC)\\D)|(_+))", RegexOptions.Compiled))
                return;
            int index = result.RawMessage.CalculateIndex(groupString, ourPointerText);
            result.Errors.Add(new ErrorInfo(ourPointerText, index, ErrorCode.GametHeaderFirstStringInvalidCountryPointer));
        }
    }
}
