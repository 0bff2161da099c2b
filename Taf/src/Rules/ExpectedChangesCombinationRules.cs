using System.Linq;
using AbstractParser;
using AbstractParser.Enums;
using AbstractParser.Extensions;
using Taf.Entity;

namespace Taf.Rules
{
    /// <summary>
    /// Checks each change group against the main forecast, as ParserCombinationRules checks the
    /// main part, and appends every mismatch to Errors. State is held in static fields, as in the
    /// other rule classes.
    /// </summary>
    public static class ExpectedChangesCombinationRules
    {
        private static TafParserResult _parserResult;
        private static string _groupString = string.Empty;

        public static void AllCombinationRules(TafParserResult parserResult)
        {
            _parserResult = parserResult;

            foreach (var change in parserResult.ExpectedChangesInfo)
            {
                // Positions are searched inside the change group, not in the main part.
                _groupString = change.FullGroup;

                CheckRepeatOfMainMsg(change);
                CheckNsw(change);
                CheckCavokWithTs(change);
                CheckCbWithWeather(change);
            }
        }

        /// <summary>
        /// A TEMPO or BECMG group gives only what changes, so a wind, visibility or cloud group
        /// equal to the main one is reported. FM repeats every group by design.
        /// </summary>
        private static void CheckRepeatOfMainMsg(ExpectedChanges change)
        {
            if (change.ChangesType != ChangesType.Tempo && change.ChangesType != ChangesType.Becmg)
            {
                return;
            }

            if (change.SurfaceWind != null && change.SurfaceWind.Equals(_parserResult.SurfaceWind))
            {
                AddError(change.SurfaceWind.FullGroup, ErrorCode.TafRepeatOfSurfaceWindOfMainMsg);
            }

            if (change.Visibility != null && _parserResult.Visibility != null &&
                change.Cavok == _parserResult.Cavok && change.Visibility.Equals(_parserResult.Visibility))
            {
                AddError(change.Visibility.ActualVisibility ?? "CAVOK", ErrorCode.TafRepeatOfVisibilityOfMainMsg);
            }

            if (change.Clouds != null && change.Clouds.Count > 0 && _parserResult.Clouds != null &&
                change.Clouds.SequenceEqual(_parserResult.Clouds))
            {
                AddError(change.CloudsFullGroup, ErrorCode.TafRepeatOfCloudOfMainMsg);
            }
        }

        /// <summary>
        /// NSW is not used after FM, and after BECMG only when the main forecast has no CAVOK.
        /// </summary>
        private static void CheckNsw(ExpectedChanges change)
        {
            if (change.WeatherPhenomenons == null || !change.WeatherPhenomenons.Any(w => w.IsNsw))
            {
                return;
            }

            if (change.ChangesType == ChangesType.Fm)
            {
                AddError("NSW", ErrorCode.CombinationIncorrectNswInFm);
            }

            if (change.ChangesType == ChangesType.Becmg && _parserResult.Cavok)
            {
                AddError("NSW", ErrorCode.CombinationIncorrectNswInBecmgNoCavok);
            }
        }

        private static void CheckCavokWithTs(ExpectedChanges change)
        {
            if (!_parserResult.Cavok || change.ChangesType != ChangesType.Tempo || change.WeatherPhenomenons == null)
            {
                return;
            }

            if (change.WeatherPhenomenons.Any(w => w.Descriptor != null && w.Descriptor.Contains("TS")))
            {
                AddError("TS", ErrorCode.TafCavokWithTs);
            }
        }

        /// <summary>
        /// Showers or a thunderstorm in a change group need a CB layer (or vertical visibility) in
        /// that same group.
        /// </summary>
        private static void CheckCbWithWeather(ExpectedChanges change)
        {
            var convective = change.WeatherPhenomenons?.FirstOrDefault(w =>
                w.Descriptor != null && (w.Descriptor.Contains("SH") || w.Descriptor.Contains("TS")));
            if (convective == null)
            {
                return;
            }

            if (change.Clouds != null && change.Clouds.Any(cloud => cloud.Type == "CB" || cloud.Amount == "VV"))
            {
                return;
            }

            AddError(convective.FullGroup, ErrorCode.CombinationCbInExpectedGroupNotFound);
        }

        private static void AddError(string text, ErrorCode code)
        {
            var index = _parserResult.RawMessage.CalculateIndex(_groupString, text);
            _parserResult.Errors.Add(new ErrorInfo(text, index, code));
        }
    }
}
