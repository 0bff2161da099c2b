/*
 * Finds the first six-digit group followed by Z in the remaining METAR text and turns it into
 * Result.DateTime as day, hour and minute. If no group is found, a not-found error is recorded
 * unless an earlier error is already set. A group with impossible values stops parsing through
 * ParserStopException.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;
using AbstractParser;
using AbstractParser.Extensions;
using Metar.ChunkDecoder.Abstract;

namespace Metar.ChunkDecoder
{
    public sealed class DatetimeChunkDecoder : MetarChunkDecoder
    {
        private const string DateFormat = "ddHHmm";
        private const int IndexOfDatetime = 3;
        public override string GetRegex()
        {
            // Group 3 holds the six digits, and group 1 lazily absorbs any text before the
            // separator, so ' 121530Z' yields 121530.
            return "^([\\s\\S]*?)?( |\\n|\\r)([0-9]{6})Z";
        }
        public override void Parse(string remainingMetar)
        {
            List<Group> groupTokens = Consume(remainingMetar);
            
            if (groupTokens.Count == 1)
            {
                // An existing error is kept rather than replaced by this one.
                if (Result.LastErrorInfo != null)
                {
                    return;
                }
                Result.LastErrorInfo = new LastErrorInfo(ErrorCode.MetarDateTimeNotFound, true);
                return;
            }
            
            CheckRemainMsgBeforeGroup(groupTokens, ErrorCode.MetarDateTimeInvalid);
            Result.DateTime = ParseDateTime(groupTokens, remainingMetar);
        }
        private DateTime? ParseDateTime(IReadOnlyList<Group> found, string groupString)
        {
            try
            {
                // ParseExact with ddHHmm rejects out-of-range fields: 121575 fails on minute 75
                // and goes to the catch.
                return DateTime.ParseExact(found[IndexOfDatetime].Value.Trim(), DateFormat, CultureInfo.InvariantCulture,
                    DateTimeStyles.None);
            }
            catch (FormatException)
            {
                int exceptionIndex = Result.RawMessage.CalculateIndex(groupString, found[IndexOfDatetime].Value);
                throw new ParserStopException(new ErrorInfo(found[IndexOfDatetime].Value, exceptionIndex,
                    ErrorCode.MetarDateTimeInvalid));
            }
        }
    }
}
