/*
 * Reads a group that starts with '3' into a deposit diameter, a temperature sign and an air
 * temperature. It renders them with the diameter and sign decoded through code tables, while the
 * temperature digits are printed as parsed.
 */
using System;

namespace Meteo.Application.PhenomenAdditionalGroups
{
    public class Group3IceGround : IWarepAdditionalGroupParser
    {
        public int IceDiameter { get; set; }
        public int TemperatureSign { get; set; }
        public int AirTemperature { get; set; }
        public bool ParseSuccess { get; set; }
        public string OriginalText { get; set; }

        /// <summary>
        /// The layout is "3DDSTT", so "312105" gives diameter 12, sign 1 and temperature 5. Only
        /// the diameter treats "//" as 0. Slashes in the sign or temperature fail conversion and
        /// leave the prior values. ParseSuccess becomes true whenever the leading '3' matches.
        /// </summary>
        public void Parse(string text)
        {
            OriginalText = text;
            ParseSuccess = false;
            if (!text.StartsWith("3"))
            {
                return;
            }

            try
            {
                var strIceDiameter = text.Substring(1, 2);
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

            try
            {
                var strTemperatureSign = text.Substring(3, 1);
                TemperatureSign = Convert.ToInt32(strTemperatureSign);
            }
            catch (Exception)
            {
            }

            try
            {
                var strAirTemperature = text.Substring(4, 2);
                AirTemperature = Convert.ToInt32(strAirTemperature);
            }
            catch (Exception)
            {
            }
            ParseSuccess = true;
        }

        public string ConvertToText()
        {
            var temperatureSignCodeTable3845 = WarepCodeTables.CodeTable<WarepCodeTables.TemperatureSignCodeTable3845>.CreateInstance();
            var iceDiameterCodeTable3570 = WarepCodeTables.CodeTable<WarepCodeTables.IceDiameterCodeTable3570>.CreateInstance();
            var temperatureSign = temperatureSignCodeTable3845.GetValueByInt(TemperatureSign);
            var iceDiameter = iceDiameterCodeTable3570.GetValueByInt(IceDiameter);
            // The sign text returned by the table is placed directly before the number, so how the
            // temperature reads depends on what the table returns for the sign code.
            var res = $"диаметр гололедно-изморозевых отложений (по {iceDiameterCodeTable3570.CodeTableName}): {iceDiameter} мм; температура воздуха (по {temperatureSignCodeTable3845.CodeTableName}): {temperatureSign}{AirTemperature} градусов Цельсия.";
            return res;
        }
    }
}
