/*
 * Converts a duration code into a Russian "from – to" time range. Codes 2–60 use 6-minute steps
 * and codes 61–66 use whole hours; code 1 is a fixed phrase.
 */
using System;

namespace Meteo.Application.WarepCodeTables
{
    public class PhenomenDurationCodeTable : CodeTable<PhenomenDurationCodeTable>, ICodeTable
    {
        public override string GetValueByInt(int code)
        {
            if (code == 1)
                return string.Format("≤ 0 ч 06 мин");
            if (code >= 2 && code <= 60)
            {
                // For example, code 10 gives up = 60 and down = 55, which produces "0 ч 55 мин - 1
                // ч 0 мин". Minutes are not zero-padded.
                var up = 6 * code;
                var down = up - 5;
                var upTs = TimeSpan.FromMinutes(up);
                var downTs = TimeSpan.FromMinutes(down);
                var leftStr = string.Format("{0} ч {1} мин", upTs.Hours, upTs.Minutes);
                var rightStr = string.Format("{0} ч {1} мин", downTs.Hours, downTs.Minutes);
                // The lower bound, rightStr, comes first in the output.
                return rightStr + " - " + leftStr;
            }
            else if (code >= 61 && code <= 66)
            {
                var temp = code - 61;
                // Code 61 gives 420 minutes (7 h), with a lower bound of 361, producing "6 ч 1 мин
                // - 7 ч 0 мин". Code 66 reaches 12 h.
                var up = (7 + temp) * 60;
                var down = up - 59;
                var upTs = TimeSpan.FromMinutes(up);
                var downTs = TimeSpan.FromMinutes(down);
                var leftStr = string.Format("{0} ч {1} мин", upTs.Hours, upTs.Minutes);
                var rightStr = string.Format("{0} ч {1} мин", downTs.Hours, downTs.Minutes);
                return rightStr + " - " + leftStr;
            }
            // Code 0, negative codes and codes above 66 return an empty string with no warning.
            return string.Empty;
        }

        public override string GetValueByString(string code)
        {
            throw new NotImplementedException("Use GetValueByInt method");
        }

        /// <summary>
        /// This table uses a descriptive title instead of a numeric table identifier.
        /// </summary>
        public override string CodeTableName => "Таблица Д.5.2 – Продолжительность явления";
    }
}
