using System.Collections.Generic;
using AbstractParser;
using AbstractParser.Extensions;
using AbstractParser.Interfaces;
using AerodromeWarnings.Entities;

// ReSharper disable once CheckNamespace
namespace AerodromeWarnings
{
	/// <summary>
	/// Influence of operations which is carried out on the main airports of Russia
	/// </summary>
	public class AerodromeWarningsParserResult : ParserResult, ISpecificForecast, IHaveValidity, ICanHaveCancelMessage, IHaveMessageNumber, IHaveCorrectionMark
	{
		/// <summary>
		/// The marker text "AD WRNG" is what the message number search looks for.
		/// </summary>
		public AerodromeWarningsParserResult(string rawMessage)
		{
			StringToFindMessageNumber = "AD WRNG";
			
			Validity = new Range<string>();

			RawMessage = rawMessage;
			
			// "WB" is always an accepted name type; a configured pattern key, if found, is added
			// after it.
			PossibleNameType = new List<string> { "WB" };

			var weatherPattern = this.TryGetAerodromeWarningsPatternRule();
			if (weatherPattern != null)
			{
				PossibleNameType.Add(weatherPattern.Key);
			}
		}

		/// <inheritdoc />
		public string MessageNumber { get; set; }

		/// <inheritdoc />
		public string StringToFindMessageNumber { get; }

		/// <inheritdoc />
		public Range<string> Validity { get; }

		/// <inheritdoc />
		public string CancelMessageNumber { get; set; }

		/// <inheritdoc />
		public Range<string> CancelValidity { get; set; }

		/// <summary>
		/// Header parser result model
		/// </summary>
		public HeaderModel HeaderModel { get; set; }

		/// <inheritdoc />
		public string HeaderCorrectionMark => HeaderModel.CorrectionMark;

		/// <inheritdoc />
		public string StringToFindCorrectionMark =>
			$"{HeaderModel.Type}{HeaderModel.Number} {HeaderModel.CenterCommunication} {HeaderModel.DateCreation}";

		/// <summary>
		/// Flag determines type of message
		/// </summary>
		public string IsCorrection { get; set; }

		/// <summary>
		/// String includes date creation
		/// </summary>
		public string DateCreationForecast { get; set; }
		
		/// <summary>
		/// Weather phenomenon model
		/// </summary>
		public PhenomenonModel PhenomenonModel { get; set; }
		
		/// <summary>
		/// Forecasting time of the watching phenomenon
		/// </summary>
		public string WatchingPhenomenonTime { get; set; }
		
		/// <summary>
		/// Intensity of the weather phenomenon
		/// </summary>
		public string Intensity { get; set; }
	}
}
