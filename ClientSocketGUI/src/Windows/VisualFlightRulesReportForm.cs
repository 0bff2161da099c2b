using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using ClientSocketGUI.Model;
using ClientSocketGUI.Properties;
using ClientSocketGUI.Reports.Presenter;
using ClientSocketGUI.Reports.View;
using ClientSocketGUI.UserControls;
using ClientSocketGUI.Utils;
using ClientSocketGUI.WebService;
using DevExpress.XtraEditors;
using Meteo.Application.DTO;
using Meteo.Domain.Model;

namespace ClientSocketGUI.Windows
{
    /// <summary>
    /// Flight documentation for VFR (ПВП) and IFR (ППП) flights. The forecasts come from the web
    /// archive (TAF of the aerodromes; for ПВП also GAMET of the chosen regions), maps from the map
    /// server; the report is kept in the web archive as a draft or as issued documentation.
    /// </summary>
    public partial class VisualFlightRulesReportForm : XtraForm
    {
        private readonly IWebApiClient _webApiClient;
        private readonly bool _isRefreshDraft;
        private readonly List<string> _gametHeaders = new List<string>();
        private readonly List<MapObject> _maps = new List<MapObject>();
        private FlightRulesReport _report = new FlightRulesReport();
        private int _dbReportItemId;

        public VisualFlightRulesReportForm(List<GametTemplate> gametTemplates, bool isRefreshDraft)
        {
            InitializeComponent();
            Text = new VisualFlightRulesReportPresenter(_report).Title;
            _webApiClient = WebApIClientUtils.CreateWebApiClient();
            _isRefreshDraft = isRefreshDraft;

            // The lists hold the names in the order of the enumerations' values.
            foreach (FlightRuleReportTypeEnum type in Enum.GetValues(typeof(FlightRuleReportTypeEnum)))
            {
                cmbReportType.Items.Add(typeof(FlightRuleReportTypeEnum).GetField(type.ToString()).GetCustomAttribute<System.ComponentModel.DisplayNameAttribute>().DisplayName);
            }
            cmbReportType.SelectedIndex = (int)FlightRuleReportTypeEnum.PVP;

            cmbDtType.Items.AddRange(new object[] { "техник", "синоптик" });
            cmbDtType.SelectedIndex = (int)FlightRuleReportOperatorType.Meteorologist;

            // Each GAMET heading of the regions is one choice.
            foreach (var template in gametTemplates ?? new List<GametTemplate>())
            {
                foreach (var header in template.GametHeaders ?? new List<string>())
                {
                    _gametHeaders.Add(header);
                    chkListGametSubregions.Items.Add($"{header} ({template.Name})");
                }
            }

            txtMeteoOrganization.Text = Settings.Default.MeteoOrganizationName;
        }

        /// <summary>
        /// Id of the stored report to open; a new report when unset.
        /// </summary>
        public int DbReportItemId
        {
            set => _dbReportItemId = value;
        }

        private FlightRuleReportTypeEnum ReportType => (FlightRuleReportTypeEnum)cmbReportType.SelectedIndex;

        /// <summary>
        /// Codes separated by spaces, commas or semicolons, kept joined by ';'.
        /// </summary>
        private string AirportCodes => string.Join(";", txtAirportCodes.Text.ToUpperInvariant()
            .Split(new[] { ' ', ',', ';' }, StringSplitOptions.RemoveEmptyEntries));

        private string GametSubregions => ReportType == FlightRuleReportTypeEnum.PPP
            ? string.Empty
            : string.Join(";", chkListGametSubregions.CheckedIndices.Cast<int>().Select(x => _gametHeaders[x]));

        private async void VisualFlightRulesReportForm_Load(object sender, EventArgs e)
        {
            if (_dbReportItemId <= 0)
            {
                return;
            }

            try
            {
                var result = await _webApiClient.GetFlightRulesReport(_dbReportItemId);
                _report = result.Data;
                FillControls();

                // A draft gets the latest forecasts unless it is opened without a refresh.
                if (_report.IsDraft && _isRefreshDraft)
                {
                    await RefreshForecasts();
                }
            }
            catch (Exception ex)
            {
                Trace.TraceError("Exception during loading flight rules report {0}. Error: {1}", _dbReportItemId, ex);
                TopMostMessageBox.Show(ex.Message, "Ошибка при загрузке полётной документации", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void FillControls()
        {
            txtMeteoOrganization.Text = _report.MeteoOrganization;
            cmbReportType.SelectedIndex = _report.ReportType;
            txtRouteNameRus.Text = _report.RouteNameRus;
            txtAirportCodes.Text = (_report.AirportCodes ?? string.Empty).Replace(';', ' ');
            txtValidityFrom.Text = _report.ValidityFromStr;
            txtValidityTo.Text = _report.ValidityToStr;
            txtAircraftType.Text = _report.AircraftType;
            txtFlightNumber.Text = _report.FlightNumber;
            txtPilotName.Text = _report.PilotName;
            txtDtName.Text = _report.DtName;
            cmbDtType.SelectedIndex = _report.DtType.GetValueOrDefault();

            var subregions = (_report.GametSubregions ?? string.Empty).Split(';');
            for (var i = 0; i < chkListGametSubregions.Items.Count; i++)
            {
                chkListGametSubregions.SetItemChecked(i, subregions.Contains(_gametHeaders[i]));
            }

            FillMaps(_report.Maps.ConvertToMapObject(), x => true);

            memoReportText.Text = ToEditorText(_report.ReportText);
            memoEditManualText.Text = ToEditorText(_report.EditManualText);
        }

        /// <summary>
        /// Asks the web archive for the latest forecasts: TAF of the aerodromes, for ПВП also GAMET
        /// of the chosen regions. They replace the report's forecasts and text.
        /// </summary>
        private async Task RefreshForecasts()
        {
            var result = ReportType == FlightRuleReportTypeEnum.PPP
                ? await _webApiClient.GetFlightRulesReportPppForecasts(AirportCodes)
                : await _webApiClient.GetFlightRulesReportPvpForecasts(GametSubregions, AirportCodes);

            _report.ReportForecasts = (result.Data ?? new List<MessageDto>()).Select(x => new ReportForecast
            {
                MsgId = x.Id,
                Msg = new Msg
                {
                    Id = x.Id,
                    RawMessageId = x.RawMessageId,
                    ReceiveTimeStamp = x.ReceiveTime,
                    Text = x.Text,
                    ValidFrom = x.ValidFrom,
                    ValidTo = x.ValidTo
                }
            }).ToList();

            // The forecasts are shown without their first line, the heading.
            memoReportText.Text = ToEditorText(string.Join("\n\n", _report.ReportForecasts.ConvertToMessageDto().Select(x => x.Text.TrimEnd('\n'))));
        }

        /// <summary>
        /// Writes the controls into the report. Times are HH:mm of today (UTC), 24:00 the end of
        /// the day; a wrong time throws.
        /// </summary>
        private void CollectReport(bool isDraft)
        {
            var validityFrom = TimeHelper.ConvertTimeTextToDateTime(txtValidityFrom.Text.Trim());
            var validityTo = TimeHelper.ConvertTimeTextToDateTime(txtValidityTo.Text.Trim());

            if (_report.Id == 0)
            {
                _report.DocumentDate = DateTime.UtcNow;
            }

            _report.MeteoOrganization = txtMeteoOrganization.Text;
            _report.ReportType = (int)ReportType;
            _report.RouteNameRus = txtRouteNameRus.Text;
            _report.GametSubregions = GametSubregions;
            _report.AirportCodes = AirportCodes;
            _report.ValidityFrom = validityFrom;
            _report.ValidityTo = validityTo;
            _report.AircraftType = txtAircraftType.Text;
            _report.FlightNumber = txtFlightNumber.Text;
            _report.PilotName = txtPilotName.Text;
            _report.DtName = txtDtName.Text;
            _report.DtType = cmbDtType.SelectedIndex;
            _report.FlightDate = DateTime.UtcNow;
            _report.ReportText = FromEditorText(memoReportText.Text);
            _report.EditManualText = FromEditorText(memoEditManualText.Text);
            _report.IsDraft = isDraft;
        }

        /// <summary>
        /// The checked maps of the list, each with its image in the maps cache folder; a map
        /// already kept with the report is not loaded again.
        /// </summary>
        private List<Map> GetCheckedMaps()
        {
            var cachePath = Path.Combine(Settings.Default.RoolFolder, Settings.Default.MapsCacheDirectory);
            Directory.CreateDirectory(cachePath);

            var maps = new List<Map>();
            foreach (var map in chkListMaps.CheckedIndices.Cast<int>().Select(x => _maps[x]))
            {
                var stored = _report.Maps.FirstOrDefault(x => x.Link == map.FullLink && map.FullLink != null);
                if (stored != null)
                {
                    maps.Add(stored);
                    continue;
                }

                var fullLink = MapHelper.GetFullUrl(map);
                var localPath = Path.Combine(cachePath, Path.GetFileName(new Uri(fullLink).LocalPath));
                using (var client = new WebClient())
                {
                    client.DownloadFile(fullLink, localPath);
                }

                maps.Add(new Map
                {
                    Link = fullLink,
                    Name = map.Name,
                    Description = map.Description,
                    Validity = map.Validity,
                    MapLocalPath = localPath
                });
            }

            return maps;
        }

        /// <summary>
        /// Stores the report in the web archive (a new one is created, an opened one replaced).
        /// False when a time is wrong or the archive refuses it; the user is told why.
        /// </summary>
        private async Task<bool> SaveReport(bool isDraft)
        {
            try
            {
                CollectReport(isDraft);
            }
            catch (Exception)
            {
                // Only the times can fail: not HH:mm, or hours or minutes out of range.
                TopMostMessageBox.Show("Время действия задаётся в виде ЧЧ:ММ (UTC), например 06:00 или 24:00.",
                    Constants.FormTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            try
            {
                _report.Maps = await Task.Run(() => GetCheckedMaps());

                if (_report.Id == 0)
                {
                    var result = await _webApiClient.CreateFlightRulesReport(_report);
                    _report.Id = result.Data;
                }
                else
                {
                    await _webApiClient.UpdateFlightRulesReport(_report);
                }

                return true;
            }
            catch (Exception ex)
            {
                Trace.TraceError("Exception during saving flight rules report. Error: {0}", ex);
                TopMostMessageBox.Show(ex.Message, "Ошибка при сохранении полётной документации", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
        }

        /// <summary>
        /// Shows the issued documentation, as the web archive keeps it (with the SIGMET and AIRMET
        /// of its validity), in a print preview.
        /// </summary>
        private async Task ShowReport()
        {
            try
            {
                var result = await _webApiClient.GetFlightRulesReport(_report.Id);
                var report = result.Data;
                // Only the maps whose image is in the cache are printed.
                report.ExistingMaps = report.Maps.Where(x => File.Exists(x.MapLocalPath)).ToList();

                var presenter = new VisualFlightRulesReportPresenter(report);
                var form = new XtraForm
                {
                    Width = 1024,
                    Height = 768,
                    Text = presenter.Title
                };
                form.Controls.Add(new ReportContainerView(new VisualFlightRulesReportView(presenter.DataSource)) { Dock = DockStyle.Fill });
                form.Show();
            }
            catch (Exception ex)
            {
                Trace.TraceError("Exception during showing flight rules report. Error: {0}", ex);
                TopMostMessageBox.Show(ex.Message, "Ошибка при формировании полётной документации", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private async void btnRefreshForecasts_Click(object sender, EventArgs e)
        {
            try
            {
                await RefreshForecasts();
            }
            catch (Exception ex)
            {
                Trace.TraceError("Exception during loading forecasts. Error: {0}", ex);
                TopMostMessageBox.Show(ex.Message, "Ошибка при получении прогнозов", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private async void btnLoadMaps_Click(object sender, EventArgs e)
        {
            try
            {
                var maps = await Task.Run(() => MapHelper.LoadMapList());
                var checkedNames = _report.Maps.Select(x => x.Name).ToList();
                FillMaps(maps, x => checkedNames.Contains(x.Name));
            }
            catch (Exception ex)
            {
                Trace.TraceError("Exception during loading map list. Error: {0}", ex);
                TopMostMessageBox.Show(ex.Message, "Ошибка при загрузке списка карт", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private async void btnSaveDraft_Click(object sender, EventArgs e)
        {
            await SaveReport(isDraft: true);
        }

        private async void btnCreateReport_Click(object sender, EventArgs e)
        {
            if (await SaveReport(isDraft: false))
            {
                await ShowReport();
            }
        }

        private void FillMaps(List<MapObject> maps, Func<MapObject, bool> isChecked)
        {
            _maps.Clear();
            _maps.AddRange(maps);
            chkListMaps.Items.Clear();
            foreach (var map in maps)
            {
                chkListMaps.Items.Add(map.ReportString, isChecked(map));
            }
        }

        private void cmbReportType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // GAMET regions matter only for ПВП.
            chkListGametSubregions.Enabled = ReportType == FlightRuleReportTypeEnum.PVP;
        }

        private static string ToEditorText(string text) => (text ?? string.Empty).Replace("\r\n", "\n").Replace("\n", Environment.NewLine);

        private static string FromEditorText(string text) => (text ?? string.Empty).Replace("\r\n", "\n");
    }
}
