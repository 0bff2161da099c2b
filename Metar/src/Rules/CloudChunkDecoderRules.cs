/*
 * Checks that the layers of a METAR cloud group are valid. Each check reports through AddError,
 * which throws ParserStopException, so a call stops at its first violation. The constructor stores
 * the parser result and the group text in static fields shared by all instances, so creating a new
 * instance changes what every existing one reports against. Error positions are found by locating
 * the offending text inside the stored group within RawMessage.
 */
using System.Collections.Generic;
using System.Linq;
using AbstractParser;
using AbstractParser.Extensions;
using Metar.Entity;

namespace Metar.Rules
{
    public class CloudChunkDecoderRules
    {
        /// <summary>
        /// The index in this array is the rank that CheckLayerOrder compares.
        /// </summary>
        private static readonly string[] Amounts = { "FEW", "SCT", "BKN", "OVC" };

        /// <summary>
        /// Static, so a later constructor call replaces it for all instances.
        /// </summary>
        private static MetarParserResult _parserResult;

        private static string _groupString = string.Empty;

        public CloudChunkDecoderRules(MetarParserResult parserResult, string groupString)
        {
            _parserResult = parserResult;
            _groupString = groupString;
        }

        /// <summary>
        /// Any layer type other than Empty, CB or TCU is an error, reported with the layer's amount
        /// as text.
        /// </summary>
        public void CheckLayerType(CloudLayer layer)
        {
            if (layer.Type != CloudLayer.CloudType.Empty && layer.Type != CloudLayer.CloudType.CB &&
                layer.Type != CloudLayer.CloudType.TCU)
                AddError(layer.Amount.ToString(), ErrorCode.CloudIncorrectLayerType);
        }

        public void CheckCountCb(IEnumerable<CloudLayer> layers)
        {
            // Two CB layers in one group give CloudIncorrectCbCount.
            if (layers.Count(layer => layer.Type == CloudLayer.CloudType.CB) > 1)
                AddError("CB", ErrorCode.CloudIncorrectCbCount);
        }

        //Рекомендация 15-4/2, п.2:
        //Дескриптор отсутствия облаков не сочетается с другими слоями, VV не сочетается с FEW, SCT, BKN, OVC
        public void CheckDescriptorVv(IEnumerable<CloudLayer> layers)
        {
            // VV layers count here, FEW to OVC layers count in oktaCloudCount, and layers with a
            // no-cloud descriptor count in noSc. Example: NSC with BKN020 fails the first test,
            // and VV002 with OVC010 fails the third.
            var realCloudCount = 0;
            var oktaCloudCount = 0;
            var noSc = 0;
            foreach (var layer in layers)
            {
                switch (layer.Amount)
                {
                    case CloudLayer.CloudAmount.FEW:
                    case CloudLayer.CloudAmount.SCT:
                    case CloudLayer.CloudAmount.BKN:
                    case CloudLayer.CloudAmount.OVC:
                        oktaCloudCount++;
                        break;
                    case CloudLayer.CloudAmount.VV:
                        realCloudCount++;
                        break;
                }

                if (layer.NoCloudDescriptor != null)
                    noSc++;
            }

            if (noSc > 0 && (realCloudCount > 0 || oktaCloudCount > 0))
                AddError(_groupString, ErrorCode.CloudIncorrectSetValues);
            if (noSc > 1)
                AddError(_groupString, ErrorCode.CloudIncorrectSetValues);
            if (realCloudCount > 0 && oktaCloudCount > 0)
                AddError(_groupString, ErrorCode.CloudIncorrectSetValues);
        }

        //Рекомендация 15-4/2, п.3:
        //Высота нижних границ слоёв должна возрастать от слоя к слою
        public void CheckBaseHeight(IEnumerable<CloudLayer> layers)
        {
            // Heights must rise strictly from layer to layer; FEW020 then SCT020 or SCT015 is an
            // error. VV layers and layers without a height are skipped.
            var lastHeight = double.NegativeInfinity;
            foreach (var layer in layers.Where(layer => layer.BaseHeight != null && layer.Amount != CloudLayer.CloudAmount.VV))
                if (layer.BaseHeight.ActualValue > lastHeight)
                    lastHeight = layer.BaseHeight.ActualValue;
                else
                    AddError(_groupString, ErrorCode.CloudIncorrectBaseHeight);
        }

        //Рекомендация 15-4/2, п.4:
        //Количество облаков в каждом последующем слое не должно убывать в порядке
        //FEW, SCT, BKN и OVC
        public void CheckLayerOrder(IEnumerable<CloudLayer> layers)
        {
            // Holds the index into Amounts of the previous layer, -1 before the first. For
            // example, BKN (2) followed by SCT (1) is a CloudIncorrectLayerOrder error.
            var lastAmount = -1;
            // Only layers of type Empty or CannotMeasure are ranked, so CB and TCU layers do not
            // take part. Amounts that are not in Amounts are skipped.
            foreach (var layer in layers.Where(x =>
                x.Amount != CloudLayer.CloudAmount.VV && (x.Type == CloudLayer.CloudType.Empty ||
                                                          x.Type == CloudLayer.CloudType.CannotMeasure)))
            for (var i = 0; i < Amounts.Length; i++)
                if (layer.Amount.ToString() == Amounts[i])
                {
                    // FEW followed by FEW gives CloudFewCountMoreThan1, while a repeated SCT, BKN
                    // or OVC passes.
                    if (lastAmount > i)
                        AddError(layer.FullLayer, ErrorCode.CloudIncorrectLayerOrder);
                    else if (lastAmount == 0 && i == 0)
                        AddError(layer.FullLayer, ErrorCode.CloudFewCountMoreThan1);
                    lastAmount = i;
                }
        }

        //Рекомендация 15-4/2, п.5:
        //Сводка может содержать не более трёх слоёв без учёта CB и TCU
        public void CheckLayersCount(ICollection<CloudLayer> layers)
        {
            // For example, FEW SCT BKN plus a CB layer passes, but four layers of which none is CB
            // or TCU give CloudMissingCbTcu.
            var specialLayersCount = layers.Count(layer =>
                layer.Type == CloudLayer.CloudType.CB || layer.Type == CloudLayer.CloudType.TCU);

            if (layers.Count - specialLayersCount > 3)
                AddError(GetLayersText(layers), ErrorCode.CloudMissingCbTcu);
        }

        public void CheckVvLayersCount(ICollection<CloudLayer> layers)
        {
            var vvLayerCount = layers.Count(layer => layer.Amount == CloudLayer.CloudAmount.VV);
            // The error text is the first VV layer's text, even though it is the second VV layer
            // that breaks the rule.
            var vvLayerText = layers.FirstOrDefault(layer => layer.Amount == CloudLayer.CloudAmount.VV)?
                .FullLayer;

            if (vvLayerCount > 1)
                AddError(vvLayerText, ErrorCode.CloudVvMoreThan1);
        }

        //Рекомендация 15-4/2, п.8а:
        //Значение вертикальной видимости не должно превышать 20
        public void CheckVerticalVisibilityInterval(IEnumerable<CloudLayer> layers)
        {
            // Unlike the other checks, a null list is accepted here and is treated as no layers.
            if (layers == null) return;
            // Only VV layers with a height are checked, against their ActualValue; 21 is rejected
            // and 20 passes.
            foreach (var layer in layers.Where(x => x.Amount == CloudLayer.CloudAmount.VV && x.BaseHeight != null))
                if (layer.BaseHeight.ActualValue > 20)
                    AddError(layer.BaseHeight.ActualValueStr, ErrorCode.VerticalVisibleIncorrectValue);
        }


        private static string GetLayersText(IEnumerable<CloudLayer> layers)
        {
            // Trimmed, because the group text ends with the last layer.
            return layers.Aggregate(string.Empty, (current, layer) => current + layer.FullLayer + " ").Trim();
        }


        /// <summary>
        /// Always throws, so any code after a call to it in the same check does not run.
        /// </summary>
        private static void AddError(string text, ErrorCode code)
        {
            var index = _parserResult.RawMessage.CalculateIndex(_groupString, text);
            throw new ParserStopException(new ErrorInfo(text, index, code));
        }
    }
}
