/*
 * Decodes the required observation-time group and checks it with TimeWatchingRules before
 * LocationChunkDecoder runs.
 */
using AbstractParser;
using Airep.Base;
using Airep.Rules;
using Airep.Entities;

namespace Airep.ChunkDecoders
{
    public class TimeWatchingChunkDecoder : AirepChunkDecoderBase
    {
        private const int ObsWordIndex = 1;
        private const int AtWordIndex = 2;
        private const int TimeIndex = 3;
        private const int ZCharIndex = 4;

        public TimeWatchingChunkDecoder() : base(new LocationChunkDecoder(), true, ErrorCode.AirepTimeWatchingInvalidBody)
        {
            Rules.Add(() =>
            {
                TimeWatchingRules.AllRules(Result, GroupMessage);
            });
        }

        protected override string GetBodyRegexString()
        {
            // Two words, then digits followed by capitals; "OBS AT 0520Z" gives 1="OBS", 2="AT",
            // 3="0520" and 4="Z".
            return $@"^(\w+) (\w+) (\d+)([A-Z]+) ?";
        }

        protected override AirepChunkDecoderBase SetValues(System.Collections.Generic.IList<System.Text.RegularExpressions.Group> groups)
        {
            // The model's constructor takes the letters before the time, so groups 4 and 3 are
            // passed in that order.
            Result.TimeWatchingModel = new TimeWatchingModel(groups[ObsWordIndex].Value, groups[AtWordIndex].Value, groups[ZCharIndex].Value, groups[TimeIndex].Value);
            return this;
        }
    }
}
