/*
 * Describes one fillable span of a template: its Position and ItemLength in the text and the
 * values that can go there. For date spans (IsDate with a DateFormatString), reading Options
 * builds a single value from the current UTC time or DateTimeNow. It snaps day, hour and minute to
 * the allowed lists, optionally steps to the next allowed entry, rolls over days and months, then
 * adds the Change offsets and formats the result. The computed list replaces whatever was set, so
 * every read can give a different value; other spans return the stored list unchanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ClientSocketGUI.Model
{
    [Serializable]
    public class TemplateOption
    {
        public int Position { get; set; }
        public int ItemLength { get; set; }

        private List<string> _options;
        /// <summary>
        /// When set, this moment is used in place of DateTime.UtcNow, so the date value can be
        /// computed for a chosen time.
        /// </summary>
        public DateTime? DateTimeNow = null;
        public List<string> Options
        {
            get
            {
                var now = DateTime.UtcNow;
                if (DateTimeNow != null)
                    now = DateTimeNow.Value;

                // Non-date spans skip all of this and return the stored list, or null if none was
                // ever set.
                if (IsDate && !string.IsNullOrEmpty(DateFormatString))
                {
                    int selectedDay = now.Day;
                    int selectedHour = now.Hour;
                    int selectedMinute = now.Minute;

                    // With no allowed lists the time is truncated to the minute and offset, e.g.
                    // 10:47:30 on the 15th with ChangeHour 1 and format ddHHmm gives "151147".
                    if (!AvailableDays.Any() && !AvailableHours.Any() && !AvailableMinutes.Any())
                    {
                        var newDateTime = new DateTime(now.Year, now.Month, selectedDay, selectedHour, selectedMinute, 0);
                        newDateTime = newDateTime.AddDays(ChangeDay);
                        newDateTime = newDateTime.AddHours(ChangeHour);
                        newDateTime = newDateTime.AddMinutes(ChangeMinute);
                        _options = new List<string> { newDateTime.ToString(DateFormatString) };
                    }
                    else
                    {
                        if (AvailableDays.Any())
                        {
                            // FirstOrDefault takes the first entry in list order not earlier than
                            // today and yields 0 when none qualifies; with an ascending list this
                            // is the nearest allowed day.
                            selectedDay = AvailableDays.FirstOrDefault(x => x >= now.Day);
                            if (selectedDay == 0)//in case selectedDay = 31 in August
                            {
                                selectedDay = now.Day;
                            }
                            else if (NearestBiggerDay && AvailableDays.Contains(now.Day))
                            {
                                var dayIndex = AvailableDays.FindIndex(x => x == selectedDay);

                                selectedDay = (dayIndex == AvailableDays.Count - 1)
                                    ? AvailableDays.First() : AvailableDays[dayIndex + 1];
                            }
                            else
                            {
                                selectedDay = AvailableDays.FirstOrDefault(x => x >= now.Day);
                            }
                        }

                        if (AvailableHours.Any())
                        {
                            // As with days, 0 comes back when no allowed hour is at or after the
                            // current one.
                            selectedHour = AvailableHours.FirstOrDefault(x => x >= now.Hour);

                            // For ddHH spans at Position 36 or later with more than five allowed
                            // hours, an hour only one hour ahead is replaced by the next allowed
                            // one. With hours [0, 3, …, 21] at 23:xx, the day is incremented
                            // (rolling over at month end) and 03 is taken.
                            if (DateFormatString == "ddHH" && Position >= 36)
                            {
                                if (AvailableHours.Count > 5)
                                {
                                    if ((selectedHour == now.Hour + 1) || (((selectedHour == 0) || (selectedHour == 24)) && now.Hour == 23))
                                    {
                                        switch (selectedHour)
                                        {
                                            case 0:
                                            case 24:
                                                if (selectedDay == DateTime.DaysInMonth(now.Year, now.Month))
                                                {
                                                    selectedDay = 1;
                                                    now = now.AddMonths(1);
                                                }
                                                else
                                                {
                                                    selectedDay += 1;
                                                }
                                                break;
                                        }
                                        if (selectedHour == 24 && AvailableHours.First() == 0)
                                            selectedHour = AvailableHours[1];
                                        else {
                                            int hourIndex = AvailableHours.FindIndex(x => x == selectedHour);
                                            selectedHour = (hourIndex == AvailableHours.Count - 1)
                                                ? AvailableHours.First() : AvailableHours[hourIndex + 1];
                                        }
                                    }
                                }
                            }

                            // Hour 24 is kept when ChangeHour is 24; otherwise it becomes hour 0
                            // of the next day, e.g. day 15 turns into 16 and the last day of the
                            // month into 1.
                            if (selectedHour == 24)
                            {
                                if (ChangeHour == 24)
                                {
                                    selectedHour = 24;
                                }
                                else
                                {
                                    selectedHour = 0;
                                    if (selectedDay == DateTime.DaysInMonth(now.Year, now.Month))
                                    {
                                        selectedDay = 1;
                                        // now moves a month so the Year and Month read when
                                        // building the result name the following month; from
                                        // December this also advances the year.
                                        now = now.AddMonths(1);
                                    }
                                    else
                                    {
                                        selectedDay += 1;
                                    }
                                }

                            }
                            else if (NearestBiggerHour && AvailableHours.Contains(now.Hour))
                            {
                                int hourIndex = AvailableHours.FindIndex(x => x == selectedHour);
                                selectedHour = (hourIndex == AvailableHours.Count - 1)
                                    ? AvailableHours.First() : AvailableHours[hourIndex + 1];
                            }

                            // Without a day list, an hour not later than now that is the first or
                            // last allowed entry moves to the next day. This happens only when
                            // ChangeHour is 0 and no earlier step already chose tomorrow. At month
                            // end the day becomes 1 of the next month.
                            if (!AvailableDays.Any() && selectedHour <= now.Hour)
                            {
                                if (AvailableHours.LastOrDefault() == selectedHour || AvailableHours.FirstOrDefault() == selectedHour)
                                {
                                    if (selectedHour != 24)
                                    {
                                        if (selectedDay != now.AddDays(1).Day && ChangeHour == 0)
                                        {
                                            if (selectedDay == DateTime.DaysInMonth(now.Year, now.Month))
                                            {
                                                selectedDay = 1;
                                                now = now.AddMonths(1);
                                            }
                                            else
                                            {
                                                selectedDay += 1;
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        if (AvailableMinutes.Any())
                        {
                            // A lookup result of 0, meaning no allowed minute is at or after now,
                            // keeps the current minute.
                            selectedMinute = AvailableMinutes.FirstOrDefault(x => x >= now.Minute);

                            if (selectedMinute == 0 )
                            {
                                selectedMinute = now.Minute;
                            }
                            else if ( NearestBiggerMinute && AvailableMinutes.Contains(now.Minute))
                            {
                                int minuteIndex = AvailableMinutes.FindIndex(x => x == selectedMinute);
                                selectedMinute = (minuteIndex == AvailableMinutes.Count - 1)
                                    ? AvailableMinutes.First() : AvailableMinutes[minuteIndex + 1];
                            }
                            else
                            {
                                selectedMinute = AvailableMinutes.FirstOrDefault(x => x >= now.Minute);
                            }
                        }

                        // DateTime does not accept hour 24, so it is built as hour 0 here and
                        // handled by the offsets below.
                        var newDateTime = new DateTime(now.Year, now.Month, selectedDay, selectedHour == 24 ? 0 : selectedHour, selectedMinute, 0);
                        // ChangeHour 24 is never added as hours. With a selected hour of 24,
                        // ChangeDay and ChangeMinute apply plus one day; with any other ChangeHour
                        // all three offsets are added; otherwise only ChangeMinute applies, plus
                        // one day when the hour is not 0.
                        if (selectedHour == 24 && ChangeHour == 24)
                        {
                            newDateTime = newDateTime.AddDays(ChangeDay);
                            newDateTime = newDateTime.AddMinutes(ChangeMinute);
                            selectedHour = 0;
                            newDateTime = newDateTime.AddDays(1);
                        }
                        else if (ChangeHour != 24)
                        {
                            newDateTime = newDateTime.AddDays(ChangeDay);
                            newDateTime = newDateTime.AddHours(ChangeHour);
                            newDateTime = newDateTime.AddMinutes(ChangeMinute);
                        }
                        else
                        {
                            if (selectedHour != 0)
                            {
                                newDateTime = newDateTime.AddDays(1);
                            }
                            newDateTime = newDateTime.AddMinutes(ChangeMinute);
                        }

                        // When 24 is allowed and ChangeHour is 24, a midnight result is printed as
                        // its day plus "24", e.g. selected day 15, hour 24 and no other offsets
                        // give 16 00:00 and "1624".
                        if (newDateTime.Hour == 0 && ChangeHour == 24 && AvailableHours.Contains(24))
                        {
                            _options = new List<string> { $"{newDateTime.Day:d2}{24}" };
                        }
                        else if (newDateTime.Hour == 0 && ChangeHour == 9 && AvailableHours.Contains(24) || (newDateTime.Hour == 0 && ChangeHour == 6 && AvailableHours.Contains(24)))
                        {
                            newDateTime = newDateTime.AddDays(-1);
                            _options = new List<string> { $"{newDateTime.Day:d2}{24}" };
                        }
                        else
                        {
                            _options = new List<string> { newDateTime.ToString(DateFormatString) };
                        }
                    }
                }
                    return _options;
            }
            set => _options = value;
        }

        /// <summary>
        /// When the current day, hour or minute is itself allowed, these flags move the choice to
        /// the following allowed entry instead.
        /// </summary>
        public bool NearestBiggerDay { get; set; }
        public bool NearestBiggerHour { get; set; }
        public bool NearestBiggerMinute { get; set; }

        /// <summary>
        /// An empty list places no limit on that field; entries are compared with the current UTC
        /// day, hour or minute, and hours may include 24.
        /// </summary>
        public List<int> AvailableDays { get; set; } = new List<int>();
        public List<int> AvailableHours { get; set; } = new List<int>();
        public List<int> AvailableMinutes { get; set; } = new List<int>();
        /// <summary>
        /// A .NET custom format for the computed date, such as ddHH.
        /// </summary>
        public string DateFormatString { get; set; }
        public bool IsDate { get; set; }
        public bool AllowChanges { get; set; } = true;

        /// <summary>
        /// Offsets added to the snapped time; ChangeHour 24 always gets the special handling above,
        /// and 6 and 9 do when the result falls at midnight.
        /// </summary>
        public int ChangeDay { get; set; }
        public int ChangeHour { get; set; }
        public int ChangeMinute { get; set; }

        /// <summary>
        /// Name of the mask the field follows; Constants.Regexp.Keys.DateYYGGGG marks the heading's
        /// YYGGgg date, the one date typed over in place.
        /// </summary>
        public string RegexMask { get; set; }

        /// <summary>
        /// Position of the option whose chosen value index picks this date option's value.
        /// </summary>
        public int? ValueToActualizeIndices { get; set; }
        /// <summary>
        /// Summarises the three offsets as one labelled display string; the lines after it show the
        /// NearestBigger flags as yes or no text.
        /// </summary>
        public string DateTimeChange => $"Дни:{ChangeDay} Часы:{ChangeHour} Мин.:{ChangeMinute}";
        public string NearestBiggerValues => "День:" + NearestBiggerDayStr + " Час:" + NearestBiggerHourStr + " Мин.:" + NearestBiggerMinuteStr;
        public string NearestBiggerDayStr => !NearestBiggerDay ? "Нет" : "Да";
        public string NearestBiggerHourStr => !NearestBiggerHour ? "Нет" : "Да";
        public string NearestBiggerMinuteStr => !NearestBiggerMinute ? "Нет" : "Да";
      
    }
}
