/*
 * Checks that the dew point does not exceed the air temperature. The constructor only stores the
 * parser result and group text in static fields. The check is static but reads those fields when
 * it reports an error, so an instance must be constructed first.
 */
using System;
using AbstractParser;
using AbstractParser.Extensions;
using Metar.Entity;

namespace Metar.Rules
{
    /// <summary>
    /// Validate values for <see cref="MetarParserResult"/> parts.
    /// </summary>
    public class TemperatureChunkDecoderRules
    {
        private static MetarParserResult _parserResult;

        private static string _groupString = string.Empty;

        public TemperatureChunkDecoderRules(MetarParserResult parserResult, string groupString)
        {
            _parserResult = parserResult;
            _groupString = groupString;
        }

        public static void CheckDewPointTemperature(string airTemperature, string dewPointTemperature)
        {
            if (airTemperature.Length == 0 || dewPointTemperature.Length == 0) return;
            // M marks a negative value, so "M05" becomes -5. With air "M02" (-2) and dew point
            // "M01" (-1), -2 < -1 raises the error. Equal values pass, and an empty value skips
            // the check.
            var airTemperatureAsInt = Convert.ToInt32(airTemperature.Replace("M", "-"));
            var dewPointTemperatureAtInt = Convert.ToInt32(dewPointTemperature.Replace("M", "-"));
            if (airTemperatureAsInt < dewPointTemperatureAtInt)
                AddError(dewPointTemperature, ErrorCode.TemperatureBigDewPointTemperature);
        }

        private static void AddError(string text, ErrorCode code)
        {
            var index = _parserResult.RawMessage.CalculateIndex(_groupString, text);
            throw new ParserStopException(new ErrorInfo(text, index, code));
        }
    }
}
