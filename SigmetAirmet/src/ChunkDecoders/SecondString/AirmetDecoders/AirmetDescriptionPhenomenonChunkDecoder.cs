/*
 * Finds the first phenomenon group of an AIRMET body and copies it into DescriptionPhenomenon. The
 * pattern has four alternatives: surface wind, surface visibility with up to three weather codes,
 * a broken or overcast cloud layer, or a descriptor with a phenomenon such as ISOL TS. Only the
 * captures of the matched alternative hold text, so SetValues tests each branch's key group before
 * reading it. The description-phenomenon rules are queued on every call, and the decoder then
 * hands on to ObservedPredictedChunkDecoder.
 */
using AbstractParser.ChunkDecoder;
using SigmetAirmet.ChunkDecoders.Base;
using SigmetAirmet.ChunkDecoders.SecondString.GeneralDecoders;
using SigmetAirmet.Entity;
using SigmetAirmet.Extensions;
using SigmetAirmet.ParserResult;
using SigmetAirmet.Rules;
using static AbstractParser.ErrorCode;
using static SigmetAirmet.Entity.DescriptionPhenomenon;

namespace SigmetAirmet.ChunkDecoders.SecondString.AirmetDecoders
{
    public class AirmetDescriptionPhenomenonChunkDecoder : SigmetAirmetChunkDecoder
    {
        private const string SfcWindRegexPattern = @"(SFC WIND (\d+)/(\d+)(G\d+)?MPS)";
        private const string SfcVisibilityRegexPattern = @"(SFC VIS (\d+)M)";
        private const string VisibilityDescriptorsRegexPattern = @"(DZ|RA|SN|SG|PL|IC|GR|GS|FG|BR|SA|DU|HZ|FU|VA|PO|FC|DS|SS)";
        private const string CloudinessGroupRegexPattern = @"((BKN|OVC) CLD ((\d\d\d\d)|SFC)/(ABV)?(\d\d\d\d)M (AGL|AMSL))";
        private const string DescriptorsAndPhenomenonsGroupVolcanoRegexPattern = @"((ISOL|OCNL|FRQ|MOD|MT) ((TS(GR)?)|OBSC|CB|TCU|ICE|TURB|MTW))";

        /// <summary>
        /// Group numbers follow the full pattern: 1 and 2 are the prefix, 3 the separator and 4 the
        /// alternation. Wind uses 5 to 8, visibility 9 to 14, cloud 15 to 21 and descriptor with
        /// phenomenon 22 to 26.
        /// </summary>
        private const int IndexOfSfcWindFullGroup = 5;
        private const int IndexOfDirection = 6;
        private const int IndexOfSpeed = 7;
        private const int IndexOfWingGust = 8;

        private const int IndexOfVisibilityValue = 11;
        private const int IndexOfPhenomenonDescription1 = 12;
        private const int IndexOfPhenomenonDescription2 = 13;
        private const int IndexOfPhenomenonDescription3 = 14;

        private const int IndexOfDegreeCloud = 16;
        private const int IndexOfDownHeightValue = 17;
        private const int IndexOfAboveDescriptor = 19;
        private const int IndexOfUpHeightValue = 20;
        private const int IndexOfHeightUnit = 21;

        private const int IndexOfPhenomenonDescriptor = 23;
        private const int IndexOfPhenomenon = 24;

        public AirmetDescriptionPhenomenonChunkDecoder()
                : base(
                        true,
                        SigmetAirmetDescriptionPhenomenonNotFound,
                        new ObservedPredictedChunkDecoder()) { }

        protected override string GetBodyRegexString()
        {
            // Example "SFC WIND 050/12G20MPS" gives direction 050, speed 12 and a gust capture of
            // "G20", with the letter included.
            return $@"^((.|\n)*?)( |\n|\r)({SfcWindRegexPattern}|({SfcVisibilityRegexPattern} {VisibilityDescriptorsRegexPattern}{VisibilityDescriptorsRegexPattern}?{VisibilityDescriptorsRegexPattern}?)|{CloudinessGroupRegexPattern}|{DescriptorsAndPhenomenonsGroupVolcanoRegexPattern})";
        }

        protected override SigmetAirmetChunkDecoder SetValues()
        {
            var decodedInfo = Result.DecodedInfo.DescriptionPhenomenon;

            // Wind properties are written on every call; when another alternative matched, the
            // values passed are empty strings.
            decodedInfo.Wind.SetProperty(nameof(decodedInfo.Wind.FullGroup), Groups[IndexOfSfcWindFullGroup].Value);
            decodedInfo.Wind.SetProperty(nameof(decodedInfo.Wind.Direction), Groups[IndexOfDirection].Value);
            decodedInfo.Wind.SetProperty(nameof(decodedInfo.Wind.WindGust), Groups[IndexOfWingGust].Value);
            decodedInfo.Wind.SetProperty(nameof(decodedInfo.Wind.Speed), Groups[IndexOfSpeed].Value);

            // For "SFC VIS 1500M RASN" the list receives RA, SN and an empty string, because all
            // three slots are added whenever a visibility matched.
            if (!string.IsNullOrEmpty(Groups[IndexOfVisibilityValue].Value))
            {
                decodedInfo.SetProperty(nameof(decodedInfo.VisibilityValue), Groups[IndexOfVisibilityValue].Value);
                decodedInfo.DescriptorOfPhenomenon.Add(Groups[IndexOfPhenomenonDescription1].Value);
                decodedInfo.DescriptorOfPhenomenon.Add(Groups[IndexOfPhenomenonDescription2].Value);
                decodedInfo.DescriptorOfPhenomenon.Add(Groups[IndexOfPhenomenonDescription3].Value);
            }

            if (!string.IsNullOrEmpty(Groups[IndexOfDegreeCloud].Value))
            {
                decodedInfo.DescriptorOfPhenomenon.Add(Groups[IndexOfDegreeCloud].Value);
                decodedInfo.SetProperty(nameof(decodedInfo.Phenomenon), "CLD");
                // The lower bound is four digits or SFC. "BKN CLD SFC/ABV0300M AGL" sets
                // IsSFCDown, IsABVUp, HeightValueUp 0300 and IsAGLUp, with descriptor BKN and
                // Phenomenon CLD.
                if (Groups[IndexOfDownHeightValue].Value != "SFC")
                {
                    decodedInfo.Cloudiness.SetProperty(nameof(decodedInfo.Cloudiness.HeightValueDown), Groups[IndexOfDownHeightValue].Value);
                }
                else
                {
                    decodedInfo.Cloudiness.IsSFCDown = true;
                }
                if (Groups[IndexOfAboveDescriptor].Value != string.Empty)
                {
                    decodedInfo.Cloudiness.IsABVUp = true;
                }
                decodedInfo.Cloudiness.SetProperty(nameof(decodedInfo.Cloudiness.HeightValueUp), Groups[IndexOfUpHeightValue].Value);
                // The pattern allows only these two units, so exactly one flag is set.
                switch (Groups[IndexOfHeightUnit].Value)
                {
                    case "AMSL":
                        decodedInfo.Cloudiness.IsAMSLUp = true;
                        break;
                    case "AGL":
                        decodedInfo.Cloudiness.IsAGLUp = true;
                        break;
                }
            }

            // The rules are queued before the early return, so they are registered whichever
            // alternative matched.
            Rules.Add(() => DescriptionPhenomenonRules.AllDescriptionPhenomenonRules(Result, GroupMessage));

            // An empty descriptor means wind, visibility or cloud matched. Otherwise, e.g. with
            // "OCNL TURB", OCNL is added and Phenomenon is set to TURB.
            if (string.IsNullOrEmpty(Groups[IndexOfPhenomenonDescriptor].Value))
            {
                return this;
            }

            decodedInfo.DescriptorOfPhenomenon.Add(Groups[IndexOfPhenomenonDescriptor].Value);
            decodedInfo.SetProperty(nameof(decodedInfo.Phenomenon), Groups[IndexOfPhenomenon].Value);

            return this;
        }
    }
}
