namespace ClientSocketGUI.Windows
{
    partial class Template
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
            this.labelName = new DevExpress.XtraEditors.LabelControl();
            this.txtName = new DevExpress.XtraEditors.TextEdit();
            this.labelFilename = new DevExpress.XtraEditors.LabelControl();
            this.txtFilenameToSaveMsg = new DevExpress.XtraEditors.TextEdit();
            this.labelTemplate = new DevExpress.XtraEditors.LabelControl();
            this.templateRichTextBox = new System.Windows.Forms.RichTextBox();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.labelPosition = new DevExpress.XtraEditors.LabelControl();
            this.spinPosition = new DevExpress.XtraEditors.SpinEdit();
            this.labelItemLength = new DevExpress.XtraEditors.LabelControl();
            this.spinItemLength = new DevExpress.XtraEditors.SpinEdit();
            this.chkIsDate = new DevExpress.XtraEditors.CheckEdit();
            this.labelDateFormatString = new DevExpress.XtraEditors.LabelControl();
            this.txtDateFormatString = new DevExpress.XtraEditors.TextEdit();
            this.chkAllowChanges = new DevExpress.XtraEditors.CheckEdit();
            this.labelOptions = new DevExpress.XtraEditors.LabelControl();
            this.txtOptions = new DevExpress.XtraEditors.TextEdit();
            this.labelAvailableDays = new DevExpress.XtraEditors.LabelControl();
            this.txtAvailableDays = new DevExpress.XtraEditors.TextEdit();
            this.labelAvailableHours = new DevExpress.XtraEditors.LabelControl();
            this.txtAvailableHours = new DevExpress.XtraEditors.TextEdit();
            this.labelAvailableMinutes = new DevExpress.XtraEditors.LabelControl();
            this.txtAvailableMinutes = new DevExpress.XtraEditors.TextEdit();
            this.labelChangeDay = new DevExpress.XtraEditors.LabelControl();
            this.spinChangeDay = new DevExpress.XtraEditors.SpinEdit();
            this.labelChangeHour = new DevExpress.XtraEditors.LabelControl();
            this.spinChangeHour = new DevExpress.XtraEditors.SpinEdit();
            this.labelChangeMinute = new DevExpress.XtraEditors.LabelControl();
            this.spinChangeMinute = new DevExpress.XtraEditors.SpinEdit();
            this.chkNearestBiggerDay = new DevExpress.XtraEditors.CheckEdit();
            this.chkNearestBiggerHour = new DevExpress.XtraEditors.CheckEdit();
            this.chkNearestBiggerMinute = new DevExpress.XtraEditors.CheckEdit();
            this.btnAddOption = new DevExpress.XtraEditors.SimpleButton();
            this.btnApplyOption = new DevExpress.XtraEditors.SimpleButton();
            this.btnRemoveOption = new DevExpress.XtraEditors.SimpleButton();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.colPosition = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colItemLength = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIsDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDateFormatString = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDateTimeChange = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNearestBiggerValues = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAllowChanges = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFilenameToSaveMsg.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinPosition.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinItemLength.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkIsDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDateFormatString.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAllowChanges.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOptions.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAvailableDays.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAvailableHours.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAvailableMinutes.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinChangeDay.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinChangeHour.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinChangeMinute.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkNearestBiggerDay.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkNearestBiggerHour.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkNearestBiggerMinute.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelName
            // 
            this.labelName.Text = "Название:";
            this.labelName.Location = new System.Drawing.Point(12, 15);
            this.labelName.Name = "labelName";
            this.labelName.Size = new System.Drawing.Size(110, 16);
            this.labelName.TabIndex = 0;
            // 
            // txtName
            // 
            this.txtName.TextChanged += new System.EventHandler(this.editor_TextChanged);
            this.txtName.Location = new System.Drawing.Point(126, 12);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(320, 20);
            this.txtName.TabIndex = 1;
            // 
            // labelFilename
            // 
            this.labelFilename.Text = "Файл сохранения:";
            this.labelFilename.Location = new System.Drawing.Point(470, 15);
            this.labelFilename.Name = "labelFilename";
            this.labelFilename.Size = new System.Drawing.Size(110, 16);
            this.labelFilename.TabIndex = 2;
            // 
            // txtFilenameToSaveMsg
            // 
            this.txtFilenameToSaveMsg.Location = new System.Drawing.Point(584, 12);
            this.txtFilenameToSaveMsg.Name = "txtFilenameToSaveMsg";
            this.txtFilenameToSaveMsg.Size = new System.Drawing.Size(304, 20);
            this.txtFilenameToSaveMsg.TabIndex = 3;
            // 
            // labelTemplate
            // 
            this.labelTemplate.Text = "Текст шаблона (поля отмечаются знаками _; выделение задаёт позицию и длину поля):";
            this.labelTemplate.Location = new System.Drawing.Point(12, 41);
            this.labelTemplate.Name = "labelTemplate";
            this.labelTemplate.Size = new System.Drawing.Size(876, 16);
            this.labelTemplate.TabIndex = 4;
            // 
            // templateRichTextBox
            // 
            this.templateRichTextBox.Font = new System.Drawing.Font("Courier New", 11F);
            this.templateRichTextBox.Text = "";
            this.templateRichTextBox.SelectionChanged += new System.EventHandler(this.templateRichTextBox_SelectionChanged);
            this.templateRichTextBox.Location = new System.Drawing.Point(12, 58);
            this.templateRichTextBox.Name = "templateRichTextBox";
            this.templateRichTextBox.Size = new System.Drawing.Size(876, 180);
            this.templateRichTextBox.TabIndex = 5;
            // 
            // gridControl1
            // 
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { this.repositoryItemCheckEdit1 });
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridView1 });
            this.gridControl1.Location = new System.Drawing.Point(12, 246);
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.Size = new System.Drawing.Size(876, 140);
            this.gridControl1.TabIndex = 6;
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.colPosition, this.colItemLength, this.colIsDate, this.colDateFormatString, this.colDateTimeChange, this.colNearestBiggerValues, this.colAllowChanges });
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.Editable = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.FocusedRowObjectChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowObjectChangedEventHandler(this.gridView1_FocusedRowObjectChanged);
            // 
            // repositoryItemCheckEdit1
            // 
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            // 
            // colPosition
            // 
            this.colPosition.Caption = "Позиция";
            this.colPosition.FieldName = "Position";
            this.colPosition.Name = "colPosition";
            this.colPosition.Visible = true;
            this.colPosition.VisibleIndex = 0;
            this.colPosition.Width = 60;
            // 
            // colItemLength
            // 
            this.colItemLength.Caption = "Длина";
            this.colItemLength.FieldName = "ItemLength";
            this.colItemLength.Name = "colItemLength";
            this.colItemLength.Visible = true;
            this.colItemLength.VisibleIndex = 1;
            this.colItemLength.Width = 60;
            // 
            // colIsDate
            // 
            this.colIsDate.ColumnEdit = this.repositoryItemCheckEdit1;
            this.colIsDate.Caption = "Дата";
            this.colIsDate.FieldName = "IsDate";
            this.colIsDate.Name = "colIsDate";
            this.colIsDate.Visible = true;
            this.colIsDate.VisibleIndex = 2;
            this.colIsDate.Width = 50;
            // 
            // colDateFormatString
            // 
            this.colDateFormatString.Caption = "Формат даты";
            this.colDateFormatString.FieldName = "DateFormatString";
            this.colDateFormatString.Name = "colDateFormatString";
            this.colDateFormatString.Visible = true;
            this.colDateFormatString.VisibleIndex = 3;
            this.colDateFormatString.Width = 90;
            // 
            // colDateTimeChange
            // 
            this.colDateTimeChange.Caption = "Сдвиг";
            this.colDateTimeChange.FieldName = "DateTimeChange";
            this.colDateTimeChange.Name = "colDateTimeChange";
            this.colDateTimeChange.Visible = true;
            this.colDateTimeChange.VisibleIndex = 4;
            this.colDateTimeChange.Width = 170;
            // 
            // colNearestBiggerValues
            // 
            this.colNearestBiggerValues.Caption = "Следующее значение";
            this.colNearestBiggerValues.FieldName = "NearestBiggerValues";
            this.colNearestBiggerValues.Name = "colNearestBiggerValues";
            this.colNearestBiggerValues.Visible = true;
            this.colNearestBiggerValues.VisibleIndex = 5;
            this.colNearestBiggerValues.Width = 220;
            // 
            // colAllowChanges
            // 
            this.colAllowChanges.ColumnEdit = this.repositoryItemCheckEdit1;
            this.colAllowChanges.Caption = "Можно изменять";
            this.colAllowChanges.FieldName = "AllowChanges";
            this.colAllowChanges.Name = "colAllowChanges";
            this.colAllowChanges.Visible = true;
            this.colAllowChanges.VisibleIndex = 6;
            this.colAllowChanges.Width = 90;
            // 
            // labelPosition
            // 
            this.labelPosition.Text = "Позиция:";
            this.labelPosition.Location = new System.Drawing.Point(12, 399);
            this.labelPosition.Name = "labelPosition";
            this.labelPosition.Size = new System.Drawing.Size(110, 16);
            this.labelPosition.TabIndex = 7;
            // 
            // spinPosition
            // 
            this.spinPosition.Properties.IsFloatValue = false;
            this.spinPosition.Properties.MaxValue = new decimal(new int[] { 100000, 0, 0, 0 });
            this.spinPosition.Properties.MinValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.spinPosition.Location = new System.Drawing.Point(126, 396);
            this.spinPosition.Name = "spinPosition";
            this.spinPosition.Size = new System.Drawing.Size(80, 20);
            this.spinPosition.TabIndex = 8;
            // 
            // labelItemLength
            // 
            this.labelItemLength.Text = "Длина:";
            this.labelItemLength.Location = new System.Drawing.Point(230, 399);
            this.labelItemLength.Name = "labelItemLength";
            this.labelItemLength.Size = new System.Drawing.Size(55, 16);
            this.labelItemLength.TabIndex = 9;
            // 
            // spinItemLength
            // 
            this.spinItemLength.Properties.IsFloatValue = false;
            this.spinItemLength.Properties.MaxValue = new decimal(new int[] { 100000, 0, 0, 0 });
            this.spinItemLength.Properties.MinValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.spinItemLength.Location = new System.Drawing.Point(290, 396);
            this.spinItemLength.Name = "spinItemLength";
            this.spinItemLength.Size = new System.Drawing.Size(80, 20);
            this.spinItemLength.TabIndex = 10;
            // 
            // chkIsDate
            // 
            this.chkIsDate.Properties.Caption = "Дата";
            this.chkIsDate.Location = new System.Drawing.Point(400, 396);
            this.chkIsDate.Name = "chkIsDate";
            this.chkIsDate.Size = new System.Drawing.Size(70, 19);
            this.chkIsDate.TabIndex = 11;
            // 
            // labelDateFormatString
            // 
            this.labelDateFormatString.Text = "Формат даты:";
            this.labelDateFormatString.Location = new System.Drawing.Point(480, 399);
            this.labelDateFormatString.Name = "labelDateFormatString";
            this.labelDateFormatString.Size = new System.Drawing.Size(95, 16);
            this.labelDateFormatString.TabIndex = 12;
            // 
            // txtDateFormatString
            // 
            this.txtDateFormatString.Location = new System.Drawing.Point(580, 396);
            this.txtDateFormatString.Name = "txtDateFormatString";
            this.txtDateFormatString.Size = new System.Drawing.Size(120, 20);
            this.txtDateFormatString.TabIndex = 13;
            // 
            // chkAllowChanges
            // 
            this.chkAllowChanges.Properties.Caption = "Можно изменять";
            this.chkAllowChanges.Location = new System.Drawing.Point(720, 396);
            this.chkAllowChanges.Name = "chkAllowChanges";
            this.chkAllowChanges.Size = new System.Drawing.Size(168, 19);
            this.chkAllowChanges.TabIndex = 14;
            // 
            // labelOptions
            // 
            this.labelOptions.Text = "Значения (через ;):";
            this.labelOptions.Location = new System.Drawing.Point(12, 425);
            this.labelOptions.Name = "labelOptions";
            this.labelOptions.Size = new System.Drawing.Size(110, 16);
            this.labelOptions.TabIndex = 15;
            // 
            // txtOptions
            // 
            this.txtOptions.Location = new System.Drawing.Point(126, 422);
            this.txtOptions.Name = "txtOptions";
            this.txtOptions.Size = new System.Drawing.Size(762, 20);
            this.txtOptions.TabIndex = 16;
            // 
            // labelAvailableDays
            // 
            this.labelAvailableDays.Text = "Дни:";
            this.labelAvailableDays.Location = new System.Drawing.Point(12, 451);
            this.labelAvailableDays.Name = "labelAvailableDays";
            this.labelAvailableDays.Size = new System.Drawing.Size(110, 16);
            this.labelAvailableDays.TabIndex = 17;
            // 
            // txtAvailableDays
            // 
            this.txtAvailableDays.Location = new System.Drawing.Point(126, 448);
            this.txtAvailableDays.Name = "txtAvailableDays";
            this.txtAvailableDays.Size = new System.Drawing.Size(150, 20);
            this.txtAvailableDays.TabIndex = 18;
            // 
            // labelAvailableHours
            // 
            this.labelAvailableHours.Text = "Часы:";
            this.labelAvailableHours.Location = new System.Drawing.Point(300, 451);
            this.labelAvailableHours.Name = "labelAvailableHours";
            this.labelAvailableHours.Size = new System.Drawing.Size(55, 16);
            this.labelAvailableHours.TabIndex = 19;
            // 
            // txtAvailableHours
            // 
            this.txtAvailableHours.Location = new System.Drawing.Point(360, 448);
            this.txtAvailableHours.Name = "txtAvailableHours";
            this.txtAvailableHours.Size = new System.Drawing.Size(150, 20);
            this.txtAvailableHours.TabIndex = 20;
            // 
            // labelAvailableMinutes
            // 
            this.labelAvailableMinutes.Text = "Минуты:";
            this.labelAvailableMinutes.Location = new System.Drawing.Point(530, 451);
            this.labelAvailableMinutes.Name = "labelAvailableMinutes";
            this.labelAvailableMinutes.Size = new System.Drawing.Size(65, 16);
            this.labelAvailableMinutes.TabIndex = 21;
            // 
            // txtAvailableMinutes
            // 
            this.txtAvailableMinutes.Location = new System.Drawing.Point(600, 448);
            this.txtAvailableMinutes.Name = "txtAvailableMinutes";
            this.txtAvailableMinutes.Size = new System.Drawing.Size(150, 20);
            this.txtAvailableMinutes.TabIndex = 22;
            // 
            // labelChangeDay
            // 
            this.labelChangeDay.Text = "Сдвиг, дни:";
            this.labelChangeDay.Location = new System.Drawing.Point(12, 477);
            this.labelChangeDay.Name = "labelChangeDay";
            this.labelChangeDay.Size = new System.Drawing.Size(110, 16);
            this.labelChangeDay.TabIndex = 23;
            // 
            // spinChangeDay
            // 
            this.spinChangeDay.Properties.IsFloatValue = false;
            this.spinChangeDay.Properties.MaxValue = new decimal(new int[] { 1000, 0, 0, 0 });
            this.spinChangeDay.Properties.MinValue = new decimal(new int[] { 1000, 0, 0, -2147483648 });
            this.spinChangeDay.Location = new System.Drawing.Point(126, 474);
            this.spinChangeDay.Name = "spinChangeDay";
            this.spinChangeDay.Size = new System.Drawing.Size(80, 20);
            this.spinChangeDay.TabIndex = 24;
            // 
            // labelChangeHour
            // 
            this.labelChangeHour.Text = "часы:";
            this.labelChangeHour.Location = new System.Drawing.Point(230, 477);
            this.labelChangeHour.Name = "labelChangeHour";
            this.labelChangeHour.Size = new System.Drawing.Size(55, 16);
            this.labelChangeHour.TabIndex = 25;
            // 
            // spinChangeHour
            // 
            this.spinChangeHour.Properties.IsFloatValue = false;
            this.spinChangeHour.Properties.MaxValue = new decimal(new int[] { 1000, 0, 0, 0 });
            this.spinChangeHour.Properties.MinValue = new decimal(new int[] { 1000, 0, 0, -2147483648 });
            this.spinChangeHour.Location = new System.Drawing.Point(290, 474);
            this.spinChangeHour.Name = "spinChangeHour";
            this.spinChangeHour.Size = new System.Drawing.Size(80, 20);
            this.spinChangeHour.TabIndex = 26;
            // 
            // labelChangeMinute
            // 
            this.labelChangeMinute.Text = "мин.:";
            this.labelChangeMinute.Location = new System.Drawing.Point(390, 477);
            this.labelChangeMinute.Name = "labelChangeMinute";
            this.labelChangeMinute.Size = new System.Drawing.Size(45, 16);
            this.labelChangeMinute.TabIndex = 27;
            // 
            // spinChangeMinute
            // 
            this.spinChangeMinute.Properties.IsFloatValue = false;
            this.spinChangeMinute.Properties.MaxValue = new decimal(new int[] { 1000, 0, 0, 0 });
            this.spinChangeMinute.Properties.MinValue = new decimal(new int[] { 1000, 0, 0, -2147483648 });
            this.spinChangeMinute.Location = new System.Drawing.Point(440, 474);
            this.spinChangeMinute.Name = "spinChangeMinute";
            this.spinChangeMinute.Size = new System.Drawing.Size(80, 20);
            this.spinChangeMinute.TabIndex = 28;
            // 
            // chkNearestBiggerDay
            // 
            this.chkNearestBiggerDay.Properties.Caption = "След. день";
            this.chkNearestBiggerDay.Location = new System.Drawing.Point(540, 474);
            this.chkNearestBiggerDay.Name = "chkNearestBiggerDay";
            this.chkNearestBiggerDay.Size = new System.Drawing.Size(110, 19);
            this.chkNearestBiggerDay.TabIndex = 29;
            // 
            // chkNearestBiggerHour
            // 
            this.chkNearestBiggerHour.Properties.Caption = "След. час";
            this.chkNearestBiggerHour.Location = new System.Drawing.Point(655, 474);
            this.chkNearestBiggerHour.Name = "chkNearestBiggerHour";
            this.chkNearestBiggerHour.Size = new System.Drawing.Size(110, 19);
            this.chkNearestBiggerHour.TabIndex = 30;
            // 
            // chkNearestBiggerMinute
            // 
            this.chkNearestBiggerMinute.Properties.Caption = "След. минута";
            this.chkNearestBiggerMinute.Location = new System.Drawing.Point(770, 474);
            this.chkNearestBiggerMinute.Name = "chkNearestBiggerMinute";
            this.chkNearestBiggerMinute.Size = new System.Drawing.Size(118, 19);
            this.chkNearestBiggerMinute.TabIndex = 31;
            // 
            // btnAddOption
            // 
            this.btnAddOption.Text = "Добавить поле";
            this.btnAddOption.Click += new System.EventHandler(this.btnAddOption_Click);
            this.btnAddOption.Location = new System.Drawing.Point(12, 506);
            this.btnAddOption.Name = "btnAddOption";
            this.btnAddOption.Size = new System.Drawing.Size(120, 27);
            this.btnAddOption.TabIndex = 32;
            // 
            // btnApplyOption
            // 
            this.btnApplyOption.Text = "Изменить поле";
            this.btnApplyOption.Click += new System.EventHandler(this.btnApplyOption_Click);
            this.btnApplyOption.Location = new System.Drawing.Point(138, 506);
            this.btnApplyOption.Name = "btnApplyOption";
            this.btnApplyOption.Size = new System.Drawing.Size(120, 27);
            this.btnApplyOption.TabIndex = 33;
            // 
            // btnRemoveOption
            // 
            this.btnRemoveOption.Text = "Удалить поле";
            this.btnRemoveOption.Click += new System.EventHandler(this.btnRemoveOption_Click);
            this.btnRemoveOption.Location = new System.Drawing.Point(264, 506);
            this.btnRemoveOption.Name = "btnRemoveOption";
            this.btnRemoveOption.Size = new System.Drawing.Size(120, 27);
            this.btnRemoveOption.TabIndex = 34;
            // 
            // btnSave
            // 
            this.btnSave.Text = "Сохранить";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.btnSave.Location = new System.Drawing.Point(682, 506);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(100, 27);
            this.btnSave.TabIndex = 35;
            // 
            // btnCancel
            // 
            this.btnCancel.Text = "Отмена";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(788, 506);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 27);
            this.btnCancel.TabIndex = 36;
            // 
            // Template
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(900, 545);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnRemoveOption);
            this.Controls.Add(this.btnApplyOption);
            this.Controls.Add(this.btnAddOption);
            this.Controls.Add(this.chkNearestBiggerMinute);
            this.Controls.Add(this.chkNearestBiggerHour);
            this.Controls.Add(this.chkNearestBiggerDay);
            this.Controls.Add(this.spinChangeMinute);
            this.Controls.Add(this.labelChangeMinute);
            this.Controls.Add(this.spinChangeHour);
            this.Controls.Add(this.labelChangeHour);
            this.Controls.Add(this.spinChangeDay);
            this.Controls.Add(this.labelChangeDay);
            this.Controls.Add(this.txtAvailableMinutes);
            this.Controls.Add(this.labelAvailableMinutes);
            this.Controls.Add(this.txtAvailableHours);
            this.Controls.Add(this.labelAvailableHours);
            this.Controls.Add(this.txtAvailableDays);
            this.Controls.Add(this.labelAvailableDays);
            this.Controls.Add(this.txtOptions);
            this.Controls.Add(this.labelOptions);
            this.Controls.Add(this.chkAllowChanges);
            this.Controls.Add(this.txtDateFormatString);
            this.Controls.Add(this.labelDateFormatString);
            this.Controls.Add(this.chkIsDate);
            this.Controls.Add(this.spinItemLength);
            this.Controls.Add(this.labelItemLength);
            this.Controls.Add(this.spinPosition);
            this.Controls.Add(this.labelPosition);
            this.Controls.Add(this.gridControl1);
            this.Controls.Add(this.templateRichTextBox);
            this.Controls.Add(this.labelTemplate);
            this.Controls.Add(this.txtFilenameToSaveMsg);
            this.Controls.Add(this.labelFilename);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.labelName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Template";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Шаблон";
            this.Load += new System.EventHandler(this.Template_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFilenameToSaveMsg.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinPosition.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinItemLength.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkIsDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDateFormatString.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAllowChanges.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOptions.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAvailableDays.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAvailableHours.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAvailableMinutes.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinChangeDay.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinChangeHour.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinChangeMinute.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkNearestBiggerDay.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkNearestBiggerHour.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkNearestBiggerMinute.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.LabelControl labelName;
        private DevExpress.XtraEditors.TextEdit txtName;
        private DevExpress.XtraEditors.LabelControl labelFilename;
        private DevExpress.XtraEditors.TextEdit txtFilenameToSaveMsg;
        private DevExpress.XtraEditors.LabelControl labelTemplate;
        private System.Windows.Forms.RichTextBox templateRichTextBox;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraEditors.LabelControl labelPosition;
        private DevExpress.XtraEditors.SpinEdit spinPosition;
        private DevExpress.XtraEditors.LabelControl labelItemLength;
        private DevExpress.XtraEditors.SpinEdit spinItemLength;
        private DevExpress.XtraEditors.CheckEdit chkIsDate;
        private DevExpress.XtraEditors.LabelControl labelDateFormatString;
        private DevExpress.XtraEditors.TextEdit txtDateFormatString;
        private DevExpress.XtraEditors.CheckEdit chkAllowChanges;
        private DevExpress.XtraEditors.LabelControl labelOptions;
        private DevExpress.XtraEditors.TextEdit txtOptions;
        private DevExpress.XtraEditors.LabelControl labelAvailableDays;
        private DevExpress.XtraEditors.TextEdit txtAvailableDays;
        private DevExpress.XtraEditors.LabelControl labelAvailableHours;
        private DevExpress.XtraEditors.TextEdit txtAvailableHours;
        private DevExpress.XtraEditors.LabelControl labelAvailableMinutes;
        private DevExpress.XtraEditors.TextEdit txtAvailableMinutes;
        private DevExpress.XtraEditors.LabelControl labelChangeDay;
        private DevExpress.XtraEditors.SpinEdit spinChangeDay;
        private DevExpress.XtraEditors.LabelControl labelChangeHour;
        private DevExpress.XtraEditors.SpinEdit spinChangeHour;
        private DevExpress.XtraEditors.LabelControl labelChangeMinute;
        private DevExpress.XtraEditors.SpinEdit spinChangeMinute;
        private DevExpress.XtraEditors.CheckEdit chkNearestBiggerDay;
        private DevExpress.XtraEditors.CheckEdit chkNearestBiggerHour;
        private DevExpress.XtraEditors.CheckEdit chkNearestBiggerMinute;
        private DevExpress.XtraEditors.SimpleButton btnAddOption;
        private DevExpress.XtraEditors.SimpleButton btnApplyOption;
        private DevExpress.XtraEditors.SimpleButton btnRemoveOption;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn colPosition;
        private DevExpress.XtraGrid.Columns.GridColumn colItemLength;
        private DevExpress.XtraGrid.Columns.GridColumn colIsDate;
        private DevExpress.XtraGrid.Columns.GridColumn colDateFormatString;
        private DevExpress.XtraGrid.Columns.GridColumn colDateTimeChange;
        private DevExpress.XtraGrid.Columns.GridColumn colNearestBiggerValues;
        private DevExpress.XtraGrid.Columns.GridColumn colAllowChanges;
    }
}
