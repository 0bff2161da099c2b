/*
 * Runs cross-field consistency checks on a decoded SIGMET or AIRMET result and appends each
 * failure to its error list without stopping the parse. The entry point stores the result and
 * group text in static fields that every check, AddError and ParseDateTime read. Checks cover
 * validity length per header type, eruption content per SIGMET type, observation or forecast time
 * inside the validity, validity start against message time, and a TS phenomenon against its
 * vertical length. Times that fail to parse add an invalid-datetime error of their own.
 */
using System;
using System.Globalization;
using AbstractParser;
using AbstractParser.Enums;
using AbstractParser.Extensions;
using SigmetAirmet.Entity;
using SigmetAirmet.ParserResult;

namespace SigmetAirmet.Rules
{
    public static class ParserCombinationRules
    {
        /// <summary>
        /// Shared with every check and replaced on each call to AllCombinationRules.
        /// </summary>
        private static SigmetAirmetResultParser _parserResult;
        private static string _groupString = string.Empty;

        private const string DateFormat1 = "ddHHmm";
        private const string DateFormat2 = "HHmm";

        public static void AllCombinationRules(SigmetAirmetResultParser parserResult, string groupString)
        {
            // A null header word or validity bound skips every check; empty bounds get past here
            // and are handled inside the checks that parse them.
            if (parserResult.DecodedInfo.FullHeaderFirstWord == null) return;
            if (parserResult.Validity.From == null) return;
            if (parserResult.Validity.To == null) return;

            _parserResult = parserResult;
            _groupString = groupString;
            // Checks run in this order, so their errors are appended in this order.
            CheckTypeAndValidityPeriod();
            CheckTypeAndEruptionDescription();
            CheckObservedPredicatedAndValidityPeriod();
            CheckTimeOfMsgRelease();
            CheckPhenomenonTcWithVerticalLength();
        }

        private static void CheckTypeAndValidityPeriod()
        {
            if (_parserResult.Validity.From == string.Empty || _parserResult.Validity.To == string.Empty) return;
            // Limits in minutes: "WA" and "WS" 4 hours, "WV" 6 hours, an empty type a full day,
            // and any other type 0, so any positive period fails for it.
            var maxValidityPeriodInMinutes = _parserResult.DecodedInfo.HeaderType switch
            {
                "WA" => 240,
                "WS" => 240,
                "WV" => 360,
                "" => 1440,
                _ => 0
            }; // минут
            // Day, hour and minute only; e.g. 101200 to 101600 is 240 minutes and passes for "WS",
            // but 101200 to 101700 does not.
            var fromDateTime = ParseDateTime(_parserResult.Validity.From, DateFormat1);
            var toDateTime = ParseDateTime(_parserResult.Validity.To, DateFormat1);
            var difference = toDateTime - fromDateTime;
            if (difference?.TotalMinutes <= maxValidityPeriodInMinutes) return;
            AddError(_parserResult.Validity.From + "/" + _parserResult.Validity.To, ErrorCode.SigmetAirmetInvalidValidityPeriodForCurrentMsgType);
        }

        private static void CheckTypeAndEruptionDescription()
        {
            // Only SIGMET results are checked, and an empty phenomenon leaves nothing to compare.
            if (_parserResult.MsgType != MeteoType.Sigmet) return;
            if (_parserResult.DecodedInfo.DescriptionPhenomenon == null) return;
            var description = _parserResult.DecodedInfo.DescriptionPhenomenon;
            if (description.Phenomenon == "") return;
            var isEruptionOrVaPresent = description.IsEruption || description.Phenomenon == "VA";
            // True marks a wrong pairing: "WS" must not report an eruption or "VA", "WV" must
            // report one unless the message is a test, and any other header type always fails.
            var isSigmetNotContainEruptionOrVa = _parserResult.DecodedInfo.HeaderType switch
            {
                "WS" => isEruptionOrVaPresent,
                "WV" => !isEruptionOrVaPresent && !_parserResult.DecodedInfo.IsTestMsg,
                _ => true
            };
            if (!isSigmetNotContainEruptionOrVa) return;
            AddError(description.FullGroup, ErrorCode.SigmetAirmetInvalidTypeAndPhenomenon);
        }

        private static void CheckObservedPredicatedAndValidityPeriod()
        {
            if (_parserResult.Validity.From == string.Empty || _parserResult.Validity.To == string.Empty
                || _parserResult.DecodedInfo.ObservationTime == null
                    && _parserResult.DecodedInfo.ForecastPeriod == null) return;
            var validFrom = ParseDateTime(_parserResult.Validity.From, DateFormat1);
            var validTo = ParseDateTime(_parserResult.Validity.To, DateFormat1);
            // Observation time wins when both are present; the error below points at whichever was
            // used.
            var observationTime = _parserResult.DecodedInfo.ObservationTime ?? _parserResult.DecodedInfo.ForecastPeriod;
            // This text is hour and minute only, so the comparison below uses times of day.
            var observedOrPredictedTime = ParseDateTime(observationTime, DateFormat2);
            if (validFrom == null || validTo == null || observedOrPredictedTime == null) return;
            var timeFrom = validFrom.Value.TimeOfDay;
            var timeTo = validTo.Value.TimeOfDay;
            var timeObserved = observedOrPredictedTime.Value.TimeOfDay;
            // Compares times of day only; a validity period crossing midnight (e.g. 2200 to
            // 0200) wraps, so times after the start or before the end are accepted.
            if (timeFrom <= timeTo
                    ? timeObserved >= timeFrom && timeObserved <= timeTo
                    : timeObserved >= timeFrom || timeObserved <= timeTo) return;
            AddError(observationTime, ErrorCode.SigmetAirmetIncorrectFcstObsTime);
        }

        private static void CheckTimeOfMsgRelease()
        {
            var dateTime = _parserResult.DecodedInfo.DateTime;
            if (dateTime == null || _parserResult.Validity.From == string.Empty) return;
            // Larger than the limits in CheckTypeAndValidityPeriod for "WV" (12 hours) and for any
            // type not listed (a full day).
            var maxValidityPeriodInMinutes = _parserResult.DecodedInfo.HeaderType switch
            {
                "WA" => 240,
                "WS" => 240,
                "WV" => 720,
                _ => 1440
            }; // минут
            var validFrom = ParseDateTime(_parserResult.Validity.From, DateFormat1);
            if (validFrom == null) return;
            var difference = validFrom - dateTime;
            // E.g. a "WS" validity starting 5 hours after the message time gives 300 minutes, over
            // 240, and an error.
            if (difference?.TotalMinutes > maxValidityPeriodInMinutes)
                AddError(_parserResult.Validity.From + "/" + _parserResult.Validity.To, ErrorCode.SigmetAirmetIncorrectMsgTime);
            // A start before the message time gives a negative difference and a separate error;
            // both point at the full validity text.
            if (difference?.TotalMinutes < 0) AddError(_parserResult.Validity.From + "/" + _parserResult.Validity.To,
                ErrorCode.SigmetAirmetPeriodBeginBeforeMsgDateTime);
        }

        private static void CheckPhenomenonTcWithVerticalLength()
        {
            // Adds an error for a "TS" phenomenon whose vertical length has IsNullLength set; any
            // other phenomenon passes.
            if (_parserResult.DecodedInfo.DescriptionPhenomenon.Phenomenon != "TS") return;
            if (!_parserResult.DecodedInfo.VerticalLength.IsNullLength) return;
            AddError("TS", ErrorCode.SigmetAirmetPhenomenonTsWithVerticalLength);
        }

        private static void AddError(string text, ErrorCode code)
        {
            // Finds the text inside the group within the raw message to get the error position.
            var index = _parserResult.RawMessage.CalculateIndex(_groupString, text);
            _parserResult.Errors.Add(new ErrorInfo(text, index, code));
        }

        /// <summary>
        /// Returns null when parsing fails and records a SigmetAirmetInvalidDatetime error; a null value
        /// throws rather than being caught.
        /// </summary>
        private static DateTime? ParseDateTime(string value, string dateFormat)
        {
            try
            {
                // Trim allows surrounding spaces; e.g. "101200" with "ddHHmm" reads day 10 at
                // 12:00.
                return DateTime.ParseExact(value.Trim(), dateFormat, CultureInfo.InvariantCulture,
                    DateTimeStyles.None);
            }
            catch (FormatException)
            {
                var index = _parserResult.RawMessage.CalculateIndex(_groupString, value);
                _parserResult.Errors.Add(new ErrorInfo(value, index, ErrorCode.SigmetAirmetInvalidDatetime));
            }

            return null;
        }
    }
}
