/*
 * Decodes the movement group into DecodedInfo.Offset: either "MOV <direction> <two digits>KMH" or
 * STNR. It queues the offset rules for later and passes on to
 * ChangePhenomenonIntensityChunkDecoder.
 */
using AbstractParser;
using AbstractParser.ChunkDecoder;
using SigmetAirmet.ChunkDecoders.Base;
using SigmetAirmet.Extensions;
using SigmetAirmet.Rules;

namespace SigmetAirmet.ChunkDecoders.SecondString.GeneralDecoders
{
    public class OffsetChunkDecoder : SigmetAirmetChunkDecoder
    {
        private const string DirectionRegexPattern = @"(N|NNE|NE|ENE|E|ESE|SE|SSE|S|SSW|SW|WSW|W|WNW|NW|NNW)";
        private const string SpeedRegexPattern = @"(\d\d)";

        /// <summary>
        /// With one capture group per Delimiter, 7 is the direction, 9 the speed and 10 STNR. "MOV
        /// NE 15KMH" gives NE and 15, while STNR leaves 7 and 9 empty.
        /// </summary>
        private const int IndexOfDirection = 7;
        private const int IndexOfSpeed = 9;
        private const int IndexOfStnr = 10;

        public OffsetChunkDecoder()
            : base(
                false,
                ErrorCode.SigmetAirmetOffsetNotFound,
                new ChangePhenomenonIntensityChunkDecoder())
        {
        }

        protected override string GetBodyRegexString()
        {
            return 
                "^((.|\\n)*?)" 
                + Delimiter 
                + "((MOV" + Delimiter + DirectionRegexPattern + Delimiter + SpeedRegexPattern + "KMH)|(STNR))";
        }

        protected override SigmetAirmetChunkDecoder SetValues()
        {
            var offset = Result.DecodedInfo.Offset;

            offset.SetProperty("Direction", Groups[IndexOfDirection].Value);
            offset.SetProperty("Speed", Groups[IndexOfSpeed].Value);

            if (!string.IsNullOrEmpty(Groups[IndexOfStnr].Value))
                offset.IsSTNR = true;

            // Deferred as a lambda, so the checks see Result as it stands when Rules is run, not
            // as it is now.
            Rules.Add(() => OffsetRules.AllOffsetRules(Result, GroupMessage));

            return this;
        }
    }
}
