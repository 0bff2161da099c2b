/*
 * Sigmet decoder for the vertical extent. The pattern accepts an optional TOP, TOP ABV, TOP BLW or
 * ABV prefix and one of five forms: m/m, SFC/FL or SFC/m, m/FL, FL/digits or FL/m, or a single FL
 * or m value. SetValues stores the descriptor, applies the single-value rules, fills the bottom
 * and then the top from whichever groups matched, and queues the vertical-length rules.
 */
using SigmetAirmet.ChunkDecoders.Base;
using SigmetAirmet.ChunkDecoders.SecondString.GeneralDecoders;
using SigmetAirmet.Entity;
using SigmetAirmet.Extensions;
using SigmetAirmet.Rules;

namespace SigmetAirmet.ChunkDecoders.SecondString.SigmetDecoders
{
    public class SigmetVerticalLengthChunkDecoder : VerticalLengthBaseChunkDecoder
    {
        private const string DescriptorRegexPattern = @"(TOP ABV|TOP BLW|TOP|ABV)";
        private static readonly string FlGroupRegexPattern = @"((FL)(\d\d\d))";
        private const string FlValueGroupRegexPattern = @"(\d\d\d)";
        private static readonly string HeightUnitRegexPattern = @"((\d\d\d\d)(M))";
        private const string HeightRegexPattern = @"(\d\d\d\d)";

        /// <summary>
        /// Group numbers traced through the pattern: 5 is the descriptor and 13 is SFC. "SFC/FL100"
        /// fills 13 and 17, "FL050/100" fills 31 and 33, and "1500M/FL100" fills 23 and 27.
        /// </summary>
        private const int IndexOfGroupDescriptor = 5;
        private const int IndexOfSfcDescriptor = 13;
        private const int IndexOfHeightOnDownLayer1 = 8;
        private const int IndexOfHeightOnDownLayer2 = 23;
        private const int IndexOfFlValueOnDownLayer = 31;
        private const int IndexOfFlValueOnUpLayer1 = 17;
        private const int IndexOfFlValueOnUpLayer2 = 27;
        private const int IndexOfFlValueOnUpLayer3 = 33;
        private const int IndexOfHeightOnUpLayer1 = 10;
        private const int IndexOfHeightOnUpLayer2 = 19;
        private const int IndexOfHeightOnUpLayer3 = 35;


        protected override string GetBodyRegexString()
        {
            return "^((.|\\n)*?)( |\n|\r)(" + DescriptorRegexPattern + " )?"
                + "(((\\d\\d\\d\\d)/" + HeightUnitRegexPattern + ")"
                + "|((SFC)/(" + FlGroupRegexPattern + "|" + HeightUnitRegexPattern + "))"
                + "|(" + HeightUnitRegexPattern + @"/" + FlGroupRegexPattern + ")"
                + "|(" + FlGroupRegexPattern + @"/((\d\d\d)(?!\d)|" + HeightUnitRegexPattern + "))"
                + "|(" + FlGroupRegexPattern + "|" + HeightUnitRegexPattern + "))";
        }

        protected override SigmetAirmetChunkDecoder SetValues()
        {
            var entity = Result.DecodedInfo.VerticalLength;
            // Marks the extent as present before any field is filled.
            entity.IsNullLength = false;

            // An empty or unrecognised descriptor keeps the current GroupDescriptor.
            if (!string.IsNullOrEmpty(Groups[IndexOfGroupDescriptor].Value))
                entity.GroupDescriptor
                    = Groups[IndexOfGroupDescriptor].Value switch
                    {
                        "TOP ABV" => VerticalLength.Descriptor.TOP_ABV,
                        "TOP BLW" => VerticalLength.Descriptor.TOP_BLW,
                        "TOP" => VerticalLength.Descriptor.TOP,
                        "ABV" => VerticalLength.Descriptor.ABV,
                        _ => entity.GroupDescriptor
                    };

            // Single-value forms are handled first. Their groups (40, 42) are empty for paired
            // forms, and the paired groups are empty for single forms, so the later calls do not
            // overwrite them.
            SetValuesOnDescriptorConditions(entity);

            // SFC stands in for a numeric bottom; the top then comes from group 17 or 19.
            if (Groups[IndexOfSfcDescriptor].Value is "SFC")
                entity.DownLayer.IsSFC = true;
            else
            {
                SetValueDownLayer(Groups[IndexOfHeightOnDownLayer1].Value, IndexOfHeightOnDownLayer1, entity);
                SetValueDownLayer(Groups[IndexOfHeightOnDownLayer2].Value, IndexOfHeightOnDownLayer2, entity);
                SetValueDownLayer(Groups[IndexOfFlValueOnDownLayer].Value, IndexOfFlValueOnDownLayer, entity);
            }

            SetValueUpLayer(Groups[IndexOfHeightOnUpLayer1].Value, IndexOfHeightOnUpLayer1, entity);
            SetValueUpLayer(Groups[IndexOfHeightOnUpLayer2].Value, IndexOfHeightOnUpLayer2, entity);
            SetValueUpLayer(Groups[IndexOfHeightOnUpLayer3].Value, IndexOfHeightOnUpLayer3, entity);
            SetValueUpLayer(Groups[IndexOfFlValueOnUpLayer1].Value, IndexOfFlValueOnUpLayer1, entity);
            SetValueUpLayer(Groups[IndexOfFlValueOnUpLayer2].Value, IndexOfFlValueOnUpLayer2, entity);
            SetValueUpLayer(Groups[IndexOfFlValueOnUpLayer3].Value, IndexOfFlValueOnUpLayer3, entity);

            // Queued as a deferred check, not run here.
            Rules.Add(() => VerticalLengthRules.AllVerticalLengthRules(Result, GroupMessage));

            return this;
        }
    }
}
