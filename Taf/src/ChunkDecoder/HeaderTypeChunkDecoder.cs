/*
 * Finds the header pointer: a two-letter prefix, "РА1" and digits. It keeps the full pointer in
 * Result.FullHeaderType and the prefix in Result.HeaderType, and queues the header-type rules with
 * all text up to and including the pointer.
 */
using System.Linq;
using AbstractParser;
using Taf.ChunkDecoder.Base;
using Taf.Rules;

namespace Taf.ChunkDecoder
{
    public sealed class HeaderTypeChunkDecoder : TafChunkDecoder
    { 
        private const int IndexOfFullTypeText = 0;
        private const int IndexOfFullTypeGroup = 2;
        private const int IndexOfDataType = 3;

        protected override string GetRegex()
        {
            return @"^([\s\S]{1,})?((ФТ|ФЦ)РА1(\d+))";
        }

        public override void Parse(string remainingTaf)
        {
            var groupMsg = Consume(remainingTaf);
            if (groupMsg.Count <= 1)
            {
                // Unlike the other decoders, this sets the error even when one already exists, and
                // it leaves HeaderType as it was.
                Result.LastErrorInfo = new LastErrorInfo(ErrorCode.TafHeaderPointerNotFound);
                return;
            }

            Result.FullHeaderType = groupMsg[IndexOfFullTypeGroup].Value;
            Result.HeaderType = groupMsg[IndexOfDataType].Value;

            Rules.Add(() =>
            {
                HeaderTypeRules.AllHeaderTypeRules(
                    Result,
                    groupMsg[IndexOfFullTypeText].Value
                );
            });
        }
    }
}
