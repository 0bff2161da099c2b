/*
 * Fixed tables and code strings for the METAR parser. They include the error code pairs and the
 * trend and remark fragments that MetarParser uses on leftover text, plus the letter codes for
 * weather descriptors, phenomena, intensity, vertical visibility and NSC.
 */
using System.Collections.Generic;
using AbstractParser;

namespace Metar.Utils
{
    public static class Constants
    {
        /// <summary>
        /// CheckEndOfTheMsg searches this table by value and reports the matching key, so the
        /// direction matters. For example, when text is left over and the last error is
        /// CloudInvalidFormat, it is reported as CloudIncorrectBaseHeight. If two pairs shared a
        /// value, the first in enumeration order would be used.
        /// </summary>
        public static readonly Dictionary<ErrorCode, ErrorCode> MetarErrorsAccordance =
            new Dictionary<ErrorCode, ErrorCode>
            {
                {ErrorCode.CloudIncorrectBaseHeight, ErrorCode.CloudInvalidFormat},
                {ErrorCode.TempHasIncorrectMaxValue, ErrorCode.TemperatureAndDewFormatWithSlash},
                {ErrorCode.TempHasIncorrectMinValue, ErrorCode.TemperatureInvalidFormat},
                {ErrorCode.PressureOutOfIntervalUp, ErrorCode.PressureInvalidFormat},
                {ErrorCode.PressureOutOfIntervalDown, ErrorCode.PressureInvalidValueFormat},
                {ErrorCode.RunwayHasIncorrectNumber, ErrorCode.RunwayFormatIncorrect},
                {ErrorCode.RunWayVisibilityIncorrectRunwayValue, ErrorCode.RvrRunwayFormatIncorrect},
                {ErrorCode.RvrTendecyFormat, ErrorCode.RunWayVisibilityIncorrectFormat},
                {ErrorCode.TrendTimeFormatWrong, ErrorCode.TrendTimeFormat},
                {ErrorCode.ReportHasIncorrectOktaValue, ErrorCode.ReportFormat},
                {ErrorCode.HeaderCorrectionMarkIncorrect, ErrorCode.HeaderCorrectionMarkFormat},
                {ErrorCode.TrendTempHasIncorrectFormat, ErrorCode.TrendTempFormat},
                {ErrorCode.MetarTrendIncorrectFormat, ErrorCode.TrendTempMaxFormat}
            };
		
        /// <summary>
        /// Matched with Contains against the leftover text, so partial spellings such as "BECM" or
        /// "NOSI" also mark the leftover as a bad trend. Short entries like "NO" or "PO" match
        /// inside any word that contains them.
        /// </summary>
        public static readonly string[] TrendValues = 
		{
            "TEMPO", "TEMP", "TEM", "TEPO", "TEMO", "EMPO", "EMP", "MPO", "PO",
            "BECMG", "BECM", "ECMG", "BEC", "ECM", "CMG", "BEMG",
            "NOSIG", "NOSI", "OSIG", "SIG", "IG", "NOS", "NO", "NOIG", "NOI", "OIG", "NOG"
        };

        /// <summary>
        /// Also matched with Contains, so the single "Q" entry makes any leftover text with a Q
        /// count as a remark. This check runs after the trend check in CheckEndOfTheMsg, so its
        /// code is the one reported.
        /// </summary>
        public static readonly string[] RmkValues = 
		{
            "RMK", "RM", "RK", "MK",
            "QBB", "BB", "QFE", "QF", "QB", "FE", "Q", "ECMG"
        };

        /// <summary>
        /// Present weather descriptors.
        /// </summary>
        public static class WeatherCharacteristics
        {
            public const string Shallow = "MI";
            public const string Patches = "BC";
            public const string Partial = "PR";
            public const string Drifting = "DR";
            public const string Blowing = "BL";
            public const string Shower = "SH";
            public const string Thunderstorm = "TS";
            public const string Freezing = "FZ";
        }

        /// <summary>
        /// Present weather phenomena read by the combination rules.
        /// </summary>
        public static class WeatherPhenomenon
        {
            public const string Fog = "FG";
            public const string Mist = "BR";
            public const string Snow = "SN";
            public const string Dust = "DU";
        }

        /// <summary>
        /// Intensity or proximity signs in front of a weather group.
        /// </summary>
        public static class WeatherPhenomenaIntensity
        {
            public const string Heavy = "+";
            public const string Vicinity = "VC";
        }

        public static class CloudAmount
        {
            /// <summary>
            /// Same two letters that CheckEndOfTheMsg and the cloud rules see as the VV amount.
            /// </summary>
            public const string VerticalVisibility = "VV";
        }

        public static class ConditionOfCloudsSkyOrSurface
        {
            public const string NSC = "NSC";
        }
    }
}
