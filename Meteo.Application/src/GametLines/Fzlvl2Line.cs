/*
 * Section-2 line holding a height as text, its surface type, an above flag and a not-defined flag.
 */
namespace Meteo.Application.GametLines
{
	public class Fzlvl2Line:GametSec2Line
	{
		public bool IsAbove { get; set; }
		public string Height { get; set; }
		public string SurfaceType { get; set; }
		public bool IsNotDefined { get; set; }
	}
}
