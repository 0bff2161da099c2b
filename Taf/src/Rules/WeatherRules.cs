/*
 * Validates the weather groups of a parsed forecast, first one group at a time and then across
 * groups. AllWeatherRules stores the result, the group text and the group list in static fields.
 * It runs the per-group checks on each group not flagged IsNsw, then the cross-group checks on
 * category order, repeated codes, group count and how precipitation is split. Every check reports
 * through AddError, which throws ParserStopException with the text's position in the raw message.
 * So the first failing rule ends validation, and its error code is the one reported.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AbstractParser;
using AbstractParser.Extensions;
using AbstractParser.Utils;
using Taf.Entity;

namespace Taf.Rules
{
    public static class WeatherRules
    {
        private static TafParserResult _parserResult;
        private static string _groupString = string.Empty;
        private static List<WeatherPhenomenon> _listWeatherPhenomenon;
        /// <summary>
        /// Precipitation codes. CheckSequenceGroup gives them rank 1, and
        /// CheckRainfallsInDifferentGroup matches them exactly.
        /// </summary>
        private static readonly string[] Rainfalls = { "DZ", "RA", "SN", "PL", "GS", "SG", "IC", "GR", "UP"};
        /// <summary>
        /// Codes that reduce visibility; CheckSequenceGroup gives them rank 2.
        /// </summary>
        private static readonly string[] LowVisibilityPhenomenon = { "BR", "FG", "FU", "VA", "DU", "SA", "HZ"};
        private static readonly string[] DescriptorRegex = "TS|FZ|SH|BL|DR|MI|BC|PR".Split('|');
        /// <summary>
        /// Codes whose occurrences in the whole group text CheckTypeRepeat counts.
        /// </summary>
        private static readonly string[] TypeRegex = "DZ|RA|SN|SG|PL|DS|GR|GS|UP|IC|FG|BR|SA|DU|HZ|FU|VA|PY|DU|PO|SQ|FC|DS|SS|//"
            .Split('|');

        public static void AllWeatherRules(TafParserResult parserResult, string groupString)
        {
            if (parserResult.WeatherPhenomenons == null)
                return;

            _parserResult = parserResult;
            _groupString = groupString;
            _listWeatherPhenomenon = parserResult.WeatherPhenomenons;           

            // Groups flagged IsNsw skip every per-group check.
            foreach (var weather in _listWeatherPhenomenon.Where(weather => weather.IsNsw == false))
            {
                CheckPhenomenonsIntensity(weather);
                CheckPhenomenonsIntensityWithCharacteristic(weather);
                CheckTSOnCorrectType(weather);
                CheckVCOnCorrectType(weather);
                CheckSHOnCorrectType(weather);
                CheckFZOnCorrectType(weather);
                CheckDescriptorsOnCorrectFGType(weather);
                CheckBLOnCorrectTypes(weather);
                CheckCorrectSequence(weather);
            }          

            // The cross-group checks read the full list. The group count and the precipitation
            // split also include IsNsw groups.
            CheckSequenceGroup();
            CheckTypeRepeat();
            CheckCountPhenomenons();
            CheckRainfallsInDifferentGroup();         
        }

        private static void CheckSequenceGroup()
        {
            var otherPhenoms = "PO|SQ|FC|SS|DS".Split('|');
            // Categories are ranked: precipitation 1, visibility-reducing 2, the rest 3. A code
            // whose rank is below one already seen in an earlier group fails. For example, "BR"
            // then "RA" fails because 2 > 1, while "RA" then "BR" passes. Codes match by
            // substring.
            var curSequence = 0;

            foreach (var arr in _listWeatherPhenomenon.Where(weather => weather.IsNsw == false))
            {
                foreach (var rainfall in Rainfalls)
                {
                    if (!arr.Phenomena.Any(p => p.Contains(rainfall)))
                        continue;

                    // Within one group the categories are tested in rank order, so a group holding
                    // both RA and BR only raises the rank. Codes of rank 3 can never fail.
                    if (curSequence > 1)
                        AddError(_groupString, ErrorCode.PresentWeatherIncorrectSequenceGroup);

                    curSequence = 1;
                }

                foreach (var phenomenon in LowVisibilityPhenomenon)
                {
                    if (!arr.Phenomena.Any(p => p.Contains(phenomenon)))
                        continue;

                    if (curSequence > 2)
                        AddError(_groupString, ErrorCode.PresentWeatherIncorrectSequenceGroup);

                    curSequence = 2;
                }

                foreach (var phenomenon in otherPhenoms)
                {
                    if (!arr.Phenomena.Any(p => p.Contains(phenomenon)))
                        continue;

                    if (curSequence > 3)
                        AddError(_groupString, ErrorCode.PresentWeatherIncorrectSequenceGroup);

                    curSequence = 3;
                }
            }
        }

        private static void CheckTypeRepeat()
        {
            if (string.IsNullOrEmpty(_groupString))
                return;

            foreach (var type in TypeRegex)
            {
                // Occurrences are counted by splitting the text. "RARA" split on "RA" gives three
                // pieces, so the count is 2 and an error follows.
                var length = _groupString.Split(new[] { type }, StringSplitOptions.None).Length - 1;
                // A BLSN group with SN counted exactly twice ends the whole check, so codes listed
                // after SN are not counted.
                if (_listWeatherPhenomenon.Any(w => w.FullGroup == "BLSN") && type == "SN" && length == 2)
                    return;

                if (length > 1)
                {
                    AddError(_groupString, ErrorCode.PresentWeatherRepeatOfWeatherTypes);
                }
            }
        }

        private static void CheckCountPhenomenons()
        {
            // More than three groups fail, and IsNsw groups count toward the total.
            if (_listWeatherPhenomenon.Count > 3)
            {
                AddError(_groupString, ErrorCode.PresentWeatherExtraItems);
            }
        }

        private static void CheckRainfallsInDifferentGroup()
        {
            // Only the descriptor of the first group with precipitation is ever stored. Each later
            // group with precipitation must carry a different, non-empty descriptor.
            var _rainGroups = new List<string>();
            var isInited = false;

            foreach (var item in _listWeatherPhenomenon)
            {
                // This matches codes exactly, unlike the substring matching in CheckSequenceGroup.
                var rainType = item.Phenomena.Where(phenomenon => Rainfalls.Contains(phenomenon));
                foreach (var r in rainType)
                {
                    if (!isInited)
                    {
                        isInited = true;
                        _rainGroups.Add(item.Descriptor);
                        // The break means the first group's remaining codes are not compared.
                        break;
                    }

                    // When the first group had FZ, codes outside AvailableWeatherTypesWithFz are
                    // not compared.
                    if (_rainGroups.Contains("FZ") && !Taf.Utils.Constants.AvailableWeatherTypesWithFz.Contains(r))
                    {
                        continue;
                    }
                    // For example, "RA" and "SN" with empty descriptors fail on the second group,
                    // while "SHRA" then "TSSN" passes because TS differs from SH.
                    if (item.Descriptor == string.Empty || _rainGroups.Contains(item.Descriptor))
                    {
                        AddError(item.FullGroup, ErrorCode.PresentWeatherRainfallsInInvalidGroup);
                    }
                }
            }
        }

        private static void CheckTSOnCorrectType(WeatherPhenomenon weather)
        {
            // Only the first code decides: RA, SN, GR or GS returns, and any other code throws. A
            // TS group with no codes passes.
            if (!weather.Descriptor.Contains("TS"))
                return;

            foreach (var t in weather.Phenomena)
            {
                switch (t)
                {
                    case "RA":
                    case "SN":
                    case "GR":
                    case "GS":
                        return;
                }

                AddError("TS", ErrorCode.PresentWeatherIncorrectUsingOfTs);
            }
        }

        private static void CheckVCOnCorrectType(WeatherPhenomenon weather)
        {
            if (weather.IntensityProximity != "VC")
                return;

            // BL with SA, SN or DU is accepted in the vicinity before the other checks run.
            if (weather.Descriptor == "BL")
            {
                if (
                    weather.Phenomena.Contains("SA") ||
                    weather.Phenomena.Contains("SN") ||
                    weather.Phenomena.Contains("DU")
                )
                {
                    return;
                }
            }

            // Otherwise the descriptor may only be absent, SH or TS, and each code must be FG, VA,
            // PO, FC, DS or SS. So VCSH with no codes passes, while VCSHRA fails on RA.
            switch(weather.Descriptor)
            {
                case null:
                case "SH":
                case "TS":
                case "":
                    break;
                default:
                    AddError("VC" + weather.Descriptor, ErrorCode.PresentWeatherIncorrectUsingOfVc);
                    break;
            }

            foreach (var type in weather.Phenomena)
            {
                switch (type)
                {
                    case "FG":
                    case "VA":
                    case "PO":
                    case "FC":
                    case "DS":
                    case "SS":
                        break;
                    default:
                        AddError(weather.FullGroup, ErrorCode.PresentWeatherIncorrectUsingOfVc);
                        break;
                }
            }
        }

        private static void CheckSHOnCorrectType(WeatherPhenomenon weather)
        {
            if (weather.Descriptor != "SH")
                return;

            // Each code must be RA, SN, GR or GS; a SH group with no codes passes.
            foreach (var t in weather.Phenomena)
            {
                switch (t)
                {
                    case "RA":
                    case "SN":
                    case "GR":
                    case "GS":
                        break;
                    default:
                        AddError(weather.FullGroup, ErrorCode.PresentWeatherIncorrectUsingOfSh);
                        break;
                }
            }
        }

        private static void CheckFZOnCorrectType(WeatherPhenomenon weather)
        {
            if (weather.Descriptor != "FZ")
                return;

            // Each code must be FG, DZ or RA, so FZSN fails.
            foreach (var t in weather.Phenomena)
            {
                switch (t)
                {
                    case "FG":
                    case "DZ":
                    case "RA":
                        break;
                    default:
                        AddError(weather.FullGroup, ErrorCode.PresentWeatherIncorrectUsingOfFz);
                        break;
                }
            }
        }

        private static void CheckDescriptorsOnCorrectFGType(WeatherPhenomenon weather)
        {
            if (!((weather.Descriptor == "MI") || (weather.Descriptor == "BC") || (weather.Descriptor == "PR")))
                return;

            // MI, BC and PR are accepted only when FG is among the codes. For example, BCFG passes
            // and BCBR fails, reporting "BC".
            if (weather.Phenomena != null && weather.Phenomena.Contains("FG")) return;

            AddError(weather.Descriptor, ErrorCode.PresentWeatherIncorrectUsingOfFg);
        }

        private static void CheckBLOnCorrectTypes(WeatherPhenomenon weather)
        {
            if (weather.Descriptor != "BL")
                return;

            // Each code must be SN, SA, DU or VA. The reported text joins descriptor and code, for
            // example "BLRA".
            foreach (var t in weather.Phenomena)
            {
                switch (t)
                {
                    case "SN":
                    case "SA":
                    case "DU":
                    case "VA":
                        break;
                    default:
                        AddError(weather.Descriptor + t, ErrorCode.PresentWeatherIncorrectUsingOfBl);
                        break;
                }
            }
        }

        private static void CheckPhenomenonsIntensity(WeatherPhenomenon weather)
        {
            // Intensity checks apply only to groups with exactly one code; VC marks proximity, not
            // intensity.
            if (weather.Phenomena.Count != 1 || weather.IntensityProximity == "VC")
                return;

            // A null descriptor joins as empty text, so the lookup key is then just the code. A
            // match in either list with any intensity text fails.
            if (Constants.WeatherCombinationsWithEmptyIntensity.Contains(weather.Descriptor + weather.Phenomena.FirstOrDefault())
                && weather.IntensityProximity.Length > 0)
            {
                AddError(_groupString, ErrorCode.PresentWeatherIncorrectUsingOfIntensity);
            }

            if (Constants.WeatherPhenomenonsWithEmptyIntensity.Contains(weather.Phenomena.FirstOrDefault())
               && weather.IntensityProximity.Length > 0)
            {
                AddError(_groupString, ErrorCode.PresentWeatherIncorrectUsingOfIntensity);
            }
        }

        private static void CheckPhenomenonsIntensityWithCharacteristic(WeatherPhenomenon weather)
        {
            // Intensity combined with TS and no codes, such as "+TS", fails. An empty intensity or
            // VC skips the check.
            if (string.IsNullOrEmpty(weather.IntensityProximity) || weather.IntensityProximity == "VC")
                return;

            if (weather.Descriptor.Equals("TS") && weather.Phenomena.Count == 0)
            {
                AddError(_groupString, ErrorCode.PresentWeatherIncorrectUsingOfIntensityWithCharacteristicTs);
            }
        }       

        private static void CheckCorrectSequence(WeatherPhenomenon weather)
        {
            var phenomSequence = "DZ|RA|SN|SG|PL|GR|GS|UP|IC".Split('|');
            // If any code is precipitation, every code in the group must be as well. "RASN"
            // passes, while a group holding RA and BR fails, reporting "BR".
            var hasRainFall = false;

            foreach (var type in weather.Phenomena.Where(type => phenomSequence.Contains(type)))
            {
                hasRainFall = true;
            }

            if (hasRainFall)
            {
                foreach (var type in weather.Phenomena)
                {
                    switch (type)
                    {
                        case "DZ":
                        case "RA":
                        case "SN":
                        case "SG":
                        case "PL":
                        case "GR":
                        case "GS":
                        case "UP":
                        case "IC":
                            break;
                        default:
                            AddError(type, ErrorCode.PresentWeatherIncorrectSequenceWithPrecipitation);
                            break;
                    }
                }
            }
        }  

        private static void CheckElementOfSequence(string element)
        {
            var indexOne = -1;
            var indexTwo = -1;

            if (string.IsNullOrEmpty(element))
                return;

            if (element.Length <= 1)
                return;

            foreach (var str in DescriptorRegex)
            {
                if (element.Contains(str))
                {
                    indexOne = element.IndexOf(str, StringComparison.Ordinal);
                    break;
                }
            }

            foreach (var str in TypeRegex)
            {
                if (element.Contains(str))
                {
                    indexTwo = element.IndexOf(str, StringComparison.Ordinal);
                    break;
                }
            }

            if (indexTwo < indexOne && indexOne != -1 && indexTwo != -1)
            {
                AddError(_groupString, ErrorCode.PresentWeatherIncorrectSequenceInString);
            }
        }

        /// <summary>
        /// The position comes from CalculateIndex over the raw message with the group text, and the
        /// throw stops all remaining checks.
        /// </summary>
        private static void AddError(string text, ErrorCode code)
        {
            var index = _parserResult.RawMessage.CalculateIndex(_groupString, text);
            throw new ParserStopException(new ErrorInfo(text, index, code));
        }        
    }
}
