/*
 * Holds a parsed wind group as raw strings and flags, which SurfaceWindRules reads and checks.
 */
namespace Taf.Entity
{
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
        /// FullGroup is left out, so two winds with the same parts but different raw text compare
        /// equal. A null argument gives false.
        /// </summary>
        public bool Equals(SurfaceWind l) =>
            l != null &&
            MeanDirection == l.MeanDirection &&
            VariableDirection == l.VariableDirection &&
            MeanSpeed == l.MeanSpeed &&
            SpeedUnit == l.SpeedUnit &&
            SpeedVariations == l.SpeedVariations &&
            DescriptorOfBigSpeed == l.DescriptorOfBigSpeed;
    }
}
