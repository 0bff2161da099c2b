/*
 * Extends GametSec1Line with the Sigwx and SigwxCriteria strings.
 */
namespace Meteo.Application.GametLines
{
    public class Sigwx1Line : GametSec1Line
    {
        public string SigwxCriteria { get; set; }
        public string Sigwx { get; set; }
    }
}
