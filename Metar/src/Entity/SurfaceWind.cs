namespace Metar.Entity
{
    /// <summary>
    /// Wind fields stay as raw text; DescriptorOfBigSpeed marks the "P" prefix for speeds above the
    /// coded maximum. MeanDirection is empty for VRB.
    /// </summary>
    public sealed class SurfaceWind
    {
        public string FullGroup { get; set; } = string.Empty;

        public string MeanDirection { get; set; }

        public bool VariableDirection { get; set; }

        public string MeanSpeed { get; set; }

        public string SpeedUnit { get; set; }

        public string SpeedVariations { get; set; }

        public bool DescriptorOfBigSpeed { get; set; }

        /// <summary>
        /// Minimum at index 0 and maximum at index 1; null when no variation group is given.
        /// </summary>
        public string[] DirectionVariations { get; private set; }

        public void SetDirectionVariations(string minDirection, string maxDirection)
        {
            DirectionVariations = new[] { minDirection, maxDirection };
        }
    }
}
