/*
 * Checks an HH/HH time range of a group. Both hours must parse, and the span may wrap past
 * midnight by at most six hours. When a main period is known, the range must also fall inside it
 * after early hours are moved to its next day.
 */
using AbstractParser;
using AbstractParser.Extensions;
using AbstractParser.Rules;
using Gamet.Entities;
using System.Linq;

namespace Gamet.Rules.Common
{
    public static class TimeRules
    {
        private const string SpecificTimeFormat = "HH";

        public static void Rule(GametParserResult result, string groupString, TimeModel timeModel)
        {
            var valueFrom = timeModel.Range.From;
            var valueTo = timeModel.Range.To;
            var errorText = $"{valueFrom}/{valueTo}";
            var parsedValueFrom = TimeRule.Rule(result, groupString, valueFrom, SpecificTimeFormat);

            // 24 is parsed as 00 of the next day, so 18/24 ends after it starts.
            var parsedValueTo = valueTo == "24"
                ? TimeRule.Rule(result, groupString, "00", SpecificTimeFormat)?.AddDays(1)
                : TimeRule.Rule(result, groupString, valueTo, SpecificTimeFormat);

            if (parsedValueFrom == null || parsedValueTo == null)
            {
                return;
            }

            // The wrap is measured in hours. 22/03 gives 5 and passes, 20/03 gives 7 and fails,
            // and equal hours such as 06/06 give 24 and fail.
            if (parsedValueFrom >= parsedValueTo && parsedValueTo.Value.Hour + 24 - parsedValueFrom.Value.Hour > 6)
            {
                result.Errors.Add(new ErrorInfo(errorText, result.RawMessage.CalculateIndex(groupString, errorText),
                    ErrorCode.GametIncorrectRangeHours));
                return;
            }

            // Any range-hours error already in the result, whether from this group or another,
            // skips the main-period check.
            if (result.Errors.Any(u => u.Code == ErrorCode.GametIncorrectRangeHours) ||
                result.HeaderSecondStringModel?.Range?.From == null)
            {
                return;
            }

            var from = result.HeaderSecondStringModel.RangeDatetime.From;
            var to = result.HeaderSecondStringModel.RangeDatetime.To;
            // Hours before the start of the validity period fall on its next day, as 00/02 or the
            // end of 21/03 in 2100/0300.
            if (parsedValueFrom < from) parsedValueFrom = parsedValueFrom.Value.AddDays(1);
            if (parsedValueTo < from) parsedValueTo = parsedValueTo.Value.AddDays(1);

            if (parsedValueFrom.Value.IsBetween(from, to) && parsedValueTo.Value.IsBetween(from, to))
            {
                return;
            }

            result.Errors.Add(new ErrorInfo(errorText, result.RawMessage.CalculateIndex(groupString, errorText),
                ErrorCode.GametGroupPeriodInvalid));
        }
    }
}
