using System;
using AbstractParser;
using AbstractParser.Extensions;
using AbstractParser.Rules;

// ReSharper disable once CheckNamespace
namespace AerodromeWarnings.Rules
{
	/// <summary>
	/// Provides forecast dates rules
	/// </summary>
	public static class DateRules
	{
		/// <summary>
		/// Longest allowed validity span, in hours.
		/// </summary>
		private const double CorrectRange = 24;

		/// <summary>
		/// Method to apply correct validation period rule
		/// </summary>
		/// <param name="result">Ref on the aerodrome warnings parser result</param>
		/// <param name="groupString">Group of string</param>
		/// <param name="forecast">Range of suitability</param>
		/// <param name="dateCreation">Date creation forecasting result</param>
		/// <param name="isFromWithPrevDay">The start may also fall on the previous day (a cancelled period)</param>
		public static void ForecastRule(AerodromeWarningsParserResult result, string groupString, Range<string> forecast, DateTime? dateCreation,
			bool isFromWithPrevDay = false)
		{
			var dateFrom = AbstractParser.Rules.DateRules.Rule(result, groupString, forecast.From);
			if (dateFrom != null)
			{
				if (dateCreation != null)
				{
					// When creation falls on a month's last day, a bound on day 1 belongs to the
					// next month. Example: created on 31 Jan, bound 01 is read as 1 Feb.
					var nextDay = dateCreation.Value.AddDays(1);
					if (nextDay.Day == 1)
					{
						if (dateFrom.Value.Day == 1)
						{
							dateFrom = dateFrom.Value.AddMonths(1);
						}
					}
				}

				AbstractParser.Rules.DateRules.DateTimeIsToday(result, groupString, dateFrom.Value, true, false, "", isFromWithPrevDay);
			}
			
			var dateTo = AbstractParser.Rules.DateRules.Rule(result, groupString, forecast.To);
			if (dateTo != null)
			{
				if (dateCreation != null)
				{
					var nextDay = dateCreation.Value.AddDays(1);
					if (nextDay.Day == 1)
					{
						if (dateTo.Value.Day == 1)
						{
							dateTo = dateTo.Value.AddMonths(1);
						}
					}
				}
				AbstractParser.Rules.DateRules.DateTimeIsToday(result, groupString, dateTo.Value, true);
			}

			var startForecast = forecast.From + "/" + forecast.To;

			// Span checks need both bounds; without them only the per bound errors above remain.
			if (dateFrom == null || dateTo == null)
			{
				return;
			}

			if (dateCreation != null)
			{
				var differenceBetweenCreationForecastAndFrom = dateCreation - dateFrom;
				
				// A creation time later than the validity start is an error; equal times pass.
				if (differenceBetweenCreationForecastAndFrom.Value.TotalHours > 0)
				{
					var index1 = result.RawMessage.CalculateIndex(groupString, result.DateCreationForecast);
					result.Errors.Add(new ErrorInfo(result.DateCreationForecast, index1, ErrorCode.DateCreationMoreThanForecastAerodrome));
				}
			}
			
			var differenceBetweenFromTo = dateTo - dateFrom;

			var diffInHours = differenceBetweenFromTo.Value.TotalHours;

			// Span must be 0 to 24 hours inclusive; a reversed range, with To before From, fails
			// as well.
			if (diffInHours <= CorrectRange && diffInHours >= 0)
			{
				return;
			}

			var index = result.RawMessage.CalculateIndex(groupString, startForecast);
			result.Errors.Add(new ErrorInfo(startForecast, index, ErrorCode.InvalidRangeForecastAerodrome));
		}
	}
}
