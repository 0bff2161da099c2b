/*
 * Holds one forecast temperature group as strings: its kind, value, day and hour.
 */
namespace Taf.Entity
{
    public class Temperature
    {
        public string Type { get; set; }

        public string TemperatureValue { get; set; }

        public string Day { get; set; }

        public string Hour { get; set; }
    }
}
