namespace ClientSocketGUI.UserControls
{
    partial class MessageGridsPanelControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition1 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition2 = new DevExpress.XtraGrid.StyleFormatCondition();
            this.gridVipMessagesIsReadColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.gridWarepMessagesIsReadColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.xtraTabControlMessages = new DevExpress.XtraTab.XtraTabControl();
            this.tabPageMessages = new DevExpress.XtraTab.XtraTabPage();
            this.gridMessages = new CGridControl();
            this.gridViewMessages = new CGridView();
            this.gridMessagesDirectionColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridMessagesTypeColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridMessagesDateColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridMessagesOneLineTextColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridMessagesKeyColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridMessagesChannelColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridMessagesNumberColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridMessagesSendDateColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.tabPageVip = new DevExpress.XtraTab.XtraTabPage();
            this.gridVipMessages = new CGridControl();
            this.gridViewVipMessages = new CGridView();
            this.gridVipMessagesDirectionColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridVipMessagesTypeColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridVipMessagesDateColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridVipMessagesOneLineTextColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridVipMessagesKeyColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridVipMessagesChannelColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridVipMessagesNumberColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridVipMessagesSendDateColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.tabPageWarep = new DevExpress.XtraTab.XtraTabPage();
            this.gridWarepMessages = new CGridControl();
            this.gridViewWarepMessages = new CGridView();
            this.gridWarepMessagesDirectionColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridWarepMessagesDateColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridWarepMessagesOneLineTextColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.tabPageRequests = new DevExpress.XtraTab.XtraTabPage();
            this.gridRequests = new DevExpress.XtraGrid.GridControl();
            this.gridViewRequests = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.tabPageQueue = new DevExpress.XtraTab.XtraTabPage();
            this.gridQueue = new DevExpress.XtraGrid.GridControl();
            this.gridViewQueue = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridQueueDirectionString = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridQueueDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridQueueOneLineText = new DevExpress.XtraGrid.Columns.GridColumn();
            this.MessageErrorsTab = new DevExpress.XtraTab.XtraTabPage();
            this.MessageErrorsGridControl = new DevExpress.XtraGrid.GridControl();
            this.MessageErrorsGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.Description = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Text = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControlMessages)).BeginInit();
            this.xtraTabControlMessages.SuspendLayout();
            this.tabPageMessages.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridMessages)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewMessages)).BeginInit();
            this.tabPageVip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridVipMessages)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewVipMessages)).BeginInit();
            this.tabPageWarep.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridWarepMessages)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewWarepMessages)).BeginInit();
            this.tabPageRequests.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridRequests)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewRequests)).BeginInit();
            this.tabPageQueue.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridQueue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewQueue)).BeginInit();
            this.MessageErrorsTab.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MessageErrorsGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MessageErrorsGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // gridVipMessagesIsReadColumn
            // 
            this.gridVipMessagesIsReadColumn.Caption = "Прочитано";
            this.gridVipMessagesIsReadColumn.ColumnEdit = this.repositoryItemTextEdit1;
            this.gridVipMessagesIsReadColumn.FieldName = "IsRead";
            this.gridVipMessagesIsReadColumn.Name = "gridVipMessagesIsReadColumn";
            // 
            // repositoryItemTextEdit1
            // 
            this.repositoryItemTextEdit1.AutoHeight = false;
            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            // 
            // gridWarepMessagesIsReadColumn
            // 
            this.gridWarepMessagesIsReadColumn.Caption = "Прочитано";
            this.gridWarepMessagesIsReadColumn.FieldName = "IsRead";
            this.gridWarepMessagesIsReadColumn.Name = "gridWarepMessagesIsReadColumn";
            // 
            // xtraTabControlMessages
            // 
            this.xtraTabControlMessages.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControlMessages.HeaderLocation = DevExpress.XtraTab.TabHeaderLocation.Bottom;
            this.xtraTabControlMessages.Location = new System.Drawing.Point(0, 0);
            this.xtraTabControlMessages.Name = "xtraTabControlMessages";
            this.xtraTabControlMessages.SelectedTabPage = this.tabPageMessages;
            this.xtraTabControlMessages.Size = new System.Drawing.Size(534, 248);
            this.xtraTabControlMessages.TabIndex = 1;
            this.xtraTabControlMessages.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabPageMessages,
            this.tabPageVip,
            this.tabPageWarep,
            this.tabPageRequests,
            this.tabPageQueue,
            this.MessageErrorsTab});
            // 
            // tabPageMessages
            // 
            this.tabPageMessages.Controls.Add(this.gridMessages);
            this.tabPageMessages.Name = "tabPageMessages";
            this.tabPageMessages.Size = new System.Drawing.Size(528, 220);
            this.tabPageMessages.Text = "Сообщения";
            // 
            // gridMessages
            // 
            this.gridMessages.Cursor = System.Windows.Forms.Cursors.Default;
            this.gridMessages.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridMessages.Location = new System.Drawing.Point(0, 0);
            this.gridMessages.MainView = this.gridViewMessages;
            this.gridMessages.Name = "gridMessages";
            this.gridMessages.Size = new System.Drawing.Size(528, 220);
            this.gridMessages.TabIndex = 0;
            this.gridMessages.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewMessages});
            this.gridMessages.DoubleClick += new System.EventHandler(this.gridMessages_DoubleClick);
            // 
            // gridViewMessages
            // 
            this.gridViewMessages.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridMessagesDirectionColumn,
            this.gridMessagesTypeColumn,
            this.gridMessagesDateColumn,
            this.gridMessagesOneLineTextColumn,
            this.gridMessagesKeyColumn,
            this.gridMessagesChannelColumn,
            this.gridMessagesNumberColumn,
            this.gridMessagesSendDateColumn});
            this.gridViewMessages.DisableScrollToFocusedRow = false;
            this.gridViewMessages.GridControl = this.gridMessages;
            this.gridViewMessages.Name = "gridViewMessages";
            this.gridViewMessages.OptionsBehavior.Editable = false;
            this.gridViewMessages.OptionsBehavior.KeepFocusedRowOnUpdate = false;
            this.gridViewMessages.OptionsBehavior.ReadOnly = true;
            this.gridViewMessages.OptionsCustomization.AllowGroup = false;
            this.gridViewMessages.OptionsCustomization.AllowQuickHideColumns = false;
            this.gridViewMessages.OptionsFilter.AllowFilterEditor = false;
            this.gridViewMessages.OptionsView.ShowGroupPanel = false;
            this.gridViewMessages.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gridMessagesDateColumn, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.gridViewMessages.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.gridViewMessages_PopupMenuShowing);
            this.gridViewMessages.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridViewMessages_FocusedRowChanged);
            this.gridViewMessages.ShowFilterPopupListBox += new DevExpress.XtraGrid.Views.Grid.FilterPopupListBoxEventHandler(this.allGridViews_ShowFilterPopupListBox);
            this.gridViewMessages.Click += new System.EventHandler(this.gridViewMessages_Click);
            // 
            // gridMessagesDirectionColumn
            // 
            this.gridMessagesDirectionColumn.Caption = "Напр.";
            this.gridMessagesDirectionColumn.FieldName = "DirectionString";
            this.gridMessagesDirectionColumn.Name = "gridMessagesDirectionColumn";
            this.gridMessagesDirectionColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.gridMessagesDirectionColumn.SortMode = DevExpress.XtraGrid.ColumnSortMode.DisplayText;
            this.gridMessagesDirectionColumn.Visible = true;
            this.gridMessagesDirectionColumn.VisibleIndex = 0;
            this.gridMessagesDirectionColumn.Width = 61;
            // 
            // gridMessagesTypeColumn
            // 
            this.gridMessagesTypeColumn.Caption = "Тип";
            this.gridMessagesTypeColumn.FieldName = "Type";
            this.gridMessagesTypeColumn.Name = "gridMessagesTypeColumn";
            // 
            // gridMessagesDateColumn
            // 
            this.gridMessagesDateColumn.Caption = "Дата";
            this.gridMessagesDateColumn.DisplayFormat.FormatString = "dd/MM HH:mm";
            this.gridMessagesDateColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridMessagesDateColumn.FieldName = "Date";
            this.gridMessagesDateColumn.Name = "gridMessagesDateColumn";
            this.gridMessagesDateColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.gridMessagesDateColumn.SortMode = DevExpress.XtraGrid.ColumnSortMode.Value;
            this.gridMessagesDateColumn.Visible = true;
            this.gridMessagesDateColumn.VisibleIndex = 1;
            this.gridMessagesDateColumn.Width = 79;
            // 
            // gridMessagesOneLineTextColumn
            // 
            this.gridMessagesOneLineTextColumn.Caption = "Текст";
            this.gridMessagesOneLineTextColumn.FieldName = "OneLineText";
            this.gridMessagesOneLineTextColumn.Name = "gridMessagesOneLineTextColumn";
            this.gridMessagesOneLineTextColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.gridMessagesOneLineTextColumn.SortMode = DevExpress.XtraGrid.ColumnSortMode.Value;
            this.gridMessagesOneLineTextColumn.Visible = true;
            this.gridMessagesOneLineTextColumn.VisibleIndex = 2;
            this.gridMessagesOneLineTextColumn.Width = 559;
            // 
            // gridMessagesKeyColumn
            // 
            this.gridMessagesKeyColumn.Caption = "Ключ";
            this.gridMessagesKeyColumn.FieldName = "Key";
            this.gridMessagesKeyColumn.Name = "gridMessagesKeyColumn";
            // 
            // gridMessagesChannelColumn
            // 
            this.gridMessagesChannelColumn.Caption = "Канал";
            this.gridMessagesChannelColumn.FieldName = "Channel";
            this.gridMessagesChannelColumn.Name = "gridMessagesChannelColumn";
            // 
            // gridMessagesNumberColumn
            // 
            this.gridMessagesNumberColumn.Caption = "Номер";
            this.gridMessagesNumberColumn.FieldName = "Number";
            this.gridMessagesNumberColumn.Name = "gridMessagesNumberColumn";
            // 
            // gridMessagesSendDateColumn
            // 
            this.gridMessagesSendDateColumn.Caption = "Дата сообщ.";
            this.gridMessagesSendDateColumn.DisplayFormat.FormatString = "dd/MM HH:mm";
            this.gridMessagesSendDateColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridMessagesSendDateColumn.FieldName = "SendDate";
            this.gridMessagesSendDateColumn.Name = "gridMessagesSendDateColumn";
            this.gridMessagesSendDateColumn.Width = 80;
            // 
            // tabPageVip
            // 
            this.tabPageVip.Controls.Add(this.gridVipMessages);
            this.tabPageVip.Name = "tabPageVip";
            this.tabPageVip.Size = new System.Drawing.Size(528, 220);
            this.tabPageVip.Text = "VIP сообщения";
            // 
            // gridVipMessages
            // 
            this.gridVipMessages.Cursor = System.Windows.Forms.Cursors.Default;
            this.gridVipMessages.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridVipMessages.Location = new System.Drawing.Point(0, 0);
            this.gridVipMessages.MainView = this.gridViewVipMessages;
            this.gridVipMessages.Name = "gridVipMessages";
            this.gridVipMessages.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemTextEdit1});
            this.gridVipMessages.Size = new System.Drawing.Size(528, 220);
            this.gridVipMessages.TabIndex = 0;
            this.gridVipMessages.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewVipMessages});
            this.gridVipMessages.DoubleClick += new System.EventHandler(this.gridVipMessages_DoubleClick);
            // 
            // gridViewVipMessages
            // 
            this.gridViewVipMessages.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridVipMessagesDirectionColumn,
            this.gridVipMessagesTypeColumn,
            this.gridVipMessagesDateColumn,
            this.gridVipMessagesOneLineTextColumn,
            this.gridVipMessagesKeyColumn,
            this.gridVipMessagesChannelColumn,
            this.gridVipMessagesNumberColumn,
            this.gridVipMessagesSendDateColumn,
            this.gridVipMessagesIsReadColumn});
            this.gridViewVipMessages.DisableScrollToFocusedRow = false;
            styleFormatCondition1.Appearance.ForeColor = System.Drawing.Color.Red;
            styleFormatCondition1.Appearance.Options.UseForeColor = true;
            styleFormatCondition1.ApplyToRow = true;
            styleFormatCondition1.Column = this.gridVipMessagesIsReadColumn;
            styleFormatCondition1.Condition = DevExpress.XtraGrid.FormatConditionEnum.Equal;
            styleFormatCondition1.Value1 = false;
            this.gridViewVipMessages.FormatConditions.AddRange(new DevExpress.XtraGrid.StyleFormatCondition[] {
            styleFormatCondition1});
            this.gridViewVipMessages.GridControl = this.gridVipMessages;
            this.gridViewVipMessages.Name = "gridViewVipMessages";
            this.gridViewVipMessages.OptionsBehavior.Editable = false;
            this.gridViewVipMessages.OptionsBehavior.ReadOnly = true;
            this.gridViewVipMessages.OptionsCustomization.AllowFilter = false;
            this.gridViewVipMessages.OptionsCustomization.AllowGroup = false;
            this.gridViewVipMessages.OptionsCustomization.AllowQuickHideColumns = false;
            this.gridViewVipMessages.OptionsCustomization.AllowSort = false;
            this.gridViewVipMessages.OptionsFilter.AllowFilterEditor = false;
            this.gridViewVipMessages.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridViewVipMessages.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.gridViewVipMessages.OptionsView.ShowGroupPanel = false;
            this.gridViewVipMessages.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gridVipMessagesDateColumn, DevExpress.Data.ColumnSortOrder.Descending)});
            this.gridViewVipMessages.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.gridViewVipMessages_PopupMenuShowing);
            this.gridViewVipMessages.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridViewVipMessages_FocusedRowChanged);
            this.gridViewVipMessages.ShowFilterPopupListBox += new DevExpress.XtraGrid.Views.Grid.FilterPopupListBoxEventHandler(this.allGridViews_ShowFilterPopupListBox);
            this.gridViewVipMessages.Click += new System.EventHandler(this.gridViewVipMessages_Click);
            // 
            // gridVipMessagesDirectionColumn
            // 
            this.gridVipMessagesDirectionColumn.Caption = "Напр.";
            this.gridVipMessagesDirectionColumn.FieldName = "DirectionString";
            this.gridVipMessagesDirectionColumn.Name = "gridVipMessagesDirectionColumn";
            this.gridVipMessagesDirectionColumn.Visible = true;
            this.gridVipMessagesDirectionColumn.VisibleIndex = 0;
            this.gridVipMessagesDirectionColumn.Width = 61;
            // 
            // gridVipMessagesTypeColumn
            // 
            this.gridVipMessagesTypeColumn.Caption = "Тип";
            this.gridVipMessagesTypeColumn.FieldName = "Type";
            this.gridVipMessagesTypeColumn.Name = "gridVipMessagesTypeColumn";
            // 
            // gridVipMessagesDateColumn
            // 
            this.gridVipMessagesDateColumn.Caption = "Дата";
            this.gridVipMessagesDateColumn.DisplayFormat.FormatString = "dd/MM HH:mm";
            this.gridVipMessagesDateColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridVipMessagesDateColumn.FieldName = "Date";
            this.gridVipMessagesDateColumn.Name = "gridVipMessagesDateColumn";
            this.gridVipMessagesDateColumn.Visible = true;
            this.gridVipMessagesDateColumn.VisibleIndex = 1;
            this.gridVipMessagesDateColumn.Width = 79;
            // 
            // gridVipMessagesOneLineTextColumn
            // 
            this.gridVipMessagesOneLineTextColumn.Caption = "Текст";
            this.gridVipMessagesOneLineTextColumn.FieldName = "OneLineText";
            this.gridVipMessagesOneLineTextColumn.Name = "gridVipMessagesOneLineTextColumn";
            this.gridVipMessagesOneLineTextColumn.Visible = true;
            this.gridVipMessagesOneLineTextColumn.VisibleIndex = 2;
            this.gridVipMessagesOneLineTextColumn.Width = 559;
            // 
            // gridVipMessagesKeyColumn
            // 
            this.gridVipMessagesKeyColumn.Caption = "Ключ";
            this.gridVipMessagesKeyColumn.FieldName = "Key";
            this.gridVipMessagesKeyColumn.Name = "gridVipMessagesKeyColumn";
            // 
            // gridVipMessagesChannelColumn
            // 
            this.gridVipMessagesChannelColumn.Caption = "Канал";
            this.gridVipMessagesChannelColumn.FieldName = "Channel";
            this.gridVipMessagesChannelColumn.Name = "gridVipMessagesChannelColumn";
            // 
            // gridVipMessagesNumberColumn
            // 
            this.gridVipMessagesNumberColumn.Caption = "Номер";
            this.gridVipMessagesNumberColumn.FieldName = "Number";
            this.gridVipMessagesNumberColumn.Name = "gridVipMessagesNumberColumn";
            // 
            // gridVipMessagesSendDateColumn
            // 
            this.gridVipMessagesSendDateColumn.Caption = "Дата сообщ.";
            this.gridVipMessagesSendDateColumn.DisplayFormat.FormatString = "dd/MM HH:mm";
            this.gridVipMessagesSendDateColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridVipMessagesSendDateColumn.FieldName = "SendDate";
            this.gridVipMessagesSendDateColumn.Name = "gridVipMessagesSendDateColumn";
            this.gridVipMessagesSendDateColumn.Width = 97;
            // 
            // tabPageWarep
            // 
            this.tabPageWarep.Controls.Add(this.gridWarepMessages);
            this.tabPageWarep.Name = "tabPageWarep";
            this.tabPageWarep.Size = new System.Drawing.Size(528, 220);
            this.tabPageWarep.Text = "VIP WAREP";
            // 
            // gridWarepMessages
            // 
            this.gridWarepMessages.Cursor = System.Windows.Forms.Cursors.Default;
            this.gridWarepMessages.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridWarepMessages.Location = new System.Drawing.Point(0, 0);
            this.gridWarepMessages.MainView = this.gridViewWarepMessages;
            this.gridWarepMessages.Name = "gridWarepMessages";
            this.gridWarepMessages.Size = new System.Drawing.Size(528, 220);
            this.gridWarepMessages.TabIndex = 0;
            this.gridWarepMessages.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewWarepMessages});
            this.gridWarepMessages.DoubleClick += new System.EventHandler(this.gridWarepMessages_DoubleClick);
            // 
            // gridViewWarepMessages
            // 
            this.gridViewWarepMessages.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridWarepMessagesDirectionColumn,
            this.gridWarepMessagesDateColumn,
            this.gridWarepMessagesOneLineTextColumn,
            this.gridWarepMessagesIsReadColumn});
            this.gridViewWarepMessages.DisableScrollToFocusedRow = false;
            styleFormatCondition2.Appearance.ForeColor = System.Drawing.Color.Red;
            styleFormatCondition2.Appearance.Options.UseForeColor = true;
            styleFormatCondition2.ApplyToRow = true;
            styleFormatCondition2.Column = this.gridWarepMessagesIsReadColumn;
            styleFormatCondition2.Condition = DevExpress.XtraGrid.FormatConditionEnum.Equal;
            styleFormatCondition2.Value1 = false;
            this.gridViewWarepMessages.FormatConditions.AddRange(new DevExpress.XtraGrid.StyleFormatCondition[] {
            styleFormatCondition2});
            this.gridViewWarepMessages.GridControl = this.gridWarepMessages;
            this.gridViewWarepMessages.Name = "gridViewWarepMessages";
            this.gridViewWarepMessages.OptionsBehavior.Editable = false;
            this.gridViewWarepMessages.OptionsBehavior.KeepFocusedRowOnUpdate = false;
            this.gridViewWarepMessages.OptionsBehavior.ReadOnly = true;
            this.gridViewWarepMessages.OptionsCustomization.AllowGroup = false;
            this.gridViewWarepMessages.OptionsCustomization.AllowQuickHideColumns = false;
            this.gridViewWarepMessages.OptionsCustomization.AllowSort = false;
            this.gridViewWarepMessages.OptionsFilter.AllowFilterEditor = false;
            this.gridViewWarepMessages.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridViewWarepMessages.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.gridViewWarepMessages.OptionsView.ShowGroupPanel = false;
            this.gridViewWarepMessages.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gridWarepMessagesDateColumn, DevExpress.Data.ColumnSortOrder.Descending)});
            this.gridViewWarepMessages.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.gridViewWarepMessages_PopupMenuShowing);
            this.gridViewWarepMessages.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridViewWarepMessages_FocusedRowChanged);
            this.gridViewWarepMessages.ShowFilterPopupListBox += new DevExpress.XtraGrid.Views.Grid.FilterPopupListBoxEventHandler(this.allGridViews_ShowFilterPopupListBox);
            this.gridViewWarepMessages.Click += new System.EventHandler(this.gridViewWarepMessages_Click);
            // 
            // gridWarepMessagesDirectionColumn
            // 
            this.gridWarepMessagesDirectionColumn.Caption = "Напр.";
            this.gridWarepMessagesDirectionColumn.FieldName = "DirectionString";
            this.gridWarepMessagesDirectionColumn.Name = "gridWarepMessagesDirectionColumn";
            this.gridWarepMessagesDirectionColumn.Visible = true;
            this.gridWarepMessagesDirectionColumn.VisibleIndex = 0;
            this.gridWarepMessagesDirectionColumn.Width = 61;
            // 
            // gridWarepMessagesDateColumn
            // 
            this.gridWarepMessagesDateColumn.Caption = "Дата";
            this.gridWarepMessagesDateColumn.FieldName = "Date";
            this.gridWarepMessagesDateColumn.Name = "gridWarepMessagesDateColumn";
            this.gridWarepMessagesDateColumn.Visible = true;
            this.gridWarepMessagesDateColumn.VisibleIndex = 1;
            this.gridWarepMessagesDateColumn.Width = 79;
            // 
            // gridWarepMessagesOneLineTextColumn
            // 
            this.gridWarepMessagesOneLineTextColumn.Caption = "Текст";
            this.gridWarepMessagesOneLineTextColumn.FieldName = "OneLineText";
            this.gridWarepMessagesOneLineTextColumn.Name = "gridWarepMessagesOneLineTextColumn";
            this.gridWarepMessagesOneLineTextColumn.Visible = true;
            this.gridWarepMessagesOneLineTextColumn.VisibleIndex = 2;
            this.gridWarepMessagesOneLineTextColumn.Width = 559;
            // 
            // tabPageRequests
            // 
            this.tabPageRequests.Controls.Add(this.gridRequests);
            this.tabPageRequests.Name = "tabPageRequests";
            this.tabPageRequests.PageEnabled = false;
            this.tabPageRequests.PageVisible = false;
            this.tabPageRequests.Size = new System.Drawing.Size(528, 220);
            this.tabPageRequests.Text = "Запросы";
            // 
            // gridRequests
            // 
            this.gridRequests.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridRequests.Location = new System.Drawing.Point(0, 0);
            this.gridRequests.MainView = this.gridViewRequests;
            this.gridRequests.Name = "gridRequests";
            this.gridRequests.Size = new System.Drawing.Size(528, 220);
            this.gridRequests.TabIndex = 0;
            this.gridRequests.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewRequests});
            // 
            // gridViewRequests
            // 
            this.gridViewRequests.GridControl = this.gridRequests;
            this.gridViewRequests.Name = "gridViewRequests";
            this.gridViewRequests.OptionsFilter.AllowFilterEditor = false;
            this.gridViewRequests.OptionsView.ShowGroupPanel = false;
            this.gridViewRequests.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.allGridViews_PopupMenuShowing);
            this.gridViewRequests.ShowFilterPopupListBox += new DevExpress.XtraGrid.Views.Grid.FilterPopupListBoxEventHandler(this.allGridViews_ShowFilterPopupListBox);
            // 
            // tabPageQueue
            // 
            this.tabPageQueue.Controls.Add(this.gridQueue);
            this.tabPageQueue.Name = "tabPageQueue";
            this.tabPageQueue.Size = new System.Drawing.Size(528, 220);
            this.tabPageQueue.Text = "Очередь отправки";
            // 
            // gridQueue
            // 
            this.gridQueue.Cursor = System.Windows.Forms.Cursors.Default;
            this.gridQueue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridQueue.Location = new System.Drawing.Point(0, 0);
            this.gridQueue.MainView = this.gridViewQueue;
            this.gridQueue.Name = "gridQueue";
            this.gridQueue.Size = new System.Drawing.Size(528, 220);
            this.gridQueue.TabIndex = 0;
            this.gridQueue.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewQueue});
            // 
            // gridViewQueue
            // 
            this.gridViewQueue.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridQueueDirectionString,
            this.gridQueueDate,
            this.gridQueueOneLineText});
            this.gridViewQueue.GridControl = this.gridQueue;
            this.gridViewQueue.Name = "gridViewQueue";
            this.gridViewQueue.OptionsBehavior.Editable = false;
            this.gridViewQueue.OptionsBehavior.ReadOnly = true;
            this.gridViewQueue.OptionsFilter.AllowFilterEditor = false;
            this.gridViewQueue.OptionsView.ShowGroupPanel = false;
            this.gridViewQueue.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.allGridViews_PopupMenuShowing);
            this.gridViewQueue.ShowFilterPopupListBox += new DevExpress.XtraGrid.Views.Grid.FilterPopupListBoxEventHandler(this.allGridViews_ShowFilterPopupListBox);
            // 
            // gridQueueDirectionString
            // 
            this.gridQueueDirectionString.Caption = "Напр.";
            this.gridQueueDirectionString.FieldName = "DirectionString";
            this.gridQueueDirectionString.Name = "gridQueueDirectionString";
            // 
            // gridQueueDate
            // 
            this.gridQueueDate.Caption = "Дата";
            this.gridQueueDate.FieldName = "gridQueueDirectionString";
            this.gridQueueDate.Name = "gridQueueDate";
            // 
            // gridQueueOneLineText
            // 
            this.gridQueueOneLineText.Caption = "Текст";
            this.gridQueueOneLineText.FieldName = "OneLineText";
            this.gridQueueOneLineText.Name = "gridQueueOneLineText";
            this.gridQueueOneLineText.Visible = true;
            this.gridQueueOneLineText.VisibleIndex = 0;
            // 
            // MessageErrorsTab
            // 
            this.MessageErrorsTab.Controls.Add(this.MessageErrorsGridControl);
            this.MessageErrorsTab.Name = "MessageErrorsTab";
            this.MessageErrorsTab.Size = new System.Drawing.Size(528, 220);
            this.MessageErrorsTab.Text = "Ошибки валидации";
            // 
            // MessageErrorsGridControl
            // 
            this.MessageErrorsGridControl.Cursor = System.Windows.Forms.Cursors.Default;
            this.MessageErrorsGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MessageErrorsGridControl.Location = new System.Drawing.Point(0, 0);
            this.MessageErrorsGridControl.MainView = this.MessageErrorsGridView;
            this.MessageErrorsGridControl.Name = "MessageErrorsGridControl";
            this.MessageErrorsGridControl.Size = new System.Drawing.Size(528, 220);
            this.MessageErrorsGridControl.TabIndex = 1;
            this.MessageErrorsGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.MessageErrorsGridView});
            // 
            // MessageErrorsGridView
            // 
            this.MessageErrorsGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.Description,
            this.Text});
            this.MessageErrorsGridView.GridControl = this.MessageErrorsGridControl;
            this.MessageErrorsGridView.Name = "MessageErrorsGridView";
            this.MessageErrorsGridView.OptionsBehavior.Editable = false;
            this.MessageErrorsGridView.OptionsBehavior.ReadOnly = true;
            this.MessageErrorsGridView.OptionsFilter.AllowFilterEditor = false;
            this.MessageErrorsGridView.OptionsView.ShowGroupPanel = false;
            // 
            // Description
            // 
            this.Description.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Description.AppearanceCell.Options.UseFont = true;
            this.Description.Caption = "Описание ошибки";
            this.Description.FieldName = "Description";
            this.Description.Name = "Description";
            this.Description.Visible = true;
            this.Description.VisibleIndex = 1;
            this.Description.Width = 460;
            // 
            // Text
            // 
            this.Text.AppearanceCell.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Text.AppearanceCell.Options.UseFont = true;
            this.Text.Caption = "Текст";
            this.Text.FieldName = "DisplayText";
            this.Text.Name = "Text";
            this.Text.Visible = true;
            this.Text.VisibleIndex = 0;
            this.Text.Width = 50;
            // 
            // MessageGridsPanelControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.xtraTabControlMessages);
            this.Name = "MessageGridsPanelControl";
            this.Size = new System.Drawing.Size(534, 248);
            this.Load += new System.EventHandler(this.MessageGridsPanelControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControlMessages)).EndInit();
            this.xtraTabControlMessages.ResumeLayout(false);
            this.tabPageMessages.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridMessages)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewMessages)).EndInit();
            this.tabPageVip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridVipMessages)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewVipMessages)).EndInit();
            this.tabPageWarep.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridWarepMessages)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewWarepMessages)).EndInit();
            this.tabPageRequests.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridRequests)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewRequests)).EndInit();
            this.tabPageQueue.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridQueue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewQueue)).EndInit();
            this.MessageErrorsTab.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.MessageErrorsGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MessageErrorsGridView)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraTab.XtraTabControl xtraTabControlMessages;
        private DevExpress.XtraTab.XtraTabPage tabPageMessages;
        private DevExpress.XtraGrid.Columns.GridColumn gridMessagesDirectionColumn;
        private DevExpress.XtraGrid.Columns.GridColumn gridMessagesTypeColumn;
        private DevExpress.XtraGrid.Columns.GridColumn gridMessagesDateColumn;
        private DevExpress.XtraGrid.Columns.GridColumn gridMessagesOneLineTextColumn;
        private DevExpress.XtraGrid.Columns.GridColumn gridMessagesKeyColumn;
        private DevExpress.XtraGrid.Columns.GridColumn gridMessagesChannelColumn;
        private DevExpress.XtraGrid.Columns.GridColumn gridMessagesNumberColumn;
        private DevExpress.XtraGrid.Columns.GridColumn gridMessagesSendDateColumn;
        private DevExpress.XtraTab.XtraTabPage tabPageVip;
        private DevExpress.XtraGrid.Columns.GridColumn gridVipMessagesDirectionColumn;
        private DevExpress.XtraGrid.Columns.GridColumn gridVipMessagesTypeColumn;
        private DevExpress.XtraGrid.Columns.GridColumn gridVipMessagesDateColumn;
        private DevExpress.XtraGrid.Columns.GridColumn gridVipMessagesOneLineTextColumn;
        private DevExpress.XtraGrid.Columns.GridColumn gridVipMessagesKeyColumn;
        private DevExpress.XtraGrid.Columns.GridColumn gridVipMessagesChannelColumn;
        private DevExpress.XtraGrid.Columns.GridColumn gridVipMessagesNumberColumn;
        private DevExpress.XtraGrid.Columns.GridColumn gridVipMessagesSendDateColumn;
        private DevExpress.XtraGrid.Columns.GridColumn gridVipMessagesIsReadColumn;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private DevExpress.XtraTab.XtraTabPage tabPageWarep;
        private DevExpress.XtraGrid.Columns.GridColumn gridWarepMessagesDirectionColumn;
        private DevExpress.XtraGrid.Columns.GridColumn gridWarepMessagesDateColumn;
        private DevExpress.XtraGrid.Columns.GridColumn gridWarepMessagesOneLineTextColumn;
        private DevExpress.XtraTab.XtraTabPage tabPageRequests;
        private DevExpress.XtraGrid.GridControl gridRequests;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewRequests;
        private DevExpress.XtraTab.XtraTabPage tabPageQueue;
        private DevExpress.XtraGrid.GridControl gridQueue;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewQueue;
        private DevExpress.XtraGrid.Columns.GridColumn gridQueueDirectionString;
        private DevExpress.XtraGrid.Columns.GridColumn gridQueueDate;
        private DevExpress.XtraGrid.Columns.GridColumn gridQueueOneLineText;
        private DevExpress.XtraGrid.Columns.GridColumn gridWarepMessagesIsReadColumn;
        private DevExpress.XtraTab.XtraTabPage MessageErrorsTab;
        private DevExpress.XtraGrid.GridControl MessageErrorsGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView MessageErrorsGridView;
        private DevExpress.XtraGrid.Columns.GridColumn Description;
        private new DevExpress.XtraGrid.Columns.GridColumn Text;
        private CGridView gridViewWarepMessages;
        private CGridControl gridWarepMessages;
        private CGridView gridViewVipMessages;
        private CGridControl gridVipMessages;
        private CGridView gridViewMessages;
        private CGridControl gridMessages;
    }
}
