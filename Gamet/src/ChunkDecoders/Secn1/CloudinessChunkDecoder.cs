/*
 * Decodes the "SIG CLD:" section into cloudiness models that are checked by
 * CloudinessRules.AllCloudinessRules and added to Result.CloudinessModels. ParseLine sends item 0
 * to ParseFirstLine, which can read one or two cloud groups from that line. Each later line goes
 * through the time decoder and then RetrieveBody, and LocationChunkDecoder reads whatever text is
 * left. A later line whose cloud group can't be matched adds GametCloudinessIncorrectPartBadBody
 * and produces no model.
 */
using System.Text.RegularExpressions;
using AbstractParser;
using AbstractParser.Extensions;
using Gamet.Base;
using Gamet.ChunkDecoders.Common;
using Gamet.Entities;
using Gamet.Rules.Secn_1;

namespace Gamet.ChunkDecoders.Secn1
{
    public class CloudinessChunkDecoder : MultilineGametChunkDecoder
    {
        protected override string GetIdRegexString() => "SIG CLD:";

        public CloudinessChunkDecoder()
            : base(ErrorCode.GametCloudinessNotFoundBody, false, new IcingChunkDecoder(), false)
        {
        }

        protected override void ParseLine(string line, int itemIndex)
        {
            if (itemIndex == 0)
            {
                ParseFirstLine(line);
                return;
            }

            // The model keeps the whole line as RawMessage, before the time decoder or
            // RetrieveBody change it.
            var model = new CloudinessModel { RawMessage = line };
            var bodyTime = new TimeChunkDecoder(model).Parse(Result, line);
            var bodyWithLocation = RetrieveBody(bodyTime, model);
            // An unmatched anchored pattern has an empty match value, so RetrieveBody returns its
            // input unchanged. This equality is what catches a line with no recognizable cloud
            // group.
            if (bodyTime.Equals(bodyWithLocation))
            {
                var index = Result.RawMessage.CalculateIndex(line, bodyTime);
                Result.Errors.Add(new ErrorInfo(bodyTime, index, ErrorCode.GametCloudinessIncorrectPartBadBody));
                return;
            }

            // The rules run and the model is stored before its location is parsed, so
            // LocationChunkDecoder fills a model that is already in the result list.
            CloudinessRules.AllCloudinessRules(Result, line, model);
            Result.CloudinessModels.Add(model);

            new LocationChunkDecoder(model, line, GetIdRegexString()).Parse(Result, bodyWithLocation);
        }

        private void ParseFirstLine(string line)
        {
            // One cloud group is an optional LCA, a coverage word, an optional CB or TCU, the low
            // and top boundaries, the literal M and a reference word. The outer parentheses make
            // group 1 the group's whole text.
            var itemStr = "((LCA )?(BKN|OVC|ISOL|OCNL|FRQ|OBSC|EMBD) (CB|TCU)? ?(\\d+)/(\\w+) M (\\w+))";
            // The second copy is optional and starts with a space, so its groups sit eight higher:
            // group 8 is the copy with its space, 9 its text, and 11 to 15 its fields.
            var regexString = "^" + itemStr + "( " + itemStr + ")?\\b(\\n|\\r\\n)?";

            var model = new CloudinessModel();
            var bodyTime = new TimeChunkDecoder(model).Parse(Result, line);

            var r = new Regex(regexString, RegexOptions.Compiled);
            var match = r.Match(bodyTime);
            var groups = match.Groups;

            if (groups.Count == 1)
            {
                var index = Result.RawMessage.CalculateIndex(line, bodyTime);
                Result.Errors.Add(new ErrorInfo(bodyTime, index, ErrorCode.GametCloudinessIncorrectPartBadBody));
                return;
            }

            const int CloudinessIndex1 = 3;
            const int CbOrTsuIndex1 = 4;
            const int LowBoundaryIndex1 = 5;
            const int TopBoundaryIndex1 = 6;
            const int AmslOrAglIndex1 = 7;

            const int CloudinessIndex2 = 11;
            const int CbOrTsuIndex2 = 12;
            const int LowBoundaryIndex2 = 13;
            const int TopBoundaryIndex2 = 14;
            const int AmslOrAglIndex2 = 15;

            // Example: for "OVC 300/2000 M AGL BKN CB 600/3000 M AGL", groups 3 to 7 are OVC,
            // empty, 300, 2000 and AGL. Groups 9 and 11 to 15 are "BKN CB 600/3000 M AGL", BKN,
            // CB, 600, 3000 and AGL.
            const int RawMessageIndex2 = 9;

            model.Cloudiness = groups[CloudinessIndex1].Value;
            model.CbOrTsu = groups[CbOrTsuIndex1].Value;
            model.LowBoundary = groups[LowBoundaryIndex1].Value;
            model.TopBoundary = groups[TopBoundaryIndex1].Value;
            model.AmslOrAgl = groups[AmslOrAglIndex1].Value;
            model.RawMessage = groups[1].Value;
            CloudinessRules.AllCloudinessRules(Result, model.RawMessage, model);
            Result.CloudinessModels.Add(model);
            // Location text is read only when the first line holds a single cloud group; with two
            // groups, LocationChunkDecoder runs for neither model.
            if (groups[RawMessageIndex2].Length > 0)
            {
                model = new CloudinessModel
                {
                    Cloudiness = groups[CloudinessIndex2].Value,
                    CbOrTsu = groups[CbOrTsuIndex2].Value,
                    LowBoundary = groups[LowBoundaryIndex2].Value,
                    TopBoundary = groups[TopBoundaryIndex2].Value,
                    AmslOrAgl = groups[AmslOrAglIndex2].Value,
                    RawMessage = groups[RawMessageIndex2].Value
                };
                CloudinessRules.AllCloudinessRules(Result, model.RawMessage, model);
                Result.CloudinessModels.Add(model);
            }
            else
            {
                // The text after the whole match, including any line break it consumed, is the
                // location text for the single model.
                var body = bodyTime.Substring(match.Value.Length);

                new LocationChunkDecoder(model, bodyTime, GetIdRegexString()).Parse(Result, body);
            }
        }

        /// <summary>
        /// Fills the model's cloud fields from the start of the line and returns the text after the
        /// match. Group numbers are one lower than in ParseFirstLine because this pattern has no
        /// outer wrapping group.
        /// </summary>
        private string RetrieveBody(string line, CloudinessModel model)
        {
            var r = new Regex("^(LCA )?(BKN|OVC|ISOL|OCNL|FRQ|OBSC|EMBD) (CB|TCU)? ?(\\d+)/(\\w+) M (\\w+)\\b", RegexOptions.Compiled);
            var match = r.Match(line);
            var groups = match.Groups;

            if (groups.Count == 1)
                return line;

            const int cloudinessIndex = 2;
            const int cbOrTsuIndex = 3;
            const int lowBoundaryIndex = 4;
            const int topBoundaryIndex = 5;
            const int amslOrAglIndex = 6;
            model.Cloudiness = groups[cloudinessIndex].Value;
            model.CbOrTsu = groups[cbOrTsuIndex].Value;
            model.LowBoundary = groups[lowBoundaryIndex].Value;
            model.TopBoundary = groups[topBoundaryIndex].Value;
            model.AmslOrAgl = groups[amslOrAglIndex].Value;

            // The pattern is anchored, so the match begins at index 0 and cutting by its length
            // leaves exactly what follows it; an empty match cuts nothing.
            return line.Substring(match.Value.Length);
        }
    }
}
