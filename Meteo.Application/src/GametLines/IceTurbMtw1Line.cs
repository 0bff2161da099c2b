/*
 * Section-1 line with a severity, flags for in-cloud, in-precipitation and above, and a
 * flight-level range as strings.
 */
namespace Meteo.Application.GametLines
{
	public class IceTurbMtw1Line:GametSec1Line
	{
		public string Severity { get; set; }
		public bool InCloud { get; set; }
		public bool InPrecipitation { get; set; }
		public bool Above { get; set; }
		public string FlMin{ get; set; }
		public string FlMax{ get; set; }
	}
}
