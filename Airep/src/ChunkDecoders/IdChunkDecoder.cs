/*
 * Takes the next word as the aircraft identifier and runs no rules. It is required and hands on to
 * WatchingPhenomenonChunkDecoder.
 */
using AbstractParser;
using AbstractParser.ChunkDecoder;
using Airep.Base;

namespace Airep.ChunkDecoders
{
    public class IdChunkDecoder : AirepChunkDecoderBase
    {
        private const int IdIndex = 1;
        public IdChunkDecoder() : base(new WatchingPhenomenonChunkDecoder(), true, ErrorCode.AirepAircraftIdNotFound)
        {
        }

        protected override string GetBodyRegexString()
        {
            // Any word characters pass, so only a start that is empty or not a word stops parsing.
            return $@"^(\w+) ?";
        }

        protected override AirepChunkDecoderBase SetValues(System.Collections.Generic.IList<System.Text.RegularExpressions.Group> groups)
        {
            Result.Id = groups[IdIndex].Value;
            return this;
        }
    }
}
