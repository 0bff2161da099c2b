/*
 * Extends GametSec1Line with a single Sigmets string.
 */
namespace Meteo.Application.GametLines
{
    public class Sigmet1Line : GametSec1Line
    {
        public string Sigmets { get; set; }
    }
}
