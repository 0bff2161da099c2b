/*
 * Data holder for a direction, an integer speed and the IsSTNR flag.
 */
namespace SigmetAirmet.Entity
{
    public class Offset
    {
        public string Direction { get; set; }
        public int Speed { get; set; }
        public bool IsSTNR { get; set; }
    }
}
