using System;
using System.Globalization;
using AbstractParser.Services;

namespace AbstractParser.Rules
{
    public static class TimeRule
    {
        /// <summary>
        /// Reads a time of today in the given format ("HHmm" or "HH"). On failure InvalidTime is
        /// added and null returned.
        /// </summary>
        public static DateTime? Rule(ParserResult result, string groupString, string time, string format)
        {
            if (DateTime.TryParseExact(time, format, CultureInfo.InvariantCulture, DateTimeStyles.None, out var value))
            {
                return (TimeProvider.CurrentDateTime ?? DateTime.UtcNow).Date + value.TimeOfDay;
            }
            RuleHelper.AddError(result, groupString, time, ErrorCode.InvalidTime);
            return null;
        }
    }
}
