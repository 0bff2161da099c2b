/*
 * Validates the prevailing visibility of a parsed forecast. The value must have four characters,
 * CAVOK is refused at airfields listed in Constants.MountainAirfields, and the number must sit on
 * an allowed reporting step. AllVisibilityRules loads the result into static fields before the
 * checks run. Any failing check throws ParserStopException with the text's position in the raw
 * message, so the first failure ends validation.
 */
using System;
using System.Linq;
using AbstractParser;
using AbstractParser.Extensions;
using AbstractParser.Utils;
using Taf.Entity;

namespace Taf.Rules
{
    public static class VisibilityRules
    {
        private static TafParserResult _parserResult;
        private static string _groupString = string.Empty;
        private static string[] _expectedValues = "PROB|PRO|ROB|PR|OB|FM|TEMPO|TEMP|TEM|TEPO|TEMO|EMPO|EMP|MPO|PO|BECMG|BECM|ECMG|BEC|ECM|CMG|BEMG".Split('|');
        private static string _prevailingVisibility;
        private static bool _isCavok;
        private static int _prevailingVisibilityAtInt;

        public static void AllVisibilityRules(TafParserResult parserResult, string groupString)
        {
            if (parserResult.Visibility == null)
                return;

            _parserResult = parserResult;
            _groupString = groupString;
            _isCavok = parserResult.Cavok;
            _prevailingVisibility = parserResult.Visibility.ActualVisibility;

            // Length is checked before Convert.ToInt32, so a wrong-length value is reported as a
            // length error. A null value skips this check and converts to 0.
            CheckLengthOfVisibilityWord();

            _prevailingVisibilityAtInt = Convert.ToInt32(_prevailingVisibility);

            if (_prevailingVisibility == null)
            {
                _prevailingVisibility = string.Empty;
            }         

            CheckCavokWithMountainAirfields();
            CheckMultiplicity();
        }

        private static void CheckCavok()
        {           
            if (_parserResult.RemainingTaf.Contains("CAVOK") && !_isCavok)
            {
                AddError("CAVOK",ErrorCode.VisibilityIncorrectDetectCavok);
            }
        }

        private static void CheckLengthOfVisibilityWord()
        {
            if (_prevailingVisibility == null || _prevailingVisibility.Length == 4)
                return;

            AddError(_prevailingVisibility, ErrorCode.VisibilityInvalidWordLength);
        }

        private static void CheckCavokWithMountainAirfields()
        {
            // Only CAVOK forecasts with a known ICAO index are looked up.
            if (!_isCavok || _parserResult.IndexIcao == null)
                return;

            if (Constants.MountainAirfields.Contains(_parserResult.IndexIcao))
            {
                AddError("CAVOK",ErrorCode.TafVisibilityIncorrectCavokWithMountainAirfields);
            }
        }

        private static void CheckMultiplicity()
        {
            var isValid = false;

            // The allowed steps are: below 800 by 50, 800–4999 by 100, 5000–9998 by 1000, plus
            // exactly 9999. For example, 0750 and 3200 pass, 0820 fails (820 % 100 = 20) and 6500
            // fails (6500 % 1000 = 500). A null value is 0 and passes.
            if (_prevailingVisibilityAtInt < 800 && _prevailingVisibilityAtInt%50 == 0)
            {
                isValid = true;
            }

            if (_prevailingVisibilityAtInt >= 800 && _prevailingVisibilityAtInt < 5000 && _prevailingVisibilityAtInt % 100 == 0)
            {
                isValid = true;
            }

            if (_prevailingVisibilityAtInt >= 5000 && _prevailingVisibilityAtInt < 9999 && _prevailingVisibilityAtInt % 1000 == 0)
            {
                isValid = true;
            }

            if (_prevailingVisibilityAtInt == 9999)
            {
                isValid = true;
            }

            if (!isValid)
            {
                AddError(" " + _prevailingVisibility, ErrorCode.VisibilityIncorrectMultiplicity);
            }
        }

        /// <summary>
        /// The position comes from CalculateIndex over the raw message and group, and the throw
        /// stops the remaining checks.
        /// </summary>
        private static void AddError(string text, ErrorCode code)
        {
            var index = _parserResult.RawMessage.CalculateIndex(_groupString, text);
            throw new ParserStopException(new ErrorInfo(text, index, code));
        }
    }
}
