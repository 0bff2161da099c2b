/*
 * Converts a TAF validity period, given as two ddHH strings, into a Range of full DateTimes in the
 * current UTC year and month. Hour 24 is handled by parsing hour 00 and adding a day. An end day
 * early in the month, after a start at the end of a month, is moved into the next month. Parsed
 * values and the error context live in static fields, so each call overwrites the last one. A
 * malformed value throws ParserStopException with InvalidDate.
 */
using System;
using System.Globalization;
using AbstractParser;
using AbstractParser.Extensions;

namespace Taf.Utils
{
    public static class PeriodHelper
    {
        private static ParserResult _parserResult;
        private static string _groupString = string.Empty;
        private const string DateFormat = "ddHH";
        private static DateTime? _from;
        private static DateTime? _to;

        public static Range<DateTime> GetPeriodRange(ParserResult result,
            string groupString, string from, string to)
        {
            _parserResult = result;
            _groupString = groupString;
            // Both values empty means there is no period, so null is returned without an error.
            if (from == string.Empty && to == string.Empty)
            {
                return null;
            }

            // For a start at hour 24, for example 0924, the value is parsed as 0900 and gains 24
            // hours before the year and month are set, giving day 10 at 00:00.
            if (from.Substring(2) == "24")
            {
                _from = ParseDateTime(from.Substring(0, 2) + "00", DateFormat);
                _from += TimeSpan.FromHours(24);
            }
            else
            {
                _from = ParseDateTime(@from, DateFormat);
            }

            _from = SetCurrentYearAndMount(_from);

            // An end at hour 24 gets the current year and month first and the added day after, and
            // skips the month correction below.
            if (to.Substring(2) == "24")
            {
                _to = ParseDateTime(to.Substring(0, 2) + "00", DateFormat);
                _to = SetCurrentYearAndMount(_to);
                _to += TimeSpan.FromHours(24);
            }
            else
            {
                _to = ParseDateTime(to, DateFormat);
                _to = SetCurrentYearAndMount(_to);
                // Only the end is corrected for month roll-over; the start stays in the current
                // month.
                _to = CorrectPeriodMonthValues(_from, _to);
            }

            if (_from is null || _to is null)
            {
                return null;
            }
            return new Range<DateTime>
            {
                From = (DateTime)_from,
                To = (DateTime)_to
            };
        }

        /// <summary>
        /// A start on the last or second-to-last day of its month, together with an end on day 1 or
        /// 2, moves the end one month on. For example, in a 30-day month, from day 30 to day 02
        /// gives the 2nd of the next month.
        /// </summary>
        public static DateTime CorrectPeriodMonthValues(DateTime? from, DateTime? to)
        {
            if (from is null || to is null)
            {
                return (DateTime)to;
            }
            var from2 = from;
            var to2 = to;
            if (from2.Value.Day == DateTime.DaysInMonth(from2.Value.Year, from2.Value.Month) ||
                from2.Value.Day == DateTime.DaysInMonth(from2.Value.Year, from2.Value.Month) - 1)
            {
                if (to2.Value.Day < 3)
                {
                    to2 = to2.Value.AddMonths(1);
                }
            }
            return to2.Value;
        }

        /// <summary>
        /// Unlike the version in DatetimeHelper, this one keeps a day of 1 in the current month.
        /// </summary>
        public static DateTime? SetCurrentYearAndMount(DateTime? dateTime)
        {
            if (!dateTime.HasValue)
            {
                return null;
            }
            DateTime utcNow = DateTime.UtcNow;
            dateTime = dateTime.Value.AddYears(utcNow.Year - dateTime.Value.Year);
            dateTime = dateTime.Value.AddMonths(utcNow.Month - dateTime.Value.Month);
            return dateTime;
        }

        private static DateTime? ParseDateTime(string datetime, string dateFormat)
        {
            try
            {
                return DateTime.ParseExact(datetime, dateFormat, CultureInfo.InvariantCulture, DateTimeStyles.None);
            }
            catch (FormatException)
            {
                int index = _parserResult.RawMessage.CalculateIndex(_groupString, datetime);
                // A malformed value aborts the whole range, reporting InvalidDate at its position
                // in the group.
                throw new ParserStopException(new ErrorInfo(datetime, index, ErrorCode.InvalidDate));
            }
        }
    }
}
