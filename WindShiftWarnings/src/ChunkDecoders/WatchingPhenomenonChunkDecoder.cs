/*
 * Decodes the piece saying whether wind shift is forecast, observed or reported, storing the
 * matched phenomenon text and any time found, then checking that time as HHmm.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using AbstractParser;
using AbstractParser.ChunkDecoder;
using AbstractParser.Rules;
using WindShiftWarnings.Base;

namespace WindShiftWarnings.ChunkDecoders
{
    public class WatchingPhenomenonChunkDecoder : WindShiftWarningsDecoderBase
    {
        /// <summary>
        /// Group numbers count the base class's two leading groups: 3 is this whole alternation, 7
        /// the OBS AT time, 12 the REP time. Example: "OBS AT 0830Z 500M" stores the full text and
        /// time "0830"; "FCST" stores an empty time, so TimeCheckRule skips the check.
        /// </summary>
        private const string WatchingOrForecastPhenomenon = @"((FCST\b)|(OBS\b( AT (\d+)Z( (\d+)M)?)?)|(REP (AT )?(\d+)Z?\b(.+)?))";
        private const int WatchingPhenomenonIndex = 3;
        private const int FirstPossibleIndexTime = 7;
        private const int SecondPossibleIndexTime = 12;

        /// <summary>
        /// This piece is required, so a missing phenomenon stops parsing with WindShiftForecastTypeInvalid.
        /// Parsing then continues with InformationChunkDecoder.
        /// </summary>
        public WatchingPhenomenonChunkDecoder() : base(new InformationChunkDecoder(), true, ErrorCode.WindShiftForecastTypeInvalid)
        {
            Rules.Add(TimeCheckRule);
        }

        protected override string GetBodyRegexString()
        {
            // The optional space and line break after the phenomenon are consumed, so the next
            // decoder starts at its own text.
            return WatchingOrForecastPhenomenon + " ?\r?\n?";
        }

        protected override WindShiftWarningsDecoderBase SetValues(IList<Group> groups)
        {
            Result.WatchingOrForecastPhenomenon = groups[WatchingPhenomenonIndex].Value;
            Result.WatchingOrForecastPhenomenonTime = groups[FirstPossibleIndexTime].Value.Length > 0
                ? groups[FirstPossibleIndexTime].Value
                : groups[SecondPossibleIndexTime].Value;

            return this;
        }

        private void TimeCheckRule()
        {
            string watchingOrForecastPhenomenonTime = Result.WatchingOrForecastPhenomenonTime;
            if (watchingOrForecastPhenomenonTime.Length > 0)
            {
                TimeRule.Rule(Result, GroupMessage, watchingOrForecastPhenomenonTime, "HHmm");
            }
        }
    }
}
