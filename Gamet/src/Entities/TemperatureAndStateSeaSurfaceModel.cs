/*
 * Entity with two strings, Temperature and Height, and no location or time.
 */
using Gamet.Base;

namespace Gamet.Entities
{
    public class TemperatureAndStateSeaSurfaceModel : BaseEntity
    {
        public string Temperature { get; set; }
        public string Height { get; set; }
    }
}
