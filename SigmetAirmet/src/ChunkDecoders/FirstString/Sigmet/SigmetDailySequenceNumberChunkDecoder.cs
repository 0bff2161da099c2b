using AbstractParser;
using AbstractParser.ChunkDecoder;
using SigmetAirmet.ChunkDecoders.Base;
using SigmetAirmet.ChunkDecoders.FirstString.Airmet;
using SigmetAirmet.Extensions;
using SigmetAirmet.ParserResult;

namespace SigmetAirmet.ChunkDecoders.FirstString.Sigmet
{
    /// <summary>
    /// Decoder for decode SIGMET daily sequence number in message.
    /// </summary>
    public class SigmetDailySequenceNumberChunkDecoder : SigmetAirmetChunkDecoder
    {
        /// <summary>
        /// The trailing space is part of the keyword, so the number must be separated from "SIGMET"
        /// by exactly one space.
        /// </summary>
        private const string SigmetRegexPattern = "(SIGMET )";

        private const string NumberRegexPattern = "(\\d{1,})";

        /// <summary>
        /// Must match the position of the digits group in the pattern below; adding a capture group
        /// in front shifts it.
        /// </summary>
        private const int IndexOfSequenceNumber = 5;

        /// <summary>
        /// Constructor.
        /// </summary>
        public SigmetDailySequenceNumberChunkDecoder() : base(
            true,
            ErrorCode.SigmetAirmetDailySequenceNumberNotFound,
            new AirmetDailySequenceNumberChunkDecoder())
        {
        }

        /// <summary>
        /// Get regular expression.
        /// </summary>
        /// <returns>SIGMET message regular expression.</returns>
        protected override string GetBodyRegexString()
        {
            // Group 1 lazily takes any text before the keyword, group 3 is the separator, group 4
            // is "SIGMET " and group 5 is the number, so an optional "Z" prefix before the digits
            // is dropped from the stored value.
            return $"^((.|\\n)*?)( |\n|\r){SigmetRegexPattern}Z?{NumberRegexPattern}";
        }

        /// <summary>
        /// Set daily sequence info.
        /// </summary>
        /// <returns>SigmetDailySequenceNumberChunkDecoder.</returns>
        protected override SigmetAirmetChunkDecoder SetValues()
        {
            // The sequence number is stored as the matched digit string, for example "12" from
            // "SIGMET 12".
            Result.SetProperty(nameof(SigmetAirmetResultParser.MessageNumber), Groups[IndexOfSequenceNumber].Value, true);
            return this;
        }
    }
}
