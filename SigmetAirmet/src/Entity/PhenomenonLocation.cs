/*
 * Holds the decoded location of a phenomenon: its form, the matched text, its points and direction
 * clauses, and flags for the WI, APRX, TC and entire-FIR forms.
 */
using System.Collections.Generic;

namespace SigmetAirmet.Entity
{
    public class PhenomenonLocation
    {
        public string FullGroup { get; set; }

        public List<Direction> Directions { get; set; } = new List<Direction>();

        public List<Coordinate> Coordinates { get; set; } = new List<Coordinate>();

        public LocationType Type { get; set; } = LocationType.Null;

        public bool IsWI { get; set; }

        public bool IsAPRX { get; set; }

        public bool IsTC { get; set; }

        public bool IsEntire { get; set; }

        /// <summary>
        /// For the TC form this is the kilometre figure, such as 300 in "WI 300KM OF TC CENTRE".
        /// </summary>
        public int LimitLine { get; set; }

        /// <summary>
        /// SigmetPhenomenonLocationChunkDecoder tries these in declaration order and keeps the
        /// first match, so reordering changes which form wins; Null means no form matched and is
        /// never tried.
        /// </summary>
        public enum LocationType
        {
            Wi,
            DirectionWithLine,
            DirectionWithoutLine,
            Aprx,
            Coordinate,
            EntireFir,
            Tc,
            Null
        }
    }

    public class Direction
    {
        public string PointDirection { get; set; } = string.Empty;

        public List<Coordinate> Coordinates { get; set; } =
            new List<Coordinate>();
    }
}
