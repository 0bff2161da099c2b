/*
 * Base decoder with an empty body pattern and a SetValues that stores nothing. It only passes
 * TestMsgChunkDecoder to the base constructor as the next decoder.
 */
using SigmetAirmet.ChunkDecoders.Base;
using SigmetAirmet.ChunkDecoders.SecondString.SigmetDecoders;

namespace SigmetAirmet.ChunkDecoders.SecondString.GeneralDecoders
{
    public class CancelMsgBaseChunkDecoder : SigmetAirmetChunkDecoder
    {
        public CancelMsgBaseChunkDecoder()
            : base(false, new TestMsgChunkDecoder())
        {
        }

        protected override string GetBodyRegexString() => string.Empty;

        protected override SigmetAirmetChunkDecoder SetValues() => this;
    }
}
