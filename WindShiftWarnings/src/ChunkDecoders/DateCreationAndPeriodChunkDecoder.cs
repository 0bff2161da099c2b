/*
 * Decodes the creation time and validity period in either the "ddHHmm VALID from/to" form or the
 * "ddHHmm VALID TL to" form. It writes DateCreationForecast and Validity into the shared result
 * and then passes on to the cancel decoder. In the TL form Validity.From stays empty, and
 * ParserRules later replaces it with the creation time.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using AbstractParser;
using WindShiftWarnings.Base;
using WindShiftWarnings.Rules;

namespace WindShiftWarnings.ChunkDecoders
{
    public class DateCreationAndPeriodChunkDecoder : WindShiftWarningsDecoderBase
    {
        private const int DateCreationIndex = 4;
        private const int PeriodFromIndex = 5;
        private const int PeriodToIndex = 6;
        /// <summary>
        /// Groups 4 to 6 belong to the first form, and groups 7 and 9 belong to the TL form; a
        /// group from the form that did not match has an empty value.
        /// </summary>
        private const int DateCreationIndexSecondVersionIndex = 7;
        private const int PeriodToIndexSecondVersionIndex = 9;

        public DateCreationAndPeriodChunkDecoder() : base(new CancelChunkDecoder(), true, ErrorCode.WindShiftDateTimeAndPeriodInvalid)
        {
            Rules.Add(() => DateCreationAndPeriodRules.AllRules(Result, GroupMessage));
        }

        protected override string GetBodyRegexString()
        {
            // Two forms: "ddHHmm VALID from/to" or "ddHHmm VALID TL to"; only one set of groups is
            // filled per match. The non-capturing wrapper puts both forms after the base's prefix.
            return @"(?:((\d+) VALID (\d+)/(\d+)\r?\n?)|(\d+) VALID (TL (\d+)\r?\n?))";
        }

        protected override WindShiftWarningsDecoderBase SetValues(IList<Group> groups)
        {
            // Example: "051200 VALID TL 051400" leaves groups 4 to 6 empty, so the creation time
            // is "051200" from group 7, From is "" and To is "051400" from group 9.
            Result.DateCreationForecast = groups[DateCreationIndexSecondVersionIndex].Value.Length > 0 ? 
                groups[DateCreationIndexSecondVersionIndex].Value :
                groups[DateCreationIndex].Value;
            Result.Validity.From = groups[PeriodFromIndex].Value;
            Result.Validity.To = groups[PeriodToIndexSecondVersionIndex].Value.Length > 0 ? 
                groups[PeriodToIndexSecondVersionIndex].Value :
                groups[PeriodToIndex].Value;

            return this;
        }
    }
}
