/*
 * Converts between "HH?MM" text and a DateTime on the current UTC date, treating "24:00" as the
 * next midnight.
 */
using System;

namespace ClientSocketGUI.Utils
{
    public static class TimeHelper
    {
        public static DateTime ConvertTimeTextToDateTime(string text)
        {
            // Only the length is checked, and the third character is skipped, so "07:30" and
            // "07.30" both give 07:30 today.
            if (text.Length != 5)
            {
                throw new Exception("Wrong time format");
            }

            var hour = Convert.ToInt32(text.Substring(0, 2));
            var min = Convert.ToInt32(text.Substring(3, 2));

            var now = DateTime.UtcNow;
            if (hour < 24)
            {
                return new DateTime(now.Year, now.Month, now.Day, hour, min, 0);
            }

            // "24:00" becomes 00:00 of tomorrow's UTC date; any other hour of 24 or more throws.
            if (hour == 24 && min == 0)
            {
                now = now.AddDays(1);
                return new DateTime(now.Year, now.Month, now.Day, 0, 0, 0);
            }

            throw new Exception("Wrong time format");
        }
        
        public static string ConvertDateTimeToString(DateTime time, string separator)
        {
            // Argument 2, the separator, goes between the zero-padded parts: 7:05 with ":" yields
            // "07:05".
            return String.Format("{0:00}{2}{1:00}", time.Hour, time.Minute, separator);
        }
    }
}
