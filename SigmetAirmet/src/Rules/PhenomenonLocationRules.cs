/*
 * Validates the phenomenon location of a decoded SIGMET or AIRMET and appends an error for each
 * failure without stopping the parse. Checks cover the WI form, point counts for WI, line and APRX
 * locations, the AND separator between directions, latitude and longitude format and range, which
 * side of a direction each point lies on, and whether a WI polygon closes. The entry point stores
 * the result and group text in static fields that every check and AddError read. Locations flagged
 * TC or entire skip all checks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AbstractParser;
using AbstractParser.Extensions;
using SigmetAirmet.Entity;
using SigmetAirmet.ParserResult;

namespace SigmetAirmet.Rules
{
    public static class PhenomenonLocationRules
    {
        /// <summary>
        /// Shared with every check and replaced on each call to AllPhenomenonLocationRules.
        /// </summary>
        private static SigmetAirmetResultParser _parserResult;
        private static string _groupString = string.Empty;

        public static void AllPhenomenonLocationRules(SigmetAirmetResultParser parserResult, string groupString)
        {
            if (parserResult.DecodedInfo.Location.IsTC || parserResult.DecodedInfo.Location.IsEntire) return;
            _parserResult = parserResult;
            _groupString = groupString;
            CheckFormatOfWiGroup();
            CheckCountOfWiPoints();
            CheckCountOfLinePoints();
            CheckCountOfAprxPoints();
            CheckSeparatorBetweenGroups();
            CheckFormatOfCoordinates();
            CheckValueOfCoordinates();
            CheckPointOfDirection();
            CheckIdentityFirstAndLastPoint();
        }

        private static void CheckFormatOfWiGroup()
        {
            // More than one point in a plain coordinate location is reported as a missing WI.
            if (_parserResult.DecodedInfo.Location.Type == PhenomenonLocation.LocationType.Coordinate &&
                _parserResult.DecodedInfo.Location.Coordinates.Count > 1) AddError(_groupString, ErrorCode.SigmetAirmetPhenomenonLocationWiNotFound);
        }

        private static void CheckFormatOfCoordinates()
        {
            var location = _parserResult.DecodedInfo.Location;
            CheckCoordinateFormat(location.Coordinates);
            // Points listed under each direction group are checked the same way as the main list.
            foreach (var direction in location.Directions) CheckCoordinateFormat(direction.Coordinates);
        }

        private static void CheckSeparatorBetweenGroups()
        {
            // The AND test looks at the whole group text once, not between each pair of
            // directions.
            if (_parserResult.DecodedInfo.Location.Directions.Count > 1 &&
                !_groupString.Contains("AND")) AddError(_groupString, ErrorCode.SigmetAirmetPhenomenonLocationAndNotFound);
        }

        private static void CheckValueOfCoordinates()
        {
            var location = _parserResult.DecodedInfo.Location;
            CheckCoordinateValue(location.Coordinates);
            foreach (var direction in location.Directions) CheckCoordinateValue(direction.Coordinates);
        }

        private static void CheckCountOfWiPoints()
        {
            var coordinates = _parserResult.DecodedInfo.Location.Coordinates;
            // A WI polygon needs at least four points, so three points plus the closing point
            // fail, and so does "WI N E", which the AIRMET pattern takes with no point at all.
            if (coordinates.Count >= 4 ||
                !_parserResult.DecodedInfo.Location.IsWI) return;
            // With no points the error falls back to the trimmed group text.
            AddError(coordinates.LastOrDefault()?.FullGroup ?? _groupString.Trim(), ErrorCode.SigmetAirmetPhenomenonLocationSmallAmountOfPoints);
        }

        private static void CheckCountOfLinePoints()
        {
            // Each direction of a line location needs 2 to 4 points; one with 1 or 5 points adds a
            // single error for the whole location.
            if (_parserResult.DecodedInfo.Location.Directions.Count == 0 ||
                _parserResult.DecodedInfo.Location.Type !=
                PhenomenonLocation.LocationType.DirectionWithLine) return;
            if (_parserResult.DecodedInfo.Location.Directions.Any(direction =>
                direction.Coordinates.Count > 4 ||
                direction.Coordinates.Count < 2))
                AddError(_parserResult.DecodedInfo.Location.FullGroup, ErrorCode.SigmetAirmetPhenomenonLocationWithLineIncorrectAmountOfPoints);
        }

        private static void CheckCountOfAprxPoints()
        {
            if (_parserResult.DecodedInfo.Location.Coordinates.Count == 0) return;
            var coordinates = _parserResult.DecodedInfo.Location.Coordinates;
            // APRX allows at most 4 points; 5 or more add one error at the last point, and an
            // empty list returns above.
            if (coordinates.Count < 5 ||
                !_parserResult.DecodedInfo.Location.IsAPRX) return;
            AddError(coordinates.LastOrDefault()?.FullGroup, ErrorCode.SigmetAirmetPhenomenonLocationBigAmountOfPoints);
        }

        private static void CheckPointOfDirection()
        {
            var location = _parserResult.DecodedInfo.Location;
            // Only directions without a line are tested; directions other than N, S, E and W are
            // ignored.
            if (location.Type != PhenomenonLocation.LocationType.DirectionWithoutLine) return;
            foreach (var position in location.Directions)
                switch (position.PointDirection)
                {
                    case "N":
                    case "S":
                        CheckVerticalDirectionOfCoordinatesOnCorrectValue(position);
                        break;
                    case "E":
                    case "W":
                        CheckGorizontalDirectionOfCoordinatesOnCorrectValue(position);
                        break;
                }
        }

        private static void CheckVerticalDirectionOfCoordinatesOnCorrectValue(Direction direction)
        {
            // A point with a longitude but no latitude cannot bound a north or south direction.
            foreach (var coordinate in direction.Coordinates.Where(coordinate =>
                (coordinate.EValue.Length > 0 || coordinate.WValue.Length > 0) &&
                coordinate.NValue.Length == 0)) AddError(coordinate.FullGroup, ErrorCode.SigmetAirmetPhenomenonLocationIncorrectDirectionWithCoordinate);
        }

        private static void CheckGorizontalDirectionOfCoordinatesOnCorrectValue(Direction direction)
        {
            // A point with a latitude but no longitude cannot bound an east or west direction.
            foreach (var coordinate in direction.Coordinates.Where(coordinate =>
                coordinate.NValue.Length > 0 && coordinate.EValue.Length == 0 &&
                coordinate.WValue.Length == 0)) AddError(coordinate.FullGroup, ErrorCode.SigmetAirmetPhenomenonLocationIncorrectDirectionWithCoordinate);
        }

        private static void CheckIdentityFirstAndLastPoint()
        {
            var coordinates = _parserResult.DecodedInfo.Location.Coordinates;
            // The AIRMET pattern also takes "WI N E", which gives no coordinate to compare.
            if (!_parserResult.DecodedInfo.Location.IsWI || coordinates.Count == 0) return;
            var first = coordinates.First();
            var last = coordinates.Last();
            // Equals ignores spaces and line breaks in the group text, so the same point split
            // over lines still closes the polygon.
            if (first.Equals(last)) return;
            AddError(last.FullGroup, ErrorCode.SigmetAirmetPhenomenonLocationFirstAndLastPointIsNotEqual);
        }

        private static void CheckCoordinateFormat(IEnumerable<Coordinate> list)
        {
            foreach (var item in list)
            {
                var nValueLength = item.NValue.Length;
                var eValueLength = item.EValue.Length;

                // Any W longitude is reported as outside the region, whatever its value.
                if (item.WValue != string.Empty) AddError("W" + item.WValue, ErrorCode.SigmetAirmetPhenomenonLocationIncorrectRegionLongitude);
                // Latitude takes 2 digits (degrees) or 4 (degrees and minutes), and 0 means
                // absent; e.g. "N503" has 3 and fails.
                switch (nValueLength)
                {
                    case 0:
                    case 2:
                    case 4:
                        break;
                    default:
                        AddError("N" + item.NValue, ErrorCode.SigmetAirmetPhenomenonLocationIncorrectLatitudeValueFormat);
                        break;
                }

                // Longitude takes 3 or 5 digits, e.g. "E040" or "E04030"; 0 means absent.
                switch (eValueLength)
                {
                    case 0:
                    case 3:
                    case 5:
                        break;
                    default:
                        AddError("E" + item.EValue, ErrorCode.SigmetAirmetPhenomenonLocationIncorrectLongitudeValueFormat);
                        break;
                }
            }
        }

        private static void CheckCoordinateValue(IEnumerable<Coordinate> list)
        {
            foreach (var item in list)
            {
                var nValue = 0;
                var eValue = 0;
                // Up to 9 characters are read as an integer; longer values stay 0 and skip the
                // range tests.
                if (item.NValue.Length > 0 && item.NValue.Length < 10)
                    nValue = Convert.ToInt32(item.NValue);
                if (item.EValue.Length > 0 && item.EValue.Length < 10)
                    eValue = Convert.ToInt32(item.EValue);

                // In the 4- and 5-digit forms 9000 is 90 degrees 00 minutes and 18000 is 180
                // degrees 00 minutes; e.g. N9130 gives 9130 and an error.
                if (nValue > 9000) AddError("N" + item.NValue, ErrorCode.SigmetAirmetPhenomenonLocationIncorrectLatitudeValue);
                if (eValue > 18000) AddError("E" + item.EValue, ErrorCode.SigmetAirmetPhenomenonLocationIncorrectLongitudeValue);
            }
        }

        private static void AddError(string text, ErrorCode code)
        {
            // The error position comes from the text within the group; the parse goes on.
            var index = _parserResult.RawMessage.CalculateIndex(_groupString, text);
            _parserResult.Errors.Add(new ErrorInfo(text, index, code));
        }
    }
}
