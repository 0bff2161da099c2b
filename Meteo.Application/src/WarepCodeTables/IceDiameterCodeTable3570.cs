/*
 * Converts an integer ice deposit diameter code to text. The value is either the code itself, a
 * formula result, or a fixed phrase.
 */
using System;

namespace Meteo.Application.WarepCodeTables
{
    public class IceDiameterCodeTable3570 : CodeTable<IceDiameterCodeTable3570>, ICodeTable
    {
        public override string CodeTableName => "3570";

        public override string GetValueByInt(int code)
        {
            if (code >= 0 && code <= 55)
                return code.ToString();
            // 10-unit steps from 60. For example, 56 gives 60 and 90 gives 60 + 34×10 = 400.
            if (code > 55 && code <= 90)
            {
                var k = code - 56;
                var m = 10;
                var l = k * m;
                return (60 + l).ToString();
            }

            // Tenths: 93 gives 0.3. ToString uses the current culture, so the decimal separator
            // can vary.
            if (code >= 91 && code <= 96)
                return ((code - 90) / 10.0).ToString();
            if (code == 97)
                return "Менее 0,1";
            if (code == 98)
                return "Более 400";
            if (code == 99)
                return "Измерения невозможны";

            // Negative codes and codes above 99 return an empty string.
            return string.Empty;
        }

        public override string GetValueByString(string code)
        {
            throw new NotImplementedException("Use GetValueByInt method");
        }
    }
}
