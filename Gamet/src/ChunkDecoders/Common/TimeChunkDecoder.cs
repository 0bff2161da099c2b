/*
 * Strips a leading period such as "06/09 " from a text into the time range of a given entity, and
 * checks it with the time rules.
 */
using System.Text.RegularExpressions;
using AbstractParser;
using AbstractParser.ChunkDecoder;
using Gamet.Base;
using Gamet.Rules.Common;

namespace Gamet.ChunkDecoders.Common
{
    public class TimeChunkDecoder : IChunkDecoder<GametParserResult>
    {
        private IHaveTime HaveTimeEntity { get; }

        public TimeChunkDecoder(IHaveTime haveTimeEntity)
        {
            HaveTimeEntity = haveTimeEntity;
        }

        /// <summary>
        /// Neither is assigned, so they keep their defaults of null and false.
        /// </summary>
        public IChunkDecoder<GametParserResult> NextChunk { get; }
        public bool IsRequired { get; }

        protected virtual string GetTimeRegexString()
        {
            // Group 2 is the start and group 3 the end. The trailing space is part of the match,
            // so "06/09 N OF..." leaves "N OF...".
            return @"(^(\d+)/(\d+) )";
        }

        public string Parse(GametParserResult gametParserResult, string message)
        {
            var regex = new Regex(GetTimeRegexString());
            Match match = regex.Match(message);
            GroupCollection groups = match.Groups;

            // A failed match has only group 0, so a count of one means no period was found.
            if (groups.Count == 1)
            {
                return message;
            }

            var rangesTimes = HaveTimeEntity.Time.Range;
            rangesTimes.From = groups[2].Value;
            rangesTimes.To = groups[3].Value;

            // The rule receives the matched text, trailing space included.
            TimeRules.Rule(gametParserResult, match.Value, HaveTimeEntity.Time);
            return regex.Replace(message, string.Empty);
        }
    }
}
