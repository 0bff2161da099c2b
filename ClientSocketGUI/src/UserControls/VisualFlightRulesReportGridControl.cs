/*
 * Loads flight rules reports from the web API for a date range and shows them in a read-only
 * DevExpress grid, with two client-side filters: a draft checkbox and a fixed address taken from
 * settings. Load sets yesterday-to-today dates, loads the templates and queries; the Refresh
 * button and Enter in either date editor run the same query. QueryReports caches the server result
 * in DataSource, and RefreshGridDataSource filters and binds it on the UI thread through InvokeEx.
 * Toggling a checkbox or closing settings only rebinds the cached result. Focus, click and the
 * context menu keep SelectedObject in step with the focused row, and double-click or the menu item
 * open a report form for its Id.
 */
using ClientSocketGUI.Extensions;
using ClientSocketGUI.Model;
using ClientSocketGUI.Utils;
using ClientSocketGUI.Windows;
using ClientSocketGUI.WebService;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraSplashScreen;
using Meteo.Domain.Model;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using ClientSocketGUI.Properties;

namespace ClientSocketGUI.UserControls
{
    public class VisualFlightRulesReportGridControl : UserControl, Interfaces.IBarUserControl
    {
        /// <summary>
        /// Created once in the constructor and reused by every query.
        /// </summary>
        private readonly IWebApiClient _webApiClient;
        /// <summary>
        /// Filled in Load and passed unchanged to each report form this grid opens.
        /// </summary>
        private List<GametTemplate> _gametTemplates;

        /// <summary>
        /// InitializeComponent must run before RefreshControls, which sets the caption of a toolbar
        /// button that the designer code creates.
        /// </summary>
        public VisualFlightRulesReportGridControl()
        {
            _webApiClient = WebApIClientUtils.CreateWebApiClient();
            InitializeComponent();
            Dock = DockStyle.Fill;

            // Filter must exist before RefreshFilter writes the saved address into it.
            Filter = new FilterDto();
            RefreshControls();
            RefreshFilter();
        }

        /// <summary>
        /// The report under the focused row, or null. Every rebind resets it, and ShowSelectedItem
        /// and the row context menu read it.
        /// </summary>
        public FlightRulesReport SelectedObject { get; set; }
        /// <summary>
        /// The last unfiltered server result. Only a successful query replaces it, so after a
        /// failed query the grid keeps its previous rows.
        /// </summary>
        protected IEnumerable<FlightRulesReport> DataSource { get; set; }

        /// <summary>
        /// Created once in the constructor and changed in place by RefreshFilter. The address
        /// lambda reads it only when the grid enumerates the rows.
        /// </summary>
        public FilterDto Filter { get; private set; }

        /// <summary>
        /// An async void event handler. QueryReports catches its own exceptions, so none reach the
        /// message loop from here.
        /// </summary>
        private async void VisualFlightRulesReportGridControl_Load(object sender, EventArgs e)
        {
            // The default range is yesterday through today, using UTC calendar dates.
            barDateFrom.EditValue = DateTime.UtcNow.AddDays(-1).Date;
            barDateTo.EditValue = DateTime.UtcNow.Date;
            // Templates are loaded before the first query and passed to every report form opened
            // from this grid.
            _gametTemplates = InputOutputFilesHelper.LoadGametTemplates();

            await QueryData();
        }

        public BarManager GetBarManager()
        {
            return barManager;
        }

        /// <summary>
        /// The code does not assume which thread resumes after the await, so all UI work goes
        /// through InvokeEx.
        /// </summary>
        private async Task QueryReports(DateTime dateFrom, DateTime dateTo)
        {
            try
            {
                // The end date is pushed to the last second of its day so reports from all of that
                // day are included. For example, a To date of day D at 00:00 becomes D 23:59:59.
                // The From date is not adjusted.
                dateTo = dateTo.Date.AddHours(23).AddMinutes(59).AddSeconds(59);

                var result = await _webApiClient.GetFlightRulesReports(dateFrom, dateTo);
                DataSource = result.Data;

                this.InvokeEx(_ => { RefreshGridDataSource(); });
            }
            catch (Exception ex)
            {
                // The full exception goes to the trace log, while the user sees only its message.
                Trace.TraceError("Exception during loading report list. Error: {0}", ex);
                this.InvokeEx(_ =>
                {
                    TopMostMessageBox.Show(ex.Message, "Ошибка при выполнении запроса", 
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                });
            }
            finally
            {
                // The wait form is closed after success and after failure alike. Otherwise a
                // failed query would leave it open.
                this.InvokeEx(_ =>
                {
                    if (splashScreenManager.IsSplashFormVisible)
                        splashScreenManager.CloseWaitForm();
                });
            }
        }

        /// <summary>
        /// Called after each query, after a checkbox toggle and after settings close. It touches
        /// grid controls, so it must run on the UI thread.
        /// </summary>
        private void RefreshGridDataSource()
        {
            // Clear the selection before rebinding, because the old row may be filtered out. Focus
            // or click events set it again.
            SelectedObject = null;

            var dataSource = DataSource;
            // DataSource stays null until the first query succeeds, so nothing is bound before
            // then.
            if (dataSource == null) return;

            if (barChkIsDraft.Checked)
            {
                // Both filters are lazy Where clauses and stack on each other. They run over the
                // cached server result without a new request.
                dataSource = dataSource.Where(x => x.IsDraft);
            }

            // A null saved address keeps only rows whose IpAddress is also null.
            if (Settings.Default.VisualFlightReportGridFilter_IsEnabled)
            {
                // This is exact string equality against the address saved in settings.
                dataSource = dataSource.Where(x => x.IpAddress == Filter.IpAddress);
            }

            // BeginUpdate and EndUpdate batch the unbind and rebind, so the grid redraws once.
            reportGridControl.BeginUpdate();
            // Clearing the data source first makes the grid drop its old binding before the new
            // sequence is bound.
            reportGridControl.DataSource = null;
            reportGridControl.DataSource = dataSource;
            reportGridControl.EndUpdate();
        }

        /// <summary>
        /// Shared by Load, the Refresh button and Enter in either date editor, and always uses the
        /// current editor values.
        /// </summary>
        private async Task QueryData()
        {
            // Show the wait form only if it is not already up, so repeated refreshes or Enter
            // presses share one.
            if (barDateFrom.EditValue == null || barDateTo.EditValue == null)
                return;

            if (!splashScreenManager.IsSplashFormVisible)
                splashScreenManager.ShowWaitForm();

            await QueryReports((DateTime)barDateFrom.EditValue, (DateTime)barDateTo.EditValue);
        }

        /// <summary>
        /// Each call opens a new modeless form, so opening the same row twice gives two forms. The
        /// form receives only the report Id, not the row object.
        /// </summary>
        private void ShowSelectedItem(bool isRefreshDraft)
        {
            if (SelectedObject == null)
                return;

            var form = new VisualFlightRulesReportForm(_gametTemplates, isRefreshDraft) { DbReportItemId = SelectedObject.Id };
            form.Show();
        }

        /// <summary>
        /// The cast holds because the grid is bound only to sequences drawn from DataSource.
        /// </summary>
        private void SelectedObjectChanged()
        {
            SelectedObject = (FlightRulesReport)reportGridView.GetRow(reportGridView.FocusedRowHandle);
        }

        private void reportGridView_DoubleClick(object sender, EventArgs e)
        {
            // A double-click always opens the report with draft data refreshed.
            ShowSelectedItem(isRefreshDraft: true);
        }

        private void reportGridView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            SelectedObjectChanged();
        }

        private async void barBtnRefresh_ItemClick(object sender, ItemClickEventArgs e)
        {
            await QueryData();
        }

        private void reportGridView_ShowFilterPopupListBox(object sender, FilterPopupListBoxEventArgs e)
        {
            GridViewHelper.RemoveCustomFilter(e);
        }

        /// <summary>
        /// Rebinds from the cached result without a new request.
        /// </summary>
        private void barChkIsRegular_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            RefreshGridDataSource();
        }

        /// <summary>
        /// Rebinds from the cached result. Checking the box narrows the rows to drafts, and
        /// unchecking restores them all.
        /// </summary>
        private void barChkIsDraft_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            RefreshGridDataSource();
        }

        /// <summary>
        /// Both date editors react the same way: Enter reruns the query for the whole range.
        /// </summary>
        private async void repositoryItemDateEdit1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                await QueryData();
            }
        }

        private async void repositoryItemDateEdit2_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                await QueryData();
            }
        }

        private void reportGridView_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            // Cell, column and other menu types are left unchanged.
            if (e.MenuType != GridMenuType.Row)
                return;
            if (e.Menu == null)
                return;

            // Insert at index 0 so the Items[0] line below refers to this new entry.
            e.Menu.Items.Insert(0, new DXMenuItem("Открыть без обновления", 
                (o, args) => ShowSelectedItem(isRefreshDraft: false)));

            // Opening without a refresh is offered only for drafts. The focused row is read again,
            // as on a click, since a refresh clears the selection without moving the focus.
            SelectedObjectChanged();
            e.Menu.Items[0].Enabled = SelectedObject != null && SelectedObject.IsDraft;
        }

        private void reportGridControl_Click(object sender, EventArgs e)
        {
            // Clicking the row that already has focus raises no FocusedRowChanged, so the
            // selection is read again here.
            SelectedObjectChanged();
        }

        /// <summary>
        /// Opens the settings window without blocking, on the tab at index 2.
        /// </summary>
        private void barBtnFixedFilter_ItemClick(object sender, ItemClickEventArgs e)
        {
            var frm = new SettingsWindow();
            frm.SelectTabPageIndex(2);
            // When settings close, the caption, address and grid are reapplied from saved
            // settings. The server is not queried again.
            frm.Closed += (o, args) =>
            {
                RefreshControls();
                // The address has to be updated before the rebind, because the grid enumerates the
                // filter lambda during binding.
                RefreshFilter();
                RefreshGridDataSource();
            };
            frm.Show();
        }

        private void RefreshFilter()
        {
            var ip = Settings.Default.VisualFlightReportGridFilter_IpAddress;
            Filter.IpAddress = ip;
        }

        /// <summary>
        /// The button caption shows the saved address only while the fixed filter is enabled, so
        /// the toolbar reflects the filter's state.
        /// </summary>
        private void RefreshControls()
        {
            if (Settings.Default.VisualFlightReportGridFilter_IsEnabled)
            {
                var ip = Settings.Default.VisualFlightReportGridFilter_IpAddress;
                barBtnFixedFilter.Caption = "Постоянный фильтр: " + ip;
            }
            else
            {
                barBtnFixedFilter.Caption = "Постоянный фильтр";
            }
        }

        /// <summary>
        /// Disposes the designer container, which owns the bar manager, before the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The grid is read-only, users cannot sort, group, filter or move
        /// columns, the find panel is always visible, and rows are sorted by DocumentDate newest
        /// first. The Type, FlightDate and Id columns are left hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.reportGridControl = new DevExpress.XtraGrid.GridControl();
            this.reportGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colDocumentDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colReportTypeString = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRouteNameRus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGametSubregions = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAirportCodes = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colValidityFrom = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colValidityTo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAircraftType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFlightDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIsDraftStr = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIpAddress = new DevExpress.XtraGrid.Columns.GridColumn();
            this.barManager = new DevExpress.XtraBars.BarManager(this.components);
            this.reportBarManager = new DevExpress.XtraBars.Bar();
            this.barLblFrom = new DevExpress.XtraBars.BarStaticItem();
            this.barDateFrom = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemDateEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.barLblTo = new DevExpress.XtraBars.BarStaticItem();
            this.barDateTo = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemDateEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.barBtnRefresh = new DevExpress.XtraBars.BarButtonItem();
            this.barChkIsDraft = new DevExpress.XtraBars.BarCheckItem();
            this.barBtnFixedFilter = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barChkIsRegular = new DevExpress.XtraBars.BarCheckItem();
            this.barStaticItem1 = new DevExpress.XtraBars.BarStaticItem();
            this.splashScreenManager = new DevExpress.XtraSplashScreen.SplashScreenManager(this, typeof(global::ClientSocketGUI.Windows.QueryWaitForm), true, true, typeof(System.Windows.Forms.UserControl));
            ((System.ComponentModel.ISupportInitialize)(this.reportGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.reportGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit2.CalendarTimeProperties)).BeginInit();
            this.SuspendLayout();
            // 
            // reportGridControl
            // 
            this.reportGridControl.Cursor = System.Windows.Forms.Cursors.Default;
            this.reportGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.reportGridControl.Location = new System.Drawing.Point(0, 29);
            this.reportGridControl.MainView = this.reportGridView;
            this.reportGridControl.Name = "reportGridControl";
            this.reportGridControl.Size = new System.Drawing.Size(632, 429);
            this.reportGridControl.TabIndex = 0;
            this.reportGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.reportGridView});
            this.reportGridControl.Click += new System.EventHandler(this.reportGridControl_Click);
            // 
            // reportGridView
            // 
            this.reportGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colDocumentDate,
            this.colReportTypeString,
            this.colRouteNameRus,
            this.colGametSubregions,
            this.colAirportCodes,
            this.colValidityFrom,
            this.colValidityTo,
            this.colAircraftType,
            this.colFlightDate,
            this.colIsDraftStr,
            this.colId,
            this.colIpAddress});
            this.reportGridView.GridControl = this.reportGridControl;
            this.reportGridView.Name = "reportGridView";
            this.reportGridView.OptionsBehavior.Editable = false;
            this.reportGridView.OptionsBehavior.ReadOnly = true;
            this.reportGridView.OptionsCustomization.AllowColumnMoving = false;
            this.reportGridView.OptionsCustomization.AllowFilter = false;
            this.reportGridView.OptionsCustomization.AllowGroup = false;
            this.reportGridView.OptionsCustomization.AllowQuickHideColumns = false;
            this.reportGridView.OptionsCustomization.AllowSort = false;
            this.reportGridView.OptionsDetail.EnableMasterViewMode = false;
            this.reportGridView.OptionsFilter.AllowFilterEditor = false;
            this.reportGridView.OptionsFind.AlwaysVisible = true;
            this.reportGridView.OptionsView.ShowGroupPanel = false;
            this.reportGridView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colDocumentDate, DevExpress.Data.ColumnSortOrder.Descending)});
            this.reportGridView.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.reportGridView_PopupMenuShowing);
            this.reportGridView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.reportGridView_FocusedRowChanged);
            this.reportGridView.ShowFilterPopupListBox += new DevExpress.XtraGrid.Views.Grid.FilterPopupListBoxEventHandler(this.reportGridView_ShowFilterPopupListBox);
            this.reportGridView.DoubleClick += new System.EventHandler(this.reportGridView_DoubleClick);
            // 
            // colDocumentDate
            // 
            this.colDocumentDate.Caption = "Дата редактирования";
            this.colDocumentDate.DisplayFormat.FormatString = "g";
            this.colDocumentDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colDocumentDate.FieldName = "DocumentDate";
            this.colDocumentDate.Name = "colDocumentDate";
            this.colDocumentDate.Visible = true;
            this.colDocumentDate.VisibleIndex = 0;
            // 
            // colReportTypeString
            // 
            this.colReportTypeString.Caption = "Тип";
            this.colReportTypeString.FieldName = "ReportTypeString";
            this.colReportTypeString.Name = "colReportTypeString";
            this.colReportTypeString.Width = 32;
            // 
            // colRouteNameRus
            // 
            this.colRouteNameRus.Caption = "Маршрут";
            this.colRouteNameRus.FieldName = "RouteNameRus";
            this.colRouteNameRus.Name = "colRouteNameRus";
            this.colRouteNameRus.Visible = true;
            this.colRouteNameRus.VisibleIndex = 1;
            this.colRouteNameRus.Width = 116;
            // 
            // colGametSubregions
            // 
            this.colGametSubregions.Caption = "Регионы для GAMET";
            this.colGametSubregions.FieldName = "GametSubregions";
            this.colGametSubregions.Name = "colGametSubregions";
            this.colGametSubregions.Visible = true;
            this.colGametSubregions.VisibleIndex = 2;
            this.colGametSubregions.Width = 85;
            // 
            // colAirportCodes
            // 
            this.colAirportCodes.Caption = "Маршрут (индексы)";
            this.colAirportCodes.FieldName = "AirportCodes";
            this.colAirportCodes.Name = "colAirportCodes";
            this.colAirportCodes.Visible = true;
            this.colAirportCodes.VisibleIndex = 3;
            this.colAirportCodes.Width = 124;
            // 
            // colValidityFrom
            // 
            this.colValidityFrom.Caption = "Действ. с";
            this.colValidityFrom.DisplayFormat.FormatString = "g";
            this.colValidityFrom.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colValidityFrom.FieldName = "ValidityFromStr";
            this.colValidityFrom.Name = "colValidityFrom";
            this.colValidityFrom.Visible = true;
            this.colValidityFrom.VisibleIndex = 4;
            this.colValidityFrom.Width = 38;
            // 
            // colValidityTo
            // 
            this.colValidityTo.Caption = "Действ. до";
            this.colValidityTo.DisplayFormat.FormatString = "g";
            this.colValidityTo.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colValidityTo.FieldName = "ValidityToStr";
            this.colValidityTo.Name = "colValidityTo";
            this.colValidityTo.Visible = true;
            this.colValidityTo.VisibleIndex = 5;
            this.colValidityTo.Width = 38;
            // 
            // colAircraftType
            // 
            this.colAircraftType.Caption = "Тип ВС";
            this.colAircraftType.FieldName = "AircraftType";
            this.colAircraftType.Name = "colAircraftType";
            this.colAircraftType.Visible = true;
            this.colAircraftType.VisibleIndex = 7;
            this.colAircraftType.Width = 43;
            // 
            // colFlightDate
            // 
            this.colFlightDate.Caption = "Дата выпуска";
            this.colFlightDate.DisplayFormat.FormatString = "g";
            this.colFlightDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colFlightDate.FieldName = "FlightDate";
            this.colFlightDate.Name = "colFlightDate";
            this.colFlightDate.Width = 55;
            // 
            // colIsDraftStr
            // 
            this.colIsDraftStr.Caption = "Статус";
            this.colIsDraftStr.FieldName = "IsDraftStr";
            this.colIsDraftStr.Name = "colIsDraftStr";
            this.colIsDraftStr.Visible = true;
            this.colIsDraftStr.VisibleIndex = 6;
            this.colIsDraftStr.Width = 40;
            // 
            // colId
            // 
            this.colId.Caption = "Id";
            this.colId.FieldName = "Id";
            this.colId.Name = "colId";
            // 
            // colIpAddress
            // 
            this.colIpAddress.Caption = "IP address";
            this.colIpAddress.FieldName = "IpAddress";
            this.colIpAddress.Name = "colIpAddress";
            this.colIpAddress.Visible = true;
            this.colIpAddress.VisibleIndex = 8;
            // 
            // barManager
            // 
            this.barManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.reportBarManager});
            this.barManager.DockControls.Add(this.barDockControlTop);
            this.barManager.DockControls.Add(this.barDockControlBottom);
            this.barManager.DockControls.Add(this.barDockControlLeft);
            this.barManager.DockControls.Add(this.barDockControlRight);
            this.barManager.Form = this;
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barBtnRefresh,
            this.barDateFrom,
            this.barDateTo,
            this.barLblFrom,
            this.barLblTo,
            this.barChkIsRegular,
            this.barChkIsDraft,
            this.barStaticItem1,
            this.barBtnFixedFilter});
            this.barManager.MaxItemId = 9;
            this.barManager.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemDateEdit1,
            this.repositoryItemDateEdit2});
            // 
            // reportBarManager
            // 
            this.reportBarManager.BarName = "Tools";
            this.reportBarManager.DockCol = 0;
            this.reportBarManager.DockRow = 0;
            this.reportBarManager.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.reportBarManager.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barLblFrom),
            new DevExpress.XtraBars.LinkPersistInfo(this.barDateFrom),
            new DevExpress.XtraBars.LinkPersistInfo(this.barLblTo),
            new DevExpress.XtraBars.LinkPersistInfo(this.barDateTo),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnRefresh),
            new DevExpress.XtraBars.LinkPersistInfo(this.barChkIsDraft),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnFixedFilter)});
            this.reportBarManager.OptionsBar.AllowQuickCustomization = false;
            this.reportBarManager.OptionsBar.DisableCustomization = true;
            this.reportBarManager.OptionsBar.DrawDragBorder = false;
            this.reportBarManager.Text = "Tools";
            // 
            // barLblFrom
            // 
            this.barLblFrom.Caption = "С";
            this.barLblFrom.Id = 3;
            this.barLblFrom.LeftIndent = 30;
            this.barLblFrom.Name = "barLblFrom";
            // 
            // barDateFrom
            // 
            this.barDateFrom.Edit = this.repositoryItemDateEdit1;
            this.barDateFrom.EditWidth = 100;
            this.barDateFrom.Id = 1;
            this.barDateFrom.Name = "barDateFrom";
            // 
            // repositoryItemDateEdit1
            // 
            this.repositoryItemDateEdit1.AutoHeight = false;
            this.repositoryItemDateEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemDateEdit1.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemDateEdit1.Name = "repositoryItemDateEdit1";
            this.repositoryItemDateEdit1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.repositoryItemDateEdit1_KeyDown);
            // 
            // barLblTo
            // 
            this.barLblTo.Caption = "По";
            this.barLblTo.Id = 4;
            this.barLblTo.LeftIndent = 10;
            this.barLblTo.Name = "barLblTo";
            // 
            // barDateTo
            // 
            this.barDateTo.Edit = this.repositoryItemDateEdit2;
            this.barDateTo.EditWidth = 100;
            this.barDateTo.Id = 2;
            this.barDateTo.Name = "barDateTo";
            // 
            // repositoryItemDateEdit2
            // 
            this.repositoryItemDateEdit2.AutoHeight = false;
            this.repositoryItemDateEdit2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemDateEdit2.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemDateEdit2.Name = "repositoryItemDateEdit2";
            this.repositoryItemDateEdit2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.repositoryItemDateEdit2_KeyDown);
            // 
            // barBtnRefresh
            // 
            this.barBtnRefresh.Caption = "Обновить";
            this.barBtnRefresh.Id = 0;
            this.barBtnRefresh.Name = "barBtnRefresh";
            this.barBtnRefresh.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnRefresh_ItemClick);
            // 
            // barChkIsDraft
            // 
            this.barChkIsDraft.Caption = "Черновик";
            this.barChkIsDraft.CheckBoxVisibility = DevExpress.XtraBars.CheckBoxVisibility.BeforeText;
            this.barChkIsDraft.Id = 6;
            this.barChkIsDraft.Name = "barChkIsDraft";
            this.barChkIsDraft.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.barChkIsDraft_CheckedChanged);
            // 
            // barBtnFixedFilter
            // 
            this.barBtnFixedFilter.Caption = "Постоянный фильтр";
            this.barBtnFixedFilter.Id = 8;
            this.barBtnFixedFilter.Name = "barBtnFixedFilter";
            this.barBtnFixedFilter.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnFixedFilter_ItemClick);
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManager;
            this.barDockControlTop.Size = new System.Drawing.Size(632, 29);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 458);
            this.barDockControlBottom.Manager = this.barManager;
            this.barDockControlBottom.Size = new System.Drawing.Size(632, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 29);
            this.barDockControlLeft.Manager = this.barManager;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 429);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(632, 29);
            this.barDockControlRight.Manager = this.barManager;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 429);
            // 
            // barChkIsRegular
            // 
            this.barChkIsRegular.Caption = "Регулярный";
            this.barChkIsRegular.CheckBoxVisibility = DevExpress.XtraBars.CheckBoxVisibility.BeforeText;
            this.barChkIsRegular.Id = 5;
            this.barChkIsRegular.Name = "barChkIsRegular";
            this.barChkIsRegular.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.barChkIsRegular_CheckedChanged);
            // 
            // barStaticItem1
            // 
            this.barStaticItem1.Id = 7;
            this.barStaticItem1.LeftIndent = 28;
            this.barStaticItem1.Name = "barStaticItem1";
            // 
            // VisualFlightRulesReportGridControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.reportGridControl);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "VisualFlightRulesReportGridControl";
            this.Size = new System.Drawing.Size(632, 458);
            this.Load += new System.EventHandler(this.VisualFlightRulesReportGridControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.reportGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.reportGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit2.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private IContainer components;
        private DevExpress.XtraGrid.GridControl reportGridControl;
        private GridView reportGridView;
        private GridColumn colReportTypeString;
        private GridColumn colRouteNameRus;
        private GridColumn colGametSubregions;
        private GridColumn colAirportCodes;
        private GridColumn colValidityFrom;
        private GridColumn colValidityTo;
        private GridColumn colAircraftType;
        private Bar reportBarManager;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private BarButtonItem barBtnRefresh;
        /// <summary>
        /// Public, like GetBarManager, so outside code can reach the toolbar manager directly.
        /// </summary>
        public BarManager barManager;
        private BarStaticItem barLblFrom;
        private BarEditItem barDateFrom;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit1;
        private BarStaticItem barLblTo;
        private BarEditItem barDateTo;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit2;
        private GridColumn colFlightDate;
        private BarCheckItem barChkIsRegular;
        private GridColumn colIsDraftStr;
        private BarCheckItem barChkIsDraft;
        private BarStaticItem barStaticItem1;
        private GridColumn colId;
        private GridColumn colDocumentDate;
        private GridColumn colIpAddress;
        private BarButtonItem barBtnFixedFilter;
        /// <summary>
        /// Shows QueryWaitForm while a query runs, and QueryReports' finally block closes it.
        /// </summary>
        private SplashScreenManager splashScreenManager;

        /// <summary>
        /// Holds the workstation address used by the fixed filter. It is refreshed from settings,
        /// not edited here.
        /// </summary>
        public class FilterDto
        {
            /// <summary>
            /// Null until the constructor's RefreshFilter copies the saved address.
            /// </summary>
            public string IpAddress { get; set; }
        }
    }
}
