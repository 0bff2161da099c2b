/*
 * Validates the cancel group of a parsed forecast and records each problem as an ErrorInfo in
 * result.Errors instead of throwing. CancelNumberCombinationRule compares the message's own number
 * with the cancelled number and checks the cancel validity time against the creation day.
 * CancelRangeCombinationRule checks the cancel period against the start of the forecast range.
 * Both return early when earlier errors make their inputs unreliable. Both turn day-time strings
 * into DateTime values through DateRules.Rule, and both locate an error in the raw message with
 * CalculateIndex.
 */
using System;
using System.Linq;
using AbstractParser.Extensions;
using AbstractParser.Utils;

namespace AbstractParser.Rules
{
    public static class CancelRules
    {
        public static void CancelNumberCombinationRule(
            ParserResult result,
            string groupMessage,
            string number,
            string cancelNumber,
            string cancelValidityFrom,
            string creationDate)
        {
            // Skipped when aerodrome or date errors already exist, or a number or the creation date
            // is missing, since the numbers and dates cannot be relied on.
            if ((result.Errors.Any(u => u.Code == ErrorCode.InvalidAerodromeNumber || u.Code == ErrorCode.InvalidDate) || number == null || creationDate == null))
            {
                return;
            }
            // number and cancelNumber must be digit strings at this point, because int.Parse
            // throws on anything else.
            var numberInt = int.Parse(number);
            var cancelNumberInt = int.Parse(cancelNumber);
            // The day of month is the first two characters of the creation date; for example,
            // "151200" gives 15.
            var taftDayCreation = int.Parse(creationDate.Substring(0, 2));
            // The validity time is resolved relative to the creation date, and a null result means
            // it could not be turned into a date.
            var cancelValidityDate = DateRules.Rule(result, groupMessage, cancelValidityFrom, false, creationDate);

            if (cancelValidityDate == null)
            {
                return;
            }
            // No error is added in three cases: the message number is greater than the cancelled
            // number, characters 2 and 3 of the validity string are both '0', or the validity day
            // plus one equals the creation day. For example, validity on the 14th with creation on
            // the 15th passes.
            if (numberInt > cancelNumberInt
                || (cancelValidityFrom[2] == '0' && cancelValidityFrom[3] == '0')
                || cancelValidityDate.Value.AddDays(1).Day == taftDayCreation)
            {
                return;
            }
            // The error index points at cancelNumber inside groupMessage, measured within the raw
            // message.
            var index = result.RawMessage.CalculateIndex(groupMessage, cancelNumber);
            result.Errors.Add(new ErrorInfo(cancelNumber, index, ErrorCode.InvalidCancelNumberCombination));
        }

        public static void CancelRangeCombinationRule(
            ParserResult result,
            string groupMessage,
            Range<string> forecastRange,
            Range<string> cancelRange)
        {
            if (result.Errors.Any(u => u.Code == ErrorCode.InvalidDate) || forecastRange.From == null)
            {
                return;
            }
            // Only the start of the cancel range is resolved relative to the forecast start; the
            // end and the forecast start use DateRules defaults.
            var cancelRangeFrom = DateRules.Rule(result, groupMessage, cancelRange.From, false, forecastRange.From);
            var cancelRangeTo = DateRules.Rule(result, groupMessage, cancelRange.To);
            var forecastRangeFromDate = DateRules.Rule(result, groupMessage, forecastRange.From);

            if (cancelRangeFrom == null || cancelRangeTo == null || forecastRangeFromDate == null)
            {
                return;
            }
            // A cancel end at or before the forecast start is reported as expired. For example,
            // forecast from 151200 and cancel to 151200 gives 0 hours. Each check returns after
            // adding its error, so a call adds at most one error.
            if ((cancelRangeTo - forecastRangeFromDate)?.TotalHours <= 0)
            {
                var value = cancelRange.From + "/" + cancelRange.To;
                var index = result.RawMessage.CalculateIndex(groupMessage, value);
                result.Errors.Add(new ErrorInfo(value, index, ErrorCode.CancelPeriodHasExpired));
                return;
            }

            // A cancel end more than 24 hours after the forecast start is rejected. For example,
            // 151200 to 161300 is 25 hours.
            if ((cancelRangeTo - forecastRangeFromDate)?.TotalHours > 24)
            {
                var value = cancelRange.From + "/" + cancelRange.To;
                var index = result.RawMessage.CalculateIndex(groupMessage, value);
                result.Errors.Add(new ErrorInfo(value, index, ErrorCode.CancelPeriodWillExpireAfter24Hours));
                return;
            }

            // This check is reached only when the end falls within 24 hours of the forecast start,
            // and it requires the cancel start to be strictly before the cancel end.
            if (cancelRangeFrom >= cancelRangeTo)
            {
                var value = cancelRange.From + "/" + cancelRange.To;
                var index = result.RawMessage.CalculateIndex(groupMessage, value);
                result.Errors.Add(new ErrorInfo(value, index, ErrorCode.InvalidCancelMessagePeriod));
            }
        }
    }
}
