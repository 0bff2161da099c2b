/*
 * Checks a group's surface-value period against the main validity period from the second header
 * line and against the group's other periods, adding errors located by the item's time text. Both
 * public methods take the item as an already parsed date range. The overlap check rebuilds each
 * other period through PeriodHelper and skips any period it cannot build.
 */
using System.Collections.Generic;
using System.Linq;
using AbstractParser;
using AbstractParser.Extensions;
using Gamet.Entities;
using Gamet.Utils;

namespace Gamet.Rules.Common
{
    public static class PeriodRules
    {
        public static void SfcValuePeriodInMainPeriod(GametParserResult result, string groupMessage,
            Range<System.DateTime> itemPeriod, string fullTime)
        {
            // Without a parsed main period there is nothing to compare, so no error is added.
            if (result.HeaderSecondStringModel?.RangeDatetime == null)
            {
                return;
            }

            var mainFullPeriodFrom = result.HeaderSecondStringModel.RangeDatetime.From;
            var mainFullPeriodTo = result.HeaderSecondStringModel.RangeDatetime.To;
            // The dates are compared, e.g. main from day 5 and item day 4 gives diffDays 1.
            var diffDays = (mainFullPeriodFrom.Date - itemPeriod.From.Date).Days;

            var from = itemPeriod.From.AddDays(diffDays);
            var to = itemPeriod.To.AddDays(diffDays);

            // An item starting between 00 and 02 before the main start is moved forward a day, so
            // in a main period that crosses midnight it lands after midnight.
            if (mainFullPeriodFrom > from && from.Hour >= 0 && from.Hour <= 2)
            {
                from = from.AddDays(1);
                to = to.AddDays(1);
            }

            // Example: the main period runs from 21:00 on day 5 to 03:00 on day 6, and the item is
            // 00 to 02 dated day 4. It is moved to day 5, is still before 21:00, so it moves to
            // day 6 and falls inside.
            if (mainFullPeriodFrom > from || mainFullPeriodTo < to)
            {
                AddError(result, groupMessage, fullTime, ErrorCode.GametGroupPeriodInvalid);
            }
        }

        public static void SfcValuePeriodWithOtherPeriods(GametParserResult result, string groupMessage, List<TimeModel> periods,
            Range<System.DateTime> itemPeriod, string fullTime)
        {
            foreach (var period in periods)
            {
                // A range that appears more than once in the list is reported against the item's
                // text, once for every copy, whichever item is being checked.
                if (periods.Count(x => x.FullRangeWithSlash == period.FullRangeWithSlash) > 1)
                {
                    AddError(result, groupMessage, fullTime, ErrorCode.GametIntersectionOfPeriods);
                }
                else if (period.FullRangeWithSlash != fullTime)
                {
                    var range = PeriodHelper.SetPeriodValues(result, groupMessage, period.Range.From, period.Range.To, "HH");

                    
                    if (range is null)
                    {
                        continue;
                    }
                    
                    // Overlap is tested two ways. The item may start inside the other period's
                    // [from, to), as 06/09 against 05/08. Or it may end after the other starts
                    // while starting before it ends, as 03/06. Periods that only touch, such as
                    // 03/05 and 05/08, pass.
                    if (itemPeriod.From >= range.From && itemPeriod.From < range.To)
                    {
                        AddError(result, groupMessage, fullTime, ErrorCode.GametIntersectionOfPeriods);
                    }
                    else if (itemPeriod.To > range.From && itemPeriod.From < range.To)
                    {
                        AddError(result, groupMessage, fullTime, ErrorCode.GametIntersectionOfPeriods);
                    }
                }
            }
        }
        
        private static void AddError(ParserResult result, string groupMessage, string text, ErrorCode code)
        {
            var subIndex = result.RawMessage.CalculateIndex(groupMessage, text);
            result.Errors.Add(new ErrorInfo(text, subIndex, code));
        }
    }
}
