/*
 * Reads the six-digit header date-time, which must be followed by a separator, into
 * Result.HeaderDatetime and queues the header date-time rules. It is required only once a header
 * type has been decoded.
 */
using System.Linq;
using AbstractParser;
using Taf.ChunkDecoder.Base;
using Taf.Rules;

namespace Taf.ChunkDecoder
{
    public class HeaderDateTimeChunkDecoder : TafChunkDecoder
    {
        private const int IndexOfDatetime = 3;

        protected override string GetRegex()
        {
            return @"^([\s\S]*?)?( |\n|\r)(\d{6})( |\n|\r)";
        }

        public override void Parse(string remainingTaf)
        {
            var groupMsg = Consume(remainingTaf);

            if (groupMsg.Count <= 1)
            {
                if (Result.HeaderType == null)
                    return;
                if (Result.LastErrorInfo == null)
                {
                    Result.LastErrorInfo = new LastErrorInfo(ErrorCode.TafHeaderDateTimeNotFound);
                }

                return;
            }

            CheckRemainMsgBeforeGroup(groupMsg, ErrorCode.TafHeaderDateTimeInvalidFormat, remainingTaf);

            // The trailing separator was consumed with the match; putting it back in front lets
            // the following patterns, each of which starts with a separator, match.
            Result.RemainingTaf = groupMsg[4].Value + Result.RemainingTaf;
            Result.HeaderDatetime = groupMsg[IndexOfDatetime].Value;
            Rules.Add(() => { HeaderDatetimeRules.AllRules(Result, remainingTaf); });
        }
    }
}
