/*
 * Turns a TAF day-time string into a full DateTime by parsing it with the given format and moving
 * it into the current UTC year and month. A 24-hour value in a four-character ddHH string is
 * handled by parsing hour 00 and adding a day. Parse failures throw ParserStopException with
 * InvalidDate, using the result and group that GetDateTime stores in static fields.
 */
using System;
using System.Globalization;
using AbstractParser;
using AbstractParser.Extensions;

namespace Taf.Utils
{
    public static class DatetimeHelper
    {
        private static ParserResult _parserResult;
        private static string _groupString = string.Empty;

        public static DateTime? GetDateTime(ParserResult result, string groupString,
            string datetime, string dateFormat)
        {
            _parserResult = result;
            _groupString = groupString;

            // Empty input yields null and records no error.
            if (datetime == string.Empty)
            {
                return null;
            }
            DateTime? parsedDatetime;
            // Applies only to a four-character format. For example, 1024 is parsed as 1000, moved
            // into the current month, and then 24 hours are added, giving day 11 at 00:00.
            if (dateFormat.Length == 4 && datetime.Substring(2) == "24")
            {
                parsedDatetime = ParseDateTime(datetime.Substring(0, 2) + "00", dateFormat);
                parsedDatetime = SetCurrentYearAndMount(parsedDatetime);
                parsedDatetime += TimeSpan.FromHours(24);
            }
            else
            {
                parsedDatetime = ParseDateTime(datetime, dateFormat);
                parsedDatetime = SetCurrentYearAndMount(parsedDatetime);
            }
            return parsedDatetime;
        }

        private static DateTime? SetCurrentYearAndMount(DateTime? dateTime)
        {
            if (!dateTime.HasValue)
            {
                return null;
            }
            DateTime utcNow = DateTime.UtcNow;
            // Year and month are replaced by the current UTC ones while day and time are kept;
            // AddMonths clamps the day if the target month is shorter.
            dateTime = dateTime.Value.AddYears(utcNow.Year - dateTime.Value.Year);
            dateTime = dateTime.Value.AddMonths(utcNow.Month - dateTime.Value.Month);
            // A day of 1 while today is later in the month is read as the 1st of next month. For
            // example, if today is the 28th, day 01 becomes next month's 1st.
            if (dateTime.Value.Day == 1 && dateTime.Value.Day < utcNow.Day)
            {
                dateTime = dateTime.Value.AddMonths(1);
            }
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
                // A malformed date aborts the current decoder with InvalidDate at its position
                // in the raw message.
                throw new ParserStopException(new ErrorInfo(datetime, index, ErrorCode.InvalidDate));
            }
        }
    }
}
