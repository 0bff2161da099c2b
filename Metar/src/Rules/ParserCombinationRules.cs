/*
 * Cross-checks the groups of an already parsed METAR or SPECI report against each other and adds
 * an error for each inconsistent combination it finds. AllRules stores the result and its raw
 * message in two static fields, then runs the checks in a fixed order. Every check reads that
 * shared state, returns early when the groups it compares are missing, and reports through
 * AddError, which finds the offending text in the raw message and records its position. Each
 * AllRules call replaces the previous state, so one result must be fully checked before the next
 * call starts.
 */
using System;
using System.Linq;
using Metar.Entity;
using AbstractParser.Utils;
using AbstractParser;
using AbstractParser.Extensions;
using Constants = Metar.Utils.Constants;

namespace Metar.Rules
{
    public static class ParserCombinationRules
    {
        /// <summary>
        /// The result under check. AllRules sets it before any rule runs, and every rule reads it
        /// without a null check of its own.
        /// </summary>
        private static MetarParserResult _parserResult;

        /// <summary>
        /// Copy of the current raw message. AddError passes it to CalculateIndex along with
        /// RawMessage to place each error.
        /// </summary>
        private static string _groupString = string.Empty;

        /// <summary>
        /// Threshold for the BL and DRDU rules. Mean wind speed is converted to an integer and
        /// compared with it, so 5 fails and 6 passes.
        /// </summary>
        private const int MinSpeedOfSfcWind = 6;

        /// <summary>
        /// Entry point. Errors are only appended to parserResult.Errors and never removed, so
        /// errors from earlier parsing stay in place.
        /// </summary>
        public static void AllRules(MetarParserResult parserResult)
        {
            // Must be assigned before any check runs, because every check and AddError read these
            // fields.
            _parserResult = parserResult;
            _groupString = _parserResult.RawMessage;
            // This check comes first and skips itself when a header pointer error is already
            // present, so it only sees errors added before these rules run.
            CheckIcaoWithDpc();
            CheckTypeWithDatetime();
            CheckIcaoWithRunwayNumber();
            CheckWeatherWithCloudAndVisibility();
            CheckCloudWithWeather();
            CheckWeatherWithTemperature();
            CheckBrWithVisibility();
            CheckUsingFgWithVisibility();
            CheckUsingVcFgWithVisibility();
            CheckUsingWeatherPhenomenaWithVisibility();
            CheckUsingBlWithWindSpeed();
            CheckUsingDrsnWithVisibilityAndWindSpeed();
            CheckUsingBlsnWithVisibilityAndWindSpeed();
            CheckUsingBlduWithVisibilityAndWindSpeed();
            CheckUsingDrduWithWindSpeed();
            CheckVisibilityWithVerticalVisibility();
            CheckConditionsForCavok();
            CheckVisibilityWithIntensity();
        }

        /// <summary>
        /// Ties report type to observation minute. At minute 0 or 30 only METAR or METAR_COR is
        /// accepted; at any other minute only SPECI or SPECI_COR is accepted. For example, a METAR
        /// timed at minute 17 gets MetarIncorrectTimeCombination with the text "17Z". The check is
        /// skipped when the type is None or no date-time was parsed.
        /// </summary>
        private static void CheckTypeWithDatetime()
        {
            if (_parserResult.Type == MetarParserResult.MetarType.None || !_parserResult.DateTime.HasValue)
            {
                return;
            }
            switch (_parserResult.DateTime.Value.Minute)
            {
                case 0:
                    if (_parserResult.Type != MetarParserResult.MetarType.METAR &&
                        _parserResult.Type != MetarParserResult.MetarType.METAR_COR)
                    {
                        // D2 pads the minute to two digits (0 gives "00Z"), so the text can match
                        // the time group in the raw message.
                        AddError(_parserResult.DateTime.Value.Minute.ToString("D2") + "Z", ErrorCode.SpeciIncorrectTimeCombination);
                    }

                    break;
                case 30:
                    if (_parserResult.Type != MetarParserResult.MetarType.METAR &&
                        _parserResult.Type != MetarParserResult.MetarType.METAR_COR)
                    {
                        AddError(_parserResult.DateTime.Value.Minute.ToString("D2") + "Z", ErrorCode.SpeciIncorrectTimeCombination);
                    }

                    break;
                default:
                    if (_parserResult.Type != MetarParserResult.MetarType.SPECI &&
                        _parserResult.Type != MetarParserResult.MetarType.SPECI_COR)
                    {
                        AddError(_parserResult.DateTime.Value.Minute.ToString("D2") + "Z", ErrorCode.MetarIncorrectTimeCombination);
                    }

                    break;
            }
        }

        /// <summary>
        /// Clouds only gate this rule; the actual test is visibility against weather. Prevailing
        /// visibility of 5000 or less with no present weather, for example 4000, gives
        /// CombinationEmptyWeatherGroup with the text "4000".
        /// </summary>
        private static void CheckWeatherWithCloudAndVisibility()
        {
            if (_parserResult.Clouds.Count == 0 || _parserResult.Visibility == null)
            {
                return;
            }
            if (_parserResult.Visibility.PrevailingVisibility.ActualValue <= 5000 && _parserResult.PresentWeather.Count == 0)
            {
                AddError(_parserResult.Visibility.PrevailingVisibility.ActualValue.ToString(), ErrorCode.CombinationEmptyWeatherGroup);
            }
        }

        /// <summary>
        /// Runs only when both clouds and weather exist. A Shower or Thunderstorm descriptor needs
        /// either a CB layer or a VV layer. A CB layer needs a Shower or Thunderstorm descriptor
        /// somewhere in the weather.
        /// </summary>
        private static void CheckCloudWithWeather()
        {
            if (_parserResult.Clouds.Count == 0 || _parserResult.PresentWeather.Count == 0)
            {
                return;
            }
            var isShowerWeather = false;
            var isTsWeather = false;
            var isCbCloud = false;
            var isVv = false;
            // Weather groups with a null descriptor are skipped. The test is Contains, so it
            // matches any descriptor that includes the Shower or Thunderstorm text.
            foreach (var weather in _parserResult.PresentWeather.Where(weather => weather.Descriptor != null))
            {
                if (weather.Descriptor.Contains(Constants.WeatherCharacteristics.Shower))
                {
                    isShowerWeather = true;
                }
                if (weather.Descriptor.Contains(Constants.WeatherCharacteristics.Thunderstorm))
                {
                    isTsWeather = true;
                }
            }
            foreach (var cloud in _parserResult.Clouds)
            {
                if (cloud.Type == CloudLayer.CloudType.CB)
                {
                    isCbCloud = true;
                }
                if (cloud.Amount == CloudLayer.CloudAmount.VV)
                {
                    isVv = true;
                }
            }
            if (isShowerWeather && !isCbCloud && !isVv)
            {
                AddError(Constants.WeatherCharacteristics.Shower, ErrorCode.MetarIncorrectCombinationCloudWithWeatherSh);
            }
            if (isTsWeather && !isCbCloud && !isVv)
            {
                AddError(Constants.WeatherCharacteristics.Thunderstorm, ErrorCode.MetarIncorrectCombinationCloudWithWeatherTs);
            }
            if (isCbCloud && !isShowerWeather && !isTsWeather)
            {
                // CB without shower or thunderstorm is still accepted when any weather group
                // contains BLSN or DRSN.
                if (!_parserResult.PresentWeather.Any(x => x.FullGroup.Contains("BLSN") || x.FullGroup.Contains("DRSN")))
                    AddError(CloudLayer.CloudType.CB.ToString(), ErrorCode.MetarIncorrectCombinationCloudWithWeatherCb);
            }
        }

        /// <summary>
        /// Needs both weather and air temperature. Both bounds are exclusive: -1 counts as low,
        /// while 0 and -30 do not.
        /// </summary>
        private static void CheckWeatherWithTemperature()
        {
            if (_parserResult.PresentWeather.Count == 0 || _parserResult.AirTemperature == null)
            {
                return;
            }
            var isLowTemperature = _parserResult.AirTemperature.ActualValue > -30 &&
                _parserResult.AirTemperature.ActualValue < 0;
            // Fog without the Freezing descriptor at a low temperature, for example -5, gives the
            // NoFz error.
            if (_parserResult.PresentWeather.Any(weather => weather.Descriptor != Constants.WeatherCharacteristics.Freezing && weather.Phenomena.Contains(Constants.WeatherPhenomenon.Fog)))
            {
                if (isLowTemperature)
                {
                    AddError(Constants.WeatherPhenomenon.Fog, ErrorCode.MetarIncorrectCombinationWeatherWithTemperatureNoFz);
                }                
            }
            // Any group with the Freezing descriptor at a temperature that is not low, for example
            // 2 or -35, gives an error. Its text is always built from the Freezing and Fog
            // constants.
            if (_parserResult.PresentWeather.Any(weather => weather.Descriptor == Constants.WeatherCharacteristics.Freezing) && !isLowTemperature)
            {
                AddError(Constants.WeatherCharacteristics.Freezing + Constants.WeatherPhenomenon.Fog,
                    ErrorCode.MetarIncorrectCombinationWeatherWithTemperature);
            }
        }

        /// <summary>
        /// Checks runway numbers against the list stored for the station's ICAO code. A snow-closed
        /// runway state ends the check before the RVR groups are looked at. An ICAO code with no
        /// entry in the dictionary is not checked.
        /// </summary>
        private static void CheckIcaoWithRunwayNumber()
        {
            if (_parserResult.ICAO == string.Empty || (_parserResult.RunwaysVisualRange == null && _parserResult.RunwayState == null))
            {
                return;
            }
            if (_parserResult.RunwayState != null && _parserResult.RunwayState.SnowClosed)
            {
                return;
            }

            var icaoRunwaysDictionary = AbstractParser.Utils.Constants.IcaoRunwaysDictionary;
            var keyValuePair = icaoRunwaysDictionary.FirstOrDefault(u => u.Key == _parserResult.ICAO);
            // FirstOrDefault on the dictionary returns a default pair with a null Key when no
            // entry matches, and that null means the station is unknown.
            if (keyValuePair.Key == null)
            {
                return;
            }
            if (_parserResult.RunwayState != null && !keyValuePair.Value.Contains(_parserResult.RunwayState.Runway))
            {
                // The error text is rebuilt as "R" plus the runway and a slash, so it can be found
                // in the raw message.
                AddError("R" + _parserResult.RunwayState.Runway + "/", ErrorCode.RunWayIncorrectCombinationIcaoAndRunwayNumber);
            }
            if (_parserResult.RunwaysVisualRange == null)
            {
                return;
            }
            // Each RVR group with an unlisted runway gets its own error. Its text also carries
            // LocationRunway before the slash.
            foreach (var visualRange in _parserResult.RunwaysVisualRange.Where(visualRange => !keyValuePair.Value.Contains(visualRange.Runway)))
            {
                AddError("R" + visualRange.Runway + visualRange.LocationRunway + "/", ErrorCode.RunWayIncorrectCombinationIcaoAndRunwayNumber);
            }
        }

        /// <summary>
        /// Collects every dictionary entry whose value list contains the ICAO code. If there are
        /// none, the code is an error. Otherwise at least one entry key must appear somewhere in
        /// the raw message, not only in HeaderCommunicationCenter. It is skipped without an ICAO
        /// code or a header communication center.
        /// </summary>
        private static void CheckIcaoWithDpc()
        {
            if (_parserResult.ICAO == string.Empty || _parserResult.HeaderCommunicationCenter == null)
            {
                return;
            }
            if (_parserResult.Errors.Any(er => er.Code == ErrorCode.MetarHeaderPointerInvalidOrNotFound))
            {
                return;
            }
            var pairs =
                AbstractParser.Utils.Constants.MetarIcaoDpcDictionary.Where(u => u.Value.Contains(_parserResult.ICAO)).ToList();
            if (pairs.Count == 0)
            {
                AddError(_parserResult.ICAO, ErrorCode.InvalidCombinationDpcAndIcao);
                return;
            }
            if (pairs.Any(keyValuePair => _parserResult.RawMessage.Contains(keyValuePair.Key)))
            {
                return;
            }
            AddError(_parserResult.ICAO, ErrorCode.InvalidCombinationDpcAndIcao);
        }

        private static void CheckBrWithVisibility()
        {
            if (_parserResult.PresentWeather.Count == 0 || _parserResult.Visibility == null)
            {
                return;
            }

            foreach (var weather in _parserResult.PresentWeather)
            {
                // The negated All is true when any phenomenon of the group is Mist.
                if (!weather.Phenomena.All(type => type != Constants.WeatherPhenomenon.Mist))
                {
                    // Mist needs prevailing visibility from 1000 to 5000 inclusive. A value of 800
                    // or 6000 gives an error, one per Mist group.
                    var minVisibility = _parserResult.Visibility.PrevailingVisibility.ActualValue;

                    if (minVisibility < 1000 || minVisibility > 5000)
                        AddError(Constants.WeatherPhenomenon.Mist, ErrorCode.CombinationIncorrectBrWithVisibility);
                }
            }
        }

        /// <summary>
        /// Every group containing fog is passed to both helpers below. Each helper can add its own
        /// error, so one group may collect two.
        /// </summary>
        private static void CheckUsingFgWithVisibility()
        {
            if (_parserResult.PresentWeather.Count == 0 || _parserResult.Visibility == null)
            {
                return;
            }
            foreach (var weather in _parserResult.PresentWeather)
            {
                if (!weather.Phenomena.All(type => type != Constants.WeatherPhenomenon.Fog))
                {
                    CheckPhenomenonsAvailableWithLowVisibility(weather);
                    CheckPhenomenonsAvailableWithHighVisibility(weather);
                }
            }
        }

        /// <summary>
        /// Below 1000 m prevailing visibility, fog with the Shallow or Patches descriptor gives an
        /// error. At exactly 1000 the rule does not apply.
        /// </summary>
        private static void CheckPhenomenonsAvailableWithLowVisibility(WeatherPhenomenon weather)
        {
            if (_parserResult.Visibility.PrevailingVisibility.ActualValue >= 1000)
            {
                return;
            }
            if (weather.Descriptor == Constants.WeatherCharacteristics.Shallow || weather.Descriptor == Constants.WeatherCharacteristics.Patches)
            {
                AddError(weather.Descriptor + Constants.WeatherPhenomenon.Fog, ErrorCode.CombinationIncorrectFgWithVisibility);
            }
        }

        /// <summary>
        /// Uses minimum visibility when present, otherwise prevailing, and applies only when that
        /// value is at least 1000.
        /// </summary>
        private static void CheckPhenomenonsAvailableWithHighVisibility(WeatherPhenomenon weather)
        {
            if (_parserResult.Visibility.MinimumVisibility == null)
            {
                if (_parserResult.Visibility.PrevailingVisibility.ActualValue < 1000)
                {
                    return;
                }
            }
            else if (_parserResult.Visibility.MinimumVisibility.ActualValue < 1000)
            {
                return;
            }
            // Groups with any intensity or proximity marker are left alone here. Vicinity fog is
            // judged by CheckUsingVcFgWithVisibility.
            if (weather.IntensityProximity != string.Empty)
            {
                return;
            }
            // Plain fog, freezing fog or partial fog at 1000 or more is an error. Plain fog at
            // 3000 gives the text "" plus Fog.
            if (weather.Descriptor == string.Empty ||
                weather.Descriptor == Constants.WeatherCharacteristics.Freezing ||
                weather.Descriptor == Constants.WeatherCharacteristics.Partial)
            {
                AddError(weather.Descriptor + Constants.WeatherPhenomenon.Fog, ErrorCode.CombinationIncorrectVisibilityWithFg);
            }
        }

        private static void CheckUsingWeatherPhenomenaWithVisibility()
        {
            //При отсутствии явлений погоды и типа видемости 'минимальная'
            if (_parserResult.PresentWeather.Count == 0)
            {
                // Both visibilities without any weather gives an error placed at the minimum
                // visibility's text. The rule below still runs afterwards.
                if (_parserResult.Visibility?.MinimumVisibility != null && _parserResult.Visibility?.PrevailingVisibility != null)
                {
                    AddError(_parserResult.Visibility.MinimumVisibility.ActualValueStr, ErrorCode.MetarCombinationExtraVisibilityWithoutPhenomena);
                }
            }
            if (_parserResult.PresentWeather.Count == 0 || _parserResult.Visibility == null)
            {
                return;
            }
            // The phenomena rule applies only when prevailing visibility is above 5000.
            if (_parserResult.Visibility.PrevailingVisibility.ActualValue <= 5000)
            {
                return;
            }
            foreach (var weather in _parserResult.PresentWeather)
            {
                foreach (var phenomenon in weather.Phenomena)
                {
                    switch (phenomenon)
                    {
                        case "IC":
                        case "FU":
                        case "DU":
                        case "HZ":
                            // Only the first offending phenomenon is reported, because the return
                            // ends the whole method. For example, HZ at 8000 gives one error with
                            // the text "HZ".
                            AddError(phenomenon, ErrorCode.MetarCombinationIncorrectPhenomenaWithVisibility);
                            return;
                        case "SA":
                            // SA is accepted at high visibility only with the Drifting descriptor.
                            if (weather.Descriptor != Constants.WeatherCharacteristics.Drifting)
                            {
                                AddError(phenomenon, ErrorCode.MetarCombinationIncorrectPhenomenaWithVisibility);
                                return;
                            }
                            break;
                    }
                }
            }
        }

        private static void CheckUsingBlWithWindSpeed()
        {
            if (_parserResult.PresentWeather.Count == 0 || _parserResult.SurfaceWind == null)
            {
                return;
            }
            // Mean speed is converted with Convert.ToInt32 before the comparison. At 6 or more
            // nothing is checked.
            if (Convert.ToInt32(_parserResult.SurfaceWind.MeanSpeed) >= MinSpeedOfSfcWind)
            {
                return;
            }
            // Several Blowing groups still produce a single error.
            if (_parserResult.PresentWeather.Any(weather => weather.Descriptor == Constants.WeatherCharacteristics.Blowing))
            {
                AddError(Constants.WeatherCharacteristics.Blowing, ErrorCode.CombinationIncorrectBlWithWindSpeed);
            }
        }

        /// <summary>
        /// Vicinity fog needs prevailing visibility of at least 8000. At 6000 with vicinity fog the
        /// error text is "6000".
        /// </summary>
        private static void CheckUsingVcFgWithVisibility()
        {
            if (_parserResult.PresentWeather.Count == 0 || _parserResult.Visibility == null)
            {
                return;
            }
            if (_parserResult.Visibility.PrevailingVisibility.ActualValue >= 8000)
            {
                return;
            }
            if (_parserResult.PresentWeather.Any(w => w.IntensityProximity == Constants.WeatherPhenomenaIntensity.Vicinity && w.Phenomena.Contains(Constants.WeatherPhenomenon.Fog)))
            {
                AddError(_parserResult.Visibility.PrevailingVisibility.ActualValue.ToString(), ErrorCode.CombinationIncorrectVcFgWithVisibility);
            }
        }

        private static void CheckUsingDrsnWithVisibilityAndWindSpeed()
        {
            if (_parserResult.PresentWeather.Count == 0 || _parserResult.Visibility == null || _parserResult.SurfaceWind == null)
            {
                return;
            }
            // Drifting snow passes only when mean speed is at least 5 and prevailing visibility is
            // at least 7000. With speed 3 and visibility 9999, a DRSN group gets an error.
            if (Convert.ToInt32(_parserResult.SurfaceWind.MeanSpeed) >= 5 && _parserResult.Visibility.PrevailingVisibility.ActualValue >= 7000)
            {
                return;
            }
            foreach (var weather in _parserResult.PresentWeather.Where(w => w.Descriptor == Constants.WeatherCharacteristics.Drifting))
            {
                if (weather.Phenomena.Any(type => type == Constants.WeatherPhenomenon.Snow))
                {
                    AddError(Constants.WeatherCharacteristics.Drifting + Constants.WeatherPhenomenon.Snow, ErrorCode.CombinationIncorrectDrsnWithWindSpeedAndVisibility);
                    // Only the first DRSN group is reported.
                    return;
                }
            }
        }

        private static void CheckUsingBlsnWithVisibilityAndWindSpeed()
        {
            if (_parserResult.PresentWeather.Count == 0 || _parserResult.Visibility == null || _parserResult.SurfaceWind == null)
            {
                return;
            }
            // Blowing snow passes only with speed of at least 4 and prevailing visibility below
            // 9999. Speed 10 with 9999 still gives the error.
            if (Convert.ToInt32(_parserResult.SurfaceWind.MeanSpeed) >= 4 && _parserResult.Visibility.PrevailingVisibility.ActualValue < 9999)
            {
                return;
            }
            foreach (var weather in _parserResult.PresentWeather.Where(w => w.Descriptor == Constants.WeatherCharacteristics.Blowing))
            {
                if (weather.Phenomena.Any(type => type == Constants.WeatherPhenomenon.Snow))
                {
                    AddError(Constants.WeatherCharacteristics.Blowing + Constants.WeatherPhenomenon.Snow, ErrorCode.CombinationIncorrectBlsnWithWindSpeedAndVisibility);
                    return;
                }
            }
        }

        private static void CheckUsingBlduWithVisibilityAndWindSpeed()
        {
            if (_parserResult.PresentWeather.Count == 0 || _parserResult.Visibility == null || _parserResult.SurfaceWind == null)
            {
                return;
            }
            // Blowing dust passes only with speed of at least 4 and prevailing visibility of 5000
            // or less. Speed 8 with 6000 gives an error.
            if (Convert.ToInt32(_parserResult.SurfaceWind.MeanSpeed) >= 4 && _parserResult.Visibility.PrevailingVisibility.ActualValue <= 5000)
            {
                return;
            }
            foreach (var weather in _parserResult.PresentWeather.Where(w => w.Descriptor == Constants.WeatherCharacteristics.Blowing))
            {
                if (weather.Phenomena.Any(type => type == Constants.WeatherPhenomenon.Dust))
                {
                    AddError(Constants.WeatherCharacteristics.Blowing + Constants.WeatherPhenomenon.Dust, ErrorCode.CombinationIncorrectBlduWithWindSpeedAndVisibility);
                    return;
                }
            }
        }

        /// <summary>
        /// Unlike the snow and BLDU rules, this one does not stop at the first match. Each
        /// drifting-dust group below speed 6 gets its own error.
        /// </summary>
        private static void CheckUsingDrduWithWindSpeed()
        {
            if (_parserResult.PresentWeather.Count == 0 || _parserResult.SurfaceWind == null)
            {
                return;
            }
            if (Convert.ToInt32(_parserResult.SurfaceWind.MeanSpeed) >= MinSpeedOfSfcWind)
            {
                return;
            }
            foreach (var weather in _parserResult.PresentWeather.Where(w => w.Descriptor == Constants.WeatherCharacteristics.Drifting))
            {
                if (!weather.Phenomena.All(type => type != Constants.WeatherPhenomenon.Dust))
                {
                    AddError(Constants.WeatherCharacteristics.Drifting + Constants.WeatherPhenomenon.Dust, ErrorCode.CombinationIncorrectDrduWithWindSpeed);
                }
            }
        }

        /// <summary>
        /// A VV layer together with prevailing visibility of exactly 9999 gives an error. Any other
        /// visibility value passes.
        /// </summary>
        private static void CheckVisibilityWithVerticalVisibility()
        {
            if (_parserResult.Clouds.Count == 0 || _parserResult.Visibility == null)
            {
                return;
            }
            if (_parserResult.Clouds.Any(x => x.Amount == CloudLayer.CloudAmount.VV) == false)
            {
                return;
            }
            if (_parserResult.Visibility.PrevailingVisibility.ActualValue != 9999)
            {
                return;
            }
            // Uses the base height of the VV layer. When its height is "///" the ?. turns it into
            // null and only the VV prefix is searched for.
            AddError(Constants.CloudAmount.VerticalVisibility + _parserResult.Clouds.FirstOrDefault(x => x.Amount == CloudLayer.CloudAmount.VV)?.BaseHeight?.ActualValueStr, ErrorCode.CombinationVisibilityWithVerticalVisIncorrect);
        }

        /// <summary>
        /// Reports a non-CAVOK report whose values would allow CAVOK. That means prevailing
        /// visibility 9999, NSC in the first cloud entry, and no present weather. Every condition
        /// must hold; any one that fails ends the check.
        /// </summary>
        private static void CheckConditionsForCavok()
        {
            if (_parserResult.Clouds.Count == 0 || _parserResult.Visibility == null)
            {
                return;
            }
            if (_parserResult.Cavok)
            {
                return;
            }
            if (_parserResult.Visibility.PrevailingVisibility.ActualValue != 9999)
            {
                return;
            }
            if (_parserResult.Clouds.FirstOrDefault()?.NoCloudDescriptor != Constants.ConditionOfCloudsSkyOrSurface.NSC)
            {
                return;
            }
            if (_parserResult.PresentWeather != null && _parserResult.PresentWeather.Count > 0)
            {
                return;
            }
            // The text combines the visibility and NSC with a space, to match both groups as they
            // appear in the raw message.
            AddError("9999 " + Constants.ConditionOfCloudsSkyOrSurface.NSC, ErrorCode.CombinationFullConditionsForCavok);
        }

        /// <summary>
        /// Sets the allowed intensity by visibility. Minimum visibility replaces prevailing when
        /// present.
        /// </summary>
        private static void CheckVisibilityWithIntensity()
        {
            if (_parserResult.Visibility == null || _parserResult.PresentWeather == null)
            {
                return;
            }
            var visibility = _parserResult.Visibility.PrevailingVisibility.ActualValue;
            if (_parserResult.Visibility.MinimumVisibility != null)
            {
                visibility = _parserResult.Visibility.MinimumVisibility.ActualValue;
            }
            // Vicinity groups never face the intensity rules.
            foreach (var weather in _parserResult.PresentWeather.Where(x => x.IntensityProximity != Constants.WeatherPhenomenaIntensity.Vicinity))
            {
                var intensityWeather = weather.IntensityProximity;
                // Groups made of a single bare phenomenon (or a bare TS), or a descriptor plus one
                // phenomenon, that are listed as taking no intensity are skipped before any
                // intensity rule is applied.
                if (AbstractParser.Utils.Constants.WeatherPhenomenonsWithEmptyIntensity.Contains(weather.FullGroup) 
                    || (weather.Phenomena.Count == 1 && (weather.Descriptor + weather.Phenomena.FirstOrDefault() == weather.FullGroup) && AbstractParser.Utils.Constants.WeatherCombinationsWithEmptyIntensity.Contains(weather.FullGroup)))
                    continue;
                // Below 1000 anything other than the Heavy marker is an error. For example, at 800
                // a group with no marker gives PresentWeatherIncorrectHighIntensity.
                if (visibility < 1000 && intensityWeather != Constants.WeatherPhenomenaIntensity.Heavy)
                {
                    AddError(weather.FullGroup, ErrorCode.PresentWeatherIncorrectHighIntensity);
                }
                //Не может быть light при vis >=1000 и <=2000
                if (visibility >= 1000 && visibility <= 2000 && intensityWeather != string.Empty)
                {
                    // A group exactly equal to BLSN is exempt from the 1000 to 2000 rule, and
                    // continue also skips the last rule for that group.
                    if (weather.FullGroup == "BLSN")
                        continue;
                    AddError(weather.FullGroup, ErrorCode.PresentWeatherIncorrectIntensity);
                }
                //Не может быть moderate при vis>2000
                if (visibility > 2000 && intensityWeather != "–" && intensityWeather != "-")
                {
                    AddError(weather.FullGroup, ErrorCode.PresentWeatherIncorrectLowIntensity);
                }
            }
        }

        /// <summary>
        /// Every rule reports through here. The position comes from CalculateIndex on the raw
        /// message, with the stored group string and the error text, and each call adds one
        /// ErrorInfo.
        /// </summary>
        private static void AddError(string text, ErrorCode code)
        {
            var index = _parserResult.RawMessage.CalculateIndex(_groupString, text);
            _parserResult.Errors.Add(new ErrorInfo(text, index, code));
        }
    }
}
