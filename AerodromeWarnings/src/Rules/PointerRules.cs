using AbstractParser.Rules;

// ReSharper disable once CheckNamespace
namespace AerodromeWarnings.Rules
{
	/// <summary>
	/// Provides PointerRules
	/// </summary>
	public static class PointerRules
	{
		/// <summary>
		/// Get all rule about pointer (Now, equal rules from extensions parsers)
		/// </summary>
		/// <param name="result">Ref on the aerodrome warnings parser result</param>
		/// <param name="groupString">Group of string</param>
		public static void AllRules(AerodromeWarningsParserResult result, string groupString)
		{
			// Without a header there is no number or centre to compare the location against.
			if (result.HeaderModel == null)
			{
				return;
			}
			
			CommonRules.IcaoRule(result, groupString, result.HeaderModel.Number, result.HeaderModel.CenterCommunication, result.IndexIcao);
		}
	}
}
