using System.Collections.Generic;
using System.Text.RegularExpressions;
using AbstractParser;
using AerodromeWarnings.Base;
using AerodromeWarnings.Rules;

// ReSharper disable once CheckNamespace
namespace AerodromeWarnings.ChunkDecoders
{
	/// <summary>
	/// Provides an area location of the affected object with a regular expression
	/// </summary>
	public class PointerChunkDecoder : AerodromeWarningsChunkDecoderBase
	{
		private const string IsCorrection = "(COR)?";
		private const int AerodromeLocationIndex = 3;
		private const int IsCorrectionIndex = 4;

		
		/// <summary>
		/// Pointer chunk body constructor 
		/// </summary>
		public PointerChunkDecoder() : base(new IdChunkDecoder(), true, ErrorCode.InvalidPointerLocationAerodromeBody)
		{
			Rules.Add(() => PointerRules.AllRules(Result, GroupMessage));
		}

		/// <inheritdoc />
		protected override string GetBodyRegexString()
		{
			// Group 3 is the location; the optional COR makes IsCorrection an empty string when it
			// is absent.
			return @"\r?\n?(\w+) ?" + IsCorrection + " ?";
		}

		/// <inheritdoc />
		protected override AerodromeWarningsChunkDecoderBase SetValues(IList<Group> groups)
		{
			Result.IndexIcao = groups[AerodromeLocationIndex].Value;
			Result.IsCorrection = groups[IsCorrectionIndex].Value;
			return this;
		}
	}
}
