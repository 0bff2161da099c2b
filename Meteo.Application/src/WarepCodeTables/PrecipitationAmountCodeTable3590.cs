/*
 * Converts a precipitation amount code to text. Most codes return the number itself; a few special
 * codes return phrases or tenths.
 */
using System;

namespace Meteo.Application.WarepCodeTables
{
    public class PrecipitationAmountCodeTable3590 : CodeTable<PrecipitationAmountCodeTable3590>, ICodeTable
    {
        public override string CodeTableName => "3590";

        public override string GetValueByInt(int code)
        {
            if (code >= 1 && code <= 988)
                return code.ToString();
            if (code == 0)
                return "Осадков не было";
            if (code == 989)
                return "989 и более";
            if (code == 990)
                return "0,0 (следы осадков)";
            // Tenths formatted with two decimals: 995 gives 0.5, shown as "0.50" with a
            // culture-dependent separator.
            if (code >= 991 && code <= 999)
                return ((code - 990) / 10.0).ToString("F2");
            // Negative codes and codes above 999 return an empty string.
            return string.Empty;
        }

        public override string GetValueByString(string code)
        {
            throw new NotImplementedException("Use GetValueByInt method");
        }
    }
}
