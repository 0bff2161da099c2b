/*
 * Shows raw unprocessed messages from the web API in a read-only DevExpress grid, with a toolbar
 * of date, key and text filters above it. Load, the Refresh button and Enter in any of the four
 * filter editors all call QueryData. QueryData checks both dates, opens the wait form and calls
 * QueryMessages. QueryMessages awaits the web client, stores the rows in DataSource and rebinds
 * the grid through RefreshGridDataSource, then closes the wait form in its finally block.
 * Focused-row changes keep SelectedObject pointing at the row under focus.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Threading.Tasks;
using System.Windows.Forms;
using ClientSocketGUI.Extensions;
using ClientSocketGUI.UserControls.Interfaces;
using ClientSocketGUI.Utils;
using ClientSocketGUI.WebService;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Meteo.Domain.Model;
using Color = System.Drawing.Color;
using Convert = System.Convert;

namespace ClientSocketGUI.UserControls
{
    /// <summary>
    /// Read-only panel of unprocessed messages, loaded from the web service for a date range with
    /// text and key filters.
    /// </summary>
    public class UnprocessedMessageGridControl : XtraUserControl, IBarUserControl
    {
        /// <summary>
        /// Created once in the constructor, so every query made by this panel goes through the same
        /// client instance.
        /// </summary>
        private readonly IWebApiClient _webApiClient;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraGrid.GridControl reportGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView reportGridView;
        private DevExpress.XtraBars.Bar reportBarManager;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem barBtnRefresh;
        /// <summary>
        /// Public, and also returned by GetBarManager for IBarUserControl.
        /// </summary>
        public DevExpress.XtraBars.BarManager barManager;
        private DevExpress.XtraBars.BarStaticItem barLblFrom;
        private DevExpress.XtraBars.BarEditItem barDateFrom;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit1;
        private DevExpress.XtraBars.BarStaticItem barLblTo;
        private DevExpress.XtraBars.BarEditItem barDateTo;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit2;
        private DevExpress.XtraBars.BarCheckItem barChkIsRegular;
        private DevExpress.XtraBars.BarStaticItem barStaticItem1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColId;
        private DevExpress.XtraGrid.Columns.GridColumn gridColRawText;
        private DevExpress.XtraGrid.Columns.GridColumn gridColUnimasKey;
        private DevExpress.XtraGrid.Columns.GridColumn gridColReceiveTimeStamp;
        private DevExpress.XtraGrid.Columns.GridColumn gridColAddress;
        private DevExpress.XtraGrid.Columns.GridColumn gridColSender;
        private DevExpress.XtraGrid.Columns.GridColumn gridColSendTimeStamp;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repositoryItemMemoEdit1;
        private DevExpress.XtraBars.BarStaticItem barLblUnimasKey;
        private DevExpress.XtraBars.BarEditItem barTxtUnimasKey;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private DevExpress.XtraBars.BarStaticItem barLblText;
        private DevExpress.XtraBars.BarEditItem barTxtText;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit3;
        /// <summary>
        /// Shows QueryWaitForm over this control. QueryData opens it and the finally block in
        /// QueryMessages closes it.
        /// </summary>
        private DevExpress.XtraSplashScreen.SplashScreenManager splashScreenManager;

        public UnprocessedMessageGridControl()
        {
            _webApiClient = WebApIClientUtils.CreateWebApiClient();

            InitializeComponent();

            // Set after InitializeComponent, so the control follows its parent's size instead of
            // the designer's 849 by 601.
            Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Текущий выделенный объект
        /// </summary>
        public RawMessage SelectedObject { get; set; }

        /// <summary>
        /// Массив обработанных объектов
        /// </summary>
        protected IEnumerable<RawMessage> DataSource { get; set; }


        /// <summary>
        /// Load runs the first query once. The dates are set just before it, so the DateTime check
        /// in QueryData passes.
        /// </summary>
        private async void VisualFlightRulesReportGridControl_Load(object sender, EventArgs e)
        {
            // The default range is yesterday through today in UTC dates, which the end-of-day
            // stretch turns into two full days.
            barDateFrom.EditValue = DateTime.UtcNow.AddDays(-1).Date;
            barDateTo.EditValue = DateTime.UtcNow.Date;
            await QueryData();
        }

        /// <summary>
        /// Hands the toolbar manager to the host; this is the same instance as the public
        /// barManager field.
        /// </summary>
        public BarManager GetBarManager()
        {
            return barManager;
        }

        private async Task QueryMessages(string text, DateTime dateFrom, DateTime dateTo, string unimasKey)
        {
            // The end date is stretched to 23:59:59 of its day so the whole last day is included:
            // a "To" of 00:00:00 becomes 23:59:59 of that same date. The "From" date is sent as
            // is, from 00:00:00.
            try
            {
                //прибавляем ко дню до максимальное время
                dateTo = dateTo.Date.AddHours(23).AddMinutes(59).AddSeconds(59);
                // Only the Data part of the response is kept; any other content of the response is
                // ignored.
                DataSource = (await _webApiClient.GetUnprocessedMessagesRaw(text, dateFrom, dateTo, unimasKey)).Data;

                //рефреш данных в грид контролле
                this.InvokeEx(frm => frm.RefreshGridDataSource());
            }
            catch (Exception ex)
            {
                // The full exception goes to the trace log, while the user sees only its message
                // in a top-most warning box raised through InvokeEx, as the grid refresh is.
                Trace.TraceError("Exception during loading unprocessed messages list. Error: {0}", ex);
                this.InvokeEx(frm => TopMostMessageBox.Show(ex.Message, "Ошибка при выполнении запроса",
                                                      MessageBoxButtons.OK, MessageBoxIcon.Warning));
            }
            finally
            {
                // Runs on the UI thread whether the request succeeded or failed, so the wait form
                // is always closed; the visibility check skips closing when none is shown.
                this.InvokeEx(frm =>
                {
                    //закрываем сплеш скрин
                    if (splashScreenManager.IsSplashFormVisible)
                        splashScreenManager.CloseWaitForm();
                });
            }
        }

        /// <summary>
        /// Called from QueryMessages after a successful request and from the check item, which
        /// reuses the rows already held in DataSource.
        /// </summary>
        private void RefreshGridDataSource()
        {
            // Cleared before the null check, so the selection is dropped even when there is no
            // data to show.
            SelectedObject = null;
            //clear data source
            var dataSource = DataSource;
            // DataSource is null if the response's Data was null. The method then returns here and
            // the grid keeps showing the rows of the previous load.
            if (dataSource == null) return;

            // Setting null before rebinding makes the grid reload even when DataSource is the same
            // instance, as it is when the check item triggers a refresh without a new query.
            reportGridControl.BeginUpdate();
            reportGridControl.DataSource = null;
            reportGridControl.DataSource = dataSource;
            reportGridControl.EndUpdate();

            // One shared editor with no buttons and no drop-down is given to every DateTime
            // column, so dates in the read-only grid can't be picked.
            var date = new RepositoryItemDateEdit { ShowDropDown = ShowDropDown.Never };
            date.Buttons.Clear();
            //прячем всики кнопки у даты
            foreach (GridColumn column in reportGridView.Columns)
            {
                // Both plain and nullable DateTime columns are matched. The two timestamp columns
                // are bound to the ...Str fields, so they get this editor only if those fields are
                // DateTime.
                if (column.ColumnType == typeof(DateTime) ||
                    column.ColumnType == typeof(DateTime?))
                    column.ColumnEdit = date;
            }
        }

        private async Task QueryData()
        {
            // If either date editor is empty or holds a non-DateTime value, the method returns
            // before any wait form or request. For example, clearing "To" and pressing Refresh
            // does nothing.
            if (!(barDateFrom.EditValue is DateTime) || !(barDateTo.EditValue is DateTime))
                return;

            // The wait form is only opened if it isn't already visible, so a repeated Enter or
            // Refresh doesn't open a second one.
            if (!splashScreenManager.IsSplashFormVisible)
                splashScreenManager.ShowWaitForm();

            // Both date editors hold a DateTime here, as checked above. Convert.ToString turns
            // an empty text box (null) into an empty string.
            await QueryMessages(Convert.ToString(barTxtText.EditValue), (DateTime)barDateFrom.EditValue, (DateTime)barDateTo.EditValue, 
                Convert.ToString(barTxtUnimasKey.EditValue));
        }

        private void reportGridView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            // The cast relies on the grid being bound only to DataSource, an
            // IEnumerable<RawMessage>.
            var row = (RawMessage)reportGridView.GetRow(e.FocusedRowHandle);
            SelectedObject = row;
        }

        private async void barBtnRefresh_ItemClick(object sender, ItemClickEventArgs e)
        {
            await QueryData();
        }

        private void reportGridView_ShowFilterPopupListBox(object sender, FilterPopupListBoxEventArgs e)
        {
            // Passes the pop-up's arguments to GridViewHelper.RemoveCustomFilter before the filter
            // list is shown; what is removed is decided there.
            GridViewHelper.RemoveCustomFilter(e);
        }

        /// <summary>
        /// Rebinds the rows already loaded; no new request is made.
        /// </summary>
        private void barChkIsRegular_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            RefreshGridDataSource();
        }

        /// <summary>
        /// Enter in any filter editor runs the same query as the Refresh button.
        /// </summary>
        private async void repositoryItemDateEdit1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                await QueryData();
        }

        /// <summary>
        /// Same as the From-date handler, for the To-date editor.
        /// </summary>
        private async void repositoryItemDateEdit2_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                await QueryData();
        }

        /// <summary>
        /// Handler for the Unimas key editor, which upper-cases what is typed before it is sent as
        /// the key filter.
        /// </summary>
        private async void repositoryItemTextEdit1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                await QueryData();
        }

        /// <summary>
        /// Handler for the text editor, which upper-cases its input the same way.
        /// </summary>
        private async void repositoryItemTextEdit2_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                await QueryData();
        }

        /// <summary>
        /// Closes any open in-place editor, so the wheel scrolls the rows.
        /// </summary>
        private void reportGridView_MouseWheel(object sender, MouseEventArgs e)
        {
            (sender as GridView)?.CloseEditor();
        }

        /// <summary>
        /// components holds barManager, since it was created with that container, so disposing
        /// components also releases the toolbar manager.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Binds each grid column by FieldName to a RawMessage property; Address is defined but not
        /// visible. Sorting, grouping, column moving and filtering are turned off, while the find
        /// panel stays visible. The same method wires the KeyDown handlers of the four filter
        /// editors, the Refresh click, the check item and the Load handler that runs the first
        /// query.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.reportGridControl = new DevExpress.XtraGrid.GridControl();
            this.reportGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColRawText = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemMemoEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.gridColUnimasKey = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColReceiveTimeStamp = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColAddress = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColSender = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColSendTimeStamp = new DevExpress.XtraGrid.Columns.GridColumn();
            this.barManager = new DevExpress.XtraBars.BarManager(this.components);
            this.reportBarManager = new DevExpress.XtraBars.Bar();
            this.barLblFrom = new DevExpress.XtraBars.BarStaticItem();
            this.barDateFrom = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemDateEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.barLblTo = new DevExpress.XtraBars.BarStaticItem();
            this.barDateTo = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemDateEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.barLblUnimasKey = new DevExpress.XtraBars.BarStaticItem();
            this.barTxtUnimasKey = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.barLblText = new DevExpress.XtraBars.BarStaticItem();
            this.barTxtText = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemTextEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.barBtnRefresh = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barChkIsRegular = new DevExpress.XtraBars.BarCheckItem();
            this.barStaticItem1 = new DevExpress.XtraBars.BarStaticItem();
            this.splashScreenManager = new DevExpress.XtraSplashScreen.SplashScreenManager(this, typeof(global::ClientSocketGUI.Windows.QueryWaitForm), true, true, DevExpress.XtraSplashScreen.ParentType.UserControl);
            this.repositoryItemTextEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.reportGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.reportGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit2.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit3)).BeginInit();
            this.SuspendLayout();
            // 
            // reportGridControl
            // 
            this.reportGridControl.Cursor = System.Windows.Forms.Cursors.Default;
            this.reportGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.reportGridControl.Location = new System.Drawing.Point(0, 29);
            this.reportGridControl.MainView = this.reportGridView;
            this.reportGridControl.Name = "reportGridControl";
            this.reportGridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemMemoEdit1,
            this.repositoryItemTextEdit3});
            this.reportGridControl.Size = new System.Drawing.Size(849, 572);
            this.reportGridControl.TabIndex = 0;
            this.reportGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.reportGridView});
            // 
            // reportGridView
            // 
            this.reportGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColId,
            this.gridColRawText,
            this.gridColUnimasKey,
            this.gridColReceiveTimeStamp,
            this.gridColAddress,
            this.gridColSender,
            this.gridColSendTimeStamp});
            this.reportGridView.GridControl = this.reportGridControl;
            this.reportGridView.Name = "reportGridView";
            this.reportGridView.OptionsBehavior.ReadOnly = true;
            this.reportGridView.OptionsCustomization.AllowColumnMoving = false;
            this.reportGridView.OptionsCustomization.AllowFilter = false;
            this.reportGridView.OptionsCustomization.AllowGroup = false;
            this.reportGridView.OptionsCustomization.AllowQuickHideColumns = false;
            this.reportGridView.OptionsCustomization.AllowSort = false;
            this.reportGridView.OptionsDetail.EnableMasterViewMode = false;
            this.reportGridView.OptionsFilter.AllowFilterEditor = false;
            this.reportGridView.OptionsFind.AlwaysVisible = true;
            this.reportGridView.OptionsFind.HighlightFindResults = false;
            this.reportGridView.OptionsView.RowAutoHeight = true;
            this.reportGridView.OptionsView.ShowGroupPanel = false;
            this.reportGridView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.reportGridView_FocusedRowChanged);
            this.reportGridView.ShowFilterPopupListBox += new DevExpress.XtraGrid.Views.Grid.FilterPopupListBoxEventHandler(this.reportGridView_ShowFilterPopupListBox);
            this.reportGridView.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.reportGridView_MouseWheel);
            // 
            // gridColId
            // 
            this.gridColId.AppearanceCell.Options.UseTextOptions = true;
            this.gridColId.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.gridColId.Caption = "Id";
            this.gridColId.FieldName = "Id";
            this.gridColId.Name = "gridColId";
            this.gridColId.Visible = true;
            this.gridColId.VisibleIndex = 0;
            this.gridColId.Width = 47;
            // 
            // gridColRawText
            // 
            this.gridColRawText.AppearanceCell.Options.UseTextOptions = true;
            this.gridColRawText.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.gridColRawText.Caption = "Текст";
            this.gridColRawText.ColumnEdit = this.repositoryItemMemoEdit1;
            this.gridColRawText.FieldName = "RawText";
            this.gridColRawText.Name = "gridColRawText";
            this.gridColRawText.Visible = true;
            this.gridColRawText.VisibleIndex = 1;
            this.gridColRawText.Width = 242;
            // 
            // repositoryItemMemoEdit1
            // 
            this.repositoryItemMemoEdit1.Appearance.Options.UseTextOptions = true;
            this.repositoryItemMemoEdit1.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.repositoryItemMemoEdit1.AppearanceFocused.Options.UseTextOptions = true;
            this.repositoryItemMemoEdit1.AppearanceFocused.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.repositoryItemMemoEdit1.AppearanceReadOnly.Options.UseTextOptions = true;
            this.repositoryItemMemoEdit1.AppearanceReadOnly.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.repositoryItemMemoEdit1.Name = "repositoryItemMemoEdit1";
            // 
            // gridColUnimasKey
            // 
            this.gridColUnimasKey.AppearanceCell.Options.UseTextOptions = true;
            this.gridColUnimasKey.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.gridColUnimasKey.Caption = "Ключ Unimas";
            this.gridColUnimasKey.ColumnEdit = this.repositoryItemTextEdit3;
            this.gridColUnimasKey.FieldName = "UnimasKey";
            this.gridColUnimasKey.Name = "gridColUnimasKey";
            this.gridColUnimasKey.Visible = true;
            this.gridColUnimasKey.VisibleIndex = 2;
            this.gridColUnimasKey.Width = 79;
            // 
            // gridColReceiveTimeStamp
            // 
            this.gridColReceiveTimeStamp.AppearanceCell.Options.UseTextOptions = true;
            this.gridColReceiveTimeStamp.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.gridColReceiveTimeStamp.Caption = "Дата получения";
            this.gridColReceiveTimeStamp.DisplayFormat.FormatString = "g";
            this.gridColReceiveTimeStamp.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColReceiveTimeStamp.FieldName = "ReceiveTimeStampStr";
            this.gridColReceiveTimeStamp.Name = "gridColReceiveTimeStamp";
            this.gridColReceiveTimeStamp.Visible = true;
            this.gridColReceiveTimeStamp.VisibleIndex = 3;
            this.gridColReceiveTimeStamp.Width = 79;
            // 
            // gridColAddress
            // 
            this.gridColAddress.AppearanceCell.Options.UseTextOptions = true;
            this.gridColAddress.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.gridColAddress.Caption = "Адрес";
            this.gridColAddress.FieldName = "Address";
            this.gridColAddress.Name = "gridColAddress";
            // 
            // gridColSender
            // 
            this.gridColSender.AppearanceCell.Options.UseTextOptions = true;
            this.gridColSender.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.gridColSender.Caption = "Отправитель";
            this.gridColSender.FieldName = "Sender";
            this.gridColSender.Name = "gridColSender";
            this.gridColSender.Visible = true;
            this.gridColSender.VisibleIndex = 4;
            this.gridColSender.Width = 79;
            // 
            // gridColSendTimeStamp
            // 
            this.gridColSendTimeStamp.AppearanceCell.Options.UseTextOptions = true;
            this.gridColSendTimeStamp.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.gridColSendTimeStamp.Caption = "Дата отправки (из заголовка)";
            this.gridColSendTimeStamp.DisplayFormat.FormatString = "g";
            this.gridColSendTimeStamp.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColSendTimeStamp.FieldName = "SendTimeStampStr";
            this.gridColSendTimeStamp.Name = "gridColSendTimeStamp";
            this.gridColSendTimeStamp.Visible = true;
            this.gridColSendTimeStamp.VisibleIndex = 5;
            this.gridColSendTimeStamp.Width = 88;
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
            this.barStaticItem1,
            this.barTxtUnimasKey,
            this.barLblUnimasKey,
            this.barLblText,
            this.barTxtText});
            this.barManager.MaxItemId = 12;
            this.barManager.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemDateEdit1,
            this.repositoryItemDateEdit2,
            this.repositoryItemTextEdit1,
            this.repositoryItemTextEdit2});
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
            new DevExpress.XtraBars.LinkPersistInfo(this.barLblUnimasKey),
            new DevExpress.XtraBars.LinkPersistInfo(this.barTxtUnimasKey),
            new DevExpress.XtraBars.LinkPersistInfo(this.barLblText),
            new DevExpress.XtraBars.LinkPersistInfo(this.barTxtText),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnRefresh, true)});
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
            this.barLblFrom.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // barDateFrom
            // 
            this.barDateFrom.Edit = this.repositoryItemDateEdit1;
            this.barDateFrom.Id = 1;
            this.barDateFrom.Name = "barDateFrom";
            this.barDateFrom.Width = 100;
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
            this.barLblTo.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // barDateTo
            // 
            this.barDateTo.Edit = this.repositoryItemDateEdit2;
            this.barDateTo.Id = 2;
            this.barDateTo.Name = "barDateTo";
            this.barDateTo.Width = 100;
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
            // barLblUnimasKey
            // 
            this.barLblUnimasKey.Caption = "Ключ Unimas";
            this.barLblUnimasKey.Id = 9;
            this.barLblUnimasKey.Name = "barLblUnimasKey";
            this.barLblUnimasKey.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // barTxtUnimasKey
            // 
            this.barTxtUnimasKey.Edit = this.repositoryItemTextEdit1;
            this.barTxtUnimasKey.Id = 8;
            this.barTxtUnimasKey.Name = "barTxtUnimasKey";
            this.barTxtUnimasKey.Width = 119;
            // 
            // repositoryItemTextEdit1
            // 
            this.repositoryItemTextEdit1.AutoHeight = false;
            this.repositoryItemTextEdit1.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            this.repositoryItemTextEdit1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.repositoryItemTextEdit1_KeyDown);
            // 
            // barLblText
            // 
            this.barLblText.Caption = "Текст";
            this.barLblText.Id = 10;
            this.barLblText.Name = "barLblText";
            this.barLblText.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // barTxtText
            // 
            this.barTxtText.Edit = this.repositoryItemTextEdit2;
            this.barTxtText.Id = 11;
            this.barTxtText.Name = "barTxtText";
            this.barTxtText.Width = 131;
            // 
            // repositoryItemTextEdit2
            // 
            this.repositoryItemTextEdit2.AutoHeight = false;
            this.repositoryItemTextEdit2.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.repositoryItemTextEdit2.Name = "repositoryItemTextEdit2";
            this.repositoryItemTextEdit2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.repositoryItemTextEdit2_KeyDown);
            // 
            // barBtnRefresh
            // 
            this.barBtnRefresh.Caption = "Обновить";
            this.barBtnRefresh.Id = 0;
            this.barBtnRefresh.Name = "barBtnRefresh";
            this.barBtnRefresh.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnRefresh_ItemClick);
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(849, 29);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 601);
            this.barDockControlBottom.Size = new System.Drawing.Size(849, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 29);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 572);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(849, 29);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 572);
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
            this.barStaticItem1.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // repositoryItemTextEdit3
            // 
            this.repositoryItemTextEdit3.AutoHeight = false;
            this.repositoryItemTextEdit3.Name = "repositoryItemTextEdit3";
            // 
            // UnprocessedMessageGridControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.reportGridControl);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "UnprocessedMessageGridControl";
            this.Size = new System.Drawing.Size(849, 601);
            this.Load += new System.EventHandler(this.VisualFlightRulesReportGridControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.reportGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.reportGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit2.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit3)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
