/*
 * Reads the forecast position group, which is either "NO VA EXP" or a cyclone centre such as "TC
 * CENTRE PSN N1030 E12010", and sets the matching flag on Result.DecodedInfo.ForecastLocation.
 */
using AbstractParser.ChunkDecoder;
using SigmetAirmet.ChunkDecoders.Base;
using SigmetAirmet.ChunkDecoders.SecondString.AirmetDecoders;
using SigmetAirmet.Entity;
using SigmetAirmet.Extensions;
using SigmetAirmet.ParserResult;

namespace SigmetAirmet.ChunkDecoders.SecondString.SigmetDecoders
{
    public class ForecastLocationChunkDecoder : SigmetAirmetChunkDecoder
    {
        private const string VolcanoCloudRegexPattern = "(NO VA EXP)";

        /// <summary>
        /// Latitude has two or four digits, longitude three or five, and only N and E are accepted.
        /// </summary>
        private const string CentreTcGroupRegexPattern =
            "(TC CENTRE PSN N(\\d\\d(\\d\\d)?) E(\\d\\d\\d(\\d\\d)?))";

        /// <summary>
        /// Group 4 holds whichever alternative matched; groups 7 and 9 are the N and E digits of
        /// the cyclone branch.
        /// </summary>
        private const int IndexOfDescriptor = 4;
        private const int IndexOfCoordinateN = 7;
        private const int IndexOfCoordinateE = 9;

        public ForecastLocationChunkDecoder() : base(false, new FinishChunkDecoder())
        {
        }

        protected override string GetBodyRegexString()
        {
            return "^((.|\\n)*?)( |\n|\r)(" + VolcanoCloudRegexPattern + "|" +
                   CentreTcGroupRegexPattern + ")";
        }

        protected override SigmetAirmetChunkDecoder SetValues()
        {
            var forecastLocation = Result.DecodedInfo.ForecastLocation;
            // Only the "NO VA EXP" branch contains "VA", so this check tells the two branches
            // apart.
            if (Groups[IndexOfDescriptor].Value.Contains("VA"))
            {
                forecastLocation.IsNoVaExp = true;
                return this;
            }

            forecastLocation.IsTc = true;
            var coordinate = new Coordinate();
            // For "TC CENTRE PSN N1030 E12010", NValue gets "1030" and EValue gets "12010".
            coordinate.SetProperty(nameof(Coordinate.NValue), Groups[IndexOfCoordinateN].Value);
            coordinate.SetProperty(nameof(Coordinate.EValue), Groups[IndexOfCoordinateE].Value);
            forecastLocation.CoordinateOfTc = coordinate;
            return this;
        }
    }
}
