/*
 * Reads a group that starts with "932" into a hail diameter code and renders it in millimetres
 * through the same ice diameter table that group 3 uses.
 */
using System;

namespace Meteo.Application.PhenomenAdditionalGroups
{
    public class Group932Hails : IWarepAdditionalGroupParser
    {
        public int IceDiameter { get; set; }
        public bool ParseSuccess { get; set; }
        public string OriginalText { get; set; }

        /// <summary>
        /// "93215" gives 15, and "932//" is stored as 0 for a missing value. Other non-digits, or a
        /// text shorter than five characters, keep the prior value with ParseSuccess true.
        /// </summary>
        public void Parse(string text)
        {
            OriginalText = text;
            ParseSuccess = false;
            if (!text.StartsWith("932"))
            {
                return;
            }

            try
            {
                var strIceDiameter = text.Substring(3, 2);
                if (!strIceDiameter.Contains("//"))
                {
                    IceDiameter = Convert.ToInt32(strIceDiameter);
                }
                else
                {
                    IceDiameter = 0;
                }
            }
            catch (Exception)
            {
            }
            ParseSuccess = true;
        }

        public string ConvertToText()
        {
            var iceDiameterCodeTable3570 = WarepCodeTables.CodeTable<WarepCodeTables.IceDiameterCodeTable3570>.CreateInstance();
            var iceDiameter = iceDiameterCodeTable3570.GetValueByInt(IceDiameter);
            var res = "диаметр града (по " + iceDiameterCodeTable3570.CodeTableName + "): " + iceDiameter + " мм.";
            return res;
        }
    }
}
