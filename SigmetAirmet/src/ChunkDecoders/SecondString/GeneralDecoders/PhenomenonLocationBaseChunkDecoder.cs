/*
 * Shared helpers for phenomenon-location decoders; this base has no pattern and sets nothing
 * itself. Subclasses match pieces of the unparsed remainder with ParseRegex and turn chosen groups
 * into Coordinate objects on DecodedInfo.Location. A coordinate can go straight onto the location,
 * under a new Direction, or onto the latest Direction. Because ParseRegex consumes what it
 * matches, each later pattern sees only what is left. CheckRemainMsgBeforeLocalGroup reports text
 * skipped in front of a match.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using AbstractParser;
using AbstractParser.ChunkDecoder;
using AbstractParser.Extensions;
using SigmetAirmet.ChunkDecoders.Base;
using SigmetAirmet.ChunkDecoders.SecondString.SigmetDecoders;
using SigmetAirmet.Entity;
using SigmetAirmet.Extensions;
using SigmetAirmet.Utils;

namespace SigmetAirmet.ChunkDecoders.SecondString.GeneralDecoders
{
    public class PhenomenonLocationBaseChunkDecoder : SigmetAirmetChunkDecoder
    {
        protected PhenomenonLocation.LocationType TypeOfRegexGroup = PhenomenonLocation.LocationType.Null;

        public PhenomenonLocationBaseChunkDecoder()
            : base(
                false,
                ErrorCode.SigmetAirmetPhenomenonLocationNotFound,
                new SigmetVerticalLengthChunkDecoder())
        {
        }

        protected override string GetBodyRegexString() => null;

        protected override SigmetAirmetChunkDecoder SetValues() => this;

        protected List<Group> ParseRegex(string regex)
        {
            var regexSequence = new Regex(regex);
            // Matches against RemainMsg, not the raw message. A count above one is treated as a
            // match: group 0's text is removed once from RemainMsg and copied into RemainMessage,
            // so repeated calls walk through the location text piece by piece.
            var groupTokens = regexSequence.Match(Result.DecodedInfo.RemainMsg).Groups.Cast<Group>().ToList();

            if (groupTokens.Count > 1)
            {
                Result.DecodedInfo.RemainMsg = 
                    Result.DecodedInfo.RemainMsg.ReplaceFirst(groupTokens[0].Value, string.Empty);
                
                RemainMessage = Result.DecodedInfo.RemainMsg;
            }

            return groupTokens;
        }

        protected void SetCoordinatesOfGroup(IReadOnlyList<Group> groupTokens, int[] listOfCoordinateIndexes)
        {
            var locationOfPhenomenon = Result.DecodedInfo.Location;

            SetCoordinates(
                listOfCoordinateIndexes, 
                locationOfPhenomenon.Coordinates, 
                groupTokens);
        }

        /// <summary>
        /// Appends a new Direction even when no coordinate passes the emptiness filter, which
        /// leaves its Coordinates list empty.
        /// </summary>
        protected void SetCoordinatesOfDirectionFirstGroup(IReadOnlyList<Group> groupTokens, int indexOfDirection, int[] listOfCoordinateIndexes)
        {
            var coordinates = new List<Coordinate>();

            SetCoordinates(listOfCoordinateIndexes, coordinates, groupTokens);
            
            var direction = new Direction { PointDirection = groupTokens[indexOfDirection].Value, Coordinates = coordinates };
            
            Result.DecodedInfo.Location.Directions.Add(direction);
        }

        /// <summary>
        /// Needs an earlier SetCoordinatesOfDirectionFirstGroup call; if no Direction exists yet,
        /// the coordinate is dropped.
        /// </summary>
        protected void SetCoordinatesOfDirectionNextGroup(IReadOnlyList<Group> groupTokens, int[] listOfCoordinateIndexes)
        {
            var lastDirection = Result.DecodedInfo.Location.Directions.LastOrDefault();

            if (lastDirection == null)
                return;

            var coordinates = lastDirection.Coordinates;
            
            SetCoordinates(listOfCoordinateIndexes, coordinates, groupTokens);
        }

        protected void SetCoordinatesOfAprx(IReadOnlyList<Group> groupTokens)
        {
            var locationOfPhenomenon = Result.DecodedInfo.Location;

            locationOfPhenomenon.SetProperty("LimitLine", groupTokens[6].Value);
            
            // Fixed positions in the subclass pattern: whole coordinate, N value, E/W letter,
            // longitude value. Group 6 holds the limit line.
            int[] listOfCoordinateIndexes = { 11, 13, 16, 17 };

            SetCoordinates(listOfCoordinateIndexes, locationOfPhenomenon.Coordinates, groupTokens);
        }

        /// <summary>
        /// indexes must hold four positions in that same order. Each call adds at most one
        /// Coordinate, and a letter other than E or W leaves both longitude fields unset.
        /// </summary>
        private void SetCoordinates(
            IReadOnlyList<int> indexes,
            ICollection<Coordinate> coordinates,
            IReadOnlyList<Group> groupTokens)
        {
            var coordinate = new Coordinate();

            var i0 = indexes[0];
            var i1 = indexes[1];
            var i2 = indexes[2];
            var i3 = indexes[3];
            
            coordinate.SetProperty("FullGroup", groupTokens[i0].Value);
            coordinate.SetProperty("NValue", groupTokens[i1].Value);
           
            switch (groupTokens[i2].Value)
            {
                case "E":
                    coordinate.SetProperty("EValue", groupTokens[i3].Value);
                    break;
                case "W":
                    coordinate.SetProperty("WValue", groupTokens[i3].Value);
                    break;
            }

            SetNotNullCoordinates(coordinate, coordinates);
        }

        private static void SetNotNullCoordinates(Coordinate coordinate, ICollection<Coordinate> coordinates)
        {
            // Skips coordinates where nothing was captured. It relies on NValue, EValue and WValue
            // being non-null strings, since Length is read directly.
            if (coordinate.NValue.Length > 0 || coordinate.EValue.Length > 0 || coordinate.WValue.Length > 0)
                coordinates.Add(coordinate);
        }

        /// <summary>
        /// This static method reaches Result, so Result is static state shared by every decoder.
        /// Group 1 is taken as leftover text in front of the located group, and a count of 1 means
        /// the pattern did not match.
        /// </summary>
        protected static void CheckRemainMsgBeforeLocalGroup(List<Group> groupToken)
        {
            if (groupToken.Count is 1)
                return;

            // A pending error from an earlier decoder is resolved here and then cleared. If there
            // is leftover text, the error is re-coded through SigmetAirmetErrorsAccordance and
            // placed at that text; the new code is the Key whose Value equals the pending code.
            // Otherwise the pending code itself is recorded with empty text at index 0.
            if (Result.LastErrorInfo != null)
            {
                var errorSetCorrespondenceKey = Constants.SigmetAirmetErrorsAccordance.FirstOrDefault(e =>
                    e.Value == Result.LastErrorInfo.Code);

                if (groupToken[1].Value.Trim().Length > 0)
                {
                    var errorMessage = errorSetCorrespondenceKey.Key;

                    var index = Result.RawMessage.CalculateIndex(groupToken[0].Value, groupToken[1].Value);

                    Result.Errors.Add(new ErrorInfo(groupToken[1].Value, index, errorMessage));
                }
                else
                    Result.Errors.Add(new ErrorInfo(string.Empty, 0, Result.LastErrorInfo.Code));

                Result.LastErrorInfo = null;
            }
            else
            {
                // With no pending error, whitespace-only leftover is ignored and anything else is
                // reported as an invalid location format.
                if (groupToken[1].Value.Trim().Length == 0)
                    return;

                var index = Result.RawMessage.CalculateIndex(groupToken[0].Value, groupToken[1].Value);

                Result.Errors.Add(new ErrorInfo(
                    groupToken[1].Value,
                    index,
                    ErrorCode.SigmetAirmetPhenomenonLocationInvalidFormat));
            }
        }
    }
}
