/*
 * Turns a day-time string such as "151230" into a full DateTime by taking the year and month from
 * the current time, then correcting for month boundaries with a reference day. DateTimeNow builds
 * a local-time DateTime in which any part can be overridden.
 */
using System;
using System.Globalization;

namespace AbstractParser.Utils
{
    public static class Functions
    {
        public static DateTime ParseDate(string dateStr, string relativeDateStr = null, string format = Constants.DateFormat, DateTime? currentTime = null)
        {
            var currentDate = currentTime ?? DateTime.UtcNow;
            // Only Day, Hour and Minute of the parsed value are used; its year and month are
            // replaced below.
            var forecastDate = DateTime.ParseExact(dateStr, format, CultureInfo.InvariantCulture);
            var movedToPreviousMonth = false;
            DateTime resultDate;
            try
            {
                resultDate = new DateTime(
                    currentDate.Year,
                    currentDate.Month,
                    forecastDate.Day,
                    forecastDate.Hour,
                    forecastDate.Minute,
                    0);
            }
            catch (ArgumentOutOfRangeException)
            {
                resultDate = new DateTime(
                    currentDate.Year,
                    currentDate.Month - 1,
                    forecastDate.Day,
                    forecastDate.Hour,
                    forecastDate.Minute,
                    0);
                movedToPreviousMonth = true;
            }
            // Corrections run only when a reference string is given, the parsed day differs from
            // today, and the fallback above was not used.
            if (!movedToPreviousMonth && relativeDateStr != null && currentDate.Day != resultDate.Day)
            {
                var relativeDay = int.Parse(relativeDateStr.Substring(0, 2));
                // The reference day must differ from the parsed day and equal today's day.
                if ((resultDate.Day != relativeDay) && (relativeDay == currentDate.Day))
                {
                    switch (relativeDay)
                    {
                        case 1:
                            // currentTime serves here as scratch space. For example, on 1 May with
                            // "301200", the result 30 May becomes 30 April, because 30 April plus
                            // one day is 1 May. On 1 March with "301200", February has no 30th, so
                            // 30 March is kept.
                            currentTime = resultDate.AddMonths(-1);
                            if (currentTime.Value.Day == resultDate.Day)
                            {
                                currentTime = resultDate.AddMonths(-1);
                                currentTime = currentTime.Value.AddDays(1);
                                if (currentTime.Value.Day == 1)
                                {
                                    resultDate = resultDate.AddMonths(-1);
                                    break;
                                }
                            }
                            break;
                        default:
                            // When today is the last day of the month and the parsed day is 1, the
                            // date moves into the next month; for example, on 31 May with "010600"
                            // the result is 1 June 06:00.
                            if (resultDate.Day == 1)
                            {
                                currentTime = currentDate.AddDays(1);
                                if (currentTime.Value.Day == 1)
                                {
                                    resultDate = resultDate.AddMonths(1);
                                }
                            }
                            break;
                    }
                }
            }
            return resultDate;
        }

        public static DateTime DateTimeNow(int? year = null, int? month = null, int? day = null,
            int? hour = null, int? minute = null, int? second = null)
        {
            // This uses local time, unlike the UtcNow default in ParseDate. Milliseconds are
            // dropped, and an impossible combination of parts makes the constructor throw
            // ArgumentOutOfRangeException.
            var dateTime = DateTime.Now;
            var nowYear = year ?? dateTime.Year;
            var nowMonth = month ?? dateTime.Month;
            var nowDay = day ?? dateTime.Day;
            var nowHour = hour ?? dateTime.Hour;
            var nowMinute = minute ?? dateTime.Minute;
            var nowSecond = second ?? dateTime.Second;
            return new DateTime(nowYear, nowMonth, nowDay, nowHour, nowMinute, nowSecond);
        }
    }
}
