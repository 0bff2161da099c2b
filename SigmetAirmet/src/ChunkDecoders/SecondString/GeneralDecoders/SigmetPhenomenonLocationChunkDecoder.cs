/*
 * Decodes where a SIGMET phenomenon is located and fills Result.DecodedInfo.Location. SetValues
 * clears the remembered location type and calls StartParse. StartParse tries the first-group
 * pattern of each type until one matches, stores that type in TypeOfRegexGroup and applies the
 * first group's values. For types with a next pattern, it keeps matching further points joined by
 * a dash, gathers them and applies them after the loop. Direction types get a second StartParse
 * pass with the same type, and finally the consumed text becomes FullGroup and the location rules
 * are queued.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using SigmetAirmet.ChunkDecoders.Base;
using SigmetAirmet.ChunkDecoders.SecondString.SigmetDecoders;
using SigmetAirmet.Entity;
using SigmetAirmet.Extensions;
using SigmetAirmet.Rules;

namespace SigmetAirmet.ChunkDecoders.SecondString.GeneralDecoders
{
    public class SigmetPhenomenonLocationChunkDecoder : PhenomenonLocationBaseChunkDecoder
    {
        /// <summary>
        /// Longitude letter and digits; "E030" captures "E" and "030" in its inner groups.
        /// </summary>
        private static readonly string EWCoordinateRegexPattern = "((E|W)(\\d{1,}))";

        /// <summary>
        /// Either a lone latitude or a lone longitude, used by the direction form without LINE, as
        /// in "S OF N54" or "W OF E030".
        /// </summary>
        private static readonly string CoordinateGroupNorEwRegexPattern =
            "((N(\\d{1,}))|" + EWCoordinateRegexPattern + ")";

        /// <summary>
        /// Latitude, then longitude, split by one space, a line break, or spaces before a line
        /// break; "N50 E030" gives the N digits "50", the letter "E" and "030".
        /// </summary>
        private static readonly string CoordinateGroupRegexPattern = "((N(\\d{1,}))" +
                                                                     "( |\\n|\\r|\\r\\n| +\\n| +\\r\\n)" +
                                                                     EWCoordinateRegexPattern + ")";

        /// <summary>
        /// A further point after a hyphen or en dash with separators on both sides, as in " - N52
        /// E035"; GetNextRegex matches this repeatedly.
        /// </summary>
        private static readonly string CoordinateIntermediateGroupRegexPattern = "(" +
                                                                                 "( |\\n|\\r|\\r\\n| +\\n| +\\r\\n)" +
                                                                                 "(–|-)" +
                                                                                 "( |\\n|\\r|\\r\\n| +\\n| +\\r\\n)" +
                                                                                 CoordinateGroupRegexPattern +
                                                                                 ")";

        /// <summary>
        /// "WI" followed by the first coordinate, as in "WI N50 E030".
        /// </summary>
        private static readonly string WiGroupRegexPattern = "(WI" +
                                                             "( |\\n|\\r|\\r\\n| +\\n| +\\r\\n)" +
                                                             CoordinateGroupRegexPattern + ")";

        /// <summary>
        /// A compass direction followed by "OF", as in "NE OF ".
        /// </summary>
        private static readonly string DirectionRegexPattern = "((N|NE|E|SE|S|SW|W|NW)" +
                                                               "( |\\n|\\r|\\r\\n| +\\n| +\\r\\n)" + "OF" +
                                                               "( |\\n|\\r|\\r\\n| +\\n| +\\r\\n)" + ")";

        /// <summary>
        /// The form that runs along a line, as in "N OF LINE "; GetFirstRegex appends the line's
        /// first point to it.
        /// </summary>
        private static readonly string DirectionRegexPatternWithLine = "(" + DirectionRegexPattern + "LINE" +
                                                                       "( |\\n|\\r|\\r\\n| +\\n| +\\r\\n)" + ")";

        private const string NCoordinateRegexPattern = "(N(\\d{1,}))";
        private const string EWCoordinateValueRegexPattern = "(\\d{1,})";

        private const int CountOfProbablyRegexGroup = 7;

        private const int IndexOfTcLimitLine = 6;

        /// <summary>
        /// Returns an empty body; the patterns actually matched come from GetFirstRegex and
        /// GetNextRegex.
        /// </summary>
        protected override string GetBodyRegexString()
        {
            return string.Empty;
        }

        protected override SigmetAirmetChunkDecoder SetValues()
        {
            NextChunk = new SigmetVerticalLengthChunkDecoder();
            // The type found in an earlier message must not carry over to this one.
            TypeOfRegexGroup = PhenomenonLocation.LocationType.Null;
            // GroupMessage keeps the text as it stood before parsing, so the unconsumed tail can
            // be cut from it afterwards.
            GroupMessage = RemainMessage;
            StartParse();
            // Only direction types get a second pass, and it reuses the type chosen by the first,
            // so it looks only for another clause of the same form, with an optional leading AND,
            // as in "N OF N50 AND W OF E030".
            if (TypeOfRegexGroup == PhenomenonLocation.LocationType.DirectionWithLine
                || TypeOfRegexGroup == PhenomenonLocation.LocationType.DirectionWithoutLine)
            {
                StartParse();
            }

            // Whatever RemainMessage still holds is removed from GroupMessage, leaving only the
            // location text; when nothing remains, the whole copy is kept.
            if (RemainMessage.Length > 0)
            {
                GroupMessage = GroupMessage.Replace(RemainMessage, string.Empty);
            }

            Result.DecodedInfo.Location.FullGroup = GroupMessage;

            // The rules are queued rather than run now, and they read GroupMessage when invoked.
            Rules.Add(() => PhenomenonLocationRules.AllPhenomenonLocationRules(Result, GroupMessage));
            return this;
        }

        private void StartParse()
        {
            // A null result means no type matched; nothing is set and TypeOfRegexGroup stays Null.
            var groupTokens = GetGroupTokensByNumberOfType();
            if (groupTokens == null)
            {
                return;
            }

            CheckRemainMsgBeforeLocalGroup(groupTokens);
            SetFirstGroupValues(groupTokens);
            // Follow-on groups are all collected first and only applied to Location after matching
            // stops, in the order they were found.
            var listListGroups = new List<List<Group>>();
            var nextGroups = GetNextGroups();
            // The loop goes on while a match yields capture groups beyond the whole match.
            while (nextGroups.Count > 1)
            {
                listListGroups.Add(nextGroups);
                // The with-line next pattern is anchored at the start with no leading-text part,
                // so there is no text before the point to check.
                if (TypeOfRegexGroup != PhenomenonLocation.LocationType.DirectionWithLine)
                {
                    CheckRemainMsgBeforeLocalGroup(nextGroups);
                }

                nextGroups = GetNextGroups();
            }

            foreach (var groups in listListGroups)
            {
                SetNextGroupValues(groups);
            }
        }

        private void SetFirstGroupValues(IReadOnlyList<Group> groupTokens)
        {
            // An empty whole match means nothing was found, so Location is left untouched.
            if (groupTokens[0].Value.Length <= 0)
            {
                return;
            }

            var location = Result.DecodedInfo.Location;
            location.Type = TypeOfRegexGroup;
            switch (TypeOfRegexGroup)
            {
                case PhenomenonLocation.LocationType.Wi:
                {
                    location.IsWI = true;
                    // These are the group numbers of the whole coordinate, its N digits, its E or
                    // W letter and that letter's digits; they sit two higher than for Coordinate
                    // because "WI" and its separator come first.
                    var indexes = new[] {6, 8, 11, 12};
                    SetCoordinatesOfGroup(groupTokens, indexes);
                    break;
                }
                case PhenomenonLocation.LocationType.DirectionWithLine:
                {
                    // Group 8 is the compass direction; the optional AND group, the LINE wrapper
                    // and the separators push the coordinate to groups 12, 14, 17 and 18.
                    var indexes = new[] {12, 14, 17, 18};
                    SetCoordinatesOfDirectionFirstGroup(groupTokens, 8, indexes);
                    break;
                }
                case PhenomenonLocation.LocationType.DirectionWithoutLine:
                {
                    // Group 7 is the direction; the point may be only N or only E/W, so for "S OF
                    // N54" group 12 holds "54" and group 14 is empty.
                    var indexes = new[] {10, 12, 14, 15};
                    SetCoordinatesOfDirectionFirstGroup(groupTokens, 7, indexes);
                    break;
                }
                case PhenomenonLocation.LocationType.Aprx:
                {
                    location.IsAPRX = true;
                    SetCoordinatesOfAprx(groupTokens);
                    break;
                }
                case PhenomenonLocation.LocationType.Coordinate:
                {
                    // For " N50 E030", group 4 is the whole point, 6 is "50", 9 is "E" and 10 is
                    // "030".
                    var indexes = new[] {4, 6, 9, 10};
                    SetCoordinatesOfGroup(groupTokens, indexes);
                    break;
                }
                case PhenomenonLocation.LocationType.EntireFir:
                {
                    location.IsEntire = true;
                    break;
                }
                case PhenomenonLocation.LocationType.Tc:
                {
                    location.IsTC = true;
                    // Group 6 is the kilometre figure, so "WI 300KM OF TC CENTRE" passes "300" to
                    // SetProperty for LimitLine.
                    location.SetProperty(nameof(location.LimitLine), groupTokens[IndexOfTcLimitLine].Value);
                    break;
                }
            }
        }

        private void SetNextGroupValues(IReadOnlyList<Group> groupTokens)
        {
            if (groupTokens[0].Value.Length <= 0)
            {
                return;
            }

            // With the leading-text prefix and the dash wrapper, a next point's whole coordinate
            // is group 7, its N digits 9, its letter 12 and its digits 13; " - N52 E035" gives
            // "52", "E" and "035".
            var indexes = new[] {7, 9, 12, 13};
            switch (TypeOfRegexGroup)
            {
                case PhenomenonLocation.LocationType.Wi:
                case PhenomenonLocation.LocationType.Aprx:
                case PhenomenonLocation.LocationType.Coordinate:
                    SetCoordinatesOfGroup(groupTokens, indexes);
                    break;
                case PhenomenonLocation.LocationType.DirectionWithLine:
                {
                    // The with-line next pattern has no prefix groups, so each index is two lower
                    // than for the other types.
                    var array2 = new[] {5, 7, 10, 11};
                    SetCoordinatesOfDirectionNextGroup(groupTokens, array2);
                    break;
                }
                case PhenomenonLocation.LocationType.DirectionWithoutLine:
                {
                    var array = new[] {10, 12, 14, 15};
                    SetCoordinatesOfDirectionNextGroup(groupTokens, array);
                    break;
                }
            }
        }

        private List<Group> GetGroupTokensByNumberOfType()
        {
            // When a type is already chosen, as on the second direction pass, only that type's
            // pattern is tried.
            if (TypeOfRegexGroup != PhenomenonLocation.LocationType.Null) return GetGroupTokens(TypeOfRegexGroup);
            {
                var types = (PhenomenonLocation.LocationType[]) Enum.GetValues(
                    typeof(PhenomenonLocation.LocationType));
                // Types are tried in enum order and the first match wins. Every first pattern may
                // skip leading text, so the bare Coordinate pattern would also match the points
                // inside a WI or APRX group; those types come earlier in the enum and so take
                // precedence.
                foreach (var type in types)
                {
                    if (type == PhenomenonLocation.LocationType.Null) continue;
                    var groupTokens = GetGroupTokens(type);
                    // One group or fewer means this type did not match.
                    if (groupTokens.Count <= 1) continue;
                    TypeOfRegexGroup = type;
                    return groupTokens;
                }

                return null;
            }
        }

        private List<Group> GetGroupTokens(PhenomenonLocation.LocationType type)
        {
            var regex = GetFirstRegex(type);
            return ParseRegex(regex);
        }

        private List<Group> GetNextGroups()
        {
            var nextRegex = GetNextRegex(TypeOfRegexGroup);
            return ParseRegex(nextRegex);
        }

        private static string GetFirstRegex(PhenomenonLocation.LocationType type)
        {
            var regexBody = type switch
            {
                PhenomenonLocation.LocationType.Wi => WiGroupRegexPattern ?? "",
                PhenomenonLocation.LocationType.DirectionWithLine => "(AND" +
                                                                     "( |\\n|\\r|\\r\\n| +\\n| +\\r\\n)" + ")?" +
                                                                     DirectionRegexPatternWithLine +
                                                                     CoordinateGroupRegexPattern,
                PhenomenonLocation.LocationType.DirectionWithoutLine => "(AND" +
                                                                        "( |\\n|\\r|\\r\\n| +\\n| +\\r\\n)" +
                                                                        ")?" +
                                                                        DirectionRegexPattern +
                                                                        CoordinateGroupNorEwRegexPattern,
                PhenomenonLocation.LocationType.Aprx => "(" + "APRX" +
                                                        "( |\\n|\\r|\\r\\n| +\\n| +\\r\\n)" + "(\\d\\d)" + "KM" +
                                                        "( |\\n|\\r|\\r\\n| +\\n| +\\r\\n)" +
                                                        "WID" + "( |\\n|\\r|\\r\\n| +\\n| +\\r\\n)" +
                                                        "LINE" + "( |\\n|\\r|\\r\\n| +\\n| +\\r\\n)" +
                                                        "BTN" +
                                                        "( |\\n|\\r|\\r\\n| +\\n| +\\r\\n)" +
                                                        CoordinateGroupRegexPattern + ")",
                PhenomenonLocation.LocationType.Coordinate => CoordinateGroupRegexPattern ?? "",
                PhenomenonLocation.LocationType.EntireFir => "(" + "ENTIRE" +
                                                             "( |\\n|\\r|\\r\\n| +\\n| +\\r\\n)" +
                                                             "(FIR|UIR)" + ")",
                PhenomenonLocation.LocationType.Tc => "(" + "WI" + "( |\\n|\\r|\\r\\n| +\\n| +\\r\\n)" +
                                                      "(\\d\\d\\d?)" + "KM" +
                                                      "( |\\n|\\r|\\r\\n| +\\n| +\\r\\n)" + "OF" +
                                                      "( |\\n|\\r|\\r\\n| +\\n| +\\r\\n)" + "TC" +
                                                      "( |\\n|\\r|\\r\\n| +\\n| +\\r\\n)" + "CENTRE" + ")",
                _ => ""
            };

            // The lazy prefix lets the body start after any leading text, but as early as
            // possible, and the separator makes it begin after a space or line break. The prefix,
            // its inner character and the separator are groups 1 to 3, so every body starts at
            // group 4, which all the index arrays above rely on.
            return "^((.|\\n)*?)( |\\n|\\r|\\r\\n| +\\n| +\\r\\n)" + regexBody;
        }

        private static string GetNextRegex(PhenomenonLocation.LocationType type)
        {
            // The other types get an empty pattern, which has no groups beyond the whole match.
            return type switch
            {
                PhenomenonLocation.LocationType.Wi => "^((.|\\n)*?)" + CoordinateIntermediateGroupRegexPattern,
                PhenomenonLocation.LocationType.DirectionWithLine => "^" + CoordinateIntermediateGroupRegexPattern,
                PhenomenonLocation.LocationType.Aprx => "^((.|\\n)*?)" + CoordinateIntermediateGroupRegexPattern,
                PhenomenonLocation.LocationType.Coordinate => "^((.|\\n)*?)" + CoordinateIntermediateGroupRegexPattern,
                _ => ""
            };
        }
    }
}
