/*
 * Holds shared lookup tables for the TAF parser. One pairs error codes that are swapped when text
 * remains after an error. Another lists keyword spellings used to recognise broken change groups.
 * The third is a short list of weather codes.
 */
using AbstractParser;
using System.Collections.Generic;

namespace Taf.Utils
{
    public static class Constants
    {
        /// <summary>
        /// ParserHelper.CheckEndOfTheMsg reads this table in reverse. When the last error equals a
        /// value and text still remains, the matching key replaces it; for example,
        /// TafTs_BadVisibilityValue becomes TafTs_BadVisibilityCavok.
        /// </summary>
        public static readonly Dictionary<ErrorCode, ErrorCode> TafErrorsAccordance =
            new Dictionary<ErrorCode, ErrorCode>
            {
                { ErrorCode.TafTs_BadVisibilityCavok, ErrorCode.TafTs_BadVisibilityValue },
                { ErrorCode.TafTs_BadVisibilityCloudCavok, ErrorCode.TafTs_BadVisibilityCloudSpace },
                { ErrorCode.TafTs_BdWindAbsent, ErrorCode.TafTs_NeedValueExistingWind },
                { ErrorCode.TafTs_BlWindGroupIfCh, ErrorCode.TafTs_BdWindGroupIfCh },
                { ErrorCode.TafTs_BadVisibilityWeatherCavok, ErrorCode.TafTs_BadVisibilityWeatherSpace },
                { ErrorCode.TafTs_BlWeatherPresentCavok, ErrorCode.TafTs_BdWeatherPresentCavok },
                { ErrorCode.TafTs_BlCloudsPresentCavok, ErrorCode.TafTs_BdCloudsPresentCavok },
                { ErrorCode.TafTs_BdLowWindVsGustvalue, ErrorCode.TafTs_BlightWindPresent },
                { ErrorCode.TafTs_BlLowStormWind, ErrorCode.TafTs_BdStormWind },
                { ErrorCode.TafTs_BdHighWindVsGustValue, ErrorCode.TafTs_BlHighWindPresent },
                { ErrorCode.TafTs_BlExtremeWind, ErrorCode.TafTs_BdExtremeWind },
                { ErrorCode.TafTs_BdWindGroupInvalidCombination, ErrorCode.TafTs_BlWindGroupInvalidCombination },
                { ErrorCode.TafTs_WndShrGrpDirSpeedFitsLimitation, ErrorCode.TafTs_BdWndShrGrpDirSpeedFitsLimitation }
            };

        /// <summary>
        /// Full and partial spellings of TEMPO, BECMG, PROB and FM. CheckEndOfTheMsg tests them
        /// with Contains, so even a two-letter entry such as PO anywhere in the leftover text
        /// selects TafExpectedChangesInvalidFormat.
        /// </summary>
        public static readonly string[] TafExpectedValues =
        {
            "TEMPO", "TEMP", "TEM", "TE", "TEPO", "TEMO", "EMPO", "EMP", "MPO", "PO",
            "BECMG", "BECM", "ECMG", "BEC", "ECM", "CMG", "BEMG", "BE",
            "MG",
            "PROB", "PRO", "ROB", "PR", "OB",
            "FM"
        };

        public static readonly string[] AvailableWeatherTypesWithFz =
        {
            "FG", "DZ", "RA"
        };
    }
}
