/*
 * Flag bits for message kinds, combinable with bitwise OR; later aliases reuse existing bits, and
 * the last three members name groups.
 */
using System;
namespace AbstractParser.Enums
{
    [Flags]
    public enum MeteoType
    {
        /// <summary>
        /// Not zero, so an unset value of 0 matches no member.
        /// </summary>
        NotDefined = 2048,
        Metar = 1,
        Taf = 2,
        Gamet = 4,
        Sigmet = 8,
        Airmet = 16,
        Airep = 32,
        AerodromeWarning = 64,
        WindShiftWarning = 128,
        Storm = 256,
        OnboardWeather=512,
        ServiceMsg=1024,
        APPEND = 4096,
        Reas = 8192,
        Observation = 16384,
        Aeronautical = 32768,
        Other = 65536,

        /// <summary>
        /// Other names of the members above, as the program's windows use them.
        /// </summary>
        None = NotDefined,
        Undefined = NotDefined,
        Unknown = NotDefined,
        UNKNOWN = NotDefined,
        METAR = Metar,
        TAF = Taf,
        GAMET = Gamet,
        SIGMET = Sigmet,
        SigmetInternational = Sigmet,
        AIRMET = Airmet,
        AirmetInternational = Airmet,
        AIREP = Airep,
        AD_WRNG = AerodromeWarning,
        AERODROME_WARNING = AerodromeWarning,
        AerodromeWarningFull = AerodromeWarning,
        WS_WRNG = WindShiftWarning,
        WIND_SHIFT_WARNING = WindShiftWarning,
        WindShiftWarningFull = WindShiftWarning,

        /// <summary>
        /// 218 minus Taf (2) gives 216: Sigmet, Airmet and both warnings, each bit once, so the
        /// subtraction clears only Taf.
        /// </summary>
        TypesWithNumber = TypesWithProbablyChronologyError - Taf,
        TypesWithProbablyChronologyError = Taf + Sigmet + Airmet + AerodromeWarning + WindShiftWarning,
        /// <summary>
        /// 256 + 512 + 1024 = 1792; sums equal OR here because every bit differs.
        /// </summary>
        TypesWithoutProcessing = Storm + OnboardWeather + ServiceMsg,
    }
}
