/*
 * Reads the first Q group, such as Q1013 or Q////, and stores the digits or slashes after Q in
 * Result.Pressure. It then queues the pressure rules on the text as it was before consumption. If
 * no group is found, a not-found error is recorded unless one already exists.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using AbstractParser;
using Metar.ChunkDecoder.Abstract;
using Metar.Rules;

namespace Metar.ChunkDecoder
{
    public sealed class PressureChunkDecoder : MetarChunkDecoder
    {
        public override string GetRegex()
        {
            return "^([\\s\\S]*?)?( |\\n|\\r)(Q)(/{1,}|[0-9]{1,})";
        }
        public override void Parse(string remainingMetar)
        {
            List<Group> groupTokens = Consume(remainingMetar);
            Rules.Clear();
            if (groupTokens.Count < 2)
            {
                if (Result.LastErrorInfo != null)
                {
                    return;
                }
                Result.LastErrorInfo = new LastErrorInfo(ErrorCode.PressureNotFound, true);
                return;
            }
            CheckRemainMsgBeforeGroup(groupTokens, ErrorCode.PressureInvalidFormat);
            Result.Pressure = groupTokens[4].Value;

            Rules.Add(() =>
            {
                PressureChunkDecoderRules.AllPressureRules(Result, remainingMetar);
            });
        }
    } 
}
