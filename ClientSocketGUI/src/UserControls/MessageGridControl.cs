/*
 * Wraps a DevExpress grid of Msg records and raises SelectedMessageChanged with the focused
 * message's text as focus moves. Assigning DataSource rebinds the grid. The IsRemoved checkbox
 * column is shown only while the global admin mode is on, tracked from construction onward.
 * Toggling that checkbox first asks for confirmation in EditValueChanging. If the user accepts,
 * CheckedChanged writes the value onto the focused Msg and raises UpdateIsRemovedState for
 * subscribers.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ClientSocketGUI.Infrastructure;
using ClientSocketGUI.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Meteo.Domain.Model;


namespace ClientSocketGUI.UserControls
{
    public partial class MessageGridControl : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Carries the selected message's text, or an empty string when the selection is null.
        /// </summary>
        public event Action<string> SelectedMessageChanged;
        /// <summary>
        /// Raised after the focused Msg's IsRemoved has already been changed in memory.
        /// </summary>
        public event Action<Msg> UpdateIsRemovedState;


        private IEnumerable<Msg> _dataSource;
        private Msg _selectedObject;

        private readonly GlobalSecurityConfiguration _globalSecurityConfiguration = GlobalSecurityConfiguration.Instance;

        public MessageGridControl()
        {
            InitializeComponent();
            Dock = DockStyle.Fill;

            _globalSecurityConfiguration.IsAdminModeChanged += GlobalSecurityConfigurationOnIsAdminModeChanged;
            repositoryItemIsRemoved.EditValueChanging += RepositoryItemIsRemovedOnEditValueChanging;
            repositoryItemIsRemoved.CheckedChanged += RepositoryItemIsRemovedOnCheckedChanged;

            // Applies the mode in effect now, because the subscription above only covers changes
            // raised after this point.
            SecurityChanged(_globalSecurityConfiguration.IsAdminMode);
        }

        private void GlobalSecurityConfigurationOnIsAdminModeChanged(bool securityMode)
        {
            SecurityChanged(securityMode);
        }

        private void SecurityChanged(bool currentSecurityMode)
        {
            if (currentSecurityMode)
            {
                gridCol_IsRemoved.Visible = true;
                // Index 0 places the checkbox ahead of Type, which the designer puts first; -1 in
                // the other branch takes the column out of the visible order.
                gridCol_IsRemoved.VisibleIndex = 0;
            }
            else
            {
                gridCol_IsRemoved.Visible = false;
                gridCol_IsRemoved.VisibleIndex = -1;
            }
        }

        private void RepositoryItemIsRemovedOnEditValueChanging(object sender, ChangingEventArgs changingEventArgs)
        {
            string messageText;
            // NewValue true means the box is being checked, so the prompt asks whether to remove
            // the message rather than restore it.
            if ((bool)changingEventArgs.NewValue)
            {
                messageText = "Действительно удалить выбранное сообщение из поиска?";
            }
            else
            {
                messageText = "Действительно включить выбранное сообщение в поиск?";
            }

            if (MessageBox.Show(
                    messageText,
                    Constants.FormTitle,
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question)
                == DialogResult.No)
            {
                // Cancelling keeps the old value, so the edit is not applied and the Msg is left
                // as it was.
                changingEventArgs.Cancel = true;
            }

        }

        private void RepositoryItemIsRemovedOnCheckedChanged(object sender, EventArgs eventArgs)
        {
            // The sender is the in-place CheckEdit, so Checked holds the accepted value. The
            // focused row is taken as the row being edited.
            var isRemovedValue = ((CheckEdit)sender).Checked;
            var msg = (Msg)reportGridView.GetFocusedRow();
            
            msg.IsRemoved = isRemovedValue;
            OnUpdateIsRemovedState(msg);
        }

        public Msg SelectedObject
        {
            get => _selectedObject;
            set
            {
                _selectedObject = value;
                if (_selectedObject != null)
                    OnSelectedMessageChanged(_selectedObject.Text);
                else
                    OnSelectedMessageChanged(String.Empty);
            }
        }

        public IEnumerable<Msg> DataSource
        {
            get => _dataSource;
            set
            {
                _dataSource = value;
                RefreshDataSource();
            }
        }

        protected virtual void OnUpdateIsRemovedState(Msg msg)
        {
            UpdateIsRemovedState?.Invoke(msg);
        }

        private void RefreshDataSource()
        {

            reportGridControl.BeginUpdate();
            // Clearing first makes the grid rebind even when the same enumerable instance is
            // assigned again.
            reportGridControl.DataSource = null;
            reportGridControl.DataSource = DataSource;
            reportGridControl.EndUpdate();

            // A date editor with no buttons and no dropdown shows dates without offering a picker.
            RepositoryItemDateEdit repositoryItemDate = new RepositoryItemDateEdit {ShowDropDown = ShowDropDown.Never};
            repositoryItemDate.Buttons.Clear(); 

            foreach (GridColumn col in reportGridView.Columns)
            {
                // ColumnType reflects the bound data, so this loop has to run after the DataSource
                // assignment above. Only DateTime and DateTime? columns get the date editor.
                if (col.ColumnType == typeof(DateTime) || col.ColumnType == typeof(DateTime?))
                {
                    col.ColumnEdit = repositoryItemDate;
                }
            }

        }
        
        private void reportGridView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            // Going through the setter raises SelectedMessageChanged for every focus change.
            SelectedObject = (Msg)reportGridView.GetRow(e.FocusedRowHandle);
        }

        private void reportGridView_MouseWheel(object sender, MouseEventArgs e)
        {
            if (!(sender is GridView gridView)) 
                return;
            // Ends any in-place edit when the wheel scrolls, so an open editor is not left on a
            // row that scrolls away.
            gridView.CloseEditor();
        }
        
        protected virtual void OnSelectedMessageChanged(string obj)
        {
            SelectedMessageChanged?.Invoke(obj);
        }
    }
}
