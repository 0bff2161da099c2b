using System;
using System.Globalization;
using AbstractParser.Utils;

namespace Meteo.Common.UnimasClient.Utils
{
    /// <summary>
    /// Dates of headings and frames written as ddHHmm, read through the parser framework's ParseDate.
    /// </summary>
    public static class MessageDateTimeExtensions
    {
        /// <summary>
        /// Year and month come from now (UTC), moved across a month boundary as ParseDate does. Hour 24
        /// is read as 00 of the next day ("152400" is the 16th, 00:00). Bad input throws.
        /// </summary>
        public static DateTime GetMessageDateTime(this string ddHHmm, DateTime now)
        {
            if (ddHHmm.Length == 6 && ddHHmm.Substring(2, 2) == "24")
            {
                return ddHHmm.Remove(2, 2).Insert(2, "00").GetMessageDateTime00(now).AddDays(1);
            }

            return ddHHmm.GetMessageDateTime00(now);
        }

        /// <summary>
        /// As GetMessageDateTime, but hour 24 is invalid and throws.
        /// </summary>
        public static DateTime GetMessageDateTime00(this string ddHHmm, DateTime now)
        {
            return Functions.ParseDate(ddHHmm, now.ToString("dd", CultureInfo.InvariantCulture), "ddHHmm", now);
        }
    }
}
