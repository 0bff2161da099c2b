using System;
using System.Collections.Concurrent;
using DevExpress.XtraBars;
using ClientSocketGUI.UserControls;

namespace ClientSocketGUI
{
    public partial class MainWindow
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainWindow));
            this.barManager = new DevExpress.XtraBars.BarManager(this.components);
            this.barMenu = new DevExpress.XtraBars.Bar();
            this.barMenuActions = new DevExpress.XtraBars.BarSubItem();
            this.barBtnSendMsg = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnSaveMsg = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnLoad = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnSaveAs = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnPrint = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnPrintOnBlank = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnPrintOnBlankByMeteoType = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnParseGamet = new DevExpress.XtraBars.BarButtonItem();
            this.barMenuTools = new DevExpress.XtraBars.BarSubItem();
            this.barBtnRequestPanel = new DevExpress.XtraBars.BarCheckItem();
            this.barBtnShowFullTextPanel = new DevExpress.XtraBars.BarCheckItem();
            this.barBtnShowMessages = new DevExpress.XtraBars.BarCheckItem();
            this.barMenuReports = new DevExpress.XtraBars.BarSubItem();
            this.barBtnShowReport = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnFlightReportForm = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnVisualFlightReportStorage = new DevExpress.XtraBars.BarButtonItem();
            this.barMenuNewMessage = new DevExpress.XtraBars.BarSubItem();
            this.barMenuSettings = new DevExpress.XtraBars.BarSubItem();
            this.barBtnTemplates = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnVipSettings = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnWarepSettings = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnGametRegions = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonAirepIndexes = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnSigmetRegions = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnWarepStationIndexes = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnTimeNotification = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnForecastGroups = new DevExpress.XtraBars.BarButtonItem();
            this.barChkDisconnectedMode = new DevExpress.XtraBars.BarCheckItem();
            this.barBtnUnprocessedMsgs = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnRestoreLayout = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnSettings = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnAdminMode = new DevExpress.XtraBars.BarButtonItem();
            this.barMenuHelp = new DevExpress.XtraBars.BarSubItem();
            this.barBtnUserManual = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnCheckUpdate = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnAbout = new DevExpress.XtraBars.BarButtonItem();
            this.MapBarButton = new DevExpress.XtraBars.BarButtonItem();
            this.barStatus = new DevExpress.XtraBars.Bar();
            this.barStaticItem1 = new DevExpress.XtraBars.BarStaticItem();
            this.barBtnConnectionState = new DevExpress.XtraBars.BarButtonItem();
            this.barCurrentDateTime = new DevExpress.XtraBars.BarStaticItem();
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.lblChannel = new DevExpress.XtraBars.BarStaticItem();
            this.barChannel = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemCmbChannels = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.barAftnAddr = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemCmbAftnAddr = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.barLblFontSize = new DevExpress.XtraBars.BarStaticItem();
            this.barSpinFontSize = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemSpinFontSize = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.dockManager = new DevExpress.XtraBars.Docking.DockManager(this.components);
            this.panelContainer1 = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanelMessages = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanel2_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            this.messageGridsPanelControl = new ClientSocketGUI.UserControls.MessageGridsPanelControl();
            this.dockPanelFullText = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanel1_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            this.memoEditSelectedMessage = new DevExpress.XtraEditors.MemoEdit();
            this.dockPanelRequest = new DevExpress.XtraBars.Docking.DockPanel();
            this.controlContainer1 = new DevExpress.XtraBars.Docking.ControlContainer();
            this.requestPanelControl = new ClientSocketGUI.UserControls.RequestPanelControl();
            this.barBtnNewMessage = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnVisualFlightReport = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem4 = new DevExpress.XtraBars.BarButtonItem();
            this.popupMenuBtnPrint = new DevExpress.XtraBars.BarButtonItem();
            this.popupMenuBtnLPrint = new DevExpress.XtraBars.BarButtonItem();
            this.repositoryItemComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.dropDownBtnPrint = new DevExpress.XtraEditors.DropDownButton();
            this.popupMenuPrint = new DevExpress.XtraBars.PopupMenu(this.components);
            this.layoutControlMain = new DevExpress.XtraLayout.LayoutControl();
            this.btnCopy = new DevExpress.XtraEditors.SimpleButton();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.btnClearText = new DevExpress.XtraEditors.SimpleButton();
            this.btnSend = new DevExpress.XtraEditors.SimpleButton();
            this.xtraTabControlMain = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPageDraft = new DevExpress.XtraTab.XtraTabPage();
            this.layoutControlGroupMain = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.splashScreenManager = new DevExpress.XtraSplashScreen.SplashScreenManager(this, typeof(ClientSocketGUI.Windows.QueryWaitForm), true, true);
            this.bar2 = new DevExpress.XtraBars.Bar();
            this.barBtnRegisterUser = new DevExpress.XtraBars.BarButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCmbChannels)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCmbAftnAddr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinFontSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager)).BeginInit();
            this.panelContainer1.SuspendLayout();
            this.dockPanelMessages.SuspendLayout();
            this.dockPanel2_Container.SuspendLayout();
            this.dockPanelFullText.SuspendLayout();
            this.dockPanel1_Container.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.memoEditSelectedMessage.Properties)).BeginInit();
            this.dockPanelRequest.SuspendLayout();
            this.controlContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuPrint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlMain)).BeginInit();
            this.layoutControlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControlMain)).BeginInit();
            this.xtraTabControlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            this.SuspendLayout();
            // 
            // barManager
            // 
            this.barManager.AllowCustomization = false;
            this.barManager.AllowQuickCustomization = false;
            this.barManager.AllowShowToolbarsPopup = false;
            this.barManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.barMenu,
            this.barStatus,
            this.bar1});
            this.barManager.DockControls.Add(this.barDockControlTop);
            this.barManager.DockControls.Add(this.barDockControlBottom);
            this.barManager.DockControls.Add(this.barDockControlLeft);
            this.barManager.DockControls.Add(this.barDockControlRight);
            this.barManager.DockManager = this.dockManager;
            this.barManager.Form = this;
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barMenuActions,
            this.barMenuTools,
            this.barMenuSettings,
            this.barMenuHelp,
            this.barBtnAbout,
            this.barBtnRequestPanel,
            this.barBtnConnectionState,
            this.barStaticItem1,
            this.barBtnNewMessage,
            this.barMenuNewMessage,
            this.barBtnSendMsg,
            this.lblChannel,
            this.barChannel,
            this.barBtnTemplates,
            this.barBtnVipSettings,
            this.barBtnShowFullTextPanel,
            this.barAftnAddr,
            this.barSpinFontSize,
            this.barLblFontSize,
            this.barBtnShowReport,
            this.barMenuReports,
            this.barBtnVisualFlightReport,
            this.barBtnFlightReportForm,
            this.barBtnShowMessages,
            this.barBtnSettings,
            this.barBtnSaveMsg,
            this.barBtnGametRegions,
            this.barBtnPrint,
            this.barBtnCheckUpdate,
            this.barCurrentDateTime,
            this.barBtnSaveAs,
            this.barBtnLoad,
            this.barBtnVisualFlightReportStorage,
            this.barButtonItem4,
            this.barBtnTimeNotification,
            this.barBtnUserManual,
            this.barBtnForecastGroups,
            this.barChkDisconnectedMode,
            this.barBtnWarepSettings,
            this.barBtnUnprocessedMsgs,
            this.barBtnRestoreLayout,
            this.barBtnPrintOnBlank,
            this.barBtnSigmetRegions,
            this.barBtnWarepStationIndexes,
            this.popupMenuBtnPrint,
            this.popupMenuBtnLPrint,
            this.barBtnAdminMode,
            this.barButtonAirepIndexes,
            this.barBtnParseGamet,
            this.MapBarButton,
            this.barBtnPrintOnBlankByMeteoType,
            this.barBtnRegisterUser});
            this.barManager.MainMenu = this.barMenu;
            this.barManager.MaxItemId = 84;
            this.barManager.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemComboBox1,
            this.repositoryItemCmbChannels,
            this.repositoryItemCmbAftnAddr,
            this.repositoryItemSpinFontSize});
            this.barManager.StatusBar = this.barStatus;
            // 
            // barMenu
            // 
            this.barMenu.BarName = "Main menu";
            this.barMenu.DockCol = 0;
            this.barMenu.DockRow = 0;
            this.barMenu.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.barMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barMenuActions),
            new DevExpress.XtraBars.LinkPersistInfo(this.barMenuTools),
            new DevExpress.XtraBars.LinkPersistInfo(this.barMenuReports),
            new DevExpress.XtraBars.LinkPersistInfo(this.barMenuNewMessage),
            new DevExpress.XtraBars.LinkPersistInfo(this.barMenuSettings),
            new DevExpress.XtraBars.LinkPersistInfo(this.barMenuHelp),
            new DevExpress.XtraBars.LinkPersistInfo(this.MapBarButton)});
            this.barMenu.OptionsBar.AllowQuickCustomization = false;
            this.barMenu.OptionsBar.DrawDragBorder = false;
            this.barMenu.OptionsBar.UseWholeRow = true;
            this.barMenu.Text = "Главное меню";
            // 
            // barMenuActions
            // 
            this.barMenuActions.Caption = "Действия";
            this.barMenuActions.Id = 1;
            this.barMenuActions.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnSendMsg),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnSaveMsg),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnLoad, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnSaveAs),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnPrint),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnPrintOnBlank),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnPrintOnBlankByMeteoType),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnParseGamet)});
            this.barMenuActions.Name = "barMenuActions";
            // 
            // barBtnSendMsg
            // 
            this.barBtnSendMsg.Caption = "Отправить";
            this.barBtnSendMsg.Id = 31;
            this.barBtnSendMsg.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.F5));
            this.barBtnSendMsg.Name = "barBtnSendMsg";
            this.barBtnSendMsg.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SendMessageClick);
            // 
            // barBtnSaveMsg
            // 
            this.barBtnSaveMsg.Caption = "Сохранить";
            this.barBtnSaveMsg.Id = 54;
            this.barBtnSaveMsg.Name = "barBtnSaveMsg";
            this.barBtnSaveMsg.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnSave_Click);
            // 
            // barBtnLoad
            // 
            this.barBtnLoad.Caption = "Открыть...";
            this.barBtnLoad.Id = 60;
            this.barBtnLoad.Name = "barBtnLoad";
            this.barBtnLoad.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnLoad_ItemClick);
            // 
            // barBtnSaveAs
            // 
            this.barBtnSaveAs.Caption = "Сохранить как...";
            this.barBtnSaveAs.Id = 59;
            this.barBtnSaveAs.Name = "barBtnSaveAs";
            this.barBtnSaveAs.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnSaveAs_ItemClick);
            // 
            // barBtnPrint
            // 
            this.barBtnPrint.Caption = "Печать";
            this.barBtnPrint.Id = 56;
            this.barBtnPrint.Name = "barBtnPrint";
            this.barBtnPrint.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnPrint_Click);
            // 
            // barBtnPrintOnBlank
            // 
            this.barBtnPrintOnBlank.Caption = "Печать на бланке";
            this.barBtnPrintOnBlank.Id = 72;
            this.barBtnPrintOnBlank.Name = "barBtnPrintOnBlank";
            this.barBtnPrintOnBlank.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnPrintOnBlank_ItemClick);
            // 
            // barBtnPrintOnBlankByMeteoType
            // 
            this.barBtnPrintOnBlankByMeteoType.Caption = "Печать на бланке по типу";
            this.barBtnPrintOnBlankByMeteoType.Id = 82;
            this.barBtnPrintOnBlankByMeteoType.Name = "barBtnPrintOnBlankByMeteoType";
            this.barBtnPrintOnBlankByMeteoType.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnPrintOnBlankByMeteoType_ItemClick);
            // 
            // barBtnParseGamet
            // 
            this.barBtnParseGamet.Caption = "Разобрать GAMET";
            this.barBtnParseGamet.Enabled = false;
            this.barBtnParseGamet.Id = 79;
            this.barBtnParseGamet.Name = "barBtnParseGamet";
            this.barBtnParseGamet.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnParseGamet_ItemClick);
            // 
            // barMenuTools
            // 
            this.barMenuTools.Caption = "Инструменты";
            this.barMenuTools.Id = 2;
            this.barMenuTools.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnRequestPanel),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnShowFullTextPanel),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnShowMessages)});
            this.barMenuTools.Name = "barMenuTools";
            // 
            // barBtnRequestPanel
            // 
            this.barBtnRequestPanel.BindableChecked = true;
            this.barBtnRequestPanel.Caption = "Контекстные запросы";
            this.barBtnRequestPanel.Checked = true;
            this.barBtnRequestPanel.Id = 26;
            this.barBtnRequestPanel.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.F1));
            this.barBtnRequestPanel.Name = "barBtnRequestPanel";
            this.barBtnRequestPanel.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnRequestPanel_CheckedChanged);
            // 
            // barBtnShowFullTextPanel
            // 
            this.barBtnShowFullTextPanel.BindableChecked = true;
            this.barBtnShowFullTextPanel.Caption = "Текст сообщения";
            this.barBtnShowFullTextPanel.Checked = true;
            this.barBtnShowFullTextPanel.Id = 41;
            this.barBtnShowFullTextPanel.Name = "barBtnShowFullTextPanel";
            this.barBtnShowFullTextPanel.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnShowFullTextPanel_CheckedChanged);
            // 
            // barBtnShowMessages
            // 
            this.barBtnShowMessages.BindableChecked = true;
            this.barBtnShowMessages.Caption = "Сообщения";
            this.barBtnShowMessages.Checked = true;
            this.barBtnShowMessages.Id = 52;
            this.barBtnShowMessages.Name = "barBtnShowMessages";
            this.barBtnShowMessages.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnShowMessages_CheckedChanged);
            // 
            // barMenuReports
            // 
            this.barMenuReports.Caption = "Отчеты";
            this.barMenuReports.Id = 48;
            this.barMenuReports.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnShowReport),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnFlightReportForm),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnVisualFlightReportStorage)});
            this.barMenuReports.Name = "barMenuReports";
            // 
            // barBtnShowReport
            // 
            this.barBtnShowReport.Caption = "Тестовый репорт";
            this.barBtnShowReport.Id = 47;
            this.barBtnShowReport.Name = "barBtnShowReport";
            this.barBtnShowReport.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.barBtnShowReport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnShowReport_ItemClick);
            // 
            // barBtnFlightReportForm
            // 
            this.barBtnFlightReportForm.Caption = "Полётная документация";
            this.barBtnFlightReportForm.Id = 50;
            this.barBtnFlightReportForm.Name = "barBtnFlightReportForm";
            this.barBtnFlightReportForm.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnFlightReportForm_ItemClick);
            // 
            // barBtnVisualFlightReportStorage
            // 
            this.barBtnVisualFlightReportStorage.Caption = "Архив полётной документации";
            this.barBtnVisualFlightReportStorage.Id = 62;
            this.barBtnVisualFlightReportStorage.Name = "barBtnVisualFlightReportStorage";
            this.barBtnVisualFlightReportStorage.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnVisualFlightReportStorage_ItemClick);
            // 
            // barMenuNewMessage
            // 
            this.barMenuNewMessage.Caption = "Новое сообщение";
            this.barMenuNewMessage.Id = 30;
            this.barMenuNewMessage.Name = "barMenuNewMessage";
            // 
            // barMenuSettings
            // 
            this.barMenuSettings.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.barMenuSettings.Caption = "Настройки";
            this.barMenuSettings.Id = 3;
            this.barMenuSettings.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnRegisterUser),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnTemplates),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnVipSettings),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnWarepSettings),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnGametRegions),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonAirepIndexes),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnSigmetRegions),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnWarepStationIndexes),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnTimeNotification),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnForecastGroups),
            new DevExpress.XtraBars.LinkPersistInfo(this.barChkDisconnectedMode),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnUnprocessedMsgs),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnRestoreLayout),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnSettings),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnAdminMode)});
            this.barMenuSettings.Name = "barMenuSettings";
            // 
            // barBtnTemplates
            // 
            this.barBtnTemplates.Caption = "Шаблоны";
            this.barBtnTemplates.Id = 37;
            this.barBtnTemplates.Name = "barBtnTemplates";
            this.barBtnTemplates.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnTemplates_ItemClick);
            // 
            // barBtnVipSettings
            // 
            this.barBtnVipSettings.Caption = "Настройки VIP";
            this.barBtnVipSettings.Id = 40;
            this.barBtnVipSettings.Name = "barBtnVipSettings";
            this.barBtnVipSettings.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnVipSettings_ItemClick);
            // 
            // barBtnWarepSettings
            // 
            this.barBtnWarepSettings.Caption = "Настройки WAREP";
            this.barBtnWarepSettings.Id = 69;
            this.barBtnWarepSettings.Name = "barBtnWarepSettings";
            this.barBtnWarepSettings.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnWarepSettings_ItemClick);
            // 
            // barBtnGametRegions
            // 
            this.barBtnGametRegions.Caption = "Районы GAMET";
            this.barBtnGametRegions.Id = 55;
            this.barBtnGametRegions.Name = "barBtnGametRegions";
            this.barBtnGametRegions.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnGametRegions_ItemClick);
            // 
            // barButtonAirepIndexes
            // 
            this.barButtonAirepIndexes.Caption = "Замены индексов AIREP";
            this.barButtonAirepIndexes.Id = 78;
            this.barButtonAirepIndexes.Name = "barButtonAirepIndexes";
            this.barButtonAirepIndexes.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonAirepIndexes_ItemClick);
            // 
            // barBtnSigmetRegions
            // 
            this.barBtnSigmetRegions.Caption = "Замены индексов SIGMET";
            this.barBtnSigmetRegions.Id = 73;
            this.barBtnSigmetRegions.Name = "barBtnSigmetRegions";
            this.barBtnSigmetRegions.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnSigmetRegions_ItemClick);
            // 
            // barBtnWarepStationIndexes
            // 
            this.barBtnWarepStationIndexes.Caption = "Замены индексов станций WAREP";
            this.barBtnWarepStationIndexes.Id = 74;
            this.barBtnWarepStationIndexes.Name = "barBtnWarepStationIndexes";
            this.barBtnWarepStationIndexes.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnWarepStationIndexes_ItemClick);
            // 
            // barBtnTimeNotification
            // 
            this.barBtnTimeNotification.Caption = "Напоминания";
            this.barBtnTimeNotification.Id = 64;
            this.barBtnTimeNotification.Name = "barBtnTimeNotification";
            this.barBtnTimeNotification.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnTimeNotification_ItemClick);
            // 
            // barBtnForecastGroups
            // 
            this.barBtnForecastGroups.Caption = "Группы";
            this.barBtnForecastGroups.Id = 66;
            this.barBtnForecastGroups.Name = "barBtnForecastGroups";
            this.barBtnForecastGroups.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnForecastGroups_ItemClick);
            // 
            // barChkDisconnectedMode
            // 
            this.barChkDisconnectedMode.Caption = "Автономный режим";
            this.barChkDisconnectedMode.Id = 68;
            this.barChkDisconnectedMode.Name = "barChkDisconnectedMode";
            this.barChkDisconnectedMode.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.barChkDisconnectedMode_CheckedChanged);
            // 
            // barBtnUnprocessedMsgs
            // 
            this.barBtnUnprocessedMsgs.Caption = "Неразобранные сообщения";
            this.barBtnUnprocessedMsgs.Id = 70;
            this.barBtnUnprocessedMsgs.Name = "barBtnUnprocessedMsgs";
            this.barBtnUnprocessedMsgs.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnUnprocessedMsgs_ItemClick);
            // 
            // barBtnRestoreLayout
            // 
            this.barBtnRestoreLayout.Caption = "Восстановить окна";
            this.barBtnRestoreLayout.Id = 71;
            this.barBtnRestoreLayout.Name = "barBtnRestoreLayout";
            this.barBtnRestoreLayout.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnRestoreLayout_ItemClick);
            // 
            // barBtnSettings
            // 
            this.barBtnSettings.Caption = "Конфигурация";
            this.barBtnSettings.Id = 53;
            this.barBtnSettings.Name = "barBtnSettings";
            this.barBtnSettings.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnSettings_ItemClick);
            // 
            // barBtnAdminMode
            // 
            this.barBtnAdminMode.Caption = "Режим администратора";
            this.barBtnAdminMode.Id = 77;
            this.barBtnAdminMode.Name = "barBtnAdminMode";
            this.barBtnAdminMode.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnAdminMode_ItemClick);
            // 
            // barMenuHelp
            // 
            this.barMenuHelp.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.barMenuHelp.Caption = "Справка";
            this.barMenuHelp.Id = 4;
            this.barMenuHelp.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnUserManual),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnCheckUpdate),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnAbout)});
            this.barMenuHelp.Name = "barMenuHelp";
            // 
            // barBtnUserManual
            // 
            this.barBtnUserManual.Caption = "Руководство пользователя";
            this.barBtnUserManual.Id = 65;
            this.barBtnUserManual.Name = "barBtnUserManual";
            this.barBtnUserManual.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnUserManual_ItemClick);
            // 
            // barBtnCheckUpdate
            // 
            this.barBtnCheckUpdate.Caption = "Проверить обновления";
            this.barBtnCheckUpdate.Id = 57;
            this.barBtnCheckUpdate.Name = "barBtnCheckUpdate";
            this.barBtnCheckUpdate.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnCheckUpdate_ItemClick);
            // 
            // barBtnAbout
            // 
            this.barBtnAbout.Caption = "О программе";
            this.barBtnAbout.Id = 5;
            this.barBtnAbout.Name = "barBtnAbout";
            this.barBtnAbout.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnAbout_ItemClick);
            // 
            // MapBarButton
            // 
            this.MapBarButton.Caption = "Карта";
            this.MapBarButton.Id = 81;
            this.MapBarButton.Name = "MapBarButton";
            this.MapBarButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MapBarButton_ItemClick);
            // 
            // barStatus
            // 
            this.barStatus.BarName = "Status bar";
            this.barStatus.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
            this.barStatus.DockCol = 0;
            this.barStatus.DockRow = 0;
            this.barStatus.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            this.barStatus.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem1),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnConnectionState),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCurrentDateTime)});
            this.barStatus.OptionsBar.AllowQuickCustomization = false;
            this.barStatus.OptionsBar.DrawDragBorder = false;
            this.barStatus.OptionsBar.UseWholeRow = true;
            this.barStatus.Text = "Status bar";
            // 
            // barStaticItem1
            // 
            this.barStaticItem1.Caption = "Состояние подключения:";
            this.barStaticItem1.Id = 28;
            this.barStaticItem1.Name = "barStaticItem1";
            // 
            // barBtnConnectionState
            // 
            this.barBtnConnectionState.Caption = "Неизвестно";
            this.barBtnConnectionState.Id = 27;
            this.barBtnConnectionState.Name = "barBtnConnectionState";
            this.barBtnConnectionState.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnConnectionState_ItemClick);
            // 
            // barCurrentDateTime
            // 
            this.barCurrentDateTime.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.barCurrentDateTime.Caption = "09:53:57 29[понедельник] 06[Июнь] 2015 г.";
            this.barCurrentDateTime.Id = 58;
            this.barCurrentDateTime.Name = "barCurrentDateTime";
            // 
            // bar1
            // 
            this.bar1.BarName = "Custom 4";
            this.bar1.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Top;
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 1;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.lblChannel),
            new DevExpress.XtraBars.LinkPersistInfo(this.barChannel),
            new DevExpress.XtraBars.LinkPersistInfo(this.barAftnAddr),
            new DevExpress.XtraBars.LinkPersistInfo(this.barLblFontSize),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSpinFontSize)});
            this.bar1.OptionsBar.DrawDragBorder = false;
            this.bar1.Text = "Custom 4";
            // 
            // lblChannel
            // 
            this.lblChannel.Caption = "Канал:";
            this.lblChannel.Id = 33;
            this.lblChannel.Name = "lblChannel";
            // 
            // barChannel
            // 
            this.barChannel.Caption = "Канал отправки";
            this.barChannel.Edit = this.repositoryItemCmbChannels;
            this.barChannel.EditWidth = 130;
            this.barChannel.Enabled = false;
            this.barChannel.Id = 34;
            this.barChannel.Name = "barChannel";
            this.barChannel.EditValueChanged += new System.EventHandler(this.barChannel_EditValueChanged);
            // 
            // repositoryItemCmbChannels
            // 
            this.repositoryItemCmbChannels.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemCmbChannels.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Id", "Id", 20, DevExpress.Utils.FormatType.None, "", false, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", "Name")});
            this.repositoryItemCmbChannels.DisplayMember = "Name";
            this.repositoryItemCmbChannels.DropDownRows = 3;
            this.repositoryItemCmbChannels.Name = "repositoryItemCmbChannels";
            this.repositoryItemCmbChannels.NullText = "";
            this.repositoryItemCmbChannels.PopupSizeable = false;
            this.repositoryItemCmbChannels.ShowFooter = false;
            this.repositoryItemCmbChannels.ShowHeader = false;
            this.repositoryItemCmbChannels.ShowLines = false;
            this.repositoryItemCmbChannels.ValueMember = "Id";
            // 
            // barAftnAddr
            // 
            this.barAftnAddr.Caption = "Адреса ГА";
            this.barAftnAddr.Edit = this.repositoryItemCmbAftnAddr;
            this.barAftnAddr.EditWidth = 179;
            this.barAftnAddr.Enabled = false;
            this.barAftnAddr.Id = 42;
            this.barAftnAddr.Name = "barAftnAddr";
            this.barAftnAddr.EditValueChanged += new System.EventHandler(this.barAftnAddr_EditValueChanged);
            // 
            // repositoryItemCmbAftnAddr
            // 
            this.repositoryItemCmbAftnAddr.AutoHeight = false;
            this.repositoryItemCmbAftnAddr.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemCmbAftnAddr.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Id", "Id", 20, DevExpress.Utils.FormatType.None, "", false, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", "Name", 50, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default)});
            this.repositoryItemCmbAftnAddr.DisplayMember = "Name";
            this.repositoryItemCmbAftnAddr.HideSelection = false;
            this.repositoryItemCmbAftnAddr.Name = "repositoryItemCmbAftnAddr";
            this.repositoryItemCmbAftnAddr.NullText = "";
            this.repositoryItemCmbAftnAddr.ShowFooter = false;
            this.repositoryItemCmbAftnAddr.ShowHeader = false;
            this.repositoryItemCmbAftnAddr.ValueMember = "Id";
            // 
            // barLblFontSize
            // 
            this.barLblFontSize.Caption = "Размер шрифта";
            this.barLblFontSize.Id = 45;
            this.barLblFontSize.LeftIndent = 50;
            this.barLblFontSize.Name = "barLblFontSize";
            // 
            // barSpinFontSize
            // 
            this.barSpinFontSize.Edit = this.repositoryItemSpinFontSize;
            this.barSpinFontSize.Id = 44;
            this.barSpinFontSize.Name = "barSpinFontSize";
            this.barSpinFontSize.EditValueChanged += new System.EventHandler(this.barSpinFontSize_EditValueChanged);
            // 
            // repositoryItemSpinFontSize
            // 
            this.repositoryItemSpinFontSize.AutoHeight = false;
            this.repositoryItemSpinFontSize.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemSpinFontSize.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            this.repositoryItemSpinFontSize.IsFloatValue = false;
            this.repositoryItemSpinFontSize.Mask.EditMask = "N00";
            this.repositoryItemSpinFontSize.MaxValue = new decimal(new int[] {
            48,
            0,
            0,
            0});
            this.repositoryItemSpinFontSize.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.repositoryItemSpinFontSize.Name = "repositoryItemSpinFontSize";
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManager;
            this.barDockControlTop.Size = new System.Drawing.Size(1234, 51);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 708);
            this.barDockControlBottom.Manager = this.barManager;
            this.barDockControlBottom.Size = new System.Drawing.Size(1234, 25);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 51);
            this.barDockControlLeft.Manager = this.barManager;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 657);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(1234, 51);
            this.barDockControlRight.Manager = this.barManager;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 657);
            // 
            // dockManager
            // 
            this.dockManager.Form = this;
            this.dockManager.MenuManager = this.barManager;
            this.dockManager.RootPanels.AddRange(new DevExpress.XtraBars.Docking.DockPanel[] {
            this.panelContainer1,
            this.dockPanelRequest});
            this.dockManager.TopZIndexControls.AddRange(new string[] {
            "DevExpress.XtraBars.BarDockControl",
            "DevExpress.XtraBars.StandaloneBarDockControl",
            "System.Windows.Forms.StatusBar",
            "System.Windows.Forms.MenuStrip",
            "System.Windows.Forms.StatusStrip",
            "DevExpress.XtraBars.Ribbon.RibbonStatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonControl"});
            this.dockManager.StartDocking += new DevExpress.XtraBars.Docking.DockPanelCancelEventHandler(this.dockManager_StartDocking);
            // 
            // panelContainer1
            // 
            this.panelContainer1.Controls.Add(this.dockPanelMessages);
            this.panelContainer1.Controls.Add(this.dockPanelFullText);
            this.panelContainer1.Dock = DevExpress.XtraBars.Docking.DockingStyle.Bottom;
            this.panelContainer1.FloatVertical = true;
            this.panelContainer1.ID = new System.Guid("78aa4517-31ef-4836-ba6d-5f6a75cfdda7");
            this.panelContainer1.Location = new System.Drawing.Point(0, 428);
            this.panelContainer1.Name = "panelContainer1";
            this.panelContainer1.OriginalSize = new System.Drawing.Size(722, 280);
            this.panelContainer1.Size = new System.Drawing.Size(1234, 280);
            this.panelContainer1.Text = "panelContainer1";
            // 
            // dockPanelMessages
            // 
            this.dockPanelMessages.Controls.Add(this.dockPanel2_Container);
            this.dockPanelMessages.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
            this.dockPanelMessages.FloatSize = new System.Drawing.Size(284, 261);
            this.dockPanelMessages.ID = new System.Guid("5c0003a5-7a9b-42c1-a00e-a88ee9289a07");
            this.dockPanelMessages.Location = new System.Drawing.Point(0, 0);
            this.dockPanelMessages.Name = "dockPanelMessages";
            this.dockPanelMessages.Options.AllowFloating = false;
            this.dockPanelMessages.Options.FloatOnDblClick = false;
            this.dockPanelMessages.Options.ShowAutoHideButton = false;
            this.dockPanelMessages.Options.ShowCloseButton = false;
            this.dockPanelMessages.OriginalSize = new System.Drawing.Size(731, 286);
            this.dockPanelMessages.Size = new System.Drawing.Size(731, 280);
            this.dockPanelMessages.Text = "Сообщения";
            // 
            // dockPanel2_Container
            // 
            this.dockPanel2_Container.Controls.Add(this.messageGridsPanelControl);
            this.dockPanel2_Container.Location = new System.Drawing.Point(4, 24);
            this.dockPanel2_Container.Name = "dockPanel2_Container";
            this.dockPanel2_Container.Size = new System.Drawing.Size(722, 252);
            this.dockPanel2_Container.TabIndex = 0;
            // 
            // messageGridsPanelControl
            // 
            this.messageGridsPanelControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.messageGridsPanelControl.InactiveGlowColor = System.Drawing.Color.Empty;
            this.messageGridsPanelControl.IsPreventUpdate = false;
            this.messageGridsPanelControl.Location = new System.Drawing.Point(0, 0);
            this.messageGridsPanelControl.Messages = ((ConcurrentQueue<Meteo.Common.UnimasClient.Model.Message>)(resources.GetObject("messageGridsPanelControl.Messages")));
            this.messageGridsPanelControl.Name = "messageGridsPanelControl";
            this.messageGridsPanelControl.Size = new System.Drawing.Size(722, 252);
            this.messageGridsPanelControl.TabIndex = 0;
            this.messageGridsPanelControl.SelectedMessageTextChanged += new System.Action<string>(this.messageGridsPanelControl_SelectedMessageTextChanged);
            // 
            // dockPanelFullText
            // 
            this.dockPanelFullText.Controls.Add(this.dockPanel1_Container);
            this.dockPanelFullText.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
            this.dockPanelFullText.FloatVertical = true;
            this.dockPanelFullText.ID = new System.Guid("da9999de-75cf-4195-837e-abcc79a30d42");
            this.dockPanelFullText.Location = new System.Drawing.Point(731, 0);
            this.dockPanelFullText.Name = "dockPanelFullText";
            this.dockPanelFullText.Options.AllowFloating = false;
            this.dockPanelFullText.Options.FloatOnDblClick = false;
            this.dockPanelFullText.Options.ShowAutoHideButton = false;
            this.dockPanelFullText.Options.ShowCloseButton = false;
            this.dockPanelFullText.OriginalSize = new System.Drawing.Size(503, 286);
            this.dockPanelFullText.Size = new System.Drawing.Size(503, 280);
            this.dockPanelFullText.Text = "Текст сообщения";
            // 
            // dockPanel1_Container
            // 
            this.dockPanel1_Container.Controls.Add(this.memoEditSelectedMessage);
            this.dockPanel1_Container.Location = new System.Drawing.Point(4, 24);
            this.dockPanel1_Container.Name = "dockPanel1_Container";
            this.dockPanel1_Container.Size = new System.Drawing.Size(495, 252);
            this.dockPanel1_Container.TabIndex = 0;
            // 
            // memoEditSelectedMessage
            // 
            this.memoEditSelectedMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.memoEditSelectedMessage.Location = new System.Drawing.Point(0, 0);
            this.memoEditSelectedMessage.MenuManager = this.barManager;
            this.memoEditSelectedMessage.Name = "memoEditSelectedMessage";
            this.memoEditSelectedMessage.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.memoEditSelectedMessage.Properties.Appearance.Options.UseFont = true;
            this.memoEditSelectedMessage.Properties.ReadOnly = true;
            this.memoEditSelectedMessage.Size = new System.Drawing.Size(495, 252);
            this.memoEditSelectedMessage.TabIndex = 0;
            this.memoEditSelectedMessage.Enter += new System.EventHandler(this.memoEditSelectedMessage_Enter);
            this.memoEditSelectedMessage.Leave += new System.EventHandler(this.memoEditSelectedMessage_Leave);
            // 
            // dockPanelRequest
            // 
            this.dockPanelRequest.Controls.Add(this.controlContainer1);
            this.dockPanelRequest.Dock = DevExpress.XtraBars.Docking.DockingStyle.Left;
            this.dockPanelRequest.FloatSize = new System.Drawing.Size(284, 261);
            this.dockPanelRequest.FloatVertical = true;
            this.dockPanelRequest.ID = new System.Guid("cef2c1d7-fa69-45e4-b3e2-7e733e570436");
            this.dockPanelRequest.Location = new System.Drawing.Point(0, 51);
            this.dockPanelRequest.Name = "dockPanelRequest";
            this.dockPanelRequest.Options.AllowFloating = false;
            this.dockPanelRequest.Options.FloatOnDblClick = false;
            this.dockPanelRequest.Options.ShowAutoHideButton = false;
            this.dockPanelRequest.Options.ShowCloseButton = false;
            this.dockPanelRequest.OriginalSize = new System.Drawing.Size(243, 95);
            this.dockPanelRequest.Size = new System.Drawing.Size(243, 377);
            this.dockPanelRequest.Text = "Контекстные запросы";
            // 
            // controlContainer1
            // 
            this.controlContainer1.Controls.Add(this.requestPanelControl);
            this.controlContainer1.Location = new System.Drawing.Point(4, 23);
            this.controlContainer1.Name = "controlContainer1";
            this.controlContainer1.Size = new System.Drawing.Size(234, 350);
            this.controlContainer1.TabIndex = 0;
            // 
            // requestPanelControl
            // 
            this.requestPanelControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.requestPanelControl.Location = new System.Drawing.Point(0, 0);
            this.requestPanelControl.Name = "requestPanelControl";
            this.requestPanelControl.Size = new System.Drawing.Size(234, 350);
            this.requestPanelControl.TabIndex = 0;
            this.requestPanelControl.SendRequest += new System.Action<ClientSocketGUI.Model.Dto.QueryParameters>(this.OnSendRequest);
            this.requestPanelControl.ClearText += new System.Action(this.OnClearText);
            // 
            // barBtnNewMessage
            // 
            this.barBtnNewMessage.Caption = "Новое сообщение";
            this.barBtnNewMessage.Id = 29;
            this.barBtnNewMessage.Name = "barBtnNewMessage";
            // 
            // barBtnVisualFlightReport
            // 
            this.barBtnVisualFlightReport.Caption = "Отчет \"Полётная документация для полётов по ПВП\"";
            this.barBtnVisualFlightReport.Id = 49;
            this.barBtnVisualFlightReport.Name = "barBtnVisualFlightReport";
            this.barBtnVisualFlightReport.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // barButtonItem4
            // 
            this.barButtonItem4.Caption = "Проверка карт";
            this.barButtonItem4.Id = 63;
            this.barButtonItem4.Name = "barButtonItem4";
            // 
            // popupMenuBtnPrint
            // 
            this.popupMenuBtnPrint.Caption = "Печать";
            this.popupMenuBtnPrint.Id = 75;
            this.popupMenuBtnPrint.Name = "popupMenuBtnPrint";
            this.popupMenuBtnPrint.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.popupMenuBtnPrint_ItemClick);
            // 
            // popupMenuBtnLPrint
            // 
            this.popupMenuBtnLPrint.Caption = "Рулонная печать";
            this.popupMenuBtnLPrint.Id = 76;
            this.popupMenuBtnLPrint.Name = "popupMenuBtnLPrint";
            this.popupMenuBtnLPrint.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.popupMenuBtnLPrint_ItemClick);
            // 
            // repositoryItemComboBox1
            // 
            this.repositoryItemComboBox1.AutoHeight = false;
            this.repositoryItemComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBox1.Items.AddRange(new object[] {
            "Распределить",
            "ГА"});
            this.repositoryItemComboBox1.Name = "repositoryItemComboBox1";
            // 
            // dropDownBtnPrint
            // 
            this.dropDownBtnPrint.DropDownControl = this.popupMenuPrint;
            this.dropDownBtnPrint.Location = new System.Drawing.Point(309, 350);
            this.dropDownBtnPrint.MenuManager = this.barManager;
            this.dropDownBtnPrint.Name = "dropDownBtnPrint";
            this.barManager.SetPopupContextMenu(this.dropDownBtnPrint, this.popupMenuPrint);
            this.dropDownBtnPrint.Size = new System.Drawing.Size(159, 22);
            this.dropDownBtnPrint.StyleController = this.layoutControlMain;
            this.dropDownBtnPrint.TabIndex = 11;
            this.dropDownBtnPrint.Text = "Печать";
            this.dropDownBtnPrint.Click += new System.EventHandler(this.dropDownBtnPrint_Click);
            // 
            // popupMenuPrint
            // 
            this.popupMenuPrint.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.popupMenuBtnPrint),
            new DevExpress.XtraBars.LinkPersistInfo(this.popupMenuBtnLPrint)});
            this.popupMenuPrint.Manager = this.barManager;
            this.popupMenuPrint.Name = "popupMenuPrint";
            // 
            // layoutControlMain
            // 
            this.layoutControlMain.AllowCustomization = false;
            this.layoutControlMain.Controls.Add(this.btnCopy);
            this.layoutControlMain.Controls.Add(this.dropDownBtnPrint);
            this.layoutControlMain.Controls.Add(this.btnSave);
            this.layoutControlMain.Controls.Add(this.btnClearText);
            this.layoutControlMain.Controls.Add(this.btnSend);
            this.layoutControlMain.Controls.Add(this.xtraTabControlMain);
            this.layoutControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControlMain.Location = new System.Drawing.Point(243, 51);
            this.layoutControlMain.Name = "layoutControlMain";
            this.layoutControlMain.Root = this.layoutControlGroupMain;
            this.layoutControlMain.Size = new System.Drawing.Size(991, 377);
            this.layoutControlMain.TabIndex = 8;
            this.layoutControlMain.Text = "layoutControl1";
            // 
            // btnCopy
            // 
            this.btnCopy.Location = new System.Drawing.Point(5, 350);
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Size = new System.Drawing.Size(148, 22);
            this.btnCopy.StyleController = this.layoutControlMain;
            this.btnCopy.TabIndex = 12;
            this.btnCopy.Text = "Копировать";
            this.btnCopy.Click += new System.EventHandler(this.btnCopyText_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(665, 350);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(136, 22);
            this.btnSave.StyleController = this.layoutControlMain;
            this.btnSave.TabIndex = 9;
            this.btnSave.Text = "Сохранить";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClearText
            // 
            this.btnClearText.Location = new System.Drawing.Point(496, 350);
            this.btnClearText.Name = "btnClearText";
            this.btnClearText.Size = new System.Drawing.Size(141, 22);
            this.btnClearText.StyleController = this.layoutControlMain;
            this.btnClearText.TabIndex = 8;
            this.btnClearText.Text = "Очистить";
            this.btnClearText.Click += new System.EventHandler(this.btnClearText_Click);
            // 
            // btnSend
            // 
            this.btnSend.Location = new System.Drawing.Point(829, 350);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new System.Drawing.Size(157, 22);
            this.btnSend.StyleController = this.layoutControlMain;
            this.btnSend.TabIndex = 7;
            this.btnSend.Text = "Отправить (F5)";
            this.btnSend.Click += new System.EventHandler(this.SendMessageClick);
            // 
            // xtraTabControlMain
            // 
            this.xtraTabControlMain.ClosePageButtonShowMode = DevExpress.XtraTab.ClosePageButtonShowMode.InAllTabPageHeaders;
            this.xtraTabControlMain.MultiLine = DevExpress.Utils.DefaultBoolean.True;
            this.xtraTabControlMain.HeaderAutoFill = DevExpress.Utils.DefaultBoolean.False;
            this.xtraTabControlMain.HeaderButtonsShowMode = DevExpress.XtraTab.TabButtonShowMode.Always;
            this.xtraTabControlMain.Location = new System.Drawing.Point(5, 5);
            this.xtraTabControlMain.Name = "xtraTabControlMain";
            this.xtraTabControlMain.SelectedTabPage = this.xtraTabPageDraft;
            this.xtraTabControlMain.ShowTabHeader = DevExpress.Utils.DefaultBoolean.True;
            this.xtraTabControlMain.Size = new System.Drawing.Size(981, 341);
            this.xtraTabControlMain.TabIndex = 7;
            this.xtraTabControlMain.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPageDraft});
            this.xtraTabControlMain.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.xtraTabControlMain_SelectedPageChanged);
            this.xtraTabControlMain.CloseButtonClick += new System.EventHandler(this.xtraTabControlMain_CloseButtonClick);
            // 
            // xtraTabPageDraft
            // 
            this.xtraTabPageDraft.Name = "xtraTabPageDraft";
            this.xtraTabPageDraft.ShowCloseButton = DevExpress.Utils.DefaultBoolean.False;
            this.xtraTabPageDraft.Size = new System.Drawing.Size(975, 313);
            this.xtraTabPageDraft.Text = "Бланк";
            // 
            // layoutControlGroupMain
            // 
            this.layoutControlGroupMain.CustomizationFormText = "layoutControlGroupMain";
            this.layoutControlGroupMain.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroupMain.GroupBordersVisible = false;
            this.layoutControlGroupMain.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.emptySpaceItem1,
            this.layoutControlItem11,
            this.layoutControlItem16,
            this.emptySpaceItem2,
            this.emptySpaceItem3,
            this.emptySpaceItem4,
            this.layoutControlItem3,
            this.layoutControlItem5});
            this.layoutControlGroupMain.Name = "layoutControlGroupMain";
            this.layoutControlGroupMain.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            this.layoutControlGroupMain.Size = new System.Drawing.Size(991, 377);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.xtraTabControlMain;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(985, 345);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.btnSend;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point(824, 345);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(161, 26);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(152, 345);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(152, 26);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.btnClearText;
            this.layoutControlItem11.CustomizationFormText = "layoutControlItem11";
            this.layoutControlItem11.Location = new System.Drawing.Point(491, 345);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new System.Drawing.Size(145, 26);
            this.layoutControlItem11.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem11.TextVisible = false;
            // 
            // layoutControlItem16
            // 
            this.layoutControlItem16.Control = this.btnSave;
            this.layoutControlItem16.CustomizationFormText = "layoutControlItem16";
            this.layoutControlItem16.Location = new System.Drawing.Point(660, 345);
            this.layoutControlItem16.Name = "layoutControlItem16";
            this.layoutControlItem16.Size = new System.Drawing.Size(140, 26);
            this.layoutControlItem16.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem16.TextVisible = false;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.CustomizationFormText = "emptySpaceItem2";
            this.emptySpaceItem2.Location = new System.Drawing.Point(636, 345);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(24, 26);
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.CustomizationFormText = "emptySpaceItem3";
            this.emptySpaceItem3.Location = new System.Drawing.Point(800, 345);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(24, 26);
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem4
            // 
            this.emptySpaceItem4.AllowHotTrack = false;
            this.emptySpaceItem4.CustomizationFormText = "emptySpaceItem4";
            this.emptySpaceItem4.Location = new System.Drawing.Point(467, 345);
            this.emptySpaceItem4.Name = "emptySpaceItem4";
            this.emptySpaceItem4.Size = new System.Drawing.Size(24, 26);
            this.emptySpaceItem4.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.dropDownBtnPrint;
            this.layoutControlItem3.CustomizationFormText = "layoutControlItem3";
            this.layoutControlItem3.Location = new System.Drawing.Point(304, 345);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(163, 26);
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.btnCopy;
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 345);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(152, 26);
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextVisible = false;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(204, 83);
            // 
            // bar2
            // 
            this.bar2.BarName = "Custom 5";
            this.bar2.DockCol = 0;
            this.bar2.DockRow = 2;
            this.bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar2.Text = "Custom 5";
            // 
            // barBtnRegisterUser
            // 
            this.barBtnRegisterUser.Caption = "Регистрация";
            this.barBtnRegisterUser.Id = 83;
            this.barBtnRegisterUser.Name = "barBtnRegisterUser";
            this.barBtnRegisterUser.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnRegisterUser_ItemClick);
            // 
            // MainWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1234, 733);
            this.Controls.Add(this.layoutControlMain);
            this.Controls.Add(this.dockPanelRequest);
            this.Controls.Add(this.panelContainer1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MainWindow";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "АРМ Метеоролога";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainWindow_FormClosing);
            this.Load += new System.EventHandler(this.OnFormLoad);
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCmbChannels)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCmbAftnAddr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinFontSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager)).EndInit();
            this.panelContainer1.ResumeLayout(false);
            this.dockPanelMessages.ResumeLayout(false);
            this.dockPanel2_Container.ResumeLayout(false);
            this.dockPanelFullText.ResumeLayout(false);
            this.dockPanel1_Container.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.memoEditSelectedMessage.Properties)).EndInit();
            this.dockPanelRequest.ResumeLayout(false);
            this.controlContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuPrint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlMain)).EndInit();
            this.layoutControlMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControlMain)).EndInit();
            this.xtraTabControlMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
