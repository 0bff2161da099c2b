namespace Metar.Entity
{
    /// <summary>
    /// State of the runway group, e.g. R24/451293; parts not given stay null.
    /// </summary>
    public sealed class RunwayState
    {
        public string Runway { get; set; }

        public string Scurf { get; set; }

        public string PollutionLevel { get; set; }

        public string HeightScurf { get; set; }

        public string Adhesion { get; set; }

        public bool SnowClosed { get; set; }

        public bool CLRD { get; set; }
    }
}
