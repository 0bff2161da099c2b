/*
 * Extends GametSec2Line with an integer temperature and an integer Hgt.
 */
namespace Meteo.Application.GametLines
{
    public class Sea2Line : GametSec2Line
    {
        public int Temperature { get; set; }
        public int Hgt { get; set; }
    }
}
