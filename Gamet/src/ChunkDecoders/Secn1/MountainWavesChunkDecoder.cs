/*
 * Decodes an optional "MTW:" group with the body pattern shared through IceTurbMtwChunkUtils, and
 * leads to SigmetChunkDecoder. Its text and echelon bounds go into Result.MountainWaves, whose
 * time and location the base class also fills.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using AbstractParser;
using Gamet.Base;
using Gamet.ChunkDecoders.Common;
using Gamet.Rules.Secn_1;
using Gamet.Utils;

namespace Gamet.ChunkDecoders.Secn1
{
    public class MountainWavesChunkDecoder : GametChunkDecoder
    {
        public MountainWavesChunkDecoder() : base(
            ErrorCode.GametMountainWavesNotFoundBody,
            ErrorCode.GametMountainWavesNotFoundBody,
            false,
            new SigmetChunkDecoder())
        {
            // The lambda reads Echelon only when Validate runs, after SetValues has set its
            // bounds.
            Rules.Add(() => IceTurbMtwRules.AllRules(Result, GroupMessage, Result.MountainWaves.Echelon));
        }

        protected override IHaveLocation ModelWithLocation
        {
            get { return Result.MountainWaves; }
        }

        protected override IHaveTime ModelWithTime
        {
            get { return Result.MountainWaves; }
        }
        protected override string GetIdRegexString()
        {
            return "MTW:";
        }

        protected override string GetBodyRegexString()
        {
            return IceTurbMtwChunkUtils.GetBodyRegex();
        }

        protected override GametChunkDecoder SetValues(IList<Group> groups)
        {
            // Groups 10 and 12 are fixed positions in the shared pattern, so that pattern's groups
            // must keep their order.
            Result.MountainWaves.Body = groups[0].Value;
            Result.MountainWaves.Echelon.From = groups[10].Value;
            Result.MountainWaves.Echelon.To = groups[12].Value;
            return this;
        }
    }
}
