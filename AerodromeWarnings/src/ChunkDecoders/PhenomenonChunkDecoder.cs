/*
 * Matches one weather phenomenon out of a set of alternatives, lifts its wind, MS/MNM and PS/MAX
 * values into a PhenomenonModel and queues the phenomenon rules; the watching-phenomenon decoder
 * follows. On failure the parser retries the same text as a cancellation.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using AbstractParser;
using AerodromeWarnings.Base;
using AerodromeWarnings.Entities;
using AerodromeWarnings.Rules;

// ReSharper disable once CheckNamespace
namespace AerodromeWarnings.ChunkDecoders
{
	/// <summary>
	/// Provides weather phenomenon groups with regex that include validation rules
	/// </summary>
	public class PhenomenonChunkDecoder : AerodromeWarningsChunkDecoderBase
	{
		private const string FirstOption = @"((TC \w*)|TS(?: SQ)?\b|SQ\b|GR\b|\bFC\b|TSGR)";
		private const string SecondOption = @"(((HVY|MOD|FBL) )?\b(SH)?SN)";
		private const string ThirdOption = @"(((HVY|MOD|FBL) )?FZRA|FZDZ)";
		private const string FourthOption = @"((HVY )?SS|(HVY )?DS)";
		/// <summary>
		/// Two wind forms: SFC WSPD with a speed only, or SFC WIND: with a three-digit direction,
		/// e.g. SFC WIND: 270/15MPS MAX25 gives direction 270, speed 15 and max 25.
		/// </summary>
		private const string FifthOption = @"(((SFC WSPD )|(SFC WIND: (\d{3})/))(\d{2})MPS(?: MAX(\d{2}))?(?: TS)?(?: SQ)?\b)";
		private const string SeventhOption = @"(TSUNAMI)";
		private const string EighthOption = @"(VA(DEPO)?)";
		private const string NinthOption = @"(TOX CHEM)";
		private const string TenthOption = @"(T MS00 DEG)";
		private const string EleventhOption = @"(T MS(\d{2}) DEG( MNM(\d{2})\b)?)";
		private const string TwelfthOption = @"(T PS(\d{2}) DEG( MAX(\d{2})\b)?)";

		/// <summary>
		/// Indices are body capture group numbers plus two, counting every group of every option:
		/// the wind direction is group 18, hence 20, and the PS option's MAX value is group 33,
		/// hence 35.
		/// </summary>
		private const int PhenomenonIndex = 3;
		private const int WindDestinationIndex = 20;
		private const int WindSpeedIndex = 21;
		private const int WindMaxSpeedIndex = 22;
		private const int MsIndex = 29;
		private const int MnmIndex = 31;
		private const int PsIndex = 33;
		private const int MaxIndex = 35;
		
		/// <summary>
		/// Default constructor
		/// </summary>
		public PhenomenonChunkDecoder()
			: base(new WatchingPhenomenonChunkDecoder(), true, ErrorCode.InvalidAerodromePhenomenon)
		{
			Rules.Add(() => PhenomenonRules.AllRules(Result, GroupMessage));
		}

		private static readonly string Phenomenon =
			$"({FirstOption}|{SecondOption}|{ThirdOption}|{FourthOption}" +
			$"|{FifthOption}|{SeventhOption}" +
			$"|{EighthOption}|{NinthOption}|{TenthOption}|{EleventhOption}|{TwelfthOption})";

		/// <inheritdoc />
		protected override string GetBodyRegexString()
		{
			return $"{Phenomenon} ?";
		}

		/// <inheritdoc />
		protected override AerodromeWarningsChunkDecoderBase SetValues(IList<Group> groups)
		{
			// Groups of options that did not match give empty strings, which the rules use to skip
			// checks; the constructor takes mnm, ps, max, ms in that order.
			Result.PhenomenonModel = new PhenomenonModel(
				groups[PhenomenonIndex].Value,
				groups[WindDestinationIndex].Value,
				groups[WindSpeedIndex].Value,
				groups[WindMaxSpeedIndex].Value,
				groups[MnmIndex].Value,
				groups[PsIndex].Value,
				groups[MaxIndex].Value,
				groups[MsIndex].Value);
			return this;
		}
	}
}
