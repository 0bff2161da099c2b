/*
 * Extends GametSec2Line with an hour, a pressure type and an integer value, and a movement flag
 * with direction, speed and intensity change. It also holds an undefined flag, latitude and
 * longitude as degree and minute strings with a longitude direction, and a word list.
 */
using System.Collections.Generic;

namespace Meteo.Application.GametLines
{
    public class Psys2Line : GametSec2Line
    {
        public string UtcHour { get; set; }
        public string PressureType { get; set; }
        public int PressureValue { get; set; }
        public bool IsMoving { get; set; }
        public string MovingDirection { get; set; }
        public string MovingSpeed { get; set; }
        public string ExpectedIntensityChange { get; set; }
        public bool IsNotDefined { get; set; }
        public string LatitudeDegree { get; set; }
        public string LatitudeMinute { get; set; }
        public string LongitudeDegree { get; set; }
        public string LongitudeMinute { get; set; }
        public string LongitudeDirection { get; set; }
        public List<string> Words { get; set; }
    }
}
