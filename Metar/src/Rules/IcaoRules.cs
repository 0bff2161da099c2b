/*
 * Checks that the decoded ICAO code is a key of Constants.IcaoRunwaysDictionary. AllRules stores
 * the result and group text in static fields before the check, and the error position is found
 * within that group.
 */
using System.Linq;
using AbstractParser;
using AbstractParser.Extensions;
using AbstractParser.Utils;
using Metar.ChunkDecoder;
using Metar.Entity;

namespace Metar.Rules
{
    public static class IcaoRules
    {
        private static string _groupString = string.Empty;
        private static MetarParserResult _parserResult;

        public static void AllRules(MetarParserResult parserResult, string groupString)
        {
            _parserResult = parserResult;
            _groupString = groupString;

            CheckCorrectIcaoValue();
        }

        private static void CheckCorrectIcaoValue()
        {
            // The default pair has a null Value, so an unknown ICAO code gives IcaoIndexInvalidValue.
            var res = Constants.IcaoRunwaysDictionary.FirstOrDefault(u => u.Key == _parserResult.ICAO);
            if (res.Value == null)
                AddError(_parserResult.ICAO, ErrorCode.IcaoIndexInvalidValue);
        }

        /// <summary>
        /// Unlike the other rule classes shown, this adds the error to Result.Errors instead of
        /// throwing, so parsing goes on after an unknown code.
        /// </summary>
        private static void AddError(string text, ErrorCode code)
        {
            var index = _parserResult.RawMessage.CalculateIndex(_groupString, text);
            _parserResult.Errors.Add(new ErrorInfo(text, index, code));
        }
    }
}
