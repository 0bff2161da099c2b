/*
 * Extends GametSec2Line with wind direction and gust, integer speed and height, a temperature text
 * with a sign flag, and child lines.
 */
using System.Collections.Generic;

namespace Meteo.Application.GametLines
{
    public class Wind2Line : GametSec2Line
    {
        public string WindDirection { get; set; }
        public int WindSpeed { get; set; }
        public string Gust { get; set; }
        public int Height { get; set; }

        /// <summary>
        /// Created together with the object and has no setter, so callers add to it rather than
        /// replace it.
        /// </summary>
        public List<Wind2Line> Childs { get; } = new List<Wind2Line>();

        public string TemperatureValue { get; set; }
        public bool IsTemperaturePositive { get; set; }
    }
}
