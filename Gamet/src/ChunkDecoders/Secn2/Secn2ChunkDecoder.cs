/*
 * Recognizes the "SECN II" heading, with an optional space and up to two following line breaks,
 * and stores nothing from it. GametSecn2Missed serves as both of its error codes, and a
 * BaricCentersEntitiesAndFrontsChunkDecoder is passed to the base.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using AbstractParser;
using AbstractParser.ChunkDecoder;
using Gamet.Base;

namespace Gamet.ChunkDecoders.Secn2
{
    public class Secn2ChunkDecoder : GametChunkDecoder
    {
        public Secn2ChunkDecoder() : base(ErrorCode.GametSecn2Missed, ErrorCode.GametSecn2Missed, true, new BaricCentersEntitiesAndFrontsChunkDecoder())
        {

        }

        protected override string GetIdRegexString() => "SECN II\\b ?\\r?\\n{0,2}";

        /// <summary>
        /// Every part of this pattern is optional, so it can match an empty string.
        /// </summary>
        protected override string GetBodyRegexString() => @"((я?))";

        protected override GametChunkDecoder SetValues(IList<Group> groups)
        {
            return this;
        }

        protected override IHaveLocation ModelWithLocation { get; }
        protected override IHaveTime ModelWithTime { get; }
        protected override IChunkDecoder<GametParserResult> TimeDecoder => null;
        protected override IChunkDecoder<GametParserResult> LocationDecoder => null;
    }
}
