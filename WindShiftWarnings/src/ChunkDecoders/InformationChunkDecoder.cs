/*
 * Decodes an optional wind-information chunk, either a wind such as "SFC WIND: 250/15MPS" or a
 * speed loss or gain before a runway. It stores the chunk and any wind direction in the result and
 * then hands on to the finish decoder.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using AbstractParser;
using AbstractParser.ChunkDecoder;
using AbstractParser.Rules;
using WindShiftWarnings.Base;
using WindShiftWarnings.Rules;

namespace WindShiftWarnings.ChunkDecoders
{
    public class InformationChunkDecoder : WindShiftWarningsDecoderBase
    {
        private const string Information = @"(((((SFC )|((\d{3})M-))WIND: (\d{3})/\d{2}MPS)|(\d{2}KMH (LOSS|GAIN) \d{1,2}KM FNA RWY\d{2})))";

        private const int InformationIndex = 3;
        /// <summary>
        /// Group 10 holds the three digits after "WIND: ", so for "SFC WIND: 250/15MPS" it is
        /// "250"; for the KMH form it is empty.
        /// </summary>
        private const int WindDestinationFirstPossibleIndex = 10;

        public InformationChunkDecoder() : base(new FinishChunkDecoder(), false, ErrorCode.InvalidOrNotFoundInformationWindShift)
        {
            Rules.Add(() =>
            {
                // The direction is empty for the loss/gain form, so the direction check runs only
                // when one was captured.
                if (Result.WindDestination.Length > 0)
                {
                    WindRules.WindDirectionRule(Result, GroupMessage, Result.WindDestination);
                }
            });
        }

        protected override string GetBodyRegexString()
        {
            return $"{Information} ?\r?\n?";
        }

        protected override WindShiftWarningsDecoderBase SetValues(IList<Group> groups)
        {
            Result.Information = groups[InformationIndex].Value;
            Result.WindDestination = groups[WindDestinationFirstPossibleIndex].Value;

            return this;
        }
    }
}
