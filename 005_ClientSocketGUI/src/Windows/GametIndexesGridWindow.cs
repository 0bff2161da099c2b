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
    /// Edits the GAMET regions (name, FIR and the GAMET headings of the region) and saves them to
    /// the GametTemplates file; the query panel reloads its regions when this window closes.
    /// </summary>
    public partial class GametIndexesGridWindow : XtraForm
    {
        private List<GametTemplate> _templates = new List<GametTemplate>();
        private GametTemplate _selectedTemplate;

        public GametIndexesGridWindow()
        {
            InitializeComponent();
        }

        private void GametIndexesGridWindow_Load(object sender, EventArgs e)
        {
            try
            {
                _templates = InputOutputFilesHelper.LoadGametTemplates();
            }
            catch (Exception exc)
            {
                Trace.TraceError($"Ошибка загрузки файла районов GAMET: {exc}");
                TopMostMessageBox.Show("Ошибка загрузки файла районов GAMET.", Constants.FormTitle);
            }
            RefreshGrid();
        }

        /// <summary>
        /// Shows the list again and focuses the given entry (the first one when none is given).
        /// </summary>
        private void RefreshGrid(GametTemplate focused = null)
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
            var isValid = !string.IsNullOrWhiteSpace(txtName.Text);
            btnAdd.Enabled = isValid;
            btnApply.Enabled = isValid && _selectedTemplate != null;
            btnRemove.Enabled = _selectedTemplate != null;
        }

        private void gridView1_FocusedRowObjectChanged(object sender, FocusedRowObjectChangedEventArgs e)
        {
            _selectedTemplate = e.Row as GametTemplate;
            txtName.Text = _selectedTemplate?.Name ?? string.Empty;
            txtFirName.Text = _selectedTemplate?.FirName ?? string.Empty;
            // A heading holds a space ("FARA51 UNKL"), so headings are edited separated by ";".
            txtGametHeaders.Text = _selectedTemplate?.GametHeaders == null ? string.Empty : string.Join("; ", _selectedTemplate.GametHeaders);
            RefreshControlsEnabled();
        }

        private void FillTemplate(GametTemplate template)
        {
            template.Name = txtName.Text.Trim();
            template.FirName = txtFirName.Text.Trim();
            template.GametHeaders = txtGametHeaders.Text.Split(';').Select(x => x.Trim()).Where(x => x.Length > 0).ToList();
        }

        private void editor_TextChanged(object sender, EventArgs e)
        {
            RefreshControlsEnabled();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            var template = new GametTemplate { Id = _templates.Any() ? _templates.Max(x => x.Id) + 1 : 1 };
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
                InputOutputFilesHelper.SaveGametTemplates(_templates);
            }
            catch (Exception exc)
            {
                Trace.TraceError($"Ошибка сохранения файла районов GAMET: {exc}");
                TopMostMessageBox.Show("Ошибка сохранения файла районов GAMET.", Constants.FormTitle);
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
