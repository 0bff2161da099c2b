/*
 * Collects the fields of an archive query and raises SendRequest with them as a QueryParameters
 * object when "Запрос" is clicked; "Очистить" only raises ClearText. On Load it fills the type
 * list from fixed codes and settings, the address list from the GAMET region headers and the group
 * list from the saved groups, then sets the period to the last day in UTC. Choosing a group copies
 * its types, addresses and text into the fields. The global-archive box and the administrator mode
 * both call SetControlsVisibility, which decides whether the failed-messages type is in the list
 * and whether "Включая удалённые" is shown.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ClientSocketGUI.Filters.Constants;
using ClientSocketGUI.Infrastructure;
using ClientSocketGUI.Model;
using ClientSocketGUI.Model.Dto;
using ClientSocketGUI.Properties;
using ClientSocketGUI.Utils;
using DevExpress.XtraEditors;

namespace ClientSocketGUI.UserControls
{
    /// <summary>
    /// The context query panel: types, addresses, text, period and amount of the archive query,
    /// a saved group to fill them from, and where to show the result (the editor or a grid).
    /// </summary>
    public class RequestPanelControl : XtraUserControl
    {
        private TableLayoutPanel layoutPanel;
        private ComboBox cmbGroups;
        private ComboBox cmbTypes;
        private ComboBox cmbAddress;
        private TextBox txtFilter;
        private DateTimePicker dateFrom;
        private DateTimePicker dateTo;
        private NumericUpDown spinAmount;
        private CheckBox chkIncludeFirstLine;
        private CheckBox chkGlobalArchive;
        private CheckBox chkIncludeRemoved;
        private CheckBox chkShowInGrid;
        private SimpleButton btnSendRequest;
        private SimpleButton btnClearEditorText;
        private List<Group> _groups = new List<Group>();
        /// <summary>
        /// Becomes true on the first change of dateTo after Load. From then on,
        /// btnSendRequest_Click sends the picker's value instead of the current UTC time. Nothing
        /// sets it back to false.
        /// </summary>
        private bool _isDateToSetByUser;

        public RequestPanelControl()
        {
            InitializeComponent();
            // Admin mode can change while the panel is open, so the removed-messages box is shown
            // or hidden at once.
            GlobalSecurityConfiguration.Instance.IsAdminModeChanged += _ => SetControlsVisibility();
        }

        /// <summary>
        /// Raised by "Запрос" with the filled query.
        /// </summary>
        public event Action<QueryParameters> SendRequest;

        /// <summary>
        /// Raised by "Очистить": the current editor goes back to its template.
        /// </summary>
        public event Action ClearText;

        public bool ShowResultInGrid => chkShowInGrid.Checked;

        public bool IsGlobalArchiveMode => chkGlobalArchive.Checked;

        /// <summary>
        /// The GAMET regions, read from the shared folder by FillCmbAddressWithRegions.
        /// </summary>
        public List<GametTemplate> GametTemplates { get; private set; } = new List<GametTemplate>();

        /// <summary>
        /// The removed messages can be asked for in administrator mode only; the unparsed ones in
        /// the global archive only.
        /// </summary>
        public void SetControlsVisibility()
        {
            // A hidden box is also unchecked, because btnSendRequest_Click reads Checked whether
            // or not the box is visible.
            chkIncludeRemoved.Visible = GlobalSecurityConfiguration.Instance.IsAdminMode;
            if (!chkIncludeRemoved.Visible)
            {
                chkIncludeRemoved.Checked = false;
            }

            // The failed-messages type is added to or removed from the list rather than hidden.
            // The Contains check keeps repeated calls, from Load and from the check box, from
            // adding it twice.
            var hasFailed = cmbTypes.Items.Contains(DbMessageFilterConstants.FailedMessagesType);
            if (IsGlobalArchiveMode && !hasFailed)
            {
                cmbTypes.Items.Add(DbMessageFilterConstants.FailedMessagesType);
            }
            else if (!IsGlobalArchiveMode && hasFailed)
            {
                cmbTypes.Items.Remove(DbMessageFilterConstants.FailedMessagesType);
            }
        }

        /// <summary>
        /// Puts the GAMET region headers into the address list; reload reads the regions file again.
        /// </summary>
        public void FillCmbAddressWithRegions(bool reload)
        {
            // The file is read on reload or while nothing has been read yet. If reading fails, the
            // previous list, possibly empty, stays and the combo is filled from it.
            if (reload || !GametTemplates.Any())
            {
                try
                {
                    GametTemplates = InputOutputFilesHelper.LoadGametTemplates();
                }
                catch (Exception ex)
                {
                    Trace.TraceError($"Ошибка загрузки файла районов GAMET: {ex}");
                }
            }

            cmbAddress.Items.Clear();
            // Headers of all regions are merged, null header lists are skipped and repeats are
            // dropped. For example, regions with headers A, B and B give A, B.
            cmbAddress.Items.AddRange(GametTemplates.SelectMany(x => x.GametHeaders ?? new List<string>()).Distinct().Cast<object>().ToArray());
        }

        /// <summary>
        /// Reads the saved query groups again.
        /// </summary>
        public void LoadQueryGroups()
        {
            try
            {
                _groups = InputOutputFilesHelper.LoadQueryGroups();
            }
            catch (Exception ex)
            {
                Trace.TraceError($"Ошибка загрузки файла групп: {ex}");
                // The list is emptied on error so that the items of cmbGroups still match _groups
                // one to one.
                _groups = new List<Group>();
            }

            cmbGroups.Items.Clear();
            // cmbGroups lists the names in the order of _groups, and
            // cmbGroups_SelectedIndexChanged relies on this order to map the selected index back
            // to its group.
            cmbGroups.Items.AddRange(_groups.Select(x => x.Name).Cast<object>().ToArray());
        }

        private void RequestPanelControl_Load(object sender, EventArgs e)
        {
            // Settings entries that are empty are dropped and repeated codes kept once. The cast
            // holds because every item here is a string.
            cmbTypes.Items.AddRange(new object[]
            {
                "SA", Settings.Default.SpeciTypes, Settings.Default.TafTypes, Settings.Default.SigmetTypes,
                Settings.Default.AirmetTypes, Settings.Default.GametTypes, "WB", "WG", "UA"
            }.Where(x => !string.IsNullOrEmpty((string)x)).Distinct().ToArray());
            FillCmbAddressWithRegions(true);
            LoadQueryGroups();
            // These values are set before the ValueChanged handler below is attached, so they do
            // not count as a user's choice. dateFrom starts a day before dateTo, at the same time.
            dateTo.Value = DateTime.UtcNow;
            dateFrom.Value = dateTo.Value.AddDays(-1);
            // Until the user sets it, "По (UTC)" is the time of each query.
            dateTo.ValueChanged += (s, args) => _isDateToSetByUser = true;
            // Runs after the types are added, so the failed-messages entry matches the
            // global-archive box from the start.
            SetControlsVisibility();
        }

        private void cmbGroups_SelectedIndexChanged(object sender, EventArgs e)
        {
            // An index of -1 means nothing is selected, and the fields are then left as they are.
            var group = cmbGroups.SelectedIndex >= 0 ? _groups[cmbGroups.SelectedIndex] : null;
            if (group == null)
            {
                return;
            }

            // The types and addresses of a group are sent space-separated, as the archive takes them.
            cmbTypes.Text = string.Join(" ", group.TypeList ?? new List<string>());
            cmbAddress.Text = string.Join(" ", group.AddressList ?? new List<string>());
            txtFilter.Text = group.Text ?? string.Empty;
        }

        private void btnSendRequest_Click(object sender, EventArgs e)
        {
            // Texts are trimmed. If dateTo was never changed, the end of the period is the time of
            // the click. Amount is 0 to 1000, as spinAmount allows.
            SendRequest?.Invoke(new QueryParameters
            {
                Types = cmbTypes.Text.Trim(),
                Addresses = cmbAddress.Text.Trim(),
                FilterText = txtFilter.Text.Trim(),
                DateFrom = dateFrom.Value,
                DateTo = _isDateToSetByUser ? dateTo.Value : DateTime.UtcNow,
                Amount = (int)spinAmount.Value,
                IncludeFirstLine = chkIncludeFirstLine.Checked,
                IsGlobalArchiveMode = chkGlobalArchive.Checked,
                IsIncludeRemoved = chkIncludeRemoved.Checked
            });
        }

        private void btnClearEditorText_Click(object sender, EventArgs e)
        {
            ClearText?.Invoke();
        }

        private void InitializeComponent()
        {
            layoutPanel = new TableLayoutPanel();
            cmbGroups = new ComboBox();
            cmbTypes = new ComboBox();
            cmbAddress = new ComboBox();
            txtFilter = new TextBox();
            dateFrom = new DateTimePicker();
            dateTo = new DateTimePicker();
            spinAmount = new NumericUpDown();
            chkIncludeFirstLine = new CheckBox();
            chkGlobalArchive = new CheckBox();
            chkIncludeRemoved = new CheckBox();
            chkShowInGrid = new CheckBox();
            btnSendRequest = new SimpleButton();
            btnClearEditorText = new SimpleButton();
            SuspendLayout();

            // layoutPanel: captions in the first column, editors in the second.
            layoutPanel.ColumnCount = 2;
            layoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            layoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            layoutPanel.Dock = DockStyle.Fill;
            layoutPanel.AutoScroll = true;
            layoutPanel.Name = "layoutPanel";

            cmbGroups.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbGroups.Name = "cmbGroups";
            cmbGroups.SelectedIndexChanged += cmbGroups_SelectedIndexChanged;
            cmbTypes.Name = "cmbTypes";
            cmbAddress.Name = "cmbAddress";
            txtFilter.Name = "txtFilter";
            dateFrom.Format = DateTimePickerFormat.Custom;
            dateFrom.CustomFormat = "dd.MM.yyyy HH:mm";
            dateFrom.Name = "dateFrom";
            dateTo.Format = DateTimePickerFormat.Custom;
            dateTo.CustomFormat = "dd.MM.yyyy HH:mm";
            dateTo.Name = "dateTo";
            spinAmount.Maximum = 1000;
            spinAmount.Value = 1;
            spinAmount.Name = "spinAmount";
            chkIncludeFirstLine.Text = "С заголовком";
            chkIncludeFirstLine.Name = "chkIncludeFirstLine";
            chkGlobalArchive.Text = "Глобальный архив";
            chkGlobalArchive.Name = "chkGlobalArchive";
            chkGlobalArchive.CheckedChanged += (s, e) => SetControlsVisibility();
            chkIncludeRemoved.Text = "Включая удалённые";
            chkIncludeRemoved.Name = "chkIncludeRemoved";
            chkShowInGrid.Text = "Показать списком";
            chkShowInGrid.Name = "chkShowInGrid";
            btnSendRequest.Text = "Запрос";
            btnSendRequest.Name = "btnSendRequest";
            btnSendRequest.Click += btnSendRequest_Click;
            btnClearEditorText.Text = "Очистить";
            btnClearEditorText.Name = "btnClearEditorText";
            btnClearEditorText.Click += btnClearEditorText_Click;

            AddRow("Группа", cmbGroups);
            AddRow("Типы", cmbTypes);
            AddRow("Адреса", cmbAddress);
            AddRow("Текст", txtFilter);
            AddRow("С (UTC)", dateFrom);
            AddRow("По (UTC)", dateTo);
            AddRow("Количество", spinAmount);
            AddRow(null, chkIncludeFirstLine);
            AddRow(null, chkGlobalArchive);
            AddRow(null, chkIncludeRemoved);
            AddRow(null, chkShowInGrid);
            AddRow(null, btnSendRequest);
            AddRow(null, btnClearEditorText);

            // RequestPanelControl
            Controls.Add(layoutPanel);
            Name = "RequestPanelControl";
            Size = new Size(234, 350);
            Load += RequestPanelControl_Load;
            ResumeLayout(false);
        }

        private void AddRow(string caption, Control control)
        {
            // RowCount++ yields the old count, so rows go 0, 1, 2 in call order. A null caption
            // leaves column 0 of that row empty.
            var row = layoutPanel.RowCount++;
            layoutPanel.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            if (caption != null)
            {
                layoutPanel.Controls.Add(new Label { Text = caption, AutoSize = true, Anchor = AnchorStyles.Left }, 0, row);
            }

            // Docking to the top stretches the editor across the percent-width second column.
            control.Dock = DockStyle.Top;
            layoutPanel.Controls.Add(control, 1, row);
        }
    }
}
