/*
 * Validates the trend part of a parsed report. AllTrendRules stores the result and the group text
 * in static fields, checks the FM, TL and AT times as HHmm, then looks for a trend whose every
 * given element repeats the main report. AddError throws ParserStopException, so the first failed
 * check ends the run. Because the time checks run first, a bad time is reported before an
 * identical group.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using AbstractParser;
using AbstractParser.Extensions;
using Metar.Entity;

namespace Metar.Rules
{
    /// <summary>
    /// Checks for the <see cref="Trend"/> of a report. State is static and is reset by each call
    /// to AllTrendRules.
    /// </summary>
    public static class TrendRules
    {
        private const string DateFormat = "HHmm";

        private static MetarParserResult _parserResult;

        private static string _groupString = string.Empty;

        public static void AllTrendRules(MetarParserResult parserResult, string groupString)
        {
            // AddError reads both fields to build the error, so they are set before any check
            // runs.
            _parserResult = parserResult;
            _groupString = groupString;

            var trend = parserResult.Trend;
            CheckTimeFormat(trend.PeriodOfTrend.From);
            CheckTimeFormat(trend.PeriodOfTrend.To);
            CheckTimeFormat(trend.DatetimeOfChanges);
            CheckIdenticalGroup(trend);
        }

        /// <summary>
        /// FM, TL and AT times are HHmm; 2400 is allowed as the end of the day.
        /// </summary>
        private static void CheckTimeFormat(string time)
        {
            if (string.IsNullOrEmpty(time) || time == "2400") return;
            // A four-digit hour and minute parses; "2500" fails on the hour and "2460" fails on
            // the minutes, which are over 59.
            if (!DateTime.TryParseExact(time, DateFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out _))
                AddError(time, ErrorCode.MetarTrendIncorrectFormat);
        }

        /// <summary>
        /// A trend in which every given element repeats the main report forecasts no change. A
        /// trend without elements (NOSIG, CAVOK) is not checked.
        /// </summary>
        private static void CheckIdenticalGroup(Trend trend)
        {
            // Counts the trend elements that are present, and how many of them equal the report.
            // For example, a trend with wind and clouds where only the wind matches gives given 2
            // and same 1, so no error.
            var given = 0;
            var same = 0;
            if (trend.SurfaceWind != null)
            {
                given++;
                if (trend.SurfaceWind.FullGroup == _parserResult.SurfaceWind?.FullGroup) same++;
            }
            if (trend.Visibility != null)
            {
                given++;
                if (VisibilityText(trend.Visibility) == VisibilityText(_parserResult.Visibility)) same++;
            }
            if (trend.WeatherPhenomenons != null && trend.WeatherPhenomenons.Count > 0)
            {
                given++;
                // Lists are compared as space-joined text, so the same groups in a different order
                // count as different.
                if (Text(trend.WeatherPhenomenons.Select(w => w.FullGroup)) ==
                    Text(_parserResult.PresentWeather.Select(w => w.FullGroup))) same++;
            }
            if (trend.Clouds != null && trend.Clouds.Count > 0)
            {
                given++;
                if (Text(trend.Clouds.Select(c => c.FullLayer)) == Text(_parserResult.Clouds.Select(c => c.FullLayer))) same++;
            }

            // The given > 0 test keeps a trend with no elements from matching, since 0 would equal
            // 0.
            if (given > 0 && given == same)
                AddError(_groupString, ErrorCode.MetarTrendIdenticalGroup);
        }

        private static string VisibilityText(Visibility visibility)
        {
            // A missing minimum leaves a trailing space, which is the same on both sides, so the
            // comparison still holds.
            return visibility == null
                ? string.Empty
                : visibility.PrevailingVisibility.ActualValueStr + " " + visibility.MinimumVisibility?.ActualValueStr;
        }

        private static string Text(IEnumerable<string> groups)
        {
            return string.Join(" ", groups);
        }

        private static void AddError(string text, ErrorCode code)
        {
            var index = _parserResult.RawMessage.CalculateIndex(_groupString, text);
            throw new ParserStopException(new ErrorInfo(text, index, code));
        }
    }
}
