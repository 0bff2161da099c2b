using AbstractParser;
using AbstractParser.ChunkDecoder;
using SigmetAirmet.ChunkDecoders.Base;
using SigmetAirmet.ChunkDecoders.FirstString.Sigmet;
using SigmetAirmet.Extensions;
using SigmetAirmet.Rules;

namespace SigmetAirmet.ChunkDecoders.FirstString.General
{
    /// <summary>
    /// Decoder for decode OVD of volcano observatory in message.
    /// </summary>
    public class IndexOVDChunkDecoder : SigmetAirmetChunkDecoder
    {
        /// <summary>
        /// Group 4 is the "U" word; the groups before it are the skipped prefix, its inner
        /// character and the separator.
        /// </summary>
        private const int IndexOfOvdValue = 4;

        /// <summary>
        /// Constructor.
        /// </summary>
        public IndexOVDChunkDecoder() : base(true, ErrorCode.SigmetAirmetIndexOvdNotFound, new SigmetDailySequenceNumberChunkDecoder())
        {
        }

        /// <summary>
        /// Get regular expression.
        /// </summary>
        /// <returns>SIGMET/AIRMET message regular expression.</returns>
        protected override string GetBodyRegexString()
        {
            // Unlike the OMS pattern, no dash is required here, so the index is any "U" word after
            // a separator.
            return "^((.|\\n)*?)( |\n|\r)(U[A-Z]*)";
        }

        /// <summary>
        /// Set OVD info and check correction of current OVD value.
        /// </summary>
        /// <returns>IndexOVDChunkDecoder.</returns>
        protected override SigmetAirmetChunkDecoder SetValues()
        {
            Result.DecodedInfo.SetProperty(nameof(Result.DecodedInfo.IndexOvd), Groups[IndexOfOvdValue].Value, true);
            // The check runs immediately on the stored value rather than through deferred rules.
            var icaoRules = new IcaoRules(Result, GroupMessage);
            icaoRules.CheckCorrectOvdValue();
            return this;
        }
    }
}
