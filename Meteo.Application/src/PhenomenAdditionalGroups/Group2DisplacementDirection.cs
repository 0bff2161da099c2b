/*
 * Reads a group that starts with '2' into a movement direction and a precipitation code, two
 * digits each. It renders both through their code tables as Russian text. ConvertToText relies on
 * the values left by Parse.
 */
using System;

namespace Meteo.Application.PhenomenAdditionalGroups
{
    public class Group2DisplacementDirection : IWarepAdditionalGroupParser
    {
        public int MoveDirection { get; set; }
        public int Precipitation { get; set; }
        public bool ParseSuccess { get; set; }
        public string OriginalText { get; set; }

        /// <summary>
        /// The layout is "2DDRR", so "22761" gives MoveDirection 27 and Precipitation 61. A wrong
        /// leading digit returns with ParseSuccess false. Otherwise Parse ends true, and any
        /// unreadable or too-short field keeps its prior value because each field's exception is
        /// swallowed on its own.
        /// </summary>
        public void Parse(string text)
        {
            OriginalText = text;
            ParseSuccess = false;
            if (!text.StartsWith("2"))
            {
                return;
            }

            try
            {
                var strMoveDirection = text.Substring(1, 2);
                // "//" is read as a missing direction and stored as 0.
                if (!strMoveDirection.Contains("//"))
                {
                    MoveDirection = Convert.ToInt32(strMoveDirection);
                }
                else
                {
                    MoveDirection = 0;
                }
            }
            catch (Exception)
            {
            }

            try
            {
                var strPrecipitation = text.Substring(3, 2);
                if (!strPrecipitation.Contains("//"))
                {
                    Precipitation = Convert.ToInt32(strPrecipitation);
                }
                else
                {
                    Precipitation = 0;
                }
            }
            catch (Exception)
            {
            }
            ParseSuccess = true;
        }

        public string ConvertToText()
        {
            // Both lookups use the integer codes, so a 0 stored for "//" is looked up exactly like
            // a transmitted zero.
            var moveDirectionCodeTable0877 = WarepCodeTables.CodeTable<WarepCodeTables.MoveDirectionCodeTable0877>.CreateInstance();
            var precipitationCodeTable4677 = WarepCodeTables.CodeTable<WarepCodeTables.PrecipitationCodeTable4677>.CreateInstance();
            var direction = moveDirectionCodeTable0877.GetValueByInt(MoveDirection);
            var precipitation = precipitationCodeTable4677.GetValueByInt(Precipitation);
            var res = "направление смещения (по " + moveDirectionCodeTable0877.CodeTableName + "): " + direction + "; осадки (по " + precipitationCodeTable4677.CodeTableName + "): " + precipitation + ".";
            return res;
        }
    }
}
