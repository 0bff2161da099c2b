/*
 * Recognises a SIGMET cancellation such as " CNL SIGMET 5 101200/101600", marks the result as a
 * cancel message, and stores the cancelled sequence number and validity period. The regex also
 * accepts near-misses of the cancel and SIGMET words and up to ten digits, so CheckInputValues can
 * report them as format errors instead of the match simply failing. After this decoder, parsing
 * goes to FinishChunkDecoder, and the cancel rules are queued.
 */
using AbstractParser;
using AbstractParser.ChunkDecoder;
using AbstractParser.Extensions;
using SigmetAirmet.ChunkDecoders.Base;
using SigmetAirmet.Extensions;
using SigmetAirmet.ParserResult;
using SigmetAirmet.Rules;

namespace SigmetAirmet.ChunkDecoders.SecondString.SigmetDecoders
{
    public class CancelMsgSigmetChunkDecoder : SigmetAirmetChunkDecoder
    {
        /// <summary>
        /// Partial forms match as well, so the exact spelling is checked later in CheckInputValues.
        /// </summary>
        private const string CancelWordRegexPattern = "(CNL|CN|CL|NL)";
        /// <summary>
        /// Any word starting with "SI" or ending in "GMET" matches, for example "SIGMT"; only
        /// "SIGMET" passes the later check.
        /// </summary>
        private const string SigmetWordRegexPattern = "(SI[A-Z]*|[A-Z]*GMET)";
        private const string NumberRegexPattern = "(\\d{1,10})";
        private const string DateTimeGroupRegexPattern = "(\\d{1,})";
        private const string IcaoGroupRegexPattern = "([A-Z]{4})";
        private static readonly string NumberWithSeparatorRegexPattern =
            "(( |\\n|\\r|\\r\\n| +\\n| +\\r\\n)" + NumberRegexPattern + ")";

        private static readonly string SequenceNumberRegexPattern = "(( |\\n|\\r|\\r\\n| +\\n| +\\r\\n)" +
                                                                    SigmetWordRegexPattern +
                                                                    NumberWithSeparatorRegexPattern + ")";

        /// <summary>
        /// Two digit runs split by a slash; the first becomes CancelValidity.From and the second
        /// CancelValidity.To.
        /// </summary>
        private static readonly string PeriodRegexPattern =
            "(( |\\n|\\r|\\r\\n| +\\n| +\\r\\n)" + DateTimeGroupRegexPattern + "/" +
            DateTimeGroupRegexPattern + ")";

        /// <summary>
        /// An optional tail naming the FIR the ash moved to; SetValues reads none of its groups.
        /// </summary>
        private static readonly string VaGroupRegexPattern =
            "(( |\\n|\\r|\\r\\n| +\\n| +\\r\\n)VA( |\\n|\\r|\\r\\n| +\\n| +\\r\\n)MOV( |\\n|\\r|\\r\\n| +\\n| +\\r\\n)TO( |\\n|\\r|\\r\\n| +\\n| +\\r\\n)" + IcaoGroupRegexPattern + "( |\\n|\\r|\\r\\n| +\\n| +\\r\\n)FIR" +
            ")";

        /// <summary>
        /// With the prefix as groups 1 to 3, the cancel word is 4, the SIGMET word 7 (after the
        /// sequence wrapper and its separator), the number 10, and the two times 13 and 14.
        /// </summary>
        private const int IndexOfCancelWord = 4;
        private const int IndexOfSigmetWord = 7;
        private const int IndexOfSequenceNumber = 10;
        private const int IndexOfFirstDatetime = 13;
        private const int IndexOfSecondDatetime = 14;

        public CancelMsgSigmetChunkDecoder() : base(false, new TestMsgChunkDecoder())
        {
        }

        protected override string GetBodyRegexString()
        {
            return "^((.|\\n)*?)( |\n|\r)" + CancelWordRegexPattern + SequenceNumberRegexPattern +
                   PeriodRegexPattern +
                   VaGroupRegexPattern + "?";
        }

        protected override SigmetAirmetChunkDecoder SetValues()
        {
            // The flag and the values below are set even when CheckInputValues has reported an
            // error.
            Result.DecodedInfo.IsCancelMsg = true;
            CheckInputValues();
            Result.SetProperty(nameof(Result.CancelMessageNumber), Groups[IndexOfSequenceNumber].Value);
            Result.CancelValidity.From = Groups[IndexOfFirstDatetime].Value;
            Result.CancelValidity.To = Groups[IndexOfSecondDatetime].Value;
            Rules.Add(() => CancelMsgRules.AllCancelMsgRules(Result, GroupMessage));
            NextChunk = new FinishChunkDecoder();
            return this;
        }

        /// <summary>
        /// Stops at the first mismatch, so at most one SigmetAirmetCancelMsgInvalidFormat error is added per message.
        /// Example: "CL SIGMET 123" reports only the word, not the number.
        /// </summary>
        private void CheckInputValues()
        {
            if (Groups[IndexOfCancelWord].Value != "CNL")
            {
                AddError(GroupMessage, ErrorCode.SigmetAirmetCancelMsgInvalidFormat);
                return;
            }

            if (Groups[IndexOfSigmetWord].Value != "SIGMET")
            {
                AddError(GroupMessage, ErrorCode.SigmetAirmetCancelMsgInvalidFormat);
                return;
            }

            // The regex allows up to ten digits, but only one or two pass here, so "123" is an
            // error.
            if (Groups[IndexOfSequenceNumber].Value.Length < 1 ||
                Groups[IndexOfSequenceNumber].Value.Length > 2)
            {
                AddError(GroupMessage, ErrorCode.SigmetAirmetCancelMsgInvalidFormat);
                return;
            }
        }

        private void AddError(string text, ErrorCode code)
        {
            // The error's position is worked out from the whole match, Groups[0], together with
            // the given text.
            var index = Result.RawMessage.CalculateIndex(Groups[0].Value, text);
            Result.Errors.Add(new ErrorInfo(text, index, code));
        }
    }
}
