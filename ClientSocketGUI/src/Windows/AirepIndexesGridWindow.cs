using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using ClientSocketGUI.UserControls;
using ClientSocketGUI.Utils;
using ClientSocketGUI.WebService;
using Meteo.Application.DTO;

namespace ClientSocketGUI.Windows
{
    /// <summary>
    /// Edits the AIREP headers (a heading and the ICAO indexes it covers) kept by the web archive.
    /// Every change is sent to the archive at once, and the list is read again after it.
    /// </summary>
    public partial class AirepIndexesGridWindow : ListEditWindow<AirepHeaderDto>
    {
        private readonly IWebApiClient _webApiClient = WebApIClientUtils.CreateWebApiClient();

        public AirepIndexesGridWindow()
        {
            InitializeComponent();
        }

        protected override async void window_Load(object sender, EventArgs e)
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
                Items = response.Data ?? new List<AirepHeaderDto>();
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

        protected override bool IsValid => !string.IsNullOrWhiteSpace(txtName.Text);

        protected override void ShowItem(AirepHeaderDto header)
        {
            txtName.Text = header?.Name ?? string.Empty;
            txtIcaoCodes.Text = header?.IcaoCodesStr ?? string.Empty;
        }

        /// <summary>
        /// The indexes are separated by spaces, commas or ";": "UNKL UNKY" gives ["UNKL", "UNKY"].
        /// </summary>
        protected override void FillItem(AirepHeaderDto header)
        {
            header.Name = txtName.Text.Trim();
            header.IcaoCodes = txtIcaoCodes.Text.Split(new[] { ' ', ',', ';' }, StringSplitOptions.RemoveEmptyEntries).ToList();
        }

        /// <summary>
        /// A header from the fields; the one in the list stays as it was until the archive answers.
        /// </summary>
        private AirepHeaderDto CreateHeader(long id)
        {
            var header = new AirepHeaderDto { Id = id };
            FillItem(header);
            return header;
        }

        protected override async void btnAdd_Click(object sender, EventArgs e)
        {
            var header = CreateHeader(0);
            await CallArchive(() => _webApiClient.AddAirepHeader(header));
        }

        protected override async void btnApply_Click(object sender, EventArgs e)
        {
            var header = CreateHeader(SelectedItem.Id);
            await CallArchive(() => _webApiClient.UpdateAirepHeader(header));
        }

        protected override async void btnRemove_Click(object sender, EventArgs e)
        {
            var id = SelectedItem.Id;
            await CallArchive(() => _webApiClient.DeleteAirepHeader(id));
        }
    }
}
