/*
 * Checks the message heading: stray text before the first header word, the bulletin number range
 * for the message type, and the location code. Its AddError throws ParserStopException, so the
 * first failure ends the run and the checks after it are not reached. The result and group text
 * are kept in static fields for the checks.
 */
using System;
using AbstractParser;
using AbstractParser.Enums;
using AbstractParser.Extensions;
using SigmetAirmet.ParserResult;

namespace SigmetAirmet.Rules
{
    public static class TypeCountryBulletinRules
    {
        private static SigmetAirmetResultParser _parserResult;
        private static string _groupString = string.Empty;

        public static void AllTypeCountryBulletinRules(SigmetAirmetResultParser parserResult,
            string groupString)
        {
            _parserResult = parserResult;
            _groupString = groupString;
            CheckExtraSymbolsInStartOfMessage();
            CheckBulletinValue();
            CheckLocation();
        }

        private static void CheckExtraSymbolsInStartOfMessage()
        {
            // Position of the first header word in the raw text; 0 means nothing precedes it.
            var possibleIndexInMsg =
                _parserResult.RawMessage.IndexOf(_parserResult.DecodedInfo.FullHeaderFirstWord,
                    StringComparison.Ordinal);
            if (possibleIndexInMsg == 0) return;
            // A ZCZC marker, in Latin or Cyrillic letters, lets text stand before the header.
            if (_parserResult.RawMessage.Contains("ZCZC") || _parserResult.RawMessage.Contains("ЗЦЗЦ")) return;
            var extraSymbols =
                _parserResult.RawMessage.Substring(0, possibleIndexInMsg);
            // Whitespace alone before the header is allowed.
            if (extraSymbols.Trim().Length == 0) return;
            AddError(extraSymbols, ErrorCode.ExtraSymbolsInStartOfMessage);
        }

        private static void CheckBulletinValue()
        {
            // A bulletin number of 0 skips the range test.
            if (_parserResult.DecodedInfo.HeaderBulletinNumber == 0) return;
            switch (_parserResult.MsgType)
            {
                case MeteoType.Sigmet:
                    // Ranges are inclusive: SIGMET 31 to 40, AIRMET 51 to 59; e.g. 41 stops a
                    // SIGMET.
                    CheckBulletinNumberValueInInterval(31, 40);
                    break;
                case MeteoType.Airmet:
                    CheckBulletinNumberValueInInterval(51, 59);
                    break;
            }
        }

        private static void CheckBulletinNumberValueInInterval(int startValue, int endValue)
        {
            var bulletinIndex = _parserResult.DecodedInfo.HeaderBulletinNumber;
            if (bulletinIndex < startValue || bulletinIndex > endValue)
                AddError(bulletinIndex.ToString(), ErrorCode.SigmetAirmetBulletinInvalidValue);
        }

        private static void CheckLocation()
        {
            var location = _parserResult.DecodedInfo.HeaderLocationOfMsg;
            // Any location code other than "RA" stops the parse.
            if (location != "RA")
                AddError(location, ErrorCode.SigmetAirmetIncorrectMsgLocation);
        }

        private static void AddError(string text, ErrorCode code)
        {
            var index = _parserResult.RawMessage.CalculateIndex(_groupString, text);
            throw new ParserStopException(new ErrorInfo(text, index, code));
        }
    }
}
