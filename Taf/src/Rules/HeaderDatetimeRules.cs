using System;
using System.Globalization;
using AbstractParser;
using AbstractParser.Extensions;
using AbstractParser.Rules;
using Taf.Entity;
using Taf.Utils;

namespace Taf.Rules
{
    public static class HeaderDatetimeRules
    {
        private static string _groupString = string.Empty;
        private static TafParserResult _parserResult;

        private const string DateFormat1 = "ddHHmm";

        /// <summary>
        /// With an empty time group there is nothing to check.
        /// </summary>
        public static void AllRules(TafParserResult parserResult, string groupString)
        {
            if (parserResult.Time == string.Empty)
            {
                return;
            }

            _parserResult = parserResult;
            _groupString = groupString;

            CheckCorrectDatetimeValues();
            CheckCurrentDateTimeEqualCurrentDay();
        }

        /// <summary>
        /// Check for a match of Datetime of time group with a date and time format.
        /// </summary>
        private static void CheckCorrectDatetimeValues()
        {
            // Parsing alone is the check; a failure adds TafHeaderDateTimeInvalidFormat.
            ParseDateTime(_parserResult.HeaderDatetime, DateFormat1);
        }

        /// <summary>
        /// Check the current shift day and the day of the message
        /// </summary>
        private static void CheckCurrentDateTimeEqualCurrentDay()
        {
            // On a parse failure a default DateTime is used, so a second error may come from the
            // day check.
            DateTime datetime = ParseDateTime(_parserResult.HeaderDatetime, DateFormat1);
            // The group has no month or year; they are taken from the current date.
            if (datetime != new DateTime())
            {
                datetime = DatetimeHelper.GetDateTime(_parserResult, _groupString, _parserResult.HeaderDatetime, DateFormat1).Value;
            }
            DateRules.DateTimeIsToday(_parserResult, _groupString, datetime, true, false);
        }

        /// <summary>
        /// Get value of time period.
        /// </summary>
        private static DateTime ParseDateTime(string datetime, string dateFormat)
        {
            try
            {
                return DateTime.ParseExact(datetime, dateFormat, CultureInfo.InvariantCulture, DateTimeStyles.None);
            }
            catch (FormatException)
            {
                AddError(datetime, ErrorCode.TafHeaderDateTimeInvalidFormat);
            }
            return new DateTime();
        }

        /// <summary>
        /// Add error to collection in parserResult.
        /// </summary>
        private static void AddError(string text, ErrorCode code)
        {
            int indexOf = _parserResult.RawMessage.CalculateIndex(_groupString, text);
            _parserResult.Errors.Add(new ErrorInfo(text, indexOf, code));
        }
    }
}
