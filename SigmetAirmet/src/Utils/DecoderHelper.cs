/*
 * Helpers that take regex group lists and a decoder type name. InsertLastError turns a pending
 * "not found" error into its "invalid format" form. ProcessingMsgBeforeGroup reports text found
 * before a group as a problem with the previous group. CheckNextDecoderByDecoderType and
 * GetNextChunk skip decoders meant only for the other message type, using fixed SIGMET/AIRMET
 * pairs. Throughout, groups[1] holds the text being examined and groups[0] the text it is located
 * within for CalculateIndex.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using AbstractParser;
using AbstractParser.ChunkDecoder;
using AbstractParser.Enums;
using AbstractParser.Extensions;
using SigmetAirmet.ChunkDecoders.FirstString.Airmet;
using SigmetAirmet.ChunkDecoders.FirstString.General;
using SigmetAirmet.ChunkDecoders.SecondString.AirmetDecoders;
using SigmetAirmet.ChunkDecoders.SecondString.GeneralDecoders;
using SigmetAirmet.ChunkDecoders.SecondString.SigmetDecoders;
using SigmetAirmet.ParserResult;

namespace SigmetAirmet.Utils
{
    public static class DecoderHelper
    {
        public static void InsertLastError(IList<Group> groups, SigmetAirmetResultParser result)
        {
            // With a single group there is nothing in groups[1] to inspect, and the pending error
            // stays set.
            if (groups.Count == 1)
            {
                return;
            }

            // This is a reverse lookup from the pending "not found" code to its "invalid format"
            // key. For example, SigmetAirmetDatetimeNotFound maps to
            // SigmetAirmetInvalidDatetimeFormat.
            var errorAccordance = Constants.SigmetAirmetErrorsAccordance
                .FirstOrDefault(e => e.Value == result.LastErrorInfo.Code);

            // Non-blank text is reported at its position with the format code. Blank text keeps
            // the pending "not found" code at index 0 with empty text.
            if (groups[1].Value.Trim().Length > 0)
            {
                var value = errorAccordance.Key;
                var index = result.RawMessage.CalculateIndex(groups[0].Value, groups[1].Value);

                result.Errors.Add(new ErrorInfo(groups[1].Value, index, value));
            }
            else
            {
                result.Errors.Add(new ErrorInfo(string.Empty, 0, result.LastErrorInfo.Code));
            }

            // Clearing the pending error ensures it is added to Errors only once.
            result.LastErrorInfo = null;
        }

        public static void ProcessingMsgBeforeGroup(IList<Group> groups, AbstractParser.ParserResult result, string decoderType, ErrorCode code, bool isRequired)
        {
            // The phenomenon location decoders are excluded before groups is indexed.
            if (IsDecoderWithoutUsingOfGroups(decoderType))
            {
                return;
            }

            // Whitespace-only text before the group is not an error.
            if (groups[1].Value.Trim().Length == 0)
            {
                return;
            }

            // This check can add its own error in addition to the one added below, so one stretch
            // of text may produce two entries.
            CheckIncorrectReadingOfIndexOvd(groups, result, decoderType);

            // Two lookups: current code to the previous group's "not set" code, then to its "not
            // correct" code. A code absent from both maps yields UnexpectedError and no error is added.
            var errorsOfPreviousGroup = Constants.SigmetAirmetErrorsOfPreviousGroup.FirstOrDefault(e => e.Key == code);
            // Example: the code SigmetAirmetIndexOvdNotFound gives the previous group
            // SigmetAirmetDatetimeNotFound, which in turn gives SigmetAirmetInvalidDatetimeFormat.
            var foundError = Constants.SigmetAirmetErrorsAccordance.FirstOrDefault(e => e.Value == errorsOfPreviousGroup.Value);
            var error = foundError.Key;

            if (error == ErrorCode.UnexpectedError)
            {
                return;
            }

            // For an optional group, any stray text gets the optional-group code instead of the
            // previous group's format code.
            if (!isRequired)
            {
                error = ErrorCode.SigmetAirmetOptionalGroupInvalidFormat;
            }

            var index = result.RawMessage.CalculateIndex(groups[0].Value, groups[1].Value);

            result.Errors.Add(new ErrorInfo(groups[1].Value, index, error));
        }

        private static void CheckIncorrectReadingOfIndexOvd(IList<Group> groups, AbstractParser.ParserResult result, string decoderType)
        {
            if (decoderType != "IndexOVDChunkDecoder")
            {
                return;
            }

            // Only text containing " VALID ", with a space on both sides, triggers this error.
            if (!groups[1].Value.Contains(" VALID "))
            {
                return;
            }

            var index = result.RawMessage.CalculateIndex(groups[0].Value, groups[1].Value);

            result.Errors.Add(new ErrorInfo(groups[1].Value, index, ErrorCode.SigmetAirmetIndexOvdInvalidFormat));
        }

        public static bool CheckNextDecoderByDecoderType(string decoderType, MeteoType msgType)
        {
            switch (decoderType)
            {
                // A type-specific decoder returns false when the message is of the other type. For
                // example, SigmetDescriptionPhenomenonChunkDecoder on an AIRMET returns false.
                // Every other name, known or not, returns true.
                case "SigmetDailySequenceNumberChunkDecoder" when msgType != MeteoType.Sigmet:
                case "AirmetDailySequenceNumberChunkDecoder" when msgType != MeteoType.Airmet:
                case "SigmetDescriptionPhenomenonChunkDecoder" when msgType != MeteoType.Sigmet:
                case "AirmetDescriptionPhenomenonChunkDecoder" when msgType != MeteoType.Airmet:
                case "SigmetPhenomenonLocationChunkDecoder" when msgType != MeteoType.Sigmet:
                case "AirmetPhenomenonLocationChunkDecoder" when msgType != MeteoType.Airmet:
                    return false;
                default:
                    return true;
            }
        }

        public static IChunkDecoder<SigmetAirmetResultParser> GetNextChunk(string decoderType)
        {
            // The decoders form pairs: the SIGMET decoder of a pair leads to its AIRMET
            // counterpart, and the AIRMET decoder leads to the step after the pair. For example,
            // SigmetDescriptionPhenomenon leads to AirmetDescriptionPhenomenon, then
            // ObservedPredicted. Any unlisted name gives FinishChunkDecoder.
            switch (decoderType)
            {
                case "SigmetDailySequenceNumberChunkDecoder":
                    return new AirmetDailySequenceNumberChunkDecoder();
                case "AirmetDailySequenceNumberChunkDecoder":
                    return new ValidityPeriodChunkDecoder();
                case "SigmetDescriptionPhenomenonChunkDecoder":
                    return new AirmetDescriptionPhenomenonChunkDecoder();
                case "AirmetDescriptionPhenomenonChunkDecoder":
                    return new ObservedPredictedChunkDecoder();
                case "SigmetPhenomenonLocationChunkDecoder":
                    return new AirmetPhenomenonLocationChunkDecoder();
                case "AirmetPhenomenonLocationChunkDecoder":
                    return new SigmetVerticalLengthChunkDecoder();
                default:
                    return new FinishChunkDecoder();
            }
        }

        public static bool IsDecoderWithoutUsingOfGroups(string decoderType)
        {
            switch (decoderType)
            {
                case "SigmetPhenomenonLocationChunkDecoder":
                case "AirmetPhenomenonLocationChunkDecoder":
                    return true;
                default:
                    return false;
            }
        }

        public static bool HasCancelDescriptors(string remainMsg)
        {
            // Returns true if any descriptor substring occurs, so any text containing "SIGMET" or
            // "AIRMET" counts, even without " CNL".
            return Constants.CancelPossibleDescriptors.Any(remainMsg.Contains);
        }
    }
}
