namespace Metar.Entity
{
    /// <summary>
    /// Remarks: QBB cloud height and QFE runway pressure as digits (empty when not given), and
    /// which obstructions are obscured.
    /// </summary>
    public sealed class Rmk
    {
        public string HeightOfClouds { get; set; }

        public string PressureOnRunway { get; set; }

        public bool MountainsClosed { get; set; }

        public bool MastClosed { get; set; }

        public bool ObstaclesClosed { get; set; }
    }
}
