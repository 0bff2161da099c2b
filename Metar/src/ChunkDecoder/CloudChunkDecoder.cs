/*
 * Reads consecutive cloud groups from the start of the remaining METAR text into CloudLayer
 * objects, then queues rule checks on them. Parse calls StartParse, which matches the first group
 * (text may be skipped before it) and then keeps matching groups anchored at the start of
 * Result.RemainingMetar. ParseRegex cuts each match off RemainingMetar, so the groups are consumed
 * in order. SetGroupValues turns each match into a layer. Parse then works out the consumed text
 * for CloudChunkDecoderRules and adds the checks to Rules.
 */
using System;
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
    /// <summary>
    /// Reads a run of consecutive cloud groups into Result.Clouds, e.g. "SCT020 BKN015CB", "VV002"
    /// or "NSC".
    /// </summary>
    public sealed class CloudChunkDecoder : MetarChunkDecoder
    {
        /// <summary>
        /// For example "BKN015CB" gives amount BKN, height 015 and type CB; height and type may
        /// each be "///".
        /// </summary>
        private const string LayerRegexPattern = "(FEW|SCT|BKN|OVC|VV)([0-9]{3}|///)(CB|TCU|///)?";
        private const string NoCloudRegexPattern = "(NSC|NCD)";
        /// <summary>
        /// Group 3 is the whole group, 4 to 6 are amount, height and type, 7 is the no-cloud
        /// descriptor.
        /// </summary>
        private const int IndexOfGroup = 3;
        private const int IndexOfAmount = 4;
        private const int IndexOfBaseHeight = 5;
        private const int IndexOfType = 6;
        private const int IndexOfNoCloud = 7;

        public override string GetRegex()
        {
            return "";
        }

        public override void Parse(string remainingMetar)
        {
            // A fresh list on every call, because the trend reuses this instance.
            var layers = new List<CloudLayer>();
            Result.Clouds = layers;

            var groupTokens = StartParse(remainingMetar, layers);
            Rules.Clear();
            // No cloud group was found at all.
            if (groupTokens.Count <= 1)
            {
                SetMissing();
                return;
            }
            // StartParse has already restored the input for the trend decoder.
            if (Constants.TrendValues.Any(str => groupTokens[1].Value.Contains(str)))
            {
                SetMissing();
                return;
            }

            CheckRemainMsgBeforeGroup(groupTokens, ErrorCode.CloudInvalidFormat);

            // Removing what is left gives the text this decoder took.
            var groupString = remainingMetar;
            // Replace throws on an empty search string, hence the guard. For " SCT020 BKN015CB
            // Q1013" the remainder is " Q1013", so groupString is " SCT020 BKN015CB".
            if (Result.RemainingMetar != string.Empty)
            {
                groupString = groupString.Replace(Result.RemainingMetar, string.Empty);
            }

            var rules = new CloudChunkDecoderRules(Result, groupString);
            foreach (var layer in layers)
            {
                // The foreach variable is a new one on each pass, so each queued check sees its
                // own layer.
                Rules.Add(() => rules.CheckLayerType(layer));
            }
            Rules.Add(() => rules.CheckCountCb(layers));
            Rules.Add(() => rules.CheckDescriptorVv(layers));
            Rules.Add(() => rules.CheckBaseHeight(layers));
            Rules.Add(() => rules.CheckLayerOrder(layers));
            Rules.Add(() => rules.CheckLayersCount(layers));
            Rules.Add(() => rules.CheckVvLayersCount(layers));
            Rules.Add(() => rules.CheckVerticalVisibilityInterval(layers));
        }

        /// <summary>
        /// Clouds are required in the main report unless CAVOK was given.
        /// </summary>
        private void SetMissing()
        {
            // An earlier error is kept, so only the first one is reported.
            if (Type == InfoType.Trend || Result.Cavok || Result.LastErrorInfo != null)
            {
                return;
            }
            Result.LastErrorInfo = new LastErrorInfo(ErrorCode.CloudNotFound, true);
        }

        private static void SetGroupValues(IReadOnlyList<Group> found, ICollection<CloudLayer> layers)
        {
            var layer = new CloudLayer
            {
                FullLayer = found[IndexOfGroup].Value
            };
            // Group 7 is only non-empty for NSC or NCD. Amount then stays None and the height
            // stays null.
            if (found[IndexOfNoCloud].Length > 0)
            {
                layer.NoCloudDescriptor = found[IndexOfNoCloud].Value;
                layers.Add(layer);
                return;
            }

            // Enum.Parse succeeds because every amount the pattern allows is a CloudAmount name.
            layer.Amount = (CloudLayer.CloudAmount)Enum.Parse(typeof(CloudLayer.CloudAmount), found[IndexOfAmount].Value);
            // "///" means the height could not be measured.
            if (found[IndexOfBaseHeight].Value != "///")
            {
                // Convert.ToInt32 turns "015" into 15; "D3" is passed with it as the three-digit
                // format.
                layer.BaseHeight = new Value(Convert.ToInt32(found[IndexOfBaseHeight].Value), "D3");
            }
            // Without a type suffix, Type keeps its default, Empty.
            switch (found[IndexOfType].Value)
            {
                case "CB":
                    layer.Type = CloudLayer.CloudType.CB;
                    break;
                case "TCU":
                    layer.Type = CloudLayer.CloudType.TCU;
                    break;
                case "///":
                    layer.Type = CloudLayer.CloudType.CannotMeasure;
                    break;
            }
            layers.Add(layer);
        }

        /// <summary>
        /// The first group may follow skipped text. Later groups must follow directly after a
        /// single separator.
        /// </summary>
        private List<Group> StartParse(string remainingMetar, ICollection<CloudLayer> layers)
        {
            // The lazy group 1 takes any text skipped before the first group; Parse and StartParse
            // look in it for trend keywords.
            var groupTokens = ParseRegex(remainingMetar,
                $"^([\\s\\S]*?)?( |\\n|\\r)({LayerRegexPattern}|{NoCloudRegexPattern})");
            if (groupTokens.Count <= 1)
            {
                return groupTokens;
            }

            if (Constants.TrendValues.Any(str => groupTokens[1].Value.Contains(str)))
            {
                // ParseRegex has already cut the match off, so the full input is put back.
                Result.RemainingMetar = remainingMetar;
                return groupTokens;
            }

            var cloudGroups = new List<List<Group>>();
            // The later pattern has an empty group 1, so group numbers stay the same for
            // SetGroupValues. The loop ends at the first text that is not a cloud group directly
            // after one separator.
            while (groupTokens.Count > 1)
            {
                cloudGroups.Add(groupTokens);
                groupTokens = ParseRegex(Result.RemainingMetar,
                    $"^()( |\\n|\\r)({LayerRegexPattern}|{NoCloudRegexPattern})");
            }
            foreach (var group in cloudGroups)
            {
                SetGroupValues(group, layers);
            }
            // The first match is returned so that Parse can check the text skipped before it.
            return cloudGroups.First();
        }

        private List<Group> ParseRegex(string remainingMetar, string regex)
        {
            var myRegex = new Regex(regex);
            var groupTokens = myRegex.Match(remainingMetar).Groups.Cast<Group>().ToList();
            if (groupTokens.Count > 1)
            {
                // Only the first match is replaced; because the pattern is anchored, that is the
                // matched prefix.
                Result.RemainingMetar = myRegex.Replace(remainingMetar, string.Empty, 1);
            }
            return groupTokens;
        }
    }
}
