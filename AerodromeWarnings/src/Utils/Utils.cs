/*
 * Maps each chunk's invalid error code to its missing counterpart; the parser swaps an error to
 * the mapped code when its text is empty or only spaces and line breaks, which tells an absent
 * chunk from a malformed one.
 */
using System.Collections.Generic;
using AbstractParser;

namespace AerodromeWarnings.Utils
{
	public static class Utils
	{
		/// <summary>
		/// Contains possible groups errors replacements
		/// </summary>
		public static readonly Dictionary<ErrorCode, ErrorCode> GroupsErrorsPossibleReplacement = new Dictionary<ErrorCode, ErrorCode>
		{
			{
				ErrorCode.InvalidHeaderAerodromeWarnings,
				ErrorCode.MissingHeaderAerodromeWarnings
			},
			{
				ErrorCode.InvalidPointerLocationAerodromeBody,
				ErrorCode.MissingPointerLocationAerodromeBody
			},
			{
				ErrorCode.InvalidIdAerodromeBody,
				ErrorCode.MissingIdAerodromeBody
			},
			{
				ErrorCode.InvalidDateCreationAndPeriodAerodromeBody,
				ErrorCode.MissingDateCreationAndPeriodAerodromeBody
			},
			{
				ErrorCode.InvalidAerodromePhenomenon,
				ErrorCode.MissingAerodromePhenomenon
			},
			{
				ErrorCode.InvalidAerodromeWatchingPhenomenon,
				ErrorCode.MissingAerodromeWatchingPhenomenon
			}
		};
	}
}
