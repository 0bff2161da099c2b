using System.Collections.Generic;
using AbstractParser;

namespace AerodromeWarnings.Utils
{
	/// <summary>
	/// Maps each group not found error to its watch group counterpart; codes missing from the map
	/// are left as they are.
	/// </summary>
	public static class Utils
	{
		/// <summary>
		/// Contains possible groups errors replacements
		/// </summary>
		public static readonly Dictionary<ErrorCode, ErrorCode> GroupsErrorsPossibleReplacement = new Dictionary<ErrorCode, ErrorCode>
		{
			{
				ErrorCode.HeaderGroupIsNotFoundInMessage,
				ErrorCode.WatchGroupHeaderIsNotFoundInMessage
			},
			{
				ErrorCode.PointerGroupIsNotFoundInMessage,
				ErrorCode.WatchGroupPointerIsNotFoundInMessage
			},
			{
				ErrorCode.IdIsNotFound,
				ErrorCode.WatchGroupIdIsNotFoundInMessage
			},
			{
				ErrorCode.DateCreationAndPeriodGroupIsNotFoundInMessage,
				ErrorCode.WatchGroupDateCreationAndPeriodIsNotFoundInMessage
			},
			{
				ErrorCode.PhenomenaGroupIsNotFoundInMessage,
				ErrorCode.WatchGroupPhenomenaIsNotFoundInMessage
			},
			{
				ErrorCode.ForecastingGroupIsNotFoundInMessage,
				ErrorCode.WatchGroupForecastingIsNotFoundInMessage
			}
		};
	}
}
