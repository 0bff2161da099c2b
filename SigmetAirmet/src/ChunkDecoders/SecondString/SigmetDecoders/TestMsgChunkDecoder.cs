/*
 * Detects a TEST marker after a space or line break and flags the message as a test. The greedy
 * tail consumes everything after TEST. SetValues replaces the constructor's
 * CancelMsgAirmetChunkDecoder with FinishChunkDecoder as the next decoder.
 */
using AbstractParser.ChunkDecoder;
using SigmetAirmet.ChunkDecoders.Base;
using SigmetAirmet.ChunkDecoders.SecondString.AirmetDecoders;

namespace SigmetAirmet.ChunkDecoders.SecondString.SigmetDecoders
{
    public class TestMsgChunkDecoder : SigmetAirmetChunkDecoder
    {
        public TestMsgChunkDecoder()
            : base(false, new CancelMsgAirmetChunkDecoder())
        {
        }

        protected override string GetBodyRegexString()
            => @"^((.|\n)*?)( |\n|\r)TEST((.|\n)*)";

        protected override SigmetAirmetChunkDecoder SetValues()
        {
            Result.DecodedInfo.IsTestMsg = true;

            NextChunk = new FinishChunkDecoder();

            return this;
        }
    }
}
