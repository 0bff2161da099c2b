/*
 * Decodes each "CLD:" line of section II into a CloudinessSecn2Model. The time decoder runs,
 * RetrieveBody reads either NIL or a two-word group with boundaries, and
 * CloudinessSecn2Rules.AllRules checks the result. The model then joins
 * Result.CloudinessSecn2Models, and LocationChunkDecoder reads the leftover text. A line with
 * nothing matched gets GametCloudSecn2InvalidPartOfBadBody and no model.
 */
using System.Text.RegularExpressions;
using AbstractParser;
using AbstractParser.ChunkDecoder;
using AbstractParser.Extensions;
using Gamet.Base;
using Gamet.ChunkDecoders.Common;
using Gamet.Entities;
using Gamet.Rules.SECN2;

namespace Gamet.ChunkDecoders.Secn2
{
    public class CloudinessChunkDecoderSecn2 : MultilineGametChunkDecoder
    {
        public CloudinessChunkDecoderSecn2() : base(ErrorCode.GametCloudSecn2NotFoundError, true, new FreezingLevelChunkDecoder(), false)
        {

        }

        protected override string GetIdRegexString() => "CLD:";

        protected override void ParseLine(string line, int index1)
        {
            var model = new CloudinessSecn2Model();
            var bodyTime = new TimeChunkDecoder(model).Parse(Result, line);
            var bodyWithLocation = RetrieveBody(bodyTime, model);
            // An empty match makes Substring(0) return the string unchanged, so equality here
            // means nothing was recognized.
            if (bodyTime.Equals(bodyWithLocation))
            {
                var index = Result.RawMessage.CalculateIndex(line, bodyTime);
                Result.Errors.Add(new ErrorInfo(bodyTime, index, ErrorCode.GametCloudSecn2InvalidPartOfBadBody));
                return;
            }

            CloudinessSecn2Rules.AllRules(Result, line, model);
            Result.CloudinessSecn2Models.Add(model);

            new LocationChunkDecoder(model, line, GetIdRegexString()).Parse(Result, bodyWithLocation);
        }

        private string RetrieveBody(string line, CloudinessSecn2Model model)
        {
            // Only the NIL branch is anchored to the start. For "BKN SC 300/1500 M AGL", groups 4,
            // 5, 7, 8, 9 and 10 are BKN, SC, 300, 1500, M and AGL. For "NIL" those groups are all
            // empty.
            var r = new Regex("(^(NIL)|((\\w+) (\\w+) ((\\d+)/(\\w+) (M) (\\w+))))", RegexOptions.Compiled);
            var match = r.Match(line);
            var groups = match.Groups;

            if (groups.Count == 1)
                return line;

            model.Body = groups[1].Value;
            model.FirstModificator = groups[4].Value;
            model.SecondModificator = groups[5].Value;
            model.LowBoundary = groups[7].Value;
            model.TopBoundary = groups[8].Value;
            model.M = groups[9].Value;
            model.AglOrAmsl = groups[10].Value;

            return line.Substring(match.Value.Length);
        }
    }
}
