/*
 * Takes the first four-letter code that starts with U and is followed by a space, stores it in
 * Result.ICAO and queues the ICAO rules on the whole matched text as a deferred check. If nothing
 * matches, a not-found error is recorded only when no earlier error exists.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using AbstractParser;
using Metar.ChunkDecoder.Abstract;
using Metar.Rules;

namespace Metar.ChunkDecoder
{
    public sealed class IcaoChunkDecoder : MetarChunkDecoder
    {
        private const int IndexOfFullGroup = 0;
        private const int IndexOfIcao = 3;
        public override string GetRegex()
        {
            return "^\\n?([\\s\\S]*?)?( |\\n|\\r)(U[A-Z][A-Z][A-Z]) ";
        }
        public override void Parse(string remainingMetar)
        {
            List<Group> groupTokens = Consume(remainingMetar);
            Rules.Clear();
            if (groupTokens.Count <= 1)
            {
                if (Result.LastErrorInfo == null)
                {
                    Result.LastErrorInfo = new LastErrorInfo(ErrorCode.MetarIcaoNotFound, true);
                }
                return;
            }
            
            CheckRemainMsgBeforeGroup(groupTokens, ErrorCode.MetarIcaoInvalidFormat);
            // The pattern consumes the space after the code, and prepending one gives the next
            // pattern a separator to start from.
            Result.RemainingMetar = " " + Result.RemainingMetar;

            Result.ICAO = groupTokens[IndexOfIcao].Value;
            Rules.Add(() =>
            {
                IcaoRules.AllRules(Result, groupTokens[IndexOfFullGroup].Value);
            });
        }
    }
}
