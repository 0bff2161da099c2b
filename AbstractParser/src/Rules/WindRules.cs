/*
 * Validates the wind parts of a group: the direction, a strong speed, the gust margin over the
 * speed, and the speed limit inside WIND/T. Each rule returns quietly when the value passes.
 * Otherwise it adds one error to the result through RuleHelper, which marks the faulty text inside
 * groupString.
 */
using System.Linq;
using AbstractParser.Extensions;

namespace AbstractParser.Rules
{
    /// <summary>
    /// Wind checks; speeds are in m/s.
    /// </summary>
    public static class WindRules
    {
        private const string VariableDirection = "VRB";
        private const int MaxDirection = 360;
        private const int StrongWindSpeed = 15;
        private const int MinRushDifference = 5;

        /// <summary>
        /// Three digits up to 360, or VRB.
        /// </summary>
        public static void WindDirectionRule(ParserResult result, string groupString, string windDirection)
        {
            // The exact length is checked before ToInt, so "36" or "0360" fail even though their
            // value is in range, while "370" fails on the bound.
            if (windDirection == VariableDirection || (IsNumber(windDirection, 3) && windDirection.ToInt() <= MaxDirection))
            {
                return;
            }
            RuleHelper.AddError(result, groupString, windDirection, ErrorCode.InvalidDestinationWind);
        }

        public static void WindSpeedMoreThan15Rule(ParserResult result, string groupString, string windSpeed)
        {
            // Passes only at 15 or above with exactly two digits: "15" passes, while "14" and
            // "105" fail.
            if (IsNumber(windSpeed, 2) && windSpeed.ToInt() >= StrongWindSpeed)
            {
                return;
            }
            RuleHelper.AddError(result, groupString, windSpeed, ErrorCode.InvalidWindSpeed);
        }

        public static void RushMoreThanSpeedFor5AndMoreRule(ParserResult result, string groupString, int windSpeed, int windRush)
        {
            if (windRush - windSpeed >= MinRushDifference)
            {
                return;
            }
            // The marked text is rebuilt from the numbers. For example, speed 10 and gust 14 give
            // "10G14", because 14 - 10 = 4 is below 5.
            RuleHelper.AddError(result, groupString, $"{windSpeed:D2}G{windRush:D2}", ErrorCode.InvalidWindAndRush);
        }

        /// <summary>
        /// Inside WIND/T the speed and the gust, when given, stay below 15.
        /// </summary>
        public static void RushAndSpeedRule(ParserResult result, string groupString, string windSpeed, string windRush)
        {
            // The speed is checked first, and when it is 15 or more the gust is not looked at, so
            // at most one error is added.
            if (windSpeed.ToInt() >= StrongWindSpeed)
            {
                RuleHelper.AddError(result, groupString, windSpeed, ErrorCode.InvalidWindAndRushMoreThan15);
            }
            else if (!string.IsNullOrEmpty(windRush) && windRush.ToInt() >= StrongWindSpeed)
            {
                RuleHelper.AddError(result, groupString, windRush, ErrorCode.InvalidWindAndRushMoreThan15);
            }
        }

        private static bool IsNumber(string text, int length)
        {
            return text != null && text.Length == length && text.All(char.IsDigit);
        }
    }
}
