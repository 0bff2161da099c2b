using System;
using AbstractParser;
using AbstractParser.Extensions;

namespace WindShiftWarnings.Rules
{
    public static class DateRules
    {
        /// <summary>
        /// Checks each end of a period as a date, then checks that the period is no longer than
        /// CorrectRange hours and not negative. Each end is read relative to relativeDateStr (the
        /// creation date) when given, else to the other end, for a month roll-over.
        /// </summary>
        public static void ForecastRule(WindShiftWarningParserResult result, string groupString,
            Range<string> forecast, string errorText = null, string relativeDateStr = null, bool isFromWithPrevDay = false)
        {
            var from = AbstractParser.Rules.DateRules.Rule(result, groupString, forecast.From, false, relativeDateStr ?? forecast.To);
            if (from != null)
            {
                AbstractParser.Rules.DateRules.DateTimeIsToday(result, groupString, (DateTime)from, true, false, "", isFromWithPrevDay);
            }

            var to = AbstractParser.Rules.DateRules.Rule(result, groupString, forecast.To, false, relativeDateStr ?? forecast.From);
            if (to != null)
            {
                AbstractParser.Rules.DateRules.DateTimeIsToday(result, groupString, (DateTime)to, true, false, "", false);
            }

            if (errorText == null)
            {
                errorText = forecast.From + "/" + forecast.To;
            }

            // When either end fails to parse, the length check is skipped; the date errors are
            // already recorded.
            if (from == null || to == null)
            {
                return;
            }

            var difference = to - from;

            // Example: from 101200 to 101300 gives 1 hour, allowed for observation; 1.5 hours
            // would be allowed only under the 3-hour forecast limit.
            var diffToHours = (double) difference.Value.TotalHours;
            if (diffToHours <= result.CorrectRange && diffToHours >= 0)
            {
                return;
            }
            int index = result.RawMessage.CalculateIndex(groupString, errorText);
            result.Errors.Add(new ErrorInfo(errorText, index, ErrorCode.WindShiftInvalidDateTimeRange));
        }
    }
}
