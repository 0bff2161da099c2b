/*
 * Data holder for forecast position flags and a tropical cyclone coordinate.
 */
namespace SigmetAirmet.Entity
{
    public class ForecastLocation
    {
        public bool IsNoVaExp { get; set; }
        public bool IsTc { get; set; }
        public Coordinate CoordinateOfTc { get; set; } = new Coordinate();
    }
}
