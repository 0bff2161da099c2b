/*
 * Decodes a visibility code string into text, through formulas or a lookup depending on the
 * numeric range. The int overload always throws.
 */
using System;
using System.Collections.Generic;

namespace Meteo.Application.WarepCodeTables
{
    public class VisibilityDistanceCodeTable4377 : CodeTable<VisibilityDistanceCodeTable4377>, ICodeTable
    {
        public override string CodeTableName => "4377";

        public override string GetValueByInt(int code)
        {
            throw new NotImplementedException("Use GetValueByString method");
        }

        public override string GetValueByString(string codeStr)
        {
            // The "//" check must come before the integer conversion, because converting "//"
            // would throw.
            if (codeStr == "//")
                return "Видимость не определена";
            // Non-numeric input throws FormatException, which is not caught. A null string
            // converts to 0, which matches no range and returns empty.
            var intCode = Convert.ToInt32(codeStr);
            if (intCode >= 1 && intCode <= 50)
                return (intCode / 10.0).ToString("F1");
            if (intCode >= 51 && intCode <= 55)
                return "Не используется";
            if (intCode >= 56 && intCode <= 80)
                return (intCode - 50).ToString();
            if (intCode >= 81 && intCode <= 88)
                return ((intCode - 80) * 5 + 30).ToString();
            if (intCode == 89)
                return "Более 70";
            // The lookup uses codeStr as given, so it only matches the exact two-character keys
            // "90"–"99".
            if (intCode >= 90 && intCode <= 99)
                return _visualVisibilityDistance[codeStr];
            return string.Empty;
        }

        private readonly Dictionary<string, string> _visualVisibilityDistance = new Dictionary<string, string>
        {
            { "90", "Менее 0,05" },
            { "91", "0,05" },
            { "92", "0,2" },
            { "93", "0,5" },
            { "94", "1" },
            { "95", "2" },
            { "96", "4" },
            { "97", "10" },
            { "98", "20" },
            { "99", "50 и более" }
        };
    }
}
