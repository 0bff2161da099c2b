using System.Collections.Generic;
using System.Text.RegularExpressions;
using AbstractParser;
using AbstractParser.ChunkDecoder;
using AbstractParser.Extensions;
using AerodromeWarnings.Base;
using AerodromeWarnings.Rules;

// ReSharper disable once CheckNamespace
namespace AerodromeWarnings.ChunkDecoders
{
	/// <summary>
	/// Provides cancel message body with regex and push it to handle chain that includes finish chunk
	/// </summary>
	public class CancelChunkDecoder : AerodromeWarningsChunkDecoderBase
	{
		private const int CancelNumberIndex = 3;
		private const int CancelForecastFromIndex = 4;
		private const int CancelForecastToIndex = 5;
		
		/// <summary>
		/// Default constructor
		/// </summary>
		public CancelChunkDecoder()
			: base(new FinishChunkDecoder(), false, ErrorCode.InvalidAerodromePhenomenon)
		{
		}

		/// <inheritdoc />
		protected override string GetBodyRegexString()
		{
			// Groups 1 to 3 here are read as indexes 3 to 5, so the base adds two leading groups.
			return @"CNL AD WRNG (\d+) (\d+)/(\d+)";
		}

		/// <inheritdoc />
		protected override AerodromeWarningsChunkDecoderBase SetValues(IList<Group> groups)
		{
			Result.CancelMessageNumber = groups[CancelNumberIndex].Value;
			Result.CancelValidity = new Range<string>
			{
				From = groups[CancelForecastFromIndex].Value,
				To = groups[CancelForecastToIndex].Value
			};
			
			// Cancel validity has no creation date, so the month rollover and creation checks are
			// skipped. The cancelled period may have started the previous day.
			Rules.Add(() => DateRules.ForecastRule(Result, GroupMessage, Result.CancelValidity, null, true));
			Rules.Add(() => IdRules.NumberRule(Result, GroupMessage, Result.CancelMessageNumber));
			Rules.Add(() => AbstractParser.Rules.CancelRules.CancelNumberCombinationRule(Result, GroupMessage, Result.MessageNumber, Result.CancelMessageNumber, Result.CancelValidity.From, Result.DateCreationForecast));
			Rules.Add(() => AbstractParser.Rules.CancelRules.CancelRangeCombinationRule(Result, GroupMessage, Result.Validity, Result.CancelValidity));

			// A successful cancel parse clears the phenomenon not found error left by the failed
			// attempt.
			if (Result.LastErrorInfo != null && Result.LastErrorInfo.Code == ErrorCode.InvalidAerodromePhenomenon)
			{
				Result.LastErrorInfo = null;
			}
			
			return this;
		}
	}
}
