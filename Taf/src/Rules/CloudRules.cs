/*
 * Validates the cloud layers decoded from a TAF group and reports the first violation by throwing
 * ParserStopException. AllCloudRules stores the result, its cloud list and the group text in
 * static fields, and every check reads them from there. The checks then run in a fixed order.
 * Because AddError throws, the first failing check ends the run and the later checks are skipped.
 * The checks cover layer types, the CB count, how NSC and VV combine with amounts, base-height
 * order, the amount allowed at each layer position, CB/TCU presence and the VV height limit.
 */
using AbstractParser;
using AbstractParser.Extensions;
using System;
using System.Collections.Generic;
using System.Linq;
using Taf.Entity;

namespace Taf.Rules
{
    public static class CloudRules
    {
        /// <summary>
        /// Set by AllCloudRules before any check runs; the checks read these fields instead of
        /// taking parameters, so they hold meaningful values only during an AllCloudRules call.
        /// </summary>
        private static TafParserResult _parserResult;
        private static List<CloudLayer> _cloudLayers;
        private static string _groupString = string.Empty;

        public static void AllCloudRules(TafParserResult result, string groupString)
        {
            // With no layers there is nothing to check, and the static fields keep the values from
            // the previous call.
            if (result.Clouds.Count == 0)
            {
                return;
            }
            _parserResult = result;
            _cloudLayers = _parserResult.Clouds;
            _groupString = groupString;

            // Order matters: since AddError throws, a failure in an earlier check means no later
            // check in this list is run.
            CheckLayerType();
            CheckCountCb();
            CheckDescriptorVv();
            CheckBaseHeight();
            CheckLayerAmount();
            CheckLayersCount();
            CheckLayers();
            CheckVerticalVisibilityInterval();
        }

        private static void CheckLayerType()
        {
            // A layer type must be empty, CB or TCU; any other type is reported at the layer's
            // Amount text rather than at the type.
            foreach (CloudLayer item in _cloudLayers.Where(cloud =>
                cloud.Type != "" && cloud.Type != "CB" && cloud.Type != "TCU"))
            {
                AddError(item.Amount, ErrorCode.CloudIncorrectLayerType);
            }
        }

        private static void CheckCountCb()
        {
            // More than one CB layer is an error; the reported text is the literal CB.
            if (_cloudLayers.Count(layer => layer.Type == "CB") > 1)
            {
                AddError("CB", ErrorCode.CloudIncorrectCbCount);
            }
        }

        /// <summary>
        /// Counts VV layers, FEW/SCT/BKN/OVC layers and NSC markers, then applies three rules: NSC
        /// excludes every other amount, NSC may appear only once, and VV cannot be mixed with
        /// FEW/SCT/BKN/OVC. Each violation is reported against the whole group.
        /// </summary>
        private static void CheckDescriptorVv()
        {
            int amountVv = 0;
            int amountBknFewOvcSct = 0;
            int countNsc = 0;
            foreach (CloudLayer item in _cloudLayers)
            {
                string amount = item.Amount;
                if (amount != null)
                {
                    switch (amount)
                    {
                        case "VV":
                            amountVv++;
                            break;
                        case "BKN":
                        case "FEW":
                        case "OVC":
                        case "SCT":
                            amountBknFewOvcSct++;
                            break;
                    }
                }
                if (item.IsNsc)
                {
                    countNsc++;
                }
            }
            if (countNsc > 0)
            {
                if (amountVv > 0 || amountBknFewOvcSct > 0)
                {
                    AddError(_groupString, ErrorCode.CloudIncorrectSetValues);
                }
            }
            if (countNsc > 1)
            {
                AddError(_groupString, ErrorCode.CloudIncorrectSetValues);
            }
            if (amountVv > 0 && amountBknFewOvcSct > 0)
            {
                AddError(_groupString, ErrorCode.CloudIncorrectSetValues);
            }
        }

        private static void CheckBaseHeight()
        {
            // Integer heights must strictly increase in list order. With heights 010 then 010, the
            // second is not greater than 10 and fails. Heights that do not parse as integers are
            // skipped and leave the running maximum unchanged.
            double val = double.NegativeInfinity;
            foreach (CloudLayer item in _cloudLayers.Where(layer => int.TryParse(layer.BaseHeight, out _)))
            {
                double num = Convert.ToDouble(item.BaseHeight);
                if (num > val)
                {
                    val = num;
                }
                else
                {
                    AddError(item.FullGroup, ErrorCode.CloudIncorrectBaseHeight);
                }
            }
        }

        private static void CheckLayerAmount()
        {
            // num is the layer's position counted from 1, and a CB or TCU layer restarts the count
            // at itself. For example, FEW SCT CB BKN gives positions 1, 2, 1, 2, and all four pass
            // SwitchLayerAmount.
            int num = 1;
            foreach (CloudLayer item in _cloudLayers)
            {
                if (item.Type == "CB" || item.Type == "TCU")
                {
                    num = 1;
                }
                if (!SwitchLayerAmount(item, num))
                {
                    AddError(item.FullGroup, ErrorCode.CloudIncorrectLayerOrder);
                }
                num++;
            }
        }

        private static void CheckLayersCount()
        {
            // Applies only when there are more than three layers; in that case at least one of
            // them must be CB or TCU.
            int num = _cloudLayers.Count(cloud => cloud.Type == "CB" || cloud.Type == "TCU");
            if (_cloudLayers.Count > 3 && num == 0)
            {
                AddError("CB", ErrorCode.CloudMissingCbTcu);
            }
        }

        private static void CheckLayers()
        {
            // Walks the layers that are not CB or TCU and requires their amounts to keep the order
            // FEW, SCT, BKN, OVC; num is the index of the last recognised amount. With BKN then
            // SCT, BKN sets num to 2 and SCT is found at 1, so it fails. Amounts not in the array,
            // such as VV, leave num unchanged, and equal amounts pass here.
            string[] array = { "FEW", "SCT", "BKN", "OVC" };
            int num = 0;
            foreach (CloudLayer item in _cloudLayers.Where(l => l.Type != "CB" && l.Type != "TCU"))
            {
                if (!(item.Amount == array[num]))
                {
                    for (int i = 0; i < array.Length; i++)
                    {
                        if (!(array[i] != item.Amount))
                        {
                            if (i < num)
                            {
                                AddError(item.FullGroup, ErrorCode.CloudIncorrectLayerOrder);
                            }
                            num = i;
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Position 1 accepts an empty amount, FEW, SCT, BKN, OVC or VV. Position 2 drops FEW, and
        /// position 3 also drops SCT. Position 4 and beyond always fail, and so does an unlisted
        /// amount at any position. For example, SCT is allowed second but not third.
        /// </summary>
        private static bool SwitchLayerAmount(CloudLayer layer, int index)
        {
            bool result = true;
            switch (index)
            {
                case 1:
                    switch (layer.Amount)
                    {
                        default:
                            result = false;
                            break;
                        case "":
                        case "FEW":
                        case "SCT":
                        case "BKN":
                        case "OVC":
                        case "VV":
                            break;
                    }
                    break;
                case 2:
                    switch (layer.Amount)
                    {
                        default:
                            result = false;
                            break;
                        case "":
                        case "SCT":
                        case "BKN":
                        case "OVC":
                        case "VV":
                            break;
                    }
                    break;
                case 3:
                    switch (layer.Amount)
                    {
                        default:
                            result = false;
                            break;
                        case "":
                        case "BKN":
                        case "OVC":
                        case "VV":
                            break;
                    }
                    break;
                default:
                    result = false;
                    break;
            }
            return result;
        }

        private static void CheckVerticalVisibilityInterval()
        {
            // Only VV layers with an integer height are checked: a height of 025 parses to 25,
            // which is above 20, and fails, while 020 passes.
            foreach (CloudLayer item in _cloudLayers.Where(x =>
                x.Amount == "VV" && int.TryParse(x.BaseHeight, out _)))
            {
                if (Convert.ToInt32(item.BaseHeight) > 20)
                {
                    AddError(item.BaseHeight, ErrorCode.VerticalVisibleIncorrectValue);
                }
            }
        }

        /// <summary>
        /// The position is computed relative to the group inside the raw message; throwing here
        /// ends AllCloudRules at the first violation.
        /// </summary>
        private static void AddError(string text, ErrorCode code)
        {
            int index = _parserResult.RawMessage.CalculateIndex(_groupString, text);
            throw new ParserStopException(new ErrorInfo(text, index, code));
        }
    }
}
