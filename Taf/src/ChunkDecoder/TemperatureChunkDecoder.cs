/*
 * Reads maximum and minimum temperature groups, such as TX25/1514Z or TNM02/1606Z, into
 * Result.MaximumTemperature and Result.MinimumTemperature. StartParse consumes the first group and
 * leaves the text alone if it lies behind a change keyword. It then keeps consuming groups only
 * while nothing but a separator lies between them. More than two such groups are all reported as
 * errors; otherwise each is stored, and a second TX or TN after one is already set is reported
 * instead.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using AbstractParser;
using AbstractParser.Extensions;
using Taf.ChunkDecoder.Base;
using Taf.Entity;
using static AbstractParser.ErrorCode;

namespace Taf.ChunkDecoder
{
    public sealed class TemperatureChunkDecoder : TafChunkDecoder
    {
        /// <summary>
        /// Group 1 is the skipped text, 2 the separator and 3 the whole group; 4 to 7 belong to the
        /// TX alternative and 8 to 11 to the TN one.
        /// </summary>
        private const int IndexOfMaxTemperatureValue = 5;
        private const int IndexOfMaxTemperatureDay = 6;
        private const int IndexOfMaxTemperatureHour = 7;
        private const int IndexOfMinTemperatureValue = 9;
        private const int IndexOfMinTemperatureDay = 10;
        private const int IndexOfMinTemperatureHour = 11;

        /// <summary>
        /// TNM02/1606Z gives value M02, day 16 and hour 06; M marks a value below zero.
        /// </summary>
        private const string MinTempRegexPattern =
            @"(TN(M?[0-9]{2})/([0-9]{2})([0-9]{2})Z)";

        private const string MaxTempRegexPattern =
            @"(TX(M?[0-9]{2})/([0-9]{2})([0-9]{2})Z)";

        protected override string GetRegex()
        {
            return @"^([\s\S]*?)?( |\n|\r)(" + MaxTempRegexPattern + "|" + MinTempRegexPattern + ")";
        }

        public override void Parse(string remainingTaf)
        {
            StartParse(remainingTaf, Result);
        }

        /// <summary>
        /// Each token matched only one of the TX or TN alternatives, so the value group of the
        /// other is empty and its branch is skipped.
        /// </summary>
        private void SetGroupValues(IReadOnlyList<Group> groupToken, TafParserResult parserResult)
        {
            if (groupToken[IndexOfMaxTemperatureValue].Value != string.Empty)
            {
                // A second TX is reported with the count-limit code and the stored one is kept.
                if (parserResult.MaximumTemperature != null)
                {
                    AddError(groupToken);
                    return;
                }

                var maxTemp = new Temperature()
                {
                    Type = "TX",
                    TemperatureValue = groupToken[IndexOfMaxTemperatureValue].Value,
                    Day = groupToken[IndexOfMaxTemperatureDay].Value,
                    Hour = groupToken[IndexOfMaxTemperatureHour].Value
                };

                parserResult.MaximumTemperature = maxTemp;
            }

            if (groupToken[IndexOfMinTemperatureValue].Value != string.Empty)
            {
                if (parserResult.MinimumTemperature != null)
                {
                    AddError(groupToken);
                    return;
                }

                var minTemp = new Temperature()
                {
                    Type = "TN",
                    TemperatureValue = groupToken[IndexOfMinTemperatureValue].Value,
                    Day = groupToken[IndexOfMinTemperatureDay].Value,
                    Hour = groupToken[IndexOfMinTemperatureHour].Value
                };

                parserResult.MinimumTemperature = minTemp;
            }
        }

        private void StartParse(string remainingTaf, TafParserResult parserResult)
        {
            var groupTokens = Consume(remainingTaf);

            // No match leaves both temperatures as they were.
            if (groupTokens.Count <= 1)
            {
                return;
            }

            // A group found only behind a change keyword belongs to that change group, so the
            // text is put back for it.
            if (Utils.Constants.TafExpectedValues.Any(str => groupTokens[1].Value.Contains(str)))
            {
                Result.RemainingTaf = remainingTaf;
                return;
            }

            CheckRemainMsgBeforeGroup(groupTokens, TafTemperatureInvalidFormat, remainingTaf);

            var extremeTemperatureGroups = new List<List<Group>>();

            // Each pass keeps the current match and consumes the next one from the text left
            // behind; a failed match leaves the text unchanged and ends the loop.
            while (groupTokens.Count > 1)
            {
                extremeTemperatureGroups.Add(groupTokens);
                var remaining = Result.RemainingTaf;
                groupTokens = Consume(remaining);
                if (groupTokens.Count > 1 && groupTokens[1].Value.Trim().Length > 0)
                {
                    // Only groups that follow one another are read; the rest stays for later.
                    Result.RemainingTaf = remaining;
                    break;
                }
            }

            // For TX, TN and TX in a row, all three are reported and none is stored.
            if (extremeTemperatureGroups.Count > 2)
            {
                AddErrorGroups(extremeTemperatureGroups);
                return;
            }

            // Up to two groups are stored in the order read, so a duplicate is caught by the check
            // in SetGroupValues.
            foreach (List<Group> token in extremeTemperatureGroups)
            {
                SetGroupValues(token, parserResult);
            }
        }

        private void AddErrorGroups(IEnumerable<List<Group>> groupTokens)
        {
            foreach (var groupToken in groupTokens)
            {
                AddError(groupToken);
            }
        }

        private void AddError(IReadOnlyList<Group> groupToken)
        {
            int countOfSpace = Result.RawMessage.CalculateIndex(Result.RawMessage, groupToken[3].Value);
            Result.Errors.Add(new ErrorInfo(groupToken[3].Value, countOfSpace, TafTemperatureGroupsCountLimit));
        }
    }
}
