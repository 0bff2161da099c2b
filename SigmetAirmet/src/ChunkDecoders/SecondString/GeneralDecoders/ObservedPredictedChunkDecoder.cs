/*
 * Decodes the OBS or FCST status group and its optional "AT hhmmZ" time, and stores the
 * descriptor. When a time is present, it checks in order that the time has four digits, a Z suffix
 * and a valid HHmm clock value. The first failed check records one error at the offending text and
 * leaves the time unset. A time that passes is stored as ObservationTime for OBS or as
 * ForecastPeriod for FCST. SigmetPhenomenonLocationChunkDecoder follows.
 */
using System;
using System.Globalization;
using AbstractParser;
using AbstractParser.ChunkDecoder;
using AbstractParser.Extensions;
using SigmetAirmet.ChunkDecoders.Base;
using SigmetAirmet.ChunkDecoders.SecondString.SigmetDecoders;
using SigmetAirmet.Extensions;

namespace SigmetAirmet.ChunkDecoders.SecondString.GeneralDecoders
{
    public class ObservedPredictedChunkDecoder : SigmetAirmetChunkDecoder
    {
        private const string DescriptorRegexPattern = @"(OBS|FCST)";
        private const string DigitsRegexPattern = @"([0-9]{1,})";
        private const string WordsRegexPattern = @"([A-Z]{1,})";
        /// <summary>
        /// The whole suffix is optional, any number of digits is accepted and the letter run is
        /// optional. So forms like "AT 120Z" or "AT 1200" still match and are rejected later with
        /// an error, instead of failing the match.
        /// </summary>
        private static readonly string TimeRegexPattern =
            "(" + Delimiter + "AT" + Delimiter + DigitsRegexPattern + WordsRegexPattern + @"?)?";
        private const string DateFormat = "HHmm";

        /// <summary>
        /// These indexes assume each Delimiter adds one capture group: 4 is the whole status group,
        /// 5 is OBS/FCST, 6 is the AT part, 9 the digits and 10 the letters. For "FCST AT 1200Z"
        /// that gives 5=FCST, 9=1200, 10=Z.
        /// </summary>
        private const int IndexOfFullGroup = 4;
        private const int IndexOfStatusDescriptor = 5;
        private const int IndexOfDateTimeGroup = 6;
        private const int IndexOfTime = 9;
        private const int IndexOfTimeDescriptor = 10;

        public ObservedPredictedChunkDecoder()
            : base(
                true,
                ErrorCode.SigmetAirmetObservedPredictedNotFound,
                new SigmetPhenomenonLocationChunkDecoder())
        {
        }

        protected override string GetBodyRegexString()
            => "^((.|\\n)*?)" + Delimiter + "(" + DescriptorRegexPattern + TimeRegexPattern + ")";

        protected override SigmetAirmetChunkDecoder SetValues()
        {
            var decoded = Result.DecodedInfo;
            
            decoded.SetProperty("ObservedPredicted", Groups[IndexOfStatusDescriptor].Value);

            // Without an AT part only the descriptor is kept, and no error is raised.
            if (string.IsNullOrEmpty(Groups[IndexOfDateTimeGroup].Value))
                return this;

            if (!IsCorrectInputValues())
                return this;

            var time = Groups[IndexOfTime].Value;

            // Reads back the value SetProperty just stored, so the branch follows the matched
            // descriptor.
            if (decoded.ObservedPredicted == "OBS")
                decoded.ObservationTime = time;
            else
                decoded.ForecastPeriod = time;

            return this;
        }

        private bool IsCorrectInputValues()
        {
            if (Groups[IndexOfDateTimeGroup].Value.Length is 0)
                return false;

            if (Groups[IndexOfTime].Value.Length is not 4)
            {
                AddError(Groups[IndexOfTime].Value, ErrorCode.SigmetAirmetFcstObsInvalidDatetimeFormat);

                return false;
            }

            if (Groups[IndexOfTimeDescriptor].Value != "Z")
            {
                AddError(Groups[IndexOfDateTimeGroup].Value, ErrorCode.SigmetAirmetFcstObsInvalidDatetimeFormat);

                return false;
            }

            return ParseDateTime();
        }

        private bool ParseDateTime()
        {
            try
            {
                // The parsed value is discarded; the call only tests that the time is a real clock
                // reading, so "2560" adds an error while "2359" passes.
                DateTime.ParseExact(
                    Groups[IndexOfTime].Value.Trim(),
                    DateFormat,
                    CultureInfo.InvariantCulture,
                    DateTimeStyles.None);

                return true;
            }
            catch (FormatException)
            {
                AddError(Groups[IndexOfTime].Value, ErrorCode.SigmetAirmetFcstObsInvalidDatetimeFormat);
                return false;
            }
        }

        private void AddError(string text, ErrorCode code)
        {
            var index = Result.RawMessage.CalculateIndex(Groups[IndexOfFullGroup].Value, text);

            Result.Errors.Add(new ErrorInfo(text, index, code));
        }
    }
}
