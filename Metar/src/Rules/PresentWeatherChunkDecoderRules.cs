/*
 * Validates the present-weather groups of a METAR after decoding. It checks the order of
 * descriptor and type inside a group, repeated types and the number of entries. It also checks
 * which descriptors and proximity marks may go with which weather types. The constructor puts the
 * parser result and group text into static fields that every check reads, so all instances share
 * them and the most recently constructed one decides which message is checked. A failing check
 * calls AddError, which locates the offending text in the raw message and throws
 * ParserStopException, so the first violation ends validation and later checks do not run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using AbstractParser;
using AbstractParser.Extensions;
using Metar.Entity;

namespace Metar.Rules
{
    /// <summary>
    /// Right places of <see cref="WeatherPhenomenon"/> type 
    /// and descriptor in segment. 
    /// </summary>
    public class PresentWeatherChunkDecoderRules
    {
        public PresentWeatherChunkDecoderRules(MetarParserResult parserResult, string groupString)
        {
            _parserResult = parserResult;
            _groupString = groupString.Replace("\n", " ");
        }

        private static MetarParserResult _parserResult;

        private static string _groupString = string.Empty;

        /// <summary>
        /// Descriptor codes, matched as plain substrings rather than regular expressions. Their
        /// order decides which descriptor CheckElementOfSequence picks when an element holds more
        /// than one.
        /// </summary>
        private static readonly string[] DescriptorRegex = "TS|FZ|SH|BL|DR|MI|BC|PR".Split('|');

        /// <summary>
        /// Weather type codes, also plain substrings. CheckTypeRepeat counts each of them, and
        /// CheckElementOfSequence takes the first code in this order that occurs in the element.
        /// </summary>
        private static readonly string[] TypeRegex = ("DZ|RA|SN|SG|PL|DS|GR|GS|UP|IC|" +
                                                      "FG|BR|SA|DU|HZ|FU|VA|PY|DU|PO|SQ|FC|DS|SS|//").Split('|');

        /// <summary>
        /// The only descriptor forms allowed with no weather type after them, compared against
        /// proximity plus descriptor in CheckSingleDescriptor.
        /// </summary>
        private static readonly string[] SingleDescriptorOptionsArray
            = "TS|VCTS|SH|VCSH".Split('|');

        /// <summary>
        /// Checks descriptor-before-type order in two captured groups of the match, at positions 4
        /// and 10, so the list must hold at least 11 groups.
        /// </summary>
        public void CheckSequence(List<Group> found)
        {
            var firstTypeGroup = found[4].Value;
            var fullTypeGroup = found[10].Value;
            CheckElementOfSequence(firstTypeGroup);
            CheckElementOfSequence(fullTypeGroup);
        }

        /// <summary>
        /// Fails when any type code appears more than once in the group text. Occurrences are
        /// counted by splitting on the code: "RA RA" splits into three pieces, giving a count of 2
        /// and an error.
        /// </summary>
        public void CheckTypeRepeat(List<Group> found)
        {
            if (string.IsNullOrEmpty(_groupString)) return;

            foreach (var r in TypeRegex)
            {
                var count = _groupString.Split(new[] { r }, System.StringSplitOptions.None).Length - 1;

                // With SHSN, DRSN or BLSN present, SN is not counted at all, so a second SN in the
                // same text passes too.
                if (r == "SN" && (_groupString.Contains("SHSN") || _groupString.Contains("DRSN")
                                                                || _groupString.Contains("BLSN")))
                    continue;

                if (count <= 1) continue;

                AddError(_groupString, ErrorCode.PresentWeatherRepeatOfWeatherTypes);
            }
        }

        /// <summary>
        /// CalculateIndex gets the position of the text within the group in the raw message. The
        /// throw stops the parser, so no caller continues after a call that reaches here.
        /// </summary>
        private static void AddError(string text, ErrorCode code)
        {
            var index = _parserResult.RawMessage.CalculateIndex(_groupString, text);
            throw new ParserStopException(new ErrorInfo(text, index, code));
        }

        /// <summary>
        /// More than three present-weather entries is an error, reported on the whole group.
        /// </summary>
        public void CheckCountPhenomenons()
        {
            if (_parserResult.PresentWeather.Count > 3)
                AddError(_groupString, ErrorCode.PresentWeatherExtraItems);
        }

        /// <summary>
        /// An entry with a descriptor but no weather type must, together with its intensity or
        /// proximity prefix, read exactly TS, VCTS, SH or VCSH. For example "+TS" or a lone "FZ"
        /// fails, and the error text is that combination.
        /// </summary>
        public void CheckSingleDescriptor()
        {
            foreach (var wp in _parserResult.PresentWeather)
            {
                if (wp.Descriptor == string.Empty ||
                    wp.Phenomena.Count != 0)
                    continue;

                var descriptor = wp.IntensityProximity + wp.Descriptor;
                if (!SingleDescriptorOptionsArray.Contains(descriptor))
                    AddError(descriptor, ErrorCode.PresentWeatherInvalidValues);
            }
        }

        /// <summary>
        /// With TS in the descriptor, types are tested in order. The loop returns at the first of
        /// RA, SN, GR or GS and throws at the first other type, so only types before the first
        /// allowed one are tested. With no types, TS must stand alone or with VC: "-TS" fails and
        /// "VCTS" passes.
        /// </summary>
        public void CheckTSOnCorrectType(WeatherPhenomenon weather)
        {
            if (!weather.Descriptor.Contains("TS")) return;
            foreach (var t in weather.Phenomena)
            {
                switch (t)
                {
                    case "RA":
                        return;
                    case "SN":
                        return;
                    case "GR":
                        return;
                    case "GS":
                        return;
                    default:
                        AddError("TS", ErrorCode.PresentWeatherIncorrectUsingOfTs);
                        break;
                }
            }

            // Only reached when the entry has no types, since a non-empty list always ends the
            // loop above by return or throw.
            if (weather.Phenomena.Count != 0) return;
            if (!weather.IntensityProximity.Equals(string.Empty)
                && !weather.IntensityProximity.Equals("VC"))
                AddError("TS", ErrorCode.PresentWeatherIncorrectUsingOfTs);
        }

        /// <summary>
        /// Applies only to VC entries, and VC with BL and SA, SN or DU passes at once. Otherwise
        /// the descriptor must be missing, empty, SH or TS, and every type must be FG, VA, PO, FC,
        /// DS or SS. "VCFG" passes, "VCFZ" fails on the descriptor and "VCSHRA" fails on RA.
        /// </summary>
        public void CheckVCOnCorrectType(WeatherPhenomenon weather)
        {
            if (weather.IntensityProximity != "VC") return;
            if (weather.Descriptor == "BL" &&
                (weather.Phenomena.Contains("SA") || weather.Phenomena.Contains("SN")
                                                  || weather.Phenomena.Contains("DU"))) return;
            switch (weather.Descriptor)
            {
                case null:
                    break;
                case "SH":
                    break;
                case "TS":
                    break;
                case "":
                    break;
                default:
                    AddError("VC" + weather.Descriptor, ErrorCode.PresentWeatherIncorrectUsingOfVc);
                    break;
            }

            foreach (var t in weather.Phenomena)
            {
                switch (t)
                {
                    case "FG": break;
                    case "VA": break;
                    case "PO": break;
                    case "FC": break;
                    case "DS": break;
                    case "SS": break;
                    default:
                        AddError("VC" + t, ErrorCode.PresentWeatherIncorrectUsingOfVc);
                        break;
                }
            }
        }

        /// <summary>
        /// With the descriptor exactly SH, every type must be RA, SN, GR or GS; "SHFG" fails with
        /// text "SHFG".
        /// </summary>
        public void CheckSHOnCorrectType(WeatherPhenomenon weather)
        {
            if (weather.Descriptor != "SH") return;
            foreach (var t in weather.Phenomena)
            {
                switch (t)
                {
                    case "RA": break;
                    case "SN": break;
                    case "GR": break;
                    case "GS": break;
                    default:
                        AddError("SH" + t, ErrorCode.PresentWeatherIncorrectUsingOfSh);
                        break;
                }
            }
        }

        /// <summary>
        /// With the descriptor FZ, every type must be FG, DZ or RA; "FZSN" fails with text "FZSN".
        /// </summary>
        public void CheckFZOnCorrectType(WeatherPhenomenon weather)
        {
            if (weather.Descriptor != "FZ") return;
            foreach (var t in weather.Phenomena)
            {
                switch (t)
                {
                    case "FG": break;
                    case "DZ": break;
                    case "RA": break;
                    default:
                        AddError("FZ" + t, ErrorCode.PresentWeatherIncorrectUsingOfFz);
                        break;
                }
            }
        }

        /// <summary>
        /// MI, BC and PR are valid only with FG among the types, so "MIFG" passes and "BCBR" fails
        /// with text "BC". Other descriptors are not examined.
        /// </summary>
        public void CheckDescriptorsOnCorrectFGType(WeatherPhenomenon weather)
        {
            switch (weather.Descriptor)
            {
                case "MI":
                case "BC":
                case "PR":
                    if (weather.Phenomena != null && weather.Phenomena.Contains("FG")) return;
                    AddError(weather.Descriptor, ErrorCode.PresentWeatherIncorrectUsingOfFg);
                    break;
            }
        }

        /// <summary>
        /// With the descriptor BL, every type must be SN, SA, DU or VA; "BLRA" fails with text
        /// "BLRA".
        /// </summary>
        public void CheckBLOnCorrectTypes(WeatherPhenomenon weather)
        {
            if (weather.Descriptor != "BL") return;
            foreach (var t in weather.Phenomena)
            {
                switch (t)
                {
                    case "SN": break;
                    case "SA": break;
                    case "DU": break;
                    case "VA": break;
                    default:
                        AddError(weather.Descriptor + t, ErrorCode.PresentWeatherIncorrectUsingOfBl);
                        break;
                }
            }
        }

        /// <summary>
        /// When an entry has at least one precipitation type from dsaList, every other type in it
        /// must also be precipitation, and the first one that is not raises the error. "RASN"
        /// passes and "RABR" fails on "BR". Entries without precipitation are not checked.
        /// </summary>
        public void CheckCorrectSequence(WeatherPhenomenon weather)
        {
            var dsaList = "DZ|RA|SN|SG|PL|GR|GS|UP|IC".Split('|');
            var hasError = false;
            var checkShTs = false;
            foreach (var weatherPhenomena in weather.Phenomena)
                if (dsaList.Contains(weatherPhenomena))
                    checkShTs = true;
            if (checkShTs)
                foreach (var weatherPhenomena in weather.Phenomena)
                {
                    switch (weatherPhenomena)
                    {
                        case "DZ":
                            checkShTs = true;
                            break;
                        case "RA":
                            checkShTs = true;
                            break;
                        case "SN":
                            checkShTs = true;
                            break;
                        case "SG":
                            checkShTs = true;
                            break;
                        case "PL":
                            checkShTs = true;
                            break;
                        case "GR":
                            checkShTs = true;
                            break;
                        case "GS":
                            checkShTs = true;
                            break;
                        case "UP":
                            checkShTs = true;
                            break;
                        case "IC":
                            checkShTs = true;
                            break;
                        default:
                            if (!hasError)
                                AddError(weatherPhenomena, ErrorCode.PresentWeatherIncorrectSequenceWithPrecipitation);
                            break;
                    }
                }
        }

        /// <summary>
        /// Finds the position of a descriptor and of a type in the element and fails if the type
        /// comes first. Each is chosen by list order, not by position: the first code in
        /// DescriptorRegex (or TypeRegex) that occurs anywhere is used. "SHRA" gives 0 for SH and 2
        /// for RA and passes, while "RASH" gives 2 and 0 and fails. Null, empty and
        /// single-character elements are skipped.
        /// </summary>
        private void CheckElementOfSequence(string element)
        {
            var descriptorIndex = -1;
            var typeIndex = -1;
            if (string.IsNullOrEmpty(element)) return;
            if (element.Length <= 1) return;

            foreach (var descriptor in DescriptorRegex)
            {
                if (!element.Contains(descriptor)) continue;
                descriptorIndex = element.IndexOf(descriptor, StringComparison.Ordinal);
                break;
            }

            foreach (var type in TypeRegex)
            {
                if (!element.Contains(type)) continue;
                typeIndex = element.IndexOf(type, StringComparison.Ordinal);
                break;
            }

            // The -1 tests leave elements with only a descriptor or only a type unchecked.
            if (typeIndex < descriptorIndex && descriptorIndex != -1 && typeIndex != -1)
                AddError(_groupString, ErrorCode.PresentWeatherIncorrectSequenceInString);
        }
    }
}
