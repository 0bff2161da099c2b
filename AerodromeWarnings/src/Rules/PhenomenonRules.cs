/*
 * Checks the numbers held in PhenomenonModel: the wind direction, speed against maximum, MS
 * against MNM and PS against MAX. Each check runs only when its optional group was captured, which
 * an empty string from an unmatched group rules out. Errors point at text rebuilt as it appears in
 * the message.
 */
using AbstractParser;
using AbstractParser.Extensions;
using AbstractParser.Rules;

// ReSharper disable once CheckNamespace
namespace AerodromeWarnings.Rules
{
	/// <summary>
	/// Provides weather phenomenon rules
	/// </summary>
	public static class PhenomenonRules
	{
		private const int MinPossibleDifference = 5;
		private const int MinBottomBoundaryForBothSpeeds = 15;
		
		/// <summary>
		/// Method to get all weather phenomenon rules
		/// </summary>
		/// <param name="result">Ref on the aerodrome warnings parser result</param>
		/// <param name="groupString">Group of string</param>
		public static void AllRules(AerodromeWarningsParserResult result, string groupString)
		{
			if (result.PhenomenonModel.WindDestination.Length > 0)
			{
				WindRules.WindDirectionRule(result, groupString, result.PhenomenonModel.WindDestination);
			}
			
			if (result.PhenomenonModel.WindMaxSpeed.Length > 0)
			{
				WindMaxRule(result, groupString, result.PhenomenonModel.WindMaxSpeed, result.PhenomenonModel.WindSpeed);
			}
			
			// MNM and MS come from the same option, so a present MNM means MS is present too; the
			// same holds for MAX and PS.
			if (result.PhenomenonModel.Mnm.Length > 0)
			{
				MsAndMnmRule(result, groupString, result.PhenomenonModel.Ms, result.PhenomenonModel.Mnm);
			}
			
			if (result.PhenomenonModel.Max.Length > 0)
			{
				PsAndMaxRule(result, groupString, result.PhenomenonModel.Ps, result.PhenomenonModel.Max);
			}
		}

		private static void WindMaxRule(ParserResult result, string groupString, string windMaxSpeed, string windSpeed)
		{
			// Rebuilt as in the message, e.g. 15MPS MAX25, so CalculateIndex can find it.
			var text = $"{windSpeed}MPS MAX{windMaxSpeed}";
			var index = result.RawMessage.CalculateIndex(groupString, text);

			var windSpeedToInt = int.Parse(windSpeed);
			var windMaxSpeedToInt = int.Parse(windMaxSpeed);

			// Checks stop at the first failure: speed above max, then a gap under 5, then both
			// speeds under 15. E.g. 12 and 16 give a gap of 4, so InvalidWindAndRush; 8 and 14
			// pass the gap but both are under 15; 10 and 15 pass all.
			if (windSpeedToInt > windMaxSpeedToInt)
			{
				result.Errors.Add(new ErrorInfo(text, index, ErrorCode.WindSpeedMoreThanMaxWindSpeedPhenomenonValue));

				return;
			}
			
			if (windMaxSpeedToInt - windSpeedToInt < MinPossibleDifference)
			{
				result.Errors.Add(new ErrorInfo(text, index, ErrorCode.InvalidWindAndRush));
				return;
			}

			if (windMaxSpeedToInt < MinBottomBoundaryForBothSpeeds && windSpeedToInt < MinBottomBoundaryForBothSpeeds)
			{
				result.Errors.Add(new ErrorInfo(text, index, ErrorCode.SurfaceWindSpeedAndRushWindLessThan15));
			}
		}
		
		private static void MsAndMnmRule(ParserResult result, string groupString, string ms, string mnm)
		{
			// Equal values pass; only MS above MNM is an error.
			if (int.Parse(ms) <= int.Parse(mnm))
			{
				return;
			}
			
			var text = $"MS{ms} DEG MNM{mnm}";
			
			var index = result.RawMessage.CalculateIndex(groupString, text);
			result.Errors.Add(new ErrorInfo(text, index, ErrorCode.MsMoreThanMnmPhenomenonValue));
		}
		
		private static void PsAndMaxRule(ParserResult result, string groupString, string ps, string max)
		{
			if (int.Parse(ps) <= int.Parse(max))
			{
				return;
			}
			
			// Error text is written as in the message, e.g. "PS35 DEG MAX30", so it can be located.
			var text = $"PS{ps} DEG MAX{max}";
			
			var index = result.RawMessage.CalculateIndex(groupString, text);
			result.Errors.Add(new ErrorInfo(text, index, ErrorCode.PsMoreThanMaxPhenomenonValue));
		}
	}
}
