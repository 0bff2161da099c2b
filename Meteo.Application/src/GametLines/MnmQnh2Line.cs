/*
 * Section-2 line holding two pressure strings, Hpa and Hg.
 */
namespace Meteo.Application.GametLines
{
	public class MnmQnh2Line:GametSec2Line
	{
		public string Hpa { get; set; }
		public string Hg { get; set; }
	}
}
