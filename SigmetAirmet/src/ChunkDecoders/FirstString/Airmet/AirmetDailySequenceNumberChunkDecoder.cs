using AbstractParser;
using AbstractParser.ChunkDecoder;
using SigmetAirmet.ChunkDecoders.Base;
using SigmetAirmet.ChunkDecoders.FirstString.General;
using SigmetAirmet.Extensions;
using SigmetAirmet.ParserResult;

namespace SigmetAirmet.ChunkDecoders.FirstString.Airmet
{
    /// <summary>
    /// Decoder for decode AIRMET daily sequence number in message.
    /// </summary>
    public class AirmetDailySequenceNumberChunkDecoder : SigmetAirmetChunkDecoder
    {
        private const string AirmetRegexPattern = "(AIRMET )";

        private const string NumberRegexPattern = "(\\d{1,})";

        /// <summary>
        /// Tied to the group order in the pattern; a new group before the number would change it.
        /// </summary>
        private const int IndexOfSequenceNumber = 5;

        /// <summary>
        /// Constructor.
        /// </summary>
        public AirmetDailySequenceNumberChunkDecoder() : base(
            true,
            ErrorCode.SigmetAirmetDailySequenceNumberNotFound,
            new ValidityPeriodChunkDecoder())
        {
        }

        /// <summary>
        /// Get regular expression.
        /// </summary>
        /// <returns>AIRMET message regular expression.</returns>
        protected override string GetBodyRegexString()
        {
            // Same layout as the SIGMET pattern: group 5 holds the digits, and an optional "Z"
            // before them is not stored.
            return $"^((.|\\n)*?)( |\n|\r){AirmetRegexPattern}Z?{NumberRegexPattern}";
        }

        /// <summary>
        /// Set daily sequence info.
        /// </summary>
        /// <returns>AirmetDailySequenceNumberChunkDecoder.</returns>
        protected override SigmetAirmetChunkDecoder SetValues()
        {
            // The number is kept as the matched digit string.
            Result.SetProperty(nameof(SigmetAirmetResultParser.MessageNumber), Groups[IndexOfSequenceNumber].Value, true);
            return this;
        }
    }
}
