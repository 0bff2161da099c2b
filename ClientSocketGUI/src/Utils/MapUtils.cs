namespace ClientSocketGUI.Utils
{
    using System;
    using DevExpress.Utils.Extensions;
    using DevExpress.XtraMap;

    /// <summary>
    /// The map utils.
    /// </summary>
    public static class MapUtils
    {
        /// <summary>
        /// The get longitude coordinate.
        /// </summary>
        /// <param name="longitudeText">
        /// The longitude text.
        /// </param>
        /// <param name="latitudeText">
        /// The latitude text.
        /// </param>
        /// <returns>
        /// The <see cref="Coordinate Point"/>.
        /// </returns>
        public static string GetCoordinateText(string longitudeText, string latitudeText)
        {
            // Latitude comes first, then a space, then longitude, e.g. "N5545 E03730".
            return string.Concat(latitudeText, " ", longitudeText);
        }

        /// <summary>
        /// The get longitude coordinate.
        /// </summary>
        /// <param name="longitude">
        /// The longitude.
        /// </param>
        /// <returns>
        /// The <see cref="Coordinate Point"/>.
        /// </returns>
        public static string GetLongitudeCoordinateText(double longitude)
        {
            FormatCoordinate(longitude, out int degrees, out int minutes);

            // Above 180 degrees the fixed "N18000" is returned; otherwise E, three-digit degrees
            // and two-digit minutes, so 37.5 gives "E03730".
            return degrees > 180 ? "N18000" : $"E{degrees:000}{minutes:00}";
        }

        /// <summary>
        /// The get latitude coordinate.
        /// </summary>
        /// <param name="latitude">
        /// The latitude.
        /// </param>
        /// <returns>
        /// The <see cref="Coordinate Point"/>.
        /// </returns>
        public static string GetLatitudeCoordinateText(double latitude)
        {
            FormatCoordinate(latitude, out int degrees, out int minutes);

            // Two-digit degrees and two-digit minutes, so 55.75 gives "N5545".
            return $"N{degrees:00}{minutes:00}";
        }

        /// <summary>
        /// Разделение координат на градусы и минуты.
        /// </summary>
        /// <param name="coordinate">
        /// The coordinate.
        /// </param>
        /// <param name="degrees">
        /// The degrees.
        /// </param>
        /// <param name="minutes">
        /// The minutes.
        /// </param>
        private static void FormatCoordinate(double coordinate, out int degrees, out int minutes)
        {
            // The value is rounded to whole seconds first, so 55.999999 gives 56 degrees 0 minutes
            // instead of 55 degrees 59 minutes.
            var second = Math.Round(coordinate * 3600);
            degrees = (int)second / 3600;

            // Leftover seconds are dropped, so 37.5083 (135030 s) gives 37 degrees 30 minutes. Abs
            // keeps minutes non-negative for negative input.
            minutes = (int)Math.Abs(second % 3600) / 60;
        }

        /// <summary>
        /// The remove previous path if exist.
        /// </summary>
        /// <param name="mapPathItem">The map path item.</param>
        public static void RemovePreviousPathIfExist(MapItem mapPathItem)
        {
            ((MapItemStorage)((VectorItemsLayer)mapPathItem.Layer).Data).Items.Remove(x => x != mapPathItem);
        }
    }
}
