using System.Linq;
using AbstractParser;
using Metar.ChunkDecoder.Abstract;
using Metar.Utils;

namespace Metar.ChunkDecoder
{
    public sealed class WindShearChunkDecoder : MetarChunkDecoder
    {
        private const int IndexOfWindShear = 3;

        /// <summary>
        /// Wind shear on one runway, e.g. WS R29, or on all runways, WS ALL RWY.
        /// </summary>
        public override string GetRegex()
        {
            return "^([\\s\\S]*?)?( |\\n|\\r)(WS (R[0-9]{2}[LCR]?|ALL RWY))";
        }

        public override void Parse(string remainingMetar)
        {
            var groupTokens = Consume(remainingMetar);
            Rules.Clear();
            // Wind shear is optional; no match records no error.
            if (groupTokens.Count <= 1)
            {
                return;
            }
            // A trend keyword in the skipped text means the group belongs to the trend part.
            if (Constants.TrendValues.Any(str => groupTokens[1].Value.Contains(str)))
            {
                Result.RemainingMetar = remainingMetar;
                return;
            }

            CheckRemainMsgBeforeGroup(groupTokens, ErrorCode.MetarAdditionalInfoIncorrectFormat);
            Result.WindShear = groupTokens[IndexOfWindShear].Value;
        }
    }
}
