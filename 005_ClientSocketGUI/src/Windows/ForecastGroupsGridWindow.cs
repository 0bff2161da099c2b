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
    /// Edits the query groups (addresses, message types and text to search for) and saves them to
    /// the ForecastGroups file; the query panel reloads its groups when this window closes.
    /// </summary>
    public partial class ForecastGroupsGridWindow : XtraForm
    {
        private List<Group> _groups = new List<Group>();
        private Group _selectedGroup;

        public ForecastGroupsGridWindow()
        {
            InitializeComponent();
        }

        private void ForecastGroupsGridWindow_Load(object sender, EventArgs e)
        {
            try
            {
                _groups = InputOutputFilesHelper.LoadQueryGroups();
            }
            catch (Exception exc)
            {
                Trace.TraceError($"Ошибка загрузки файла групп для запросов: {exc}");
                TopMostMessageBox.Show("Ошибка загрузки файла групп для запросов.", Constants.FormTitle);
            }
            RefreshGrid();
        }

        /// <summary>
        /// Shows the list again and focuses the given entry (the first one when none is given).
        /// </summary>
        private void RefreshGrid(Group focused = null)
        {
            gridControl1.DataSource = null;
            gridControl1.DataSource = _groups;
            if (focused != null)
            {
                gridView1.FocusedRowHandle = gridView1.GetRowHandle(_groups.IndexOf(focused));
            }
            RefreshControlsEnabled();
        }

        private void RefreshControlsEnabled()
        {
            var isValid = !string.IsNullOrWhiteSpace(txtName.Text);
            btnAdd.Enabled = isValid;
            btnApply.Enabled = isValid && _selectedGroup != null;
            btnRemove.Enabled = _selectedGroup != null;
        }

        private void gridView1_FocusedRowObjectChanged(object sender, FocusedRowObjectChangedEventArgs e)
        {
            _selectedGroup = e.Row as Group;
            txtName.Text = _selectedGroup?.Name ?? string.Empty;
            txtAddressList.Text = _selectedGroup?.AddressStr ?? string.Empty;
            txtTypeList.Text = _selectedGroup?.TypeStr ?? string.Empty;
            txtText.Text = _selectedGroup?.Text ?? string.Empty;
            RefreshControlsEnabled();
        }

        private void FillGroup(Group group)
        {
            group.Name = txtName.Text.Trim();
            group.AddressList = SplitList(txtAddressList.Text);
            group.TypeList = SplitList(txtTypeList.Text);
            group.Text = txtText.Text.Trim();
        }

        /// <summary>
        /// "UNKL; UNKY" gives ["UNKL", "UNKY"].
        /// </summary>
        private static List<string> SplitList(string text)
        {
            return text.Split(';').Select(x => x.Trim()).Where(x => x.Length > 0).ToList();
        }

        private void editor_TextChanged(object sender, EventArgs e)
        {
            RefreshControlsEnabled();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            var group = new Group { Id = _groups.Any() ? _groups.Max(x => x.Id) + 1 : 1 };
            FillGroup(group);
            _groups.Add(group);
            RefreshGrid(group);
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            FillGroup(_selectedGroup);
            RefreshGrid(_selectedGroup);
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            _groups.Remove(_selectedGroup);
            RefreshGrid();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                InputOutputFilesHelper.SaveQueryGroups(_groups);
            }
            catch (Exception exc)
            {
                Trace.TraceError($"Ошибка сохранения файла групп для запросов: {exc}");
                TopMostMessageBox.Show("Ошибка сохранения файла групп для запросов.", Constants.FormTitle);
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
