/*
 * Shows the program's stored user settings in the form's editors and writes the edited values
 * back. The constructor first fills the network adapter list (an empty choice, then each adapter's
 * physical address) and the installed printers, then copies every setting from Settings.Default
 * into its editor. Save reads the editors back into the same Settings.Default object, trims text
 * values, converts spin values to int and persists them before closing. Cancel closes without
 * writing. Choosing an adapter address shows that adapter's name and IP address beside the list.
 */
using System;
using System.Drawing.Printing;
using System.Linq;
using ClientSocketGUI.Properties;
using ClientSocketGUI.Utils;
using DevExpress.XtraEditors;

namespace ClientSocketGUI.Windows
{
    /// <summary>
    /// Edits the user settings the program reads: the message switch and archive addresses, the
    /// received-message, folder-watch, printing and map settings, and (tab 2) the fixed filter of
    /// the flight documentation archive. Saving writes them to the user's settings; the callers
    /// apply them when the window closes.
    /// </summary>
    public partial class SettingsWindow : XtraForm
    {
        public SettingsWindow()
        {
            InitializeComponent();
            // The empty first entry lets the user clear the adapter choice, which is saved as an
            // empty string.
            cmbNetworkAdapter.Properties.Items.Add(string.Empty);
            // AddRange takes object[], so each address string is cast to object before the array
            // is built.
            cmbNetworkAdapter.Properties.Items.AddRange(NetworkHelper.GetNetworkAdapters().Select(x => (object)x.PhysicalAddressStr).ToArray());
            // InstalledPrinters holds printer names as strings. A stored printer name that is not
            // installed is still shown as text by LoadSettings and saved back unchanged.
            foreach (string printer in PrinterSettings.InstalledPrinters)
            {
                cmbLinePrinterName.Properties.Items.Add(printer);
            }
            // Runs after both lists are filled, so the stored adapter and printer can match
            // entries already in the lists.
            LoadSettings();
        }

        /// <summary>
        /// Opens the window on the given tab: 0 connection, 1 general, 2 report filter.
        /// </summary>
        public void SelectTabPageIndex(int index)
        {
            xtraTabControl1.SelectedTabPageIndex = index;
        }

        private void LoadSettings()
        {
            // Settings.Default is one shared instance, so editor values go straight into the
            // settings the rest of the program reads.
            var settings = Settings.Default;
            txtUnimasIpAddress.Text = settings.UnimasIpAddress;
            spinUnimasPort.EditValue = settings.UnimasPort;
            spinUnimasTimeout.EditValue = settings.UnimasTimeout;
            txtWebServiceAddress.Text = settings.WebServiceAddress;
            txtInnerWebServiceAddress.Text = settings.InnerWebServiceAddress;
            chkUseInnerUrl.Checked = settings.UseInnerUrl;
            cmbNetworkAdapter.Text = settings.ExternalNetworkAdapterMac;

            txtMsgSoundFile.Text = settings.MsgSoundFile;
            spinStoreMsgsHours.EditValue = settings.StoreMsgsHours;
            spinMaxMsgValidDurationInHours.EditValue = settings.MaxMsgValidDurationInHours;
            chkIsSaveUnsentMessage.Checked = settings.IsSaveUnsentMessage;
            chkUse2400InWgWbWarning.Checked = settings.Use2400InWgWbWarning;
            chkIsObserveMessageFolder.Checked = settings.IsObserveMessageFolder;
            txtObserveMessageFolderPath.Text = settings.ObserveMessageFolderPath;
            txtObserveMessageCodepage.Text = settings.ObserveMessageCodepage;
            txtMeteoOrganizationName.Text = settings.MeteoOrganizationName;
            cmbLinePrinterName.Text = settings.LinePrinterName;
            spinLinePrinterLinesBefore.EditValue = settings.LinePrinterLinesBefore;
            spinLinePrinterLinesAfter.EditValue = settings.LinePrinterLinesAfter;
            txtMapServerUrl.Text = settings.MapServerUrl;
            txtMapUser.Text = settings.MapUser;
            txtMapPassword.Text = settings.MapPassword;
            txtColorMapPolygon.Text = settings.ColorMapPolygon;
            txtColorMapHint.Text = settings.ColorMapHint;

            chkReportFilterIsEnabled.Checked = settings.VisualFlightReportGridFilter_IsEnabled;
            txtReportFilterIpAddress.Text = settings.VisualFlightReportGridFilter_IpAddress;
        }

        private void SaveSettings()
        {
            var settings = Settings.Default;
            settings.UnimasIpAddress = txtUnimasIpAddress.Text.Trim();
            // Convert.ToInt32 turns the spin's value into an int. A null EditValue gives 0, and a
            // decimal is rounded to the nearest whole number, with ties going to the even one (2.5
            // becomes 2).
            settings.UnimasPort = Convert.ToInt32(spinUnimasPort.EditValue);
            settings.UnimasTimeout = Convert.ToInt32(spinUnimasTimeout.EditValue);
            settings.WebServiceAddress = txtWebServiceAddress.Text.Trim();
            settings.InnerWebServiceAddress = txtInnerWebServiceAddress.Text.Trim();
            settings.UseInnerUrl = chkUseInnerUrl.Checked;
            settings.ExternalNetworkAdapterMac = cmbNetworkAdapter.Text.Trim();

            settings.MsgSoundFile = txtMsgSoundFile.Text.Trim();
            settings.StoreMsgsHours = Convert.ToInt32(spinStoreMsgsHours.EditValue);
            settings.MaxMsgValidDurationInHours = Convert.ToInt32(spinMaxMsgValidDurationInHours.EditValue);
            settings.IsSaveUnsentMessage = chkIsSaveUnsentMessage.Checked;
            settings.Use2400InWgWbWarning = chkUse2400InWgWbWarning.Checked;
            settings.IsObserveMessageFolder = chkIsObserveMessageFolder.Checked;
            settings.ObserveMessageFolderPath = txtObserveMessageFolderPath.Text.Trim();
            settings.ObserveMessageCodepage = txtObserveMessageCodepage.Text.Trim();
            settings.MeteoOrganizationName = txtMeteoOrganizationName.Text.Trim();
            settings.LinePrinterName = cmbLinePrinterName.Text.Trim();
            settings.LinePrinterLinesBefore = Convert.ToInt32(spinLinePrinterLinesBefore.EditValue);
            settings.LinePrinterLinesAfter = Convert.ToInt32(spinLinePrinterLinesAfter.EditValue);
            settings.MapServerUrl = txtMapServerUrl.Text.Trim();
            settings.MapUser = txtMapUser.Text.Trim();
            // The password is stored untrimmed, so leading or trailing spaces remain part of it.
            settings.MapPassword = txtMapPassword.Text;
            settings.ColorMapPolygon = txtColorMapPolygon.Text.Trim();
            settings.ColorMapHint = txtColorMapHint.Text.Trim();

            settings.VisualFlightReportGridFilter_IsEnabled = chkReportFilterIsEnabled.Checked;
            settings.VisualFlightReportGridFilter_IpAddress = txtReportFilterIpAddress.Text.Trim();
            // Without Save the new values would stay only in memory for this run and be lost at
            // exit.
            settings.Save();
        }

        private void cmbNetworkAdapter_TextChanged(object sender, EventArgs e)
        {
            // Names the adapter of the chosen address; an empty address means the first IPv4 one.
            var adapter = NetworkHelper.GetNetworkAdapters().FirstOrDefault(x => x.PhysicalAddressStr == cmbNetworkAdapter.Text.Trim());
            labelNetworkAdapter.Text = adapter == null ? string.Empty : $"{adapter.Name}, {adapter.IpAddressStr}";
        }

        private void btnSelectSound_Click(object sender, EventArgs e)
        {
            var path = SoundFileOpenDialog.ShowDialog();
            // An empty result leaves the current sound file unchanged.
            if (path.Length > 0)
            {
                txtMsgSoundFile.Text = path;
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Saving runs before Close, so Settings.Default already holds the new values while the
            // form closes.
            SaveSettings();
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Nothing is written here; the values from LoadSettings stay in Settings.Default.
            Close();
        }
    }
}
