/*
 * Reads a group that starts with '5' into a temperature sign and a temperature with one implied
 * decimal. It renders them as Russian text whose wording depends on the phenomenon index passed to
 * the constructor. The index affects only ConvertToText.
 */
using System;
using System.Globalization;

namespace Meteo.Application.PhenomenAdditionalGroups
{
    public class Group5MinTemp : IWarepAdditionalGroupParser
    {
        private int _phenomenonIndex;

        public Group5MinTemp(int phenomenonIndex)
        {
            _phenomenonIndex = phenomenonIndex;
        }

        public int TemperatureSign { get; set; }
        public decimal MinTemperature { get; set; }
        public bool ParseSuccess { get; set; }
        public string OriginalText { get; set; }

        /// <summary>
        /// The layout is '5', a one-digit sign, then the temperature digits, with the last digit as
        /// tenths. For example, "50087" gives sign 0 and "087" becomes "08.7", which is 8.7. A
        /// missing leading '5' leaves ParseSuccess false; otherwise it ends true even if the fields
        /// failed.
        /// </summary>
        public void Parse(string text)
        {
            OriginalText = text;
            ParseSuccess = false;
            if (!text.StartsWith("5"))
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
                // All characters after the sign are used. A two-character text leaves an empty
                // string, Insert at -1 throws, and MinTemperature keeps its prior value.
                var strMinTemperature = text.Substring(2);
                strMinTemperature = strMinTemperature.Insert(strMinTemperature.Length - 1, ".");
                // InvariantCulture ensures the inserted '.' is read as the decimal point in any
                // thread culture.
                MinTemperature = Convert.ToDecimal(strMinTemperature, CultureInfo.InvariantCulture);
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
            // Indices 25 and 26 select the two special wordings; every other index uses the
            // general "минимальная температура" text.
            if (_phenomenonIndex == 25)
            {
                return "минимальная зафиксированная за период продолжительности ОЯ температура воздуха:" +
                       $"(по {temperatureSignCodeTable3845.CodeTableName}): {temperatureSign}{MinTemperature} градусов Цельсия.";
            }

            if (_phenomenonIndex == 26)
            {
                return "минимальная средняя суточная температура воздуха:" +
                       $"(по {temperatureSignCodeTable3845.CodeTableName}): {temperatureSign}{MinTemperature} градусов Цельсия.";
            }
            return "минимальная температура воздуха:" +
                   $"(по {temperatureSignCodeTable3845.CodeTableName}): {temperatureSign}{MinTemperature} градусов Цельсия.";
        }
    }
}
