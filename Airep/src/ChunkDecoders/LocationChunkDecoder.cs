/*
 * Decodes the position group and checks it with LocationRules. When the match fails, AirepParser
 * moves on without an error, and EchelonFlightOrHeightChunkDecoder follows.
 */
using AbstractParser;
using AbstractParser.ChunkDecoder;
using Airep.Base;
using Airep.Rules;
using Airep.Entities;

namespace Airep.ChunkDecoders
{
    public class LocationChunkDecoder : AirepChunkDecoderBase
    {
        private const int LatitudeIndex = 1;
        private const int EIndex = 2;
        private const int LongitudeIndex = 3;

        public LocationChunkDecoder() : base(new EchelonFlightOrHeightChunkDecoder(), false, ErrorCode.AirepAircraftLocationInvalidBody)
        {
            Rules.Add(() =>
            {
                LocationRules.AllRules(Result, GroupMessage);
            });
        }

        protected override string GetBodyRegexString()
        {
            // Needs a leading "N", then digits, letters and digits, ending at a word boundary;
            // "N5630E09250" gives 1="5630", 2="E" and 3="09250".
            return $@"^ ?N(\d+)([A-Z]+)(\d+)\b";
        }

        protected override AirepChunkDecoderBase SetValues(System.Collections.Generic.IList<System.Text.RegularExpressions.Group> groups)
        {
            Result.LocationModel = new LocationModel(groups[LatitudeIndex].Value, groups[EIndex].Value, groups[LongitudeIndex].Value);
            return this;
        }
    }
}
