/*
 * Decodes the first wind group in metres per second, such as 24005G12MPS 210V270, into
 * Result.SurfaceWind and queues the wind rules on the text before consumption. A missing group is
 * an error only outside a trend and only when no earlier error exists. A match that lies after a
 * trend value is undone and treated as missing. FullGroup is rebuilt by removing the text left
 * after the match from the input.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using AbstractParser;
using Metar.ChunkDecoder.Abstract;
using Metar.Entity;
using Metar.Rules;
using Metar.Utils;

namespace Metar.ChunkDecoder
{
    public sealed class SurfaceWindChunkDecoder : MetarChunkDecoder
    {
        private const string DirectionRegexPattern = "([0-9]{3}|VRB|///)";
        private const string SpeedRegexPattern = "(P?([0-9]{2}))";
        private const string SpeedVariationsRegexPattern = "(G([0-9]{1,}))?";
        private const string UnitRegexPattern = "(MPS)";
        /// <summary>
        /// The variation needs a space before it, and groups 10 and 11 hold its two directions.
        /// </summary>
        private const string DirectionVariationsRegexPattern = "( ([0-9]{1,})V([0-9]{1,}))?";
        private const int IndexOfMeanDirection = 3;
        private const int IndexOfMeanSpeedGroup = 4;
        /// <summary>
        /// Group 4 is the speed with its optional P, group 5 is the two digits alone, and group 7
        /// is the gust digits after G.
        /// </summary>
        private const int IndexOfMeanSpeed = 5;
        private const int IndexOfSpeedVariations = 7;
        private const int IndexOfSpeedUnit = 8;
        private const int IndexOfMinDirectionVariation = 10;
        private const int IndexOfMaxDirectionVariation = 11;
        public override string GetRegex()
        {
            return $"^([\\s\\S]*?)?( |\\n|\\r){DirectionRegexPattern}{SpeedRegexPattern}{SpeedVariationsRegexPattern}{UnitRegexPattern}{DirectionVariationsRegexPattern}";
        }

        public override void Parse(string remainingMetar)
        {
            string initialRemain = remainingMetar;
            List<Group> groupTokens = Consume(remainingMetar);
            Rules.Clear();
            if (groupTokens.Count <= 1)
            {
                if (Result.LastErrorInfo != null)
                {
                    return;
                }
                if (Type == InfoType.Trend)
                {
                    return;
                }
                Result.LastErrorInfo = new LastErrorInfo(ErrorCode.SurfaceWindNotFound, true);
                return;
            }

            if (Constants.TrendValues.Any(str => groupTokens[1].Value.Contains(str)))
            {
                // Setting RemainingMetar back to the input leaves the text for the decoders that
                // follow.
                Result.RemainingMetar = remainingMetar;
                if (Result.LastErrorInfo == null)
                {
                    Result.LastErrorInfo = new LastErrorInfo(ErrorCode.SurfaceWindNotFound, true);
                }
                return;
            }

            CheckRemainMsgBeforeGroup(groupTokens, ErrorCode.MetarDateTimeInvalid);
            SurfaceWind surfaceWind = new SurfaceWind();
            
            // VRB sets VariableDirection and leaves MeanDirection empty, while 240 or /// is
            // stored as given.
            if (groupTokens[IndexOfMeanDirection].Value == "VRB")
            {
                surfaceWind.VariableDirection = true;
                surfaceWind.MeanDirection = string.Empty;
            }
            else
            {
                string meanDirection = groupTokens[IndexOfMeanDirection].Value;
                surfaceWind.VariableDirection = false;
                surfaceWind.MeanDirection = meanDirection;
            }
            surfaceWind.MeanSpeed = groupTokens[IndexOfMeanSpeed].Value;
            surfaceWind.SpeedUnit = groupTokens[IndexOfSpeedUnit].Value;
            // A P before the speed digits, as in 240P49MPS, sets DescriptorOfBigSpeed while
            // MeanSpeed keeps 49.
            if (groupTokens[IndexOfMeanSpeedGroup].Value.Contains("P"))
            {
                surfaceWind.DescriptorOfBigSpeed = true;
            }
            surfaceWind.SpeedVariations = groupTokens[IndexOfSpeedVariations].Value;
            
            // Group.Length is 0 when the optional variation is absent, so direction variations are
            // set only when the variation is present.
            if (groupTokens[IndexOfMinDirectionVariation].Length > 0)
            {
                string minDirection = groupTokens[IndexOfMinDirectionVariation].Value;
                string maxDirection = groupTokens[IndexOfMaxDirectionVariation].Value;
                surfaceWind.SetDirectionVariations(minDirection, maxDirection);
            }
            if (Result.RemainingMetar.Length > 0)
            {
                // For input ' 24005MPS 9999' with ' 9999' left over, FullGroup becomes 24005MPS.
                initialRemain = initialRemain.Replace(Result.RemainingMetar, string.Empty);
            }
            surfaceWind.FullGroup = initialRemain.Trim();
            
            Result.SurfaceWind = surfaceWind;
            
            Rules.Add(() =>
            {
                SurfaceWindChunkDecoderRules.AllWindRules(Result, remainingMetar);
            });
        }
    }
}
