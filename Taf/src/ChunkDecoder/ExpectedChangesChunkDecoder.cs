/*
 * Decodes one expected-change block (PROB, TEMPO, BECMG or FM) per Parse call. The block header is
 * matched first. The text after it then goes through the shared wind, visibility, weather and
 * cloud decoders in turn, on a separate TafParserResult, until only whitespace is left. Their
 * errors and first queued rule are merged into Result, and the consumed text becomes FullGroup.
 * The period or FM time is resolved to dates, and the decoded values fill a new ExpectedChanges
 * appended to Result.ExpectedChangesInfo. Whatever the sub-decoders leave unread becomes
 * Result.RemainingTaf for the next call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using AbstractParser;
using Taf.ChunkDecoder.Base;
using Taf.Entity;
using Taf.Utils;
using Enums = AbstractParser.Enums;

namespace Taf.ChunkDecoder
{
    public class ExpectedChangesChunkDecoder : TafChunkDecoder
    {
        private const string ProbabilityRegexPattern = @"(PROB(\d{0,8}))";
        /// <summary>
        /// Besides the full keywords, the alternation also accepts shortened and partial forms of
        /// TEMPO and BECMG.
        /// </summary>
        private const string ChangesTypeRegexPattern = @"(TEMPO|TEMP|TEM|TE|TEPO|TEMO|EMPO|EMP|MPO|PO|BECMG|BECM|ECMG|BEC|ECM|CMG|BEMG|BE|MG)";
        /// <summary>
        /// A lazy separator run, then "ddhh/ddhh"; for example, " 1212/1214" gives the groups
        /// "1212" and "1214".
        /// </summary>
        private const string PeriodOfChangesRegexPattern = @"(( |\n|\r|\r\n|\r\r\n)+?([0-9]{4})/([0-9]{4}))";
        private const string DatetimeOfChangesRegexPattern = @"([0-9]{6})";

        /// <summary>
        /// Group 3 is the whole change keyword with its period or FM time; group 8 holds the
        /// probability digits.
        /// </summary>
        private const int IndexOfFullGroup = 3;
        private const int IndexOfProbabilityValue = 8;
        /// <summary>
        /// Group 10 holds the keyword only when it follows PROB; without PROB the keyword sits in
        /// group 11, and SetChangesType reads it through group 5.
        /// </summary>
        private const int IndexOfChangesTypeValue = 10;
        private const int IndexPeriodOfChangesFromValue = 14;
        private const int IndexPeriodOfChangesToValue = 15;
        private const int IndexFMDatetimeOfChangesToValue = 17;
        private const string DateFormat = "ddHHmm";
        /// <summary>
        /// The list is static, so one set of decoder instances serves every call; Parse therefore
        /// reassigns Type and Result before each use and clears Rules after it.
        /// </summary>
        private static readonly List<TafChunkDecoder> DecodersForChanges = new List<TafChunkDecoder>
        {
            new SurfaceWindChunkDecoder(),
            new VisibilityChunkDecoder(),
            new WeatherChunkDecoder(),
            new CloudChunkDecoder(),
        };

        protected override string GetRegex()
        {
            // Group 5 holds the keyword with any PROB, 14 and 15 hold the period start and end, 16
            // holds "FM" with its time, and 17 holds the time digits.
            return @"^([\s\S]*?)?( |\n|\r|\r\n| +\n| +\r\n)((((" +
                   ProbabilityRegexPattern +
                   @"( |\n|\r|\r\n| +\n| +\r\n)" +
                   ChangesTypeRegexPattern + ")|" +
                   ChangesTypeRegexPattern + ")" + PeriodOfChangesRegexPattern + ")|" +
                   "(FM" + DatetimeOfChangesRegexPattern + "))";
        }

        public override void Parse(string remainingTaf)
        {
            var bufferRawMsg = remainingTaf;

            // поиск первоначальной информации
            var first = Consume(remainingTaf);
            if (first.Count <= 1)
                return;

            // Text before the first change is reported as missing clouds. It is reported as a bad
            // change format instead when a change was already decoded or the text contains an
            // expected-change keyword.
            var errorCode = ErrorCode.TafCloudinessNotFound;
            if (Result.ExpectedChangesInfo.Count > 0 ||
                Constants.TafExpectedValues.Any(str => first[1].Value.Contains(str)))
                errorCode = ErrorCode.TafExpectedChangesInvalidFormat;

            CheckRemainMsgBeforeGroup(first, errorCode, remainingTaf);

            var changes = new ExpectedChanges();
            SetGroupValues(first, changes);

            //новые вложенные декодеры для выбранного блока
            if (Result.RemainingTaf != string.Empty)
            {
                if (Result.RemainingTaf.Last() != ' ')
                {
                    bufferRawMsg = bufferRawMsg + " ";
                    Result.RemainingTaf = Result.RemainingTaf + " ";
                }
            }
            else
            {
                bufferRawMsg = bufferRawMsg + " ";
                Result.RemainingTaf = " ";
            }

            // A fresh result keeps the block's wind, visibility, weather and clouds apart from the
            // main forecast's values in Result.
            var decoderResult = new TafParserResult(string.Empty)
            {
                RemainingTaf = Result.RemainingTaf,
                RawMessage = Result.RawMessage
            };

            //запуск вложенных декодеров для разбора информации
            foreach (var chunkDecoder in DecodersForChanges.TakeWhile(chunkDecoder => decoderResult.RemainingTaf.Trim() != ""))
            {
                chunkDecoder.Type = InfoType.Expected;
                chunkDecoder.Result = decoderResult;
                chunkDecoder.Parse(decoderResult.RemainingTaf);
                // All sub-decoders share decoderResult, so its Errors are scanned again after each
                // one; the code-and-text check keeps each error in Result only once.
                foreach (var error in chunkDecoder.Result.Errors)
                {
                    if (Result.Errors.Any(e => e.Code == error.Code && e.Text == error.Text))
                        continue;

                    Result.Errors.Add(error);
                }

                try
                {
                    // Only the first queued rule runs, at once; a ParserStopException from it is
                    // recorded once per code and text.
                    chunkDecoder.Rules.FirstOrDefault()?.Invoke();
                }
                catch (ParserStopException exception)
                {
                    if (!Result.Errors.Any(e => e.Code == exception.ErrorInfo.Code && e.Text == exception.ErrorInfo.Text))
                        Result.Errors.Add(exception.ErrorInfo);
                }


                // Clearing also drops the rules that were not run, so none carry over to the next
                // use of the shared decoder.
                chunkDecoder.Rules.Clear();
            }

            // Removing the unread tail leaves only the block's own text. For example, " TEMPO
            // 1212/1214 4000 BR BECMG 1214/1216" with tail " BECMG 1214/1216" gives FullGroup
            // "TEMPO 1212/1214 4000 BR".
            if (decoderResult.RemainingTaf != string.Empty && decoderResult.RemainingTaf != " ")
            {
                bufferRawMsg = bufferRawMsg.Replace(
                    decoderResult.RemainingTaf,
                    string.Empty
                );
            }

            changes.FullGroup = bufferRawMsg.Trim();

            // FullGroup must be set before this call, because both date helpers receive it.
            SetChangesDatetime(Result, changes);
            SetChangesType(changes, first);
            SetDataFromDecoders(changes, decoderResult);
            // Drops the last character, the trailing space ensured above, before the next block is
            // read.
            Result.RemainingTaf = decoderResult.RemainingTaf.Substring(0, decoderResult.RemainingTaf.Length - 1);

            Result.ExpectedChangesInfo.Add(changes);
        }

        /// <summary>
        /// For "PROB30 TEMPO 1212/1214", this sets probability "30", the type from "TEMPO", and the
        /// period "1212" to "1214". For "FM121400", the period groups are empty, and the FM branch
        /// sets the date and the type Fm.
        /// </summary>
        private void SetGroupValues(IReadOnlyList<Group> found, ExpectedChanges changes)
        {
            if (found[IndexOfProbabilityValue].Value.Length > 0)
                changes.ProbabilityValue = found[IndexOfProbabilityValue].Value;

            changes.ChangesType = ExpectedChangesHelper.GetChangesTypeByString(found[IndexOfChangesTypeValue].Value);
            changes.PeriodOfChanges.From = found[IndexPeriodOfChangesFromValue].Value;
            changes.PeriodOfChanges.To = found[IndexPeriodOfChangesToValue].Value;
            ProcessEndPeriodOnHourFormat24(changes);

            if (found[IndexFMDatetimeOfChangesToValue].Value.Length <= 0)
                return;
            var changesFm = found[IndexFMDatetimeOfChangesToValue].Value;
            changes.FMDatetimeOfChangesStr = changesFm.Trim();
            changes.DatetimeOfChanges = DatetimeHelper.GetDateTime(
                Result,
                found[IndexOfFullGroup].Value,
                changes.FMDatetimeOfChangesStr,
                DateFormat);
            changes.ChangesType = Enums.ChangesType.Fm;
        }

        /// <summary>
        /// Rewrites an end hour of 24 as hour 00 of the next day, e.g. "1324" becomes "1400". The
        /// regex yields four digits or nothing, so the length check guards the Convert call.
        /// </summary>
        private static void ProcessEndPeriodOnHourFormat24(ExpectedChanges changes)
        {
            if (changes.PeriodOfChanges.To.Length != 4)
                return;

            var startingHour = changes.PeriodOfChanges.To;
            // Необходимо исключить случай, когда End < Start и конечный час равен 24
            if (startingHour.Substring(2, 2) != "24")
                return;

            int start = Convert.ToInt32(startingHour.Substring(0, 2));
            start++;
            var today = DateTime.Today;
            // A day past the end of the current calendar month (from DateTime.Today) wraps to 1,
            // e.g. "3124" in a 31-day month becomes "0100".
            if (start > DateTime.DaysInMonth(today.Year, today.Month))
                start = 1;

            changes.PeriodOfChanges.To = $"{start:d2}00";
        }

        private static void SetDataFromDecoders(ExpectedChanges changes, TafParserResult parserResult)
        {
            changes.SurfaceWind = parserResult.SurfaceWind;
            changes.Visibility = parserResult.Visibility;
            changes.WeatherPhenomenons = parserResult.WeatherPhenomenons;
            changes.Clouds = parserResult.Clouds;
            changes.CloudsFullGroup = parserResult.CloudsFullGroup;
            changes.Cavok = parserResult.Cavok;
        }

        /// <summary>
        /// Group 5 equals the bare keyword only when no PROB precedes it, so for "PROB30 TEMPO" the
        /// type already set from group 10 stays.
        /// </summary>
        private static void SetChangesType(ExpectedChanges changes, IReadOnlyList<Group> groupMsg)
        {
            if (groupMsg[5].Value == "TEMPO")
                changes.ChangesType = Enums.ChangesType.Tempo;

            if (groupMsg[5].Value == "BECMG")
                changes.ChangesType = Enums.ChangesType.Becmg;

            if (groupMsg[16].Value.Length > 0)
                changes.ChangesType = Enums.ChangesType.Fm;
        }

        /// <summary>
        /// An FM change gets only a start time; if the helper returns null, the period dates stay
        /// unset.
        /// </summary>
        private static void SetChangesDatetime(TafParserResult result, ExpectedChanges changes)
        {
            if (changes.ChangesType == Enums.ChangesType.Fm)
            {
                var dateTimeOfChanges = DatetimeHelper.GetDateTime(
                    result,
                    changes.FullGroup,
                    changes.FMDatetimeOfChangesStr,
                    DateFormat);

                if (dateTimeOfChanges == null)
                    return;

                // Applies when validity runs from one month into day 1 of the next with an end
                // hour above 0. A change on day 1 that was dated in the start month is then moved
                // one month on. For example, with validity 31st 18:00 to 1st 06:00, FM010300
                // becomes day 1 of the following month.
                if (result.ValidityDatetime.From.Day != 1 &&
                    result.ValidityDatetime.To.Day == 1 &&
                    dateTimeOfChanges.Value.Day == result.ValidityDatetime.To.Day &&
                    dateTimeOfChanges.Value.Month == result.ValidityDatetime.From.Month &&
                    result.ValidityDatetime.To.Hour > 0)
                {
                    dateTimeOfChanges = dateTimeOfChanges.Value.AddMonths(1);
                }

                changes.PeriodOfChangesDatetime.From = dateTimeOfChanges.Value;
                return;
            }

            var periodOfChanges = PeriodHelper.GetPeriodRange(
                result,
                changes.FullGroup,
                changes.PeriodOfChanges.From,
                changes.PeriodOfChanges.To);

            // The same shift for a period, applied to both ends, but only when the period's start
            // day differs from the validity start day.
            if (result.ValidityDatetime.From.Day != 1 &&
                result.ValidityDatetime.To.Day == 1 &&
                periodOfChanges.From.Day != result.ValidityDatetime.From.Day &&
                periodOfChanges.From.Day == result.ValidityDatetime.To.Day &&
                periodOfChanges.From.Month == result.ValidityDatetime.From.Month &&
                result.ValidityDatetime.To.Hour > 0)
            {
                periodOfChanges.From = periodOfChanges.From.AddMonths(1);
                periodOfChanges.To = periodOfChanges.To.AddMonths(1);
            }

            changes.PeriodOfChangesDatetime.From = periodOfChanges.From;
            changes.PeriodOfChangesDatetime.To = periodOfChanges.To;
        }
    }
}
