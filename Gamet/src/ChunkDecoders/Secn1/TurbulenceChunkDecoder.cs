/*
 * Decodes the optional turbulence group. The base strips "TURB:", takes a leading period, stores
 * the shared body and reads the location from the rest, then the shared rules run. Without "TURB:"
 * the text passes to the mountain waves decoder unchanged.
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
    /// <summary>
    /// Decodes "TURB:" with the shared icing/turbulence/mountain-wave body; mountain waves follow.
    /// </summary>
    public class TurbulenceChunkDecoder : GametChunkDecoder
    {
        public TurbulenceChunkDecoder() : base(
            ErrorCode.GametTurbulenceNotFoundBody,
            ErrorCode.GametTurbulenceNotFoundBody,
            false,
            new MountainWavesChunkDecoder())
        {
            // Deferred so the echelon is read only after SetValues has filled it.
            Rules.Add(() => IceTurbMtwRules.AllRules(Result, GroupMessage, Result.TurbulenceModel.Echelon));
        }

        /// <summary>
        /// One model is the target for both location and time, so the whole group lands in one
        /// place.
        /// </summary>
        protected override IHaveLocation ModelWithLocation
        {
            get { return Result.TurbulenceModel; }
        }

        protected override IHaveTime ModelWithTime
        {
            get { return Result.TurbulenceModel; }
        }

        protected override string GetIdRegexString()
        {
            return "TURB:";
        }

        protected override string GetBodyRegexString()
        {
            return IceTurbMtwChunkUtils.GetBodyRegex();
        }

        /// <summary>
        /// Indexes 10 and 12 follow the shared body regex layout; keep them in step with it.
        /// </summary>
        protected override GametChunkDecoder SetValues(IList<Group> groups)
        {
            // Group 0 is the whole matched body, kept as written.
            Result.TurbulenceModel.Body = groups[0].Value;
            Result.TurbulenceModel.Echelon.From = groups[10].Value;
            Result.TurbulenceModel.Echelon.To = groups[12].Value;
            return this;
        }
    }
}
