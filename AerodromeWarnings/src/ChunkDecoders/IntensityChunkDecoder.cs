using System.Collections.Generic;
using System.Text.RegularExpressions;
using AbstractParser;
using AbstractParser.ChunkDecoder;
using AerodromeWarnings.Base;

// ReSharper disable once CheckNamespace
namespace AerodromeWarnings.ChunkDecoders
{
	/// <summary>
	/// Provides part of regex logic to get intensity
	/// </summary>
	public class IntensityChunkDecoder : AerodromeWarningsChunkDecoderBase
	{
		private const int IntensityIndex = 3;
		
		/// <summary>
		/// Default constructor
		/// </summary>
		public IntensityChunkDecoder() : base(new FinishChunkDecoder(), false, ErrorCode.InvalidAerodromeIntensity)
		{
		}

		/// <inheritdoc />
		protected override string GetBodyRegexString()
		{
			// Optional chunk: the flag false makes a missing intensity no error.
			return @"\b(INTSF|WKN|NC) ?\r?\n?";
		}

		/// <inheritdoc />
		protected override AerodromeWarningsChunkDecoderBase SetValues(IList<Group> groups)
		{
			Result.Intensity = groups[IntensityIndex].Value;

			return this;
		}
	}
}
