/*
 * Extends GametSec1Line with cloud type, minimum and maximum heights and surface type, all kept as
 * strings.
 */
namespace Meteo.Application.GametLines
{
    public class Obsc1Line : GametSec1Line
    {
        public string CloudType { get; set; }
        public string MinHeight { get; set; }
        public string MaxHeight { get; set; }
        public string SurfaceType { get; set; }
    }
}
