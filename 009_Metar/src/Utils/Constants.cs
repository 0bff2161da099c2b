using System.Collections.Generic;
using AbstractParser;

namespace Metar.Utils
{
    public static class Constants
    {
        /// <summary>
        /// Maps a value error to the format error to report when text is left over after decoding.
        /// The lookup goes from value to key.
        /// </summary>
        public static readonly Dictionary<ErrorCode, ErrorCode> MetarErrorsAccordance =
            new Dictionary<ErrorCode, ErrorCode>
            {
                {ErrorCode.LayerHasIncorrectHeight, ErrorCode.CloudFormatWrong},
                {ErrorCode.TempHasIncorrectMaxValue, ErrorCode.TemperatureAndDewFormatWithSlash},
                {ErrorCode.TempHasIncorrectMinValue, ErrorCode.TemperatureAndDewFormat},
                {ErrorCode.QHasIncorrectMaxValue, ErrorCode.PressureFormat},
                {ErrorCode.PressureHasIncorrectMinValue, ErrorCode.PressureQFormat},
                {ErrorCode.RunwayHasIncorrectNumber, ErrorCode.RunwayFormatIncorrect},
                {ErrorCode.RvrRunwayHasInCorrectName, ErrorCode.RvrRunwayFormatIncorrect},
                {ErrorCode.RvrTendecyFormat, ErrorCode.RvrFormat},
                {ErrorCode.TrendTimeFormatWrong, ErrorCode.TrendTimeFormat},
                {ErrorCode.ReportHasIncorrectOktaValue, ErrorCode.ReportFormat},
                {ErrorCode.HeaderCorrectionMarkIncorrect, ErrorCode.HeaderCorrectionMarkFormat},
                {ErrorCode.TrendTempHasIncorrectFormat, ErrorCode.TrendTempFormat},
                {ErrorCode.TrendGroupIsPresent, ErrorCode.TrendTempMaxFormat}
            };
		
        /// <summary>
        /// Includes partial spellings so leftover text with a damaged trend word is still reported
        /// as a trend. Short entries such as "PO" or "NO" match as substrings anywhere.
        /// </summary>
        public static readonly string[] TrendValues = 
		{
            "TEMPO", "TEMP", "TEM", "TEPO", "TEMO", "EMPO", "EMP", "MPO", "PO",
            "BECMG", "BECM", "ECMG", "BEC", "ECM", "CMG", "BEMG",
            "NOSIG", "NOSI", "OSIG", "SIG", "IG", "NOS", "NO", "NOIG", "NOI", "OIG", "NOG"
        };

        /// <summary>
        /// "Q" matches any leftover text with that letter in it. "ECMG" also appears in the trend
        /// list, and since remarks are checked after trends, it gives a remark error.
        /// </summary>
        public static readonly string[] RmkValues = 
		{
            "RMK", "RM", "RK", "MK",
            "QBB", "BB", "QFE", "QF", "QB", "FE", "Q", "ECMG"
        };
    }
}
