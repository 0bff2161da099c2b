/*
 * Reads an AIRMET vertical extent, after an optional TOP, ABV or TOP ABV, into the down and up
 * layers of VerticalLength. The forms are: a height pair in metres, SFC up to a flight level or
 * height, a height up to a flight level, a flight level up to a bare level or height, or a single
 * level or height. Only one alternative can match, so at most one down group and one up group hold
 * a value.
 */
using AbstractParser.ChunkDecoder;
using SigmetAirmet.ChunkDecoders.Base;
using SigmetAirmet.ChunkDecoders.SecondString.GeneralDecoders;
using SigmetAirmet.Entity;
using SigmetAirmet.Extensions;
using SigmetAirmet.ParserResult;
using SigmetAirmet.Rules;
using static SigmetAirmet.Entity.VerticalLength;

namespace SigmetAirmet.ChunkDecoders.SecondString.AirmetDecoders
{
    public class AirmetVerticalLengthChunkDecoder : VerticalLengthBaseChunkDecoder
    {
        private static readonly string FlGroupRegexPattern = @"((FL)(\d\d\d))";
        private static readonly string HeightUnitRegexPattern = @"((\d\d\d\d)(M))";

        private const string DescriptorRegexPattern = @"(TOP ABV|TOP|ABV)";
        /// <summary>
        /// The look-ahead stops "FL050/3000M" from reading 300 as a level, so the height
        /// alternative takes it instead.
        /// </summary>
        private const string FlValueGroupRegexPattern = @"(\d\d\d)(?!\d)";
        private const string HeightRegexPattern = @"(\d\d\d\d)";

        /// <summary>
        /// The descriptor is group 5, inside the optional group 4; groups 1 to 3 are the prefix and
        /// the separator.
        /// </summary>
        private const int IndexOfGroupDescriptor = 5;

        private const int IndexOfSfcDescriptor = 13;

        /// <summary>
        /// Down layer: group 8 comes from "0300/1500M", group 23 from "0900M/FL120" and group 31
        /// from "FL050/080".
        /// </summary>
        private const int IndexOfHeightOnDownLayer1 = 8;
        private const int IndexOfHeightOnDownLayer2 = 23;
        private const int IndexOfFlValueOnDownLayer = 31;

        /// <summary>
        /// Up layer: 10 comes from the height pair, 17 and 19 from the SFC forms, 27 from height up
        /// to level, and 33 and 35 from the level-up-to forms.
        /// </summary>
        private const int IndexOfFlValueOnUpLayer1 = 17;
        private const int IndexOfFlValueOnUpLayer2 = 27;
        private const int IndexOfFlValueOnUpLayer3 = 33;
        private const int IndexOfHeightOnUpLayer1 = 10;
        private const int IndexOfHeightOnUpLayer2 = 19;
        private const int IndexOfHeightOnUpLayer3 = 35;

        protected override string GetBodyRegexString()
        {
            return $@"^((.|\n)*?)( |\n|\r)({DescriptorRegexPattern} )?(({HeightRegexPattern}/{HeightUnitRegexPattern})|((SFC)/({FlGroupRegexPattern}|{HeightUnitRegexPattern}))|({HeightUnitRegexPattern}/{FlGroupRegexPattern})|({FlGroupRegexPattern}/({FlValueGroupRegexPattern}|{HeightUnitRegexPattern}))|({FlGroupRegexPattern}|{HeightUnitRegexPattern}))";
        }

        protected override SigmetAirmetChunkDecoder SetValues()
        {
            var decodedInfo = Result.DecodedInfo.VerticalLength;
            // Any match means an extent is present, whatever the later groups hold.
            decodedInfo.IsNullLength = false;

            if (!string.IsNullOrEmpty(Groups[IndexOfGroupDescriptor].Value))
            {
                decodedInfo.GroupDescriptor = Groups[IndexOfGroupDescriptor].Value switch
                {
                    "TOP ABV" => Descriptor.TOP_ABV,
                    "TOP" => Descriptor.TOP,
                    "ABV" => Descriptor.ABV,
                    _ => decodedInfo.GroupDescriptor,
                };
            }

            SetValuesOnDescriptorConditions(decodedInfo);

            // With SFC the lower bound is the surface, and the three down groups are empty anyway.
            if (Groups[IndexOfSfcDescriptor].Value == "SFC")
            {
                decodedInfo.DownLayer.IsSFC = true;
            }
            else
            {
                // Each call passes its group index along with the value; at least two of these
                // three values are empty strings.
                SetValueDownLayer(Groups[IndexOfHeightOnDownLayer1].Value, IndexOfHeightOnDownLayer1, decodedInfo);
                SetValueDownLayer(Groups[IndexOfHeightOnDownLayer2].Value, IndexOfHeightOnDownLayer2, decodedInfo);
                SetValueDownLayer(Groups[IndexOfFlValueOnDownLayer].Value, IndexOfFlValueOnDownLayer, decodedInfo);
            }

            SetValueUpLayer(Groups[IndexOfHeightOnUpLayer1].Value, IndexOfHeightOnUpLayer1, decodedInfo);
            SetValueUpLayer(Groups[IndexOfHeightOnUpLayer2].Value, IndexOfHeightOnUpLayer2, decodedInfo);
            SetValueUpLayer(Groups[IndexOfFlValueOnUpLayer1].Value, IndexOfFlValueOnUpLayer1, decodedInfo);
            SetValueUpLayer(Groups[IndexOfFlValueOnUpLayer2].Value, IndexOfFlValueOnUpLayer2, decodedInfo);
            SetValueUpLayer(Groups[IndexOfFlValueOnUpLayer3].Value, IndexOfFlValueOnUpLayer3, decodedInfo);
            SetValueUpLayer(Groups[IndexOfHeightOnUpLayer3].Value, IndexOfHeightOnUpLayer3, decodedInfo);

            // The same multiplicity check as for SIGMET extents.
            Rules.Add(() => VerticalLengthRules.AllVerticalLengthRules(Result, GroupMessage));

            return this;
        }
    }
}
