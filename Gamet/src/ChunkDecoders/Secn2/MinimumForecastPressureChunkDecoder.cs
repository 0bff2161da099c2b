/*
 * Decodes each "MNM QNH:" line into a MinimumForecastPressureModel built from two numbers and two
 * words. The model is checked with MinimumForecastPressureRules.AllRules, stored in
 * Result.MinimumForecastPressureModels, and the text after the match goes to LocationChunkDecoder.
 * Unlike the other multiline decoders here, it runs no time decoder before matching.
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
    public class MinimumForecastPressureChunkDecoder : MultilineGametChunkDecoder
    {
        public MinimumForecastPressureChunkDecoder () : 
            base(ErrorCode.GametMnmqnhNotFoundError, true, new TemperatureAndStateSeaSurfaceChunkDecoder(), false)
        {
        }

        protected override void ParseLine(string line, int index1)
        {
            var bodyWithLocation = RetrieveBody(line, out MinimumForecastPressureModel model);
            if (model == null)
            {
                var index = Result.RawMessage.CalculateIndex(line, line);
                Result.Errors.Add(new ErrorInfo(line, index, ErrorCode.GametMnmqnhInvalidPartOfBadBody));
                return;
            }

            MinimumForecastPressureRules.AllRules(Result, line, model);
            Result.MinimumForecastPressureModels.Add(model);

            new LocationChunkDecoder(model, line, GetIdRegexString()).Parse(Result, bodyWithLocation);
        }

        private string RetrieveBody(string line, out MinimumForecastPressureModel model)
        {
            // Example: "PMNM 1005 HPA/1500 M AMSL" gives groups 2 to 5 as 1005, 1500, M and AMSL.
            // The optional PMNM prefix is group 1 and is not passed to the model.
            var r = new Regex("(PMNM )?(\\d+) HPA/(\\d+) (\\w+) (\\w+)", RegexOptions.Compiled);
            var match = r.Match(line);
            var groups = match.Groups;

            if (groups.Count == 1)
            {
                model = null;
                return line;
            }

            model = new MinimumForecastPressureModel(groups[2].Value, groups[3].Value, groups[4].Value, groups[5].Value);
            return line.Substring(match.Value.Length);
        }

        protected override string GetIdRegexString() => "MNM QNH:";
    }
}
