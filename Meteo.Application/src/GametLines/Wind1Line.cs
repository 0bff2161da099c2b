/*
 * Extends GametSec1Line with wind direction, speed, gust and modifier, all as strings.
 */
namespace Meteo.Application.GametLines
{
    public class Wind1Line : GametSec1Line
    {
        public string WindDirection { get; set; }
        public string WindSpeed { get; set; }
        public string Gust { get; set; }
        public string WindModifier { get; set; }
    }
}
