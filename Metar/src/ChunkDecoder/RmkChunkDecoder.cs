/*
 * Matches RMK followed by optional QBB, MT/MAST/OBST OBSC and QFE parts, stores them in Result.Rmk
 * and queues the RMK rules on the full matched group. The error code given to the leading-text
 * check depends on what was decoded earlier.
 */
using Metar.ChunkDecoder.Abstract;
using Metar.Rules;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using AbstractParser;
using Metar.Entity;
using Metar.Utils;
using System.Linq;

namespace Metar.ChunkDecoder
{
    public class RmkChunkDecoder : MetarChunkDecoder
    {
        private const string ClosedRegexPattern = "( (MT|MAST|OBST) OBSC)?";
        /// <summary>
        /// The separator may be a space, a newline with an optional space before it, or a carriage
        /// return.
        /// </summary>
        private static readonly string QbbRegexPattern = "(( | ?\\n|\\r)QBB([0-9]{3}))?";
        private const string TimeOfChangesRegexPattern = "([0-9]{3})";
        private static readonly string QfeRegexPattern = $"(( | ?\\n|\\r)QFE([0-9]{{3}}))?";
        private static readonly string RmkGroupRegexPattern = $"({QbbRegexPattern}{ClosedRegexPattern}{QfeRegexPattern})";
        /// <summary>
        /// Group numbers in the full pattern are 3 for RMK plus all parts, 7 for the QBB digits, 9
        /// for the obscured-object word and 12 for the QFE digits. Parts that are absent give empty
        /// strings.
        /// </summary>
        private const int IndexOfFullGroup = 3;
        private const int IndexOfQbbValue = 7;
        private const int IndexOfClosedValue = 9;
        private const int IndexOfQfeValue = 12;
        public override string GetRegex()
        {
            return $"^([\\s\\S]*?)?( |\\n|\\r)(RMK{RmkGroupRegexPattern})";
        }
        public override void Parse(string remainingMetar)
        {
            List<Group> groupTokens = Consume(remainingMetar);
            if (groupTokens.Count <= 1)
            {
                return;
            }

            ErrorCode rmkErrorCode = ErrorCode.MetarRmkIncorrectFormat;
            // Each later condition overrides the earlier one, so an empty Pressure takes
            // precedence over a trend.
            if (Result.Trend.Type != default || Constants.TrendValues.Any(str => groupTokens[1].Value.Contains(str)))
            {
                rmkErrorCode = ErrorCode.MetarTrendIncorrectFormat;
            }
            if (Result.Pressure == string.Empty)
            {
                rmkErrorCode = ErrorCode.MetarAdditionalInfoIncorrectFormat;
            }
            CheckRemainMsgBeforeGroup(groupTokens, rmkErrorCode);
            
            
            //All values parsed are a byproduct of rmk, so if we got to this point, we can consume.
            Rmk rmk = new Rmk
            {
                HeightOfClouds = groupTokens[IndexOfQbbValue].Value,
                PressureOnRunway = groupTokens[IndexOfQfeValue].Value
            };
            
            // RMK QBB080 MT OBSC QFE750 gives HeightOfClouds 080, PressureOnRunway 750 and
            // MountainsClosed. Without an obscuration part, no flag is set.
            switch (groupTokens[IndexOfClosedValue].Value)
            {
                case "MT":
                    rmk.MountainsClosed = true;
                    break;
                case "MAST":
                    rmk.MastClosed = true;
                    break;
                case "OBST":
                    rmk.ObstaclesClosed = true;
                    break;
            }
            Result.Rmk = rmk;
            Rules.Add(() =>
            {
                RmkRules.AllRmkRules(Result, groupTokens[IndexOfFullGroup].Value);
            });
        }
    }
}
