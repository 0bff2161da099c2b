/*
 * Turns the from and to fields of a GAMET period into a date range, adding errors to the given
 * result when the fields are malformed. SetPeriodValues first stores the result and group in
 * static fields so that AddError and ParseDateTime can report against them. It then checks the
 * lengths, parses both ends and moves the dates forward by month or day rules. The static fields
 * are shared by every caller and overwritten at the start of each call.
 */
using AbstractParser;
using AbstractParser.Extensions;
using AbstractParser.Rules;
using System;
using System.Globalization;

namespace Gamet.Utils
{
    public static class PeriodHelper
    {
        private static ParserResult _parserResult;
        private static string _groupString = String.Empty;
        private static DateTime? _from;
        private static DateTime? _to;

        /// <summary>
        /// Проверяет и устанавливает значения периода значению от и до.
        /// </summary>
        /// <param name="result"> Результат для сохранения </param>
        /// <param name="groupString"> Группа </param>
        /// <param name="periodFromStr"> Значение поля от </param>
        /// <param name="periodToStr"> Значение поля до </param>
        /// <param name="dateFormat"> Формат даты; по умолчанию часы группы, "HH" </param>
        /// <returns> Спарсенный период от и до </returns>
        public static Range<DateTime> SetPeriodValues(this ParserResult result,
            string groupString, string periodFromStr, string periodToStr, string dateFormat = "HH")
        {
            _parserResult = result;
            _groupString = groupString;

            #region Length value checking

            int fromLen, toLen;

            fromLen = periodFromStr.Length;
            toLen = periodToStr.Length;

            // Both fields must be as long as the format, for example two characters for HH. With
            // 06 and 123, the method returns null after one error whose text is 06/123.
            if (fromLen != dateFormat.Length || toLen != dateFormat.Length)
            {
                AddError($"{periodFromStr}/{periodToStr}", ErrorCode.GametHeaderSecondStringPeriodInvalid);

                return null;
            }

            #endregion

            #region 24 checking

            bool to24Time = false;

            // Six characters means ddHHmm, where the hour is at positions 2 and 3, so 102400
            // counts as a 24 end.
            switch (periodToStr.Length)
            {
                case 2:
                    if (periodToStr == "24")
                        to24Time = true;
                    break;
                case 6:
                    if (periodToStr.Substring(2, 2) == "24")
                    {
                        to24Time = true;
                    }

                    break;
            }

            #endregion

            #region Parse

            var now = DateTime.UtcNow;

            // ddHHmm goes to DateRules.Rule, flagged false for the start and true for the end;
            // other formats go to ParseDateTime.
            var from = dateFormat == "ddHHmm"
                ? DateRules.Rule(result, groupString, periodFromStr, false)
                : ParseDateTime(periodFromStr, dateFormat);

            var to = dateFormat == "ddHHmm"
                ? DateRules.Rule(result, groupString, periodToStr, true)
                : ParseDateTime(periodToStr, dateFormat);

            if (!from.HasValue || !to.HasValue) return null;

            // Formats without a day take today's UTC date, matching the comparison below.
            if (!dateFormat.Contains("dd"))
            {
                var today = new DateTime(now.Year, now.Month, now.Day);
                from = today + from.Value.TimeOfDay;
                to = today + to.Value.TimeOfDay;
            }

            #endregion

            #region Extra month, day

            // Only a format with a day can fall before today, because the others were just set to
            // today. For example, start day 02 when today is the 28th moves both ends a month on.
            if (from.Value.Day < now.Day)
            {
                from = from.Value.AddMonths(1);
                to = to.Value.AddMonths(1);
            }

            // An end of 24 was parsed as hour 00, so a day is added: 18 to 24 ends at 00:00
            // tomorrow.
            if (to24Time)
                to = to.Value.AddDays(1);

            var fromHour = from.Value.Hour;
            var toHour = to.Value.Hour;

            // Without a day, an end hour not after the start hour means the next day: 18 to 06
            // gives today 18:00 to tomorrow 06:00.
            if (fromHour >= toHour && !dateFormat.Contains("dd") && !to24Time)
                to = to.Value.AddDays(1);

            // Without a day, a start hour of 00, 01 or 02 moves the whole range a day on: 00 to 06
            // becomes tomorrow 00:00 to tomorrow 06:00.
            if (from.Value.Hour >= 0)
                if (from.Value.Hour <= 2 && !dateFormat.Contains("dd"))
                {
                    from = from.Value.AddDays(1);
                    to = to.Value.AddDays(1);
                }

            #endregion

            return new Range<DateTime>
            {
                From = from.Value,
                To = to.Value
            };
        }

        private static void AddError(string text, ErrorCode code)
        {
            var errorIndex = _parserResult.RawMessage.CalculateIndex(_groupString, text);

            _parserResult.Errors.Add(new ErrorInfo(text, errorIndex, code));
        }

        /// <summary>
        /// Парсинг даты по формату
        /// </summary>
        /// <param name="datetime"> Дата для парсинга </param>
        /// <param name="dateFormat"> Формат даты </param>
        /// <returns> Дата </returns>
        private static DateTime? ParseDateTime(string datetime, string dateFormat)
        {
            try
            {
                // ParseExact rejects hour 24, so it becomes 00 here for HH only; SetPeriodValues
                // adds the day back.
                if (datetime == "24" && dateFormat == "HH")
                    datetime = "00";

                return DateTime.ParseExact(datetime, dateFormat, CultureInfo.InvariantCulture);
            }
            catch (FormatException)
            {
                // A failed parse is recorded as InvalidDate with the raw field as its text, and
                // the method then returns null.
                var errorIndex = _parserResult.RawMessage.CalculateIndex(_groupString, datetime);

                _parserResult.Errors.Add(new ErrorInfo(datetime, errorIndex, ErrorCode.InvalidDate));
            }

            return null;
        }
    }
}
