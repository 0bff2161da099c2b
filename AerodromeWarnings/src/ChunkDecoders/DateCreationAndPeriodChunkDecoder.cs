using System.Collections.Generic;
using System.Text.RegularExpressions;
using AbstractParser;
using AerodromeWarnings.Base;
using AerodromeWarnings.Rules;

namespace AerodromeWarnings.ChunkDecoders
{
	/// <summary>
	/// Provides date creation and period of validity forecast body with regex and push it to handle chain that includes
	/// handling of weather phenomenon
	/// </summary>
	public class DateCreationAndPeriodChunkDecoder : AerodromeWarningsChunkDecoderBase
	{
		private const int DateCreationIndex = 3;
		private const int PeriodFromIndex = 4;
		private const int PeriodToIndex = 5;
		
		/// <summary>
		/// Default constructor
		/// </summary>
		public DateCreationAndPeriodChunkDecoder()
			: base(new PhenomenonChunkDecoder(), true, ErrorCode.InvalidDateCreationAndPeriodAerodromeBody)
		{
			// The rule is queued here and runs after SetValues has filled the dates it reads.
			Rules.Add(() => DateCreationAndPeriodRules.AllRules(Result, GroupMessage));
		}

		/// <inheritdoc />
		protected override string GetBodyRegexString()
		{
			// First number is the creation time; the pair after VALID is the validity range.
			return @"(\d+) VALID (\d+)/(\d+) ?\r?\n?";
		}

		/// <inheritdoc />
		protected override AerodromeWarningsChunkDecoderBase SetValues(IList<Group> groups)
		{
			Result.DateCreationForecast = groups[DateCreationIndex].Value;
			Result.Validity.From = groups[PeriodFromIndex].Value;
			Result.Validity.To = groups[PeriodToIndex].Value;

			return this;
		}
	}
}
