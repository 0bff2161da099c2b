/*
 * Checks a cancellation's sequence number and its period against the parsed result.
 * AllCancelMsgRules stores the result and group string in static fields that both checks read, so
 * concurrent calls overwrite each other. Any failed check throws ParserStopException through
 * AddError, with the error's position found in the raw message. As a result only the first problem
 * is reported, and the period check never runs after a sequence error.
 */
using System;
using System.Globalization;
using AbstractParser;
using AbstractParser.Extensions;
using SigmetAirmet.ParserResult;

namespace SigmetAirmet.Rules
{
    public static class CancelMsgRules
    {
        private static string _groupString = string.Empty;
        private static SigmetAirmetResultParser _parserResult;

        public static void AllCancelMsgRules(
            SigmetAirmetResultParser parserResult,
            string groupString)
        {
            _parserResult = parserResult;
            _groupString = groupString;

            CheckCnlMsgSequenceNumber();
            CheckCnlMsgDatetime();
        }

        private static void CheckCnlMsgSequenceNumber()
        {
            // The check needs both numbers; if either is missing, it is skipped.
            if (_parserResult.CancelMessageNumber == null || _parserResult.MessageNumber == null)
            {
                return;
            }

            // Both values are strings converted with Convert.ToInt32, so non-numeric text raises
            // FormatException rather than a rule error.
            var cnlMsgSequenceNumber = Convert.ToInt32(_parserResult.CancelMessageNumber);
            var msgSequenceNumber = Convert.ToInt32(_parserResult.MessageNumber);
            // Example: cancelling message 3 from message 5 passes, while cancelling 5 or 0 from
            // message 5 fails. Because AddError throws, a value that fails here never reaches the
            // second test.
            if (cnlMsgSequenceNumber < 1)
            {
                AddError(_parserResult.CancelMessageNumber, ErrorCode.SigmetAirmetCancelMsgInvalidSequenceValue);
            }

            if (cnlMsgSequenceNumber >= msgSequenceNumber)
            {
                AddError(_parserResult.CancelMessageNumber, ErrorCode.SigmetAirmetCancelMsgInvalidSequenceValue);
            }
        }

        /// <summary>
        /// Both times are ddHHmm parsed into the same 31-day month, so a range spanning a month end,
        /// e.g. 312300 to 010300, is reported as reversed.
        /// </summary>
        private static void CheckCnlMsgDatetime()
        {
            // A period with only one bound is not checked.
            if (_parserResult.CancelValidity.From == null || _parserResult.CancelValidity.To == null)
            {
                return;
            }

            // From is parsed first, so if both bounds are malformed the error points at From.
            var fromCnlDateTime = ParseDateTime(_parserResult.CancelValidity.From);
            var toCnlDateTime = ParseDateTime(_parserResult.CancelValidity.To);

            if (fromCnlDateTime > toCnlDateTime)
            {
                AddError(_parserResult.CancelValidity.To, ErrorCode.InvalidCancelMessagePeriod);
            }
        }

        private static void AddError(string text, ErrorCode code)
        {
            // AddError never returns: it throws, so nothing after a failing check runs.
            var index = _parserResult.RawMessage.CalculateIndex(_groupString, text);

            throw new ParserStopException(new ErrorInfo(text, index, code));
        }

        private static DateTime? ParseDateTime(string value)
        {
            try
            {
                // Prefixing "200001" pins every value to January 2000. For example, "151230"
                // becomes 2000-01-15 12:30, while a day of 32 or an hour of 24 fails the exact
                // format.
                return DateTime.ParseExact(
                    "200001" + value.Trim(),
                    "yyyyMMddHHmm",
                    CultureInfo.InvariantCulture,
                    DateTimeStyles.None);
            }
            catch (FormatException)
            {
                // A malformed time is turned into SigmetAirmetInvalidDatetime at the value's
                // position instead of letting the FormatException escape.
                var index = _parserResult.RawMessage.CalculateIndex(_groupString, value);

                throw new ParserStopException(new ErrorInfo(value, index, ErrorCode.SigmetAirmetInvalidDatetime));
            }
        }
    }
}
