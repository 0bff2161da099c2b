/*
 * Reads the forecast validity "ddhh/ddhh" after the current position. It stores the strings in
 * Result.Validity and the dates from PeriodHelper.GetPeriodRange in Result.ValidityDatetime, then
 * queues the period rules with the consumed text. A period found after an expected-change keyword
 * is left in place and reported as not found.
 */
using System.Linq;
using AbstractParser;
using Taf.ChunkDecoder.Base;
using Taf.Rules;
using Taf.Utils;

namespace Taf.ChunkDecoder
{
    public class ForecastPeriodChunkDecoder : TafChunkDecoder
    {
        private const string DatetimeRegexPattern = @"([0-9]{4})";
        private const int IndexOfPeriodFrom = 3;
        private const int IndexOfPeriodTo = 4;

        protected override string GetRegex()
        {
            // первоначальное условие
            return $@"^([\s\S]*?)?( |\n|\r){DatetimeRegexPattern}/{DatetimeRegexPattern}";
        }

        public override void Parse(string remainingTaf)
        {
            var bufferForTaf = remainingTaf;

            var groupMsg = Consume(remainingTaf);

            if (groupMsg.Count <= 1)
            {
                if (Result.LastErrorInfo == null)
                {
                    Result.LastErrorInfo = new LastErrorInfo(ErrorCode.TafPeriodNotFound);
                }

                return;
            }

            if (Constants.TafExpectedValues.Any(str => groupMsg[1].Value.Contains(str)))
            {
                // Such a period belongs to a change block, so the input is put back into
                // RemainingTaf for the decoders that follow.
                Result.RemainingTaf = remainingTaf;
                if (Result.LastErrorInfo == null)
                {
                    Result.LastErrorInfo = new LastErrorInfo(ErrorCode.TafPeriodNotFound);
                }

                return;
            }

            CheckRemainMsgBeforeGroup(groupMsg, ErrorCode.TafPeriodInvalidFormat, remainingTaf);

            Result.Validity.From = groupMsg[IndexOfPeriodFrom].Value;
            Result.Validity.To = groupMsg[IndexOfPeriodTo].Value;
            // bufferForTaf is still the whole input at this point; the helper receives it along
            // with the two strings, e.g. "1212" and "1312".
            var forecastPeriod = PeriodHelper.GetPeriodRange(
                Result,
                bufferForTaf,
                Result.Validity.From,
                Result.Validity.To
            );

            Result.ValidityDatetime.From = forecastPeriod.From;
            Result.ValidityDatetime.To = forecastPeriod.To;

            if (Result.RemainingTaf != string.Empty)
            {
                // Strips the unread tail, so the rules get only the text up to and including the
                // period.
                bufferForTaf = bufferForTaf.Replace(Result.RemainingTaf, string.Empty);
            }

            Rules.Add(() => { ForecastPeriodRules.AllForecastPeriodRules(Result, bufferForTaf); });
        }
    }
}
