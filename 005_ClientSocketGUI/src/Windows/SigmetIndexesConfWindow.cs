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
    /// Edits the SIGMET index replacements (name, replaced index, replacement value) and saves them
    /// to the SigmetTemplates file.
    /// </summary>
    public partial class SigmetIndexesConfWindow : XtraForm
    {
        private List<SigmetTemplate> _templates = new List<SigmetTemplate>();
        private SigmetTemplate _selectedTemplate;

        public SigmetIndexesConfWindow()
        {
            InitializeComponent();
        }

        private void SigmetIndexesConfWindow_Load(object sender, EventArgs e)
        {
            try
            {
                _templates = InputOutputFilesHelper.LoadSigmetTemplates();
            }
            catch (Exception exc)
            {
                Trace.TraceError($"Ошибка загрузки файла замен индексов SIGMET: {exc}");
                TopMostMessageBox.Show("Ошибка загрузки файла замен индексов SIGMET.", Constants.FormTitle);
            }
            RefreshGrid();
        }

        /// <summary>
        /// Shows the list again and focuses the given entry (the first one when none is given).
        /// </summary>
        private void RefreshGrid(SigmetTemplate focused = null)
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
            // A replacement needs the index it replaces.
            var isValid = !string.IsNullOrWhiteSpace(txtReplacedIndex.Text);
            btnAdd.Enabled = isValid;
            btnApply.Enabled = isValid && _selectedTemplate != null;
            btnRemove.Enabled = _selectedTemplate != null;
        }

        private void gridView1_FocusedRowObjectChanged(object sender, FocusedRowObjectChangedEventArgs e)
        {
            _selectedTemplate = e.Row as SigmetTemplate;
            txtName.Text = _selectedTemplate?.Name ?? string.Empty;
            txtReplacedIndex.Text = _selectedTemplate?.ReplacedIndex ?? string.Empty;
            txtReplaceValue.Text = _selectedTemplate?.ReplaceValue ?? string.Empty;
            RefreshControlsEnabled();
        }

        private void FillTemplate(SigmetTemplate template)
        {
            template.Name = txtName.Text.Trim();
            template.ReplacedIndex = txtReplacedIndex.Text.Trim();
            template.ReplaceValue = txtReplaceValue.Text.Trim();
        }

        private void editor_TextChanged(object sender, EventArgs e)
        {
            RefreshControlsEnabled();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            var template = new SigmetTemplate();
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
                InputOutputFilesHelper.SaveSigmetTemplates(_templates);
            }
            catch (Exception exc)
            {
                Trace.TraceError($"Ошибка сохранения файла замен индексов SIGMET: {exc}");
                TopMostMessageBox.Show("Ошибка сохранения файла замен индексов SIGMET.", Constants.FormTitle);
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
