using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using AbstractParser;
using AbstractParser.Enums;
using AbstractParser.Extensions;
using AbstractParser.Utils;
using Taf.Entity;
using Taf.Utils;

namespace Taf.Rules
{
    /// <summary>
    /// Checks the expected-change groups of one message and records each problem as an error; state
    /// lives in static fields, so calls must not overlap.
    /// </summary>
    public static class ExpectedChangesRules
    {
        private static string _groupString = string.Empty;
        private static TafParserResult _parserResult;
        private static ICollection<ExpectedChanges> _changes;

        private static DateTime? _mainMsgPeriodFrom;
        private static DateTime? _mainMsgPeriodTo;

        private static readonly string[] Rainfalls = "DZ|RA|SN|PL|GS|SG|IC|GR".Split('|');

        private const string DateFormat1 = "ddHHmm";
        private const string DateFormat2 = "ddHH";

        /// <summary>
        /// Does nothing when the message has no change groups; otherwise runs every check in a
        /// fixed order on the given result.
        /// </summary>
        public static void AllExpectedChangesRules(TafParserResult parserResult, string groupString)
        {
            if (parserResult.ExpectedChangesInfo.Count == 0)
            {
                return;
            }

            _parserResult = parserResult;
            _groupString = groupString;
            _changes = parserResult.ExpectedChangesInfo;

            _mainMsgPeriodFrom = parserResult.ValidityDatetime.From;
            _mainMsgPeriodTo = parserResult.ValidityDatetime.To;

            CheckFirstGroupWord();
            CheckProbValue();
            CheckGroupPeriodWithMainMsgPeriod();
            CheckFmGroupTime();
            CheckBecmgPeriodDuration();
            CheckStartValueOfPeriod();
            CheckCavok();
            CheckBecmgInTempoPeriod();
            CheckPeriodSequence();
            CheckCountOfGroupsInTempo();
            CheckCountOfGroupsInBecmg();
            CheckCountOfGroupsInFm();
        }

        /// <summary>
        /// A period end with hour 00 that does not occur literally in the raw message is shown as
        /// hour 24 of the previous day, so "1300" becomes "1224" for error positions.
        /// </summary>
        private static string GetActualPeriodToInString(string periodTo)
        {
            // The day is not wrapped, so a day of 01 turns into "0024".
            if (periodTo.Substring(2, 2) == "00" && !_parserResult.RawMessage.Contains(periodTo))
            {
                int currentDay = Int32.Parse(periodTo.Substring(0, 2));
                currentDay --;
                return $"{currentDay:d2}24";
            }

            return periodTo;
        }


        /// <summary>
        /// Проверка первого группы в описании изменений.
        /// </summary>
        private static void CheckFirstGroupWord()
        {
            // Only the first group is checked: the loop returns as soon as a known change word is
            // found, so a bad group that comes later is not reported.
            foreach (ExpectedChanges change in _changes)
            {
                if (change.ChangesType == ChangesType.Becmg || change.ChangesType == ChangesType.Tempo ||
                    change.ChangesType == ChangesType.Fm || change.ChangesType == ChangesType.Prob)
                {
                    return;
                }
                
                AddError(change.FullGroup, ErrorCode.TafExpectedChangesInvalidFirstWordFormat);
            }
        }

        /// <summary>
        /// Проверка значеия вероятности в описании изменения.
        /// </summary>
        private static void CheckProbValue()
        {
            foreach (ExpectedChanges change in _changes.Where(x=>x.FullGroup.Contains("PROB")))
            {
                // Convert.ToInt32 throws on a value that is not a number, and a null value becomes
                // 0 and is reported.
                int probValue = Convert.ToInt32(change.ProbabilityValue);
                if (probValue == 30 || probValue == 40)
                {
                    continue;
                }
                
                AddError("PROB" + change.ProbabilityValue, ErrorCode.TafExpectedChangesInvalidProbValue);
            }
        }

        /// <summary>
        /// Проверка периода изменения с основным периодом. Период изменения не должен выходить за границу основного периода.
        /// </summary>
        private static void CheckGroupPeriodWithMainMsgPeriod()
        {
            // Without a main validity start there is nothing to compare against, so the check is
            // skipped.
            if (_parserResult.Validity?.From == null)
            {
                return;
            }
            
            foreach (ExpectedChanges change in _changes)
            {
                // Groups without a period, such as FM, are skipped here.
                if (!change.PeriodOfChanges.From.Equals(""))
                {
                    string to = GetActualPeriodToInString(change.PeriodOfChanges.To);
                    
                    // A start or end before the main start gives TafEarlyPeriodOfChanges, and one after
                    // the main end gives TafLatePeriodOfChanges; one group can get several errors.
                    if (change.PeriodOfChangesDatetime.From < _mainMsgPeriodFrom)
                    {
                        AddError(change.PeriodOfChanges.From + "/", ErrorCode.TafEarlyPeriodOfChanges);
                    }

                    if (change.PeriodOfChangesDatetime.To < _mainMsgPeriodFrom)
                    {
                        AddError("/"+change.PeriodOfChanges.To, ErrorCode.TafEarlyPeriodOfChanges);
                    }

                    if (change.PeriodOfChangesDatetime.From > _mainMsgPeriodTo)
                    {
                        AddError(change.PeriodOfChanges.From + "/", ErrorCode.TafLatePeriodOfChanges);
                    }

                    if (change.PeriodOfChangesDatetime.To > _mainMsgPeriodTo)
                    {
                        AddError("/" + change.PeriodOfChanges.To, ErrorCode.TafLatePeriodOfChanges);
                    }
                }
            }
        }

        /// <summary>
        /// Проверка времени начала группы FM:
        ///   - она не должны выходить за границу основного периода
        ///   - последующее время не должно быть менее предыдущего
        /// </summary>
        private static void CheckFmGroupTime()
        {
            if (_parserResult.Validity?.From == null)
            {
                return;
            }
            
            IEnumerable<ExpectedChanges> fmChanges = _changes.Where(c => c.ChangesType == ChangesType.Fm);
            
            // The same FM groups sorted by start; where position i differs from message order, the
            // FM times are not ascending.
            IOrderedEnumerable<ExpectedChanges> sortedFMChanges = _changes.Where(c => c.ChangesType == ChangesType.Fm).OrderBy(x => x.PeriodOfChangesDatetime.From);

            for (int i = 0; i < fmChanges.Count(); i++)
            {
                if (fmChanges.ElementAt(i).PeriodOfChangesDatetime.From < _mainMsgPeriodFrom)
                {
                    AddError("FM" + fmChanges.ElementAt(i).FMDatetimeOfChangesStr, ErrorCode.TafIncorrectFmGroupDatetimeOfChanges);
                }

                // An FM time equal to the main end is also outside the period, since no forecast
                // remains after it.
                if (fmChanges.ElementAt(i).PeriodOfChangesDatetime.From >= _mainMsgPeriodTo)
                {
                    AddError("FM" + fmChanges.ElementAt(i).FMDatetimeOfChangesStr, ErrorCode.TafIncorrectFmGroupDatetimeOfChanges);
                }
                
                if (fmChanges.ElementAt(i).PeriodOfChangesDatetime.From != sortedFMChanges.ElementAt(i).PeriodOfChangesDatetime.From)
                {
                    AddError("FM" + fmChanges.ElementAt(i).FMDatetimeOfChangesStr, ErrorCode.TafIncorrectFmGroupOrderDatetimeOfChanges);
                }
            }
        }

        /// <summary>
        /// Период действия отдельной группы BECMG не должен превышать 4 часа
        /// </summary>
        private static void CheckBecmgPeriodDuration()
        {
            foreach (ExpectedChanges change in _changes.Where(c => c.ChangesType == ChangesType.Becmg))
            {
                if (!change.PeriodOfChanges.From.Equals(""))
                {
                    string to = GetActualPeriodToInString(change.PeriodOfChanges.To);
                    // Uses the parsed times, so a period crossing midnight such as 2322/2402
                    // counts as 4 hours and passes.
                    if ((change.PeriodOfChangesDatetime.To - change.PeriodOfChangesDatetime.From).TotalHours > 4)
                    {
                        AddError(change.PeriodOfChanges.From + "/" + to, ErrorCode.TafBecmgIncorrectPeriodDuration);
                    }
                }
            }
        }

        /// <summary>
        /// Проверка начального значения в периоде изменения:
        ///  - значение тэга «Nfrom» в начале периода изменения не должно равнятся значению «nn» сроку прогноза
        ///  - значение времени в начале группы не должно равняться значению времени в конце группы
        /// </summary>
        private static void CheckStartValueOfPeriod()
        {
            foreach (ExpectedChanges change in _changes)
            {
                if (!change.PeriodOfChanges.From.Equals(""))
                {
                    string to = GetActualPeriodToInString(change.PeriodOfChanges.To);
                    
                    // A zero or negative length means the end is not after the start.
                    if ((change.PeriodOfChangesDatetime.To - change.PeriodOfChangesDatetime.From).TotalHours <= 0)
                    {
                        AddError(change.PeriodOfChanges.From + "/" + to, ErrorCode.TafIncorrectValueOfStartPeriodOfChanges);
                    }
                    
                    // A period may end at hour 24 but may not start there.
                    if (change.PeriodOfChanges.From.EndsWith("24"))
                    {
                        AddError(change.PeriodOfChanges.From + "/", ErrorCode.TafIncorrectTempoPeriodFromFormat);
                    }
                }
            }
        }

        /// <summary>
        /// Проверка группы CAVOK на наличии видимости, облачности и ОЯ.
        /// </summary>
        private static void CheckCavok()
        {
            foreach (ExpectedChanges change in _changes)
            {
                // CAVOK must not come with visibility or weather phenomena; a null or empty
                // phenomenon list passes.
                if (change.Cavok || change.FullGroup.Contains("CAVOK"))
                {
                    if (change.Visibility?.ActualVisibility == null)
                    {
                        if (change.WeatherPhenomenons?.Count == 0 || change.WeatherPhenomenons?.Count == null)
                        {
                            continue;
                        }
                    }
                    AddError("CAVOK", ErrorCode.VisibilityIncorrectDetectCavok);
                }
            }
        }

        /// <summary>
        /// Не допускаются случаи, когда начало последующей группы BECMG наступает до окончания предыдущей группы BECMG.
        /// Не допускаются случаи, когда начало последующей группы ОЯ (ПФ) наступает до окончания предыдущей группы ОЯ (ПФ).
        /// В случае указания последовательности групп изменения с перечислением одних и тех же ОЯ (например, TEMPO TSRA… BECMG TSRA… BECMG TSRA… и т.д.), они являются самостоятельными.
        /// </summary>
        private static void CheckPeriodSequence()
        {
            // Dated groups sorted by start; a group must not begin before the end of the one
            // sorted before it.
            IOrderedEnumerable<ExpectedChanges> allFilteredChanges = _changes.Where(u => u.PeriodOfChanges.From != string.Empty).OrderBy(u => u.PeriodOfChangesDatetime.From);
            if (allFilteredChanges.Count() <= 1)
            {
                return;
            }

            ChangesType ? previousType = allFilteredChanges.FirstOrDefault()?.ChangesType;
            ExpectedChanges previousChange = allFilteredChanges.FirstOrDefault();
            if (!previousType.HasValue)
            {
                return;
            }

            // The first group is compared with its own start, so it never raises an error.
            DateTime ? previousStart = DatetimeHelper.GetDateTime(_parserResult, _groupString, allFilteredChanges.FirstOrDefault()?.PeriodOfChanges.From, DateFormat2);

            foreach (ExpectedChanges change in allFilteredChanges)
            {
                string to = GetActualPeriodToInString(change.PeriodOfChanges.To);
                bool skipCheck = false;
                
                // A BECMG with wind that follows a TEMPO without wind is not checked against that
                // TEMPO's end.
                if (change.ChangesType == ChangesType.Becmg && previousType == ChangesType.Tempo)
                {
                    if (!string.IsNullOrEmpty(change.SurfaceWind?.FullGroup))
                    {
                        if (string.IsNullOrEmpty(previousChange?.SurfaceWind?.FullGroup))
                        {
                            skipCheck = true;
                        }
                    }
                }

                if (!skipCheck && change.PeriodOfChangesDatetime.From < previousStart)
                {
                    AddError(change.PeriodOfChanges.From + "/" + to, ErrorCode.TafIntersectionOfPeriods);
                }

                // From here on the comparison uses the end of this group.
                previousStart = change.PeriodOfChangesDatetime.To;
                previousType = change.ChangesType;
                previousChange = change;
            }
        }

        /// <summary>
        /// В случаях BECMG, TEMPO и FM каждая группа изменения (выражение U 5) может указывать только 2 любые из следующих позиций:
        ///  - ветер у земли U 11;
        ///  - видимость/ПВП U 12;
        ///  - обл. + вертикальная видимость U 13.
        /// </summary>
        private static void CheckCountOfGroupsInBecmg()
        {
            foreach (ExpectedChanges change in _changes.Where(u=>u.ChangesType == ChangesType.Becmg))
            {
                // BECMG needs at least one and at most two of the elements counted below.
                int countOfWieldElements = GetCountOfWeatherElements(change);
                
                if (countOfWieldElements > 2)
                {
                    AddError(change.FullGroup, ErrorCode.TafManyElementsInBecmg);
                }
                else if (countOfWieldElements == 0)
                {
                    AddError(change.FullGroup, ErrorCode.TafWrongElementsCountInTempoBecmg);
                }
            }
        }

        /// <summary>
        /// В случаях BECMG, TEMPO и FM каждая группа изменения (выражение U 5) может указывать только 2 любые из следующих позиций:
        ///  - ветер у земли U 11;
        ///  - видимость/ПВП U 12;
        ///  - обл. + вертикальная видимость U 13.
        /// </summary>
        private static void CheckCountOfGroupsInTempo()
        {
            foreach (ExpectedChanges change in _changes.Where(u => u.ChangesType == ChangesType.Tempo))
            {
                // TEMPO only needs at least one element; no upper limit is checked.
                if (GetCountOfWeatherElements(change) == 0)
                {
                    AddError(change.FullGroup, ErrorCode.TafWrongElementsCountInTempoBecmg);
                }
            }
        }

        /// <summary>
        /// В случаях BECMG, TEMPO и FM каждая группа изменения (выражение U 5) может указывать только 2 любые из следующих позиций:
        ///  - ветер у земли U 11;
        ///  - видимость/ПВП U 12;
        ///  - обл. + вертикальная видимость U 13.
        /// </summary>
        private static void CheckCountOfGroupsInFm()
        {
            foreach (ExpectedChanges fmGroup in _changes.Where(u => u.ChangesType == ChangesType.Fm))
            {
                CheckAvailabilityOfAllGroups(fmGroup);
            }
        }

        /// <summary>
        /// Не допускается указание какого либо изменения BECMG, когда в пределах временного интервала преобладающего условия уже имеется группа TEMPO,
        /// которая включает только какие-либо изменения ветра (например: TEMPO 22014G25MPS BECMG 1116)
        /// </summary>
        private static void CheckBecmgInTempoPeriod()
        {
            IEnumerable<ExpectedChanges> tempoChanges = _changes.Where(u => u.ChangesType == ChangesType.Tempo);
            foreach (ExpectedChanges change in _changes.Where(u => u.ChangesType == ChangesType.Becmg))
            {
                // TEMPO groups whose period fully covers the BECMG period, with periods compared
                // as ddHH text.
                IEnumerable<ExpectedChanges> includedTempoInChangePeriod = tempoChanges.Where(u =>
                    ParseDateTime(u.PeriodOfChanges.From, DateFormat2) <= ParseDateTime(change.PeriodOfChanges.From, DateFormat2) &&
                    ParseDateTime(u.PeriodOfChanges.To, DateFormat2)   >= ParseDateTime(change.PeriodOfChanges.To, DateFormat2));
                
                // Only raised when exactly one TEMPO covers the BECMG and that TEMPO has wind
                // data.
                if (includedTempoInChangePeriod.Count() == 1 && includedTempoInChangePeriod.FirstOrDefault().SurfaceWind != null)
                {
                    AddError(change.FullGroup, ErrorCode.TafTempoUseWindWithBecmg);
                }
            }
        }

        /// <summary>
        /// Get count of weather elements in change: Visability, Clouds, Surfwind
        /// </summary>
        /// <param name="change"></param>
        private static int GetCountOfWeatherElements(ExpectedChanges change)
        {
            int count = 0;
            if (change.Clouds != null && change.Clouds.Count > 0)
            {
                count++;
            }
            // Visibility and weather phenomena count together as one element, so the result ranges
            // from 0 to 3.
            if (change.Visibility != null || (change.WeatherPhenomenons != null && change.WeatherPhenomenons.Count > 0))
            {
                count++;
            }
            if (change.SurfaceWind != null)
            {
                count++;
            }

            return count;
        }

        /// <summary>
        /// Check availability of all 3 groups in FM group.
        /// </summary>
        private static void CheckAvailabilityOfAllGroups(ExpectedChanges change)
        {
            if (change.SurfaceWind == null)
            {
                /// TafNullScfWindOfFmGroup - В группе FM отсутствуют данные о ветре.
                AddError(change.FullGroup, ErrorCode.TafNullScfWindOfFmGroup);
            }
            // With CAVOK set, visibility and clouds need not be given.
            if (!change.Cavok)
            {
                if (change.Visibility == null)
                {
                    /// TafNullVisibilityOfFmGroup - В группе FM отсутствуют данные о ведимости.
                    AddError(change.FullGroup, ErrorCode.TafNullVisibilityOfFmGroup);
                }
                if (change.Clouds == null)
                {
                    /// TafNullCloudOfFmGroup - В группе FM отсутствуют данные об облачности 
                    AddError(change.FullGroup, ErrorCode.TafNullCloudOfFmGroup);
                }
            }
        }

        /// <summary>
        /// ParseDateTime
        /// </summary>
        private static DateTime? ParseDateTime(string datetime, string dateFormat)
        {
            try
            {
                return DateTime.ParseExact(datetime, dateFormat, CultureInfo.InvariantCulture, DateTimeStyles.None);
            }
            catch (FormatException)
            {
                int indexOf = _parserResult.RawMessage.CalculateIndex(_groupString, datetime);
                // An unreadable date stops all parsing instead of being added as an ordinary
                // error.
                throw new ParserStopException(new ErrorInfo(datetime, indexOf, ErrorCode.InvalidDate));
            }
        }

        /// <summary>
        /// Add error to collection in parserResult.
        /// </summary>
        private static void AddError(string text, ErrorCode code)
        {
            int indexOf = _parserResult.RawMessage.CalculateIndex(_groupString, text);
            _parserResult.Errors.Add(new ErrorInfo(text, indexOf, code));
        }

    }
}
