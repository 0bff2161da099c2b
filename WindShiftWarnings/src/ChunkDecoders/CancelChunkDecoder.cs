/*
 * Decodes a cancellation line such as "CNL WS WRNG 3 051200/051400". It stores the cancelled
 * message number and period in the shared result, runs its rules inside SetValues and then always
 * throws a UserCode stop. The parser rethrows that stop and hands the remainder to the finish
 * decoder, so later chunks and the parser-level rules do not run for a cancel message.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using AbstractParser;
using AbstractParser.Utils;
using AbstractParser.ChunkDecoder;
using AbstractParser.Extensions;
using WindShiftWarnings.Base;
using WindShiftWarnings.Rules;

namespace WindShiftWarnings.ChunkDecoders
{
    public class CancelChunkDecoder : WindShiftWarningsDecoderBase
    {
        /// <summary>
        /// Body captures start at group 3, so for the example above group 3 holds "3", group 4
        /// "051200" and group 5 "051400".
        /// </summary>
        private const int CancelNumberIndex = 3;
        private const int CancelForecastFromIndex = 4;
        private const int CancelForecastToIndex = 5;

        public CancelChunkDecoder() : base(new PhenomenonChunkDecoder(), false, ErrorCode.WindShiftPhenomenonInvalid)
        {
            Rules.Add(() => DateRules.ForecastRule(Result, GroupMessage, Result.CancelValidity, null, Result.DateCreationForecast, true));
            Rules.Add(() => IdRules.NumberRule(Result, GroupMessage, Result.CancelMessageNumber));
            Rules.Add(() => AbstractParser.Rules.CancelRules.CancelNumberCombinationRule(
                Result, GroupMessage, Result.MessageNumber, Result.CancelMessageNumber, Result.CancelValidity.From, Result.DateCreationForecast));
            Rules.Add(() => AbstractParser.Rules.CancelRules.CancelRangeCombinationRule(
                Result, GroupMessage, Result.Validity, Result.CancelValidity));
        }

        protected override string GetBodyRegexString()
        {
            return @"CNL WS WRNG (\d+) (\d+)/(\d+)";
        }

        protected override WindShiftWarningsDecoderBase SetValues(IList<Group> groups)
        {
            Result.CancelMessageNumber = groups[CancelNumberIndex].Value;
            Result.CancelValidity = new Range<string>
            {
                From = groups[CancelForecastFromIndex].Value,
                To = groups[CancelForecastToIndex].Value
            };

            // The rules read CancelValidity when they run, so Validate must come after the
            // assignments above.
            Validate();

            throw new ParserStopException(new ErrorInfo(RemainMessage, Constants.WithoutIndex, ErrorCode.UserCode));
        }
    }
}
