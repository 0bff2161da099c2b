/*
 * Reads the surface wind group, such as 18010G25KT, VRB03KT or a CNL cancellation, from the front
 * of the remaining text into Result.SurfaceWind. Parse consumes the first match. If there is no
 * match, or a change keyword appears in the skipped text, the group counts as absent and, unless
 * Type is Expected, a not-found error is left pending. Otherwise the skipped text is checked, CNL
 * marks the message cancelled, and the fields are filled from fixed group numbers before the wind
 * rules are queued.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using AbstractParser;
using AbstractParser.Extensions;
using Taf.ChunkDecoder.Base;
using Taf.Entity;
using Taf.Rules;
using Taf.Utils;
using static AbstractParser.ErrorCode;

namespace Taf.ChunkDecoder
{
    public sealed class SurfaceWindChunkDecoder : TafChunkDecoder
    {
        /// <summary>
        /// Group numbers in GetRegex: 1 skipped text, 2 separator, 3 whole group or CNL, 4 the wind
        /// form, 5 direction, 6 the P marker, 7 mean speed, 8 the gust part with its G, 9 gust
        /// digits, 10 unit.
        /// </summary>
        private const int IndexOfFullGroup = 3;
        private const int IndexOfMeanDirection = 5;
        private const int IndexOfBigSpeedDescriptor = 6;
        private const int IndexOfMeanSpeed = 7;
        private const int IndexOfSpeedVariations = 9;
        private const int IndexOfSpeedUnit = 10;

        private const string DirectionRegexPattern = @"([0-9]{3}|VRB|///)";
        private const string SpeedRegexPattern = @"(P)?([/0-9]{2,3}|//)";
        private const string SpeedVariationsRegexPattern = @"(GP?([0-9]{2,3}))?";
        private const string UnitRegexPattern = @"(KT|MPS|KPH)";

        protected override string GetRegex()
        {
            return "^([\\s\\S]*?)?( |\\n|\\r)((" + DirectionRegexPattern + SpeedRegexPattern +
                   SpeedVariationsRegexPattern + UnitRegexPattern + @")|CNL)";
        }

        public override void Parse(string remainingTaf)
        {
            List<Group> groupTokens = Consume(remainingTaf);

            // No match means Consume left the text unchanged; "??" keeps an earlier pending error
            // rather than replacing it.
            if (groupTokens.Count <= 1)
            {
                if (Type != InfoType.Expected)
                {
                    Result.LastErrorInfo = Result.LastErrorInfo ?? new LastErrorInfo(TafSfcWindNotFound, true);
                }

                return;
            }

            // A wind group found only after a change keyword belongs to that change group, so the
            // text is restored for it.
            if (CheckReadingOfExtraSymbols(groupTokens, remainingTaf))
            {
                return;
            }

            CheckRemainMsgBeforeGroup(groupTokens, TafSfcWindInvalidFormat, remainingTaf);

            // For CNL the wind groups are empty, so it returns before any fields are filled.
            if (IsCancelMsg(groupTokens))
            {
                Result.IsCancelMsg = true;
                return;
            }

            Result.SurfaceWind = new SurfaceWind();
            SurfaceWind localResultSurfaceWind = Result.SurfaceWind;

            localResultSurfaceWind.FullGroup = groupTokens[IndexOfFullGroup].Value;

            // VRB gives no mean direction; "///" and digits are stored as written.
            if (groupTokens[IndexOfMeanDirection].Value == "VRB")
            {
                localResultSurfaceWind.VariableDirection = true;
                localResultSurfaceWind.MeanDirection = null;
            }
            else
            {
                localResultSurfaceWind.VariableDirection = false;
                localResultSurfaceWind.MeanDirection = groupTokens[IndexOfMeanDirection].Value;
            }

            localResultSurfaceWind.MeanSpeed = groupTokens[IndexOfMeanSpeed].Value;
            localResultSurfaceWind.SpeedUnit = groupTokens[IndexOfSpeedUnit].Value;

            // Group 6 is "P" only when the speed carries it, e.g. P99KT.
            if (groupTokens[IndexOfBigSpeedDescriptor].Length > 0)
            {
                localResultSurfaceWind.DescriptorOfBigSpeed = true;
            }

            // For 27015G30KT group 9 is "30", so SpeedVariations holds the digits without the G.
            if (groupTokens[IndexOfSpeedVariations].Length > 0)
            {
                localResultSurfaceWind.SpeedVariations = groupTokens[IndexOfSpeedVariations].Value;
            }

            // Checks are queued rather than run now, and the closure captures this wind object and
            // these tokens. The separator is kept before the group, as the rules search " ddd".
            Rules.Add(() => SurfaceWindRules.AllWindRules(
                localResultSurfaceWind, groupTokens[2].Value + groupTokens[IndexOfFullGroup].Value, Result.RawMessage));
        }

        private static bool IsCancelMsg(IReadOnlyList<Group> groupTokens)
        {
            return groupTokens[IndexOfFullGroup].Value.Contains("CNL");
        }

        private bool CheckReadingOfExtraSymbols(IReadOnlyList<Group> groupTokens, string remainMsg)
        {
            // Returns false when no change keyword is in the skipped text, letting Parse go on
            // with the match.
            if (!Constants.TafExpectedValues.Any(str => groupTokens[1].Value.Contains(str)))
            {
                return false;
            }

            Result.RemainingTaf = remainMsg;

            if (Type == InfoType.Expected)
            {
                return true;
            }

            Result.LastErrorInfo = Result.LastErrorInfo ?? new LastErrorInfo(TafSfcWindNotFound, true);
            return true;
        }
    }
}
