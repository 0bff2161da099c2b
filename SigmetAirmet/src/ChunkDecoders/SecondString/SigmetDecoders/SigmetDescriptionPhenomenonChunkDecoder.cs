/*
 * Matches the first phenomenon group after any leading text and copies its parts into
 * Result.DecodedInfo.DescriptionPhenomenon. One regex joins five alternatives, and every field is
 * read by a fixed group number, so the index constants depend on the exact order and nesting of
 * the patterns. SetValues fills the phenomenon, names and coordinate, then sets the freezing-rain,
 * ash and eruption markers from the matched text, queues the rules and passes on to
 * ObservedPredictedChunkDecoder.
 */
using System.Collections.Generic;
using AbstractParser;
using SigmetAirmet.ChunkDecoders.Base;
using SigmetAirmet.ChunkDecoders.SecondString.AirmetDecoders;
using SigmetAirmet.ChunkDecoders.SecondString.GeneralDecoders;
using SigmetAirmet.Entity;
using SigmetAirmet.Extensions;
using SigmetAirmet.ParserResult;
using SigmetAirmet.Rules;

namespace SigmetAirmet.ChunkDecoders.SecondString.SigmetDecoders
{
    /// <summary>
    /// Decodes the phenomenon: a descriptor with a weather word, a volcanic eruption with position,
    /// a tropical cyclone, or a standalone VA or RDOACT cloud. On failure it records
    /// SigmetAirmetDescriptionPhenomenonNotFound and hands over to the AIRMET variant.
    /// </summary>
    public class SigmetDescriptionPhenomenonChunkDecoder : SigmetAirmetChunkDecoder
    {
        /// <summary>
        /// Letters, digits and hyphens; used for both volcano and cyclone names.
        /// </summary>
        private const string NameRegexPattern = "([A-Z0-9-]{1,})";
        private const string CoordinateValueRegexPattern = "(\\d{1,})";

        private static readonly string CoordinateNVolcanoRegexPattern =
            "( |\\n|\\r|\\r\\n| +\\n| +\\r\\n)(N" + CoordinateValueRegexPattern + ")";

        private static readonly string CoordinateEOrWVolcanoRegexPattern =
            "( |\\n|\\r|\\r\\n| +\\n| +\\r\\n)((E|W)" + CoordinateValueRegexPattern + ")";

        private static readonly string VaOnlyRegexPattern =
            "(VA( |\\n|\\r|\\r\\n| +\\n| +\\r\\n)CLD)";

        private static readonly string RdoactOnlyRegexPattern =
            "(RDOACT( |\\n|\\r|\\r\\n| +\\n| +\\r\\n)CLD)";

        /// <summary>
        /// " PSN N.. E.." or " PSN N.. W..", shared by the eruption and cyclone alternatives; the
        /// latitude must be N.
        /// </summary>
        private static readonly string CoordinateRegexPattern =
            "(( |\\n|\\r|\\r\\n| +\\n| +\\r\\n)PSN" + CoordinateNVolcanoRegexPattern + CoordinateEOrWVolcanoRegexPattern + ")";

        private static readonly string PhenomenonDescriptorsRegexPattern =
            "(OBSC|EMBD|FRQ|SQL|SEV|HVY)";

        /// <summary>
        /// TSGR is listed before TS so that "TSGR" is captured whole instead of stopping after
        /// "TS"; "ICE (FZRA)" is captured together with its suffix.
        /// </summary>
        private static readonly string PhenomenonRegexPattern =
            "( |\\n|\\r|\\r\\n| +\\n| +\\r\\n)(TSGR|TS|TURB|ICE( \\(FZRA\\))?|MTW|DS|SS)";

        /// <summary>
        /// A descriptor is required, so "SEV TURB" matches but a bare "TURB" does not.
        /// </summary>
        private static readonly string MainPhenomenonsRegexPattern =
            "(" + PhenomenonDescriptorsRegexPattern + PhenomenonRegexPattern + ")";

        /// <summary>
        /// The "MT name" part is optional, but the position and the closing "VA CLD" are required,
        /// as in "VA ERUPTION MT XYZ PSN N1520 E07310 VA CLD".
        /// </summary>
        private static readonly string VaGroupRegexPattern =
            "(VA( |\\n|\\r|\\r\\n| +\\n| +\\r\\n)ERUPTION(( |\\n|\\r|\\r\\n| +\\n| +\\r\\n)MT( |\\n|\\r|\\r\\n| +\\n| +\\r\\n)" +
            NameRegexPattern + ")?" + CoordinateRegexPattern + "( |\\n|\\r|\\r\\n| +\\n| +\\r\\n)" +
            VaOnlyRegexPattern + ")";

        /// <summary>
        /// Name, position and closing CB are all required, as in "TC ALPHA PSN N2706 W07306 CB".
        /// </summary>
        private static readonly string TcGroupRegexPattern =
            "(TC( |\\n|\\r|\\r\\n| +\\n| +\\r\\n)" + NameRegexPattern + CoordinateRegexPattern +
            "( |\\n|\\r|\\r\\n| +\\n| +\\r\\n)"
            + "CB)";

        /// <summary>
        /// Group 4 is the matched alternative; the descriptor form uses 6 and 8, the eruption form
        /// runs from 10 to 27, the cyclone form from 28 to 40, and the standalone VA CLD and RDOACT
        /// CLD are 41 and 43.
        /// </summary>
        private const int IndexOfFullGroup = 4;
        private const int IndexOfPhenomenonDescription = 6;
        private const int IndexOfPhenomenon = 8;
        private const int IndexOfVolcanoName = 15;
        private const int IndexOfVaCoordinateFullName = 16;
        private const int IndexOfVaCoordinateN = 20;
        private const int IndexOfVaCoordinateDescriptor = 23;
        private const int IndexOfVaCoordinateValue = 24;
        private const int IndexOfTcName = 30;
        private const int IndexOfTcCoordinateFullName = 31;
        private const int IndexOfTcCoordinateN = 35;
        private const int IndexOfTcCoordinateDescriptor = 38;
        private const int IndexOfTcCoordinateValue = 39;
        /// <summary>
        /// This is the standalone "VA CLD"; the one that closes an eruption group is captured at 26
        /// instead.
        /// </summary>
        private const int IndexOfVaCldOnly = 41;
        private const int IndexOfRdoActOnly = 43;

        public SigmetDescriptionPhenomenonChunkDecoder() : base(true,
            ErrorCode.SigmetAirmetDescriptionPhenomenonNotFound,
            new AirmetDescriptionPhenomenonChunkDecoder())
        {
        }

        protected override string GetBodyRegexString()
        {
            return "^((.|\\n)*?)( |\\n|\\r|\\r\\n| +\\n| +\\r\\n)(" + MainPhenomenonsRegexPattern + "|" +
                   VaGroupRegexPattern + "|" +
                   TcGroupRegexPattern + "|" + VaOnlyRegexPattern
                   + "|" + RdoactOnlyRegexPattern + ")";
        }

        protected override SigmetAirmetChunkDecoder SetValues()
        {
            NextChunk = new ObservedPredictedChunkDecoder();
            var descriptionPhenomenon = Result.DecodedInfo.DescriptionPhenomenon;
            SetPhenomenon(descriptionPhenomenon);
            descriptionPhenomenon.FullGroup = Groups[IndexOfFullGroup].Value;
            // Each name group is empty unless its alternative matched, so at most one of the two
            // coordinate setters below goes on.
            descriptionPhenomenon.VolcanoName = Groups[IndexOfVolcanoName].Value;
            descriptionPhenomenon.CycloneName = Groups[IndexOfTcName].Value;
            SetCoordinateOfVolcano();
            SetCoordinateOfCyclone();
            // Group 8 includes the optional " (FZRA)", so "ICE (FZRA)" sets this flag.
            if (descriptionPhenomenon.Phenomenon.Contains("FZRA"))
            {
                descriptionPhenomenon.IceWithFzra = true;
            }

            // Only the standalone VA CLD alternative sets the phenomenon to "VA"; an eruption
            // group is marked by IsEruption instead.
            if (Groups[IndexOfVaCldOnly].Value.Length > 0)
            {
                descriptionPhenomenon.Phenomenon = "VA";
            }

            if (Groups[IndexOfFullGroup].Value.Contains("ERUPTION"))
            {
                descriptionPhenomenon.IsEruption = true;
            }

            Rules.Add(() => DescriptionPhenomenonRules.AllDescriptionPhenomenonRules(Result, GroupMessage));
            return this;
        }

        private void SetPhenomenon(DescriptionPhenomenon phenomenon)
        {
            // Group 8 is empty unless the descriptor alternative matched; then the descriptor list
            // and Phenomenon are left as they were.
            if (Groups[IndexOfPhenomenon].Value.Length == 0)
            {
                return;
            }

            phenomenon.DescriptorOfPhenomenon.Add(Groups[IndexOfPhenomenonDescription].Value);
            phenomenon.Phenomenon = Groups[IndexOfPhenomenon].Value;
        }

        private void SetCoordinateOfVolcano()
        {
            // Without the optional MT name, VolcanoName is empty and the eruption's position is
            // not stored.
            if (Result.DecodedInfo.DescriptionPhenomenon.VolcanoName.Length <= 0)
            {
                return;
            }

            var indexes = new[] {IndexOfVaCoordinateFullName, IndexOfVaCoordinateN, IndexOfVaCoordinateDescriptor,
                IndexOfVaCoordinateValue};
            SetCoordinate(indexes);
        }

        private void SetCoordinateOfCyclone()
        {
            if (Result.DecodedInfo.DescriptionPhenomenon.CycloneName.Length <= 0)
            {
                return;
            }

            var indexes = new[]
            {
                IndexOfTcCoordinateFullName, IndexOfTcCoordinateN, IndexOfTcCoordinateDescriptor,
                IndexOfTcCoordinateValue
            };
            SetCoordinate(indexes);
        }

        /// <summary>
        /// The indexes hold, in order, the whole PSN group, the N digits, the E/W letter and its
        /// digits; for " PSN N2706 W07306", NValue is "2706", WValue is "07306" and EValue is not
        /// set.
        /// </summary>
        private void SetCoordinate(IReadOnlyList<int> indexes)
        {
            var coordinate = new Coordinate();
            var fullNameGroupIndex = indexes[0];
            var nGroupIndex = indexes[1];
            var descriptorGroupIndex = indexes[2];
            var value = indexes[3];
            coordinate.FullGroup = Groups[fullNameGroupIndex].Value;
            coordinate.NValue = Groups[nGroupIndex].Value;
            switch (Groups[descriptorGroupIndex].Value)
            {
                case "E":
                    coordinate.EValue = Groups[value].Value;
                    break;
                case "W":
                    coordinate.WValue = Groups[value].Value;
                    break;
            }

            // Volcano and cyclone both write this single Coordinate property.
            Result.DecodedInfo.DescriptionPhenomenon.Coordinate = coordinate;
        }
    }
}
