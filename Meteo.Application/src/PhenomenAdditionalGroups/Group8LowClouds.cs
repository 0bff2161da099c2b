/*
 * Reads a group that starts with '8' into cloud amount, cloud form and base height, and renders
 * all three through code tables. It tells an instrumental height from a visual one by the group's
 * length. The IsInstrumental flag set by Parse decides which height property ConvertToText reads.
 */
using System;

namespace Meteo.Application.PhenomenAdditionalGroups
{
    public class Group8LowClouds : IWarepAdditionalGroupParser
    {
        public string CloudAmount { get; set; }
        public string CloudForm { get; set; }
        public int CloudHeightInstr { get; set; }
        public int CloudHeightVisual { get; set; }
        public bool IsInstrumental { get; set; }
        public bool ParseSuccess { get; set; }
        public string OriginalText { get; set; }

        /// <summary>
        /// Amount and form are the single characters at positions 1 and 2. They are kept as strings
        /// because their tables are looked up by string.
        /// </summary>
        public void Parse(string text)
        {
            OriginalText = text;
            ParseSuccess = false;
            if (!text.StartsWith("8"))
            {
                return;
            }

            try
            {
                var strCloudAmount = text.Substring(1, 1);
                CloudAmount = strCloudAmount;
            }
            catch (Exception)
            {
            }
            try
            {
                var strCloudForm = text.Substring(2, 1);
                CloudForm = strCloudForm;
            }
            catch (Exception)
            {
            }

            // A length over four means a two-digit instrumental height at positions 3–4, so
            // "86512" gives height 12. A shorter group is read as a one-digit visual height at
            // position 3, so "8651" gives 1.
            if (text.Length > 4)
            {
                IsInstrumental = true;
                try
                {
                    var strCloudHeightInstr = text.Substring(3, 2);
                    // For the instrumental height a single slash is enough to mark it missing, and
                    // it is stored as 0.
                    if (!strCloudHeightInstr.Contains("/"))
                    {
                        CloudHeightInstr = Convert.ToInt32(strCloudHeightInstr);
                    }
                    else
                    {
                        CloudHeightInstr = 0;
                    }
                }
                catch (Exception)
                {
                }
            }
            else
            {
                IsInstrumental = false;
                try
                {
                    // A four-character group is expected here. "865" throws on Substring, and
                    // CloudHeightVisual keeps its prior value.
                    var strCloudHeightInstr = text.Substring(3, 1);
                    if (!strCloudHeightInstr.Contains("//"))
                    {
                        CloudHeightVisual = Convert.ToInt32(strCloudHeightInstr);
                    }
                    else
                    {
                        CloudHeightVisual = 0;
                    }
                }
                catch (Exception)
                {
                }
            }
            ParseSuccess = true;
        }

        public string ConvertToText()
        {
            var cloudAmountCodeTable2700 = WarepCodeTables.CodeTable<WarepCodeTables.CloudAmountCodeTable2700>.CreateInstance();
            var cloudFormCodeTable0500 = WarepCodeTables.CodeTable<WarepCodeTables.CloudFormCodeTable0500>.CreateInstance();
            var cloudHeightCodeTable1677 = WarepCodeTables.CodeTable<WarepCodeTables.CloudHeightCodeTable1677>.CreateInstance();
            var cloudAmount = cloudAmountCodeTable2700.GetValueByString(CloudAmount);
            var cloudForm = cloudFormCodeTable0500.GetValueByString(CloudForm);
            // Both heights use the same table. The flag picks the property, so a height left over
            // from an earlier Parse of the other kind is ignored.
            var cloudHeight = IsInstrumental ? cloudHeightCodeTable1677.GetValueByInt(CloudHeightInstr) : cloudHeightCodeTable1677.GetValueByInt(CloudHeightVisual);
            var res = $"количество облаков (по {cloudAmountCodeTable2700.CodeTableName}): {cloudAmount} баллов; форма облаков (по {cloudFormCodeTable0500.CodeTableName}): {cloudForm}; высота нижней границы облаков (по {cloudHeightCodeTable1677.CodeTableName}): {cloudHeight} м.";
            return res;
        }
    }
}
