/*
 * Data holder for a section-1 cloud line: amount, type, height range and surface type, all as
 * strings.
 */
namespace Meteo.Application.GametLines
{
	public class Cld1Line:GametSec1Line
	{
		public string CloudAmount { get; set; }
		public string CloudType { get; set; }
		public string MinHeight { get; set; }
		public string MaxHeight { get; set; }
		public string SurfaceType { get; set; }
	}
}
