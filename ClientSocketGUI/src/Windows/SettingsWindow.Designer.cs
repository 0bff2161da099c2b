namespace ClientSocketGUI.Windows
{
    partial class SettingsWindow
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
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.tabPageConnection = new DevExpress.XtraTab.XtraTabPage();
            this.labelTxtUnimasIpAddress = new DevExpress.XtraEditors.LabelControl();
            this.txtUnimasIpAddress = new DevExpress.XtraEditors.TextEdit();
            this.labelSpinUnimasPort = new DevExpress.XtraEditors.LabelControl();
            this.spinUnimasPort = new DevExpress.XtraEditors.SpinEdit();
            this.labelSpinUnimasTimeout = new DevExpress.XtraEditors.LabelControl();
            this.spinUnimasTimeout = new DevExpress.XtraEditors.SpinEdit();
            this.labelTxtWebServiceAddress = new DevExpress.XtraEditors.LabelControl();
            this.txtWebServiceAddress = new DevExpress.XtraEditors.TextEdit();
            this.labelTxtInnerWebServiceAddress = new DevExpress.XtraEditors.LabelControl();
            this.txtInnerWebServiceAddress = new DevExpress.XtraEditors.TextEdit();
            this.chkUseInnerUrl = new DevExpress.XtraEditors.CheckEdit();
            this.labelCmbNetworkAdapter = new DevExpress.XtraEditors.LabelControl();
            this.cmbNetworkAdapter = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelNetworkAdapter = new DevExpress.XtraEditors.LabelControl();
            this.tabPageGeneral = new DevExpress.XtraTab.XtraTabPage();
            this.labelTxtMsgSoundFile = new DevExpress.XtraEditors.LabelControl();
            this.txtMsgSoundFile = new DevExpress.XtraEditors.TextEdit();
            this.btnSelectSound = new DevExpress.XtraEditors.SimpleButton();
            this.labelSpinStoreMsgsHours = new DevExpress.XtraEditors.LabelControl();
            this.spinStoreMsgsHours = new DevExpress.XtraEditors.SpinEdit();
            this.labelSpinMaxMsgValidDurationInHours = new DevExpress.XtraEditors.LabelControl();
            this.spinMaxMsgValidDurationInHours = new DevExpress.XtraEditors.SpinEdit();
            this.chkIsSaveUnsentMessage = new DevExpress.XtraEditors.CheckEdit();
            this.chkUse2400InWgWbWarning = new DevExpress.XtraEditors.CheckEdit();
            this.chkIsObserveMessageFolder = new DevExpress.XtraEditors.CheckEdit();
            this.labelTxtObserveMessageFolderPath = new DevExpress.XtraEditors.LabelControl();
            this.txtObserveMessageFolderPath = new DevExpress.XtraEditors.TextEdit();
            this.labelTxtObserveMessageCodepage = new DevExpress.XtraEditors.LabelControl();
            this.txtObserveMessageCodepage = new DevExpress.XtraEditors.TextEdit();
            this.labelTxtMeteoOrganizationName = new DevExpress.XtraEditors.LabelControl();
            this.txtMeteoOrganizationName = new DevExpress.XtraEditors.TextEdit();
            this.labelCmbLinePrinterName = new DevExpress.XtraEditors.LabelControl();
            this.cmbLinePrinterName = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelSpinLinePrinterLinesBefore = new DevExpress.XtraEditors.LabelControl();
            this.spinLinePrinterLinesBefore = new DevExpress.XtraEditors.SpinEdit();
            this.labelSpinLinePrinterLinesAfter = new DevExpress.XtraEditors.LabelControl();
            this.spinLinePrinterLinesAfter = new DevExpress.XtraEditors.SpinEdit();
            this.labelTxtMapServerUrl = new DevExpress.XtraEditors.LabelControl();
            this.txtMapServerUrl = new DevExpress.XtraEditors.TextEdit();
            this.labelTxtMapUser = new DevExpress.XtraEditors.LabelControl();
            this.txtMapUser = new DevExpress.XtraEditors.TextEdit();
            this.labelTxtMapPassword = new DevExpress.XtraEditors.LabelControl();
            this.txtMapPassword = new DevExpress.XtraEditors.TextEdit();
            this.labelTxtColorMapPolygon = new DevExpress.XtraEditors.LabelControl();
            this.txtColorMapPolygon = new DevExpress.XtraEditors.TextEdit();
            this.labelTxtColorMapHint = new DevExpress.XtraEditors.LabelControl();
            this.txtColorMapHint = new DevExpress.XtraEditors.TextEdit();
            this.tabPageReportFilter = new DevExpress.XtraTab.XtraTabPage();
            this.chkReportFilterIsEnabled = new DevExpress.XtraEditors.CheckEdit();
            this.labelTxtReportFilterIpAddress = new DevExpress.XtraEditors.LabelControl();
            this.txtReportFilterIpAddress = new DevExpress.XtraEditors.TextEdit();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUnimasIpAddress.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinUnimasPort.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinUnimasTimeout.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWebServiceAddress.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInnerWebServiceAddress.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkUseInnerUrl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbNetworkAdapter.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMsgSoundFile.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinStoreMsgsHours.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinMaxMsgValidDurationInHours.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkIsSaveUnsentMessage.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkUse2400InWgWbWarning.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkIsObserveMessageFolder.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtObserveMessageFolderPath.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtObserveMessageCodepage.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMeteoOrganizationName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbLinePrinterName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinLinePrinterLinesBefore.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinLinePrinterLinesAfter.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMapServerUrl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMapUser.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMapPassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtColorMapPolygon.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtColorMapHint.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkReportFilterIsEnabled.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReportFilterIpAddress.Properties)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.Location = new System.Drawing.Point(12, 12);
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.Size = new System.Drawing.Size(536, 494);
            this.xtraTabControl1.TabIndex = 0;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] { this.tabPageConnection, this.tabPageGeneral, this.tabPageReportFilter });
            // 
            // labelTxtUnimasIpAddress
            // 
            this.labelTxtUnimasIpAddress.Location = new System.Drawing.Point(12, 15);
            this.labelTxtUnimasIpAddress.Name = "labelTxtUnimasIpAddress";
            this.labelTxtUnimasIpAddress.Size = new System.Drawing.Size(160, 16);
            this.labelTxtUnimasIpAddress.Text = "Адрес коммутатора:";
            // 
            // txtUnimasIpAddress
            // 
            this.txtUnimasIpAddress.Location = new System.Drawing.Point(178, 12);
            this.txtUnimasIpAddress.Name = "txtUnimasIpAddress";
            this.txtUnimasIpAddress.Size = new System.Drawing.Size(350, 20);
            // 
            // labelSpinUnimasPort
            // 
            this.labelSpinUnimasPort.Location = new System.Drawing.Point(12, 41);
            this.labelSpinUnimasPort.Name = "labelSpinUnimasPort";
            this.labelSpinUnimasPort.Size = new System.Drawing.Size(160, 16);
            this.labelSpinUnimasPort.Text = "Порт коммутатора:";
            // 
            // spinUnimasPort
            // 
            this.spinUnimasPort.Properties.IsFloatValue = false;
            this.spinUnimasPort.Properties.MaxValue = new decimal(new int[] { 65535, 0, 0, 0 });
            this.spinUnimasPort.Properties.MinValue = new decimal(new int[] { 1, 0, 0, 0 });
            this.spinUnimasPort.Location = new System.Drawing.Point(178, 38);
            this.spinUnimasPort.Name = "spinUnimasPort";
            this.spinUnimasPort.Size = new System.Drawing.Size(120, 20);
            // 
            // labelSpinUnimasTimeout
            // 
            this.labelSpinUnimasTimeout.Location = new System.Drawing.Point(12, 67);
            this.labelSpinUnimasTimeout.Name = "labelSpinUnimasTimeout";
            this.labelSpinUnimasTimeout.Size = new System.Drawing.Size(160, 16);
            this.labelSpinUnimasTimeout.Text = "Тайм-аут, мс:";
            // 
            // spinUnimasTimeout
            // 
            this.spinUnimasTimeout.Properties.IsFloatValue = false;
            this.spinUnimasTimeout.Properties.MaxValue = new decimal(new int[] { 600000, 0, 0, 0 });
            this.spinUnimasTimeout.Properties.MinValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.spinUnimasTimeout.Location = new System.Drawing.Point(178, 64);
            this.spinUnimasTimeout.Name = "spinUnimasTimeout";
            this.spinUnimasTimeout.Size = new System.Drawing.Size(120, 20);
            // 
            // labelTxtWebServiceAddress
            // 
            this.labelTxtWebServiceAddress.Location = new System.Drawing.Point(12, 93);
            this.labelTxtWebServiceAddress.Name = "labelTxtWebServiceAddress";
            this.labelTxtWebServiceAddress.Size = new System.Drawing.Size(160, 16);
            this.labelTxtWebServiceAddress.Text = "Адрес архива:";
            // 
            // txtWebServiceAddress
            // 
            this.txtWebServiceAddress.Location = new System.Drawing.Point(178, 90);
            this.txtWebServiceAddress.Name = "txtWebServiceAddress";
            this.txtWebServiceAddress.Size = new System.Drawing.Size(350, 20);
            // 
            // labelTxtInnerWebServiceAddress
            // 
            this.labelTxtInnerWebServiceAddress.Location = new System.Drawing.Point(12, 119);
            this.labelTxtInnerWebServiceAddress.Name = "labelTxtInnerWebServiceAddress";
            this.labelTxtInnerWebServiceAddress.Size = new System.Drawing.Size(160, 16);
            this.labelTxtInnerWebServiceAddress.Text = "Внутренний адрес архива:";
            // 
            // txtInnerWebServiceAddress
            // 
            this.txtInnerWebServiceAddress.Location = new System.Drawing.Point(178, 116);
            this.txtInnerWebServiceAddress.Name = "txtInnerWebServiceAddress";
            this.txtInnerWebServiceAddress.Size = new System.Drawing.Size(350, 20);
            // 
            // chkUseInnerUrl
            // 
            this.chkUseInnerUrl.Properties.Caption = "Использовать внутренний адрес архива";
            this.chkUseInnerUrl.Location = new System.Drawing.Point(178, 142);
            this.chkUseInnerUrl.Name = "chkUseInnerUrl";
            this.chkUseInnerUrl.Size = new System.Drawing.Size(350, 20);
            // 
            // labelCmbNetworkAdapter
            // 
            this.labelCmbNetworkAdapter.Location = new System.Drawing.Point(12, 171);
            this.labelCmbNetworkAdapter.Name = "labelCmbNetworkAdapter";
            this.labelCmbNetworkAdapter.Size = new System.Drawing.Size(160, 16);
            this.labelCmbNetworkAdapter.Text = "Сетевой адаптер (MAC):";
            // 
            // cmbNetworkAdapter
            // 
            this.cmbNetworkAdapter.Location = new System.Drawing.Point(178, 168);
            this.cmbNetworkAdapter.Name = "cmbNetworkAdapter";
            this.cmbNetworkAdapter.Size = new System.Drawing.Size(350, 20);
            this.cmbNetworkAdapter.TextChanged += new System.EventHandler(this.cmbNetworkAdapter_TextChanged);
            // 
            // labelNetworkAdapter
            // 
            this.labelNetworkAdapter.Text = "";
            this.labelNetworkAdapter.Location = new System.Drawing.Point(178, 194);
            this.labelNetworkAdapter.Name = "labelNetworkAdapter";
            this.labelNetworkAdapter.Size = new System.Drawing.Size(350, 16);
            // 
            // tabPageConnection
            // 
            this.tabPageConnection.Controls.Add(this.labelTxtUnimasIpAddress);
            this.tabPageConnection.Controls.Add(this.txtUnimasIpAddress);
            this.tabPageConnection.Controls.Add(this.labelSpinUnimasPort);
            this.tabPageConnection.Controls.Add(this.spinUnimasPort);
            this.tabPageConnection.Controls.Add(this.labelSpinUnimasTimeout);
            this.tabPageConnection.Controls.Add(this.spinUnimasTimeout);
            this.tabPageConnection.Controls.Add(this.labelTxtWebServiceAddress);
            this.tabPageConnection.Controls.Add(this.txtWebServiceAddress);
            this.tabPageConnection.Controls.Add(this.labelTxtInnerWebServiceAddress);
            this.tabPageConnection.Controls.Add(this.txtInnerWebServiceAddress);
            this.tabPageConnection.Controls.Add(this.chkUseInnerUrl);
            this.tabPageConnection.Controls.Add(this.labelCmbNetworkAdapter);
            this.tabPageConnection.Controls.Add(this.cmbNetworkAdapter);
            this.tabPageConnection.Controls.Add(this.labelNetworkAdapter);
            this.tabPageConnection.Name = "tabPageConnection";
            this.tabPageConnection.Text = "Подключение";
            // 
            // labelTxtMsgSoundFile
            // 
            this.labelTxtMsgSoundFile.Location = new System.Drawing.Point(12, 15);
            this.labelTxtMsgSoundFile.Name = "labelTxtMsgSoundFile";
            this.labelTxtMsgSoundFile.Size = new System.Drawing.Size(160, 16);
            this.labelTxtMsgSoundFile.Text = "Звук сообщения:";
            // 
            // txtMsgSoundFile
            // 
            this.txtMsgSoundFile.Location = new System.Drawing.Point(178, 12);
            this.txtMsgSoundFile.Name = "txtMsgSoundFile";
            this.txtMsgSoundFile.Size = new System.Drawing.Size(256, 20);
            // 
            // btnSelectSound
            // 
            this.btnSelectSound.Location = new System.Drawing.Point(440, 10);
            this.btnSelectSound.Name = "btnSelectSound";
            this.btnSelectSound.Size = new System.Drawing.Size(88, 24);
            this.btnSelectSound.Text = "Выбрать...";
            this.btnSelectSound.Click += new System.EventHandler(this.btnSelectSound_Click);
            // 
            // labelSpinStoreMsgsHours
            // 
            this.labelSpinStoreMsgsHours.Location = new System.Drawing.Point(12, 41);
            this.labelSpinStoreMsgsHours.Name = "labelSpinStoreMsgsHours";
            this.labelSpinStoreMsgsHours.Size = new System.Drawing.Size(160, 16);
            this.labelSpinStoreMsgsHours.Text = "Хранить сообщения, ч:";
            // 
            // spinStoreMsgsHours
            // 
            this.spinStoreMsgsHours.Properties.IsFloatValue = false;
            this.spinStoreMsgsHours.Properties.MaxValue = new decimal(new int[] { 8760, 0, 0, 0 });
            this.spinStoreMsgsHours.Properties.MinValue = new decimal(new int[] { 1, 0, 0, 0 });
            this.spinStoreMsgsHours.Location = new System.Drawing.Point(178, 38);
            this.spinStoreMsgsHours.Name = "spinStoreMsgsHours";
            this.spinStoreMsgsHours.Size = new System.Drawing.Size(120, 20);
            // 
            // labelSpinMaxMsgValidDurationInHours
            // 
            this.labelSpinMaxMsgValidDurationInHours.Location = new System.Drawing.Point(12, 67);
            this.labelSpinMaxMsgValidDurationInHours.Name = "labelSpinMaxMsgValidDurationInHours";
            this.labelSpinMaxMsgValidDurationInHours.Size = new System.Drawing.Size(160, 16);
            this.labelSpinMaxMsgValidDurationInHours.Text = "Срок поиска номера, ч:";
            // 
            // spinMaxMsgValidDurationInHours
            // 
            this.spinMaxMsgValidDurationInHours.Properties.IsFloatValue = false;
            this.spinMaxMsgValidDurationInHours.Properties.MaxValue = new decimal(new int[] { 8760, 0, 0, 0 });
            this.spinMaxMsgValidDurationInHours.Properties.MinValue = new decimal(new int[] { 1, 0, 0, 0 });
            this.spinMaxMsgValidDurationInHours.Location = new System.Drawing.Point(178, 64);
            this.spinMaxMsgValidDurationInHours.Name = "spinMaxMsgValidDurationInHours";
            this.spinMaxMsgValidDurationInHours.Size = new System.Drawing.Size(120, 20);
            // 
            // chkIsSaveUnsentMessage
            // 
            this.chkIsSaveUnsentMessage.Properties.Caption = "Сохранять неотправленные сообщения";
            this.chkIsSaveUnsentMessage.Location = new System.Drawing.Point(178, 90);
            this.chkIsSaveUnsentMessage.Name = "chkIsSaveUnsentMessage";
            this.chkIsSaveUnsentMessage.Size = new System.Drawing.Size(350, 20);
            // 
            // chkUse2400InWgWbWarning
            // 
            this.chkUse2400InWgWbWarning.Properties.Caption = "Время 2400 в предупреждениях WG/WB";
            this.chkUse2400InWgWbWarning.Location = new System.Drawing.Point(178, 116);
            this.chkUse2400InWgWbWarning.Name = "chkUse2400InWgWbWarning";
            this.chkUse2400InWgWbWarning.Size = new System.Drawing.Size(350, 20);
            // 
            // chkIsObserveMessageFolder
            // 
            this.chkIsObserveMessageFolder.Properties.Caption = "Отправлять сообщения из папки";
            this.chkIsObserveMessageFolder.Location = new System.Drawing.Point(178, 142);
            this.chkIsObserveMessageFolder.Name = "chkIsObserveMessageFolder";
            this.chkIsObserveMessageFolder.Size = new System.Drawing.Size(350, 20);
            // 
            // labelTxtObserveMessageFolderPath
            // 
            this.labelTxtObserveMessageFolderPath.Location = new System.Drawing.Point(12, 171);
            this.labelTxtObserveMessageFolderPath.Name = "labelTxtObserveMessageFolderPath";
            this.labelTxtObserveMessageFolderPath.Size = new System.Drawing.Size(160, 16);
            this.labelTxtObserveMessageFolderPath.Text = "Папка сообщений:";
            // 
            // txtObserveMessageFolderPath
            // 
            this.txtObserveMessageFolderPath.Location = new System.Drawing.Point(178, 168);
            this.txtObserveMessageFolderPath.Name = "txtObserveMessageFolderPath";
            this.txtObserveMessageFolderPath.Size = new System.Drawing.Size(350, 20);
            // 
            // labelTxtObserveMessageCodepage
            // 
            this.labelTxtObserveMessageCodepage.Location = new System.Drawing.Point(12, 197);
            this.labelTxtObserveMessageCodepage.Name = "labelTxtObserveMessageCodepage";
            this.labelTxtObserveMessageCodepage.Size = new System.Drawing.Size(160, 16);
            this.labelTxtObserveMessageCodepage.Text = "Кодировка файлов:";
            // 
            // txtObserveMessageCodepage
            // 
            this.txtObserveMessageCodepage.Location = new System.Drawing.Point(178, 194);
            this.txtObserveMessageCodepage.Name = "txtObserveMessageCodepage";
            this.txtObserveMessageCodepage.Size = new System.Drawing.Size(350, 20);
            // 
            // labelTxtMeteoOrganizationName
            // 
            this.labelTxtMeteoOrganizationName.Location = new System.Drawing.Point(12, 223);
            this.labelTxtMeteoOrganizationName.Name = "labelTxtMeteoOrganizationName";
            this.labelTxtMeteoOrganizationName.Size = new System.Drawing.Size(160, 16);
            this.labelTxtMeteoOrganizationName.Text = "Организация (бланк):";
            // 
            // txtMeteoOrganizationName
            // 
            this.txtMeteoOrganizationName.Location = new System.Drawing.Point(178, 220);
            this.txtMeteoOrganizationName.Name = "txtMeteoOrganizationName";
            this.txtMeteoOrganizationName.Size = new System.Drawing.Size(350, 20);
            // 
            // labelCmbLinePrinterName
            // 
            this.labelCmbLinePrinterName.Location = new System.Drawing.Point(12, 249);
            this.labelCmbLinePrinterName.Name = "labelCmbLinePrinterName";
            this.labelCmbLinePrinterName.Size = new System.Drawing.Size(160, 16);
            this.labelCmbLinePrinterName.Text = "Рулонный принтер:";
            // 
            // cmbLinePrinterName
            // 
            this.cmbLinePrinterName.Location = new System.Drawing.Point(178, 246);
            this.cmbLinePrinterName.Name = "cmbLinePrinterName";
            this.cmbLinePrinterName.Size = new System.Drawing.Size(350, 20);
            // 
            // labelSpinLinePrinterLinesBefore
            // 
            this.labelSpinLinePrinterLinesBefore.Location = new System.Drawing.Point(12, 275);
            this.labelSpinLinePrinterLinesBefore.Name = "labelSpinLinePrinterLinesBefore";
            this.labelSpinLinePrinterLinesBefore.Size = new System.Drawing.Size(160, 16);
            this.labelSpinLinePrinterLinesBefore.Text = "Строк перед текстом:";
            // 
            // spinLinePrinterLinesBefore
            // 
            this.spinLinePrinterLinesBefore.Properties.IsFloatValue = false;
            this.spinLinePrinterLinesBefore.Properties.MaxValue = new decimal(new int[] { 100, 0, 0, 0 });
            this.spinLinePrinterLinesBefore.Properties.MinValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.spinLinePrinterLinesBefore.Location = new System.Drawing.Point(178, 272);
            this.spinLinePrinterLinesBefore.Name = "spinLinePrinterLinesBefore";
            this.spinLinePrinterLinesBefore.Size = new System.Drawing.Size(120, 20);
            // 
            // labelSpinLinePrinterLinesAfter
            // 
            this.labelSpinLinePrinterLinesAfter.Location = new System.Drawing.Point(12, 301);
            this.labelSpinLinePrinterLinesAfter.Name = "labelSpinLinePrinterLinesAfter";
            this.labelSpinLinePrinterLinesAfter.Size = new System.Drawing.Size(160, 16);
            this.labelSpinLinePrinterLinesAfter.Text = "Строк после текста:";
            // 
            // spinLinePrinterLinesAfter
            // 
            this.spinLinePrinterLinesAfter.Properties.IsFloatValue = false;
            this.spinLinePrinterLinesAfter.Properties.MaxValue = new decimal(new int[] { 100, 0, 0, 0 });
            this.spinLinePrinterLinesAfter.Properties.MinValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.spinLinePrinterLinesAfter.Location = new System.Drawing.Point(178, 298);
            this.spinLinePrinterLinesAfter.Name = "spinLinePrinterLinesAfter";
            this.spinLinePrinterLinesAfter.Size = new System.Drawing.Size(120, 20);
            // 
            // labelTxtMapServerUrl
            // 
            this.labelTxtMapServerUrl.Location = new System.Drawing.Point(12, 327);
            this.labelTxtMapServerUrl.Name = "labelTxtMapServerUrl";
            this.labelTxtMapServerUrl.Size = new System.Drawing.Size(160, 16);
            this.labelTxtMapServerUrl.Text = "Сервер карт:";
            // 
            // txtMapServerUrl
            // 
            this.txtMapServerUrl.Location = new System.Drawing.Point(178, 324);
            this.txtMapServerUrl.Name = "txtMapServerUrl";
            this.txtMapServerUrl.Size = new System.Drawing.Size(350, 20);
            // 
            // labelTxtMapUser
            // 
            this.labelTxtMapUser.Location = new System.Drawing.Point(12, 353);
            this.labelTxtMapUser.Name = "labelTxtMapUser";
            this.labelTxtMapUser.Size = new System.Drawing.Size(160, 16);
            this.labelTxtMapUser.Text = "Пользователь карт:";
            // 
            // txtMapUser
            // 
            this.txtMapUser.Location = new System.Drawing.Point(178, 350);
            this.txtMapUser.Name = "txtMapUser";
            this.txtMapUser.Size = new System.Drawing.Size(350, 20);
            // 
            // labelTxtMapPassword
            // 
            this.labelTxtMapPassword.Location = new System.Drawing.Point(12, 379);
            this.labelTxtMapPassword.Name = "labelTxtMapPassword";
            this.labelTxtMapPassword.Size = new System.Drawing.Size(160, 16);
            this.labelTxtMapPassword.Text = "Пароль карт:";
            // 
            // txtMapPassword
            // 
            this.txtMapPassword.PasswordChar = '*';
            this.txtMapPassword.Location = new System.Drawing.Point(178, 376);
            this.txtMapPassword.Name = "txtMapPassword";
            this.txtMapPassword.Size = new System.Drawing.Size(350, 20);
            // 
            // labelTxtColorMapPolygon
            // 
            this.labelTxtColorMapPolygon.Location = new System.Drawing.Point(12, 405);
            this.labelTxtColorMapPolygon.Name = "labelTxtColorMapPolygon";
            this.labelTxtColorMapPolygon.Size = new System.Drawing.Size(160, 16);
            this.labelTxtColorMapPolygon.Text = "Цвет области на карте:";
            // 
            // txtColorMapPolygon
            // 
            this.txtColorMapPolygon.Location = new System.Drawing.Point(178, 402);
            this.txtColorMapPolygon.Name = "txtColorMapPolygon";
            this.txtColorMapPolygon.Size = new System.Drawing.Size(350, 20);
            // 
            // labelTxtColorMapHint
            // 
            this.labelTxtColorMapHint.Location = new System.Drawing.Point(12, 431);
            this.labelTxtColorMapHint.Name = "labelTxtColorMapHint";
            this.labelTxtColorMapHint.Size = new System.Drawing.Size(160, 16);
            this.labelTxtColorMapHint.Text = "Цвет подсказки на карте:";
            // 
            // txtColorMapHint
            // 
            this.txtColorMapHint.Location = new System.Drawing.Point(178, 428);
            this.txtColorMapHint.Name = "txtColorMapHint";
            this.txtColorMapHint.Size = new System.Drawing.Size(350, 20);
            // 
            // tabPageGeneral
            // 
            this.tabPageGeneral.Controls.Add(this.labelTxtMsgSoundFile);
            this.tabPageGeneral.Controls.Add(this.txtMsgSoundFile);
            this.tabPageGeneral.Controls.Add(this.btnSelectSound);
            this.tabPageGeneral.Controls.Add(this.labelSpinStoreMsgsHours);
            this.tabPageGeneral.Controls.Add(this.spinStoreMsgsHours);
            this.tabPageGeneral.Controls.Add(this.labelSpinMaxMsgValidDurationInHours);
            this.tabPageGeneral.Controls.Add(this.spinMaxMsgValidDurationInHours);
            this.tabPageGeneral.Controls.Add(this.chkIsSaveUnsentMessage);
            this.tabPageGeneral.Controls.Add(this.chkUse2400InWgWbWarning);
            this.tabPageGeneral.Controls.Add(this.chkIsObserveMessageFolder);
            this.tabPageGeneral.Controls.Add(this.labelTxtObserveMessageFolderPath);
            this.tabPageGeneral.Controls.Add(this.txtObserveMessageFolderPath);
            this.tabPageGeneral.Controls.Add(this.labelTxtObserveMessageCodepage);
            this.tabPageGeneral.Controls.Add(this.txtObserveMessageCodepage);
            this.tabPageGeneral.Controls.Add(this.labelTxtMeteoOrganizationName);
            this.tabPageGeneral.Controls.Add(this.txtMeteoOrganizationName);
            this.tabPageGeneral.Controls.Add(this.labelCmbLinePrinterName);
            this.tabPageGeneral.Controls.Add(this.cmbLinePrinterName);
            this.tabPageGeneral.Controls.Add(this.labelSpinLinePrinterLinesBefore);
            this.tabPageGeneral.Controls.Add(this.spinLinePrinterLinesBefore);
            this.tabPageGeneral.Controls.Add(this.labelSpinLinePrinterLinesAfter);
            this.tabPageGeneral.Controls.Add(this.spinLinePrinterLinesAfter);
            this.tabPageGeneral.Controls.Add(this.labelTxtMapServerUrl);
            this.tabPageGeneral.Controls.Add(this.txtMapServerUrl);
            this.tabPageGeneral.Controls.Add(this.labelTxtMapUser);
            this.tabPageGeneral.Controls.Add(this.txtMapUser);
            this.tabPageGeneral.Controls.Add(this.labelTxtMapPassword);
            this.tabPageGeneral.Controls.Add(this.txtMapPassword);
            this.tabPageGeneral.Controls.Add(this.labelTxtColorMapPolygon);
            this.tabPageGeneral.Controls.Add(this.txtColorMapPolygon);
            this.tabPageGeneral.Controls.Add(this.labelTxtColorMapHint);
            this.tabPageGeneral.Controls.Add(this.txtColorMapHint);
            this.tabPageGeneral.Name = "tabPageGeneral";
            this.tabPageGeneral.Text = "Общие";
            // 
            // chkReportFilterIsEnabled
            // 
            this.chkReportFilterIsEnabled.Properties.Caption = "Показывать только документацию рабочего места";
            this.chkReportFilterIsEnabled.Location = new System.Drawing.Point(178, 12);
            this.chkReportFilterIsEnabled.Name = "chkReportFilterIsEnabled";
            this.chkReportFilterIsEnabled.Size = new System.Drawing.Size(350, 20);
            // 
            // labelTxtReportFilterIpAddress
            // 
            this.labelTxtReportFilterIpAddress.Location = new System.Drawing.Point(12, 41);
            this.labelTxtReportFilterIpAddress.Name = "labelTxtReportFilterIpAddress";
            this.labelTxtReportFilterIpAddress.Size = new System.Drawing.Size(160, 16);
            this.labelTxtReportFilterIpAddress.Text = "IP-адрес рабочего места:";
            // 
            // txtReportFilterIpAddress
            // 
            this.txtReportFilterIpAddress.Location = new System.Drawing.Point(178, 38);
            this.txtReportFilterIpAddress.Name = "txtReportFilterIpAddress";
            this.txtReportFilterIpAddress.Size = new System.Drawing.Size(350, 20);
            // 
            // tabPageReportFilter
            // 
            this.tabPageReportFilter.Controls.Add(this.chkReportFilterIsEnabled);
            this.tabPageReportFilter.Controls.Add(this.labelTxtReportFilterIpAddress);
            this.tabPageReportFilter.Controls.Add(this.txtReportFilterIpAddress);
            this.tabPageReportFilter.Name = "tabPageReportFilter";
            this.tabPageReportFilter.Text = "Фильтр отчётов";
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(342, 516);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(100, 27);
            this.btnSave.TabIndex = 1;
            this.btnSave.Text = "Сохранить";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(448, 516);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 27);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Отмена";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // SettingsWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(560, 555);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.xtraTabControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SettingsWindow";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Настройки";
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUnimasIpAddress.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinUnimasPort.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinUnimasTimeout.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWebServiceAddress.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInnerWebServiceAddress.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkUseInnerUrl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbNetworkAdapter.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMsgSoundFile.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinStoreMsgsHours.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinMaxMsgValidDurationInHours.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkIsSaveUnsentMessage.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkUse2400InWgWbWarning.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkIsObserveMessageFolder.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtObserveMessageFolderPath.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtObserveMessageCodepage.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMeteoOrganizationName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbLinePrinterName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinLinePrinterLinesBefore.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinLinePrinterLinesAfter.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMapServerUrl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMapUser.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMapPassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtColorMapPolygon.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtColorMapHint.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkReportFilterIsEnabled.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReportFilterIpAddress.Properties)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage tabPageConnection;
        private DevExpress.XtraEditors.LabelControl labelTxtUnimasIpAddress;
        private DevExpress.XtraEditors.TextEdit txtUnimasIpAddress;
        private DevExpress.XtraEditors.LabelControl labelSpinUnimasPort;
        private DevExpress.XtraEditors.SpinEdit spinUnimasPort;
        private DevExpress.XtraEditors.LabelControl labelSpinUnimasTimeout;
        private DevExpress.XtraEditors.SpinEdit spinUnimasTimeout;
        private DevExpress.XtraEditors.LabelControl labelTxtWebServiceAddress;
        private DevExpress.XtraEditors.TextEdit txtWebServiceAddress;
        private DevExpress.XtraEditors.LabelControl labelTxtInnerWebServiceAddress;
        private DevExpress.XtraEditors.TextEdit txtInnerWebServiceAddress;
        private DevExpress.XtraEditors.CheckEdit chkUseInnerUrl;
        private DevExpress.XtraEditors.LabelControl labelCmbNetworkAdapter;
        private DevExpress.XtraEditors.ComboBoxEdit cmbNetworkAdapter;
        private DevExpress.XtraEditors.LabelControl labelNetworkAdapter;
        private DevExpress.XtraTab.XtraTabPage tabPageGeneral;
        private DevExpress.XtraEditors.LabelControl labelTxtMsgSoundFile;
        private DevExpress.XtraEditors.TextEdit txtMsgSoundFile;
        private DevExpress.XtraEditors.SimpleButton btnSelectSound;
        private DevExpress.XtraEditors.LabelControl labelSpinStoreMsgsHours;
        private DevExpress.XtraEditors.SpinEdit spinStoreMsgsHours;
        private DevExpress.XtraEditors.LabelControl labelSpinMaxMsgValidDurationInHours;
        private DevExpress.XtraEditors.SpinEdit spinMaxMsgValidDurationInHours;
        private DevExpress.XtraEditors.CheckEdit chkIsSaveUnsentMessage;
        private DevExpress.XtraEditors.CheckEdit chkUse2400InWgWbWarning;
        private DevExpress.XtraEditors.CheckEdit chkIsObserveMessageFolder;
        private DevExpress.XtraEditors.LabelControl labelTxtObserveMessageFolderPath;
        private DevExpress.XtraEditors.TextEdit txtObserveMessageFolderPath;
        private DevExpress.XtraEditors.LabelControl labelTxtObserveMessageCodepage;
        private DevExpress.XtraEditors.TextEdit txtObserveMessageCodepage;
        private DevExpress.XtraEditors.LabelControl labelTxtMeteoOrganizationName;
        private DevExpress.XtraEditors.TextEdit txtMeteoOrganizationName;
        private DevExpress.XtraEditors.LabelControl labelCmbLinePrinterName;
        private DevExpress.XtraEditors.ComboBoxEdit cmbLinePrinterName;
        private DevExpress.XtraEditors.LabelControl labelSpinLinePrinterLinesBefore;
        private DevExpress.XtraEditors.SpinEdit spinLinePrinterLinesBefore;
        private DevExpress.XtraEditors.LabelControl labelSpinLinePrinterLinesAfter;
        private DevExpress.XtraEditors.SpinEdit spinLinePrinterLinesAfter;
        private DevExpress.XtraEditors.LabelControl labelTxtMapServerUrl;
        private DevExpress.XtraEditors.TextEdit txtMapServerUrl;
        private DevExpress.XtraEditors.LabelControl labelTxtMapUser;
        private DevExpress.XtraEditors.TextEdit txtMapUser;
        private DevExpress.XtraEditors.LabelControl labelTxtMapPassword;
        private DevExpress.XtraEditors.TextEdit txtMapPassword;
        private DevExpress.XtraEditors.LabelControl labelTxtColorMapPolygon;
        private DevExpress.XtraEditors.TextEdit txtColorMapPolygon;
        private DevExpress.XtraEditors.LabelControl labelTxtColorMapHint;
        private DevExpress.XtraEditors.TextEdit txtColorMapHint;
        private DevExpress.XtraTab.XtraTabPage tabPageReportFilter;
        private DevExpress.XtraEditors.CheckEdit chkReportFilterIsEnabled;
        private DevExpress.XtraEditors.LabelControl labelTxtReportFilterIpAddress;
        private DevExpress.XtraEditors.TextEdit txtReportFilterIpAddress;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
    }
}
