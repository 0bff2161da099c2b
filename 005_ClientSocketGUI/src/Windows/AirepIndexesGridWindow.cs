using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using ClientSocketGUI.UserControls;
using ClientSocketGUI.Utils;
using ClientSocketGUI.WebService;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using Meteo.Application.DTO;

namespace ClientSocketGUI.Windows
{
    /// <summary>
    /// Edits the AIREP headers (a heading and the ICAO indexes it covers) kept by the web archive.
    /// Every change is sent to the archive at once, and the list is read again after it.
    /// </summary>
    public partial class AirepIndexesGridWindow : XtraForm
    {
        private readonly IWebApiClient _webApiClient = WebApIClientUtils.CreateWebApiClient();
        private List<AirepHeaderDto> _headers = new List<AirepHeaderDto>();
        private AirepHeaderDto _selectedHeader;

        public AirepIndexesGridWindow()
        {
            InitializeComponent();
        }

        private async void AirepIndexesGridWindow_Load(object sender, EventArgs e)
        {
            await CallArchive(() => Task.CompletedTask);
        }

        /// <summary>
        /// Runs a change against the archive and then reads the list again. A failure is shown to
        /// the user and leaves the list as it was.
        /// </summary>
        private async Task CallArchive(Func<Task> change)
        {
            UseWaitCursor = true;
            try
            {
                await change();
                var response = await _webApiClient.GetAirepHeaders();
                _headers = response.Data ?? new List<AirepHeaderDto>();
            }
            catch (Exception exc)
            {
                Trace.TraceError($"Ошибка обращения к архиву (заголовки AIREP): {exc}");
                TopMostMessageBox.Show($"Ошибка обращения к архиву: {exc.Message}", Constants.FormTitle);
            }
            finally
            {
                UseWaitCursor = false;
            }
            RefreshGrid();
        }

        private void RefreshGrid()
        {
            gridControl1.DataSource = null;
            gridControl1.DataSource = _headers;
            RefreshControlsEnabled();
        }

        private void RefreshControlsEnabled()
        {
            var isValid = !string.IsNullOrWhiteSpace(txtName.Text);
            btnAdd.Enabled = isValid;
            btnApply.Enabled = isValid && _selectedHeader != null;
            btnRemove.Enabled = _selectedHeader != null;
        }

        private void gridView1_FocusedRowObjectChanged(object sender, FocusedRowObjectChangedEventArgs e)
        {
            _selectedHeader = e.Row as AirepHeaderDto;
            txtName.Text = _selectedHeader?.Name ?? string.Empty;
            txtIcaoCodes.Text = _selectedHeader?.IcaoCodesStr ?? string.Empty;
            RefreshControlsEnabled();
        }

        /// <summary>
        /// The indexes are separated by spaces, commas or ";": "UNKL UNKY" gives ["UNKL", "UNKY"].
        /// </summary>
        private AirepHeaderDto CreateHeader(long id)
        {
            return new AirepHeaderDto
            {
                Id = id,
                Name = txtName.Text.Trim(),
                IcaoCodes = txtIcaoCodes.Text.Split(new[] { ' ', ',', ';' }, StringSplitOptions.RemoveEmptyEntries).ToList()
            };
        }

        private void editor_TextChanged(object sender, EventArgs e)
        {
            RefreshControlsEnabled();
        }

        private async void btnAdd_Click(object sender, EventArgs e)
        {
            var header = CreateHeader(0);
            await CallArchive(() => _webApiClient.AddAirepHeader(header));
        }

        private async void btnApply_Click(object sender, EventArgs e)
        {
            var header = CreateHeader(_selectedHeader.Id);
            await CallArchive(() => _webApiClient.UpdateAirepHeader(header));
        }

        private async void btnRemove_Click(object sender, EventArgs e)
        {
            var id = _selectedHeader.Id;
            await CallArchive(() => _webApiClient.DeleteAirepHeader(id));
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
