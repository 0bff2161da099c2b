/*
 * Base for vertical-extent decoders. It maps capture-group indexes of the subclass pattern to
 * layer heights and units on a VerticalLength entity, and has no pattern of its own. Subclasses
 * call SetValuesOnDescriptorConditions for single-value forms and SetValueDownLayer or
 * SetValueUpLayer for paired forms. OffsetChunkDecoder is passed as the next decoder.
 */
using AbstractParser;
using SigmetAirmet.ChunkDecoders.Base;
using SigmetAirmet.Entity;
using SigmetAirmet.Extensions;

namespace SigmetAirmet.ChunkDecoders.SecondString.GeneralDecoders
{
    public class VerticalLengthBaseChunkDecoder : SigmetAirmetChunkDecoder
    {
        /// <summary>
        /// These are group numbers of the subclass pattern, and GetHeightUnit picks FL or M from
        /// them alone. They must stay in step with that pattern and with the subclass's own copies.
        /// </summary>
        private const int IndexOfHeightOnDownLayer1 = 8;
        private const int IndexOfHeightOnDownLayer2 = 23;
        private const int IndexOfFlValueOnDownLayer = 31;
        private const int IndexOfFlValueOnUpLayer1 = 17;
        private const int IndexOfFlValueOnUpLayer2 = 27;
        private const int IndexOfFlValueOnUpLayer3 = 33;
        private const int IndexOfHeightOnUpLayer1 = 10;
        private const int IndexOfHeightOnUpLayer2 = 19;
        private const int IndexOfHeightOnUpLayer3 = 35;
        private const int IndexOfFlValueWhenSingleValue = 40;
        private const int IndexOfHeightWhenSingleValue = 42;

        public VerticalLengthBaseChunkDecoder()
            : base(
                false,
                ErrorCode.SigmetAirmetVerticalLengthNotFound,
                new OffsetChunkDecoder())
        {
        }

        protected override string GetBodyRegexString() => null;

        protected override SigmetAirmetChunkDecoder SetValues() => this;

        /// <summary>
        /// value only decides whether anything is written; the stored text is read again from
        /// Groups[i], so callers pass Groups[i].Value with the same i.
        /// </summary>
        protected void SetValueDownLayer(string value, int i, VerticalLength entity)
        {
            if (string.IsNullOrEmpty(value))
                return;
            
            entity.DownLayer.SetEnum<Layer.Unit>("HeightUnit", GetHeightUnit(i).ToString());
            entity.DownLayer.SetProperty("HeightValue", Groups[i].Value);
        }

        protected void SetValueUpLayer(string value, int i, VerticalLength entity)
        {
            if (string.IsNullOrEmpty(value))
                return;
            
            entity.UpLayer.SetEnum<Layer.Unit>("HeightUnit", GetHeightUnit(i).ToString());
            entity.UpLayer.SetProperty("HeightValue", Groups[i].Value);
        }

        /// <summary>
        /// The unit depends on which group matched, not on the text: group 31 gives FL and 23 gives
        /// M, and any index not listed gives NULL.
        /// </summary>
        private static Layer.Unit GetHeightUnit(int i)
        {
            return i switch
            {
                IndexOfFlValueOnUpLayer1 => Layer.Unit.FL,
                IndexOfFlValueOnUpLayer2 => Layer.Unit.FL,
                IndexOfFlValueOnDownLayer => Layer.Unit.FL,
                IndexOfFlValueOnUpLayer3 => Layer.Unit.FL,
                IndexOfFlValueWhenSingleValue => Layer.Unit.FL,
                IndexOfHeightOnDownLayer1 => Layer.Unit.M,
                IndexOfHeightOnUpLayer1 => Layer.Unit.M,
                IndexOfHeightOnUpLayer2 => Layer.Unit.M,
                IndexOfHeightOnUpLayer3 => Layer.Unit.M,
                IndexOfHeightOnDownLayer2 => Layer.Unit.M,
                IndexOfHeightWhenSingleValue => Layer.Unit.M,
                _ => Layer.Unit.NULL
            };
        }

        protected void SetValuesOnDescriptorConditions(VerticalLength entity)
        {
            // Switches on Result.DecodedInfo.VerticalLength rather than on the entity argument, so
            // both must be the same object for the descriptor to apply.
            switch (Result.DecodedInfo.VerticalLength.GroupDescriptor)
            {
                case VerticalLength.Descriptor.ABV:
                    // ABV: the single flight level is the bottom and the top is unknown.
                    SetValueDownLayer(Groups[IndexOfFlValueWhenSingleValue].Value, IndexOfFlValueWhenSingleValue, entity);
                    entity.UpLayer.IsUnknownHeight = true;
                    break;
                // TOP: the value is the top and the bottom is unknown. TOP ABV sets only the top,
                // and TOP BLW also flags the top as below.
                case VerticalLength.Descriptor.TOP:
                    SetValueUpLayer(Groups[IndexOfFlValueWhenSingleValue].Value, IndexOfFlValueWhenSingleValue, entity);
                    entity.DownLayer.IsUnknownHeight = true;
                    break;
                case VerticalLength.Descriptor.TOP_ABV:
                    SetValueUpLayer(Groups[IndexOfFlValueWhenSingleValue].Value, IndexOfFlValueWhenSingleValue, entity);
                    break;
                case VerticalLength.Descriptor.TOP_BLW:
                    SetValueUpLayer(Groups[IndexOfFlValueWhenSingleValue].Value, IndexOfFlValueWhenSingleValue, entity);
                    entity.UpLayer.IsBLW = true;
                    break;
                // No descriptor: the one value, FL from group 40 or metres from group 42, becomes
                // both bottom and top. "FL200" alone sets both layers to 200 FL.
                case VerticalLength.Descriptor.NULL:
                    SetValueDownLayer(Groups[IndexOfFlValueWhenSingleValue].Value, IndexOfFlValueWhenSingleValue, entity);
                    SetValueDownLayer(Groups[IndexOfHeightWhenSingleValue].Value, IndexOfHeightWhenSingleValue, entity);
                    SetValueUpLayer(Groups[IndexOfFlValueWhenSingleValue].Value, IndexOfFlValueWhenSingleValue, entity);
                    SetValueUpLayer(Groups[IndexOfHeightWhenSingleValue].Value, IndexOfHeightWhenSingleValue, entity);
                    break;
            }
        }
    }
}
