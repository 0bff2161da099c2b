/*
 * Matches the SIGMET header group for the shared base decoder: a type of WS, WV or WC, a country
 * of RS or RA, and two digits, e.g. WSRS31.
 */
using SigmetAirmet.ChunkDecoders.Header.GeneralDecoders;
using SigmetAirmet.ChunkDecoders.SecondString.AirmetDecoders;

namespace SigmetAirmet.ChunkDecoders.Header.SigmetDecoders
{
    public class SigmetTypeCountryBulletinChunkDecoder : TypeCountryBulletinBaseChunkDecoder
    {
        private const string TypeRegexPattern = @"(WS|WV|WC)";
        private const string CountryRegexPattern = @"(RS|RA)";
        private const string BulletinRegexPattern = @"(\d\d)";

        protected override string GetBodyRegexString()
        {
            return $@"^((.|\n)*?){TypeRegexPattern}{CountryRegexPattern}{BulletinRegexPattern}";
        }
    }
}
