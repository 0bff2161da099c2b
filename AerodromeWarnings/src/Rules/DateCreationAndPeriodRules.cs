using AbstractParser.Rules;

// ReSharper disable once CheckNamespace
namespace AerodromeWarnings.Rules
{
	/// <summary>
	/// Provides part of date creation and period of validity rules
	/// </summary>
	public static class DateCreationAndPeriodRules
	{
		/// <summary>
		/// Receive all rules
		/// </summary>
		/// <param name="result">Ref on the aerodrome warnings parser result</param>
		/// <param name="groupString">Group of string</param>
		public static void AllRules(AerodromeWarningsParserResult result, string groupString)
		{
			// Creation date is parsed from the validity group, not the header; the today check
			// runs only when parsing succeeded.
			var currentDateCreation =
				AbstractParser.Rules.DateRules.Rule(result, groupString, result.DateCreationForecast);

			if (currentDateCreation != null)
			{
				AbstractParser.Rules.DateRules.DateTimeIsToday(result, groupString, currentDateCreation.Value);
			}

			// Validity is checked even when the creation date failed to parse, passing null.
			DateRules.ForecastRule(result, groupString, result.Validity, currentDateCreation);
		}
	}
}
