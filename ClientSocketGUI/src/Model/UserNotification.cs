/*
 * Describes a named notification with a message, an optional sound file and the days, hours and
 * minutes it applies to, plus display strings for each.
 */
using System.Collections.Generic;
using System.Linq;

namespace ClientSocketGUI.Model
{
    public class UserNotification
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Message { get; set; }
        public string SoundFilePath { get; set; }

        public List<int> Days { get; set; }
        public List<int> Hours { get; set; }
        public List<int> Minutes { get; set; }

        public bool IsSoundSelected => !string.IsNullOrEmpty(SoundFilePath);
        /// <summary>
        /// Each list is joined with "; ", and a null or empty list gives empty text;
        /// IsSoundSelectedStr shows the sound choice as yes or no text.
        /// </summary>
        public string DaysStr => Days == null || !Days.Any() ? string.Empty : string.Join("; ", Days);
        public string HoursStr => Hours == null || !Hours.Any() ? string.Empty : string.Join("; ", Hours);

        public string MinutesStr => Minutes == null || !Minutes.Any() ? string.Empty : string.Join("; ", Minutes);

        public string IsSoundSelectedStr => !IsSoundSelected ? "Нет" : "Да";
    }
}
