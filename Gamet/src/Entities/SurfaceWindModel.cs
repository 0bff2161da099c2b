/*
 * Surface-wind entry with direction, speed and WindRush as strings, an IsLca flag defaulting to
 * false, fixed Location and Time objects and the source text.
 */
using Gamet.Base;

namespace Gamet.Entities
{
    public class SurfaceWindModel : BaseEntity, IHaveLocation, IHaveTime
    {
        public LocationModel Location { get; } = new LocationModel();
        
        public TimeModel Time { get; } = new TimeModel();

        public bool IsLca { get; set; } = false;
        public string WindDirection { get; set; }
        public string WindSpeed { get; set; }
        public string WindRush { get; set; }
        public string RawMessage { get; set; } = "";
    }
}
