namespace ClientSocketGUI.Windows
{
    partial class AirepIndexesGridWindow
    {
        private void InitializeComponent()
        {
            this.colId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIcaoCodes = new DevExpress.XtraGrid.Columns.GridColumn();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.txtName = new DevExpress.XtraEditors.TextEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.txtIcaoCodes = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIcaoCodes.Properties)).BeginInit();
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
            this.colName.Caption = "Заголовок";
            this.colName.FieldName = "Name";
            this.colName.Name = "colName";
            this.colName.Visible = true;
            this.colName.VisibleIndex = 1;
            this.colName.Width = 200;
            // 
            // colIcaoCodes
            // 
            this.colIcaoCodes.Caption = "Индексы ИКАО";
            this.colIcaoCodes.FieldName = "IcaoCodesStr";
            this.colIcaoCodes.Name = "colIcaoCodes";
            this.colIcaoCodes.Visible = true;
            this.colIcaoCodes.VisibleIndex = 2;
            this.colIcaoCodes.Width = 350;
            // 
            // labelControl1
            // 
            this.labelControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelControl1.Location = new System.Drawing.Point(12, 285);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(130, 16);
            this.labelControl1.TabIndex = 1;
            this.labelControl1.Text = "Заголовок:";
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
            this.labelControl2.Text = "Индексы ИКАО:";
            // 
            // txtIcaoCodes
            // 
            this.txtIcaoCodes.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtIcaoCodes.Location = new System.Drawing.Point(148, 308);
            this.txtIcaoCodes.Name = "txtIcaoCodes";
            this.txtIcaoCodes.Size = new System.Drawing.Size(600, 20);
            this.txtIcaoCodes.TabIndex = 4;
            this.txtIcaoCodes.TextChanged += new System.EventHandler(this.editor_TextChanged);
            // 
            // AirepIndexesGridWindow
            // 
            this.ClientSize = new System.Drawing.Size(760, 381);
            this.Controls.Add(this.txtIcaoCodes);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.labelControl1);
            this.InitializeListComponent(this.colId, this.colName, this.colIcaoCodes);
            this.MinimumSize = new System.Drawing.Size(480, 271);
            this.Name = "AirepIndexesGridWindow";
            this.Text = "Замены индексов AIREP";
            ((System.ComponentModel.ISupportInitialize)(this.txtName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIcaoCodes.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraGrid.Columns.GridColumn colId;
        private DevExpress.XtraGrid.Columns.GridColumn colName;
        private DevExpress.XtraGrid.Columns.GridColumn colIcaoCodes;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit txtName;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit txtIcaoCodes;
    }
}
