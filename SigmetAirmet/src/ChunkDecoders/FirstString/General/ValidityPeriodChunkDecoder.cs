using AbstractParser;
using AbstractParser.ChunkDecoder;
using SigmetAirmet.ChunkDecoders.Base;
using SigmetAirmet.Rules;

namespace SigmetAirmet.ChunkDecoders.FirstString.General
{
    /// <summary>
    /// Decoder for decode validity period in message.
    /// </summary>
    public class ValidityPeriodChunkDecoder : SigmetAirmetChunkDecoder
    {
        private const string DateTimeRegexPattern = "([0-9]{6})";

        /// <summary>
        /// Indexes 4 and 5 are the two six-digit groups; the first three are the prefix, its inner
        /// character and the separator.
        /// </summary>
        private const int IndexOfPeriodStart = 4;

        private const int IndexOfPeriodEnd = 5;

        /// <summary>
        /// Constructor.
        /// </summary>
        public ValidityPeriodChunkDecoder() : base(true, ErrorCode.SigmetAirmetValidityPeriodNotFound, new IndexOMSChunkDecoder())
        {
        }

        /// <summary>
        /// Get regular expression.
        /// </summary>
        /// <returns>SIGMET/AIRMET message regular expression.</returns>
        protected override string GetBodyRegexString()
        {
            // Both ends are exactly six digits, for example "VALID 101200/101600" gives From
            // "101200" and To "101600".
            return $"^((.|\\n)*?)( |\n|\r)VALID {DateTimeRegexPattern}/{DateTimeRegexPattern}";
        }

        /// <summary>
        /// Set validity period integer values and add rule in ValidityPeriod chunk.
        /// </summary>
        /// <returns>ValidityPeriodChunkDecoder.</returns>
        protected override SigmetAirmetChunkDecoder SetValues()
        {
            Result.Validity.From = Groups[IndexOfPeriodStart].Value;
            Result.Validity.To = Groups[IndexOfPeriodEnd].Value;
            // The period check is deferred and runs in Validate after values are set, so it sees
            // both From and To together.
            Rules.Add(() => { ValidityPeriodRules.AllValidityPeriodRules(Result, GroupMessage); });
            return this;
        }
    }
}
