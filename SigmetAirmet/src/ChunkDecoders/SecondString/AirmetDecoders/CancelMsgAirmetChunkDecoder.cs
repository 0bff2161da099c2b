/*
 * Recognises an AIRMET cancellation such as "CNL AIRMET 2 101200/101600". It marks the message as
 * a cancel, stores the cancelled number and validity period, and queues the cancel rules. The
 * pattern also accepts near-misses such as CN, NL or ARMET, so they produce a format error instead
 * of no match.
 */
using AbstractParser.ChunkDecoder;
using SigmetAirmet.ChunkDecoders.Base;
using SigmetAirmet.ChunkDecoders.SecondString.SigmetDecoders;
using SigmetAirmet.Extensions;
using SigmetAirmet.ParserResult;
using SigmetAirmet.Rules;
using AbstractParser;
using AbstractParser.Extensions;
using static AbstractParser.ErrorCode;

namespace SigmetAirmet.ChunkDecoders.SecondString.AirmetDecoders
{
    public class CancelMsgAirmetChunkDecoder : SigmetAirmetChunkDecoder
    {
        private static readonly string NumberWithSeparatorRegexPattern = @"(( |\n|\r|\r\n| +\n| +\r\n)(\d{1,10}))";
        private static readonly string SequenceNumberRegexPattern = $@"(( |\n|\r|\r\n| +\n| +\r\n)(AI[A-Z]*|[A-Z]*RMET){NumberWithSeparatorRegexPattern})";
        private static readonly string PeriodRegexPattern = @"(( |\n|\r|\r\n| +\n| +\r\n)(\d{1,})/(\d{1,}))";
        private const string CancelWordRegexPattern = @"(CNL|CN|CL|NL)";
        private const string AirmetWordRegexPattern = @"(AI[A-Z]*|[A-Z]*RMET)";
        private const string NumberRegexPattern = @"(\d{1,10})";
        private const string DateTimeGroupRegexPattern = @"(\d{1,})";

        /// <summary>
        /// Group 4 is the cancel word, 7 the AIRMET word, 10 the number, and 13 and 14 the two
        /// times; the rest are prefix and separators.
        /// </summary>
        private const int IndexOfCancelWord = 4;
        private const int IndexOfAirmetWord = 7;
        private const int IndexOfSequenceNumber = 10;
        private const int IndexOfFirstDatetime = 13;
        private const int IndexOfSecondDatetime = 14;

        public CancelMsgAirmetChunkDecoder()
                : base(false, new SigmetDescriptionPhenomenonChunkDecoder()) { }

        protected override string GetBodyRegexString()
        {
            return $@"^((.|\n)*?)( |\n|\r|\r\n| +\n| +\r\n)(CNL|CN|CL|NL){SequenceNumberRegexPattern}{PeriodRegexPattern}";
        }

        protected override SigmetAirmetChunkDecoder SetValues()
        {

            Result.DecodedInfo.IsCancelMsg = true;

            // Errors are only recorded, so the values below are stored even when a check fails.
            CheckInputValues();

            Result.SetProperty(nameof(Result.CancelMessageNumber), Groups[IndexOfSequenceNumber].Value);
            Result.CancelValidity.From = Groups[IndexOfFirstDatetime].Value;
            Result.CancelValidity.To = Groups[IndexOfSecondDatetime].Value;

            Rules.Add(() => CancelMsgRules.AllCancelMsgRules(Result, GroupMessage));

            // Replacing NextChunk sends a matched cancellation straight to FinishChunkDecoder.
            NextChunk = new FinishChunkDecoder();

            return this;
        }

        private void CheckInputValues()
        {
            // The checks stop at the first failure, so at most one format error is added, and it
            // covers the whole matched text.
            if (Groups[IndexOfCancelWord].Value != "CNL")
            {
                AddError(GroupMessage, SigmetAirmetCancelMsgInvalidFormat);
                return;
            }

            if (Groups[IndexOfAirmetWord].Value != "AIRMET")
            {
                AddError(GroupMessage, SigmetAirmetCancelMsgInvalidFormat);
                return;
            }

            // The number may have one or two digits, so "CNL AIRMET 123 ..." passes the pattern
            // (up to ten digits) but is flagged here.
            if (Groups[IndexOfSequenceNumber].Value.Length < 1 || Groups[IndexOfSequenceNumber].Value.Length > 2)
            {
                AddError(GroupMessage, SigmetAirmetCancelMsgInvalidFormat);
                return;
            }
        }

        private void AddError(string text, ErrorCode code)
        {
            var indexError = StringExtensions.CalculateIndex(Result.RawMessage, Groups[0].Value, text);
            Result.Errors.Add(new ErrorInfo(text, indexError, code));
        }
    }
}
