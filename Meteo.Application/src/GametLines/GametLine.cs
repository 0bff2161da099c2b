/*
 * Base record shared by the GAMET line types: hour range, direction, place degrees and minutes,
 * sector, area, word lists and layout flags.
 */
using System.Collections.Generic;

namespace Meteo.Application.GametLines
{
	public class GametLine
	{

		/// <summary>
		/// Places and ParsedWords start as empty lists; AllWords stays null until it is assigned.
		/// </summary>
		public GametLine()
		{
			Places = new List<string>();
			ParsedWords = new List<string>();
		}

		public string HourFrom { get; set; }
		public string HourTo { get; set; }
		public string Direction { get; set; }
		public string DegreeDirection { get; set; }

		public int PlaceDegree{ get; set; }
		public int PlaceMinutes{ get; set; }

		public string Sect{ get; set; }
		public string Area{ get; set; }

		public List<string> Places{ get; set; }
		public List<string> AllWords{ get; set; }
		public List<string> ParsedWords{ get; set; }
		public bool IsLocal{ get; set; }

		public bool NewLineAfter{ get; set; }
	}
}
