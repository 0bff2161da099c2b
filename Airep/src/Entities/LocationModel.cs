/*
 * Immutable holder for the latitude, the letters between, and the longitude, kept as raw strings
 * that LocationRules parses.
 */
namespace Airep.Entities
{
    public class LocationModel
    {
        public string Latitude { get; }
        public string EChar { get; }
        public string Longitude { get; }

        public LocationModel(string latitude, string eChar, string longitude)
        {
            Latitude = latitude;
            EChar = eChar;
            Longitude = longitude;
        }
    }
}
