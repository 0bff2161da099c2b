/*
 * Validates the freezing level (FZLVL:) group of a GAMET message, held in the result's
 * FreezingLevelModel, both on its own and against the WIND/T levels (WindTModels) and the surface
 * entry in WindTEntitySpecialModel. Each public method is a separate check that reads the shared
 * GametParserResult and adds ErrorInfo entries to its Errors list. None of them reads another
 * check's output. The checks cover the height's length and format with M and AMSL/AGL, and whether
 * the height lies where the WIND/T temperature sign changes from PS to MS. They also tie the SFC
 * and NIL values, the ABV marker and the surface FG/FZFG phenomena to the WIND/T temperatures.
 */
using AbstractParser;
using AbstractParser.Extensions;
using Gamet.Entities;
using System;
using System.Linq;
using static Gamet.Entities.WindTEntity;

namespace Gamet.Rules.SECN2
{
    public static class FreezingLevelRules
    {
        /// <summary>
        /// The height must be exactly four characters, for example "2500". Digits are not checked
        /// here.
        /// </summary>
        private const int HeightValidLength = 4;

        #region Height

        public static void HeightLengthRule(GametParserResult gametParserResult, string groupString)
        {
            // An empty height is left to HeightFormatStringRule, which reports a missing height
            // when there is no SFC/NIL word.
            var height = gametParserResult.FreezingLevelModel.Height;
            if (string.IsNullOrEmpty(height))
                return;
            if (height.Length == HeightValidLength)
                return;
            var indexHeight = gametParserResult.RawMessage.CalculateIndex(groupString, height);
            gametParserResult.Errors.Add(new ErrorInfo(height, indexHeight, 
                ErrorCode.GametFreezingLevelIncorrectHeightLength));
        }

        public static void HeightFormatStringRule(GametParserResult gametParserResult, string groupString)
        {
            // Any SFC, NIL or other SfcOrNil text ends the check, since such a group carries no
            // height to format.
            if (gametParserResult.FreezingLevelModel.SfcOrNil.Length > 0)
                return;
            var height = gametParserResult.FreezingLevelModel.Height;
            var amslOrAgl = gametParserResult.FreezingLevelModel.AmslOrAgl;

            var mUnit = gametParserResult.FreezingLevelModel.M;
            //Если высота корректная, единица измерения M, AMSL рядом то выходим
            if (height.Length == HeightValidLength && mUnit == " M" &&
                !string.IsNullOrEmpty(amslOrAgl))
                return;
            void AddError(string errorText, ErrorCode code)
            {
                var index = gametParserResult.RawMessage.CalculateIndex(groupString, errorText);
                gametParserResult.Errors.Add(new ErrorInfo(errorText, index, code));
            }
            // Only the first problem found is reported, in this order: no height, no M, M not
            // preceded by a single space, no AMSL/AGL. For example, "2500M AMSL" gives only the
            // HeightAndMWithoutSpace error, placed at the M text.
            if (height.Length == 0)
            {
                AddError(groupString, ErrorCode.GametFreezingLevelHeightNotFound);
                return;
            }
            if (!mUnit.Contains("M"))
            {
                AddError(groupString, ErrorCode.GametFreezingLevelMNotFound);
                return;
            }
            if (mUnit != " M")
            {
                AddError(mUnit, ErrorCode.GametFreezingLevelHeightAndMWithoutSpace);
                return;
            }
            if (string.IsNullOrEmpty(amslOrAgl))
                AddError(groupString, ErrorCode.GametFreezingLevelAmslNotFound);
        }
        
        /// <summary>
        /// Used as the search text for CalculateIndex in two errors below, while the reported text
        /// is the group or the temperature group.
        /// </summary>
        private const string HeightRuleError = "HeightRuleError";
        public static void HeightInCorrectRangeRule(GametParserResult gametParserResult, string groupString)
        {
            const string sfcStr = "SFC";
            const string sfcStr1 = "NIL";
            // The range check needs heights to compare, so SFC, NIL, an empty WINDT list or a WINDT
            // height that is not a number ends it here.
            if (gametParserResult.FreezingLevelModel.SfcOrNil.Equals(sfcStr1) || gametParserResult.FreezingLevelModel.SfcOrNil.Equals(sfcStr) ||
                gametParserResult.WindTModels.Count == 0 || gametParserResult.WindTModels.Any(u => !int.TryParse(u.Height, out _)))
                return;
            var height = gametParserResult.FreezingLevelModel.Height;
            if (string.IsNullOrEmpty(height))
                return;
            var freezingLevelCurHeight = Convert.ToInt32(gametParserResult.FreezingLevelModel.Height);
            var isPstThere = false;
            var isMstThere = false;
            var possibleMinimumHeight = int.MaxValue;
            var possibleMaximumHeight = int.MinValue;

            const string psStr = "PS";//above the minus zero point
            const string msStr = "MS";//below the minus zero point
            const string sfcShortStr = "00";
            const string abvStr = "ABV";
            
            // The working list is a new copy made by ToList, so adding the surface entry below
            // does not change WindTModels.
            var windtList = gametParserResult.WindTModels.ToList();
            if (gametParserResult.WindTEntitySpecialModel.Any())
            {
                var wind = gametParserResult.WindTEntitySpecialModel.First();
                // A surface entry marked SFC joins the levels at height "0" with the surface
                // temperature, so it takes part in the ordering and the sign search.
                if (wind.SfcWord == sfcStr)
                {
                    windtList.Add(new WindTEntity("0", "", "", "", 
                        "", "", "", wind.TemperaturePrefix, 
                        wind.TemperatureStrValue, "", ""));
                }
            }

            // Every height here is known to parse, because the guard above returns on any
            // non-numeric WIND/T height and the added surface level uses "0".
            var orderedList = windtList.OrderBy(x => int.Parse(x.Height)).ToList();
            if (windtList.Any(u => u.TemperaturePrefix == psStr))
            {
                if (windtList.Any(u => u.TemperaturePrefix == msStr))
                {
                    // Walks the levels from low to high. Each PS level before the first MS sets
                    // the minimum, and the first MS after a PS sets the maximum. For example, 0
                    // PS05, 050 PS02, 100 MS03 give the range 50..100.
                    foreach (var shortWindTModel in orderedList)
                    {
                        if (!isMstThere)
                        {
                            if (shortWindTModel.TemperaturePrefix == psStr) //above zero point
                            {
                                possibleMinimumHeight = Convert.ToInt32(shortWindTModel.Height);
                                isPstThere = true;
                            }
                        }

                        if (isPstThere && !isMstThere)
                        {
                            if (shortWindTModel.TemperaturePrefix == msStr) //below zero point
                            {
                                possibleMaximumHeight = Convert.ToInt32(shortWindTModel.Height);
                                isMstThere = true;
                                break;
                            }
                        }
                    }
                }
            }
            // Finds a level whose temperature is written "00", meaning zero degrees, if there is
            // one.
            var windTEntity = orderedList.FirstOrDefault(u => u.TemperatureStrValue == sfcShortStr);
            int? indexOfSfc = null;
            if (windTEntity != null)
                indexOfSfc = orderedList.IndexOf(windTEntity);
                
            // When a zero level exists, the first adjacent pair in height order with different
            // prefixes replaces the range with the two heights, and the zero level is set to null
            // so the zero-level branches below are skipped.
            for (var counter = 0; counter < orderedList.Count() - 1; counter++)
            {
                var firstItem = orderedList[counter];
                var secondItem = orderedList[counter + 1];
                if (firstItem.TemperaturePrefix == secondItem.TemperaturePrefix)
                    continue;
                if (indexOfSfc != null)
                {
                    if (int.TryParse(firstItem.Height, out var firstItemInt) &&
                        int.TryParse(secondItem.Height, out var secondItemInt))
                    {
                        windTEntity = null;
                        possibleMinimumHeight = firstItemInt;
                        possibleMaximumHeight = secondItemInt;
                        break;
                    }
                }
            }

            if (windTEntity != null && isPstThere && int.Parse(windTEntity.Height) <= possibleMinimumHeight)
            {
                possibleMinimumHeight = Convert.ToInt32(windTEntity.Height);
                if (windTEntity.TemperaturePrefix == msStr)
                {
                    possibleMaximumHeight = Convert.ToInt32(windTEntity.Height);
                }
                isMstThere = isPstThere = true;
            }

            var isHeightParsed =
                int.TryParse(gametParserResult.FreezingLevelModel?.Height, out var freezingLevelHeight);
           
            if (isHeightParsed)
            {
                // When the zero level survives, which happens when no adjacent pair changes sign,
                // an MS zero level must sit exactly at the FZLVL height. Otherwise the range error
                // is added and the method stops.
                if (windTEntity != null && windTEntity.TemperaturePrefix == msStr &&
                    int.Parse(windTEntity.Height) != freezingLevelHeight)
                {
                    var index = gametParserResult.RawMessage.CalculateIndex(groupString, HeightRuleError);
                    gametParserResult.Errors.Add(new ErrorInfo(groupString, index,
                        ErrorCode.GametFreezingLevelIncorrectRange));
                    return;
                }
            }
            // Heights are compared as strings, so "0100" does not match "100". The matched level
            // must be MS with a value of 0; any other temperature there, PS00 included, is an
            // error unless ABV is given. The method continues either way.
            var windTWithExactHeight = windtList.FirstOrDefault(u =>
                u.Height == gametParserResult.FreezingLevelModel.Height);
            
            if (windTWithExactHeight != null && (windTWithExactHeight.TemperatureIntValue != 0 ||
                                                 windTWithExactHeight.TemperaturePrefix != msStr))
            {
                if (!gametParserResult.FreezingLevelModel.Abv.Equals(abvStr))
                {
                    var index = gametParserResult.RawMessage.CalculateIndex(windTWithExactHeight.TemperatureFullGroup,
                        HeightRuleError);
                    gametParserResult.Errors.Add(new ErrorInfo(windTWithExactHeight.TemperatureFullGroup, index,
                        ErrorCode.GametFreezingLevelIncorrectValue));
                }
            }

            // The height passes when both a PS and an MS level were found and it lies between
            // them, inclusive. For example, with the range 50..100, a height of 0080 passes.
            if (isPstThere && isMstThere && possibleMinimumHeight <= freezingLevelCurHeight &&
                freezingLevelCurHeight <= possibleMaximumHeight)
            {
                return;
            }
            
            // Otherwise a height at or above the highest WIND/T level passes only with ABV, for
            // example 0120 ABV over a top level of 100. Any other case is reported at the height
            // text.
            var maxHeight = windtList.Select(x => int.Parse(x.Height)).Max();
            if (freezingLevelCurHeight >= maxHeight && gametParserResult.FreezingLevelModel.Abv.Equals(abvStr))
                return;
            var indexInvalidHeight = gametParserResult.RawMessage.CalculateIndex(groupString, height);
            gametParserResult.Errors.Add(new ErrorInfo(height, indexInvalidHeight,
                ErrorCode.GametFreezingLevelIncorrectRange));
        }

        #endregion

        #region SfcOrNil

        /// <summary>
        /// NIL claims there is no freezing level. It is reported when the temperatures in the
        /// WIND/T levels and the surface entry include both PS and MS, and they are neither all MS
        /// nor all PS.
        /// </summary>
        public static void FreezingLevelWithWindtRule(GametParserResult gametParserResult, string groupString)
        {
            const string nilStr = "NIL";
            if (!gametParserResult.FreezingLevelModel.SfcOrNil.Equals(nilStr) ||
                gametParserResult.WindTModels.Count == 0)
                return;
            const string msStr = "MS";
            const string psStr = "PS";
            // Each "all" flag also needs a surface entry with the same prefix. So levels that are
            // all MS, with a PS surface entry, still count as mixed and give the error.
            var isWindTMsAll = gametParserResult.WindTModels.All(x => x.TemperaturePrefix == msStr) &&
                               gametParserResult.WindTEntitySpecialModel.Any(x =>
                                   x.TemperaturePrefix == msStr);
            var isWindAny = gametParserResult.WindTModels.Any(x => x.TemperaturePrefix == msStr) ||
                            gametParserResult.WindTEntitySpecialModel.Any(x =>
                                x.TemperaturePrefix == msStr);
            var isWindTPsAll = gametParserResult.WindTModels.All(x => x.TemperaturePrefix == psStr) &&
                               gametParserResult.WindTEntitySpecialModel.Any(x =>
                                   x.TemperaturePrefix == psStr);
            var isWindTAny = gametParserResult.WindTModels.Any(x => x.TemperaturePrefix == psStr) ||
                             gametParserResult.WindTEntitySpecialModel.Any(x => x.TemperaturePrefix == psStr);
            if (!isWindTMsAll && !isWindTPsAll && isWindTAny && isWindAny)
            {
                var index = gametParserResult.RawMessage.CalculateIndex(groupString, nilStr);
                gametParserResult.Errors.Add(new ErrorInfo(nilStr, index,
                    ErrorCode.GametFreezingLevelIncorrectValueWithWindt));
            }
        }

        public static void SfcOrNilRule(GametParserResult gametParserResult, string groupString)
        {
            const string nilStr = "NIL";
            const string sfcStr = "SFC";
            var value = gametParserResult.FreezingLevelModel.SfcOrNil;
            // The only accepted values are NIL, SFC, or no word at all. Matching is exact, so
            // "Sfc" is reported.
            if (value.Equals(nilStr) || value.Equals(sfcStr) || string.IsNullOrEmpty(value))
                return;
            var index = gametParserResult.RawMessage.CalculateIndex(groupString, value);
            gametParserResult.Errors.Add(new ErrorInfo(value, index, 
                ErrorCode.GametFreezingLevelIncorrectSfcOrNil));
        }

        public static void SfcValueRule(GametParserResult gametParserResult, string groupString)
        {
            const string sfcStr = "SFC";
            const string sfcSecondNumericStr = "00";
            var value = gametParserResult.FreezingLevelModel.SfcOrNil;
            if (value.Equals(sfcStr))
            {
                // Without an SFC entry in WIND/T no surface temperature of 00 backs the SFC value,
                // so it is reported as well.
                var wind = gametParserResult.WindTEntitySpecialModel.FirstOrDefault(w => w.SfcWord == sfcStr);
                // Only a surface temperature written exactly "00" passes. "01" fails, and so does
                // a missing SFC entry, whose null makes the comparison false.
                var isAllRle = wind?.TemperatureStrValue == sfcSecondNumericStr;
                if (!isAllRle)
                {
                    var index = gametParserResult.RawMessage.CalculateIndex(groupString, value);
                    gametParserResult.Errors.Add(new ErrorInfo(value, index, 
                        ErrorCode.GametFreezingLevelIncorrectRange));
                }
            }
        }
        #endregion

        /// <summary>
        /// When every WIND/T level is PS, the air is above freezing at all reported heights, so a
        /// stated height must carry ABV. The error is placed at the FZLVL: word.
        /// </summary>
        public static void AbvAndPositiveTemperatureRule(GametParserResult gametParserResult, string groupString)
        {
            const string abvStr = "ABV";
            var abv = gametParserResult.FreezingLevelModel.Abv;
            var heightCurrent = gametParserResult.FreezingLevelModel.Height;
            // Without WINDT levels there are no temperatures to require ABV.
            var isWindtPsInAll = gametParserResult.WindTModels.Any() &&
                                 gametParserResult.WindTModels.All(wind => wind.TemperaturePrefix == "PS");
            if (!isWindtPsInAll)
                return;
            // Groups without a height, such as SFC or NIL, are skipped. For example, all PS levels
            // with "2500 M AMSL" and no ABV give the error.
            if (string.IsNullOrEmpty(heightCurrent) || abv.Equals(abvStr))
                return;
        
            var index = gametParserResult.RawMessage.CalculateIndex(groupString, "FZLVL:");
            gametParserResult.Errors.Add(new ErrorInfo("FZLVL:", index,
                ErrorCode.GametFreezingLevelAbvNotFound));
        }

        public static void CheckSurfaceFzfgPhenomenon(GametParserResult gametParserResult, string groupString)
        {
            // Runs only when both WIND/T levels and surface visibility models exist. Only the
            // first surface entry and the first visibility model are used.
            if (gametParserResult.WindTModels == null || gametParserResult.WindTModels.Count == 0 ||
                gametParserResult.VisibilitySurfaceEarthModels == null ||
                gametParserResult.VisibilitySurfaceEarthModels.Count == 0)
                return;
            var windtSfc = gametParserResult.WindTEntitySpecialModel.FirstOrDefault();
            if (windtSfc == null || string.IsNullOrEmpty(windtSfc.TemperatureStrValue))
                return;
            var sfcValue = windtSfc.TemperatureIntValue;
            var visibilitySurface = gametParserResult.VisibilitySurfaceEarthModels.FirstOrDefault();
            if (visibilitySurface == null)
                return;
            var phenomenonModels = visibilitySurface.PhenomenonModels;
            if (!phenomenonModels.Any())
                return;
            // The value is an integer, so FG is reported for surface temperatures from -28 to -1.
            // For example, -5 with FG gives the error.
            if (sfcValue is < 0 and > -29)
            {
                if (phenomenonModels.Any(p => p.PhenomenonWithDescriptor == "FG"))
                {
                    var indexFg = gametParserResult.RawMessage.CalculateIndex(visibilitySurface.RawMessage, 
                        "FG");
                    gametParserResult.Errors.Add(new ErrorInfo("FG",
                        indexFg, ErrorCode.GametIncorrectFgPhenomenon));
                }
            }
            // FZFG is reported for surface temperatures above 0 or below -29. For example, 3 gives
            // the error, while 0 and -29 pass. This check is independent of the FG check, so both
            // can fire.
            if (phenomenonModels.Any(p => p.PhenomenonWithDescriptor == "FZFG"))
            {
                if (sfcValue is > 0 or < -29)
                {
                    var windtSpecial = gametParserResult.WindTEntitySpecialModel.FirstOrDefault();
                    if (windtSpecial == null)
                        return;
                    // The FZFG error is placed at the temperature value inside the surface
                    // temperature group.
                    var indexFzfg = gametParserResult.RawMessage.CalculateIndex(windtSpecial.TemperatureFullGroup,
                        windtSpecial.TemperatureStrValue);
                    gametParserResult.Errors.Add(new ErrorInfo(windtSpecial.TemperatureStrValue,
                        indexFzfg, ErrorCode.GametIncorrectFzFgTemperature));
                }
            }
        }
    }
}
