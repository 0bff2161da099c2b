/*
 * Decodes each "ICE:" line into an IcingModel: the time decoder runs first, then RetrieveBody
 * matches the icing text and its echelon bounds. A model whose match leaves trailing text is
 * rejected with GametIcingBadBody. Accepted models are checked by IceTurbMtwRules.AllRules on
 * their echelon and added to Result.IcingModels; no location decoding happens in this decoder.
 */
using System.Text.RegularExpressions;
using AbstractParser;
using AbstractParser.Extensions;
using Gamet.Base;
using Gamet.ChunkDecoders.Common;
using Gamet.Entities;
using Gamet.Rules.Secn_1;
using Gamet.Utils;

namespace Gamet.ChunkDecoders.Secn1
{
    public class IcingChunkDecoder : MultilineGametChunkDecoder
    {
        public IcingChunkDecoder()
            : base(ErrorCode.GametIcingBadBody, false, new TurbulenceChunkDecoder(), false)
        {
        }

        protected override void ParseLine(string line, int itemIndex)
        {
            var model = new IcingModel();
            var bodyTime = new TimeChunkDecoder(model).Parse(Result, line);
            var bodyWithLocation = RetrieveBody(bodyTime, model);
            // A line passes only when the trimmed group 22 is empty and differs from the
            // time-stripped line, so any text left after the icing body is an error.
            if (!string.IsNullOrEmpty(bodyWithLocation) || bodyTime.Equals(bodyWithLocation))
            {
                var index = Result.RawMessage.CalculateIndex(line, bodyTime);
                Result.Errors.Add(new ErrorInfo(bodyTime, index, ErrorCode.GametIcingBadBody));
                return;
            }

            IceTurbMtwRules.AllRules(Result, GroupMessage, model.Echelon);
            Result.IcingModels.Add(model);
        }

        private string RetrieveBody(string line, IcingModel model)
        {
            // Groups 11, 13 and 22 are counted across the parentheses inside
            // IceTurbMtwChunkUtils.GetBodyRegex(), so any change to that pattern shifts them.
            var regexString = "(" + IceTurbMtwChunkUtils.GetBodyRegex() + ")|(^((SEV)|(MOD)) (INC( AND PRECIPITATION)?)|(PRECIPITATION))( ABV FZLVL)?(.*) ?\r?\n?";
            var r = new Regex(regexString, RegexOptions.Compiled);
            var match = r.Match(line);
            var groups = match.Groups;

            if (groups.Count == 1)
                return line;

            model.Body = groups[0].Value;
            model.Echelon.From = groups[11].Value;
            model.Echelon.To = groups[13].Value;
            return groups[22].Value.Trim();
        }

        protected override string GetIdRegexString() => "ICE:";
    }
}
