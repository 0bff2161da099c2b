using AbstractParser;
using AbstractParser.ChunkDecoder;
using SigmetAirmet.ChunkDecoders.Base;
using SigmetAirmet.ChunkDecoders.SecondString.GeneralDecoders;
using SigmetAirmet.Extensions;
using SigmetAirmet.Rules;

namespace SigmetAirmet.ChunkDecoders.FirstString.General
{
    /// <summary>
    /// Decoder for decode OMS of meteorological station in message.
    /// </summary>
    public class IndexOMSChunkDecoder : SigmetAirmetChunkDecoder
    {
        /// <summary>
        /// Must follow the capture order in the pattern below: 1 prefix, 2 inner character, 3
        /// separator, 4 index.
        /// </summary>
        private const int IndexOfOmsValue = 4;

        /// <summary>
        /// Constructor.
        /// </summary>
        public IndexOMSChunkDecoder() : base(
            true,
            ErrorCode.SigmetAirmetIndexOmsNotFound,
            new IndexAndNameFIRChunkDecoder())
        {
        }

        /// <summary>
        /// Get regular expression.
        /// </summary>
        /// <returns>SIGMET/AIRMET message regular expression.</returns>
        protected override string GetBodyRegexString()
        {
            // Group 4 is the index starting with "U" and ending at a hyphen or en dash, both of
            // which are accepted as separators before the area name.
            return "^((.|\\n)*?)( |\n|\r)(U[A-Z]*)(-|–)";
        }

        /// <summary>
        /// Set OMS info and check correction of current OMS value.
        /// </summary>
        /// <returns>IndexOMSChunkDecoder.</returns>
        protected override SigmetAirmetChunkDecoder SetValues()
        {
            Result.DecodedInfo.SetProperty(nameof(Result.DecodedInfo.IndexOms), Groups[IndexOfOmsValue].Value, true);
            // The list check runs right after storing, so a failure is recorded for this chunk
            // before the area name decoder runs.
            var icaoRules = new IcaoRules(Result, GroupMessage);
            icaoRules.CheckCorrectOmsValue();
            return this;
        }
    }
}
