/*
 * Decodes the "WIND/T:" section, which lists wind and temperature by height. The first line is
 * read as a period, wind and temperature group, and three section-wide rules are registered at
 * that point. Each later line goes to ParseSfcLine and, when that returns false, to RetrieveBody
 * for a height line. Every parsed line yields a WindTEntity, stored in Result.WindTModels, or its
 * special subtype, stored in Result.WindTEntitySpecialModel; each is checked by
 * WindAndTemperatureRules, and its leftover text goes to LocationChunkDecoder. The first line can
 * borrow wind values from Result.SurfaceWindModel when their periods match.
 */
using System.Text.RegularExpressions;
using AbstractParser;
using AbstractParser.ChunkDecoder;
using AbstractParser.Extensions;
using Gamet.Base;
using Gamet.ChunkDecoders.Common;
using Gamet.ChunkDecoders.Secn1;
using Gamet.Entities;
using Gamet.Rules.SECN2;

namespace Gamet.ChunkDecoders.Secn2
{
    public class WindAndTemperatureOnHeightsChunkDecoder : MultilineGametChunkDecoder
    {
        /// <summary>
        /// PS captures a temperature prefix of up to two non-digits, and MPS captures up to three
        /// non-digits after a wind speed. PartOfPeriod is one or two digits of a period bound.
        /// </summary>
        protected const string PS = "(\\D{1,2})";
        protected const string MPS = "(\\D{1,3})";
        private const string PartOfPeriod = "(\\d{1,2})";

        public WindAndTemperatureOnHeightsChunkDecoder() : base(ErrorCode.GametWindTNotFoundError, true, 
            new VisibilitySurfaceEarthChunkDecoder(new CloudinessChunkDecoderSecn2()), false)
        {
        }

        protected override string GetIdRegexString() => "WIND/T:";

        protected override void ParseLine(string line, int itemIndex)
        {
            if (itemIndex == 0)
            {
                ParseFirstLine(line);
                // These rules are added to Rules only while item 0 is handled, after the first
                // line's own checks have already run.
                Rules.Add(() => WindAndTemperatureRules.WindTItemsHeightsRule(Result, GroupMessage));
                Rules.Add(() => WindAndTemperatureRules.WindTOrSfcWindGroupIsExist(Result, GroupMessage));
                Rules.Add(() => WindAndTemperatureRules.WindTInSecn1Rule(Result, GroupMessage));
                return;
            }

            if (ParseSfcLine(line))
                return;

            var bodyWithLocation = RetrieveBody(line, out WindTEntity model);
            if (model == null)
            {
                var index = Result.RawMessage.IndexOf(line, System.StringComparison.Ordinal);
                Result.Errors.Add(new ErrorInfo(line, index, ErrorCode.GametWindTInvalidPartOfBody));
                return;
            }

            WindAndTemperatureRules.WindTRule(Result, line, model);
            Result.WindTModels.Add(model);

            new LocationChunkDecoder(model, line, GetIdRegexString()).Parse(Result, bodyWithLocation);
        }

        private void ParseFirstLine(string line)
        {
            // Group map: 2 is the leading word, 5 and 6 the period bounds, 8 the full wind group,
            // 10 the direction, 11 the speed, 13 the G value and 14 the unit. 16 is the full
            // temperature, 17 its prefix and 18 its digits. Example: "SFC 06/09 250/10G20MPS MS02"
            // gives SFC, 06, 09, 250/10G20MPS, 250, 10, 20, MPS, MS02, MS and 02.
            var r = new Regex("((\\w+))((\\s" + PartOfPeriod + "/" + PartOfPeriod + ")?)(\\s(((\\w+)/(\\d+)(G(\\d+))?" + MPS + ")))?(\\s(" + PS + "(\\d+)))? ?\r?\n?", RegexOptions.Compiled);
            var match = r.Match(line);
            var groups = match.Groups;

            if (groups.Count == 1)
            {
                var index = Result.RawMessage.IndexOf(line, System.StringComparison.Ordinal);
                Result.Errors.Add(new ErrorInfo(line, index, ErrorCode.GametWindTInvalidPartOfBody));
                return;
            }

            var temp = new WindTEntity.WindTEntitySpecialModel(groups[2].Value, string.Empty, string.Empty,
                groups[8].Value, groups[10].Value, groups[11].Value, groups[13].Value, groups[14].Value,
                groups[16].Value, groups[17].Value, groups[18].Value, groups[5].Value, groups[6].Value);
            // Applies when the first line has no wind direction and its period text equals the
            // surface wind's, as long as that text is not just "/". In that case the surface
            // wind's direction, speed and rush are copied and the unit is set to MPS.
            if (Result.SurfaceWindModel.Time.FullRangeWithSlash == temp.Time.FullRangeWithSlash && 
                Result.SurfaceWindModel.Time.FullRangeWithSlash != "/" && temp.WindDirection.Length == 0)
            {
                temp.WindDirection = Result.SurfaceWindModel.WindDirection;
                temp.WindRush = Result.SurfaceWindModel.WindRush;
                temp.WindSpeed = Result.SurfaceWindModel.WindSpeed;
                temp.Mps = "MPS";
            }
            Result.WindTEntitySpecialModel.Add(temp);

            WindAndTemperatureRules.WindTSpecialRule(Result, line, temp);
            WindAndTemperatureRules.WindTSfcValuePeriodRule(Result, line, temp);

            var body = line.Substring(match.Value.Length);

            new LocationChunkDecoder(temp, line, GetIdRegexString()).Parse(Result, body);
        }

        private bool ParseSfcLine(string line)
        {
            // Every part is optional, so this pattern matches at position 0, possibly with an
            // empty value.
            var r = new Regex("(" + PartOfPeriod + "/" + PartOfPeriod + ")?( ?((\\w+)/(\\d+)(G(\\d+))?" + MPS + "))?( ?(" + PS + "(\\d+)))? ?\r?\n?", RegexOptions.Compiled);
            var match = r.Match(line);
            var groups = match.Groups;

            if (groups.Count == 1)
                return false;

            var r2 = new Regex("(\\d{4} M)", RegexOptions.Compiled);
            var match2 = r2.Match(line);
            if (match2.Groups.Count > 1)
                return false;

            if (match.Groups[0].Value == string.Empty)
                return false;

            // A later line containing SFC is recorded as GametWindTInvalidPartOfBody and still
            // reported as handled, so it never reaches RetrieveBody.
            if (line.Contains("SFC"))
            {
                var index = Result.RawMessage.CalculateIndex(line, "SFC");
                Result.Errors.Add(new ErrorInfo(line, index, ErrorCode.GametWindTInvalidPartOfBody));
                return true;
            }

            var temp = new WindTEntity.WindTEntitySpecialModel(string.Empty, string.Empty, string.Empty,
                groups[5].Value, groups[6].Value, groups[7].Value, groups[9].Value, groups[10].Value, 
                groups[12].Value, groups[13].Value, groups[14].Value, groups[2].Value, groups[3].Value);
            Result.WindTEntitySpecialModel.Add(temp);

            WindAndTemperatureRules.WindTSfcValuesSpecialRule(Result, line, temp);
            WindAndTemperatureRules.WindTSfcValuePeriodRule(Result, line, temp);

            var body = line.Substring(match.Value.Length);

            new LocationChunkDecoder(temp, line, GetIdRegexString()).Parse(Result, body);

            return true;
        }

        private string RetrieveBody(string line, out WindTEntity model)
        {
            // Example: "3000 M 270/15MPS PS05" gives height 3000, M, wind group 270/15MPS (270,
            // 15, MPS) and temperature PS05 (PS, 05). The greedy (\D+) gives back " PS" so that a
            // space can precede the temperature group.
            var r = new Regex("(\\d+) (\\w+) ((\\w+)/(\\d+)(\\D+)) ((\\D+)(\\d+)) ?\r?\n?", RegexOptions.Compiled);
            var match = r.Match(line);
            var groups = match.Groups;

            if (groups.Count == 1)
            {
                model = null;
                return line;
            }

            model = new WindTEntity(groups[1].Value, groups[2].Value, groups[3].Value, groups[4].Value, groups[5].Value, 
                groups[6].Value, groups[7].Value, groups[8].Value, groups[9].Value, string.Empty, string.Empty);
            return line.Substring(match.Value.Length);
        }
    }
}
