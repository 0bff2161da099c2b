/*
 * Section-2 cloud line with the same string fields as the section-1 cloud line, plus an undefined
 * flag.
 */
namespace Meteo.Application.GametLines
{
	public class Cld2Line:GametSec2Line
	{
		public string CloudAmount { get; set; }
		public string CloudType { get; set; }
		public string MinHeight { get; set; }
		public string MaxHeight { get; set; }
		public string SurfaceType { get; set; }
		public bool IsUndefined { get; set; }
	}
}
