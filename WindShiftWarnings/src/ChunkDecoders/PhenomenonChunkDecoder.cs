/*
 * Decodes the phenomenon chunk, a WS or MBST wording with optional intensity, approach, climb-out,
 * runway or aerodrome. It stores the matched text in the result before the watching phenomenon
 * decoder runs.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using AbstractParser;
using WindShiftWarnings.Base;

namespace WindShiftWarnings.ChunkDecoders
{
    public class PhenomenonChunkDecoder: WindShiftWarningsDecoderBase
    {
        private const string FirstOption = @"((MOD\b|SEV\b)? ?WS\b( IN APCH)?)";
        private const string SecondOption = @"((MOD\b|SEV\b)? ?WS (APCH)? ?RWY(\d{2})\b)";
        private const string ThirdOption = @"((MOD\b|SEV\b)? ?WS IN CLIMB-OUT)";
        private const string FourthOption = @"((MOD\b|SEV\b)? ?WS IN CLIMB-OUT RWY(\d{2})\b)";
        private const string FifthOption = @"(MBST IN APCH)";
        private const string SixthOption = @"(MBST( APCH)? RWY(\d{2})\b)";
        private const string SeventhOption = @"(MBST IN CLIMB-OUT)";
        private const string EighthOption = @"(MBST CLIMB-OUT RWY(\d{2})\b)";
        private const string NinthOption = @"((MOD\b|SEV\b)? ?(WS|MBST) AT AD)";

        /// <summary>
        /// Order matters because the regex alternation takes the first alternative that matches.
        /// FirstOption comes last because "WS" alone would otherwise match the start of "WS RWY25"
        /// and leave "RWY25" unread. FourthOption comes before ThirdOption for the same reason.
        /// </summary>
        private static readonly string Phenomenon = $"({NinthOption}|{SecondOption}|" +
                                                    $"{FourthOption}|{ThirdOption}|{FifthOption}|" +
                                                    $"{SixthOption}|{SeventhOption}|" +
                                                    $"{EighthOption}|{FirstOption})";

        /// <summary>
        /// Group 3 is the outer group of Phenomenon, so the whole matched wording is stored.
        /// </summary>
        private const int PhenomenonIndex = 3;

        public PhenomenonChunkDecoder() : base(new WatchingPhenomenonChunkDecoder(), true, ErrorCode.WindShiftPhenomenonInvalid)
        {
        }

        protected override string GetBodyRegexString()
        {
            return $"{Phenomenon} ?\r?\n?";
        }

        protected override WindShiftWarningsDecoderBase SetValues(IList<Group> groups)
        {
            // While no phenomenon is stored yet, the related text fields are set to empty so that
            // later decoders and rules find strings rather than null.
            if (Result.Phenomenon == null)
            {
                Result.Phenomenon = string.Empty;
                Result.Information = string.Empty;
                Result.WatchingOrForecastPhenomenon = string.Empty;
                Result.WatchingOrForecastPhenomenonTime = string.Empty;
            }
            Result.Phenomenon = groups[PhenomenonIndex].Value;

            return this;
        }
    }
}
