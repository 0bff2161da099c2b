namespace ClientSocketGUI.Windows
{
    partial class GametIndexesGridWindow
    {
        private void InitializeComponent()
        {
            this.colId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFirName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGametHeaders = new DevExpress.XtraGrid.Columns.GridColumn();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.txtName = new DevExpress.XtraEditors.TextEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.txtFirName = new DevExpress.XtraEditors.TextEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.txtGametHeaders = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFirName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGametHeaders.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // colId
            // 
            this.colId.Caption = "Код";
            this.colId.FieldName = "Id";
            this.colId.Name = "colId";
            this.colId.Visible = true;
            this.colId.VisibleIndex = 0;
            this.colId.Width = 50;
            // 
            // colName
            // 
            this.colName.Caption = "Район";
            this.colName.FieldName = "Name";
            this.colName.Name = "colName";
            this.colName.Visible = true;
            this.colName.VisibleIndex = 1;
            this.colName.Width = 200;
            // 
            // colFirName
            // 
            this.colFirName.Caption = "РПИ";
            this.colFirName.FieldName = "FirName";
            this.colFirName.Name = "colFirName";
            this.colFirName.Visible = true;
            this.colFirName.VisibleIndex = 2;
            this.colFirName.Width = 80;
            // 
            // colGametHeaders
            // 
            this.colGametHeaders.Caption = "Заголовки";
            this.colGametHeaders.FieldName = "DisplayHeaders";
            this.colGametHeaders.Name = "colGametHeaders";
            this.colGametHeaders.Visible = true;
            this.colGametHeaders.VisibleIndex = 3;
            this.colGametHeaders.Width = 250;
            // 
            // labelControl1
            // 
            this.labelControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelControl1.Location = new System.Drawing.Point(12, 285);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(130, 16);
            this.labelControl1.TabIndex = 1;
            this.labelControl1.Text = "Район:";
            // 
            // txtName
            // 
            this.txtName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtName.Location = new System.Drawing.Point(148, 282);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(600, 20);
            this.txtName.TabIndex = 2;
            this.txtName.TextChanged += new System.EventHandler(this.editor_TextChanged);
            // 
            // labelControl2
            // 
            this.labelControl2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelControl2.Location = new System.Drawing.Point(12, 311);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(130, 16);
            this.labelControl2.TabIndex = 3;
            this.labelControl2.Text = "РПИ:";
            // 
            // txtFirName
            // 
            this.txtFirName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFirName.Location = new System.Drawing.Point(148, 308);
            this.txtFirName.Name = "txtFirName";
            this.txtFirName.Size = new System.Drawing.Size(600, 20);
            this.txtFirName.TabIndex = 4;
            this.txtFirName.TextChanged += new System.EventHandler(this.editor_TextChanged);
            // 
            // labelControl3
            // 
            this.labelControl3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelControl3.Location = new System.Drawing.Point(12, 337);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(130, 16);
            this.labelControl3.TabIndex = 5;
            this.labelControl3.Text = "Заголовки (через ;):";
            // 
            // txtGametHeaders
            // 
            this.txtGametHeaders.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtGametHeaders.Location = new System.Drawing.Point(148, 334);
            this.txtGametHeaders.Name = "txtGametHeaders";
            this.txtGametHeaders.Size = new System.Drawing.Size(600, 20);
            this.txtGametHeaders.TabIndex = 6;
            this.txtGametHeaders.TextChanged += new System.EventHandler(this.editor_TextChanged);
            // 
            // GametIndexesGridWindow
            // 
            this.ClientSize = new System.Drawing.Size(760, 407);
            this.Controls.Add(this.txtGametHeaders);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.txtFirName);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.labelControl1);
            this.InitializeListComponent(this.colId, this.colName, this.colFirName, this.colGametHeaders);
            this.MinimumSize = new System.Drawing.Size(480, 297);
            this.Name = "GametIndexesGridWindow";
            this.Text = "Районы GAMET";
            ((System.ComponentModel.ISupportInitialize)(this.txtName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFirName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGametHeaders.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraGrid.Columns.GridColumn colId;
        private DevExpress.XtraGrid.Columns.GridColumn colName;
        private DevExpress.XtraGrid.Columns.GridColumn colFirName;
        private DevExpress.XtraGrid.Columns.GridColumn colGametHeaders;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit txtName;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit txtFirName;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.TextEdit txtGametHeaders;
    }
}
