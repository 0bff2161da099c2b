/*
 * Data holders for a decoded phenomenon description: the phenomenon code and its descriptors,
 * names, surface wind, cloud bounds, visibility and a coordinate.
 */
using System.Collections.Generic;

namespace SigmetAirmet.Entity
{
    public class DescriptionPhenomenon
    {
        /// <summary>
        /// Raw text of the whole description; rule code finds the error position in the message by
        /// this text.
        /// </summary>
        public string FullGroup { get; set; } = string.Empty;
        public string Phenomenon { get; set; } = string.Empty;
        public List<string> DescriptorOfPhenomenon { get; set; } = new List<string>();
        public string VolcanoName { get; set; } = string.Empty;
        public string CycloneName { get; set; } = string.Empty;
        public SfcWind Wind { get; set; } = new SfcWind();
        public Cloudiness Cloudiness { get; set; } = new Cloudiness();
        public string VisibilityValue { get; set; }
        public bool IceWithFzra { get; set; }
        public Coordinate Coordinate { get; set; }
        /// <summary>
        /// Together with a phenomenon of "VA", decides in the combination rules whether a SIGMET
        /// fits its header type.
        /// </summary>
        public bool IsEruption { get; set; }
    }

    public class SfcWind
    {
        public string Direction { get; set; }
        public string WindGust { get; set; }
        public string Speed { get; set; }
        public string FullGroup { get; set; }
    }

    public class Cloudiness
    {
        public bool IsAGLUp { get; set; }
        public bool IsAMSLUp { get; set; }
        public bool IsABVUp { get; set; }
        public bool IsSFCDown { get; set; }
        public int HeightValueUp { get; set; }
        public int HeightValueDown { get; set; }
    }
}
