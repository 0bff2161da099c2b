/*
 * Finds the first six-digit group ending in "Z" after a separator, saves its digits as Result.Time
 * and queues the date-time rules; with no such group it records a not-found error unless an
 * earlier error exists.
 */
using AbstractParser;
using Taf.ChunkDecoder.Base;
using Taf.Rules;

namespace Taf.ChunkDecoder
{
    public sealed class DatetimeChunkDecoder : TafChunkDecoder
    {
        private const string DateTimeRegexPattern = @"(\d{6})Z";    
        private const int IndexOfDatetime = 3;
        
        protected override string GetRegex()
        {
            // Group 1 lazily holds any skipped text, which goes to CheckRemainMsgBeforeGroup;
            // group 3 holds the digits, e.g. "121100" from " 121100Z".
            return $@"^([\s\S]*?)?( |\n|\r)(\d{{6}})Z";
        }

        public override void Parse(string remainingTaf)
        {
            var groupMsg = Consume(remainingTaf);
            if (groupMsg.Count <= 1)
            {
                if (Result.LastErrorInfo == null)
                    Result.LastErrorInfo = new LastErrorInfo(ErrorCode.TafDateTimeNotFound);
                return;
            }

            CheckRemainMsgBeforeGroup(groupMsg, ErrorCode.TafDateTimeInvalidFormat, remainingTaf);
            Result.Time = groupMsg[IndexOfDatetime].Value;
            Rules.Add(() => { DatetimeRules.AllDatetimeRules(Result, remainingTaf); });
        }
    }
}
