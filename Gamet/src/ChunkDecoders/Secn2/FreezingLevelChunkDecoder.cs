/*
 * Decodes the single "FZLVL:" body into Result.FreezingLevelModel, which also serves as the model
 * for location parsing; no time decoder is used. The body is either a height or a single word such
 * as SFC or NIL. A height may have an ABV prefix and may be followed by M and by AMSL or AGL. The
 * constructor registers eight FreezingLevelRules checks over GroupMessage.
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
    public class FreezingLevelChunkDecoder : GametChunkDecoder
    {
        private static readonly string HeightOption = "((ABV )?((\\d+)( ?M)?|( ?M))( AMSL| AGL)?)";

        private const string FirstOption1 = "(\\d+)( ?M)?";
        private const string FirstOption2 = "( ?M)";

        public FreezingLevelChunkDecoder()
            : base(ErrorCode.GametFzlvlNotFoundError, ErrorCode.GametFzlvlBadBody, true, 
                new MinimumForecastPressureChunkDecoder())
        {
            Rules.Add(() => FreezingLevelRules.HeightLengthRule(Result, GroupMessage));
            Rules.Add(() => FreezingLevelRules.HeightFormatStringRule(Result, GroupMessage));
            Rules.Add(() => FreezingLevelRules.HeightInCorrectRangeRule(Result, GroupMessage));
            Rules.Add(() => FreezingLevelRules.FreezingLevelWithWindtRule(Result, GroupMessage));
            Rules.Add(() => FreezingLevelRules.SfcOrNilRule(Result, GroupMessage));
            Rules.Add(() => FreezingLevelRules.SfcValueRule(Result, GroupMessage));
            Rules.Add(() => FreezingLevelRules.AbvAndPositiveTemperatureRule(Result, GroupMessage));
            Rules.Add(() => FreezingLevelRules.CheckSurfaceFzfgPhenomenon(Result, GroupMessage));
        }

        protected override IHaveLocation ModelWithLocation => Result.FreezingLevelModel;
        protected override IHaveTime ModelWithTime { get; }
        protected override IChunkDecoder<GametParserResult> TimeDecoder => null;

        protected override string GetIdRegexString() => "FZLVL:";

        /// <summary>
        /// The `^` binds only to the height branch, so when that branch fails at the start, (\w+)
        /// (group 9) is tried. Example: "ABV 2500 M AMSL" gives group 3 "ABV ", group 5 "2500",
        /// group 6 " M" and group 8 " AMSL". "SFC" fails the height branch and lands in group 9.
        /// </summary>
        protected override string GetBodyRegexString() => "(^" + HeightOption + "|(\\w+))";

        protected override GametChunkDecoder SetValues(IList<Group> groups)
        {
            var surfaceFreezingLevel = Result.FreezingLevelModel;
            surfaceFreezingLevel.Body = groups[0].Value;
            surfaceFreezingLevel.Abv = groups[3].Value.Trim();
            surfaceFreezingLevel.Height = groups[5].Value;
            // M is taken from group 6 when it follows a number and from group 7 when it stands
            // alone; it is not trimmed, so a leading space is kept.
            surfaceFreezingLevel.M = groups[6].Value.Length > 0 ? groups[6].Value : groups[7].Value;
            surfaceFreezingLevel.AmslOrAgl = groups[8].Value;
            surfaceFreezingLevel.SfcOrNil = groups[9].Value;
            return this;
        }
    }
}
