using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using ClientSocketGUI.Extensions;
using ClientSocketGUI.Model;
using ClientSocketGUI.Properties;
using DevExpress.XtraEditors;
using Newtonsoft.Json;

namespace ClientSocketGUI.Windows
{
    /// <summary>
    /// Picks the forecaster working at this workstation, or registers a new one. The name becomes
    /// Settings.CurrentUserName (shown in the main window's title), and a new name is added to the
    /// users list and its file.
    /// </summary>
    public partial class RegisterUserWindow : XtraForm
    {
        private readonly List<User> _users;

        public RegisterUserWindow(List<User> users)
        {
            InitializeComponent();
            _users = users ?? new List<User>();
            cmbUserName.Properties.Items.AddRange(_users.Select(x => (object)x.Name).ToArray());
            cmbPosition.Properties.Items.AddRange(new object[] { Position.Синоптик, Position.Техник });
            cmbPosition.EditValue = Position.Синоптик;
            cmbUserName.Text = Settings.Default.CurrentUserName;
            RefreshControlsEnabled();
        }

        private void RefreshControlsEnabled()
        {
            btnRegister.Enabled = cmbUserName.Text.Trim().Length > 0;
        }

        private void cmbUserName_TextChanged(object sender, EventArgs e)
        {
            // A known name shows the position it was registered with.
            var user = _users.FirstOrDefault(x => x.Name == cmbUserName.Text.Trim());
            if (user != null)
            {
                cmbPosition.EditValue = user.WorkPosition;
            }
            RefreshControlsEnabled();
        }

        private void btnRegister_Click(object sender, EventArgs e)
        {
            var name = cmbUserName.Text.Trim();
            var position = cmbPosition.EditValue is Position value ? value : Position.Синоптик;
            var user = _users.FirstOrDefault(x => x.Name == name);
            // A new name, or a known one with another position, changes the users file.
            if (user == null || user.WorkPosition != position)
            {
                _users.Remove(user);
                _users.Add(new User(name, position));
                SaveUsersList();
            }

            Settings.Default.CurrentUserName = name;
            Settings.Default.Save();
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Writes the users list as JSON in UTF-16, the form InputOutputFilesHelper.LoadUsersList
        /// reads.
        /// </summary>
        private void SaveUsersList()
        {
            var path = Path.Combine(Settings.Default.RoolFolder, Settings.Default.UsersListFile);
            using (Stream stream = new FileStream(path, FileMode.Create, FileAccess.Write, FileShare.None))
            {
                stream.Write(new StringBuilder(JsonConvert.SerializeObject(_users)), Encoding.Unicode);
            }
        }
    }
}
