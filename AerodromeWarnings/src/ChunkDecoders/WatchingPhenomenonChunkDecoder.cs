/*
 * Reads FCST or OBS, optionally OBS AT followed by digits and Z, stores those digits and checks
 * them as HHmm; intensity follows, and a cancel message skips this step.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using AbstractParser;
using AbstractParser.ChunkDecoder;
using AbstractParser.Rules;
using AerodromeWarnings.Base;

// ReSharper disable once CheckNamespace
namespace AerodromeWarnings.ChunkDecoders
{
	/// <summary>
	/// Provides part of regex logic to handle watching phenomenon
	/// </summary>
	public class WatchingPhenomenonChunkDecoder : AerodromeWarningsChunkDecoderBase
	{
		/// <summary>
		/// Body group 5, the digits of AT ...Z; for FCST or a bare OBS it is unmatched and empty.
		/// </summary>
		private const int WatchingPhenomenonValueIndex = 7;
		
		/// <summary>
		/// Default constructor
		/// </summary>
		public WatchingPhenomenonChunkDecoder()
			: base(new IntensityChunkDecoder(), true, ErrorCode.InvalidAerodromeWatchingPhenomenon)
		{
			Rules.Add(() =>
			{
				var rule = Result.WatchingPhenomenonTime;
				// An empty time means there was no AT part, so the time rule is skipped.
				if (rule.Length > 0)
				{
					TimeRule.Rule(Result, GroupMessage, rule, "HHmm");
				}
			
			});
		}

		/// <inheritdoc />
		protected override string GetBodyRegexString()
		{
			return @"((FCST)|(OBS\b( AT (\d+)Z)?)) ?";
		}

		/// <inheritdoc />
		protected override AerodromeWarningsChunkDecoderBase SetValues(IList<Group> groups)
		{
			Result.WatchingPhenomenonTime = groups[WatchingPhenomenonValueIndex].Value;
			return this;
		}
	}
}
