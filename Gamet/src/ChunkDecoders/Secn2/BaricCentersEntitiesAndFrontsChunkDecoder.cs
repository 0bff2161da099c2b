/*
 * Reads the "PSYS:" section by putting the rest of its first line, line break included, into
 * Result.BaricCentersEntity.Body. The constructor registers a body rule and a format rule for it.
 * This section has no time or location parts, so all four model and decoder hooks return null.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using AbstractParser;
using AbstractParser.ChunkDecoder;
using Gamet.Base;
using Gamet.Rules.SECN2;

namespace Gamet.ChunkDecoders.Secn2
{
    public class BaricCentersEntitiesAndFrontsChunkDecoder : GametChunkDecoder
    {
        private const int BodyIndex = 1;

        public BaricCentersEntitiesAndFrontsChunkDecoder() : 
            base(ErrorCode.GametPsysNotFoundError, ErrorCode.GametPsysBadNotFoundBody, true, new WindAndTemperatureOnHeightsChunkDecoder())
        {
            Rules.Add(() => BaricCentersEntitiesAndFrontsRules.BodyRule(Result));
            Rules.Add(() => BaricCentersEntitiesAndFrontsRules.FormatRule(Result));
        }

        protected override string GetIdRegexString() => "PSYS:";

        /// <summary>
        /// `.` also matches a carriage return, so group 1 ends with the full line break whether it
        /// is \n or \r\n.
        /// </summary>
        protected override string GetBodyRegexString() => "^(.*\\r?\\n)";

        protected override IHaveLocation ModelWithLocation => null;
        protected override IHaveTime ModelWithTime => null;
        protected override IChunkDecoder<GametParserResult> TimeDecoder => null;
        protected override IChunkDecoder<GametParserResult> LocationDecoder => null;

        protected override GametChunkDecoder SetValues(IList<Group> groups)
        {
            Result.BaricCentersEntity.Body = groups[BodyIndex].Value;
            return this;
        }
    }
}
