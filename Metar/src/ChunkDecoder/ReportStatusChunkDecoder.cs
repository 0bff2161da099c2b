/*
 * Copies the first AUTO or NIL word into Result.Status, or sets Status to an empty string when
 * neither appears, so the field is reset on every call.
 */
using AbstractParser;
using Metar.ChunkDecoder.Abstract;

namespace Metar.ChunkDecoder
{
    public sealed class ReportStatusChunkDecoder : MetarChunkDecoder
    {
        public override string GetRegex()
        {
            return "^([\\s\\S]*?)?( |\\n|\\r)(AUTO|NIL)";
        }

        public override void Parse(string remainingMetar)
        {
            var groupTokens = Consume(remainingMetar);
            Rules.Clear();
            var status = string.Empty;
            if (groupTokens.Count > 1)
            {
                CheckRemainMsgBeforeGroup(groupTokens, ErrorCode.MetarDateTimeInvalid);
                status = groupTokens[3].Value;
                Result.Status = status;
                return;
            }
            Result.Status = string.Empty;
        }
    }
}
