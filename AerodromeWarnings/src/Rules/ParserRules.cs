using AbstractParser.Rules;

// ReSharper disable once CheckNamespace
namespace AerodromeWarnings.Rules
{
	/// <summary>
	/// Parser rules
	/// </summary>
	public static class ParserRules
	{
		/// <summary>
		/// Method to calculate all common rules
		/// </summary>
		/// <param name="result">Ref on the aerodrome forecast parser result</param>
		public static void AllRules(AerodromeWarningsParserResult result)
		{
			// Both the header and the correction flag must be set, else the cancel combination
			// cannot be judged.
			if (result.HeaderModel == null || result.IsCorrection == null)
			{
				return;
			}

			CommonRules.CancelCombinationRule(result, result.IsCorrection, result.HeaderModel.CorrectionMark);
		}
	}
}
