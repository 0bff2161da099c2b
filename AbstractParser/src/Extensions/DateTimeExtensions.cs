/*
 * Checks whether a DateTime lies in a closed range, so values equal to either bound count.
 */
using System;

namespace AbstractParser.Extensions
{
    public static class DateTimeExtensions
    {
        /// <summary>
        /// Both ends are included.
        /// </summary>
        public static bool IsBetween(this DateTime value, DateTime from, DateTime to)
        {
            return value >= from && value <= to;
        }
    }
}
