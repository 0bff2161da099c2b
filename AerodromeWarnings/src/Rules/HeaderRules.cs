/*
 * Validates the parsed header: stray text before it, the type against an allowed list, the number
 * range, the communication centre, the creation date, and the correction mark when one is present.
 * Each failing check here adds an error located through its text and the group string, and the
 * parse goes on.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using AbstractParser;
using AbstractParser.Extensions;
using AbstractParser.Rules;

// ReSharper disable once CheckNamespace
namespace AerodromeWarnings.Rules
{
	/// <summary>
	/// Provides aerodrome warnings header rules
	/// </summary>
	public static class HeaderRules
	{
		/// <summary>
		/// A valid header number has exactly two digits and lies between 10 and 29 inclusive; e.g.
		/// 09 fails the range and 5 the length.
		/// </summary>
		private const int NumberCorrectLength = 2;
		private const int NumberLowBoundary = 10;
		private const int NumberTopBoundary = 29;
		private const int IdCorrectionCorrectLength = 3;
		
		private static readonly ICollection<string> PossibleCountryPointers = new List<string>
		{
			"ВБРА"
		};

		/// <summary>
		/// Receive all rules
		/// </summary>
		/// <param name="result">Ref on the aerodrome forecast parser result</param>
		/// <param name="groupString">Group of string</param>
		public static void AllRules(AerodromeWarningsParserResult result, string groupString)
		{
			CheckExtraSymbolsInStartOfMessage(result, groupString);
			TypeRule(result, groupString);
			NumberRule(result, groupString);
			CommonRules.CenterCommunicationRule(result, groupString, result.HeaderModel.CenterCommunication);

			var dateCreation = AbstractParser.Rules.DateRules.Rule(result, groupString, result.HeaderModel.DateCreation);

			if (dateCreation != null)
			{
				AbstractParser.Rules.DateRules.DateTimeIsToday(result, groupString, dateCreation.Value);
			}

			// The mark is optional, so an empty or blank one is not checked.
			if (string.IsNullOrWhiteSpace(result.HeaderModel.CorrectionMark))
			{
				return;
			}

			IdCorrection(result, groupString);
		}

		private static void CheckExtraSymbolsInStartOfMessage(AerodromeWarningsParserResult result, string groupString)
		{
			var rawStringMessage = result.RawMessage;
			// Stray text is whatever precedes the first occurrence of the header type; there is
			// none when the type sits at index 0.
			var rawMessageFirstIndex = rawStringMessage.IndexOf(result.HeaderModel.Type, System.StringComparison.Ordinal);
			if (rawMessageFirstIndex == 0)
			{
				return;
			}

			// Messages that carry the ZCZC start marker, in Latin or Cyrillic letters, are not
			// checked here.
			if (rawStringMessage.Contains("ZCZC") || rawStringMessage.Contains("ЗЦЗЦ"))
			{
				return;
			}
			
			var fragment = rawStringMessage.Substring(0, rawMessageFirstIndex);

			// Leading text of only whitespace, such as a blank line, is allowed.
			if (fragment.Trim().Length == 0)
			{
				return;
			}

			var index = result.RawMessage.CalculateIndex(groupString, fragment);
			result.Errors.Add(new ErrorInfo(fragment, index, ErrorCode.ExtraSymbolsInStartOfMessage));
		}

		private static void TypeRule(AerodromeWarningsParserResult result, string groupString)
		{
			var type = result.HeaderModel.Type;
			
			if (PossibleCountryPointers.Contains(type))
			{
				return;
			}

			var index = result.RawMessage.CalculateIndex(groupString, type);
			result.Errors.Add(new ErrorInfo(type, index, ErrorCode.InvalidTypeHeaderAerodrome));
		}

		private static void NumberRule(AerodromeWarningsParserResult result, string groupString)
		{
			var number = result.HeaderModel.Number;
			// The header pattern leaves only digits in Number; a leading zero still counts toward
			// the length.
			var numberToInt = int.Parse(number);
			
			bool CorrectNumber() => number.Length == NumberCorrectLength && numberToInt >= NumberLowBoundary
			                                                             && numberToInt <= NumberTopBoundary;

			if (CorrectNumber())
			{
				return;
			}

			var index = result.RawMessage.CalculateIndex(groupString, number);
			result.Errors.Add(new ErrorInfo(number, index, ErrorCode.InvalidNumberHeaderAerodrome));
		}

		private static void IdCorrection(AerodromeWarningsParserResult result, string groupString)
		{
			var idCorrection = result.HeaderModel.CorrectionMark;
			
			bool IsValidIdCorrection()
			{
				if (idCorrection.Length != IdCorrectionCorrectLength)
				{
					return false;
				}

				// With the length fixed at three, the unanchored pattern must cover the whole
				// mark: ЦЦ and then one non-digit character.
				var regex = new Regex("ЦЦ\\D");
				var isMatch = regex.IsMatch(idCorrection);

				return isMatch;
			}

			if (IsValidIdCorrection())
			{
				return;
			}

			var index = result.RawMessage.CalculateIndex(groupString, idCorrection);
			result.Errors.Add(new ErrorInfo(idCorrection, index, ErrorCode.InvalidAerodromeIdCorrection));
		}
	}
}
