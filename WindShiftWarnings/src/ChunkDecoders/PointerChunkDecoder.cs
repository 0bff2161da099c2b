/*
 * Decodes the aerodrome location indicator and an optional COR mark. For example, "ABCD COR "
 * gives IndexIcao "ABCD" and IsCorrection "COR". It checks them through PointerRules and then
 * passes on to the id decoder.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using AbstractParser;
using WindShiftWarnings.Base;
using WindShiftWarnings.Rules;

namespace WindShiftWarnings.ChunkDecoders
{
    public class PointerChunkDecoder : WindShiftWarningsDecoderBase
    {
        private const string IsCorrection = @"(COR)?";
        private const int AerodromeLocationIndex = 3;
        private const int IsCorrectionIndex = 4;

        public PointerChunkDecoder() : base(new IdChunkDecoder(), true, ErrorCode.WindShiftIcaoInvalid)
        {
            Rules.Add(() => PointerRules.AllRules(Result, GroupMessage));
        }

        protected override string GetBodyRegexString()
        {
            return $@"(\w+) ?{IsCorrection} ?";
        }

        protected override WindShiftWarningsDecoderBase SetValues(IList<Group> groups)
        {
            Result.IndexIcao = groups[AerodromeLocationIndex].Value;
            // This is empty when no COR follows.
            Result.IsCorrection = groups[IsCorrectionIndex].Value;

            return this;
        }
    }
}
