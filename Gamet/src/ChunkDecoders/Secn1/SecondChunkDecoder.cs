/*
 * Finds the required "SECN I" heading, reporting any text before it, or the missing-section code
 * when it is absent, then hands over to HazardousChunkDecoder. It fills no model and has no time
 * or location step.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using AbstractParser;
using AbstractParser.ChunkDecoder;
using Gamet.Base;
using Gamet.ChunkDecoders.Common;
using Gamet.Entities;

namespace Gamet.ChunkDecoders.Secn1
{
    public class SecondChunkDecoder : GametChunkDecoder
    {
        public SecondChunkDecoder() : base(ErrorCode.GametSecn1Missed, ErrorCode.GametSecn1Missed, true, new HazardousChunkDecoder())
        {
        }

        protected override string GetIdRegexString()
        {
            // Consumes an optional space, a carriage return and up to two line feeds after the
            // heading, so the next decoder starts on the following content.
            return @"SECN I\b ?\r?\n{0,2}";
        }

        protected override string GetBodyRegexString()
        {
            // Every part is optional, so the body always matches and never triggers the bad-body
            // stop.
            return @"((я?))";
        }

        protected override GametChunkDecoder SetValues(IList<Group> groups)
        {
            return this;
        }

        protected override IHaveLocation ModelWithLocation { get; }

        protected override IHaveTime ModelWithTime { get; }

        protected override IChunkDecoder<GametParserResult> TimeDecoder
        {
            get { return null; }
        }

        protected override IChunkDecoder<GametParserResult> LocationDecoder
        {
            get { return null; }
        }
    }
}
