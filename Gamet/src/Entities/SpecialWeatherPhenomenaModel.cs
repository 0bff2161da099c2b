/*
 * Special-phenomena entry combining body text with fixed Location and Time objects, so it serves
 * all three interfaces; RawMessage starts empty.
 */
using Gamet.Base;

namespace Gamet.Entities
{
    public class SpecialWeatherPhenomenaModel : BaseEntity, IHaveLocation, IHaveTime,IHaveOnlyBody
    {
        public LocationModel Location { get; } = new LocationModel();
        
        public TimeModel Time { get; } = new TimeModel();
        
        public string Body { get; set; }
        public string RawMessage { get; set; } = "";
    }
}
