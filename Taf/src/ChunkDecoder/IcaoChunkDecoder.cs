/*
 * Reads the aerodrome code, "U" followed by capital Latin letters after a separator, into
 * Result.IndexIcao and queues the ICAO rules. A code whose length is not four is recorded as an
 * error but still stored, and parsing continues.
 */
using AbstractParser;
using AbstractParser.Extensions;
using Taf.ChunkDecoder.Base;
using Taf.Rules;

namespace Taf.ChunkDecoder
{
    public sealed class IcaoChunkDecoder : TafChunkDecoder
    {
        private const int IndexOfIcao = 3;

        protected override string GetRegex()
        {
            return @"^\n?([\s\S]*?)?( |\n|\r)(U[A-Z]+)";
        }

        public override void Parse(string remainingTaf)
        {
            var groupMsg = Consume(remainingTaf);

            if (groupMsg.Count <= 1)
            {
                if (Result.LastErrorInfo == null)
                {
                    Result.LastErrorInfo = new LastErrorInfo(ErrorCode.TafIcaoNotFound);
                }
                return;
            }

            CheckRemainMsgBeforeGroup(groupMsg, ErrorCode.TafIcaoInvalidFormat, remainingTaf);

            if (groupMsg[IndexOfIcao].Value.Length != 4)
            {
                AddError(groupMsg[IndexOfIcao].Value, ErrorCode.IcaoIndexLengthInvalid);
            }

            Result.IndexIcao = groupMsg[IndexOfIcao].Value;
            Rules.Add(() => IcaoRules.AllRules(Result, remainingTaf));
        }

        /// <summary>
        /// Adds to Result.Errors instead of throwing, so decoding goes on; the error position comes
        /// from CalculateIndex on the raw message.
        /// </summary>
        private void AddError(string text, ErrorCode code)
        {
            var index = Result.RawMessage.CalculateIndex(text, text);
            Result.Errors.Add(new ErrorInfo(text, index, code));
        }

    }
}
