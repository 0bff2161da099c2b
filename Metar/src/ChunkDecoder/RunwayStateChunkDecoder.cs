/*
 * Decodes the first runway-state group into Result.RunwayState. The group is R with an optional
 * runway, followed by a deposit code with adhesion, CLRD with adhesion, or SNOCLO. Three deferred
 * rules check PollutionLevel, HeightScurf and Adhesion on that object, using a rules object built
 * from the entire match, including any skipped text.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using AbstractParser;
using Metar.ChunkDecoder.Abstract;
using Metar.Entity;
using Metar.Rules;

namespace Metar.ChunkDecoder
{
    public class RunwayStateChunkDecoder : MetarChunkDecoder
    {
        /// <summary>
        /// Within the full pattern, group 4 is the runway and 5 is everything after the slash.
        /// Group 7 is the deposit triple or CLRD, 9 to 11 are the triple's three parts, and 13 is
        /// adhesion.
        /// </summary>
        private const string RunwayRegexPattern =
            @"R([0-9]{2}[LCR]?)?/((((([0-9]|/)([0-9]|/)([0-9]{2}|//))|(CLRD))([0-9]{2}|//))|(SNOCLO))";
        public override string GetRegex()
        {
            return $"^([\\s\\S]*?)?( |\\n|\\r)({RunwayRegexPattern})";
        }

        public override void Parse(string remainingMetar)
        {
            List<Group> groupTokens = Consume(remainingMetar);
            Rules.Clear();
            if (groupTokens.Count <= 1)
            {
                return;
            }

            CheckRemainMsgBeforeGroup(groupTokens, ErrorCode.MetarAdditionalInfoIncorrectFormat);
            RunwayStateChunkDecoderRules rules = new RunwayStateChunkDecoderRules(Result, groupTokens[0].Value);

            RunwayState runwayState = new RunwayState();
            if (groupTokens[4].Value.Length > 0)
            {
                // Runway stays at its default when the number is omitted, as in R/SNOCLO.
                runwayState.Runway = groupTokens[4].Value;
            }
            if (groupTokens[5].Value.Length > 0)
            {
                if (groupTokens[5].Value == "SNOCLO")
                {
                    runwayState.SnowClosed = true;
                }
                else
                {
                    if (groupTokens[7].Value == "CLRD")
                    {
                        runwayState.CLRD = true;
                    }
                    else
                    {
                        // R24/290155 gives Scurf 2, PollutionLevel 9, HeightScurf 01 and Adhesion
                        // 55, while R24/CLRD62 gives CLRD and Adhesion 62.
                        runwayState.Scurf = groupTokens[9].Value;
                        runwayState.PollutionLevel = groupTokens[10].Value;
                        runwayState.HeightScurf = groupTokens[11].Value;
                    }
                    runwayState.Adhesion = groupTokens[13].Value;
                }
            }
            
            Rules.Add(() =>
            {
                rules.CheckPollutionLevel(runwayState);
            });
            Rules.Add(() =>
            {
                rules.CheckHeightScurf(runwayState);
            });
            Rules.Add(() =>
            {
                rules.CheckAdhesion(runwayState);
            });

            Result.RunwayState = runwayState;
        }
    }
}
