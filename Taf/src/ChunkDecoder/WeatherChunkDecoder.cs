/*
 * Reads the run of present weather groups, such as -SHRA, TSRA, VCSH or NSW, into a new
 * Result.WeatherPhenomenons list. The first group may follow skipped text, which is reported, but
 * later ones are taken only when a single separator comes before them. Each match becomes one
 * WeatherPhenomenon in SetGroupValues. Parse then rebuilds the consumed text and queues the
 * weather rules on it. A CAVOK in the skipped text of the main forecast while Result.Cavok is
 * false stops parsing by throwing.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using AbstractParser;
using AbstractParser.Extensions;
using Taf.ChunkDecoder.Base;
using Taf.Entity;
using Taf.Rules;
using Taf.Utils;
using static AbstractParser.ErrorCode;

namespace Taf.ChunkDecoder
{
    public sealed class WeatherChunkDecoder : TafChunkDecoder
    {
        /// <summary>
        /// Groups: 1 skipped text, 2 separator, 3 whole group, 5 intensity, 6 characteristic, 7 to
        /// 9 types, 11 and 12 intensity and TS or SH from the second alternative.
        /// </summary>
        private const int IndexOfGroup = 3;
        private const int IndexOfIntensity = 5;
        private const int IndexOfCharacteristic = 6;
        private const int IndexOfType1 = 7;
        private const int IndexOfType2 = 8;
        private const int IndexOfType3 = 9;
        private const int IndexOfIntensityWithCharacteristic = 11;
        private const int IndexOfCharacteristicWithoutWeatherType = 12;

        private const string WeatherIntensityRegexPattern = @"(–|[-+]|VC)";
        private const string WeatherCharacteristicRegexPattern = @"(TS|FZ|SH|BL|DR|MI|BC|PR)";

        private const string WeatherTypeRegexPattern =
            @"(DZ|RA|SN|SG|PL|DS|GR|GS|UP|IC|FG|BR|SA|DU|HZ|FU|VA|PY|DU|PO|SQ|FC|DS|SS)";

        /// <summary>
        /// The second alternative catches a bare TS with optional intensity, or VCSH, since the
        /// first requires at least one weather type.
        /// </summary>
        private static readonly string WeatherGroupRegexPattern =
            "(" + WeatherIntensityRegexPattern + "?" + WeatherCharacteristicRegexPattern + "?" +
            WeatherTypeRegexPattern + "?" + WeatherTypeRegexPattern + "?" + WeatherTypeRegexPattern + ")|(" +
            WeatherIntensityRegexPattern + "?(TS|(?<=VC)SH))";

        protected override string GetRegex()
        {
            return "";
        }

        public override void Parse(string remainingTaf)
        {
            // The list is assigned before matching, so it is empty rather than null when no group
            // is found.
            Result.WeatherPhenomenons = new List<WeatherPhenomenon>();
            var presentWeather = Result.WeatherPhenomenons;
            var groupString = remainingTaf;
            var groupTokens = StartParse(remainingTaf, presentWeather);

            if (groupTokens.Count <= 1)
            {
                return;
            }

            // For " -RA BR BKN010", RemainingTaf ends as " BKN010" and group 1 is empty, so
            // groupString becomes "-RA BR".
            if (Result.RemainingTaf != string.Empty && Result.RemainingTaf.Trim() != string.Empty)
            {
                groupString = groupString.Replace(Result.RemainingTaf, string.Empty);
            }

            if (groupTokens[1].Value != string.Empty)
            {
                groupString = groupString.Replace(groupTokens[1].Value, string.Empty);
            }

            groupString = groupString.Trim();

            Rules.Add(() => WeatherRules.AllWeatherRules(Result, groupString));
        }

        private static void SetGroupValues(IReadOnlyList<Group> found, ICollection<WeatherPhenomenon> weatherPhenomenons)
        {
            var weatherPhenomenon = new WeatherPhenomenon
            {
                FullGroup = found[3].Value
            };

            switch (found[IndexOfGroup].Value)
            {
                // NSW has its own alternative, since no weather type starts with N.
                case "NSW":
                    {
                        weatherPhenomenon.IsNsw = true;
                        weatherPhenomenons.Add(weatherPhenomenon);
                        break;
                    }
                // A bare TS fails the first alternative and matches the second; its whole group
                // equals "TS", so it is caught here.
                case "TS":
                    {
                        weatherPhenomenon.Descriptor = "TS";
                        weatherPhenomenons.Add(weatherPhenomenon);
                        break;
                    }
                case "":
                    {
                        return;
                    }
                default:
                    {
                        // Group 12 is set only by the TS-only (or VCSH) alternative, whose intensity
                        // sits in group 11.
                        if (found[IndexOfCharacteristicWithoutWeatherType].Value.Length > 0)
                        {
                            weatherPhenomenon.IntensityProximity = found[IndexOfIntensityWithCharacteristic].Value;
                            weatherPhenomenon.Descriptor = found[IndexOfCharacteristicWithoutWeatherType].Value;
                            weatherPhenomenons.Add(weatherPhenomenon);
                            break;
                        }

                        weatherPhenomenon.IntensityProximity = found[IndexOfIntensity].Value;
                        weatherPhenomenon.Descriptor = found[IndexOfCharacteristic].Value;

                        // The last type always lands in group 9: RASN gives RA in group 7 and SN
                        // in group 9, leaving group 8 empty.
                        if (found[IndexOfType1].Value.Length > 0)
                        {
                            weatherPhenomenon.Phenomena.Add(found[IndexOfType1].Value);
                        }

                        if (found[IndexOfType2].Value.Length > 0)
                        {
                            weatherPhenomenon.Phenomena.Add(found[IndexOfType2].Value);
                        }

                        weatherPhenomenon.Phenomena.Add(found[IndexOfType3].Value);
                        weatherPhenomenons.Add(weatherPhenomenon);
                        break;
                    }
            }
        }

        private List<Group> StartParse(string remainingTaf, ICollection<WeatherPhenomenon> presentWeather)
        {
            List<Group> groupTokens = GetFirstGroups(remainingTaf);

            if (groupTokens.Count <= 1)
            {
                return groupTokens;
            }

            if (Constants.TafExpectedValues.Any(str => groupTokens[1].Value.Contains(str)))
            {
                Result.RemainingTaf = remainingTaf;
                return groupTokens;
            }

            // Only the main forecast checks this, and the throw ends parsing before the skipped
            // text is reported.
            if (Type == InfoType.Simple && groupTokens[1].Value.Contains("CAVOK") && !Result.Cavok)
            {
                AddCavokError(remainingTaf);
            }

            CheckRemainMsgBeforeGroup(groupTokens, TafWeatherInvalidFormat, remainingTaf);

            var phenomenons = new List<List<Group>>();

            // The loop runs at least once, so phenomenons is never empty when First is called
            // below.
            while (groupTokens.Count > 1)
            {
                phenomenons.Add(groupTokens);
                groupTokens = GetNextGroups(Result.RemainingTaf);
            }

            foreach (List<Group> groupToken in phenomenons)
            {
                SetGroupValues(groupToken, presentWeather);
            }

            return phenomenons.First();
        }

        private List<Group> GetFirstGroups(string remainingTaf)
        {
            string regex = @"^([\s\S]*?)?( |\n|\r)(" + WeatherGroupRegexPattern + "|NSW|TS)";
            return ParseRegex(remainingTaf, regex);
        }

        private List<Group> GetNextGroups(string remainingTaf)
        {
            // The empty first group keeps the group numbers of GetFirstGroups and lets no text
            // come between groups.
            string regex = @"^()( |\n|\r)(" + WeatherGroupRegexPattern + "|NSW|TS)";
            return ParseRegex(remainingTaf, regex);
        }

        private List<Group> ParseRegex(string remainingTaf, string regex)
        {
            var weatherRegex = new Regex(regex);
            var groupTokens = weatherRegex.Match(remainingTaf).Groups.Cast<Group>().ToList();

            // Unlike Consume, a miss leaves RemainingTaf as it was, so it keeps the text after the
            // last group read.
            if (groupTokens.Count > 1)
            {
                Result.RemainingTaf = weatherRegex.Replace(remainingTaf, string.Empty);
            }

            return groupTokens;
        }

        private void AddCavokError(string remainingTaf)
        {
            // AddCavokError always throws, so it never returns to its caller.
            int countOfSpace = Result.RawMessage.CalculateIndex(remainingTaf, "CAVOK");
            throw new ParserStopException(new ErrorInfo("CAVOK", countOfSpace, VisibilityIncorrectDetectCavok));
        }
    }
}
