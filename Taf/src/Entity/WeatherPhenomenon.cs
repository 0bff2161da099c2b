/*
 * Holds one weather group: its raw text, intensity or proximity, descriptor and list of weather
 * codes. The weather rules skip a group when IsNsw is set. Phenomena starts as an empty list, so
 * the rules can loop over it without a null check.
 */
using System.Collections.Generic;

namespace Taf.Entity
{
    public sealed class WeatherPhenomenon
    {
        public string FullGroup { get; set; }

        public bool IsNsw { get; set; }

        public List<string> Phenomena { get; set; } = new List<string>();

        public string IntensityProximity { get; set; }

        public string Descriptor { get; set; }

        public bool Equals(WeatherPhenomenon p) =>
            IsNsw == p.IsNsw &&
            IntensityProximity == p.IntensityProximity &&
            Descriptor == p.Descriptor &&
            Phenomena == p.Phenomena;
    }
}
