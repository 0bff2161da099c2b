/*
 * Reads the air and dew-point temperature group: two digits each, with an optional M for minus,
 * separated by a slash. Each call clears the queued rules and builds a rules object over the
 * matched text before checking for a match. With no match, a not-found error is left pending
 * unless another error is already pending. On a match, both values are stored with a two-digit
 * format and a dew-point check is queued.
 */
namespace Metar.ChunkDecoder
{
    using System;
    using System.Linq;
    using AbstractParser;
    using AbstractParser.Extensions;
    using Abstract;
    using Entity;
    using Rules;
    using Utils;

    public sealed class TemperatureChunkDecoder : MetarChunkDecoder
    {
        private const string TempRegexPattern = "(M?[0-9]{2})";

        public override string GetRegex()
        {
            return "^([\\s\\S]*?)?( |\\n|\\r)(M?[0-9]{2})" +
                   "/" +
                   "(M?[0-9]{2})";
        }

        public override void Parse(string remainingMetar)
        {
            var groupTokens = Consume(remainingMetar);

            Rules.Clear();
            new TemperatureChunkDecoderRules(Result, groupTokens[0].Value);

            if (groupTokens.Count <= 1)
            {
                if (Result.LastErrorInfo != null)
                {
                    return;
                }

                Result.LastErrorInfo = new LastErrorInfo(ErrorCode.TemperatureNotFound, true);
                return;
            }

            CheckRemainMsgBeforeGroup(groupTokens, ErrorCode.TemperatureInvalidFormat);

            int airTemp = 0;
            int dewTemp = 0;

            if (!string.IsNullOrEmpty(groupTokens[3].Value))
            {
                var stringValue = groupTokens[3].Value.Replace("M", "-");
                // M00 turns into "-00", which Convert.ToInt32 would read as 0, so air temperature
                // stores -1 instead. For example, M00/M02 gives air -1 and dew -2.
                if (stringValue == "-00")
                {
                    airTemp = -1;
                }
                else
                {
                    airTemp = Convert.ToInt32(stringValue);
                }
            }

            if (!string.IsNullOrEmpty(groupTokens[4].Value))
            {
                dewTemp = Convert.ToInt32(groupTokens[4].Value.Replace("M", "-"));
            }

            Result.AirTemperature = new Value(airTemp, "D2");
            Result.DewPointTemperature = new Value(dewTemp, "D2");

            Rules.Add(() => TemperatureChunkDecoderRules.CheckDewPointTemperature(
                groupTokens[3].Value,
                groupTokens[4].Value)
            );
        }
    }
}
