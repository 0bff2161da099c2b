/*
 * Extends GametSec2Line with a single Va string.
 */
namespace Meteo.Application.GametLines
{
    public class Va2Line : GametSec2Line
    {
        public string Va { get; set; }
    }
}
