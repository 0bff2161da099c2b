/*
 * Reads an additional group that starts with '1' as three two-digit fields: wind direction,
 * average speed and maximum speed. It then renders them as a Russian sentence, decoding the
 * direction through a code table. Parse must run before ConvertToText, which reads only the
 * properties that Parse filled.
 */
using System;

namespace Meteo.Application.PhenomenAdditionalGroups
{
    public class Group1Wind : IWarepAdditionalGroupParser
    {
        public int WindDirection { get; set; }
        public int WindSpeedAverage { get; set; }
        public int WindSpeedMax { get; set; }
        public bool ParseSuccess { get; set; }
        public string OriginalText { get; set; }

        /// <summary>
        /// Positions are fixed as "1DDffFF", so "1271525" gives direction 27, average 15 and
        /// maximum 25. A text that does not start with '1' returns with ParseSuccess false and
        /// leaves the earlier values. Each field has its own try, so a short or non-numeric field
        /// keeps its previous value without stopping the others, and ParseSuccess still ends true.
        /// </summary>
        public void Parse(string text)
        {
            OriginalText = text;
            ParseSuccess = false;
            if (!text.StartsWith("1"))
            {
                return;
            }

            try
            {
                var strWindDirection = text.Substring(1, 2);
                // "//" marks a missing value and is stored as 0; any other non-digit makes Convert
                // throw, and the exception is swallowed.
                if (!strWindDirection.Contains("//"))
                {
                    WindDirection = Convert.ToInt32(strWindDirection);
                }
                else
                {
                    WindDirection = 0;
                }
            }
            catch (Exception)
            {
            }

            try
            {
                var strWindSpeedAverage = text.Substring(3, 2);
                if (!strWindSpeedAverage.Contains("//"))
                {
                    WindSpeedAverage = Convert.ToInt32(strWindSpeedAverage);
                }
                else
                {
                    WindSpeedAverage = 0;
                }
            }
            catch (Exception)
            {
            }

            try
            {
                var strWindSpeedMax = text.Substring(5, 2);
                if (!strWindSpeedMax.Contains("//"))
                {
                    WindSpeedMax = Convert.ToInt32(strWindSpeedMax);
                }
                else
                {
                    WindSpeedMax = 0;
                }
            }
            catch (Exception)
            {
            }
            ParseSuccess = true;
        }

        public string ConvertToText()
        {
            // Only the direction is looked up in the table by its integer code; the two speeds are
            // printed as parsed numbers.
            var moveDirectionCodeTable0877 = WarepCodeTables.CodeTable<WarepCodeTables.MoveDirectionCodeTable0877>.CreateInstance();
            var direction = moveDirectionCodeTable0877.GetValueByInt(WindDirection);
            var res = $"направление ветра (по {moveDirectionCodeTable0877.CodeTableName}): {direction}; средняя сила ветра: {WindSpeedAverage}; порывы ветра {WindSpeedMax}.";
            return res;
        }
    }
}
