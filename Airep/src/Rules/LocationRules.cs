/*
 * Validates the decoded position and adds errors without stopping. Latitude and longitude each get
 * a format check: exact length, degrees below a maximum, and minutes below 60. Only after that
 * passes does each get a check that the whole value lies within the FirKrsk bounds. The letters
 * between the two numbers must equal "E".
 */
using AbstractParser;
using AbstractParser.Extensions;
using AbstractParser.Rules;
using System.Linq;
using Airep.Entities;

namespace Airep.Rules
{
    public static class LocationRules
    {
        private const int MaxMinutes = 60;
        private const string EChar = "E";

        /// <summary>
        /// Latitude is DDMM: characters 0–1 are degrees and 2–3 are minutes.
        /// </summary>
        private const int LatitudeCorrectLength = 4;
        private const int LatitudeDegreesStartIndex = 0;
        private const int LatitudeDegreesLength = 2;
        private const int LatitudeMinutesStartIndex = 2;
        private const int LatitudeMinutesLength = 2;
        private const int LatitudeDegreesMax = 90;
        /// <summary>
        /// These are inclusive bounds on the whole DDMM value read as one integer.
        /// </summary>
        private const int FirKrskMinLatitude = 4956;
        private const int FirKrskMaxLatitude = 7800;

        /// <summary>
        /// Longitude is DDDMM: characters 0–2 are degrees and 3–4 are minutes, and a leading zero
        /// stays, as in "09250".
        /// </summary>
        private const int LongitudeCorrectLength = 5;
        private const int LongitudeDegreesStartIndex = 0;
        private const int LongitudeDegreesLength = 3;
        private const int LongitudeMinutesStartIndex = 3;
        private const int LongitudeMinutesLength = 2;
        private const int LongitudeDegreesMax = 180;
        /// <summary>
        /// These are inclusive bounds on the whole DDDMM value, so "09250" parses to 9250 and
        /// passes.
        /// </summary>
        private const int FirKrskMinLongitude = 7041;
        private const int FirKrskMaxLongitude = 11445;



        public static void AllRules(AirepParserResult result, string groupString)
        {
            LatitudeRule(result, groupString);

            // The region test parses the whole latitude. It runs only while no
            // AirepLatitudeInvalid error exists anywhere in the result, which also guarantees
            // four characters.
            if (result.Errors.Count(u => u.Code == ErrorCode.AirepLatitudeInvalid) == 0)
            {
                KrskFirLatitudeRule(result, groupString);
            }

            // A failure here does not block the longitude checks, because their guard looks only
            // for AirepLongitudeInvalid.
            WordRules.WordEqualRule(result, groupString, result.LocationModel.EChar, EChar, ErrorCode.AirepTimeWatchingInvalidE);

            LongitudeRule(result, groupString);

            // Same guard as for latitude: the full longitude is parsed only if no
            // AirepLongitudeInvalid error exists.
            if (result.Errors.Count(u => u.Code == ErrorCode.AirepLongitudeInvalid) == 0)
            {
                KrskFirLongitudeRule(result, groupString);
            }
        }

        private static void LatitudeRule(AirepParserResult result, string groupString)
        {
            var latitude = result.LocationModel.Latitude;

            // Computed before the length test so that both error paths share it.
            var errorIndex = result.RawMessage.CalculateIndex(groupString, latitude);

            if (latitude.Length != LatitudeCorrectLength)
            {
                result.Errors.Add(new ErrorInfo(latitude, errorIndex, ErrorCode.AirepLatitudeInvalid));
                return;
            }

            var degrees = int.Parse(latitude.Substring(LatitudeDegreesStartIndex, LatitudeDegreesLength));
            var minutes = int.Parse(latitude.Substring(LatitudeMinutesStartIndex, LatitudeMinutesLength));

            // Both limits are strict: "5630" (56, 30) passes, while "9000" and "5960" fail.
            if (degrees < LatitudeDegreesMax && minutes < MaxMinutes)
            {
                return;
            }

            result.Errors.Add(new ErrorInfo(latitude, errorIndex, ErrorCode.AirepLatitudeInvalid));
        }

        private static void KrskFirLatitudeRule(AirepParserResult result, string groupString)
        {
            var latitude = result.LocationModel.Latitude;
            var latitudeInt = int.Parse(result.LocationModel.Latitude);

            // For example, "4955" adds AirepLatitudeKrskFirInvalid, while "5630" and "7800" pass.
            if (latitudeInt >= FirKrskMinLatitude
                && latitudeInt <= FirKrskMaxLatitude)
            {
                return;
            }

            var errorIndex = result.RawMessage.CalculateIndex(groupString, latitude);

            result.Errors.Add(new ErrorInfo(latitude, errorIndex, ErrorCode.AirepLatitudeKrskFirInvalid));
        }

        private static void LongitudeRule(AirepParserResult result, string groupString)
        {
            var longitude = result.LocationModel.Longitude;

            var errorIndex = result.RawMessage.CalculateIndex(groupString, longitude);

            if (longitude.Length != LongitudeCorrectLength)
            {
                result.Errors.Add(new ErrorInfo(longitude, errorIndex, ErrorCode.AirepLongitudeInvalid));
                return;
            }

            var degrees = int.Parse(longitude.Substring(LongitudeDegreesStartIndex, LongitudeDegreesLength));
            var minutes = int.Parse(longitude.Substring(LongitudeMinutesStartIndex, LongitudeMinutesLength));

            // For example, "09250" (92, 50) passes, while "18000" and "09260" fail.
            if (degrees < LongitudeDegreesMax && minutes < MaxMinutes)
            {
                return;
            }

            result.Errors.Add(new ErrorInfo(longitude, errorIndex, ErrorCode.AirepLongitudeInvalid));
        }

        private static void KrskFirLongitudeRule(AirepParserResult result, string groupString)
        {
            var longitude = result.LocationModel.Longitude;
            var longitudeInt = int.Parse(result.LocationModel.Longitude);

            // For example, "07040" reads as 7040 and fails, while "11445" passes.
            if (longitudeInt >= FirKrskMinLongitude
                && longitudeInt <= FirKrskMaxLongitude)
            {
                return;
            }

            var errorIndex = result.RawMessage.CalculateIndex(groupString, longitude);

            result.Errors.Add(new ErrorInfo(longitude, errorIndex, ErrorCode.AirepLongitudeKrskFirInvalid));
        }
    }
}
