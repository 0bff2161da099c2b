/*
 * Reads a group that starts with "906" into a duration code taken from the next two characters,
 * and renders it through a code table.
 */
using System;

namespace Meteo.Application.PhenomenAdditionalGroups
{
    public class Group906PhenomenDuration : IWarepAdditionalGroupParser
    {
        public int PhenomenDuration { get; set; }
        public bool ParseSuccess { get; set; }
        public string OriginalText { get; set; }

        /// <summary>
        /// "90614" gives 14. Slashes, or a text shorter than five characters, fail conversion and
        /// keep the prior value, while ParseSuccess still becomes true.
        /// </summary>
        public void Parse(string text)
        {
            OriginalText = text;
            ParseSuccess = false;
            if (!text.StartsWith("906"))
            {
                return;
            }

            try
            {
                var strDuration = text.Substring(3, 2);
                PhenomenDuration = Convert.ToInt32(strDuration);
            }
            catch (Exception)
            {
            }
            ParseSuccess = true;
        }

        public string ConvertToText()
        {
            // Unlike most groups, the rendered text does not name the code table; only the decoded
            // value appears.
            var phenomenDuration = WarepCodeTables.CodeTable<WarepCodeTables.PhenomenDurationCodeTable>
                .CreateInstance()
                .GetValueByInt(PhenomenDuration);
            var res = "продолжительность явления: " + phenomenDuration + ".";
            return res;
        }
    }
}
