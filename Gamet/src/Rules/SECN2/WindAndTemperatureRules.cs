/*
 * Validates the WIND/T section of a parsed message, covering the height lines and the special
 * surface entries. WindTItemsHeightsRule checks the whole list of heights at once.
 * WindTOrSfcWindGroupIsExist and WindTInSecn1Rule compare the first special entry with the surface
 * wind model from section 1. WindTRule, WindTSpecialRule and WindTSfcValuesSpecialRule each check
 * one entry by delegating to the shared WordRules, WindRules and length helpers.
 * WindTSfcValuePeriodRule checks an entry's period against the main period and against the periods
 * of all special entries. Each rule reports problems by adding ErrorInfo records to the result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AbstractParser;
using AbstractParser.Utils;
using AbstractParser.Extensions;
using AbstractParser.Rules;
using Gamet.Entities;
using Gamet.Properties;
using Gamet.Rules.Common;
using Gamet.Utils;
using static AbstractParser.Rules.WordRules;
using static AbstractParser.Rules.WindRules;

namespace Gamet.Rules.SECN2
{
    public static class WindAndTemperatureRules
    {
        private const string MpsWord = "MPS";

        private const int TemperatureCorrectLength = 2;
        private const int WindSpeedCorrectLength = 2;

        /// <summary>
        /// Maps each height that can be demanded to the error raised when that height is absent.
        /// Only keys also listed in Settings.Default.RequiresHeights are checked, so a height
        /// listed in the settings but missing from this table is never required.
        /// </summary>
        private static readonly IDictionary<int, ErrorCode> AllRequiredHeights = new Dictionary<int, ErrorCode>
        {
            {100, ErrorCode.GametWindTMissing100Height},
            {300, ErrorCode.GametWindTMissing300Height},
            {500, ErrorCode.GametWindTMissing500Height},
            {600, ErrorCode.GametWindTMissing600Height},
            {900, ErrorCode.GametWindTMissing900Height},
            {1000, ErrorCode.GametWindTMissing1000Height},
            {1200, ErrorCode.GametWindTMissing1200Height},
            {1500, ErrorCode.GametWindTMissing1500Height},
            {1800, ErrorCode.GametWindTMissing1800Height},
            {2000, ErrorCode.GametWindTMissing2000Height},
            {2100, ErrorCode.GametWindTMissing2100Height},
            {2500, ErrorCode.GametWindTMissing2500Height},
            {2800, ErrorCode.GametWindTMissing2800Height},
            {3000, ErrorCode.GametWindTMissing3000Height},
            {3500, ErrorCode.GametWindTMissing3500Height},
            {4000, ErrorCode.GametWindTMissing4000Height},
            {4200, ErrorCode.GametWindTMissing4200Height},
            {4500, ErrorCode.GametWindTMissing4500Height},
            {5000, ErrorCode.GametWindTMissing5000Height}
        };

        /// <summary>
        /// The only temperature prefixes that PossibleValuesRule is given as accepted.
        /// </summary>
        private static readonly ICollection<string> PossibleTemperaturePrefix = new List<string>
        {
            "MS",
            "PS"
        };

        public static void WindTItemsHeightsRule(GametParserResult gametParserResult, string groupMessage)
        {
            foreach (var sfcHeight in
                AllRequiredHeights
                    .Where(u => Settings.Default.RequiresHeights.Contains(u.Key.ToString())))
            {
                // Heights are compared numerically, so "0300" counts as 300. A non-numeric height
                // matches no required height.
                if (!gametParserResult.WindTModels.Any(u => int.TryParse(u.Height, out var height) && height == sfcHeight.Key))
                {
                    // A missing height has no text in the message to point at, so the error
                    // carries an empty string and Constants.WithoutIndex.
                    gametParserResult.Errors.Add(new ErrorInfo(string.Empty, Constants.WithoutIndex, sfcHeight.Value));
                }
            }
            
            // Duplicates are found by exact string, so "300" and "0300" do not count as a repeat
            // here, even though the presence check above treats both as 300.
            var invalidHeights = gametParserResult.WindTModels
                .Select(u => u.Height)
                .GroupBy(x => x) // Группировка по значению строки
                .Where(g => g.Count() > 1) // Найти группы с более чем одним элементом
                .ToList();

            if (invalidHeights.Count == 0) return;

            // Offsets found inside groupMessage are shifted by where that group starts in the raw
            // message.
            var index = gametParserResult.RawMessage.IndexOf(groupMessage, StringComparison.Ordinal);

            foreach (var invalidHeight in invalidHeights)
            {
                var value = invalidHeight.Key;
                // Skip(1) leaves the first occurrence of the repeated text unreported and gives
                // each later occurrence its own GametDoubleHeight error.
                foreach (var innerIndex in groupMessage.AllIndexesOf(value).Skip(1))
                {
                    gametParserResult.Errors.Add(new ErrorInfo(value, index + innerIndex,
                        ErrorCode.GametDoubleHeight));
                }
            }
        }

        public static void WindTOrSfcWindGroupIsExist(GametParserResult gametParserResult,
            string groupMessage)
        {
            // First case: there are no special entries at all and no surface wind direction from
            // section 1.
            if (gametParserResult.WindTEntitySpecialModel.Count == 0 &&
                gametParserResult.SurfaceWindModel.WindDirection == null)
            {
                var index = gametParserResult.RawMessage.IndexOf("WIND/T:", StringComparison.Ordinal);
                gametParserResult.Errors
                    .Add(new ErrorInfo("WIND/T", index, ErrorCode.GametSfcWindValueNotExist));
                // Returning here keeps the second case from adding the same error again.
                return;
            }

            // Second case: the first special entry exists but has an empty wind direction. With an
            // empty list, FirstOrDefault gives null and the comparison with 0 is false, but that
            // case has already returned above.
            if (gametParserResult.WindTEntitySpecialModel.FirstOrDefault()?.WindDirection.Length == 0
                && gametParserResult.SurfaceWindModel.WindDirection == null)
            {
                var index = gametParserResult.RawMessage.IndexOf("WIND/T:", StringComparison.Ordinal);
                gametParserResult.Errors
                    .Add(new ErrorInfo("WIND/T", index, ErrorCode.GametSfcWindValueNotExist));
            }
        }

        public static void WindTInSecn1Rule(GametParserResult gametParserResult, string groupMessage)
        {
            // Locates the text within groupMessage and records one error for it.
            void AddError(string text, ErrorCode code)
            {
                var index = gametParserResult.RawMessage.CalculateIndex(groupMessage, text);
                gametParserResult.Errors.Add(new ErrorInfo(text, index, code));
            }

            if (gametParserResult.WindTEntitySpecialModel == null) return;

            // With no surface wind direction and no IsLca flag, the rule adds nothing.
            if (gametParserResult.SurfaceWindModel.WindDirection == null &&
                gametParserResult.SurfaceWindModel.IsLca == false) return;

            var firstSpecialModel = gametParserResult.WindTEntitySpecialModel.FirstOrDefault();
            if (firstSpecialModel == null) return;

            // A wind in the first special entry without a period start is reported as
            // GametWindTWithoutPeriod, but only when its full wind group text exists to point at.
            if (firstSpecialModel.WindDirection.Length > 0 && firstSpecialModel.Time.Range.From.Length == 0
                                                           && firstSpecialModel.WindFullGroup.Length > 0)
            {
                AddError(firstSpecialModel.WindFullGroup, ErrorCode.GametWindTWithoutPeriod);
            }

            // The reverse case, a period without a wind direction, is reported on the period text
            // including its slash.
            if (firstSpecialModel.WindDirection.Length == 0 && firstSpecialModel.Time.Range.From.Length > 0)
            {
                AddError(firstSpecialModel.Time.FullRangeWithSlash,
                    ErrorCode.GametWindTPeriodWithoutWind);
            }
        }

        public static void WindTRule(ParserResult result,
            string groupString,
            WindTEntity item)
        {
            LengthRangeRule(result, groupString, item.Height, 3, 4, ErrorCode.GametInvalidWindTHeight);

            // The unit is compared with "M" only when both the height and the unit were parsed, so
            // an absent unit is not reported here.
            if (!string.IsNullOrEmpty(item.Height) && !string.IsNullOrEmpty(item.M))
                WordEqualRule(result, groupString, item.M, "M", ErrorCode.GametInvalidUnitOfMeasurement);

            WindDirectionRule(result, "00 " + item.M + " " + item.WindFullGroup, item.WindDirection);

            LengthRule(result, "/" + item.WindSpeed + "MPS " + item.TemperaturePrefix + item.TemperatureStrValue,
                item.WindSpeed, 2, item.WindSpeed, ErrorCode.GametInvalidWindTSpeedLength);

            WordEqualRule(result, groupString, item.Mps, MpsWord, ErrorCode.GametInvalidWindTmps);

            PossibleValuesRule(result, groupString, item.TemperaturePrefix,
                PossibleTemperaturePrefix, ErrorCode.GametInvalidWindTTemperaturePrefix);

            LengthRule(result, groupString, item.TemperatureStrValue, TemperatureCorrectLength,
                item.TemperatureFullGroup,
                ErrorCode.GametInvalidWindTTemperatureLength);
        }

        public static void WindTSpecialRule(ParserResult result,
            string groupString,
            WindTEntity.WindTEntitySpecialModel item)
        {
            WordEqualRule(result, groupString, item.SfcWord, "SFC",
                ErrorCode.GametInvalidWindSfc, "WIND/T");

            // The wind checks run only for a GametParserResult, and only when at least one special
            // entry in the whole result has an MPS word. Otherwise a special entry gets only its
            // SFC and temperature checks.
            if (result is GametParserResult gametParserResult
                && gametParserResult.WindTEntitySpecialModel.Any(x => x.Mps.Length > 0))
            {
                WindDirectionRule(result, item.WindFullGroup, item.WindDirection);
                LengthRule(result, groupString, item.WindSpeed, WindSpeedCorrectLength, item.WindFullGroup,
                    ErrorCode.GametInvalidWindTSpeedLength);

                RushAndSpeedRule(result, groupString, item.WindSpeed, item.WindRush);

                WordEqualRule(result, groupString, item.Mps, MpsWord,
                    ErrorCode.GametInvalidWindTmps);
            }

            // Temperature is checked only when a full temperature group was parsed. question joins
            // the prefix and the value for the prefix error.
            if (!string.IsNullOrEmpty(item.TemperatureFullGroup))
            {
                var question = item.TemperaturePrefix + item.TemperatureStrValue;
                PossibleValuesRule(result, groupString, item.TemperaturePrefix, PossibleTemperaturePrefix,
                    ErrorCode.GametInvalidWindTTemperaturePrefix, false, question);

                LengthRule(result, groupString, item.TemperatureStrValue, TemperatureCorrectLength,
                    item.TemperatureFullGroup,
                    ErrorCode.GametInvalidWindTTemperatureLength);
            }
        }

        public static void WindTSfcValuesSpecialRule(ParserResult result,
            string groupString,
            WindTEntity.WindTEntitySpecialModel item)
        {
            // Here the wind checks need a non-empty full wind group in this entry, unlike
            // WindTSpecialRule, which looks at the MPS words of all entries.
            if (result is GametParserResult gametParserResult && !string.IsNullOrEmpty(item.WindFullGroup))
            {
                WindDirectionRule(result, item.WindFullGroup, item.WindDirection);
                // The search text rebuilds the wind as written: speed 12 with gust 20 gives
                // "/12G20MPS", and without a gust it gives "/12MPS".
                LengthRule(result, "/" + item.WindSpeed + (item.WindRush.Length > 0 ? "G" + item.WindRush : "") +
                                   MpsWord, item.WindSpeed, WindSpeedCorrectLength, item.WindSpeed,
                    ErrorCode.GametInvalidWindTSpeedLength);
                RushAndSpeedRule(result, groupString, item.WindSpeed, item.WindRush);
                WordEqualRule(result, groupString, item.Mps, MpsWord,
                    ErrorCode.GametInvalidWindTmps);
            }

            // Here the temperature checks start from a non-empty prefix rather than a full
            // temperature group, and the length check passes true as its last argument, unlike
            // WindTSpecialRule.
            if (result is GametParserResult gametParserResult1 && !string.IsNullOrEmpty(item.TemperaturePrefix))
            {
                var question = item.TemperaturePrefix + item.TemperatureStrValue;
                PossibleValuesRule(result, groupString, item.TemperaturePrefix, PossibleTemperaturePrefix,
                    ErrorCode.GametInvalidWindTTemperaturePrefix, false, question);

                LengthRule(result, groupString, item.TemperatureStrValue, 2, item.TemperatureFullGroup,
                    ErrorCode.GametInvalidWindTTemperatureLength, true);
            }
        }

        public static void WindTSfcValuePeriodRule(GametParserResult gametParserResult,
            string groupMessage,
            WindTEntity.WindTEntitySpecialModel item)
        {
            // An entry without a period start has no period to check.
            if (item.Time.Range.From.Length == 0) return;

            var periods = new List<TimeModel>();
            var range = gametParserResult.SetPeriodValues(groupMessage,
                item.Time.Range.From,
                item.Time.Range.To);

            // When SetPeriodValues returns null, neither period check runs.
            if (range == null) return;

            PeriodRules.SfcValuePeriodInMainPeriod(gametParserResult, groupMessage, range,
                item.Time.FullRangeWithSlash);

            // The list holds the periods of every special entry that has a start, including the
            // current entry's own period.
            periods.AddRange(gametParserResult.WindTEntitySpecialModel
                .Select(windTEntity => windTEntity.Time).Where(x => x.Range.From.Length > 0));
            PeriodRules.SfcValuePeriodWithOtherPeriods(gametParserResult, groupMessage, periods, range,
                item.Time.FullRangeWithSlash);
        }
    }
}
