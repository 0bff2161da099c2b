/*
 * Checks a parsed surface wind against format and value rules and stops at the first failure. A
 * failure throws ParserStopException carrying the offending text, its position in the raw message
 * and an error code. AllWindRules copies the wind into static fields and then runs the checks in a
 * fixed order, so the private checks depend on that state, and the first rule to fail decides the
 * reported error. Numeric checks use integer copies of the strings, while format checks use the
 * strings with null turned into empty.
 */
using System;
using AbstractParser;
using AbstractParser.Extensions;
using Taf.Entity;

namespace Taf.Rules
{
    public static class SurfaceWindRules
    {
        private static string _groupString = string.Empty;
        private static string _rawMsg;
        private static string _meanDirection;
        private static string _meanSpeed;
        private static string _speedVariations;
        private static bool _variableDirection;
        private static bool _bigSpeed;
        private static int _meanDirectionAtInt;
        private static int _meanSpeedAtInt;
        private static int _speedVariationsAtInt;

        /// <summary>
        /// A null wind is ignored. Otherwise every static field is overwritten, so each call fully
        /// replaces the previous call's state.
        /// </summary>
        public static void AllWindRules(SurfaceWind surfaceWind, string groupString, string rawMsg)
        {          
            if (surfaceWind == null)
                return;

            _rawMsg = rawMsg;
            _groupString = groupString;
            _variableDirection = surfaceWind.VariableDirection;
            _bigSpeed = surfaceWind.DescriptorOfBigSpeed;
            _meanDirection = surfaceWind.MeanDirection;
            _meanSpeed = surfaceWind.MeanSpeed;
            _speedVariations = surfaceWind.SpeedVariations;
            // Conversion runs before the null-to-empty replacement below, so a null string
            // converts to 0 here, as does an unknown "///" or "//" value.
            _meanDirectionAtInt = _meanDirection.ToInt();
            _meanSpeedAtInt = _meanSpeed.ToInt();
            _speedVariationsAtInt = _speedVariations.ToInt();

            if (_meanDirection == null)
            {
                _meanDirection = string.Empty;
            }

            if (_meanSpeed == null)
            {
                _meanSpeed = string.Empty;
            }

            if (_speedVariations == null)
            {
                _speedVariations = string.Empty;
            }

            CheckWindSpeed_DirectionIsNotNull();
            CheckCorrectValuesFormat();
            CheckCorrectDirection();
            CheckWindSpeedVariations();
            CheckHighSpeedValue();
        }

        private static void CheckWindSpeed_DirectionIsNotNull()
        {            
          // This compares the raw text, so only speed "00" matches. For example, direction "180"
          // with speed "00" fails, while direction "000" with speed "00" passes.
          if ((_variableDirection || (_meanDirectionAtInt > 0)) && _meanSpeed == "00")
          {
            AddError(_meanSpeed,ErrorCode.TafSfcWindIncorrectSpeedValueDirectionInNotNull);
          }
        }

        private static void CheckCorrectValuesFormat()
        {
            // Empty means the part was absent. Otherwise direction needs three characters and
            // speed and gust two each, so a speed of "105" fails here.
            if (_meanDirection.Length != 3 && _meanDirection.Length != 0)
            {
                AddError(" " + _meanDirection, ErrorCode.TafSfcWindIncorrectDirectionFormat);
            }

            if (_meanSpeed.Length != 2 && _meanSpeed.Length != 0)
            {
                AddError(_meanSpeed, ErrorCode.TafSfcWindIncorrectSpeedFormat);
            }

            if (_speedVariations.Length != 2 && _speedVariations.Length != 0)
            {
                AddError(_speedVariations, ErrorCode.MetarSurfaceWindIncorrectSpeedVariationsFormat);
            }
        }

        private static void CheckCorrectDirection()
        {
            // An absent direction skips both the range check and the multiple-of-ten check.
            if (_meanDirection == string.Empty)
                return;

            if (_meanDirectionAtInt < 0 || _meanDirectionAtInt > 360)
            {
                AddError(" " + _meanDirection, ErrorCode.SurfaceWindIncorrectDirectionInterval);
            }

            // For example, "275" passes the 0–360 range but fails because 275 % 10 = 5.
            if (_meanDirectionAtInt % 10 > 0)
            {
                AddError(" " + _meanDirection, ErrorCode.SurfaceWindIncorrectDirectionMultiplicity);
            }
        }

        private static void CheckWindSpeedVariations()
        {
            // A gust value that is zero or absent skips the check.
            if (_speedVariationsAtInt == 0)
                return;

            // A gust needs a direction (variable or above 0), a mean speed above 0, and a value of
            // at least mean + 5. Mean 15 with gust 18 fails because 18 < 20; mean 15 with gust 20
            // passes.
            if (!(_variableDirection || _meanDirectionAtInt > 0) ||
                (_meanSpeedAtInt <= 0 || _speedVariationsAtInt < _meanSpeedAtInt + 5))
            {
                AddError("G" + _speedVariations, ErrorCode.SurfaceWindIncorrectSpeedVariationsFormat);
            }
        }

        private static void CheckHighSpeedValue()
        {
            // Any mean speed above 49 fails.
            if (_meanSpeedAtInt > 49)
            {
                AddError(_meanSpeed, ErrorCode.SurfaceWindIncorrectSpeedValueWithHighSpeedDescriptor);
            }

            // The high-speed descriptor is accepted only with a mean of exactly 49, and the
            // reported text is prefixed with "P".
            if (_meanSpeedAtInt != 49 && _bigSpeed)
            {
                AddError("P" + _meanSpeed, ErrorCode.SurfaceWindIncorrectSpeedValueWithHighSpeedDescriptor);
            }         
        }

        private static void AddError(string text, ErrorCode code)
        {
            // The position comes from CalculateIndex over the raw message, the group and the text.
            // Throwing here aborts all remaining checks, and the caller handles the exception.
            var index = _rawMsg.CalculateIndex(_groupString, text);
            throw new ParserStopException(new ErrorInfo(text, index, code));
        }
    }
}
