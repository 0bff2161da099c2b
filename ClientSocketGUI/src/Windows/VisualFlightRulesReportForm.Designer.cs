using DevExpress.XtraEditors;

namespace ClientSocketGUI.Windows
{
    public partial class VisualFlightRulesReportForm
    {
        private System.ComponentModel.IContainer components = null;
        private LabelControl lblMeteoOrganization;
        private TextEdit txtMeteoOrganization;
        private LabelControl lblReportType;
        private System.Windows.Forms.ComboBox cmbReportType;
        private LabelControl lblRouteNameRus;
        private TextEdit txtRouteNameRus;
        private LabelControl lblAirportCodes;
        private TextEdit txtAirportCodes;
        private LabelControl lblValidityFrom;
        private TextEdit txtValidityFrom;
        private LabelControl lblValidityTo;
        private TextEdit txtValidityTo;
        private LabelControl lblAircraftType;
        private TextEdit txtAircraftType;
        private LabelControl lblFlightNumber;
        private TextEdit txtFlightNumber;
        private LabelControl lblPilotName;
        private TextEdit txtPilotName;
        private LabelControl lblDtType;
        private System.Windows.Forms.ComboBox cmbDtType;
        private LabelControl lblDtName;
        private TextEdit txtDtName;
        private LabelControl lblGametSubregions;
        private System.Windows.Forms.CheckedListBox chkListGametSubregions;
        private LabelControl lblMaps;
        private System.Windows.Forms.CheckedListBox chkListMaps;
        private LabelControl lblReportText;
        private MemoEdit memoReportText;
        private LabelControl lblEditManualText;
        private MemoEdit memoEditManualText;
        private SimpleButton btnRefreshForecasts;
        private SimpleButton btnLoadMaps;
        private SimpleButton btnSaveDraft;
        private SimpleButton btnCreateReport;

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
            this.lblMeteoOrganization = new LabelControl();
            this.txtMeteoOrganization = new TextEdit();
            this.lblReportType = new LabelControl();
            this.cmbReportType = new System.Windows.Forms.ComboBox();
            this.lblRouteNameRus = new LabelControl();
            this.txtRouteNameRus = new TextEdit();
            this.lblAirportCodes = new LabelControl();
            this.txtAirportCodes = new TextEdit();
            this.lblValidityFrom = new LabelControl();
            this.txtValidityFrom = new TextEdit();
            this.lblValidityTo = new LabelControl();
            this.txtValidityTo = new TextEdit();
            this.lblAircraftType = new LabelControl();
            this.txtAircraftType = new TextEdit();
            this.lblFlightNumber = new LabelControl();
            this.txtFlightNumber = new TextEdit();
            this.lblPilotName = new LabelControl();
            this.txtPilotName = new TextEdit();
            this.lblDtType = new LabelControl();
            this.cmbDtType = new System.Windows.Forms.ComboBox();
            this.lblDtName = new LabelControl();
            this.txtDtName = new TextEdit();
            this.lblGametSubregions = new LabelControl();
            this.chkListGametSubregions = new System.Windows.Forms.CheckedListBox();
            this.lblMaps = new LabelControl();
            this.chkListMaps = new System.Windows.Forms.CheckedListBox();
            this.lblReportText = new LabelControl();
            this.memoReportText = new MemoEdit();
            this.lblEditManualText = new LabelControl();
            this.memoEditManualText = new MemoEdit();
            this.btnRefreshForecasts = new SimpleButton();
            this.btnLoadMaps = new SimpleButton();
            this.btnSaveDraft = new SimpleButton();
            this.btnCreateReport = new SimpleButton();
            this.SuspendLayout();
            // 
            // lblMeteoOrganization
            // 
            this.lblMeteoOrganization.Location = new System.Drawing.Point(12, 18);
            this.lblMeteoOrganization.Name = "lblMeteoOrganization";
            this.lblMeteoOrganization.Size = new System.Drawing.Size(170, 13);
            this.lblMeteoOrganization.Text = "Метеорологический орган";
            // 
            // txtMeteoOrganization
            // 
            this.txtMeteoOrganization.Location = new System.Drawing.Point(190, 15);
            this.txtMeteoOrganization.Name = "txtMeteoOrganization";
            this.txtMeteoOrganization.Size = new System.Drawing.Size(290, 20);
            this.txtMeteoOrganization.TabIndex = 0;
            // 
            // lblReportType
            // 
            this.lblReportType.Location = new System.Drawing.Point(12, 48);
            this.lblReportType.Name = "lblReportType";
            this.lblReportType.Size = new System.Drawing.Size(170, 13);
            this.lblReportType.Text = "Вид полётов";
            // 
            // cmbReportType
            // 
            this.cmbReportType.Location = new System.Drawing.Point(190, 45);
            this.cmbReportType.Name = "cmbReportType";
            this.cmbReportType.Size = new System.Drawing.Size(290, 20);
            this.cmbReportType.TabIndex = 1;
            this.cmbReportType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbReportType.SelectedIndexChanged += new System.EventHandler(this.cmbReportType_SelectedIndexChanged);
            // 
            // lblRouteNameRus
            // 
            this.lblRouteNameRus.Location = new System.Drawing.Point(12, 78);
            this.lblRouteNameRus.Name = "lblRouteNameRus";
            this.lblRouteNameRus.Size = new System.Drawing.Size(170, 13);
            this.lblRouteNameRus.Text = "Маршрут";
            // 
            // txtRouteNameRus
            // 
            this.txtRouteNameRus.Location = new System.Drawing.Point(190, 75);
            this.txtRouteNameRus.Name = "txtRouteNameRus";
            this.txtRouteNameRus.Size = new System.Drawing.Size(290, 20);
            this.txtRouteNameRus.TabIndex = 2;
            // 
            // lblAirportCodes
            // 
            this.lblAirportCodes.Location = new System.Drawing.Point(12, 108);
            this.lblAirportCodes.Name = "lblAirportCodes";
            this.lblAirportCodes.Size = new System.Drawing.Size(170, 13);
            this.lblAirportCodes.Text = "Аэродромы (ICAO)";
            // 
            // txtAirportCodes
            // 
            this.txtAirportCodes.Location = new System.Drawing.Point(190, 105);
            this.txtAirportCodes.Name = "txtAirportCodes";
            this.txtAirportCodes.Size = new System.Drawing.Size(290, 20);
            this.txtAirportCodes.TabIndex = 3;
            // 
            // lblValidityFrom
            // 
            this.lblValidityFrom.Location = new System.Drawing.Point(12, 138);
            this.lblValidityFrom.Name = "lblValidityFrom";
            this.lblValidityFrom.Size = new System.Drawing.Size(170, 13);
            this.lblValidityFrom.Text = "Действует с (ЧЧ:ММ UTC)";
            // 
            // txtValidityFrom
            // 
            this.txtValidityFrom.Location = new System.Drawing.Point(190, 135);
            this.txtValidityFrom.Name = "txtValidityFrom";
            this.txtValidityFrom.Size = new System.Drawing.Size(290, 20);
            this.txtValidityFrom.TabIndex = 4;
            // 
            // lblValidityTo
            // 
            this.lblValidityTo.Location = new System.Drawing.Point(12, 168);
            this.lblValidityTo.Name = "lblValidityTo";
            this.lblValidityTo.Size = new System.Drawing.Size(170, 13);
            this.lblValidityTo.Text = "Действует по (ЧЧ:ММ UTC)";
            // 
            // txtValidityTo
            // 
            this.txtValidityTo.Location = new System.Drawing.Point(190, 165);
            this.txtValidityTo.Name = "txtValidityTo";
            this.txtValidityTo.Size = new System.Drawing.Size(290, 20);
            this.txtValidityTo.TabIndex = 5;
            // 
            // lblAircraftType
            // 
            this.lblAircraftType.Location = new System.Drawing.Point(12, 198);
            this.lblAircraftType.Name = "lblAircraftType";
            this.lblAircraftType.Size = new System.Drawing.Size(170, 13);
            this.lblAircraftType.Text = "Тип ВС";
            // 
            // txtAircraftType
            // 
            this.txtAircraftType.Location = new System.Drawing.Point(190, 195);
            this.txtAircraftType.Name = "txtAircraftType";
            this.txtAircraftType.Size = new System.Drawing.Size(290, 20);
            this.txtAircraftType.TabIndex = 6;
            // 
            // lblFlightNumber
            // 
            this.lblFlightNumber.Location = new System.Drawing.Point(12, 228);
            this.lblFlightNumber.Name = "lblFlightNumber";
            this.lblFlightNumber.Size = new System.Drawing.Size(170, 13);
            this.lblFlightNumber.Text = "Номер рейса";
            // 
            // txtFlightNumber
            // 
            this.txtFlightNumber.Location = new System.Drawing.Point(190, 225);
            this.txtFlightNumber.Name = "txtFlightNumber";
            this.txtFlightNumber.Size = new System.Drawing.Size(290, 20);
            this.txtFlightNumber.TabIndex = 7;
            // 
            // lblPilotName
            // 
            this.lblPilotName.Location = new System.Drawing.Point(12, 258);
            this.lblPilotName.Name = "lblPilotName";
            this.lblPilotName.Size = new System.Drawing.Size(170, 13);
            this.lblPilotName.Text = "КВС";
            // 
            // txtPilotName
            // 
            this.txtPilotName.Location = new System.Drawing.Point(190, 255);
            this.txtPilotName.Name = "txtPilotName";
            this.txtPilotName.Size = new System.Drawing.Size(290, 20);
            this.txtPilotName.TabIndex = 8;
            // 
            // lblDtType
            // 
            this.lblDtType.Location = new System.Drawing.Point(12, 288);
            this.lblDtType.Name = "lblDtType";
            this.lblDtType.Size = new System.Drawing.Size(170, 13);
            this.lblDtType.Text = "Документацию выдал";
            // 
            // cmbDtType
            // 
            this.cmbDtType.Location = new System.Drawing.Point(190, 285);
            this.cmbDtType.Name = "cmbDtType";
            this.cmbDtType.Size = new System.Drawing.Size(290, 20);
            this.cmbDtType.TabIndex = 9;
            this.cmbDtType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // lblDtName
            // 
            this.lblDtName.Location = new System.Drawing.Point(12, 318);
            this.lblDtName.Name = "lblDtName";
            this.lblDtName.Size = new System.Drawing.Size(170, 13);
            this.lblDtName.Text = "Фамилия выдавшего";
            // 
            // txtDtName
            // 
            this.txtDtName.Location = new System.Drawing.Point(190, 315);
            this.txtDtName.Name = "txtDtName";
            this.txtDtName.Size = new System.Drawing.Size(290, 20);
            this.txtDtName.TabIndex = 10;
            // 
            // lblGametSubregions
            // 
            this.lblGametSubregions.Location = new System.Drawing.Point(12, 348);
            this.lblGametSubregions.Name = "lblGametSubregions";
            this.lblGametSubregions.Size = new System.Drawing.Size(170, 13);
            this.lblGametSubregions.Text = "Районы GAMET";
            // 
            // chkListGametSubregions
            // 
            this.chkListGametSubregions.CheckOnClick = true;
            this.chkListGametSubregions.Location = new System.Drawing.Point(190, 345);
            this.chkListGametSubregions.Name = "chkListGametSubregions";
            this.chkListGametSubregions.Size = new System.Drawing.Size(290, 130);
            this.chkListGametSubregions.TabIndex = 11;
            // 
            // lblMaps
            // 
            this.lblMaps.Location = new System.Drawing.Point(12, 488);
            this.lblMaps.Name = "lblMaps";
            this.lblMaps.Size = new System.Drawing.Size(170, 13);
            this.lblMaps.Text = "Карты";
            // 
            // chkListMaps
            // 
            this.chkListMaps.CheckOnClick = true;
            this.chkListMaps.Location = new System.Drawing.Point(190, 485);
            this.chkListMaps.Name = "chkListMaps";
            this.chkListMaps.Size = new System.Drawing.Size(290, 120);
            this.chkListMaps.TabIndex = 12;
            // 
            // lblReportText
            // 
            this.lblReportText.Location = new System.Drawing.Point(500, 18);
            this.lblReportText.Name = "lblReportText";
            this.lblReportText.Size = new System.Drawing.Size(200, 13);
            this.lblReportText.Text = "Прогнозы";
            // 
            // memoReportText
            // 
            this.memoReportText.Font = new System.Drawing.Font("Courier New", 10F);
            this.memoReportText.Location = new System.Drawing.Point(500, 36);
            this.memoReportText.Name = "memoReportText";
            this.memoReportText.ReadOnly = true;
            this.memoReportText.Size = new System.Drawing.Size(580, 400);
            this.memoReportText.TabIndex = 13;
            // 
            // lblEditManualText
            // 
            this.lblEditManualText.Location = new System.Drawing.Point(500, 448);
            this.lblEditManualText.Name = "lblEditManualText";
            this.lblEditManualText.Size = new System.Drawing.Size(200, 13);
            this.lblEditManualText.Text = "Дополнительно";
            // 
            // memoEditManualText
            // 
            this.memoEditManualText.Font = new System.Drawing.Font("Courier New", 10F);
            this.memoEditManualText.Location = new System.Drawing.Point(500, 466);
            this.memoEditManualText.Name = "memoEditManualText";
            this.memoEditManualText.Size = new System.Drawing.Size(580, 132);
            this.memoEditManualText.TabIndex = 14;
            // 
            // btnRefreshForecasts
            // 
            this.btnRefreshForecasts.Location = new System.Drawing.Point(12, 620);
            this.btnRefreshForecasts.Name = "btnRefreshForecasts";
            this.btnRefreshForecasts.Size = new System.Drawing.Size(200, 31);
            this.btnRefreshForecasts.TabIndex = 15;
            this.btnRefreshForecasts.Text = "Обновить прогнозы";
            this.btnRefreshForecasts.Click += new System.EventHandler(this.btnRefreshForecasts_Click);
            // 
            // btnLoadMaps
            // 
            this.btnLoadMaps.Location = new System.Drawing.Point(224, 620);
            this.btnLoadMaps.Name = "btnLoadMaps";
            this.btnLoadMaps.Size = new System.Drawing.Size(200, 31);
            this.btnLoadMaps.TabIndex = 16;
            this.btnLoadMaps.Text = "Список карт";
            this.btnLoadMaps.Click += new System.EventHandler(this.btnLoadMaps_Click);
            // 
            // btnSaveDraft
            // 
            this.btnSaveDraft.Location = new System.Drawing.Point(668, 620);
            this.btnSaveDraft.Name = "btnSaveDraft";
            this.btnSaveDraft.Size = new System.Drawing.Size(200, 31);
            this.btnSaveDraft.TabIndex = 17;
            this.btnSaveDraft.Text = "Сохранить черновик";
            this.btnSaveDraft.Click += new System.EventHandler(this.btnSaveDraft_Click);
            // 
            // btnCreateReport
            // 
            this.btnCreateReport.Location = new System.Drawing.Point(880, 620);
            this.btnCreateReport.Name = "btnCreateReport";
            this.btnCreateReport.Size = new System.Drawing.Size(200, 31);
            this.btnCreateReport.TabIndex = 18;
            this.btnCreateReport.Text = "Сформировать";
            this.btnCreateReport.Click += new System.EventHandler(this.btnCreateReport_Click);
            // 
            // VisualFlightRulesReportForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1092, 663);
            this.Controls.Add(this.lblMeteoOrganization);
            this.Controls.Add(this.txtMeteoOrganization);
            this.Controls.Add(this.lblReportType);
            this.Controls.Add(this.cmbReportType);
            this.Controls.Add(this.lblRouteNameRus);
            this.Controls.Add(this.txtRouteNameRus);
            this.Controls.Add(this.lblAirportCodes);
            this.Controls.Add(this.txtAirportCodes);
            this.Controls.Add(this.lblValidityFrom);
            this.Controls.Add(this.txtValidityFrom);
            this.Controls.Add(this.lblValidityTo);
            this.Controls.Add(this.txtValidityTo);
            this.Controls.Add(this.lblAircraftType);
            this.Controls.Add(this.txtAircraftType);
            this.Controls.Add(this.lblFlightNumber);
            this.Controls.Add(this.txtFlightNumber);
            this.Controls.Add(this.lblPilotName);
            this.Controls.Add(this.txtPilotName);
            this.Controls.Add(this.lblDtType);
            this.Controls.Add(this.cmbDtType);
            this.Controls.Add(this.lblDtName);
            this.Controls.Add(this.txtDtName);
            this.Controls.Add(this.lblGametSubregions);
            this.Controls.Add(this.chkListGametSubregions);
            this.Controls.Add(this.lblMaps);
            this.Controls.Add(this.chkListMaps);
            this.Controls.Add(this.lblReportText);
            this.Controls.Add(this.memoReportText);
            this.Controls.Add(this.lblEditManualText);
            this.Controls.Add(this.memoEditManualText);
            this.Controls.Add(this.btnRefreshForecasts);
            this.Controls.Add(this.btnLoadMaps);
            this.Controls.Add(this.btnSaveDraft);
            this.Controls.Add(this.btnCreateReport);
            this.Name = "VisualFlightRulesReportForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.VisualFlightRulesReportForm_Load);
            this.ResumeLayout(false);
        }
    }
}
