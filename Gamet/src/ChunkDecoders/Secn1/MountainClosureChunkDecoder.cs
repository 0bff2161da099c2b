/*
 * Recognises an optional "MT OBSC:" group and lets the base class strip its period and location
 * into Result.MountainClosureModel, then passes on to CloudinessChunkDecoder. The body is matched
 * but not stored, and no rules are added.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using AbstractParser;
using Gamet.Base;
using Gamet.Entities;

namespace Gamet.ChunkDecoders.Secn1
{
    public class MountainClosureChunkDecoder : GametChunkDecoder
    {
        public MountainClosureChunkDecoder() : base(
            ErrorCode.GametMountainClosureNotFoundBody, 
            ErrorCode.GametMountainClosureNotFoundBody,
            false,
            new CloudinessChunkDecoder())
        {
        }


        protected override IHaveLocation ModelWithLocation
        {
            get { return Result.MountainClosureModel; }
        }

        protected override IHaveTime ModelWithTime
        {
            get { return Result.MountainClosureModel; }
        }
        protected override string GetIdRegexString()
        {
            return "MT OBSC:";
        }

        protected override string GetBodyRegexString()
        {
            // Takes the rest of the current line, since . stops at a line break. A match always
            // exists, so the bad-body stop never happens here.
            return "(.*)";
        }


        protected override GametChunkDecoder SetValues(IList<Group> groups)
        {
            return this;
        }
    }
}
