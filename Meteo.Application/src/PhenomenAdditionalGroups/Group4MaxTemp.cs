/*
 * Reads a group that starts with '4' into a temperature sign and a temperature with one implied
 * decimal. It renders them as Russian text whose wording depends on the phenomenon index passed to
 * the constructor. The index affects only ConvertToText, not parsing.
 */
using System;
using System.Globalization;

namespace Meteo.Application.PhenomenAdditionalGroups
{
    public class Group4MaxTemp : IWarepAdditionalGroupParser
    {
        private int _phenomenonIndex;

        public Group4MaxTemp(int phenomenonIndex)
        {
            _phenomenonIndex = phenomenonIndex;
        }

        public int TemperatureSign { get; set; }
        public decimal MaxTemperature { get; set; }
        public bool ParseSuccess { get; set; }
        public string OriginalText { get; set; }

        /// <summary>
        /// The layout is '4', a one-digit sign, then the temperature digits, with the last digit as
        /// tenths. For example, "41253" gives sign 1 and "253" becomes "25.3". A missing leading
        /// '4' leaves ParseSuccess false; otherwise it ends true even if both fields failed.
        /// </summary>
        public void Parse(string text)
        {
            OriginalText = text;
            ParseSuccess = false;
            if (!text.StartsWith("4"))
            {
                return;
            }

            try
            {
                var strTemperatureSign = text.Substring(1, 1);
                TemperatureSign = Convert.ToInt32(strTemperatureSign);
            }
            catch (Exception)
            {
            }

            try
            {
                // Everything after the sign is taken, so the temperature length is not fixed. A
                // two-character text leaves an empty rest, Insert at index -1 throws, and
                // MaxTemperature keeps its prior value.
                var strAirTemperature = text.Substring(2);
                strAirTemperature = strAirTemperature.Insert(strAirTemperature.Length - 1, ".");
                // InvariantCulture makes the inserted '.' the decimal separator whatever the
                // current thread culture is.
                MaxTemperature = Convert.ToDecimal(strAirTemperature, CultureInfo.InvariantCulture);
            }
            catch (Exception)
            {
            }
            ParseSuccess = true;
        }

        public string ConvertToText()
        {
            var temperatureSignCodeTable3845 =
                WarepCodeTables.CodeTable<
                    WarepCodeTables.TemperatureSignCodeTable3845>.CreateInstance();
            var temperatureSign = temperatureSignCodeTable3845.GetValueByInt(TemperatureSign);
            // Indices 21 and 22 each pick a special wording; any other index falls through to the
            // general "максимальная температура" text.
            if (_phenomenonIndex == 21)
            {
                return "максимальная зафиксированная за период продолжительности ОЯ температура воздуха:" +
                       $"(по {temperatureSignCodeTable3845.CodeTableName}): {temperatureSign}{MaxTemperature} градусов Цельсия.";
            }

            if (_phenomenonIndex == 22)
            {
                return "максимальная средняя суточная температура воздуха:" +
                       $"(по {temperatureSignCodeTable3845.CodeTableName}): {temperatureSign}{MaxTemperature} градусов Цельсия.";
            }
            return "максимальная температура воздуха:" +
                   $"(по {temperatureSignCodeTable3845.CodeTableName}): {temperatureSign}{MaxTemperature} градусов Цельсия.";
        }
    }
}
