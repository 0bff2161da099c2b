/*
 * Decodes an optional "SIGMET APPLICABLE:" group by storing the rest of its line in
 * Result.SigmetModel, and leads to Secn2ChunkDecoder. It has no time or location step.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using AbstractParser;
using AbstractParser.ChunkDecoder;
using Gamet.Base;
using Gamet.ChunkDecoders.Secn2;

namespace Gamet.ChunkDecoders.Secn1
{
    public class SigmetChunkDecoder : GametChunkDecoder
    {
        public SigmetChunkDecoder() : base(
            ErrorCode.GametSigmetNotFoundBody,
            ErrorCode.GametSigmetNotFoundBody,
            false,
            new Secn2ChunkDecoder())
        {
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

        protected override string GetIdRegexString()
        {
            return "SIGMET APPLICABLE:";
        }

        protected override string GetBodyRegexString()
        {
            // Takes the rest of the line with its line break. The whole group is optional, so an
            // empty remainder still matches and stores an empty body.
            return @"(.*\r?\n?)?";
        }

        protected override GametChunkDecoder SetValues(IList<Group> groups)
        {
            Result.SigmetModel.Body = groups[0].Value;
            return this;
        }
    }
}
