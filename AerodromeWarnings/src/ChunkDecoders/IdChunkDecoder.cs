/*
 * Reads the warning's own number after AD WRNG into MessageNumber and queues its length check; the
 * date-and-period decoder follows.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using AbstractParser;
using AerodromeWarnings.Base;
using AerodromeWarnings.Rules;

// ReSharper disable once CheckNamespace
namespace AerodromeWarnings.ChunkDecoders
{
	/// <summary>
	/// Aerodrome warnings number decoder
	/// </summary>
	public class IdChunkDecoder : AerodromeWarningsChunkDecoderBase
	{
		private const int NumberIndex = 3;
		
		/// <summary>
		/// Default constructor
		/// </summary>
		public IdChunkDecoder()
			: base(new DateCreationAndPeriodChunkDecoder(), true, ErrorCode.InvalidIdAerodromeBody)
		{
			// The lambda reads MessageNumber only when invoked, not at construction when it is
			// still unset; as the first number checked, it also fixes the stored id position and
			// length.
			Rules.Add(() => IdRules.NumberRule(Result, GroupMessage, Result.MessageNumber));
		}

		/// <inheritdoc />
		protected override string GetBodyRegexString()
		{
			return @"AD WRNG (\d+) ?\r?\n?";
		}

		/// <inheritdoc />
		protected override AerodromeWarningsChunkDecoderBase SetValues(IList<Group> groups)
		{
			Result.MessageNumber = groups[NumberIndex].Value;
			return this;
		}
	}
}
