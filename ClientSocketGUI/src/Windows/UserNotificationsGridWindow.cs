using System;
using System.Collections.Generic;
using System.Linq;
using ClientSocketGUI.Model;
using ClientSocketGUI.Utils;

namespace ClientSocketGUI.Windows
{
    /// <summary>
    /// Edits the reminders (text, sound and the UTC week days, hours and minutes they fire at) and
    /// saves them to the UserNotifications file; the notification service reloads them when this
    /// window closes.
    /// </summary>
    public partial class UserNotificationsGridWindow : ListEditWindow<UserNotification>
    {
        public UserNotificationsGridWindow()
            : base("файла напоминаний", InputOutputFilesHelper.LoadUserNotifications, InputOutputFilesHelper.SaveUserNotifications)
        {
            InitializeComponent();
        }

        // Empty day or hour lists mean every day or hour, but a reminder fires only at the
        // minutes listed, so at least one minute is needed.
        protected override bool IsValid => !string.IsNullOrWhiteSpace(txtName.Text)
                                           && SplitNumbers(txtDays.Text) != null
                                           && SplitNumbers(txtHours.Text) != null
                                           && SplitNumbers(txtMinutes.Text)?.Any() == true;

        protected override void ShowItem(UserNotification notification)
        {
            txtName.Text = notification?.Name ?? string.Empty;
            txtMessage.Text = notification?.Message ?? string.Empty;
            txtDays.Text = notification?.DaysStr ?? string.Empty;
            txtHours.Text = notification?.HoursStr ?? string.Empty;
            txtMinutes.Text = notification?.MinutesStr ?? string.Empty;
            txtSoundFilePath.Text = notification?.SoundFilePath ?? string.Empty;
        }

        protected override void FillItem(UserNotification notification)
        {
            notification.Name = txtName.Text.Trim();
            notification.Message = txtMessage.Text.Trim();
            notification.Days = SplitNumbers(txtDays.Text);
            notification.Hours = SplitNumbers(txtHours.Text);
            notification.Minutes = SplitNumbers(txtMinutes.Text);
            notification.SoundFilePath = txtSoundFilePath.Text.Trim();
        }

        protected override UserNotification CreateItem()
        {
            return new UserNotification { Id = Items.Any() ? Items.Max(x => x.Id) + 1 : 1 };
        }

        /// <summary>
        /// "6; 18" gives [6, 18]; an empty text gives an empty list and a text that is not a list
        /// of numbers gives null.
        /// </summary>
        private static List<int> SplitNumbers(string text)
        {
            var items = SplitList(text);
            return items.All(x => int.TryParse(x, out _)) ? items.Select(int.Parse).ToList() : null;
        }

        private void btnSelectSound_Click(object sender, EventArgs e)
        {
            var path = SoundFileOpenDialog.ShowDialog();
            if (path.Length > 0)
            {
                txtSoundFilePath.Text = path;
            }
        }
    }
}
