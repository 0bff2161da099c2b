using System.Collections.Generic;
using AbstractParser;

namespace SigmetAirmet.Utils
{
    public static class Constants
    {
        /// <summary>
        /// Maps a "value is not correct" code to the "is not set" code of the same group. Lookups
        /// search by Value to get back the "not correct" Key, so each Value must appear once.
        /// </summary>
        public static readonly Dictionary<ErrorCode, ErrorCode> SigmetAirmetErrorsAccordance = new Dictionary<ErrorCode, ErrorCode>
        {
            {ErrorCode.CapitalMessageIsNotCorrect, ErrorCode.CapIcaoIsNotCorrect},
            {ErrorCode.PeriodValidityIsNotCorrect, ErrorCode.PeriodValidityIsNotSet},
            {ErrorCode.LevelAtIsNotCorrect, ErrorCode.LevelAtIsNotSet},
            {ErrorCode.IndexOVDValueHasExtraGroups, ErrorCode.LevelWithinIsNotSet},
            {ErrorCode.NameOwnerIsNotCorrect, ErrorCode.NameOwnerIsNotSet},
            {ErrorCode.DescriptionPhenomenonIsNotCorrect, ErrorCode.DescriptionPhenomenonIsNotSet},
            {ErrorCode.ObservedPredictedIsNotCorrect, ErrorCode.ObservedPredictedIsNotSet},
            {ErrorCode.MthIsNotCorrect, ErrorCode.MthIsNotSet},
            {ErrorCode.TcLocationIsNotCorrect, ErrorCode.TcLocationIsNotSet},
            {ErrorCode.TcLevelIsNotCorrect, ErrorCode.TcLevelIsNotSet},
            {ErrorCode.UnitGroupCntIsNotCorrect, ErrorCode.UnitGroupCntIsNotSet},
            {ErrorCode.NextAdvisoryIsNotCorrect, ErrorCode.NextAdvisoryIsNotSet},
            {ErrorCode.RequiredFieldRemarkIsEmpty, ErrorCode.RemarkIsNotCorrect},
            {ErrorCode.AerodromeForecastIsNotForFullMonth, ErrorCode.AerodromeForecastValueIsNotCorrect},
            {ErrorCode.AutoIndicatorIsNotS, ErrorCode.AutoIndicatorIsNotCorrect}
        };

        /// <summary>
        /// Links each group's "not set" code to the code of the group before it, giving the
        /// expected group order from CAP/ICAO through the auto indicator.
        /// </summary>
        public static readonly Dictionary<ErrorCode, ErrorCode> SigmetAirmetErrorsOfPreviousGroup = new Dictionary<ErrorCode, ErrorCode>
        {
            {ErrorCode.PeriodValidityIsNotSet, ErrorCode.CapIcaoIsNotCorrect},
            {ErrorCode.LevelAtIsNotSet, ErrorCode.PeriodValidityIsNotSet},
            {ErrorCode.LevelWithinIsNotSet, ErrorCode.LevelAtIsNotSet},
            {ErrorCode.NameOwnerIsNotSet, ErrorCode.LevelWithinIsNotSet},
            {ErrorCode.DescriptionPhenomenonIsNotSet, ErrorCode.NameOwnerIsNotSet},
            {ErrorCode.ObservedPredictedIsNotSet, ErrorCode.DescriptionPhenomenonIsNotSet},
            {ErrorCode.MthIsNotSet, ErrorCode.ObservedPredictedIsNotSet},
            {ErrorCode.TcLocationIsNotSet, ErrorCode.MthIsNotSet},
            {ErrorCode.TcLevelIsNotSet, ErrorCode.TcLocationIsNotSet},
            {ErrorCode.UnitGroupCntIsNotSet, ErrorCode.TcLevelIsNotSet},
            {ErrorCode.NextAdvisoryIsNotSet, ErrorCode.UnitGroupCntIsNotSet},
            {ErrorCode.RemarkIsNotCorrect, ErrorCode.NextAdvisoryIsNotSet},
            {ErrorCode.AerodromeForecastValueIsNotCorrect, ErrorCode.RemarkIsNotCorrect},
            {ErrorCode.AutoIndicatorIsNotCorrect, ErrorCode.AerodromeForecastValueIsNotCorrect},
            {ErrorCode.AutoIndicatorIsNotS, ErrorCode.AutoIndicatorIsNotCorrect}
        };

        /// <summary>
        /// Substrings whose presence marks a cancellation message. The leading spaces keep " CNL",
        /// " CN" and " NL" from matching inside longer words.
        /// </summary>
        public static readonly string[] CancelPossibleDescriptors =
            {
                " CNL",
                " CN",
                " NL",
                "SIGMET",
                "AIRMET"
            };
    }
}
