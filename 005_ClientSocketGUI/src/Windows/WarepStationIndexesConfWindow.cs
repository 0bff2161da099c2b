using System;
using System.Collections.Generic;
using System.Diagnostics;
using ClientSocketGUI.UserControls;
using ClientSocketGUI.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using Meteo.Application;

namespace ClientSocketGUI.Windows
{
    /// <summary>
    /// Edits the WAREP station index replacements and saves them to the WarepStationIndexTemplates
    /// file; the main window hands them to the WAREP parser when this window closes.
    /// </summary>
    public partial class WarepStationIndexesConfWindow : XtraForm
    {
        private List<WarepStationIndexTemplate> _templates = new List<WarepStationIndexTemplate>();
        private WarepStationIndexTemplate _selectedTemplate;

        public WarepStationIndexesConfWindow()
        {
            InitializeComponent();
        }

        private void WarepStationIndexesConfWindow_Load(object sender, EventArgs e)
        {
            try
            {
                _templates = InputOutputFilesHelper.LoadWarepStationIndexTemplates();
            }
            catch (Exception exc)
            {
                Trace.TraceError($"Ошибка загрузки файла списка замен индексов WAREP: {exc}");
                TopMostMessageBox.Show("Ошибка загрузки файла списка замен индексов WAREP.", Constants.FormTitle);
            }
            RefreshGrid();
        }

        /// <summary>
        /// Shows the list again and focuses the given entry (the first one when none is given).
        /// </summary>
        private void RefreshGrid(WarepStationIndexTemplate focused = null)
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
            // The station index is a number.
            var isValid = int.TryParse(txtStationIndex.Text.Trim(), out _);
            btnAdd.Enabled = isValid;
            btnApply.Enabled = isValid && _selectedTemplate != null;
            btnRemove.Enabled = _selectedTemplate != null;
        }

        private void gridView1_FocusedRowObjectChanged(object sender, FocusedRowObjectChangedEventArgs e)
        {
            _selectedTemplate = e.Row as WarepStationIndexTemplate;
            txtStationIndex.Text = _selectedTemplate?.StationIndex.ToString() ?? string.Empty;
            txtStationName.Text = _selectedTemplate?.StationName ?? string.Empty;
            txtName.Text = _selectedTemplate?.Name ?? string.Empty;
            RefreshControlsEnabled();
        }

        private void FillTemplate(WarepStationIndexTemplate template)
        {
            template.StationIndex = int.Parse(txtStationIndex.Text.Trim());
            template.StationName = txtStationName.Text.Trim();
            template.Name = txtName.Text.Trim();
        }

        private void editor_TextChanged(object sender, EventArgs e)
        {
            RefreshControlsEnabled();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            var template = new WarepStationIndexTemplate();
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
                InputOutputFilesHelper.SaveWarepStationIndexTemplates(_templates);
            }
            catch (Exception exc)
            {
                Trace.TraceError($"Ошибка сохранения файла списка замен индексов WAREP: {exc}");
                TopMostMessageBox.Show("Ошибка сохранения файла списка замен индексов WAREP.", Constants.FormTitle);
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
