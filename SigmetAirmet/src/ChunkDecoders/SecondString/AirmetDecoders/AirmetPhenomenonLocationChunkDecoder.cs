/*
 * Decodes where an AIRMET phenomenon lies: a WI polygon, one or two direction-of clauses, an APRX
 * band, a chain of coordinates, or the entire FIR or UIR. Each location type is tried with its own
 * first pattern, and the first one that yields groups sets TypeOfRegexGroup. The follow-on pattern
 * for that type then gathers each further dash-separated point, and all values go into
 * Result.DecodedInfo.Location. The consumed text is kept in GroupMessage for the location rules,
 * and the next decoder is AirmetVerticalLengthChunkDecoder.
 */
using SigmetAirmet.ChunkDecoders.Base;
using SigmetAirmet.ChunkDecoders.SecondString.GeneralDecoders;
using SigmetAirmet.Entity;
using SigmetAirmet.Rules;
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using static SigmetAirmet.Entity.PhenomenonLocation;

namespace SigmetAirmet.ChunkDecoders.SecondString.AirmetDecoders
{
    public class AirmetPhenomenonLocationChunkDecoder : PhenomenonLocationBaseChunkDecoder
    {
        /// <summary>
        /// The separator used throughout is a space, CR, LF, CRLF, or one or more spaces followed
        /// by a line break; several spaces alone do not count.
        /// </summary>
        private static readonly string EWCoordinateRegexPattern = @"((E|W)(\d*))";
        private static readonly string CoordinateGroupNorEwRegexPattern = $"((N(\\d*))|{EWCoordinateRegexPattern})";
        private static readonly string CoordinateGroupRegexPattern = $@"((N(\d*))( |\n|\r|\r\n| +\n| +\r\n){EWCoordinateRegexPattern})";
        /// <summary>
        /// A further polygon point, e.g. " - N5430 E03730": a separator, a hyphen or en dash, a
        /// separator, then a coordinate pair.
        /// </summary>
        private static readonly string CoordinateIntermediateGroupRegexPattern = $@"(( |\n|\r|\r\n| +\n| +\r\n)(–|-)( |\n|\r|\r\n| +\n| +\r\n){CoordinateGroupRegexPattern})";
        private static readonly string WiGroupRegexPattern = $@"(WI( |\n|\r|\r\n| +\n| +\r\n){CoordinateGroupRegexPattern})";
        private static readonly string DirectionRegexPattern = @"((N|NE|E|SE|S|SW|W|NW)( |\n|\r|\r\n| +\n| +\r\n)OF( |\n|\r|\r\n| +\n| +\r\n))";
        private static readonly string DirectionRegexPatternWithLine = $@"({DirectionRegexPattern}LINE( |\n|\r|\r\n| +\n| +\r\n))";

        private const string NCoordinateRegexPattern = @"(N(\d*))";
        private const string EWCoordinateValueRegexPattern = @"(\d*)";
        private const int CountOfProbablyRegexGroup = 6;

        protected override string GetBodyRegexString()
        {
            // Matching is driven from SetValues with a pattern per location type, so no single
            // body pattern is given.
            return string.Empty;
        }

        protected override SigmetAirmetChunkDecoder SetValues()
        {
            // AIRMET extents have their own grammar (no TOP BLW).
            NextChunk = new AirmetVerticalLengthChunkDecoder();
            // The type found in an earlier message must not carry over to this one.
            TypeOfRegexGroup = LocationType.Null;
            // GroupMessage starts as all the remaining text; after parsing, whatever is still in
            // RemainMessage is cut out of it, leaving only the text the location groups took.
            GroupMessage = RemainMessage;
            StartParse();

            // Direction clauses can come in pairs, e.g. "N OF N5000 AND E OF E03000", so a second
            // pass looks for another clause, and that pass may match any type.
            if (TypeOfRegexGroup == LocationType.DirectionWithLine || TypeOfRegexGroup == LocationType.DirectionWithoutLine)
            {
                StartParse();
            }

            if (RemainMessage.Length > 0)
            {
                GroupMessage = GroupMessage.Replace(RemainMessage, string.Empty);
            }

            Rules.Add(() => PhenomenonLocationRules.AllPhenomenonLocationRules(Result, GroupMessage));

            return this;
        }

        private void StartParse()
        {
            // Null means no location type matched, so nothing is written.
            var groupTokens = GetFirstGroups();

            if (groupTokens == null)
            {
                return;
            }

            SetFirstGroupValues(groupTokens);

            // Follow-on points are all collected first and applied afterwards; collection stops at
            // the first parse that returns one group or none.
            var groupTokensList = new List<List<Group>>();
            var nextGroup = GetNextGroups();
            while (nextGroup.Count > 1)
            {
                groupTokensList.Add(nextGroup);
                nextGroup = GetNextGroups();
            }

            foreach (var tokens in groupTokensList)
            {
                SetNextGroupValues(tokens);
            }
        }

        private void SetFirstGroupValues(IReadOnlyList<Group> groupTokens)
        {
            if (groupTokens[0].Value.Length <= 0)
            {
                return;
            }

            var area = Result.DecodedInfo.Location;
            area.Type = TypeOfRegexGroup;
            // The four indices pick the pair's full text, the north digits, the E/W letter and the
            // E/W digits. They shift by type because each first pattern puts a different number of
            // groups ahead of the pair: WI adds its own group and a separator, so the pair starts
            // at 6 instead of 4.
            switch (TypeOfRegexGroup)
            {
                case LocationType.Wi:
                    area.IsWI = true;
                    var tokensWiGroup = new[] { 6, 8, 11, 12 };
                    SetCoordinatesOfGroup(groupTokens, tokensWiGroup);
                    break;
                case LocationType.DirectionWithLine:
                    // Index 8 (7 without LINE) is the compass direction before OF; the optional
                    // AND prefix takes groups 4 and 5.
                    var tokensFirstGroupDirectionWithLine = new[] { 12, 14, 17, 18 };
                    SetCoordinatesOfDirectionFirstGroup(groupTokens, 8, tokensFirstGroupDirectionWithLine);
                    break;
                case LocationType.DirectionWithoutLine:
                    // Without LINE, only one of N or E/W follows, so either the north index or the
                    // E/W indices hold empty text.
                    var tokensFirstGroupDirectionWithoutLine = new[] { 10, 12, 14, 15 };
                    SetCoordinatesOfDirectionFirstGroup(groupTokens, 7, tokensFirstGroupDirectionWithoutLine);
                    break;
                case LocationType.Aprx:
                    area.IsAPRX = true;
                    SetCoordinatesOfAprx(groupTokens);
                    break;
                case LocationType.Coordinate:
                    var tokensCoordinateGroup = new[] { 4, 6, 9, 10 };
                    SetCoordinatesOfGroup(groupTokens, tokensCoordinateGroup);
                    break;
                case LocationType.EntireFir:
                    area.IsEntire = true;
                    break;
            }
        }

        private void SetNextGroupValues(IReadOnlyList<Group> groupTokens)
        {
            if (groupTokens[0].Value.Length <= 0)
            {
                return;
            }

            switch (TypeOfRegexGroup)
            {
                // Follow-on indices come from GetNextRegex. A lazy prefix (groups 1 and 2) and the
                // dash group (3 to 6) put the pair at 7. DirectionWithLine has no prefix, so its
                // pair starts at 5.
                case LocationType.Wi:
                    var tokensWiGroup = new[] { 7, 9, 12, 13 };
                    SetCoordinatesOfGroup(groupTokens, tokensWiGroup);
                    break;
                case LocationType.DirectionWithLine:
                    var tokensDirectionWithLineGroup = new[] { 5, 7, 10, 11 };
                    SetCoordinatesOfDirectionNextGroup(groupTokens, tokensDirectionWithLineGroup);
                    break;
                case LocationType.DirectionWithoutLine:
                    var tokensDirectionWithoutLineGroup = new[] { 10, 12, 14, 15 };
                    SetCoordinatesOfDirectionNextGroup(groupTokens, tokensDirectionWithoutLineGroup);
                    break;
                case LocationType.Aprx:
                    var tokensAprxGroup = new[] { 7, 9, 12, 13 };
                    SetCoordinatesOfGroup(groupTokens, tokensAprxGroup);
                    break;
                case LocationType.Coordinate:
                    var tokensCoordinateNextGroup = new[] { 7, 9, 12, 13 };
                    SetCoordinatesOfGroup(groupTokens, tokensCoordinateNextGroup);
                    break;
            }
        }

        private List<Group> GetFirstGroups()
        {
            // Enum.GetValues lists values in ascending numeric order, so when several patterns
            // could match, the lowest enum value wins; Null and Tc are never tried.
            foreach (LocationType item in Enum.GetValues(typeof(LocationType)))
            {
                if (item != LocationType.Null && item != LocationType.Tc)
                {
                    var firstRegex = GetFirstRegex(item);
                    var groupTokens = ParseRegex(firstRegex);
                    if (groupTokens.Count > 1)
                    {
                        TypeOfRegexGroup = item;
                        return groupTokens;
                    }
                }
            }

            return null;
        }

        private List<Group> GetNextGroups()
        {
            var regexString = GetNextRegex(TypeOfRegexGroup);
            return ParseRegex(regexString);
        }

        private static string GetFirstRegex(LocationType type)
        {
            var typeOfRegexPattern = type switch
            {
                LocationType.Wi => WiGroupRegexPattern ?? "",
                LocationType.DirectionWithLine => $@"(AND( |\n|\r|\r\n| +\n| +\r\n))?{DirectionRegexPatternWithLine}{CoordinateGroupRegexPattern}",
                LocationType.DirectionWithoutLine => $@"(AND( |\n|\r|\r\n| +\n| +\r\n))?{DirectionRegexPattern}{CoordinateGroupNorEwRegexPattern}",
                LocationType.Aprx => $@"(APRX( |\n|\r|\r\n| +\n| +\r\n)(\d\d)KM( |\n|\r|\r\n| +\n| +\r\n)WID( |\n|\r|\r\n| +\n| +\r\n)LINE( |\n|\r|\r\n| +\n| +\r\n)BTN( |\n|\r|\r\n| +\n| +\r\n){CoordinateGroupRegexPattern})",
                LocationType.Coordinate => CoordinateGroupRegexPattern ?? "",
                LocationType.EntireFir => @"(ENTIRE( |\n|\r|\r\n| +\n| +\r\n)(FIR|UIR))",
                _ => "",
            };

            // Every first pattern must follow a lazy prefix and a separator, so a location word
            // joined to the token before it is not found.
            return $@"^((.|\n)*?)( |\n|\r|\r\n| +\n| +\r\n){typeOfRegexPattern}";
        }

        private static string GetNextRegex(LocationType type)
        {
            // The DirectionWithLine follow-on must begin right at the start of the remaining text,
            // while the other types may skip text first. DirectionWithoutLine and EntireFir get an
            // empty pattern.
            var typeOfRegexPattern = type switch
            {
                LocationType.Wi => $@"^((.|\n)*?){CoordinateIntermediateGroupRegexPattern}",
                LocationType.DirectionWithLine => $"^{CoordinateIntermediateGroupRegexPattern}",
                LocationType.Aprx => $@"^((.|\n)*?){CoordinateIntermediateGroupRegexPattern}",
                LocationType.Coordinate => $@"^((.|\n)*?){CoordinateIntermediateGroupRegexPattern}",
                _ => "",
            };

            return typeOfRegexPattern;
        }
    }
}
