/*
 * Reads the single word of the "VA:" section into Result.VolcanicEruptionsModel.Body and registers
 * VolcanicEruptionsRules.BodyRule on GroupMessage. It has no time or location parts and passes a
 * ResultingChunkDecoder to the base.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using AbstractParser;
using AbstractParser.ChunkDecoder;
using Gamet.Base;
using Gamet.ChunkDecoders.Common;
using Gamet.Rules.SECN2;

namespace Gamet.ChunkDecoders.Secn2
{
    public class VolcanicEruptionsChunkDecoder : GametChunkDecoder
    {
        private const int BodyIndex = 1;

        public VolcanicEruptionsChunkDecoder() : base(ErrorCode.GametVaNotFoundError, ErrorCode.GametVaBadBody,
            true, new ResultingChunkDecoder())
        {
            Rules.Add(() => VolcanicEruptionsRules.BodyRule(Result, GroupMessage));
        }

        protected override IHaveLocation ModelWithLocation { get; }
        protected override IHaveTime ModelWithTime { get; }
        protected override IChunkDecoder<GametParserResult> TimeDecoder => null;
        protected override IChunkDecoder<GametParserResult> LocationDecoder => null;

        protected override string GetIdRegexString() => "VA:";

        protected override string GetBodyRegexString() => @"(^(\w+) ?\r?\n?)";

        protected override GametChunkDecoder SetValues(IList<Group> groups)
        {
            // Group 1 is the outer group, so the stored body keeps any trailing space and line
            // break, for example "NIL\r\n" rather than "NIL".
            Result.VolcanicEruptionsModel.Body = groups[BodyIndex].Value;
            return this;
        }
    }
}
