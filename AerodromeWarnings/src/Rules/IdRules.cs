using AbstractParser;
using AbstractParser.Extensions;

namespace AerodromeWarnings.Rules
{
	/// <summary>
	/// Provides parts of rules
	/// </summary>
	public static class IdRules
	{
		private const int ValidMinNumberLength = 1;
		private const int ValidMaxNumberLength = 2;

		/// <summary>
		/// Notams number rule
		/// </summary>
		/// <param name="aerodromeWarningsParserResult">Aerodrome warnings parser result</param>
		/// <param name="groupString">Current parser string</param>
		/// <param name="number">Number</param>
		public static void NumberRule(AerodromeWarningsParserResult aerodromeWarningsParserResult, string groupString, string number)
		{
			var index = aerodromeWarningsParserResult.RawMessage.CalculateIndex(groupString, number);
			// Only the first number checked (the message's own, not a cancelled one) stores its position
			// and length, even when it turns out to be invalid.
			if (!aerodromeWarningsParserResult.Returns.IdPosition.HasValue)
			{
				aerodromeWarningsParserResult.Returns.IdLength = number.Length;
				aerodromeWarningsParserResult.Returns.IdPosition = index;
			}
				
			// One or two characters are accepted; an empty number is reported too.
			if (number.Length == ValidMinNumberLength || number.Length == ValidMaxNumberLength)
			{
				return;
			}
			aerodromeWarningsParserResult.Errors.Add(new ErrorInfo(number, index, ErrorCode.InvalidAerodromeNumber));
		}
	}
}
