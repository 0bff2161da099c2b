/*
 * Validates the issue time of a TAF, held as a ddHHmm string, by parsing it and then passing a
 * full date to DateRules.DateTimeIsToday. AllDatetimeRules stores the result and group in static
 * fields before the checks read them. Unlike CloudRules, errors here are appended to the result's
 * error list instead of thrown, so both checks always run.
 */
using System;
using System.Globalization;
using AbstractParser;
using AbstractParser.Extensions;
using AbstractParser.Rules;
using Taf.Entity;
using Taf.Utils;

namespace Taf.Rules
{
    public static class DatetimeRules
    {
        private static TafParserResult _parserResult;
        private static string _groupString = string.Empty;
        /// <summary>
        /// Two digits each for day, hour and minute; for example, 121130 is day 12 at 11:30.
        /// </summary>
        private const string DateFormat1 = "ddHHmm";

        public static void AllDatetimeRules(TafParserResult parserResult, string groupString)
        {
            // An empty time skips all checks and leaves the static fields unchanged.
            if (parserResult.Time == string.Empty)
            {
                return;
            }
            _parserResult = parserResult;
            _groupString = groupString;

            CheckCorrectDatetimeValues();
            CheckCurrentDateTimeEqualCurrentDay();
        }

        private static void CheckCorrectDatetimeValues()
        {
            // Only records a format error and discards the parsed value. The next check parses
            // again, so a bad time is reported twice; Parse later merges identical errors through
            // ParserHelper.DeleteDoubleErrors.
            ParseDateTime(_parserResult.Time, DateFormat1);
        }

        private static void CheckCurrentDateTimeEqualCurrentDay()
        {
            DateTime datetime = ParseDateTime(_parserResult.Time, DateFormat1);
            // Checks the issue day and time against the current date; a format failure passes
            // MinValue. The group has no month or year; they are taken from the current date.
            if (datetime != DateTime.MinValue)
            {
                datetime = DatetimeHelper.GetDateTime(_parserResult, _groupString, _parserResult.Time, DateFormat1).Value;
            }
            DateRules.DateTimeIsToday(_parserResult, _groupString, datetime, false, false, "", false, null);
        }

        private static DateTime ParseDateTime(string datetime, string dateFormat)
        {
            try
            {
                // An exact, culture-invariant parse: the input must be exactly six digits in day,
                // hour, minute order. On failure an error is recorded and MinValue is returned.
                return DateTime.ParseExact(datetime, dateFormat, CultureInfo.InvariantCulture, DateTimeStyles.None);
            }
            catch (FormatException)
            {
                AddError(datetime, ErrorCode.TafDateTimeInvalidFormat);
            }

            return DateTime.MinValue;
        }

        private static void AddError(string text, ErrorCode code)
        {
            int index = _parserResult.RawMessage.CalculateIndex(_groupString, text);
            _parserResult.Errors.Add(new ErrorInfo(text, index, code));
        }
    }
}
