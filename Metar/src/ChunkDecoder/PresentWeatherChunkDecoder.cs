/*
 * Collects one or more consecutive weather groups such as -SHRA, TS or, outside plain METAR, NSW
 * into Result.PresentWeather and queues validation rules over them. The first group may follow
 * skipped text, but each further group must come right after a single separator, and matching
 * stops at the first text that is not a weather group. Each match strips its text from
 * Result.RemainingMetar, and the captured groups become WeatherPhenomenon objects only after the
 * loop ends. A match found after a trend value is given back untouched.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using AbstractParser;
using Metar.ChunkDecoder.Abstract;
using Metar.Entity;
using Metar.Rules;
using Metar.Utils;

namespace Metar.ChunkDecoder
{
    public sealed class PresentWeatherChunkDecoder : MetarChunkDecoder
    {
        /// <summary>
        /// This option takes an optional intensity and descriptor, then up to three phenomena of
        /// which the last is required. For TSRA, backtracking leaves groups 7 and 8 empty and puts
        /// RA in group 9.
        /// </summary>
        private static readonly string WeatherOption1RegexPattern =
            "((–|[-+]|VC)?(TS|FZ|SH|BL|DR|MI|BC|PR)?(DZ|RA|SN|SG|PL|DS|GR|GS|UP|IC|FG|BR|SA|DU|HZ|FU|VA|PY|DU|PO|SQ|FC|DS|SS)?(DZ|RA|SN|SG|PL|DS|GR|GS|UP|IC|FG|BR|SA|DU|HZ|FU|VA|PY|DU|PO|SQ|FC|DS|SS)?(DZ|RA|SN|SG|PL|DS|GR|GS|UP|IC|FG|BR|SA|DU|HZ|FU|VA|PY|DU|PO|SQ|FC|DS|SS))";
        /// <summary>
        /// Here the descriptor is required and every phenomenon is optional, so a bare TS or VCSH,
        /// which the first option cannot match, still matches.
        /// </summary>
        private static readonly string WeatherOption2RegexPattern =
            "((–|[-+]|VC)?(TS|FZ|SH|BL|DR|MI|BC|PR)(DZ|RA|SN|SG|PL|DS|GR|GS|UP|IC|FG|BR|SA|DU|HZ|FU|VA|PY|DU|PO|SQ|FC|DS|SS)?(DZ|RA|SN|SG|PL|DS|GR|GS|UP|IC|FG|BR|SA|DU|HZ|FU|VA|PY|DU|PO|SQ|FC|DS|SS)?(DZ|RA|SN|SG|PL|DS|GR|GS|UP|IC|FG|BR|SA|DU|HZ|FU|VA|PY|DU|PO|SQ|FC|DS|SS)?)";
        private const string WeatherIntensityRegexPattern = @"(–|[-+]|VC)";
        public const string WeatherCharacteristicRegexPattern = @"(TS|FZ|SH|BL|DR|MI|BC|PR)";
        public const string WeatherTypeRegexPattern = @"(DZ|RA|SN|SG|PL|DS|GR|GS|UP|IC|FG|BR|SA|DU|HZ|FU|VA|PY|DU|PO|SQ|FC|DS|SS)";

        /// <summary>
        /// This pattern is not used for matching, because the decoder builds its own patterns in
        /// GetFirstGroups and GetNextGroups.
        /// </summary>
        public override string GetRegex()
        {
            return "";
        }

        public override void Parse(string remainingMetar)
        {
            List<WeatherPhenomenon> presentWeather = new List<WeatherPhenomenon>();
            // The list is assigned up front so Result never keeps an earlier list when no weather
            // group is found.
            Result.PresentWeather = presentWeather;
            // This is read from Result rather than from the argument. After parsing, removing the
            // leftover text from it leaves only the consumed weather text for the rules.
            string initialRemain = Result.RemainingMetar;

             List<Group> groupTokens = StartParse(remainingMetar, presentWeather);
            if (groupTokens.Count <= 1)
            {
                return;
            }
             // StartParse has already restored RemainingMetar in this case, so returning leaves
             // the text for later decoders.
             if (Constants.TrendValues.Any(str => groupTokens[1].Value.Contains(str)))
            {
                return;
            }
            Rules.Clear();
             ErrorCode errorCode = ErrorCode.PresentWeatherInvalidFormat;
            // Later checks override earlier ones, so when both a minimum visibility and runway
            // visual ranges are present, the runway code is used.
            if (Result.Visibility?.MinimumVisibility != null)
            {
                errorCode = ErrorCode.VisibilityInvalidFormat;
            }
            if (Result.RunwaysVisualRange.Count > 0)
            {
                errorCode = ErrorCode.RunWayVisibilityIncorrectFormat;
            }
            CheckRemainMsgBeforeGroup(groupTokens, errorCode);
            
            if (Result.RemainingMetar != string.Empty)
            {
                initialRemain = initialRemain.Replace(Result.RemainingMetar, string.Empty);
            }
            
            PresentWeatherChunkDecoderRules rules = new PresentWeatherChunkDecoderRules(Result, initialRemain);
            foreach (var weather in presentWeather)
            {
                // foreach gives each lambda its own weather, so every phenomenon is checked
                // separately, and then three checks run over the whole set.
                Rules.Add(() => rules.CheckTSOnCorrectType(weather));
                Rules.Add(() => rules.CheckVCOnCorrectType(weather));
                Rules.Add(() => rules.CheckSHOnCorrectType(weather));
                Rules.Add(() => rules.CheckFZOnCorrectType(weather));
                Rules.Add(() => rules.CheckBLOnCorrectTypes(weather));
                Rules.Add(() => rules.CheckDescriptorsOnCorrectFGType(weather));
                Rules.Add(() => rules.CheckCorrectSequence(weather));
            }
            Rules.Add(() => rules.CheckCountPhenomenons());
            Rules.Add(() => rules.CheckSequence(groupTokens));
            Rules.Add(() => rules.CheckTypeRepeat(groupTokens));
        }

        /// <summary>
        /// The indices follow the combined pattern: 3 is the whole group, 5 to 9 are the first
        /// option's intensity, descriptor and three phenomena, and 11 to 15 are the same parts of
        /// the second option.
        /// </summary>
        private static void SetGroupValues(IReadOnlyList<Group> found, ICollection<WeatherPhenomenon> weatherPhenomenons)
        {
            if (found[3].Value.Trim().Length == 0)
            {
                return;
            }
            WeatherPhenomenon weather = new WeatherPhenomenon
            {
                FullGroup = found[3].Value
            };
            // NSW carries no parts, so only FullGroup is set.
            if (found[3].Value == "NSW")
            {
                weatherPhenomenons.Add(weather);
                return;
            }

            if (found[5].Value.Length > 0)
            {
                weather.IntensityProximity = found[5].Value;
            }
            if (found[11].Value.Length > 0)
            {
                weather.IntensityProximity = found[11].Value;
            }
            if (found[6].Value.Length > 0)
            {
                weather.Descriptor = found[6].Value;
            }
            if (found[12].Value.Length > 0)
            {
                weather.Descriptor = found[12].Value;
            }
            // Phenomena keep pattern order, so -SHRASN yields [RA, SN] because backtracking places
            // SN in group 9.
            if (found[7].Value.Length > 0)
            {
                weather.Phenomena.Add(found[7].Value);
            }
            if (found[8].Value.Length > 0)
            {
                weather.Phenomena.Add(found[8].Value);
            }
            if (found[9].Value.Length > 0)
            {
                weather.Phenomena.Add(found[9].Value);
            }
            if (found[13].Value.Length > 0)
            {
                weather.Phenomena.Add(found[7].Value);
            }
            if (found[14].Value.Length > 0)
            {
                weather.Phenomena.Add(found[8].Value);
            }
            if (found[15].Value.Length > 0)
            {
                weather.Phenomena.Add(found[9].Value);
            }

            weatherPhenomenons.Add(weather);
        }
        private List<Group> StartParse(string remainingMetar, ICollection<WeatherPhenomenon> presentWeather)
        {
            List<Group> groupTokens = GetFirstGroups(remainingMetar);
            if (groupTokens.Count <= 1)
            {
                return groupTokens;
            }
            
            if (Constants.TrendValues.Any(str => groupTokens[1].Value.Contains(str)))
            {
                Result.RemainingMetar = remainingMetar;
                return groupTokens;
            }
            List<List<Group>> weatherGroups = new List<List<Group>>();
            // Each successful match has already shortened RemainingMetar, so the next search
            // starts at the following group, and the loop ends on the first failed match.
            while (groupTokens.Count > 1)
            {
                weatherGroups.Add(groupTokens);
                groupTokens = GetNextGroups(Result.RemainingMetar);
            }
            foreach (var group in weatherGroups)
            {
                SetGroupValues(group, presentWeather);
            }
            // The first match is returned because only its group 1 can hold skipped text, which
            // Parse then inspects.
            return weatherGroups.First();
        }
        private List<Group> GetFirstGroups(string remainingMetar)
        {
            // NSW is accepted only when Type is not Metar.
            string regex = Type == InfoType.Metar
                ? $"^([\\s\\S]*?)?( |\\n|\\r)({WeatherOption1RegexPattern}|{WeatherOption2RegexPattern})"
                : $"^([\\s\\S]*?)?( |\\n|\\r)({WeatherOption1RegexPattern}|{WeatherOption2RegexPattern}|NSW)";
            return ParseRegex(remainingMetar, regex);
        }
        private List<Group> GetNextGroups(string remainingMetar)
        {
            // The empty first group keeps the numbering the same as in GetFirstGroups while
            // forcing the match to start right after a separator.
            string regex = Type == InfoType.Metar
                ? $"^()( |\\n|\\r)({WeatherOption1RegexPattern}|{WeatherOption2RegexPattern})"
                : $"^()( |\\n|\\r)({WeatherOption1RegexPattern}|{WeatherOption2RegexPattern}|NSW)";
            return ParseRegex(remainingMetar, regex);
        }
        private List<Group> ParseRegex(string remainingMetar, string regex)
        {
            // With ^ and no Multiline option the pattern can only match at the start, so Replace
            // removes at most that one leading match, and only when the match succeeds.
            Regex myRegex = new Regex(regex);
            List<Group> groupTokens = myRegex.Match(remainingMetar).Groups.Cast<Group>().ToList();
            if (groupTokens.Count > 1)
            {
                Result.RemainingMetar = myRegex.Replace(remainingMetar, string.Empty);
            }
            return groupTokens;
        }
    }
}
