/*
 * Validates the surface wind group of a METAR: the direction and its variation range, the mean
 * speed, gusts and the high-speed marker. AllWindRules copies the decoded wind fields into static
 * fields and converts the numbers once. It then runs the checks in a fixed order, formats first,
 * then directions, then speeds, so later checks can rely on lengths already checked. The first
 * failure throws ParserStopException with the offending text located in the group.
 */
using System;
using AbstractParser;
using AbstractParser.Extensions;
using Metar.Entity;

namespace Metar.Rules
{
    /// <summary>
    /// Checks for <see cref="MetarParserResult"/>.
    /// </summary>
    public static class SurfaceWindChunkDecoderRules
    {
        private static MetarParserResult _parserResult;

        private static string _meanDirection;

        private static string _meanSpeed;

        private static string _speedUnit;

        private static string _speedVariations;

        private static string[] _directionVariations;

        private static bool _variableDirection;

        private static bool _descriptorOfBigSpeed;

        private static int _meanDirectionAtInt;

        private static int _meanSpeedAtInt;

        private static int _speedVariationsAtInt;

        private static int _indexOfMinDirectionVariation;

        private static int _indexOfMaxDirectionVariation;

        private static string _groupString = string.Empty;

        public static void AllWindRules(MetarParserResult parserResult, string groupString)
        {
            _parserResult = parserResult;
            _groupString = groupString;

            _meanDirection = parserResult.SurfaceWind.MeanDirection;
            _meanSpeed = parserResult.SurfaceWind.MeanSpeed;
            _speedUnit = parserResult.SurfaceWind.SpeedUnit;
            _speedVariations = parserResult.SurfaceWind.SpeedVariations;
            _directionVariations = parserResult.SurfaceWind.DirectionVariations;
            _variableDirection = parserResult.SurfaceWind.VariableDirection;
            _descriptorOfBigSpeed = parserResult.SurfaceWind.DescriptorOfBigSpeed;

            // A direction without digits (VRB gives an empty one, "///" one not measured) counts as
            // 0. Empty gust values leave the previous call's integer in place, because the fields
            // are not reset first.
            _meanDirectionAtInt = _meanDirection.ToInt();
            if (_meanSpeed.Length > 0) _meanSpeedAtInt = Convert.ToInt32(_meanSpeed);
            if (_speedVariations.Length > 0) _speedVariationsAtInt = Convert.ToInt32(_speedVariations);
            // Position 0 of DirectionVariations holds the lower bound and position 1 the upper, so
            // the array must have at least two entries when present.
            _indexOfMinDirectionVariation = 0;
            _indexOfMaxDirectionVariation = 1;

            CheckCorrectValuesFormat();

            CheckCorrectDirection();
            CheckCorrectDirectionVariations();

            CheckWindSpeed_DirectionIsNotNull();
            CheckWindSpeedVariations();
            CheckHighSpeedValue();
        }

        /// <summary>
        /// Runs only for a variable direction or a direction above 0, and then a mean speed of 0 is
        /// an error. For example 27000KT fails with the text "00KT", or "00G" when gusts follow.
        /// </summary>
        private static void CheckWindSpeed_DirectionIsNotNull()
        {
            if (!_variableDirection && _meanDirectionAtInt <= 0) return;
            var type = _speedVariations != string.Empty
                ? _meanSpeed + "G"
                : _meanSpeed + _speedUnit;


            if (_meanSpeedAtInt == 0)
                AddError(type, ErrorCode.SurfaceWindIncorrectSpeedValueDirectionInNotNull);
        }

        /// <summary>
        /// Gusts must have 2 digits or none, and each variation bound 3 digits or none. The error
        /// texts put the G or V next to the value, as in "G5" or "24V".
        /// </summary>
        private static void CheckCorrectValuesFormat()
        {
            if (_speedVariations.Length != 2
                && _speedVariations.Length != 0)
                AddError("G" + _speedVariations, ErrorCode.MetarSurfaceWindIncorrectSpeedVariationsFormat);

            if (_directionVariations == null) return;

            if (_directionVariations[_indexOfMinDirectionVariation].Length != 3
                && _directionVariations[_indexOfMinDirectionVariation].Length != 0)
                AddError(_directionVariations[_indexOfMinDirectionVariation] + "V",
                    ErrorCode.SurfaceWindIncorrectMinDirectionVariationsFormat);

            if (_directionVariations[_indexOfMaxDirectionVariation].Length != 3
                && _directionVariations[_indexOfMaxDirectionVariation].Length != 0)
                AddError("V" + _directionVariations[_indexOfMaxDirectionVariation],
                    ErrorCode.SurfaceWindIncorrectMaxDirectionVariationsFormat);
        }

        /// <summary>
        /// The direction must lie from 0 to 360 and be a multiple of 10: 275 fails on multiplicity
        /// and 370 on the interval.
        /// </summary>
        private static void CheckCorrectDirection()
        {
            if (_meanDirectionAtInt < 0 || _meanDirectionAtInt > 360)
                AddError(" " + _meanDirection, ErrorCode.SurfaceWindIncorrectDirectionInterval);

            if (_meanDirectionAtInt % 10 > 0)
                AddError(" " + _meanDirection, ErrorCode.SurfaceWindIncorrectDirectionMultiplicity);
        }

        /// <summary>
        /// Each bound must pass the same interval and multiple-of-10 tests as the mean direction.
        /// The span from lower to upper bound is then measured clockwise, wrapping past north when
        /// the lower bound is larger: 350V040 gives 360 + 40 - 350 = 50.
        /// </summary>
        private static void CheckCorrectDirectionVariations()
        {
            if (_directionVariations == null) return;

            foreach (var directionVariationsElement in _directionVariations)
            {
                if (directionVariationsElement.Length == 0)
                    continue;
                var directionVariationElementAtInt = Convert.ToInt32(directionVariationsElement);
                if (directionVariationElementAtInt < 0 ||
                    directionVariationElementAtInt > 360)
                    AddError(directionVariationsElement, ErrorCode.SurfaceWindIncorrectDirectionInterval);

                if (directionVariationElementAtInt % 10 > 0)
                    AddError(directionVariationsElement, ErrorCode.SurfaceWindIncorrectDirectionMultiplicity);
            }

            var minD = _directionVariations[_indexOfMinDirectionVariation];
            var maxD = _directionVariations[_indexOfMaxDirectionVariation];
            var full = minD + "V" + maxD;
            var minAtInt = Convert.ToInt32(minD);
            var maxAtInt = Convert.ToInt32(maxD);
            var range = maxAtInt - minAtInt;
            if (minAtInt > maxAtInt) range = 360 + maxAtInt - minAtInt;
            // The span must be 60 to 180 degrees inclusive, so 240V300 (span 60) passes and
            // 350V040 (span 50) fails.
            if (range < 60 || range > 180)
                AddError(full, ErrorCode.SurfaceWindDirectionIsNotInInterval);
            // Without a wrap, the mean must lie between the bounds. With a wrap, as in 330V030, it
            // must be at least the lower or at most the upper bound, so 010 passes and 180 fails.
            // Equal bounds give a span of 0 and have already failed.
            if (minAtInt < maxAtInt)
            {
                if (_meanDirectionAtInt > maxAtInt
                    || _meanDirectionAtInt < minAtInt)
                    AddError(full, ErrorCode.SurfaceMeanWindDirectionIsNotInInterval);
            }
            else if (minAtInt > maxAtInt)
            {
                if (_meanDirectionAtInt < minAtInt && _meanDirectionAtInt > maxAtInt)
                    AddError(full, ErrorCode.SurfaceMeanWindDirectionIsNotInInterval);
            }
        }

        /// <summary>
        /// Gusts need a variable or non-zero direction, a non-zero mean speed and a gust at least 5
        /// above it: 24010G15KT passes and 24010G14KT fails.
        /// </summary>
        private static void CheckWindSpeedVariations()
        {
            if (_speedVariations.Length != 0)
            {
                if ((_variableDirection || _meanDirectionAtInt > 0)
                    && (_meanSpeedAtInt > 0 && _speedVariationsAtInt >= _meanSpeedAtInt + 5))
                    return;
                AddError("G" + _speedVariations, ErrorCode.SurfaceWindIncorrectSpeedVariationsValue);
            }
            if (_directionVariations == null) return;
            // With a variation range present, a mean speed below 2 is an error.
            if (_meanSpeedAtInt < 2) AddError(_meanSpeed, ErrorCode.SurfaceWindIncorrectSpeedValueWithDirectionVariations);
        }

        /// <summary>
        /// Passes for speeds under 50 without the high-speed marker, or for exactly 49 with it. Any
        /// speed of 50 or more fails, and so does the marker with any speed other than 49.
        /// </summary>
        private static void CheckHighSpeedValue()
        {
            if (_meanSpeedAtInt < 50 && !_descriptorOfBigSpeed) return;
            if (_meanSpeedAtInt == 49 && _descriptorOfBigSpeed) return;
            var type = _speedVariations.Length != 0 ? "G" : _speedUnit;
            AddError(_meanSpeed + type, ErrorCode.SurfaceWindIncorrectSpeedValueWithHighSpeedDescriptor);
        }

        private static void AddError(string text, ErrorCode code)
        {
            var index = _parserResult.RawMessage.CalculateIndex(_groupString, text);
            throw new ParserStopException(new ErrorInfo(text, index, code));
        }
    }
}
