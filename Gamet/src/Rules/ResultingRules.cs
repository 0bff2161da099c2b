/*
 * Checks the area numbers written in a parsed Gamet message against the header's area list and a
 * table of valid areas for the header's first city, and appends errors to the result. AllRules
 * looks up the city's area strings, turns them into region entries and parses the header areas,
 * then runs the per-model area checks and a wind/temperature combination check. The region entries
 * and header areas are static state that AllRules overwrites on every call and that GetAreaModels,
 * GetDifference and the checks read. AllRules must therefore set that state before any check runs.
 * For each model kind, AreasCheck builds location groups, looks for tokens repeated on one line,
 * then looks for areas not present in the header.
 */
using AbstractParser.Extensions;
using AbstractParser;
using EnumsNET;
using Gamet.Base;
using Gamet.Entities;
using Gamet.Utils;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System;

namespace Gamet.Rules
{
    public static class ResultingRules
    {
        /// <summary>
        /// Returns without adding any error when no table entry matches the first city. All other
        /// checks depend on that entry.
        /// </summary>
        public static void AllRules(GametParserResult parserResult)
        {
            var neededItem = GametParserUtils.AvailableAreaNumberValues.Where(x => x.Key == parserResult.HeaderThirdStringModel.FirstCity);

            if (!neededItem.Any())
            {
                return;
            }

            // Safe to take the first match here because the Any check above guarantees one exists.
            // Its Value is the list of area strings for the city.
            _availableAreaNumberStrings = neededItem.FirstOrDefault().Value;

            // A deferred query, so each enumeration parses the strings again and yields new items.
            // Lookups such as the range expansion therefore never hand out a shared instance.
            _actualNumbers = _availableAreaNumberStrings.Select(x => new LocationModelItem(x));

            // Splits on spaces and commas and drops empty pieces, so "1, 2A 3-5" gives "1", "2A"
            // and "3-5".
            var headerAreas = parserResult.HeaderThirdStringModel.Numbers.Split(_delimiters, StringSplitOptions.RemoveEmptyEntries);

            if (headerAreas == null)
            {
                return;
            }

            // The header areas are parsed only after the region entries exist, because range
            // expansion and bare-number lookup read them.
            _areasFromHeader = GetAreaModels(headerAreas);
            CheckActualAreasFromParserResult(parserResult);
            CheckWindTModelsCombination(parserResult);
        }

        /// <summary>
        /// Returns true only when height, surface word and wind group are all null or empty. The
        /// combination check uses it to find a second special model.
        /// </summary>
        internal static bool bt(WindTEntity.WindTEntitySpecialModel e)
        {
            return string.IsNullOrEmpty(e.Height) && string.IsNullOrEmpty(e.SfcWord) && string.IsNullOrEmpty(e.WindFullGroup);
        }

        /// <summary>
        /// A GametWindTInvalidPartOfBody error is added when the first special wind/temperature model has no
        /// temperature group and no other special model has empty height, surface word and wind
        /// group. The error position is found by searching for the first model's wind group inside
        /// its own raw message.
        /// </summary>
        private static void CheckWindTModelsCombination(GametParserResult parserResult)
        {
            var windTSpecial = parserResult.WindTEntitySpecialModel;
            var windModels = parserResult.WindTModels;
            var firstSpecialWindModel = windTSpecial.FirstOrDefault();
            var firstWindModel = windModels.FirstOrDefault();
            bool error = false;

            if (firstSpecialWindModel != null && string.IsNullOrEmpty(firstSpecialWindModel.TemperatureFullGroup))
            {
                error = true;
            }

            // The comparison is by reference, so the first model itself is never counted as the
            // other model.
            var anotherValidWind = windTSpecial.FirstOrDefault(x => x != firstSpecialWindModel && bt(x));

            if (error && anotherValidWind == null)
            {
                // Reached only when error is true, which implies the first special model is
                // non-null.
                var index = parserResult.RawMessage.CalculateIndex(firstSpecialWindModel.WindFullGroup, firstSpecialWindModel.RawMessage);
                parserResult.Errors.Add(new ErrorInfo(firstSpecialWindModel.RawMessage, index, ErrorCode.GametWindTInvalidPartOfBody));
            }
        }

        /// <summary>
        /// Each model kind is checked on its own, so repeats and excess areas are judged within one
        /// kind, never across kinds. The single models are wrapped in one-element lists so that
        /// they take the same path as the collections.
        /// </summary>
        private static void CheckActualAreasFromParserResult(GametParserResult parserResult)
        {
            var models = new List<List<IHaveLocation>>
            {
                new List<IHaveLocation> { parserResult.SurfaceWindModel },
                new List<IHaveLocation> { parserResult.MountainClosureModel },
                new List<IHaveLocation> { parserResult.TurbulenceModel },
                new List<IHaveLocation> { parserResult.MountainWaves },
                new List<IHaveLocation> {parserResult.FreezingLevelModel},

            };

            var models2 = new List<ICollection<IHaveLocation>>
            {
                parserResult.IcingModels.Select(model => model as IHaveLocation).ToList(),
                parserResult.VisibilitySurfaceEarthModels.Select(model => model as IHaveLocation).ToList(),
                parserResult.SpecialWeatherPhenomenaModel.Select(model => model as IHaveLocation).ToList(),
                parserResult.CloudinessModels.Select(model => model as IHaveLocation).ToList(),
                parserResult.MinimumForecastPressureModels.Select(model => model as IHaveLocation).ToList(),
                parserResult.CloudinessSecn2Models.Select(model => model as IHaveLocation).ToList(),
                parserResult.WindTModels.Select(model => model as IHaveLocation).ToList(),
                parserResult.WindTEntitySpecialModel.Select(model => model as IHaveLocation).ToList()
            };

            foreach (var m in models)
            {
                AreasCheck(parserResult, m);
            }

            foreach (var m2 in models2)
            {
                AreasCheck(parserResult, m2);
            }
        }

        private static void MinimumForecastPressureAreasCheck(GametParserResult parserResult)
        {
            // MinimumForecastPressure
            var minimumForecastPressureModels = parserResult.MinimumForecastPressureModels.Select(model => model);
            if (minimumForecastPressureModels == null && !minimumForecastPressureModels.Any())
            {
                return;
            }

            AreasCheck(parserResult, minimumForecastPressureModels);
        }

        /// <summary>
        /// A null or empty sequence is skipped, so a kind with no models adds no error.
        /// </summary>
        private static void AreasCheck(GametParserResult parserResult, IEnumerable<IHaveLocation> models)
        {
            if (models == null || !models.Any())
            {
                return;
            }

            // парсинг
            models = models.Reverse();

            // The query is deferred, so every enumeration in the checks below rebuilds the groups
            // and parses their tokens again. When the model's message lacks "AREA" but its
            // location has it, the location is appended to the message. For example, "SFC WIND
            // 30KT" with "AREA 1,2" becomes "SFC WIND 30KT AREA 1,2", and that combined string
            // serves as the search context for error positions.
            var areaGroups = models.Where(m => !string.IsNullOrEmpty(m.Location?.RawLocation))
                .Select(model => new LocationGroup
                {
                    RawLocation = model.Location.RawLocation,
                    Locations = ParseAreasFromLocation(model),
                    GroupName = model.Location.GroupName,
                    FullGroupString = !model.RawMessage.Contains("AREA") && model.Location.RawLocation.Contains("AREA")
                        ? $"{model.RawMessage} {model.Location.RawLocation}"
                        : model.RawMessage
                });

            // Repeats within a line are checked before areas that are not present in the header.
            CheckLocationRepeatInSameLine(parserResult, areaGroups);
            CheckNotExistingAreas(parserResult, areaGroups);
        }

        /// <summary>
        /// Each token becomes one or more area models. A range "A-B" expands to A, every region
        /// area strictly between A and B, and then B. For example, "3-6" over a region list 1..8
        /// gives 3, 4, 5, 6. An endpoint with no sub-letters is replaced by the region's entry of
        /// the same number, or kept as written if the region has none. Tokens with two or more
        /// dashes are dropped.
        /// </summary>
        private static IEnumerable<LocationModelItem> GetAreaModels(IEnumerable<string> locations)
        {
            var areaModels = new List<LocationModelItem>();

            if (locations == null || !locations.Any())
            {
                return areaModels;
            }

            foreach (var area in locations)
            {
                // A token without a dash gives one piece, "A-B" gives two pieces, and any more
                // pieces fall through both branches.
                var r = area.Split('-');
                if (r.Count() == 2)
                {
                    var firstParsedAreaModel = new LocationModelItem(r[0]);
                    var secondParsedAreaModel = new LocationModelItem(r[1]);

                    if (!firstParsedAreaModel.SubNumbers.Any())
                    {
                        // Replacing a bare endpoint with the region entry lets it carry that
                        // entry's sub-letters.
                        firstParsedAreaModel = _actualNumbers.FirstOrDefault(x => x.NumberInt == firstParsedAreaModel.NumberInt) ?? firstParsedAreaModel;
                    }

                    if (!secondParsedAreaModel.SubNumbers.Any())
                    {
                        secondParsedAreaModel = _actualNumbers.FirstOrDefault(x => x.NumberInt == secondParsedAreaModel.NumberInt) ?? secondParsedAreaModel;
                    }

                    areaModels.Add(firstParsedAreaModel);
                    // For a reversed range such as "6-3", no number is both above 6 and below 3,
                    // so only 6 and 3 are added.
                    areaModels.AddRange(_actualNumbers.Where(x => x.NumberInt > firstParsedAreaModel.NumberInt && x.NumberInt < secondParsedAreaModel.NumberInt));
                    areaModels.Add(secondParsedAreaModel);
                }
                else if (r.Count() == 1)
                {
                    areaModels.Add(new LocationModelItem(area));
                }
            }

            return areaModels;
        }

        /// <summary>
        /// Returns null when no known word occurs in the raw location, or when the location is no
        /// longer than that word.
        /// </summary>
        private static IEnumerable<string> ParseAreasFromLocation(IHaveLocation location)
        {
            var pw = GametParserUtils.PossibleWordsForLocationAsWord;
            string similarWord = string.Empty;

            // The first word, in the table's order, that occurs anywhere in the raw location is
            // the one used.
            foreach (var w in pw)
            {
                if (location.Location.RawLocation.Contains(w.Value))
                {
                    similarWord = w.Value;
                    break;
                }
            }

            if (string.IsNullOrEmpty(similarWord))
            {
                return null;
            }

            var index = location.Location.RawLocation.IndexOf(similarWord);
            var similarWordLength = similarWord.Length;

            if (location.Location.RawLocation.Length > similarWordLength)
            {
                // Only the first occurrence of the word is removed. For example, if the matched
                // word is "AREA", then "AREA 1,2-4" becomes " 1,2-4" and splits into "1" and
                // "2-4".
                var areasString = location.Location.RawLocation.Remove(index, similarWordLength)
                    .Replace("\r", "")
                    .Replace("\n", "");
                return areasString.Split(_delimiters, StringSplitOptions.RemoveEmptyEntries);
            }

            return null;
        }

        /// <summary>
        /// Collects header areas that are absent from, or only partly covered by, the line groups.
        /// It adds one GametMissedLocation error that lists them, positioned at the first group's
        /// raw location.
        /// </summary>
        private static void CheckMissedAreas(GametParserResult parserResult, IEnumerable<LocationGroup> areaGroups)
        {
            if (areaGroups == null || !areaGroups.Any())
            {
                return;
            }

            var areasByModels = areaGroups.SelectMany(x => x.LocationModels);

            if (_areasFromHeader.Any() && !areasByModels.Any() || areasByModels == null)
            {
                return;
            }

            var difference = GetDifference(_areasFromHeader, areasByModels);

            if (difference != null && difference.Any())
            {
                var areaGroup = areaGroups.FirstOrDefault();

                // The message is the code's description followed by the areas, for example "…: 4,
                // 3C".
                string error =
                    $"{ErrorCode.GametMissedLocation.AsString(EnumFormat.Description)}: {string.Join(", ", difference.Select(x => x.ToString()))}";
                var index = parserResult.RawMessage.CalculateIndex(areaGroup.FullGroupString,
                    areaGroup.RawLocation);
                parserResult.Errors.Add(new ErrorInfo(areaGroup.RawLocation,
                    index, ErrorCode.GametMissedLocation, error));
            }
        }

        /// <summary>
        /// Areas on a line that have no match in the header, or whose sub-letters go beyond it,
        /// produce one GametExcessLocation error on every line group that contains such a number.
        /// </summary>
        private static void CheckNotExistingAreas(GametParserResult parserResult, IEnumerable<LocationGroup> areaGroups)
        {
            if (areaGroups == null || !areaGroups.Any())
            {
                return;
            }

            var areasByModels = areaGroups.SelectMany(x => x.LocationModels);

            if (_areasFromHeader.Any() && !areasByModels.Any() || areasByModels == null)
            {
                return;
            }

            var difference = GetDifference(areasByModels, _areasFromHeader);

            if (difference != null && difference.Any())
            {
                foreach (var area in areaGroups)
                {
                    // Groups are matched by number only, so an excess sub-letter of area 3 is
                    // reported on every group that contains any area 3.
                    var tempDifference = difference.Where(x => area.LocationModels.Exists(a => a.NumberInt == x.NumberInt));
                    if (tempDifference.Any())
                    {
                        string error =
                            $"{ErrorCode.GametExcessLocation.AsString(EnumFormat.Description)}: {string.Join(", ", tempDifference.Select(x => x.ToString()))}";
                        // The raw location is searched in the whole raw message, not in the
                        // group's own string.
                        var index = parserResult.RawMessage.CalculateIndex(parserResult.RawMessage,
                            area.RawLocation);
                        parserResult.Errors.Add(new ErrorInfo(area.RawLocation,
                            index, ErrorCode.GametExcessLocation, error));
                    }
                }
            }
        }

        /// <summary>
        /// Expands every group's tokens into one list and compares each number's first occurrence
        /// with its later ones. If either side is a whole area with no sub-letters,
        /// GametSameLocationInOtherGroup is added once per position. Otherwise the sub-letters are
        /// merged, and a letter seen twice (as in "3A" and "3AB") adds a single GametSameLocation.
        /// </summary>
        private static void CheckLocationRepeatInOtherArea(GametParserResult parserResult,
            IEnumerable<LocationGroup> areas)
        {
            if (areas == null || !areas.Any())
            {
                return;
            }

            var allAreas = GetAreaModels(areas.Where(x => x.Locations != null).SelectMany(x => x.Locations)).ToList();
            var parsedNumbers = new List<LocationModelItem>();

            foreach (var location in allAreas)
            {
                var repeatLocations = new List<LocationModelItem>();

                if (parsedNumbers.Exists(x => x.NumberInt == location.NumberInt))
                {
                    continue;
                }

                parsedNumbers.Add(location);
                // LocationModelItem does not override Equals, so IndexOf finds this exact instance
                // by reference. That position is what excludes the item itself from its repeats.
                var locationIndex = allAreas.IndexOf(location);

                repeatLocations = allAreas.Where(l => l.NumberInt == location.NumberInt &&
                                                      !(allAreas.IndexOf(l) == locationIndex)).ToList();

                if (!repeatLocations.Any())
                {
                    continue;
                }

                if (!location.SubNumbers.Any() ||
                    repeatLocations.Any(x => !x.SubNumbers.Any()))
                {
                    var areaGroup = areas.FirstOrDefault(x => x.LocationModels.Any(l => l.NumberInt == location.NumberInt));
                    var index = parserResult.RawMessage.CalculateIndex(areaGroup.FullGroupString,
                        location.Number);

                    if (parserResult.Errors.Exists(x => x.Code == ErrorCode.GametSameLocationInOtherGroup && x.StartIndex == index))
                    {
                        continue;
                    }

                    parserResult.Errors.Add(new ErrorInfo(location.Number,
                        index, ErrorCode.GametSameLocationInOtherGroup));
                    continue;
                }

                if (repeatLocations.Any())
                {
                    // Merging mutates this list item only, because the region entries are rebuilt
                    // on each enumeration.
                    repeatLocations.ForEach(r => location.SubNumbers.AddRange(r.SubNumbers));
                    var subCount = location.SubNumbers.Count();
                    var distinctCount = location.SubNumbers.Distinct().Count();

                    if (subCount != distinctCount)
                    {
                        // This looks for any GametSameLocation in the result, including ones added
                        // by the same-line check, so at most one is added here.
                        if (parserResult.Errors.Exists(x => x.Code == ErrorCode.GametSameLocation))
                        {
                            continue;
                        }

                        var area = areas.FirstOrDefault(x => x.LocationModels.Any(l => l.NumberInt == location.NumberInt));

                        var index = parserResult.RawMessage.CalculateIndex(area.FullGroupString,
                            area.RawLocation);
                        parserResult.Errors.Add(new ErrorInfo(area.RawLocation,
                            index, ErrorCode.GametSameLocation));
                    }
                }
            }
        }

        /// <summary>
        /// Compares raw tokens as plain strings without expanding ranges. "3" and "3A" are
        /// therefore not repeats, and neither are "3" and "2-4".
        /// </summary>
        private static void CheckLocationRepeatInSameLine(GametParserResult parserResult, IEnumerable<LocationGroup> areas)
        {
            if (areas == null || !areas.Any())
            {
                return;
            }

            foreach (var area in areas)
            {
                if (area.Locations == null)
                {
                    continue;
                }

                foreach (var reg in area.Locations)
                {
                    if (area.Locations.Count(r => r == reg) > 1)
                    {
                        // Every occurrence of a repeated token resolves to the same last position.
                        // The existence check below therefore leaves one error per position.
                        var index = parserResult.RawMessage.CalculateLastIndex(area.FullGroupString,
                            reg);

                        if (!parserResult.Errors.Exists(x => x.Code == ErrorCode.GametSameLocation && x.StartIndex == index))
                        {
                            parserResult.Errors.Add(new ErrorInfo(reg,
                                index, ErrorCode.GametSameLocation));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the items of the first list that the second list lacks, matched by the Number
        /// string, so "03" and "3" count as different. An item whose number is present but whose
        /// number and letters match no region entry exactly yields a new item holding only its
        /// letters that the second list's same-number item lacks. For example, "3AC" against header
        /// "3A" with region entry "3AB" gives "3C". An item that equals a region entry exactly is
        /// never returned.
        /// </summary>
        private static IEnumerable<LocationModelItem> GetDifference(IEnumerable<LocationModelItem> locations1, IEnumerable<LocationModelItem> locations2)
        {
            var difference = new List<LocationModelItem>();

            foreach (var location in locations1)
            {
                var sameNumbers = locations2.FirstOrDefault(x => x.Number == location.Number);
                if (sameNumbers == null)
                {
                    difference.Add(location);
                    continue;
                }

                if (_actualNumbers
                        .FirstOrDefault(x =>
                            x.NumberInt == location.NumberInt && x.SubNumbers.SequenceEqual(location.SubNumbers)) ==
                    null)
                {
                    var differenceSubNumbers = new LocationModelItem
                    {
                        Number = location.Number
                    };
                    foreach (var zone in location.SubNumbers)
                    {
                        // The default character '\0' stands for "letter not found", because
                        // FirstOrDefault returns it on no match.
                        if (sameNumbers.SubNumbers.FirstOrDefault(x => x == zone) == default(char))
                        {
                            differenceSubNumbers.SubNumbers.Add(zone);
                        }
                    }

                    if (differenceSubNumbers.SubNumbers.Any())
                    {
                        difference.Add(differenceSubNumbers);
                    }
                }
            }

            return difference;
        }

        /// <summary>
        /// One area token split into its leading digits and the non-digit letters after them. For
        /// example, "12AB" gives Number "12" with sub-letters A and B, while "7" gives Number "7"
        /// with none.
        /// </summary>
        private class LocationModelItem
        {
            public LocationModelItem()
            {
            }

            public LocationModelItem(string area)
            {
                var r = Regex.Match(area, NumWithWordRegex);
                var groups = r.Groups;

                // A failed match has only group 0; the whole area is then the Number.
                if (groups.Count > 1)
                {
                    Number = groups[1].Value;
                    SubNumbers = groups[2].Value.ToCharArray().ToList();
                    return;
                }

                Number = area;
            }

            public string Number { get; set; }

            public List<char> SubNumbers { get; set; } = new List<char>();

            /// <summary>
            /// Yields -1 when Number is not an integer. All such tokens then share the value -1 in
            /// number comparisons.
            /// </summary>
            public int NumberInt
            {
                get
                {
                    if (!int.TryParse(Number, out var n))
                    {
                        return -1;
                    }

                    return n;
                }
            }

            /// <summary>
            /// Joins the number and its letters back together, so "3" with letters A and C prints
            /// as "3AC".
            /// </summary>
            public override string ToString()
            {
                return $"{Number}{string.Join("", SubNumbers)}";
            }
        }

        /// <summary>
        /// Holds one model's location: its raw text, the tokens parsed from it, and the string used
        /// to locate errors in the message.
        /// </summary>
        private class LocationGroup
        {
            public LocationGroup()
            {
            }

            public string RawLocation { get; set; }

            public IEnumerable<string> Locations { get; set; }

            /// <summary>
            /// Recomputed on every access, and a null token list gives an empty list.
            /// </summary>
            public List<LocationModelItem> LocationModels => GetAreaModels(Locations).ToList();

            public string GroupName { get; set; }

            public string FullGroupString { get; set; }
        }

        private static readonly char[] _delimiters = { ' ', ',' };

        /// <summary>
        /// Digits followed by at least one non-digit. A pure number therefore does not match and is
        /// kept whole.
        /// </summary>
        private static readonly string NumWithWordRegex = @"(\d+)(\D+)";

        private static IEnumerable<string> _availableAreaNumberStrings { get; set; }

        private static IEnumerable<LocationModelItem> _actualNumbers { get; set; }

        private static IEnumerable<LocationModelItem> _areasFromHeader { get; set; }
    }
}
