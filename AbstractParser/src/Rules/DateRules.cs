using System;
using AbstractParser.Services;
using AbstractParser.Utils;

namespace AbstractParser.Rules
{
    /// <summary>
    /// Checks day-hour-minute groups against the clock of TimeProvider.
    /// </summary>
    public static class DateRules
    {
        private const string Hour24 = "24";

        /// <summary>
        /// Reads a "ddHHmm" group in the current month (relativeDate, when given, decides a
        /// month roll-over). With allow24Hour, "dd2400" is read as 00:00 of the next day. On
        /// failure InvalidDate is added and null returned.
        /// </summary>
        public static DateTime? Rule(ParserResult result, string groupString, string date, bool allow24Hour = false, string relativeDate = null)
        {
            try
            {
                var now = TimeProvider.CurrentDateTime ?? DateTime.UtcNow;
                if (allow24Hour && TimeIs24HourFormat(date))
                {
                    var midnight = date.Substring(0, 2) + "00" + date.Substring(4);
                    return Functions.ParseDate(midnight, relativeDate, Constants.DateFormat, now).AddDays(1);
                }
                return Functions.ParseDate(date, relativeDate, Constants.DateFormat, now);
            }
            catch (Exception e) when (e is FormatException || e is ArgumentException)
            {
                RuleHelper.AddError(result, groupString, date, ErrorCode.InvalidDate);
                return null;
            }
        }

        public static DateTime? RuleWith24Hour(ParserResult result, string groupString, string date)
        {
            return Rule(result, groupString, date, true);
        }

        /// <summary>
        /// True when the hour of a "ddHHmm" group is 24.
        /// </summary>
        public static bool TimeIs24HourFormat(string date)
        {
            return date != null && date.Length >= 4 && date.Substring(2, 2) == Hour24;
        }

        /// <summary>
        /// The date must fall on today; the flags also allow tomorrow or yesterday, and the error
        /// code names the window that was applied. The error text is errorText, or the date in
        /// "ddHHmm" form.
        /// </summary>
        public static void DateTimeIsToday(ParserResult result, string groupString, DateTime date, bool possibleNextDay = false,
            bool possiblePrevDay = false, string errorText = "", bool isFromWithPrevDay = false, DateTime? now = null)
        {
            var today = (now ?? TimeProvider.CurrentDateTime ?? DateTime.UtcNow).Date;
            var days = (date.Date - today).TotalDays;
            var prevDay = possiblePrevDay || isFromWithPrevDay;
            if (days == 0 || (possibleNextDay && days == 1) || (prevDay && days == -1))
            {
                return;
            }
            var code = possibleNextDay
                ? prevDay ? ErrorCode.InvalidDayWithPossibleNextAndPrevDays : ErrorCode.InvalidDayWithPossibleNextDay
                : prevDay ? ErrorCode.InvalidDayWithPossiblePrevDay : ErrorCode.InvalidDay;
            var text = string.IsNullOrEmpty(errorText) ? date.ToString(Constants.DateFormat) : errorText;
            RuleHelper.AddError(result, groupString, text, code);
        }
    }
}
