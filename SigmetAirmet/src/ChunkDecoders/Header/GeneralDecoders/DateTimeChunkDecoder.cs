/*
 * Reads the day-hour-minute group that must come right after a leading space, newline or carriage
 * return in the remaining text. It stores both a parsed DateTime and the raw digits, then hands on
 * to IndexOVDChunkDecoder. A wrong length or an unparseable value is recorded as an error rather
 * than thrown.
 */
using AbstractParser;
using AbstractParser.ChunkDecoder;
using AbstractParser.Extensions;
using SigmetAirmet.ChunkDecoders.Base;
using SigmetAirmet.Entity;
using System;
using static AbstractParser.ErrorCode;

namespace SigmetAirmet.ChunkDecoders.Header.GeneralDecoders
{
    public class DateTimeChunkDecoder : SigmetAirmetChunkDecoder
    {
        private const string DateTimeRegexPattern = @"([0-9]{1,})";
        private const string DateFormat = "ddHHmm";

        private const int IndexOfDatetime = 2;

        public DateTimeChunkDecoder() : base(true, SigmetAirmetDatetimeNotFound, new FirstString.General.IndexOVDChunkDecoder()) { }

        protected override string GetBodyRegexString()
        {
            return $@"^( |\n|\r){DateTimeRegexPattern}";
        }

        protected override SigmetAirmetChunkDecoder SetValues()
        {
            if (!IsCorrectInputValues())
            {
                return this;
            }

            // If parsing fails, DateTime becomes null but Time still gets the raw digits: "321200"
            // adds an invalid-datetime error and leaves Time as "321200".
            Result.DecodedInfo.DateTime = ParseDateTime();
            Result.DecodedInfo.Time = Groups[IndexOfDatetime].Value;

            return this;
        }

        private bool IsCorrectInputValues()
        {
            // An empty capture means nothing was read, and it is not reported here.
            if (Groups[IndexOfDatetime].Value.Length == 0)
                return false;

            // Any length but six, e.g. "1512" or "1512300", is reported as a format error and
            // parsing is skipped.
            if (Groups[IndexOfDatetime].Value.Length != 6)
            {
                AddError(Groups[IndexOfDatetime].Value, SigmetAirmetInvalidDatetimeFormat);
                return false;
            }

            return true;
        }

        private DateTime? ParseDateTime()
        {
            try
            {
                // Parsed with ddHHmm and the invariant culture, so "151230" is day 15 at 12:30,
                // and a day, hour or minute out of range throws FormatException.
                return DateTime.ParseExact(Groups[IndexOfDatetime].Value, DateFormat, System.Globalization.CultureInfo.InvariantCulture);
            }
            catch (FormatException)
            {
                AddError(Groups[IndexOfDatetime].Value, SigmetAirmetInvalidDatetime);
            }

            return null;
        }

        private void AddError(string text, ErrorCode code)
        {
            var indexError = StringExtensions.CalculateIndex(Result.RawMessage, Groups[0].Value, text);
            Result.Errors.Add(new ErrorInfo(text, indexError, code));
        }
    }
}
