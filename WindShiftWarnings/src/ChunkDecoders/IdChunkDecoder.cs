/*
 * Reads the warning number after "WS WRNG" into Result.MessageNumber, where IdRules.NumberRule
 * checks it; a DateCreationAndPeriodChunkDecoder is handed to the base.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using AbstractParser;
using WindShiftWarnings.Base;
using WindShiftWarnings.Entities;
using WindShiftWarnings.Rules;

namespace WindShiftWarnings.ChunkDecoders
{
    public class IdChunkDecoder : WindShiftWarningsDecoderBase
    {
        /// <summary>
        /// The pattern's outer wrapper is group 3, so the digits of the number land in group 4.
        /// </summary>
        private const int NumberIndex = 4;

        public IdChunkDecoder() : base(new DateCreationAndPeriodChunkDecoder(), true, ErrorCode.WindShiftMsgTypeAndOrderInvalid)
        {
            Rules.Add(() => IdRules.NumberRule(Result, GroupMessage, Result.MessageNumber));
        }

        protected override string GetBodyRegexString()
        {
            // Warning number after "WS WRNG"; group 4 follows the groups added by the base class.
            return @"( ?WS WRNG (\d+) ?\r?\n?)";
        }

        protected override WindShiftWarningsDecoderBase SetValues(IList<Group> groups)
        {
            Result.MessageNumber = groups[NumberIndex].Value;

            return this;
        }
    }
}
