/*
 * Holds the vertical extent of a phenomenon as a descriptor plus an upper and a lower layer. Both
 * layers are created up front, and IsNullLength starts as true until something sets it.
 */
using System.ComponentModel;
using SigmetAirmet.Extensions;

namespace SigmetAirmet.Entity
{
    public class VerticalLength
    {
        public bool IsNullLength { get; set; } = true;

        public Descriptor GroupDescriptor { get; set; }

        public Layer UpLayer { get; set; } = new Layer();

        public Layer DownLayer { get; set; } = new Layer();

        public enum Descriptor
        {
            NULL,
            TOP_ABV,
            TOP_BLW,
            TOP,
            ABV
        }
    }

    public class Layer
    {
        public bool IsUnknownHeight { get; set; }

        public int HeightValue { get; set; }

        public Unit HeightUnit { get; set; }

        public bool IsBLW { get; set; }

        public bool IsSFC { get; set; }

        /// <summary>
        /// NULL means no unit; the Description attributes give Russian display names for flight
        /// level and metres.
        /// </summary>
        public enum Unit
        {
            NULL,
            [Description("Эшелон")]
            FL,

            [Description("Метры")]
            M
        }
    }
}
