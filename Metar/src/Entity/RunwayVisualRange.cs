namespace Metar.Entity
{
    /// <summary>
    /// One RVR group, e.g. R24L/P1500U; parts not given are empty strings.
    /// </summary>
    public sealed class RunwayVisualRange
    {
        public string FullRunwayGroup { get; set; }

        public string Runway { get; set; }

        public string LocationRunway { get; set; }

        public string VisualRangeLimitDescriptor { get; set; }

        public string VisualRange { get; set; }

        public string PastTendency { get; set; }
    }
}
