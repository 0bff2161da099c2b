namespace ClientSocketGUI.Windows
{
    partial class UserNotificationsGridWindow
    {
        private void InitializeComponent()
        {
            this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMessage = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDays = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colHours = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMinutes = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSound = new DevExpress.XtraGrid.Columns.GridColumn();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.txtName = new DevExpress.XtraEditors.TextEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.txtMessage = new DevExpress.XtraEditors.TextEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.txtDays = new DevExpress.XtraEditors.TextEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.txtHours = new DevExpress.XtraEditors.TextEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.txtMinutes = new DevExpress.XtraEditors.TextEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.txtSoundFilePath = new DevExpress.XtraEditors.TextEdit();
            this.btnSelectSound = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.txtName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMessage.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDays.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHours.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMinutes.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSoundFilePath.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // colName
            // 
            this.colName.Caption = "Название";
            this.colName.FieldName = "Name";
            this.colName.Name = "colName";
            this.colName.Visible = true;
            this.colName.VisibleIndex = 0;
            this.colName.Width = 120;
            // 
            // colMessage
            // 
            this.colMessage.Caption = "Текст напоминания";
            this.colMessage.FieldName = "Message";
            this.colMessage.Name = "colMessage";
            this.colMessage.Visible = true;
            this.colMessage.VisibleIndex = 1;
            this.colMessage.Width = 200;
            // 
            // colDays
            // 
            this.colDays.Caption = "Дни недели";
            this.colDays.FieldName = "DaysStr";
            this.colDays.Name = "colDays";
            this.colDays.Visible = true;
            this.colDays.VisibleIndex = 2;
            this.colDays.Width = 80;
            // 
            // colHours
            // 
            this.colHours.Caption = "Часы (UTC)";
            this.colHours.FieldName = "HoursStr";
            this.colHours.Name = "colHours";
            this.colHours.Visible = true;
            this.colHours.VisibleIndex = 3;
            this.colHours.Width = 80;
            // 
            // colMinutes
            // 
            this.colMinutes.Caption = "Минуты";
            this.colMinutes.FieldName = "MinutesStr";
            this.colMinutes.Name = "colMinutes";
            this.colMinutes.Visible = true;
            this.colMinutes.VisibleIndex = 4;
            this.colMinutes.Width = 80;
            // 
            // colSound
            // 
            this.colSound.Caption = "Звук";
            this.colSound.FieldName = "IsSoundSelectedStr";
            this.colSound.Name = "colSound";
            this.colSound.Visible = true;
            this.colSound.VisibleIndex = 5;
            this.colSound.Width = 50;
            // 
            // labelControl1
            // 
            this.labelControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelControl1.Location = new System.Drawing.Point(12, 285);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(170, 16);
            this.labelControl1.TabIndex = 1;
            this.labelControl1.Text = "Название:";
            // 
            // txtName
            // 
            this.txtName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtName.Location = new System.Drawing.Point(188, 282);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(560, 20);
            this.txtName.TabIndex = 2;
            this.txtName.TextChanged += new System.EventHandler(this.editor_TextChanged);
            // 
            // labelControl2
            // 
            this.labelControl2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelControl2.Location = new System.Drawing.Point(12, 311);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(170, 16);
            this.labelControl2.TabIndex = 3;
            this.labelControl2.Text = "Текст:";
            // 
            // txtMessage
            // 
            this.txtMessage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMessage.Location = new System.Drawing.Point(188, 308);
            this.txtMessage.Name = "txtMessage";
            this.txtMessage.Size = new System.Drawing.Size(560, 20);
            this.txtMessage.TabIndex = 4;
            this.txtMessage.TextChanged += new System.EventHandler(this.editor_TextChanged);
            // 
            // labelControl3
            // 
            this.labelControl3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelControl3.Location = new System.Drawing.Point(12, 337);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(170, 16);
            this.labelControl3.TabIndex = 5;
            this.labelControl3.Text = "Дни недели (1-7, через ;):";
            // 
            // txtDays
            // 
            this.txtDays.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDays.Location = new System.Drawing.Point(188, 334);
            this.txtDays.Name = "txtDays";
            this.txtDays.Size = new System.Drawing.Size(560, 20);
            this.txtDays.TabIndex = 6;
            this.txtDays.TextChanged += new System.EventHandler(this.editor_TextChanged);
            // 
            // labelControl4
            // 
            this.labelControl4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelControl4.Location = new System.Drawing.Point(12, 363);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(170, 16);
            this.labelControl4.TabIndex = 7;
            this.labelControl4.Text = "Часы UTC (через ;):";
            // 
            // txtHours
            // 
            this.txtHours.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtHours.Location = new System.Drawing.Point(188, 360);
            this.txtHours.Name = "txtHours";
            this.txtHours.Size = new System.Drawing.Size(560, 20);
            this.txtHours.TabIndex = 8;
            this.txtHours.TextChanged += new System.EventHandler(this.editor_TextChanged);
            // 
            // labelControl5
            // 
            this.labelControl5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelControl5.Location = new System.Drawing.Point(12, 389);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(170, 16);
            this.labelControl5.TabIndex = 9;
            this.labelControl5.Text = "Минуты (через ;):";
            // 
            // txtMinutes
            // 
            this.txtMinutes.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMinutes.Location = new System.Drawing.Point(188, 386);
            this.txtMinutes.Name = "txtMinutes";
            this.txtMinutes.Size = new System.Drawing.Size(560, 20);
            this.txtMinutes.TabIndex = 10;
            this.txtMinutes.TextChanged += new System.EventHandler(this.editor_TextChanged);
            // 
            // labelControl6
            // 
            this.labelControl6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelControl6.Location = new System.Drawing.Point(12, 415);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(170, 16);
            this.labelControl6.TabIndex = 11;
            this.labelControl6.Text = "Звуковой файл:";
            // 
            // txtSoundFilePath
            // 
            this.txtSoundFilePath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSoundFilePath.Location = new System.Drawing.Point(188, 412);
            this.txtSoundFilePath.Name = "txtSoundFilePath";
            this.txtSoundFilePath.Size = new System.Drawing.Size(466, 20);
            this.txtSoundFilePath.TabIndex = 12;
            this.txtSoundFilePath.TextChanged += new System.EventHandler(this.editor_TextChanged);
            // 
            // btnSelectSound
            // 
            this.btnSelectSound.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSelectSound.Location = new System.Drawing.Point(660, 410);
            this.btnSelectSound.Name = "btnSelectSound";
            this.btnSelectSound.Size = new System.Drawing.Size(88, 24);
            this.btnSelectSound.TabIndex = 13;
            this.btnSelectSound.Text = "Выбрать...";
            this.btnSelectSound.Click += new System.EventHandler(this.btnSelectSound_Click);
            // 
            // UserNotificationsGridWindow
            // 
            this.ClientSize = new System.Drawing.Size(760, 485);
            this.Controls.Add(this.btnSelectSound);
            this.Controls.Add(this.txtSoundFilePath);
            this.Controls.Add(this.labelControl6);
            this.Controls.Add(this.txtMinutes);
            this.Controls.Add(this.labelControl5);
            this.Controls.Add(this.txtHours);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.txtDays);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.txtMessage);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.labelControl1);
            this.InitializeListComponent(this.colName, this.colMessage, this.colDays, this.colHours, this.colMinutes, this.colSound);
            this.MinimumSize = new System.Drawing.Size(480, 375);
            this.Name = "UserNotificationsGridWindow";
            this.Text = "Напоминания";
            ((System.ComponentModel.ISupportInitialize)(this.txtName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMessage.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDays.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHours.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMinutes.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSoundFilePath.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraGrid.Columns.GridColumn colName;
        private DevExpress.XtraGrid.Columns.GridColumn colMessage;
        private DevExpress.XtraGrid.Columns.GridColumn colDays;
        private DevExpress.XtraGrid.Columns.GridColumn colHours;
        private DevExpress.XtraGrid.Columns.GridColumn colMinutes;
        private DevExpress.XtraGrid.Columns.GridColumn colSound;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit txtName;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit txtMessage;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.TextEdit txtDays;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.TextEdit txtHours;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.TextEdit txtMinutes;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.TextEdit txtSoundFilePath;
        private DevExpress.XtraEditors.SimpleButton btnSelectSound;
    }
}
