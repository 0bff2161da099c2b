using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using ClientSocketGUI.Model;
using ClientSocketGUI.UserControls;
using ClientSocketGUI.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;

namespace ClientSocketGUI.Windows
{
    /// <summary>
    /// Edits the reminders (text, sound and the UTC week days, hours and minutes they fire at) and
    /// saves them to the UserNotifications file; the notification service reloads them when this
    /// window closes.
    /// </summary>
    public partial class UserNotificationsGridWindow : XtraForm
    {
        private List<UserNotification> _notifications = new List<UserNotification>();
        private UserNotification _selectedNotification;

        public UserNotificationsGridWindow()
        {
            InitializeComponent();
        }

        private void UserNotificationsGridWindow_Load(object sender, EventArgs e)
        {
            try
            {
                _notifications = InputOutputFilesHelper.LoadUserNotifications();
            }
            catch (Exception exc)
            {
                Trace.TraceError($"Ошибка загрузки файла напоминаний: {exc}");
                TopMostMessageBox.Show("Ошибка загрузки файла напоминаний.", Constants.FormTitle);
            }
            RefreshGrid();
        }

        /// <summary>
        /// Shows the list again and focuses the given entry (the first one when none is given).
        /// </summary>
        private void RefreshGrid(UserNotification focused = null)
        {
            gridControl1.DataSource = null;
            gridControl1.DataSource = _notifications;
            if (focused != null)
            {
                gridView1.FocusedRowHandle = gridView1.GetRowHandle(_notifications.IndexOf(focused));
            }
            RefreshControlsEnabled();
        }

        private void RefreshControlsEnabled()
        {
            // Empty day or hour lists mean every day or hour, but a reminder fires only at the
            // minutes listed, so at least one minute is needed.
            var isValid = !string.IsNullOrWhiteSpace(txtName.Text)
                          && SplitNumbers(txtDays.Text) != null
                          && SplitNumbers(txtHours.Text) != null
                          && SplitNumbers(txtMinutes.Text)?.Any() == true;
            btnAdd.Enabled = isValid;
            btnApply.Enabled = isValid && _selectedNotification != null;
            btnRemove.Enabled = _selectedNotification != null;
        }

        private void gridView1_FocusedRowObjectChanged(object sender, FocusedRowObjectChangedEventArgs e)
        {
            _selectedNotification = e.Row as UserNotification;
            txtName.Text = _selectedNotification?.Name ?? string.Empty;
            txtMessage.Text = _selectedNotification?.Message ?? string.Empty;
            txtDays.Text = _selectedNotification?.DaysStr ?? string.Empty;
            txtHours.Text = _selectedNotification?.HoursStr ?? string.Empty;
            txtMinutes.Text = _selectedNotification?.MinutesStr ?? string.Empty;
            txtSoundFilePath.Text = _selectedNotification?.SoundFilePath ?? string.Empty;
            RefreshControlsEnabled();
        }

        private void FillNotification(UserNotification notification)
        {
            notification.Name = txtName.Text.Trim();
            notification.Message = txtMessage.Text.Trim();
            notification.Days = SplitNumbers(txtDays.Text);
            notification.Hours = SplitNumbers(txtHours.Text);
            notification.Minutes = SplitNumbers(txtMinutes.Text);
            notification.SoundFilePath = txtSoundFilePath.Text.Trim();
        }

        /// <summary>
        /// "6; 18" gives [6, 18]; an empty text gives an empty list and a text that is not a list
        /// of numbers gives null.
        /// </summary>
        private static List<int> SplitNumbers(string text)
        {
            var numbers = new List<int>();
            foreach (var item in text.Split(';').Select(x => x.Trim()).Where(x => x.Length > 0))
            {
                if (!int.TryParse(item, out var number))
                {
                    return null;
                }
                numbers.Add(number);
            }
            return numbers;
        }

        private void editor_TextChanged(object sender, EventArgs e)
        {
            RefreshControlsEnabled();
        }

        private void btnSelectSound_Click(object sender, EventArgs e)
        {
            var path = SoundFileOpenDialog.ShowDialog();
            if (path.Length > 0)
            {
                txtSoundFilePath.Text = path;
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            var notification = new UserNotification { Id = _notifications.Any() ? _notifications.Max(x => x.Id) + 1 : 1 };
            FillNotification(notification);
            _notifications.Add(notification);
            RefreshGrid(notification);
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            FillNotification(_selectedNotification);
            RefreshGrid(_selectedNotification);
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            _notifications.Remove(_selectedNotification);
            RefreshGrid();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                InputOutputFilesHelper.SaveUserNotifications(_notifications);
            }
            catch (Exception exc)
            {
                Trace.TraceError($"Ошибка сохранения файла напоминаний: {exc}");
                TopMostMessageBox.Show("Ошибка сохранения файла напоминаний.", Constants.FormTitle);
                return;
            }
            Close();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
