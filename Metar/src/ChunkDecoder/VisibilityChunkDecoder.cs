using System;
using System.Linq;
using AbstractParser;
using Metar.ChunkDecoder.Abstract;
using Metar.Entity;
using Metar.Utils;

namespace Metar.ChunkDecoder
{
    public sealed class VisibilityChunkDecoder : MetarChunkDecoder
    {
        private const string CavokRegexPattern = "CAVOK";
        /// <summary>
        /// Prevailing visibility, then optionally the minimum visibility with its direction, e.g.
        /// 4000 1200NE.
        /// </summary>
        private const string VisibilityRegexPattern = "([0-9]{4})( ([0-9]{4})(NE|NW|SE|SW|N|E|S|W)?)?";
        private const int IndexOfVisibility = 3;
        private const int IndexOfPrevailingVisibility = 4;
        private const int IndexOfMinimumVisibility = 6;
        private const int IndexOfEndSeparator = 8;

        /// <summary>
        /// The trailing separator is required so that digits running into other text are not
        /// taken as visibility.
        /// </summary>
        public override string GetRegex()
        {
            return $"^([\\s\\S]*?)?( |\\n|\\r)({CavokRegexPattern}|{VisibilityRegexPattern})( |\\n|\\r|$)";
        }

        public override void Parse(string remainingMetar)
        {
            var groupTokens = Consume(remainingMetar);
            Rules.Clear();
            if (groupTokens.Count <= 1)
            {
                SetMissing();
                return;
            }

            // A trend keyword in the skipped text means the match belongs to the trend. The input
            // is restored for the trend decoder.
            if (Constants.TrendValues.Any(str => groupTokens[1].Value.Contains(str)))
            {
                Result.RemainingMetar = remainingMetar;
                SetMissing();
                return;
            }

            // The consumed trailing separator is put back for the RVR decoder's leading separator.
            Result.RemainingMetar = groupTokens[IndexOfEndSeparator].Value + Result.RemainingMetar;
            CheckRemainMsgBeforeGroup(groupTokens, ErrorCode.VisibilityInvalidFormat);

            if (groupTokens[IndexOfVisibility].Value == CavokRegexPattern)
            {
                Result.Cavok = true;
                return;
            }

            Result.Visibility = new Visibility
            {
                PrevailingVisibility = new Value(Convert.ToInt32(groupTokens[IndexOfPrevailingVisibility].Value), "D4"),
                MinimumVisibility = groupTokens[IndexOfMinimumVisibility].Length > 0
                    ? new Value(Convert.ToInt32(groupTokens[IndexOfMinimumVisibility].Value), "D4")
                    : null
            };
        }

        /// <summary>
        /// Visibility is required in the main report only.
        /// </summary>
        private void SetMissing()
        {
            if (Type == InfoType.Trend || Result.LastErrorInfo != null)
            {
                return;
            }
            Result.LastErrorInfo = new LastErrorInfo(ErrorCode.VisibilityNotFound, true);
        }
    }
}
