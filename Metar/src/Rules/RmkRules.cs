/*
 * Checks the RMK part of a METAR. At least one of runway pressure and cloud height must be
 * present, cloud height must lie from 10 to 850 and runway pressure from 705 to 795. AllRmkRules
 * stores its inputs in static fields, treating a missing value as empty, and the first failed
 * check throws ParserStopException.
 */
using System;
using AbstractParser;
using AbstractParser.Extensions;
using Metar.Entity;

namespace Metar.Rules
{
    /// <summary>
    /// Checks for <see cref="MetarParserResult"/>.
    /// RMK rules.
    /// </summary>
    public static class RmkRules
    {
        private static MetarParserResult _parserResult;

        private static string _pressureOnRunway;

        private static string _heightOfClouds;

        private static string _groupString = string.Empty;

        public static void AllRmkRules(MetarParserResult parserResult, string groupString)
        {
            _parserResult = parserResult;
            _groupString = groupString;

            _pressureOnRunway = parserResult.Rmk.PressureOnRunway ?? string.Empty;
            _heightOfClouds = parserResult.Rmk.HeightOfClouds ?? string.Empty;

            // Order matters: the check for an empty RMK runs first, so an empty RMK reports
            // MetarRmkNotFoundOrInvalidValues.
            CheckMainGroupValues();
            // Cloud height is checked before runway pressure, so when both are out of range the
            // cloud-height error is the one reported.
            CheckHeightOfCloudsValue();
            CheckPressureOnRunwayValue();
        }

        private static void CheckMainGroupValues()
        {
            if (_pressureOnRunway.Length > 0 || _heightOfClouds.Length > 0) return;
            AddError(_groupString, ErrorCode.MetarRmkNotFoundOrInvalidValues);
        }

        private static void CheckPressureOnRunwayValue()
        {
            if (_pressureOnRunway.Length == 0) return;

            var value = Convert.ToInt32(_pressureOnRunway);
            // Bounds are inclusive: 705 and 795 pass, while 704 and 796 fail.
            if (value > 795)
                AddError(_pressureOnRunway, ErrorCode.MetarRmkQfeBigValue);

            if (value < 705)
                AddError(_pressureOnRunway, ErrorCode.MetarRmkQfeSmallValue);
        }

        private static void CheckHeightOfCloudsValue()
        {
            if (_heightOfClouds.Length == 0) return;

            var value = Convert.ToInt32(_heightOfClouds);
            // Bounds are inclusive: 10 and 850 pass, while 9 and 851 fail.
            if (value > 850)
                AddError(_heightOfClouds, ErrorCode.MetarRmkQbbBigValue);

            if (value < 10)
                AddError(_heightOfClouds, ErrorCode.MetarRmkQbbSmallValue);
        }

        private static void AddError(string text, ErrorCode code)
        {
            var index = _parserResult.RawMessage.CalculateIndex(_groupString, text);
            throw new ParserStopException(new ErrorInfo(text, index, code));
        }
    }
}
