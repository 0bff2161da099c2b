/*
 * Reads a group that starts with '7' into a two-character visibility code and a three-character
 * duration, both kept as strings. It renders the visibility through a code table looked up by
 * string.
 */
using System;

namespace Meteo.Application.PhenomenAdditionalGroups
{
    public class Group7VisibilityDistance : IWarepAdditionalGroupParser
    {
        public string VisibilityDistance { get; set; }
        public string Duration { get; set; }
        public bool ParseSuccess { get; set; }
        public string OriginalText { get; set; }

        /// <summary>
        /// The layout is "7VVDDD", so "705012" gives VisibilityDistance "05" and Duration "012".
        /// Keeping them as strings preserves leading zeros and slashes exactly as received. A text
        /// shorter than six characters leaves Duration unchanged, which is null on a fresh
        /// instance.
        /// </summary>
        public void Parse(string text)
        {
            OriginalText = text;
            ParseSuccess = false;
            if (!text.StartsWith("7"))
            {
                return;
            }

            try
            {
                var strVisibilityDistance = text.Substring(1, 2);
                VisibilityDistance = strVisibilityDistance;
            }
            catch (Exception)
            {
            }

            try
            {
                var strDuration = text.Substring(3, 3);
                Duration = strDuration;
            }
            catch (Exception)
            {
            }
            ParseSuccess = true;
        }

        public string ConvertToText()
        {
            var visibilityDistanceCodeTable4377 = WarepCodeTables.CodeTable<WarepCodeTables.VisibilityDistanceCodeTable4377>.CreateInstance();
            var visibilityDistance = visibilityDistanceCodeTable4377.GetValueByString(VisibilityDistance);
            // Duration is printed raw, so "012" shows its leading zero, and a null Duration prints
            // as nothing.
            var res = "МДВ (по " + visibilityDistanceCodeTable4377.CodeTableName + "): " + visibilityDistance + " км; продолжительность: " + Duration + " ч.";
            return res;
        }
    }
}
