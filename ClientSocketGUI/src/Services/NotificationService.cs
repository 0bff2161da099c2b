/*
 * Shows scheduled reminders: it loads the user's notifications at construction, then checks them
 * once per UTC minute, playing each matching reminder's sound and showing its message in a topmost
 * box. Timing uses two System.Timers timers: a one-shot fires at the next minute boundary and then
 * starts a repeating one-minute timer, so checks run on thread-pool threads near the start of each
 * minute. ReloadNotificationList swaps in a freshly loaded list.
 */
using ClientSocketGUI.Model;
using ClientSocketGUI.UserControls;
using ClientSocketGUI.Utils;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using Constants = ClientSocketGUI.Utils.Constants;
using Timer = System.Timers.Timer;

namespace ClientSocketGUI.Services
{
    public class NotificationService
    {
        private List<UserNotification> _userNotifications;

        public NotificationService()
        {
            _userNotifications = new List<UserNotification>();
            LoadUserNotifications();
            SetNotificationsTimer();
        }

        public void ReloadNotificationList()
        {
            // If loading fails, the field stays null and CheckNotifications does nothing until a
            // later reload succeeds; in the constructor a failure leaves the empty list instead.
            _userNotifications = null;
            LoadUserNotifications();
        }

        private void SetNotificationsTimer()
        {
            //Инициализируем таймер на одну минуту вперед
            var timerInterval = TimeSpan.FromMinutes(1).TotalMilliseconds;
            var timer = new Timer(timerInterval);

            timer.Elapsed += (sender, args) => { CheckNotifications(); };

            //Мы должны сработать по времени минут
            var nowDate = DateTime.UtcNow;
            // Example: at 10:15:42.300 the target becomes 10:16:42.300, then 10:16:00.300 after
            // the seconds are removed, a delay of 18000 ms; milliseconds are not cleared, so the
            // first check lands just after the boundary.
            var nextMinutesDate = nowDate.AddMinutes(1);

            //Вычитаем секунды, так как мы хотим сработать ровно в начале минуты
            nextMinutesDate = nextMinutesDate.AddSeconds(-nextMinutesDate.Second);

            //Рассчитываем интервал срабатывания
            var delayTimeInterval = (nextMinutesDate - nowDate).TotalMilliseconds;

            //Когда первый раз отработает - запускается минутный таймер
            var timerFirstRun = new Timer(delayTimeInterval) {AutoReset = false};

            timerFirstRun.Elapsed += (sender, args) =>
            {
                timer.Start();
                CheckNotifications();
            };
            timerFirstRun.Start();
        }

        private void CheckNotifications()
        {
            if (_userNotifications == null || !_userNotifications.Any()) return;

            // Days, hours and minutes are matched against UTC, not local time, read once for every
            // reminder, since each shown reminder waits until it is closed.
            var utcDateTime = DateTime.UtcNow;
            foreach (var userNotification in _userNotifications)
            {
                var days = userNotification.Days;
                // Both 0 and 7 mean Sunday, matching DayOfWeek.Sunday = 0; only the first 7 is
                // replaced, and the stored list itself is changed.
                if (days.Any(x => x == 7)) days[days.IndexOf(7)] = 0; //0 and 7 => Sn

                // An empty day or hour list matches any value, but the minute must be listed, so a
                // reminder with no minutes never fires.
                if (days.Contains((int)utcDateTime.DayOfWeek) || !userNotification.Days.Any())
                    if (userNotification.Hours.Contains(utcDateTime.Hour) || !userNotification.Hours.Any())
                        if (userNotification.Minutes.Contains(utcDateTime.Minute))
                        {
                            var notifyObject = userNotification;

                            ThreadPool.QueueUserWorkItem(state =>
                            {
                                // The sound plays on a pool thread so it runs while the message
                                // box below blocks.
                                SoundHelper.PlaySound(notifyObject.SoundFilePath);
                            });

                            var userMsg = notifyObject.Message;
                            TopMostMessageBox.Show(userMsg, "Напоминание " + notifyObject.Name);
                        }
            }
        }

        private void LoadUserNotifications()
        {
            try
            {
                _userNotifications = InputOutputFilesHelper.LoadUserNotifications();
            }
            catch (Exception exception)
            {
                Trace.TraceError("Ошибка загрузки файла напоминаний: {0}", exception);
                TopMostMessageBox.Show("Ошибка загрузки файла напоминаний.", Constants.FormTitle);
            }
        }
    }
}
