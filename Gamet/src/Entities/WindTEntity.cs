/*
 * Models one wind and temperature group. The constructor stores each parsed piece, puts the period
 * bounds into Time.Range, and builds RawMessage from the full wind and temperature groups. The
 * nested WindTEntitySpecialModel adds a leading word and a settable WindRush, which the wind
 * decoder may overwrite from the surface wind along with direction and speed.
 */
using System;
using Gamet.Base;

namespace Gamet.Entities
{
    public class WindTEntity : BaseEntity, IHaveLocation
    {
        public WindTEntity(string height, string m, string windFullGroup, string windDirection, string windSpeed, string mps, string temperatureFullGroup, string temperaturePrefix, string temperatureStrValue, string periodStart, string periodEnd)
        {
            Height = height;
            M = m;
            WindFullGroup = windFullGroup;
            WindDirection = windDirection;
            WindSpeed = windSpeed;
            Mps = mps;
            TemperatureFullGroup = temperatureFullGroup;
            TemperaturePrefix = temperaturePrefix;
            TemperatureStrValue = temperatureStrValue;
            // Property initializers run before the constructor body, so Time already exists when
            // its range is written here.
            Time.Range.From = periodStart;
            Time.Range.To = periodEnd;
            // When both groups are empty, RawMessage is a single space.
            RawMessage = windFullGroup + " " + temperatureFullGroup;
        }

        public string Height { get; set; }

        public string M { get; set; }

        public string WindFullGroup { get; }

        public string WindDirection { get; set; }

        public string WindSpeed { get; set; }

        public string Mps { get; set; }

        public string TemperatureFullGroup { get; }

        public string TemperaturePrefix { get; }

        public string TemperatureStrValue { get; }

        /// <summary>
        /// An MS prefix makes the value negative and any other prefix keeps it positive: "MS02"
        /// gives -2 and "PS05" gives 5. int.Parse throws on an empty or non-numeric string, so read
        /// this only when digits were captured.
        /// </summary>
        public int TemperatureIntValue => TemperaturePrefix.Equals("MS") ? -1 * int.Parse(TemperatureStrValue) : int.Parse(TemperatureStrValue);

        public TimeModel Time { get; } = new TimeModel();

        public string RawMessage { get; set; } = "";
        public LocationModel Location { get; } = new LocationModel();

        public class WindTEntitySpecialModel : WindTEntity
        {
            public WindTEntitySpecialModel(string sfcWord, string height, string m, string windFullGroup, string windDirection, string windSpeed, string windRush, string mps, string temperatureFullGroup, string temperaturePrefix, string temperatureStrValue, string periodStart, string periodEnd) : base(height, m, windFullGroup, windDirection, windSpeed, mps, temperatureFullGroup, temperaturePrefix, temperatureStrValue, periodStart, periodEnd)
            {
                SfcWord = sfcWord;
                WindRush = windRush;
            }

            public string SfcWord { get; }

            public string WindRush { get; set; }
        }
    }
}
