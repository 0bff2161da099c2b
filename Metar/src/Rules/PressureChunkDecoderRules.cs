/*
 * Checks the decoded pressure of a METAR: a numeric value must lie from 850 to 1100, and the value
 * must be four characters long. AllPressureRules stores the result and group text in static fields
 * and runs the range check before the length check. The first failure throws ParserStopException.
 */
using System;
using AbstractParser;
using AbstractParser.Extensions;
using Metar.Entity;

namespace Metar.Rules
{
    /// <summary>
    /// Checks for <see cref="MetarParserResult"/> pressure.
    /// Metar rules.
    /// </summary>
    public static class PressureChunkDecoderRules
    {
        private static MetarParserResult _parserResult;

        private static string _groupString = string.Empty;

        public static void AllPressureRules(MetarParserResult parserResult, string groupString)
        {
            _parserResult = parserResult;
            _groupString = groupString;
            CheckPressureValue();
            CheckValueLength();
        }

        private static void CheckPressureValue()
        {
            // Slashes mean the value was not measured; only its length is checked then.
            if (!int.TryParse(_parserResult.Pressure, out var pressure)) return;

            // Range comes before length, so "12345" reports PressureOutOfIntervalUp rather than a
            // format error. "999" passes the range check and then fails on length.
            if (pressure < 850)
                AddError(_parserResult.Pressure, ErrorCode.PressureOutOfIntervalDown);

            if (pressure > 1100)
                AddError(_parserResult.Pressure, ErrorCode.PressureOutOfIntervalUp);
        }

        private static void CheckValueLength()
        {
            if (_parserResult.Pressure.Length != 4)
                AddError(_parserResult.Pressure, ErrorCode.PressureInvalidValueFormat);
        }

        private static void AddError(string text, ErrorCode code)
        {
            var index = _parserResult.RawMessage.CalculateIndex(_groupString, text);
            throw new ParserStopException(new ErrorInfo(text, index, code));
        }
    }
}
