/*
 * Stops the parse when a validity period ends before it starts, or when a bound is not a valid
 * day-hour-minute group. The result and group text are kept in static fields for the check, and
 * every failure throws ParserStopException.
 */
using System;
using System.Globalization;
using AbstractParser;
using AbstractParser.Extensions;
using SigmetAirmet.ParserResult;

namespace SigmetAirmet.Rules
{
    public static class ValidityPeriodRules
    {
        private static SigmetAirmetResultParser _parserResult;
        private static string _groupString = string.Empty;

        public static void AllValidityPeriodRules(SigmetAirmetResultParser parserResult, string groupString)
        {
            _parserResult = parserResult;
            _groupString = groupString;
            CheckSpeedValue();
        }

        private static void CheckSpeedValue()
        {
            var validFrom = ParseDateTime(_parserResult.Validity.From);
            var validTo = ParseDateTime(_parserResult.Validity.To);
            // E.g. 101600/101200 ends first and stops the parse; equal bounds pass.
            if (validTo < validFrom) AddError(_groupString, ErrorCode.SigmetAirmetLateStartPeriodThanEndPeriod);
        }

        private static void AddError(string text, ErrorCode code)
        {
            var index = _parserResult.RawMessage.CalculateIndex(_groupString, text);
            throw new ParserStopException(new ErrorInfo(text, index, code));
        }

        private static DateTime? ParseDateTime(string value)
        {
            try
            {
                // "200001" fixes the date to January 2000, so "101200" becomes 10 January 2000 at
                // 12:00 and days 01 to 31 are all valid.
                return DateTime.ParseExact("200001" + value.Trim(), "yyyyMMddHHmm", CultureInfo.InvariantCulture,
                    DateTimeStyles.None);
            }
            catch (FormatException)
            {
                var index = _parserResult.RawMessage.CalculateIndex(_groupString, value);
                // Bound text that does not parse stops the parse with a format error.
                throw new ParserStopException(new ErrorInfo(value, index, ErrorCode.SigmetAirmetValidityPeriodIncorrectFormat));
            }
        }
    }
}
