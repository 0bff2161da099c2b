/*
 * Reads the header (a Cyrillic letter type, a number, a word, a creation date and an optional
 * correction mark) into a HeaderModel and queues the header rules; the pointer decoder follows.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using AbstractParser;
using AerodromeWarnings.Base;
using AerodromeWarnings.Entities;
using AerodromeWarnings.Rules;

namespace AerodromeWarnings.ChunkDecoders
{
	/// <summary>
	/// Provides header body with regex that include validation rules
	/// </summary>
	public class HeaderChunkDecoder : AerodromeWarningsChunkDecoderBase
	{
		/// <summary>
		/// Each index is the body pattern's capture group number plus two: the type is group 1,
		/// hence 3, and the correction mark is group 5, hence 7.
		/// </summary>
		private const int TypeIndex = 3;
		private const int NumberIndex = 4;
		private const int CenterCommunicationIndex = 5;
		private const int DateCreationIndex = 6;
		private const int IdCorrectionIndex = 7;
		
		/// <summary>
		/// Default constructor
		/// </summary>
		public HeaderChunkDecoder()
			: base(new PointerChunkDecoder(), true, ErrorCode.InvalidHeaderAerodromeWarnings)
		{
			Rules.Add(() => HeaderRules.AllRules(Result, GroupMessage ));
		}

		/// <inheritdoc />
		protected override string GetBodyRegexString()
		{
			// The type is the uppercase Cyrillic run before the first digit; an absent trailing
			// mark leaves its group unmatched, giving an empty string.
			return @"([А-Я]+?)(\d+) (\w+) (\d+) ?(\w+)? ?\r?\n?";
		}

		/// <inheritdoc />
		protected override AerodromeWarningsChunkDecoderBase SetValues(IList<Group> groups)
		{
			Result.HeaderModel = new HeaderModel(
				groups[TypeIndex].Value,
				groups[NumberIndex].Value,
				groups[CenterCommunicationIndex].Value,
				groups[DateCreationIndex].Value,
				groups[IdCorrectionIndex].Value);
			
			return this;
		}
	}
}
