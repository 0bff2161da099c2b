/*
 * Lookup tables for reporting problems with message groups. SigmetAirmetErrorsAccordance maps each
 * group's "invalid format" code to its "not found" code, and DecoderHelper searches it by value to
 * turn a "not found" code into the matching format code. SigmetAirmetErrorsOfPreviousGroup chains
 * each "not found" code to the one before it, so stray text before a group can be blamed on the
 * preceding group. CancelPossibleDescriptors lists the substrings that mark text as a possible
 * cancellation.
 */
using System.Collections.Generic;
using AbstractParser;

namespace SigmetAirmet.Utils
{
    public static class Constants
    {
        /// <summary>
        /// DecoderHelper searches this map by Value. All 16 values are distinct, so each reverse
        /// lookup finds at most one key. For example, SigmetAirmetIndexOmsNotFound leads back to
        /// SigmetAirmetIndexOmsInvalidFormat. A code with no entry yields the default pair.
        /// </summary>
        public static readonly Dictionary<ErrorCode, ErrorCode> SigmetAirmetErrorsAccordance = new Dictionary<ErrorCode, ErrorCode>
        {
            {ErrorCode.SigmetAirmetTypeCountryBulletinInvalidFormat, ErrorCode.SigmetAirmetTypeCountryBulletinNotFound},
            {ErrorCode.SigmetAirmetLocationOfMsgInvalidFormat, ErrorCode.SigmetAirmetLocationOfMsgNotFound},
            {ErrorCode.SigmetAirmetInvalidDatetimeFormat, ErrorCode.SigmetAirmetDatetimeNotFound},
            {ErrorCode.SigmetAirmetIndexOvdInvalidFormat, ErrorCode.SigmetAirmetIndexOvdNotFound},
            {ErrorCode.SigmetAirmetDailySequenceNumberInvalidFormat, ErrorCode.SigmetAirmetDailySequenceNumberNotFound},
            {ErrorCode.SigmetAirmetValidityPeriodIncorrectFormat, ErrorCode.SigmetAirmetValidityPeriodNotFound},
            {ErrorCode.SigmetAirmetIndexOmsInvalidFormat, ErrorCode.SigmetAirmetIndexOmsNotFound},
            {ErrorCode.SigmetAirmetIndexAndNameFirInvalidFormat, ErrorCode.SigmetAirmetIndexAndNameFirNotFound},
            {ErrorCode.SigmetAirmetDescriptionPhenomenonInvalidFormat, ErrorCode.SigmetAirmetDescriptionPhenomenonNotFound},
            {ErrorCode.SigmetAirmetObservedPredictedInvalidFormat, ErrorCode.SigmetAirmetObservedPredictedNotFound},
            {ErrorCode.SigmetAirmetPhenomenonLocationInvalidFormat, ErrorCode.SigmetAirmetPhenomenonLocationNotFound},
            {ErrorCode.SigmetAirmetVerticalLengthIncorrectFormat, ErrorCode.SigmetAirmetVerticalLengthNotFound},
            {ErrorCode.SigmetAirmetOffsetIncorrectFormat, ErrorCode.SigmetAirmetOffsetNotFound},
            {ErrorCode.SigmetAirmetChangePhenomenonIntensityInvalidFormat, ErrorCode.SigmetAirmetChangePhenomenonIntensityNotFound},
            {ErrorCode.ForecastLocationInvalidFormat, ErrorCode.ForecastLocationNotFound},
            // A cancellation that does not match its format is pending under its own code.
            {ErrorCode.SigmetAirmetCancelMsgInvalidFormat, ErrorCode.SigmetAirmetCancelMsgInvalidFormat}
        };

        /// <summary>
        /// Links each group's "not set" code to the code of the group before it, giving the
        /// expected group order from the header through the intensity change.
        /// </summary>
        public static readonly Dictionary<ErrorCode, ErrorCode> SigmetAirmetErrorsOfPreviousGroup = new Dictionary<ErrorCode, ErrorCode>
        {
            {ErrorCode.SigmetAirmetLocationOfMsgNotFound, ErrorCode.SigmetAirmetTypeCountryBulletinNotFound},
            {ErrorCode.SigmetAirmetDatetimeNotFound, ErrorCode.SigmetAirmetLocationOfMsgNotFound},
            {ErrorCode.SigmetAirmetIndexOvdNotFound, ErrorCode.SigmetAirmetDatetimeNotFound},
            {ErrorCode.SigmetAirmetDailySequenceNumberNotFound, ErrorCode.SigmetAirmetIndexOvdNotFound},
            {ErrorCode.SigmetAirmetValidityPeriodNotFound, ErrorCode.SigmetAirmetDailySequenceNumberNotFound},
            {ErrorCode.SigmetAirmetIndexOmsNotFound, ErrorCode.SigmetAirmetValidityPeriodNotFound},
            {ErrorCode.SigmetAirmetIndexAndNameFirNotFound, ErrorCode.SigmetAirmetIndexOmsNotFound},
            {ErrorCode.SigmetAirmetDescriptionPhenomenonNotFound, ErrorCode.SigmetAirmetIndexAndNameFirNotFound},
            {ErrorCode.SigmetAirmetObservedPredictedNotFound, ErrorCode.SigmetAirmetDescriptionPhenomenonNotFound},
            {ErrorCode.SigmetAirmetPhenomenonLocationNotFound, ErrorCode.SigmetAirmetObservedPredictedNotFound},
            {ErrorCode.SigmetAirmetVerticalLengthNotFound, ErrorCode.SigmetAirmetPhenomenonLocationNotFound},
            {ErrorCode.SigmetAirmetOffsetNotFound, ErrorCode.SigmetAirmetVerticalLengthNotFound},
            {ErrorCode.SigmetAirmetChangePhenomenonIntensityNotFound, ErrorCode.SigmetAirmetOffsetNotFound},
            {ErrorCode.ForecastLocationNotFound, ErrorCode.SigmetAirmetChangePhenomenonIntensityNotFound}
        };

        /// <summary>
        /// Matched with string.Contains, which is case-sensitive. The entries with a leading space
        /// match only after a space, so "XCNL" does not match " CNL", but " CN" and " NL" also
        /// match shortened forms. "SIGMET" and "AIRMET" match anywhere in the text.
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
