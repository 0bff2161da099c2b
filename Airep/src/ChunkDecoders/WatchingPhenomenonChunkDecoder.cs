/*
 * Decodes the required phenomenon group from a fixed set of forms. When the header is usable, it
 * checks the header number against the phenomenon. TimeWatchingChunkDecoder follows.
 */
using AbstractParser;
using System.Linq;
using Airep.Base;
using Airep.Rules;

namespace Airep.ChunkDecoders
{
    public class WatchingPhenomenonChunkDecoder : AirepChunkDecoderBase
    {
        private const int WatchingPhenomenonIndex = 1;

        public WatchingPhenomenonChunkDecoder() : base(new TimeWatchingChunkDecoder(), true, ErrorCode.AirepPhenomenonInvalidBody)
        {
            Rules.Add(() =>
            {
                // Skips when there is no header model or when NumberRule already flagged the
                // number. NumberCorrectionRule then reports AirepMsgNumberVolcanoInvalid for a
                // number from 70 to 79 when the phenomenon lacks "VA".
                if (Result.HeaderModel == null || Result.Errors.Any(u => u.Code == ErrorCode.AirepMsgNumberInvalid))
                {
                    return;
                }

                WatchingPhenomenonRules.NumberCorrectionRule(Result, GroupMessage);
            });
        }

        protected override string GetBodyRegexString()
        {
            return $@"^((TS(GR)?)|(SEV ?((TURB)|(ICE)|(MTW)))|(MOD ((TURB)|(ICE)))|(HVY SS)|(VA CLD)|(VA ?(MT \w+)?)) ?";
        }

        protected override AirepChunkDecoderBase SetValues(System.Collections.Generic.IList<System.Text.RegularExpressions.Group> groups)
        {
            Result.WatchingPhenomenon = groups[WatchingPhenomenonIndex].Value;
            return this;
        }
    }
}
