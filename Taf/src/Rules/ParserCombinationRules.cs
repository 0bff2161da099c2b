/*
 * Checks a parsed TAF result for groups that contradict each other and adds an ErrorInfo to the
 * result's Errors for each rule that is broken. AllCombinationRules is the public entry point. It
 * stores the result and a trimmed copy of the raw message, with every expected-change group
 * removed, in two static fields that every check and AddError read. Header rules run first for
 * every message: station against sending centre, creation and release times, forecast period
 * start, and correction mark against report type. Cancel messages stop there; all other messages
 * go on through the weather, cloud, visibility and wind rules in CheckMainPartOfMsg, in the fixed
 * order listed there.
 */
using System;
using System.Linq;
using AbstractParser;
using AbstractParser.Extensions;
using AbstractParser.Utils;
using Taf.Entity;
using Taf.Utils;
using Constants = AbstractParser.Utils.Constants;

namespace Taf.Rules
{
    /// <summary>
    /// Holds no state of its own apart from the static fields below, which AllCombinationRules
    /// overwrites on every call, so each call replaces whatever the previous call left.
    /// </summary>
    public static class ParserCombinationRules
    {
        /// <summary>
        /// The result under check. Checks read it, and AddError appends errors to its Errors list.
        /// It is only assigned in AllCombinationRules, so a private check run before that call
        /// would see null or an earlier message.
        /// </summary>
        private static TafParserResult _parserResult;
        /// <summary>
        /// The main part of the message: the raw text with every change group's FullGroup text
        /// removed, then trimmed. It is passed to DatetimeHelper and to CalculateIndex, so error
        /// positions are resolved against this text together with the raw message.
        /// </summary>
        private static string _groupString = string.Empty;
        /// <summary>
        /// Precipitation codes. CheckCloudWithWeather matches them against each phenomenon exactly,
        /// while CheckWeatherRainfallsWithVisibility accepts any phenomenon that contains one of
        /// them.
        /// </summary>
        private static readonly string[] Rainfalls = "DZ|RA|SN|PL|GS|SG|IC|GR|UP".Split('|');
        /// <summary>
        /// Format handed to DatetimeHelper for day-hour-minute groups, namely the header datetime
        /// and the message Time.
        /// </summary>
        private const string DateFormat1 = "ddHHmm";
        private const string DateFormat2 = "ddHH";
        /// <summary>
        /// Lowest mean wind speed accepted with BL, BLSN, BLDU and DRDU. DRSN and DRSA use 5
        /// instead.
        /// </summary>
        private const int MinSpeedOfSfcWind = 6;

        public static void AllCombinationRules(TafParserResult parserResult)
        {
            // The result must be stored before the group string is built, because every check
            // below reads these two fields.
            _parserResult = parserResult;
            _groupString = _parserResult.RawMessage;
            foreach (var c in _parserResult.ExpectedChangesInfo)
            {
                // Replace removes every occurrence of the change group's text, so identical text
                // in the main part is removed as well.
                _groupString = _groupString.Replace(c.FullGroup, "");
            }

            _groupString = _groupString.Trim();
            // These header checks run for all messages, cancel messages included.
            CheckIcaoWithDpc();
            CheckCreationTimeEarlyOrEqualToReleaseTime();
            CheckDatetimeIsEarlyThanForecastPeriod();
            CheckCombinationOfHeaderDatetimeWithForecastPeriod();

            CheckCorrectionMarkWithReportType();

            // A cancel message is not checked against the weather, cloud, visibility and wind
            // rules.
            if (_parserResult.IsCancelMsg)
            {
                return;
            }

            CheckMainPartOfMsg();
        }

        /// <summary>
        ///     Checks main TAF message part
        /// </summary>
        private static void CheckMainPartOfMsg()
        {
            CheckWeatherWithCloudAndVisibility();
            CheckCloudWithWeather();
            CheckWeatherRainfallsWithVisibility();
            CheckBrWithVisibility();
            CheckUsingFgWithVisibility();
            CheckUsingWeatherPhenomenaWithVisibility();
            CheckUsingBlWithWindSpeed();
            CheckUsingBlsnWithVisibilityAndWindSpeed();
            CheckUsingBlduWithVisibilityAndWindSpeed();
            CheckUsingDrsnWithWindSpeed();
            CheckUsingDrsaWithWindSpeed();
            CheckUsingDrduWithWindSpeed();
            CheckSpeedOfVrbSfcWindWithWeather();
        }

        /// <summary>
        /// Reports InvalidCombinationDpcAndIcao when the station is not listed under the sending centre
        /// in Constants.IcaoDpcDictionary. It also reports it when the matched dictionary key does
        /// not appear anywhere in the raw message.
        /// </summary>
        private static void CheckIcaoWithDpc()
        {
            // Nothing can be matched without both the station index and the sending centre.
            if (_parserResult.IndexIcao == null || _parserResult.HeaderCommunicationCenter == null)
            {
                return;
            }

            // When the ICAO group is already reported as badly formed, no second error is raised
            // on it.
            if (_parserResult.Errors.Any(er => er.Code == ErrorCode.TafIcaoInvalidFormat))
            {
                return;
            }

            // Finds the first entry whose value contains the station and whose key contains the
            // centre. When nothing matches, FirstOrDefault returns a default pair whose Key and
            // Value are null, which the next test catches.
            var key = Constants.IcaoDpcDictionary.FirstOrDefault(u =>
                u.Value.Contains(_parserResult.IndexIcao) &&
                u.Key.Contains(_parserResult.HeaderCommunicationCenter));

            if (key.Key == null || key.Value == null)
            {
                AddError(_parserResult.IndexIcao, ErrorCode.InvalidCombinationDpcAndIcao);
                return;
            }

            // The matched key can be longer than the centre string, so its complete text is also
            // required to appear somewhere in the raw message.
            if (!_parserResult.RawMessage.Contains(key.Key))
            {
                AddError(_parserResult.IndexIcao, ErrorCode.InvalidCombinationDpcAndIcao);
            }
        }

        /// <summary>
        ///     Check create time earlier than issue time
        /// </summary>
        private static void CheckCreationTimeEarlyOrEqualToReleaseTime()
        {
            // A missing time or header datetime, or a TAF COR or TAF AMD message, skips the check.
            if (_parserResult.Time == null || _parserResult.HeaderDatetime == null || _parserResult.Type == "TAF COR" ||
                _parserResult.Type == "TAF AMD")
            {
                return;
            }

            // Both groups are parsed as ddHHmm against the same message, so they share the same
            // year and month.
            var issueTime = DatetimeHelper.GetDateTime(_parserResult, _groupString, _parserResult.HeaderDatetime,
                DateFormat1);
            var createTime = DatetimeHelper.GetDateTime(_parserResult, _groupString, _parserResult.Time, DateFormat1);

            // Moves the header time one month ahead when it crosses into the next month. For
            // example, creation on the 31st with the header on day 1 is compared as day 1 of the
            // following month. A null issue time throws here.
            issueTime = CorrectPeriodMonthValues(createTime, issueTime);

            // Equal times are accepted. Only a creation time later than the header datetime is
            // reported.
            if (createTime <= issueTime)
            {
                return;
            }

            // "Z" is appended so that the error text matches the time group as written in the
            // message.
            AddError(_parserResult.Time + "Z", ErrorCode.TafDatetimeReleaseEarlyThanDatetimeCreation);
        }

        /// <summary>
        ///     Check forecast time, if for earlier than createTime - fail
        /// </summary>
        private static void CheckDatetimeIsEarlyThanForecastPeriod()
        {
            // Time and the start of the validity must both be present.
            if (_parserResult.Time == null || _parserResult.Validity.From == null) return;

            var createTime = DatetimeHelper.GetDateTime(_parserResult, _groupString, _parserResult.Time, DateFormat1);
            var forecastPeriodFrom = _parserResult.ValidityDatetime.From;

            // Applies the same month roll-over as above, so a period starting on day 1 or 2 after
            // a creation time on the last or second-to-last day counts as later.
            forecastPeriodFrom = CorrectPeriodMonthValues(createTime, forecastPeriodFrom);

            // Creation must be strictly before the start of the forecast period, so equal times
            // fall through to the checks below.
            if (createTime < forecastPeriodFrom)
            {
                return;
            }

            //Для поправок не производится проверка
            if (IsCorrectionMsg())
            {
                return;
            }

            //Если нарушено условие, будет ошибка в сообщении
            AddError(_parserResult.Time + "Z", ErrorCode.TafDatetimeLateOfForecastPeriod);
        }

        /// <summary>
        ///     Check combination of Release time with forecast period
        /// </summary>
        private static void CheckCombinationOfHeaderDatetimeWithForecastPeriod()
        {
            // Cancel messages and TAF AMD are exempt. All other types are held to the fixed issue
            // slots.
            if (_parserResult.HeaderDatetime == null || _parserResult.Validity.From == null ||
                _parserResult.IsCancelMsg || _parserResult.Type == "TAF AMD")
            {
                return;
            }

            // Returns the hour the validity must start at for the header's issue time, or an empty
            // string when the header time is not one of the accepted slots.
            var correctForecastPeriodForDatetime = GetCorrectForecastPeriodForDatetime();

            if (correctForecastPeriodForDatetime == string.Empty)
            {
                AddError(_parserResult.HeaderDatetime, ErrorCode.TafCreationDateTimeInvalid);
                return;
            }

            // Characters 2 and 3 of Validity.From are its hour. For example, "1203" gives "03",
            // which is what a header time of "0200" requires. From must be at least four
            // characters long.
            var forecastPeriodFromPlaceDay = _parserResult.Validity.From.Substring(2, 2);
            if (correctForecastPeriodForDatetime != forecastPeriodFromPlaceDay)
            {
                var index = _parserResult.Validity.From;

                AddError(index, ErrorCode.TafForecastPeriodInvalidTimeOfStartPeriod);
                return;
            }

            // After the hour is known to match, the full datetimes are compared so that the day is
            // checked too.
            var releaseTime = DatetimeHelper.GetDateTime(_parserResult, _groupString, _parserResult.HeaderDatetime,
                DateFormat1);

            var forecastPeriodFrom = _parserResult.ValidityDatetime.From;

            forecastPeriodFrom = CorrectPeriodMonthValues(releaseTime, forecastPeriodFrom);

            // The period must start exactly one hour after the header datetime. Example: header
            // 312300 on a 31-day month and From 0100 give day 31 23:00 and, after the roll-over,
            // day 1 00:00 of the next month, which is one hour apart and passes. A null release
            // time skips this step.
            if (releaseTime != null && (forecastPeriodFrom - releaseTime.Value).TotalHours != 1)
            {
                AddError(_parserResult.Validity.From, ErrorCode.TafForecastPeriodInvalidTimeOfStartPeriod);
            }
        }

        /// <summary>
        /// Takes HeaderDatetime from index 2 onward (hour and minute) and maps each of the eight
        /// accepted issue times to the validity start hour one hour later. "2300" maps to "00",
        /// which belongs to the next day. Any other value, such as "0210", returns "".
        /// </summary>
        private static string GetCorrectForecastPeriodForDatetime()
        {
            var intervalNumber = _parserResult.HeaderDatetime.Substring(2);
            switch (intervalNumber)
            {
                case "2300":
                    return "00";
                case "0200":
                    return "03";
                case "0500":
                    return "06";
                case "0800":
                    return "09";
                case "1100":
                    return "12";
                case "1400":
                    return "15";
                case "1700":
                    return "18";
                case "2000":
                    return "21";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Checks the header correction mark against the report type. A mark beginning with 'Ц'
        /// must go with COR, and one beginning with 'А' must go with AMD.
        /// </summary>
        private static void CheckCorrectionMarkWithReportType()
        {
            // With neither a type nor a mark there is nothing to compare.
            if (_parserResult.Type.Length == 0 && _parserResult.HeaderCorrectionMark.Length == 0)
            {
                return;
            }

            // A plain report with no mark, or with a mark whose first letter is not one of the two
            // letters above, is not checked further.
            if (!IsMandatoryMsgCorrectionMark() && !IsCorrectionMsg())
            {
                return;
            }

            // A COR or AMD report must carry a mark in the header.
            if (IsCorrectionMsg() && _parserResult.HeaderCorrectionMark.Length == 0)
            {
                AddError(_parserResult.Type, ErrorCode.TafCorrectionMarkNotFound);
                return;
            }


            // Reached only when the mark starts with one of the two letters. On a plain report
            // that mark is reported as having no matching type.
            if (!IsCorrectionMsg() && _parserResult.HeaderCorrectionMark.Length > 0)
            {
                AddError(_parserResult.HeaderCorrectionMark, ErrorCode.TafCorrectionMarkInReportTypeNotFound);
                return;
            }

            // A letter paired with the wrong type fails here. For example, a 'Ц' mark on "TAF AMD"
            // gets the invalid-combination error.
            if (IsValidCombinationWithCorMark() || IsValidCombinationWithAmdMark())
            {
                return;
            }

            AddError(_parserResult.HeaderCorrectionMark, ErrorCode.TafCorrectionMarkWithReportTypeInvalidCombination);
        }

        /// <summary>
        /// Needs an exact match on the type, while the two pairing tests below only look for "COR"
        /// or "AMD" anywhere in the type.
        /// </summary>
        private static bool IsCorrectionMsg()
        {
            switch (_parserResult.Type)
            {
                case "TAF COR":
                    return true;
                case "TAF AMD":
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Only the first character of the mark decides the result. An empty mark returns false.
        /// </summary>
        private static bool IsMandatoryMsgCorrectionMark()
        {
            if (_parserResult.HeaderCorrectionMark.Length == 0)
            {
                return false;
            }

            return _parserResult.HeaderCorrectionMark[0] == 'Ц' || _parserResult.HeaderCorrectionMark[0] == 'А';
        }

        private static bool IsValidCombinationWithCorMark()
        {
            if (_parserResult.HeaderCorrectionMark.Length == 0)
            {
                return false;
            }

            return _parserResult.HeaderCorrectionMark[0] == 'Ц' && _parserResult.Type.Contains("COR");
        }

        private static bool IsValidCombinationWithAmdMark()
        {
            if (_parserResult.HeaderCorrectionMark.Length == 0)
            {
                return false;
            }

            return _parserResult.HeaderCorrectionMark[0] == 'А' && _parserResult.Type.Contains("AMD");
        }

        /// <summary>
        /// Visibility of 5000 or less needs at least one weather group: 5000 with no weather is an
        /// error, 5001 is not. The check only runs when at least one cloud group is present.
        /// </summary>
        private static void CheckWeatherWithCloudAndVisibility()
        {
            if (_parserResult.Clouds == null || _parserResult.Clouds.Count == 0 || _parserResult.Visibility?.ActualVisibility == null)
            {
                return;
            }

            var visibility = Convert.ToInt32(_parserResult.Visibility.ActualVisibility);
            if (visibility <= 5000 && _parserResult.WeatherPhenomenons.Count == 0)
            {
                AddError(_parserResult.Visibility.ActualVisibility, ErrorCode.CombinationEmptyWeatherGroup);
            }
        }

        /// <summary>
        /// Shower and thunderstorm weather need CB or vertical visibility. CB cloud needs
        /// precipitation, showers or a thunderstorm to justify it, or blowing or drifting snow.
        /// </summary>
        private static void CheckCloudWithWeather()
        {
            if (_parserResult.Clouds == null || _parserResult.Clouds.Count == 0 ||
                _parserResult.WeatherPhenomenons == null || _parserResult.WeatherPhenomenons.Count == 0)
            {
                return;
            }

            var existsShower = false;
            var existsThunderstorm = false;
            var existsCb = false;
            var existsVv = false;
            var existsBlsdn = false;
            var existsRainfall = false;

            // Only weather groups with a non-null descriptor are inspected, so a group with a null
            // descriptor sets none of the flags, including the rainfall and BLSN/DRSN flags.
            foreach (var weather in _parserResult.WeatherPhenomenons.Where(weather => weather.Descriptor != null))
            {
                if (weather.Descriptor.Contains("SH"))
                {
                    existsShower = true;
                }

                if (weather.Descriptor.Contains("TS"))
                {
                    existsThunderstorm = true;
                }

                // An exact match against the precipitation codes. "RA" counts, but a combined
                // string would not.
                if (weather.Phenomena.Any(phenomenon => Rainfalls.Contains(phenomenon)))
                {
                    existsRainfall = true;
                }

                if (weather.FullGroup.Contains("BLSN") || weather.FullGroup.Contains("DRSN"))
                {
                    existsBlsdn = true;
                }
            }

            foreach (var cloud in _parserResult.Clouds)
            {
                if (cloud.Type == "CB")
                {
                    existsCb = true;
                }

                if (cloud.Amount == "VV")
                {
                    existsVv = true;
                }
            }

            // For example, "SHRA" with only BKN020 and no CB or VV reports the SH error.
            if (existsShower && !existsCb && !existsVv)
            {
                AddError("SH", ErrorCode.MetarIncorrectCombinationCloudWithWeatherSh);
            }

            if (existsThunderstorm && !existsCb && !existsVv)
            {
                AddError("TS", ErrorCode.MetarIncorrectCombinationCloudWithWeatherTs);
            }

            // The CB error is raised only when CB is present, a precipitation code is present,
            // there is neither SH nor TS, and there is neither BLSN nor DRSN. For example, "RA"
            // with "BKN020CB" fails.
            if (!existsCb || existsShower || existsThunderstorm || !existsRainfall || existsBlsdn)
            {
                return;
            }

            AddError("CB", ErrorCode.MetarIncorrectCombinationCloudWithWeatherCb);
        }

        /// <summary>
        /// Fog without FZ is an error when the minimum temperature is from -29 to -1. Any FZ
        /// descriptor is an error when the temperature is outside that range. For example, -5 with
        /// "FG" fails, and 2 with "FZFG" fails.
        /// </summary>
        private static void CheckWeatherWithTemperature()
        {
            if (_parserResult.WeatherPhenomenons == null || _parserResult.WeatherPhenomenons.Count == 0 ||
                _parserResult.MinimumTemperature == null)
            {
                return;
            }

            var minTemperature = Convert.ToInt32(_parserResult.MinimumTemperature);
            // Both bounds are exclusive, so -30 and 0 are treated as outside the range.
            var temperatureMayNotBeReached = minTemperature > -30 && minTemperature < 0;

            if (_parserResult.WeatherPhenomenons.Any(weather =>
                weather.Descriptor != "FZ" && weather.Phenomena.Contains("FG")))
            {
                if (temperatureMayNotBeReached)
                {
                    AddError("FG", ErrorCode.MetarIncorrectCombinationWeatherWithTemperatureNoFz);
                }
            }

            if (_parserResult.WeatherPhenomenons.Any(weather => weather.Descriptor == "FZ") &&
                !temperatureMayNotBeReached)
            {
                AddError("FGFZ", ErrorCode.MetarIncorrectCombinationWeatherWithTemperature);
            }
        }

        /// <summary>
        /// Runs the intensity check for every weather group with a precipitation code. The code is
        /// matched as a substring of each phenomenon.
        /// </summary>
        private static void CheckWeatherRainfallsWithVisibility()
        {
            if (_parserResult.WeatherPhenomenons == null || _parserResult.WeatherPhenomenons.Count == 0 ||
                _parserResult.Visibility == null)
            {
                return;
            }

            foreach (var weatherPhenomenon in _parserResult.WeatherPhenomenons.Where(p => p.Phenomena.Count > 0))
            {
                // The intensity check runs once for each code found. A group holding both RA and
                // SN is checked twice and can add the same error twice.
                foreach (var rainfall in Rainfalls)
                {
                    if (weatherPhenomenon.Phenomena.Any(p => p.Contains(rainfall)))
                    {
                        CheckVisibilityWithDescriptor(weatherPhenomenon);
                    }
                }
            }
        }

        /// <summary>
        /// Requires the intensity to fit the visibility. Below 1000 it must be "+", unless fog
        /// appears in any group. From 1000 to 2000 inclusive it must be empty, except for BLSN.
        /// Above 2000 it must be one of the two dash characters. The bands do not overlap, so each
        /// call adds at most one error.
        /// </summary>
        private static void CheckVisibilityWithDescriptor(WeatherPhenomenon phenomenon)
        {
            var visibility = Convert.ToInt32(_parserResult.Visibility.ActualVisibility);
            var intensity = phenomenon.IntensityProximity;

            // A lone phenomenon written with nothing else, and listed as allowed without
            // intensity, is exempt from all bands.
            if (phenomenon.Phenomena.Count == 1 &&
                phenomenon.Phenomena.FirstOrDefault() == phenomenon.FullGroup &&
                Constants.WeatherPhenomenonsWithEmptyIntensity.Contains(phenomenon.FullGroup))
            {
                return;
            }

            // The same exemption applies to a descriptor-plus-phenomenon group listed in the
            // combinations constant.
            if (phenomenon.Phenomena.Count == 1 &&
                phenomenon.Descriptor + phenomenon.Phenomena.FirstOrDefault() == phenomenon.FullGroup &&
                Constants.WeatherCombinationsWithEmptyIntensity.Contains(phenomenon.FullGroup))
            {
                return;
            }

            // For example, visibility 800 with "-SN" fails, unless fog is reported somewhere in
            // the message.
            if (visibility < 1000 && intensity != "+")
            {
                if (!_parserResult.WeatherPhenomenons.Any(x => x.Phenomena.Any(ph => ph == "FG")))
                {
                    AddError(phenomenon.FullGroup, ErrorCode.PresentWeatherIncorrectHighIntensity);
                }
            }

            if (visibility >= 1000 && visibility <= 2000 && intensity != String.Empty)
            {
                if (phenomenon.FullGroup == "BLSN")
                {
                    return;
                }

                AddError(phenomenon.FullGroup, ErrorCode.PresentWeatherIncorrectIntensity);
            }

            // For example, visibility 3000 with an empty intensity on a group that is not exempt
            // fails. Two different dash characters are accepted as light intensity.
            if (visibility > 2000 && intensity != "–" && intensity != "-")
            {
                AddError(phenomenon.FullGroup, ErrorCode.PresentWeatherIncorrectLowIntensity);
            }
        }

        /// <summary>
        /// When visibility is below 1000, fog with MI, BC or PR is reported, once for each such
        /// group.
        /// </summary>
        private static void CheckWeatherCharacteristicsAndFgWithVisibility()
        {
            if (_parserResult.WeatherPhenomenons == null || _parserResult.WeatherPhenomenons.Count == 0 ||
                _parserResult.Visibility == null)
            {
                return;
            }

            if (Convert.ToInt32(_parserResult.Visibility.ActualVisibility) >= 1000)
            {
                return;
            }

            foreach (var weather in _parserResult.WeatherPhenomenons.Where(w => w.Descriptor == "MI" ||
                                                                                w.Descriptor == "BC" ||
                                                                                w.Descriptor == "PR"))
            {
                if (weather.Phenomena.Any(type => type == "FG"))
                {
                    AddError("FG", ErrorCode.CombinationIncorrectFgWithVisibility);
                }
            }
        }

        /// <summary>
        /// Mist is accepted only at visibility from 1000 to 5000 inclusive. Each group containing
        /// BR outside that range adds its own error.
        /// </summary>
        private static void CheckBrWithVisibility()
        {
            if (_parserResult.WeatherPhenomenons == null || _parserResult.WeatherPhenomenons.Count == 0 ||
                _parserResult.Visibility?.ActualVisibility == null)
            {
                return;
            }

            foreach (var weatherPhenomenon in _parserResult.WeatherPhenomenons)
            {
                if (!weatherPhenomenon.Phenomena.All(type => type != "BR"))
                {
                    var visibility = Convert.ToInt32(_parserResult.Visibility.ActualVisibility);
                    if (visibility < 1000 || visibility > 5000)
                    {
                        AddError("BR", ErrorCode.CombinationIncorrectBrWithVisibility);
                    }
                }
            }
        }

        /// <summary>
        /// Each group containing fog goes through both helpers. They split at 1000, so only one of
        /// them can report.
        /// </summary>
        private static void CheckUsingFgWithVisibility()
        {
            if (_parserResult.WeatherPhenomenons == null || _parserResult.WeatherPhenomenons.Count == 0 ||
                _parserResult.Visibility?.ActualVisibility == null)
            {
                return;
            }

            foreach (var weatherPhenomenon in _parserResult.WeatherPhenomenons)
            {
                if (weatherPhenomenon.Phenomena.All(type => type != "FG")) continue;
                CheckPhenomenonsAvailableWithLowVisibility(weatherPhenomenon);
                CheckPhenomenonsAvailableWithHighVisibility(weatherPhenomenon);
            }
        }

        /// <summary>
        /// Below 1000, fog is accepted only with an empty descriptor, FZ or PR. For example, "BCFG"
        /// at 500 reports "BCFG". A null descriptor is not "" and is reported too.
        /// </summary>
        private static void CheckPhenomenonsAvailableWithLowVisibility(WeatherPhenomenon weather)
        {
            if (Convert.ToInt32(_parserResult.Visibility.ActualVisibility) >= 1000)
            {
                return;
            }

            if (weather.Descriptor == "" || weather.Descriptor == "FZ" || weather.Descriptor == "PR")
            {
                return;
            }

            AddError(weather.Descriptor + "FG", ErrorCode.CombinationIncorrectFgWithSmallVisibility);
        }

        /// <summary>
        /// At 1000 or more, only MI or BC fog is accepted. For example, plain "FG" at 1500 reports
        /// "FG".
        /// </summary>
        private static void CheckPhenomenonsAvailableWithHighVisibility(WeatherPhenomenon weather)
        {
            if (Convert.ToInt32(_parserResult.Visibility.ActualVisibility) < 1000)
            {
                return;
            }

            if (weather.Descriptor == "MI" || weather.Descriptor == "BC")
            {
                return;
            }

            AddError(weather.Descriptor + "FG", ErrorCode.CombinationIncorrectFgWithBigVisibility);
        }

        /// <summary>
        /// Above 5000, the phenomena IC, FU, DU, HZ, BR and FG are not allowed, and SA is allowed
        /// only with DR. The first offending phenomenon ends the method, so at most one error is
        /// added.
        /// </summary>
        private static void CheckUsingWeatherPhenomenaWithVisibility()
        {
            if (_parserResult.WeatherPhenomenons == null || _parserResult.WeatherPhenomenons.Count == 0 ||
                _parserResult.Visibility == null)
            {
                return;
            }

            // Convert.ToInt32 turns a null value into 0, so a missing visibility counts as 5000 or
            // less and is skipped.
            if (Convert.ToInt32(_parserResult.Visibility.ActualVisibility) <= 5000) return;
            foreach (var weatherPhenomenon in _parserResult.WeatherPhenomenons)
            {
                foreach (var type in weatherPhenomenon.Phenomena)
                {
                    switch (type)
                    {
                        case "IC":
                        case "FU":
                        case "DU":
                        case "HZ":
                        case "BR":
                        case "FG":
                            AddError(type, ErrorCode.CombinationIncorrectPhenomenaWithVisibility);
                            return;
                        case "SA":
                            if (weatherPhenomenon.Descriptor != "DR")
                            {
                                AddError(type, ErrorCode.CombinationIncorrectPhenomenaWithVisibility);
                                return;
                            }

                            break;
                    }
                }
            }
        }

        private static void CheckUsingBlWithWindSpeed()
        {
            if (_parserResult.WeatherPhenomenons == null || _parserResult.WeatherPhenomenons.Count == 0 ||
                _parserResult.SurfaceWind == null)
            {
                return;
            }

            // Blowing phenomena need a mean wind of at least 6. Drifting snow and sand need at
            // least 5. A mean speed that is not a number ("//") is not checked here or below.
            if (!int.TryParse(_parserResult.SurfaceWind.MeanSpeed, out var speed) || speed >= MinSpeedOfSfcWind)
            {
                return;
            }

            // A single BL error is raised no matter how many BL groups there are.
            if (_parserResult.WeatherPhenomenons.Any(weather => weather.Descriptor == "BL"))
            {
                AddError("BL", ErrorCode.CombinationIncorrectBlWithWindSpeed);
            }
        }

        private static void CheckUsingDrsnWithWindSpeed()
        {
            if (_parserResult.WeatherPhenomenons == null || _parserResult.WeatherPhenomenons.Count == 0 ||
                _parserResult.SurfaceWind == null)
            {
                return;
            }

            // The threshold here is 5: a mean speed of 4 with DRSN fails, and 5 passes.
            if (!int.TryParse(_parserResult.SurfaceWind.MeanSpeed, out var speed) || speed >= 5)
            {
                return;
            }

            foreach (var weather in _parserResult.WeatherPhenomenons.Where(w => w.Descriptor == "DR"))
            {
                if (weather.Phenomena.Any(type => type == "SN"))
                {
                    AddError("DRSN", ErrorCode.CombinationIncorrectDrsnWithWindSpeed);
                }
            }
        }

        private static void CheckUsingDrsaWithWindSpeed()
        {
            if (_parserResult.WeatherPhenomenons == null || _parserResult.WeatherPhenomenons.Count == 0 ||
                _parserResult.SurfaceWind == null)
            {
                return;
            }

            // The same threshold of 5 applies to drifting sand.
            if (!int.TryParse(_parserResult.SurfaceWind.MeanSpeed, out var speed) || speed >= 5)
            {
                return;
            }

            foreach (var weather in _parserResult.WeatherPhenomenons.Where(w => w.Descriptor == "DR"))
            {
                if (weather.Phenomena.Any(type => type == "SA"))
                {
                    AddError("DRSA", ErrorCode.CombinationIncorrectDrsaWithWindSpeed);
                }
            }
        }

        private static void CheckUsingBlsnWithVisibilityAndWindSpeed()
        {
            if (_parserResult.WeatherPhenomenons == null || _parserResult.WeatherPhenomenons.Count == 0 ||
                _parserResult.Visibility == null ||
                _parserResult.SurfaceWind == null)
            {
                return;
            }

            // A wind speed that is not a number skips the check.
            if (!int.TryParse(_parserResult.SurfaceWind.MeanSpeed, out var wind)) return;
            var visibility = Convert.ToInt32(_parserResult.Visibility.ActualVisibility);

            // BLSN passes only when the wind is at least 6 and the visibility is below 9999. For
            // example, wind 8 with visibility 9999 fails, and so does wind 5 with visibility 3000.
            if (wind >= MinSpeedOfSfcWind && visibility < 9999)
            {
                return;
            }

            foreach (var weather in _parserResult.WeatherPhenomenons.Where(w => w.Descriptor == "BL"))
            {
                if (weather.Phenomena.Any(type => type == "SN"))
                {
                    AddError("BLSN", ErrorCode.CombinationIncorrectBlsnWithWindSpeedAndVisibility);
                }
            }
        }

        private static void CheckUsingBlduWithVisibilityAndWindSpeed()
        {
            if (_parserResult.WeatherPhenomenons == null || _parserResult.WeatherPhenomenons.Count == 0 ||
                _parserResult.Visibility == null ||
                _parserResult.SurfaceWind == null)
            {
                return;
            }

            if (!int.TryParse(_parserResult.SurfaceWind.MeanSpeed, out var wind)) return;
            var visibility = Convert.ToInt32(_parserResult.Visibility.ActualVisibility);

            // BLDU passes only when the wind is at least 6 and the visibility is 5000 or less.
            if (wind >= MinSpeedOfSfcWind && visibility <= 5000)
            {
                return;
            }

            foreach (var weather in _parserResult.WeatherPhenomenons.Where(w => w.Descriptor == "BL"))
            {
                if (weather.Phenomena.Any(type => type == "DU"))
                {
                    AddError("BLDU", ErrorCode.CombinationIncorrectBlduWithWindSpeedAndVisibility);
                }
            }
        }

        private static void CheckUsingDrduWithWindSpeed()
        {
            if (_parserResult.WeatherPhenomenons == null || _parserResult.WeatherPhenomenons.Count == 0 ||
                _parserResult.SurfaceWind == null)
            {
                return;
            }

            // Unlike DRSN and DRSA, drifting dust uses the threshold of 6, so a speed of 5 fails.
            if (!int.TryParse(_parserResult.SurfaceWind.MeanSpeed, out var speed) || speed >= MinSpeedOfSfcWind)
            {
                return;
            }

            foreach (var weather in _parserResult.WeatherPhenomenons.Where(w => w.Descriptor == "DR"))
            {
                if (!weather.Phenomena.All(type => type != "DU"))
                {
                    AddError("DRDU", ErrorCode.CombinationIncorrectDrduWithWindSpeed);
                }
            }
        }

        /// <summary>
        /// A variable wind direction is checked against its mean speed. Without squalls, only
        /// speeds 0 and 1 are accepted. With SQ in any group, the speed must be at least 11.
        /// </summary>
        private static void CheckSpeedOfVrbSfcWindWithWeather()
        {
            if (_parserResult.SurfaceWind == null)
            {
                return;
            }

            if (!_parserResult.SurfaceWind.VariableDirection)
            {
                return;
            }

            // Assumes WeatherPhenomenons is not null, because this check has no guard for it.
            var isSquallsExist = _parserResult.WeatherPhenomenons.Any(w => w.Phenomena.Contains("SQ"));
            if (!int.TryParse(_parserResult.SurfaceWind.MeanSpeed, out var wind)) return;

            if (!isSquallsExist)
            {
                if (wind > 1)
                {
                    // The speed text is added exactly as written, so "VRB03" without squalls is
                    // reported as "VRB03".
                    AddError("VRB" + _parserResult.SurfaceWind.MeanSpeed, ErrorCode.TafSfcWindIncorrectVariableSpeedWithoutSq);
                }

                return;
            }

            // For example, VRB08 with SQ fails, and VRB15 with SQ passes.
            if (wind < 11)
            {
                AddError("VRB" + _parserResult.SurfaceWind.MeanSpeed, ErrorCode.TafSfcWindIncorrectVariableSpeedWithSq);
            }
        }

        /// <summary>
        /// Returns `to`, moved one month later when `from` is on the last or last but one day of
        /// its month and `to` is on day 1 or 2, so a validity that crosses into the next month
        /// compares correctly. A null `to` throws, and a null `from` returns `to` unchanged.
        /// </summary>
        private static DateTime CorrectPeriodMonthValues(DateTime? from, DateTime? to)
        {
            if (!from.HasValue || !to.HasValue)
            {
                return to.Value;
            }

            var start = from;
            var end = to;

            // Both the last day and the day before it trigger the roll-over. For example, from 30
            // April counts, because April has 30 days.
            if (start.Value.Day == DateTime.DaysInMonth(start.Value.Year, start.Value.Month) ||
                start.Value.Day == DateTime.DaysInMonth(start.Value.Year, start.Value.Month) - 1)
            {
                // For example, from 31 January and to 2 January give 2 February. AddMonths keeps
                // the day where it can.
                if (end.Value.Day < 3)
                {
                    end = end.Value.AddMonths(1);
                }
            }

            return end.Value;
        }

        private static void AddError(string text, ErrorCode code)
        {
            // The position is found from the raw message, the main-part text and the error text.
            // Nothing is removed as a duplicate, so the same error can be added more than once.
            var index = _parserResult.RawMessage.CalculateIndex(_groupString, text);
            _parserResult.Errors.Add(new ErrorInfo(text, index, code));
        }
    }
}
