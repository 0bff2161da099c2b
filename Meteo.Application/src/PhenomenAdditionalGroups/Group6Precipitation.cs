/*
 * Reads a group that starts with '6' as a precipitation amount code and renders it through a code
 * table, followed by "мм".
 */
using System;

namespace Meteo.Application.PhenomenAdditionalGroups
{
    public class Group6Precipitation : IWarepAdditionalGroupParser
    {
        public int PrecipitationAmount;

        public bool ParseSuccess { get; set; }
        public string OriginalText { get; set; }

        /// <summary>
        /// All characters after the '6' are used, with trailing slashes removed. So "6012" gives 12
        /// and "605//" gives 5. An all-slash value leaves an empty string, which fails conversion,
        /// so the prior amount is kept while ParseSuccess still becomes true.
        /// </summary>
        public void Parse(string text)
        {
            OriginalText = text;
            ParseSuccess = false;
            if (!text.StartsWith("6"))
            {
                return;
            }

            try
            {
                var strPrecipitationAmount = text.Substring(1).TrimEnd('/');
                PrecipitationAmount = Convert.ToInt32(strPrecipitationAmount);
            }
            catch (Exception)
            {
            }
            ParseSuccess = true;
        }

        public string ConvertToText()
        {
            var precipitationAmountCodeTable3590 = WarepCodeTables.CodeTable<WarepCodeTables.PrecipitationAmountCodeTable3590>.CreateInstance();
            var precipitationAmount = precipitationAmountCodeTable3590.GetValueByInt(PrecipitationAmount);
            var res = "Количество осадков за период (по " + precipitationAmountCodeTable3590.CodeTableName + "): " + precipitationAmount + " мм;";
            return res;
        }
    }
}
