/*
 * Validates the second header line: the validity period, its timing against the creation date from
 * the first line, the AMD/COR marker against the first line's correction mark, the fixed GAMET and
 * VALID words, and that the line's second word equals the ICAO index. Failures are recorded as
 * ErrorInfo entries in the shared result. Order matters: DateRangeRule runs first because its
 * errors, together with date errors already present, decide whether the creation-date combination
 * is checked at all. Positions come from CalculateIndex or CalculateLastIndex on the raw message.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using AbstractParser;
using AbstractParser.Extensions;
using AbstractParser.Rules;

namespace Gamet.Rules.Common.Header
{
    public static class HeaderSecondStringRules
    {
        /// <summary>
        /// Required length of the validity period in hours.
        /// </summary>
        private const int CorrectRange = 6;

        public static void AllRules(GametParserResult result, string groupString)
        {
            DateRangeRule(result, groupString);
            // The combination check is skipped when the range format already failed or the first
            // line has no readable date, because it dereferences all three parsed dates.
            if (!HasCauseToStopValidateCombinationRule(result))
            {
                DateRangeWithDateCreationCombinationRule(result, groupString);
            }
            // Underscores are stripped before comparing, so "GA_MET" still matches "GAMET".
            var gamet = Regex.Replace(result.HeaderSecondStringModel.GametWord, "_", string.Empty, RegexOptions.Compiled);
            AmdOrCorCombinationRule(result, groupString);
            WordRules.WordEqualRule(result, groupString, gamet, "GAMET", ErrorCode.GametHeaderSecondStringInvalidGametWord);
            WordRules.WordEqualRule(result, groupString, result.HeaderSecondStringModel.ValidWord, "VALID",
                ErrorCode.GametHeaderSecondStringInvalidValidWord);
            EqualFirstAndThirdStringWordsRule(result);
        }
        
        private static bool HasCauseToStopValidateCombinationRule(GametParserResult result)
        {
            // Stops on a period or date error from any earlier rule, or when the first line's date
            // is missing, a null model included.
            return result.Errors.Any(u => u.Code == ErrorCode.GametHeaderSecondStringPeriodInvalid || u.Code == ErrorCode.InvalidDate) ||
                   string.IsNullOrEmpty(result.HeaderFirstStringModel?.Date);
        }

        private static void DateRangeWithDateCreationCombinationRule(GametParserResult result, string groupString)
        {
            // Only bulletins with an empty AMD/COR marker are checked; amended or corrected ones
            // skip this timing rule.
            if (result.HeaderSecondStringModel.AmdOrCor.Length > 0)
                return;
            
            string fromDateText = result.HeaderSecondStringModel.Range.From;
            // Both ends of the period and the creation date are parsed again here; the end uses
            // RuleWith24Hour as in DateRangeRule.
            var fromDateTime = DateRules.Rule(result, groupString, fromDateText);

            string toDateText = result.HeaderSecondStringModel.Range.To;
            var toDateTime = DateRules.RuleWith24Hour(result, groupString, toDateText);
            
            string dateCreationString = result.HeaderFirstStringModel.Date;
            var dateCreationDateTime = DateRules.Rule(result, groupString, dateCreationString);
            
            void ValidDateCreationWithRangeCombinations()
            {
                // When the period starts on an earlier day number than creation, it is taken to be
                // next month, e.g. created on day 31 and valid from day 01.
                if (fromDateTime.Value.Day < dateCreationDateTime.Value.Day)
                {
                    fromDateTime = fromDateTime.Value.AddMonths(1);
                    toDateTime = toDateTime.Value.AddMonths(1);
                }

                // Searched in the whole raw message rather than the group, since the creation date
                // comes from the first line.
                int index = result.RawMessage.CalculateIndex(result.RawMessage, dateCreationString);
                // Together the two checks leave only a creation time from 1 to just under 2 hours
                // before the start: created 05:00 for 06:00 passes, 05:30 gives
                // GametMsgDateTimeInvalid, 03:00 gives the BeforeMoreThan2 code. A gap of more
                // than one day number raises both.
                if ((fromDateTime.Value - dateCreationDateTime.Value).TotalHours < 1 ||
                    fromDateTime.Value.Day - dateCreationDateTime.Value.Day > 1)
                {
                    result.Errors.Add(new ErrorInfo(dateCreationString, index, ErrorCode.GametMsgDateTimeInvalid));
                }

                if ((fromDateTime.Value - dateCreationDateTime.Value).TotalHours >= 2 ||
                    fromDateTime.Value.Day - dateCreationDateTime.Value.Day > 1)
                {
                    result.Errors.Add(new ErrorInfo(dateCreationString, index, ErrorCode.GametMsgDateTimeInvalidBeforeMoreThan2));
                }
            }

            ValidDateCreationWithRangeCombinations();
        }

        private static void DateRangeRule(GametParserResult result, string groupString)
        {
            string fromDateText = result.HeaderSecondStringModel.Range.From;
            string toDateText = result.HeaderSecondStringModel.Range.To;
            // The start date gets the today check only if it parsed.
            var fromDateTime = DateRules.Rule(result, groupString, fromDateText);
            if (fromDateTime != null)
            {
                DateRules.DateTimeIsToday(result, groupString, fromDateTime.Value, true);
            }

            // The end is parsed with RuleWith24Hour; a null result skips both the today check and
            // the range check.
            var toDateTime = DateRules.RuleWith24Hour(result, groupString, toDateText);
            
            bool HasIncorrectRange()
            {
                // Null-safe difference in hours; -1 falls outside every accepted case.
                double validHasHours = (toDateTime - fromDateTime)?.TotalHours ?? -1;
                // e.g. 0600/1200 gives 6 hours and passes; with AMD in the marker 0900/1200 (3
                // hours) also passes, without it the same range is an error.
                if (validHasHours == CorrectRange)
                    return false;
                if (0 < validHasHours && validHasHours < CorrectRange &&
                    result.HeaderSecondStringModel.AmdOrCor.Contains("AMD"))
                    return false;
                return true;
            }

            if (toDateTime != null)
            {
                // Ends in 24-hour form go to the longer DateTimeIsToday overload together with
                // their raw text; others use the same call as the start.
                if (DateRules.TimeIs24HourFormat(toDateText))
                {
                    DateRules.DateTimeIsToday(result, groupString, toDateTime.Value, true, false, toDateText);
                }
                else
                {
                    DateRules.DateTimeIsToday(result, groupString, toDateTime.Value, true);
                }
            }

            // Without both ends there is no range to measure.
            if (fromDateTime == null || toDateTime == null)
                return;
            // The error marks the whole "from/to" text, rebuilt with the slash.
            string wholeRangeText = fromDateText + "/" + toDateText;
            int wholeRangeIndex = result.RawMessage.CalculateIndex(groupString, wholeRangeText);
            // An AMD bulletin may also be shorter than 6 hours (see HasIncorrectRange).
            if (HasIncorrectRange())
                result.Errors.Add(new ErrorInfo(wholeRangeText, wholeRangeIndex, ErrorCode.GametHeaderSecondStringInvalidRange));
        }

        private static void AmdOrCorCombinationRule(GametParserResult result, string groupString)
        {
            // Null-conditional reads, since either header model may be missing.
            string amdOrCor = result.HeaderSecondStringModel?.AmdOrCor;
            string countryPointer = result.HeaderFirstStringModel?.CorrectionMark;
           
            bool CanStopValidateRule()
            {
                // The pairing is checked only when the marker and a non-empty correction mark both
                // contain no underscore; even then it is skipped if the first line's pointer check
                // already failed, so that mark raises no second error here.
                if (!amdOrCor.Contains("_") && !string.IsNullOrEmpty(countryPointer) && !countryPointer.Contains("_"))
                    return result.Errors.Any(u => u.Code == ErrorCode.GametHeaderFirstStringInvalidCountryPointer);
                return true;
            }
            
            bool IsOkCombination()
            {
                // AA must pair with AMD and CC with COR; e.g. mark "AAB" with "COR" is an error,
                // as is "CCX" with an empty marker.
                return countryPointer.Contains("AA") && amdOrCor.Equals("AMD") ||
                       countryPointer.Contains("CC") && amdOrCor.Equals("COR");
            }

            if (CanStopValidateRule())
                return;
            if (IsOkCombination())
                return;
            // An empty marker gives nothing to point at, so the whole group is reported.
            string error = amdOrCor.Length == 0 ? groupString : amdOrCor;

            int index = result.RawMessage.CalculateIndex(groupString, error);
            result.Errors.Add(new ErrorInfo(error, index, ErrorCode.GametHeaderFirstStringInvalidCountryPointerWithAmdOrCor));
        }
        
        private static void EqualFirstAndThirdStringWordsRule(GametParserResult result)
        {
            var firstWord = result.IndexIcao;
            var thirdWord = result.HeaderSecondStringModel.SecondWord;

            bool HasEqualWord()
            {
                // A null ICAO index skips the check; otherwise this line's second word must match
                // it exactly.
                return firstWord == null || firstWord.Equals(thirdWord);
            }

            if (HasEqualWord())
                return;
            // The position is the last occurrence of the word inside this line's raw string.
            int index = result.RawMessage.CalculateLastIndex(result.HeaderSecondStringModel.RawString, thirdWord);
            result.Errors.Add(new ErrorInfo(thirdWord, index, ErrorCode.GametHeaderSecondStringFirstAndLastWordNotEqual));
        }
    }
}
