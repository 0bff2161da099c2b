/*
 * Finds "TAF", optionally followed by " AMD", " COR" or "____", stores it in Result.Type and
 * queues the type rules. The separator before it is optional, so "TAF" at the very start of the
 * text also matches.
 */
using System.Linq;
using AbstractParser;
using Taf.ChunkDecoder.Base;
using Taf.Rules;

namespace Taf.ChunkDecoder
{
    public sealed class ReportTypeChunkDecoder : TafChunkDecoder
    {
        private const int IndexOfReportType = 3;

        protected override string GetRegex()
        {
            return @"^\n?([\s\S]*?)?( |\n|\r)?(TAF( AMD| COR| ?____)?)";
        }

        public override void Parse(string remainingTaf)
        {
            var groupMsg = Consume(remainingTaf);
            if (groupMsg.Count <= 1)
            {
                if (Result.LastErrorInfo == null)
                {
                    Result.LastErrorInfo = new LastErrorInfo(ErrorCode.TafMsgTypeNotFound);
                }
                return;
            }

            // The code passed to CheckRemainMsgBeforeGroup is a correction-mark format error, or
            // HeaderCorrectionMarkEMPTY_Before when HeaderDatetime is empty.
            var errorCode = ErrorCode.TafCorrectionMarkInvalidFormat;
            if (Result.HeaderDatetime == string.Empty)
            {
                errorCode = ErrorCode.HeaderCorrectionMarkEMPTY_Before;
            }

            CheckRemainMsgBeforeGroup(groupMsg, errorCode, remainingTaf);

            Result.Type = groupMsg[IndexOfReportType].Value;
            Rules.Add(() => { TypeRules.AllTypeRules(Result, Result.Type); });
        }
    }
}
