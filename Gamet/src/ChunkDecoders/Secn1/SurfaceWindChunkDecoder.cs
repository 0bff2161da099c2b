/*
 * Decodes an optional "SFC WIND:" group into Result.SurfaceWindModel, whose period and location
 * the base class also fills. It checks the group with the wind rules at Validate time and leads to
 * VisibilitySurfaceEarthChunkDecoder.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using AbstractParser;
using Gamet.Base;
using Gamet.Rules.Secn_1;

namespace Gamet.ChunkDecoders.Secn1
{
    public class SurfaceWindChunkDecoder : GametChunkDecoder
    {
        private const string ContentRegexPattern = @"(\d+|VRB)/(\d+)(G(\d+))?MPS\b( SQ\b)?";

        public SurfaceWindChunkDecoder() :
            base(ErrorCode.GametWindBadBodyNotFoundBody, ErrorCode.GametWindBadBodyNotFoundBody, false, new VisibilitySurfaceEarthChunkDecoder())
        {
            Rules.Add(() => SurfaceWindChunkRules.AllRules(Result, GroupMessage));
        }

        protected override IHaveLocation ModelWithLocation
        {
            get { return Result.SurfaceWindModel; }
        }

        protected override IHaveTime ModelWithTime
        {
            get { return Result.SurfaceWindModel; }
        }

        protected override string GetIdRegexString()
        {
            return "SFC WIND:";
        }

        protected override string GetBodyRegexString()
        {
            // Anchored at the start of the text left after the identifier and period. Group 2 is
            // direction, 3 speed, 5 gust and 6 an SQ mark; "LCA 270/10G15MPS" gives IsLca true,
            // "270", "10" and "15".
            return @"^(LCA )?(\d+|VRB)/(\d+)(G(\d+))?MPS\b( SQ\b)?";
        }

        protected override GametChunkDecoder SetValues(IList<Group> groups)
        {
            // Because of the anchor, LCA can only appear at the front of the whole match.
            Result.SurfaceWindModel.IsLca = groups[0].Value.Contains("LCA");
            Result.SurfaceWindModel.WindDirection = groups[2].Value;
            Result.SurfaceWindModel.WindSpeed = groups[3].Value;
            Result.SurfaceWindModel.WindRush = groups[5].Value;
            return this;
        }
    }
}
