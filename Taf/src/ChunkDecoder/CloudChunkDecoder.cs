/*
 * Reads the cloud groups at the current position of a TAF or of one expected-change block. It
 * matches one layer or NSC at the very start of Result.RemainingTaf, cuts that layer off, and
 * repeats until no layer follows. Parse resets Result.Clouds and lets StartParse fill it with one
 * CloudLayer per match. It then stores the consumed text as CloudsFullGroup and queues the cloud
 * rules. A missing cloud group is recorded only for the main forecast, and only when CAVOK is not
 * set and no earlier error exists; CAVOK found where clouds belong stops parsing with an
 * exception.
 */
using System.Linq;
using System.Text.RegularExpressions;
using AbstractParser;
using AbstractParser.Extensions;
using Taf.ChunkDecoder.Base;
using Taf.Entity;
using Taf.Rules;
using Taf.Utils;

namespace Taf.ChunkDecoder
{
    public sealed class CloudChunkDecoder : TafChunkDecoder
    {
        protected override string GetRegex()
        {
            return "";
        }

        private const string NoCloudRegexPattern = "(NSC)";
        private const string LayerRegexPattern = "(VV|FEW|SCT|BKN|OVC|///)([0-9]{3}|///)(CB|TCU|///)?";
        /// <summary>
        /// Group 3 holds the whole layer or NSC text, which is why SetGroupValues compares it with
        /// "NSC"; groups 4 to 6 hold amount, base height and type.
        /// </summary>
        private const int IndexOfGroup = 3;
        private const int IndexOfAmount = 4;
        private const int IndexOfBaseHeight = 5;
        private const int IndexOfType = 6;
        private const int IndexOfPointer = 8;

        public override void Parse(string remainingTaf)
        {
            // A new list on each call keeps layers from an earlier block out; bufferForLayers is
            // this same list, and StartParse fills it.
            Result.Clouds = new System.Collections.Generic.List<CloudLayer>();
            var bufferForLayers = Result.Clouds;
            var groupString = remainingTaf;
            var firstGroup = StartParse(Result.RemainingTaf, bufferForLayers);
            // When no layer starts the text, change blocks and CAVOK forecasts end here silently.
            if (firstGroup.Count <= 1)
            {
                if (Type != InfoType.Forecast)
                    return;
                if (Result.Cavok)
                    return;
                if (Result.Clouds.Count > 0)
                    return;
                if (Result.LastErrorInfo == null)
                    Result.LastErrorInfo = new LastErrorInfo(ErrorCode.TafCloudinessNotFound);
                return;
            }

            if (Constants.TafExpectedValues.Any(str => firstGroup[1].Value.Contains(str)))
                return;

            // Strips the unread remainder so that only the consumed cloud text is kept. For
            // example, " BKN020 OVC100CB TEMPO 1212/1214" with remainder " TEMPO 1212/1214" gives
            // "BKN020 OVC100CB".
            if (Result.RemainingTaf != string.Empty && Result.RemainingTaf != " ")
            {
                groupString = groupString.Replace(Result.RemainingTaf, string.Empty);
                groupString = groupString.Trim();
            }

            if (groupString.Length > 0)
            {
                groupString = groupString.Trim();
                Result.CloudsFullGroup = groupString;
            }

            // The rules are deferred, so they run later with the final result and the consumed
            // cloud text.
            Rules.Add(() => { CloudRules.AllCloudRules(Result, groupString); });
        }

        /// <summary>
        /// Matches the first layer and picks the error code passed to CheckRemainMsgBeforeGroup. It
        /// then keeps matching layers from the shrinking Result.RemainingTaf. It returns the groups
        /// of the first match, or the failed match when nothing is found.
        /// </summary>
        private System.Collections.Generic.List<Group> StartParse(string remainingTaf,
            System.Collections.Generic.ICollection<CloudLayer> layers)
        {

            var groupTokens = GetFirstGroups(remainingTaf);

            if (groupTokens.Count <= 1)
                return groupTokens;

            if (Constants.TafExpectedValues.Any(str => groupTokens[1].Value.Contains(str)))
            {
                // Undoes the cut made by ParseRegex, so the block is left untouched.
                Result.RemainingTaf = remainingTaf;
                return groupTokens;
            }
            
            // When digits precede the layer, no visibility was decoded and CAVOK is not set, the
            // code passed on is cloudiness not found instead of invalid format.
            var errorCode = ErrorCode.TafCloudinessInvalidFormat;
            if (Result.Visibility?.ActualVisibility == null && !Result.Cavok &&
                groupTokens[1].Value.ToCharArray().Any(char.IsDigit))
            {
                errorCode = ErrorCode.TafCloudinessNotFound;
            }

            if (Type == InfoType.Forecast && groupTokens[1].Value.Contains("CAVOK") && !Result.Cavok)
            {
                // AddCavokError throws, so a CAVOK reaching this decoder in the main forecast ends
                // parsing here.
                AddCavokError(remainingTaf);
            }

            CheckRemainMsgBeforeGroup(groupTokens, errorCode, remainingTaf);

            var resultGroups = new System.Collections.Generic.List<System.Collections.Generic.List<Group>>();
            // Each ParseRegex call removes the matched layer from Result.RemainingTaf, which moves
            // the loop forward. For example, " BKN020 OVC100CB TEMPO" yields BKN020, then
            // OVC100CB, then stops at " TEMPO".
            while (groupTokens.Count > 1)
            {
                resultGroups.Add(groupTokens);
                groupTokens = GetNextGroups(Result.RemainingTaf);
            }

            foreach (var resultGroup in resultGroups)
                SetGroupValues(resultGroup, layers);

            return resultGroups.First();
        }

        private void SetGroupValues(System.Collections.Generic.IReadOnlyList<Group> groupTokens,
            System.Collections.Generic.ICollection<CloudLayer> layers)
        {
            if (groupTokens[0].Value.Length == 0)
                return;

            var cloudLayer = new CloudLayer();
            if (groupTokens[IndexOfGroup].Value == "NSC")
            {
                cloudLayer.IsNsc = true;
                layers.Add(cloudLayer);
                return;
            }

            // Type is an empty string when the layer has no CB, TCU or "///" suffix.
            cloudLayer.Amount = groupTokens[IndexOfAmount].Value;
            cloudLayer.BaseHeight = groupTokens[IndexOfBaseHeight].Value;
            cloudLayer.Type = groupTokens[IndexOfType].Value;
            layers.Add(cloudLayer);
        }

        private System.Collections.Generic.List<Group> GetFirstGroups(string remainingTaf)
        {
            // The pattern is anchored at ^ with an empty group 1, so a layer matches only right
            // after one separator at the current position; no text is skipped.
            string regex = @"^()( | ?\n| ?\r)(" + LayerRegexPattern + "|" + NoCloudRegexPattern + ")";
            return ParseRegex(remainingTaf, regex);
        }

        private System.Collections.Generic.List<Group> GetNextGroups(string remainingTaf)
        {
            string regex = @"^()( | ?\n| ?\r)(" + LayerRegexPattern + "|" + NoCloudRegexPattern + ")";
            return ParseRegex(remainingTaf, regex);
        }

        private System.Collections.Generic.List<Group> ParseRegex(string remainingTaf, string regex)
        {
            // The pattern starts with ^ and is not multiline, so Replace removes just the leading
            // match.
            var regexCloudLayer = new Regex(regex);
            var groups =
                regexCloudLayer
                    .Match(remainingTaf)
                    .Groups
                    .Cast<Group>()
                    .ToList();

            // One group or fewer is treated as no match, and RemainingTaf is then left as it was.
            if (groups.Count > 1)
                Result.RemainingTaf = regexCloudLayer.Replace(remainingTaf, string.Empty);

            return groups;
        }

        private void AddCavokError(string remainingTaf)
        {
            // CalculateIndex locates "CAVOK" in the raw message for the error position.
            var index = Result.RawMessage.CalculateIndex(remainingTaf, "CAVOK");
            throw new ParserStopException(new ErrorInfo("CAVOK", index, ErrorCode.VisibilityIncorrectDetectCavok));
        }
    }
}
