using System.Collections.Generic;

namespace Metar.Entity
{
    /// <summary>
    /// One weather group; intensity and descriptor are empty strings when not given.
    /// </summary>
    public sealed class WeatherPhenomenon
    {
        public string FullGroup { get; set; } = string.Empty;

        public List<string> Phenomena { get; set; } = new List<string>();

        public string IntensityProximity { get; set; } = string.Empty;

        public string Descriptor { get; set; } = string.Empty;
    }
}
