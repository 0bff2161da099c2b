using System;
using System.Collections.Generic;
using System.Diagnostics;
using ClientSocketGUI.Model;
using ClientSocketGUI.UserControls;
using ClientSocketGUI.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;

namespace ClientSocketGUI.Windows
{
    /// <summary>
    /// Edits the WAREP rules: a received message whose text matches a rule's regular expression is
    /// marked WAREP. Saving writes the WarepTemplates file; the main window reloads it when this
    /// window closes.
    /// </summary>
    public partial class WarepMessagesConfWindow : XtraForm
    {
        private List<WarepTemplate> _templates = new List<WarepTemplate>();
        private WarepTemplate _selectedTemplate;

        public WarepMessagesConfWindow()
        {
            InitializeComponent();
        }

        private void WarepMessagesConfWindow_Load(object sender, EventArgs e)
        {
            try
            {
                _templates = InputOutputFilesHelper.LoadWarepTemplates();
            }
            catch (Exception exc)
            {
                Trace.TraceError($"Ошибка загрузки файла шаблонов WAREP-сообщений: {exc}");
                TopMostMessageBox.Show("Ошибка загрузки файла шаблонов WAREP-сообщений.", Constants.FormTitle);
            }
            RefreshGrid();
        }

        /// <summary>
        /// Shows the list again and focuses the given entry (the first one when none is given).
        /// </summary>
        private void RefreshGrid(WarepTemplate focused = null)
        {
            gridControl1.DataSource = null;
            gridControl1.DataSource = _templates;
            if (focused != null)
            {
                gridView1.FocusedRowHandle = gridView1.GetRowHandle(_templates.IndexOf(focused));
            }
            RefreshControlsEnabled();
        }

        private void RefreshControlsEnabled()
        {
            // A rule needs a name and an expression.
            var isValid = !string.IsNullOrWhiteSpace(txtName.Text) && !string.IsNullOrWhiteSpace(txtExpression.Text);
            btnAdd.Enabled = isValid;
            btnApply.Enabled = isValid && _selectedTemplate != null;
            btnRemove.Enabled = _selectedTemplate != null;
        }

        private void gridView1_FocusedRowObjectChanged(object sender, FocusedRowObjectChangedEventArgs e)
        {
            _selectedTemplate = e.Row as WarepTemplate;
            txtName.Text = _selectedTemplate?.Name ?? string.Empty;
            txtExpression.Text = _selectedTemplate?.Expression ?? string.Empty;
            RefreshControlsEnabled();
        }

        private void FillTemplate(WarepTemplate template)
        {
            template.Name = txtName.Text.Trim();
            template.Expression = txtExpression.Text.Trim();
        }

        private void editor_TextChanged(object sender, EventArgs e)
        {
            RefreshControlsEnabled();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            var template = new WarepTemplate();
            FillTemplate(template);
            _templates.Add(template);
            RefreshGrid(template);
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            FillTemplate(_selectedTemplate);
            RefreshGrid(_selectedTemplate);
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            _templates.Remove(_selectedTemplate);
            RefreshGrid();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                InputOutputFilesHelper.SaveWarepTemplates(_templates);
            }
            catch (Exception exc)
            {
                Trace.TraceError($"Ошибка сохранения файла шаблонов WAREP-сообщений: {exc}");
                TopMostMessageBox.Show("Ошибка сохранения файла шаблонов WAREP-сообщений.", Constants.FormTitle);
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
