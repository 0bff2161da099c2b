/*
 * Matches the AIRMET header group of WA, RA and two digits, e.g. WARA31, after any leading text,
 * for the shared base decoder to split into type, country and bulletin.
 */
using SigmetAirmet.ChunkDecoders.Header.GeneralDecoders;

namespace SigmetAirmet.ChunkDecoders.Header.AirmetDecoders
{
    public class AirmetTypeCountryBulletinChunkDecoder : TypeCountryBulletinBaseChunkDecoder
    {
        private const string TypeRegexPattern = @"(WA)";
        private const string CountryRegexPattern = @"(RA)";
        private const string BulletinRegexPattern = @"(\d\d)";

        protected override string GetBodyRegexString()
        {
            return $@"^((.|\n)*?){TypeRegexPattern}{CountryRegexPattern}{BulletinRegexPattern}";
        }
    }
}
