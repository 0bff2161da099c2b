/*
 * Collects consecutive runway visual range groups such as R24/P1500 into Result.RunwaysVisualRange
 * and queues the range rules on the text as it was before parsing. The first group may follow
 * skipped text and must be followed by a separator, while each later group must come straight
 * after a separator. Every match cuts its text from Result.RemainingMetar, and the groups become
 * RunwayVisualRange objects after the loop ends.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using AbstractParser;
using Metar.ChunkDecoder.Abstract;
using Metar.Entity;
using Metar.Rules;
using Metar.Utils;

namespace Metar.ChunkDecoder
{
    public sealed class RunwayVisualRangeChunkDecoder : MetarChunkDecoder
    {
        /// <summary>
        /// The groups are 4 for the runway number, 5 for an optional non-digit position letter, 6
        /// for P or M, 7 for one to four digits and 8 for an optional trailing letter.
        /// </summary>
        private const string RunwayRegexPattern = @"R([0-9]{1,2})(\D)?/(P|M)?([0-9]{1,4})([A-Z])?";
        public override string GetRegex()
        {
            return "";
        }

        public override void Parse(string remainingMetar)
        {
            List<RunwayVisualRange> runwaysVisualRange = new List<RunwayVisualRange>();
            // The list is assigned before parsing, so the result holds a fresh list, which may be
            // empty.
            Result.RunwaysVisualRange = runwaysVisualRange;

            List<Group> groupTokens = StartParse(remainingMetar, runwaysVisualRange);
            Rules.Clear();
            if (groupTokens.Count <= 1)
            {
                return;
            }

            Rules.Add(() =>
            {
                RunwayVisualRangeChunkDecoderRules.AllVisualRangeRules(Result, remainingMetar);
            });
        }

        private void SetGroupValues(IReadOnlyList<Group> groupTokens, ICollection<RunwayVisualRange> runwayVisualRange)
        {
            if (groupTokens[3].Value.Trim().Length == 0)
            {
                return;
            }
            RunwayVisualRange visualRange = new RunwayVisualRange
            {
                FullRunwayGroup = groupTokens[3].Value,
                Runway = groupTokens[4].Value,
                LocationRunway = groupTokens[5].Value,
                VisualRangeLimitDescriptor = groupTokens[6].Value,
                VisualRange = groupTokens[7].Value,
                PastTendency = groupTokens[8].Value
            };
            runwayVisualRange.Add(visualRange);
        }
        private List<Group> StartParse(string remainingMetar, ICollection<RunwayVisualRange> runwayVisualRange)
        {
            List<Group> groupTokens = GetFirstGroup(remainingMetar);
            if (groupTokens.Count <= 1)
            {
                return groupTokens;
            }

            CheckRemainMsgBeforeGroup(groupTokens, ErrorCode.PresentWeatherInvalidFormat);
            // The first pattern also swallowed the trailing separator, so restoring a space lets
            // GetNextGroup, which needs a leading separator, match the following group.
            Result.RemainingMetar = " " + Result.RemainingMetar;
            List<List<Group>> visualRangeGroups = new List<List<Group>>();
            while (groupTokens.Count > 1)
            {
                visualRangeGroups.Add(groupTokens);
                groupTokens = GetNextGroup(Result.RemainingMetar);
            }
            foreach (var group in visualRangeGroups)
            {
                SetGroupValues(group, runwayVisualRange);
            }
            return visualRangeGroups.First();
        }
        private List<Group> GetFirstGroup(string remainingMetar)
        {
            string regex = $"^([\\s\\S]*?)?( |\\n|\\r)({RunwayRegexPattern})( |\\n|\\r)";
            return ParseRegex(remainingMetar, regex);
        }
        private List<Group> GetNextGroup(string remainingMetar)
        {
            // For ' R24/P1500 R06L/0800U Q1013', the first match leaves ' R06L/0800U Q1013'. This
            // pattern then yields 06, L, 0800 and U, and ' Q1013' stops the loop.
            string regex = $"^( |\\n|\\r)()({RunwayRegexPattern})";
            return ParseRegex(remainingMetar, regex);
        }
        private List<Group> ParseRegex(string remainingMetar, string regex)
        {
            Regex myRegex = new Regex(regex);
            List<Group> groupTokens = myRegex.Match(remainingMetar).Groups.Cast<Group>().ToList();
            if (groupTokens.Count > 1)
            {
                // Replace is limited to one match, so it removes only the leading group.
                Result.RemainingMetar = myRegex.Replace(remainingMetar, string.Empty , 1);
            }
            return groupTokens;
        }
    }
}
