namespace ClientSocketGUI.UserControls
{
    partial class MessageGridControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.reportGridControl = new DevExpress.XtraGrid.GridControl();
            this.reportGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridCol_Id = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridCol_IsRemoved = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemIsRemoved = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.gridCol_Type = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridCol_FullType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridCol_ReceiveTimeStamp = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridCol_Address = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridCol_AddressGamet = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridCol_Text = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemMemoEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.gridCol_SendTimeStamp = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridCol_ForecastTimeStamp = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridCol_ValidFrom = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridCol_ValidTo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridCol_UnimasKey = new DevExpress.XtraGrid.Columns.GridColumn();
            this.splashScreenManager = new DevExpress.XtraSplashScreen.SplashScreenManager(this, typeof(Windows.QueryWaitForm), true, true, typeof(System.Windows.Forms.UserControl));
            ((System.ComponentModel.ISupportInitialize)(this.reportGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.reportGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemIsRemoved)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).BeginInit();
            this.SuspendLayout();
            // 
            // reportGridControl
            // 
            this.reportGridControl.Cursor = System.Windows.Forms.Cursors.Default;
            this.reportGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.reportGridControl.Location = new System.Drawing.Point(0, 0);
            this.reportGridControl.MainView = this.reportGridView;
            this.reportGridControl.Name = "reportGridControl";
            this.reportGridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemMemoEdit1,
            this.repositoryItemIsRemoved});
            this.reportGridControl.Size = new System.Drawing.Size(849, 601);
            this.reportGridControl.TabIndex = 0;
            this.reportGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.reportGridView});
            // 
            // reportGridView
            // 
            this.reportGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridCol_Id,
            this.gridCol_IsRemoved,
            this.gridCol_Type,
            this.gridCol_FullType,
            this.gridCol_ReceiveTimeStamp,
            this.gridCol_Address,
            this.gridCol_AddressGamet,
            this.gridCol_Text,
            this.gridCol_SendTimeStamp,
            this.gridCol_ForecastTimeStamp,
            this.gridCol_ValidFrom,
            this.gridCol_ValidTo,
            this.gridCol_UnimasKey});
            this.reportGridView.GridControl = this.reportGridControl;
            this.reportGridView.Name = "reportGridView";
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
            this.reportGridView.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.reportGridView_MouseWheel);
            // 
            // gridCol_Id
            // 
            this.gridCol_Id.Caption = "Id";
            this.gridCol_Id.FieldName = "Id";
            this.gridCol_Id.Name = "gridCol_Id";
            this.gridCol_Id.OptionsColumn.ReadOnly = true;
            // 
            // gridCol_IsRemoved
            // 
            this.gridCol_IsRemoved.Caption = "Удалено";
            this.gridCol_IsRemoved.ColumnEdit = this.repositoryItemIsRemoved;
            this.gridCol_IsRemoved.FieldName = "IsRemoved";
            this.gridCol_IsRemoved.Name = "gridCol_IsRemoved";
            this.gridCol_IsRemoved.Width = 36;
            // 
            // repositoryItemIsRemoved
            // 
            this.repositoryItemIsRemoved.AutoHeight = false;
            this.repositoryItemIsRemoved.Caption = "Удалено";
            this.repositoryItemIsRemoved.Name = "repositoryItemIsRemoved";
            this.repositoryItemIsRemoved.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Grayed;
            // 
            // gridCol_Type
            // 
            this.gridCol_Type.Caption = "Тип";
            this.gridCol_Type.FieldName = "Type";
            this.gridCol_Type.Name = "gridCol_Type";
            this.gridCol_Type.OptionsColumn.ReadOnly = true;
            this.gridCol_Type.Visible = true;
            this.gridCol_Type.VisibleIndex = 0;
            this.gridCol_Type.Width = 37;
            // 
            // gridCol_FullType
            // 
            this.gridCol_FullType.Caption = "Полный тип";
            this.gridCol_FullType.FieldName = "FullType";
            this.gridCol_FullType.Name = "gridCol_FullType";
            this.gridCol_FullType.OptionsColumn.ReadOnly = true;
            this.gridCol_FullType.Visible = true;
            this.gridCol_FullType.VisibleIndex = 1;
            this.gridCol_FullType.Width = 63;
            // 
            // gridCol_ReceiveTimeStamp
            // 
            this.gridCol_ReceiveTimeStamp.Caption = "Время прихода";
            this.gridCol_ReceiveTimeStamp.DisplayFormat.FormatString = "g";
            this.gridCol_ReceiveTimeStamp.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridCol_ReceiveTimeStamp.FieldName = "ReceiveTimeStampStr";
            this.gridCol_ReceiveTimeStamp.Name = "gridCol_ReceiveTimeStamp";
            this.gridCol_ReceiveTimeStamp.OptionsColumn.ReadOnly = true;
            this.gridCol_ReceiveTimeStamp.Visible = true;
            this.gridCol_ReceiveTimeStamp.VisibleIndex = 2;
            this.gridCol_ReceiveTimeStamp.Width = 63;
            // 
            // gridCol_Address
            // 
            this.gridCol_Address.Caption = "Адрес";
            this.gridCol_Address.FieldName = "Address";
            this.gridCol_Address.Name = "gridCol_Address";
            this.gridCol_Address.OptionsColumn.ReadOnly = true;
            this.gridCol_Address.Visible = true;
            this.gridCol_Address.VisibleIndex = 3;
            this.gridCol_Address.Width = 63;
            // 
            // gridCol_AddressGamet
            // 
            this.gridCol_AddressGamet.Caption = "Адрес GAMET";
            this.gridCol_AddressGamet.FieldName = "AddressGamet";
            this.gridCol_AddressGamet.Name = "gridCol_AddressGamet";
            this.gridCol_AddressGamet.OptionsColumn.ReadOnly = true;
            this.gridCol_AddressGamet.Visible = true;
            this.gridCol_AddressGamet.VisibleIndex = 4;
            this.gridCol_AddressGamet.Width = 63;
            // 
            // gridCol_Text
            // 
            this.gridCol_Text.Caption = "Текст";
            this.gridCol_Text.ColumnEdit = this.repositoryItemMemoEdit1;
            this.gridCol_Text.FieldName = "Text";
            this.gridCol_Text.Name = "gridCol_Text";
            this.gridCol_Text.OptionsColumn.ReadOnly = true;
            this.gridCol_Text.Visible = true;
            this.gridCol_Text.VisibleIndex = 5;
            this.gridCol_Text.Width = 176;
            // 
            // repositoryItemMemoEdit1
            // 
            this.repositoryItemMemoEdit1.Name = "repositoryItemMemoEdit1";
            // 
            // gridCol_SendTimeStamp
            // 
            this.gridCol_SendTimeStamp.Caption = "Время отправки";
            this.gridCol_SendTimeStamp.DisplayFormat.FormatString = "g";
            this.gridCol_SendTimeStamp.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridCol_SendTimeStamp.FieldName = "SendTimeStampStr";
            this.gridCol_SendTimeStamp.Name = "gridCol_SendTimeStamp";
            this.gridCol_SendTimeStamp.OptionsColumn.ReadOnly = true;
            this.gridCol_SendTimeStamp.Visible = true;
            this.gridCol_SendTimeStamp.VisibleIndex = 6;
            this.gridCol_SendTimeStamp.Width = 63;
            // 
            // gridCol_ForecastTimeStamp
            // 
            this.gridCol_ForecastTimeStamp.Caption = "Время прогноза";
            this.gridCol_ForecastTimeStamp.DisplayFormat.FormatString = "g";
            this.gridCol_ForecastTimeStamp.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridCol_ForecastTimeStamp.FieldName = "ForecastTimeStampStr";
            this.gridCol_ForecastTimeStamp.Name = "gridCol_ForecastTimeStamp";
            this.gridCol_ForecastTimeStamp.OptionsColumn.ReadOnly = true;
            this.gridCol_ForecastTimeStamp.Visible = true;
            this.gridCol_ForecastTimeStamp.VisibleIndex = 7;
            this.gridCol_ForecastTimeStamp.Width = 63;
            // 
            // gridCol_ValidFrom
            // 
            this.gridCol_ValidFrom.Caption = "Действительно С";
            this.gridCol_ValidFrom.DisplayFormat.FormatString = "g";
            this.gridCol_ValidFrom.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridCol_ValidFrom.FieldName = "ValidFromStr";
            this.gridCol_ValidFrom.Name = "gridCol_ValidFrom";
            this.gridCol_ValidFrom.OptionsColumn.ReadOnly = true;
            this.gridCol_ValidFrom.Visible = true;
            this.gridCol_ValidFrom.VisibleIndex = 8;
            this.gridCol_ValidFrom.Width = 63;
            // 
            // gridCol_ValidTo
            // 
            this.gridCol_ValidTo.Caption = "Действительно До";
            this.gridCol_ValidTo.DisplayFormat.FormatString = "g";
            this.gridCol_ValidTo.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridCol_ValidTo.FieldName = "ValidToStr";
            this.gridCol_ValidTo.Name = "gridCol_ValidTo";
            this.gridCol_ValidTo.OptionsColumn.ReadOnly = true;
            this.gridCol_ValidTo.Visible = true;
            this.gridCol_ValidTo.VisibleIndex = 9;
            this.gridCol_ValidTo.Width = 63;
            // 
            // gridCol_UnimasKey
            // 
            this.gridCol_UnimasKey.Caption = "Ключ Unimas";
            this.gridCol_UnimasKey.FieldName = "UnimasKey";
            this.gridCol_UnimasKey.Name = "gridCol_UnimasKey";
            this.gridCol_UnimasKey.OptionsColumn.ReadOnly = true;
            this.gridCol_UnimasKey.Visible = true;
            this.gridCol_UnimasKey.VisibleIndex = 10;
            this.gridCol_UnimasKey.Width = 78;
            // 
            // MessageGridControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.reportGridControl);
            this.Name = "MessageGridControl";
            this.Size = new System.Drawing.Size(849, 601);
            ((System.ComponentModel.ISupportInitialize)(this.reportGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.reportGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemIsRemoved)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraGrid.Columns.GridColumn gridCol_Address;
        private DevExpress.XtraGrid.Columns.GridColumn gridCol_AddressGamet;
        private DevExpress.XtraGrid.Columns.GridColumn gridCol_Type;
        private DevExpress.XtraGrid.Columns.GridColumn gridCol_FullType;
        private DevExpress.XtraGrid.Columns.GridColumn gridCol_Id;
        private DevExpress.XtraGrid.Columns.GridColumn gridCol_IsRemoved;
        private DevExpress.XtraGrid.Columns.GridColumn gridCol_ReceiveTimeStamp;
        private DevExpress.XtraGrid.Columns.GridColumn gridCol_SendTimeStamp;
        private DevExpress.XtraGrid.Columns.GridColumn gridCol_Text;
        private DevExpress.XtraGrid.GridControl reportGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView reportGridView;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemIsRemoved;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repositoryItemMemoEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn gridCol_ForecastTimeStamp;
        private DevExpress.XtraGrid.Columns.GridColumn gridCol_ValidFrom;
        private DevExpress.XtraGrid.Columns.GridColumn gridCol_ValidTo;
        private DevExpress.XtraGrid.Columns.GridColumn gridCol_UnimasKey;
        private DevExpress.XtraSplashScreen.SplashScreenManager splashScreenManager;
    }
}
