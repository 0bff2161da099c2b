/*
 * Reads the intensity-change token (INTSF, WKN or NC) that follows a space, newline or carriage
 * return and stores it as a ChangeOfIntenstity enum value. It then picks the next decoder:
 * ForecastLocationChunkDecoder by default, or FinishChunkDecoder for Airmet messages.
 */
using AbstractParser;
using AbstractParser.ChunkDecoder;
using SigmetAirmet.ChunkDecoders.Base;
using SigmetAirmet.ChunkDecoders.SecondString.SigmetDecoders;
using SigmetAirmet.Entity;
using SigmetAirmet.Extensions;

namespace SigmetAirmet.ChunkDecoders.SecondString.GeneralDecoders
{
    public class ChangePhenomenonIntensityChunkDecoder : SigmetAirmetChunkDecoder
    {
        /// <summary>
        /// Groups 1 and 2 are the lazy prefix and group 3 is the delimiter, so the token lands in
        /// group 4.
        /// </summary>
        private const int IndexOfChangeDescriptor = 4;

        public ChangePhenomenonIntensityChunkDecoder()
            : base(
                false,
                ErrorCode.SigmetAirmetChangePhenomenonIntensityNotFound,
                new ForecastLocationChunkDecoder())
        {
        }

        protected override string GetBodyRegexString() 
            => "^((.|\\n)*?)( |\n|\r)(INTSF|WKN|NC)";

        protected override SigmetAirmetChunkDecoder SetValues()
        {
            SetNextChunk();

            Result.DecodedInfo.SetEnum<DecodedInfo.ChangeOfIntenstity>(
                "ChangePhenomenonIntensity", 
                Groups[IndexOfChangeDescriptor].Value);

            return this;
        }

        private void SetNextChunk()
        {
            // MsgType is compared exactly and case-sensitively; any other type keeps the
            // ForecastLocationChunkDecoder set in the constructor.
            if (Result.DecodedInfo.MsgType == "Airmet")
                NextChunk = new FinishChunkDecoder();
        }
    }
}
