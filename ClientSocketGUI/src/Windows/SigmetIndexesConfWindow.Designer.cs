namespace ClientSocketGUI.Windows
{
    partial class SigmetIndexesConfWindow
    {
        private void InitializeComponent()
        {
            this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colReplacedIndex = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colReplaceValue = new DevExpress.XtraGrid.Columns.GridColumn();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.txtName = new DevExpress.XtraEditors.TextEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.txtReplacedIndex = new DevExpress.XtraEditors.TextEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.txtReplaceValue = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReplacedIndex.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReplaceValue.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // colName
            // 
            this.colName.Caption = "Название";
            this.colName.FieldName = "Name";
            this.colName.Name = "colName";
            this.colName.Visible = true;
            this.colName.VisibleIndex = 0;
            this.colName.Width = 200;
            // 
            // colReplacedIndex
            // 
            this.colReplacedIndex.Caption = "Заменяемый индекс";
            this.colReplacedIndex.FieldName = "ReplacedIndex";
            this.colReplacedIndex.Name = "colReplacedIndex";
            this.colReplacedIndex.Visible = true;
            this.colReplacedIndex.VisibleIndex = 1;
            this.colReplacedIndex.Width = 150;
            // 
            // colReplaceValue
            // 
            this.colReplaceValue.Caption = "Замена";
            this.colReplaceValue.FieldName = "ReplaceValue";
            this.colReplaceValue.Name = "colReplaceValue";
            this.colReplaceValue.Visible = true;
            this.colReplaceValue.VisibleIndex = 2;
            this.colReplaceValue.Width = 150;
            // 
            // labelControl1
            // 
            this.labelControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelControl1.Location = new System.Drawing.Point(12, 285);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(130, 16);
            this.labelControl1.TabIndex = 1;
            this.labelControl1.Text = "Название:";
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
            this.labelControl2.Text = "Заменяемый индекс:";
            // 
            // txtReplacedIndex
            // 
            this.txtReplacedIndex.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtReplacedIndex.Location = new System.Drawing.Point(148, 308);
            this.txtReplacedIndex.Name = "txtReplacedIndex";
            this.txtReplacedIndex.Size = new System.Drawing.Size(600, 20);
            this.txtReplacedIndex.TabIndex = 4;
            this.txtReplacedIndex.TextChanged += new System.EventHandler(this.editor_TextChanged);
            // 
            // labelControl3
            // 
            this.labelControl3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelControl3.Location = new System.Drawing.Point(12, 337);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(130, 16);
            this.labelControl3.TabIndex = 5;
            this.labelControl3.Text = "Замена:";
            // 
            // txtReplaceValue
            // 
            this.txtReplaceValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtReplaceValue.Location = new System.Drawing.Point(148, 334);
            this.txtReplaceValue.Name = "txtReplaceValue";
            this.txtReplaceValue.Size = new System.Drawing.Size(600, 20);
            this.txtReplaceValue.TabIndex = 6;
            this.txtReplaceValue.TextChanged += new System.EventHandler(this.editor_TextChanged);
            // 
            // SigmetIndexesConfWindow
            // 
            this.ClientSize = new System.Drawing.Size(760, 407);
            this.Controls.Add(this.txtReplaceValue);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.txtReplacedIndex);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.labelControl1);
            this.InitializeListComponent(this.colName, this.colReplacedIndex, this.colReplaceValue);
            this.MinimumSize = new System.Drawing.Size(480, 297);
            this.Name = "SigmetIndexesConfWindow";
            this.Text = "Замены индексов SIGMET";
            ((System.ComponentModel.ISupportInitialize)(this.txtName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReplacedIndex.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReplaceValue.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraGrid.Columns.GridColumn colName;
        private DevExpress.XtraGrid.Columns.GridColumn colReplacedIndex;
        private DevExpress.XtraGrid.Columns.GridColumn colReplaceValue;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit txtName;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit txtReplacedIndex;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.TextEdit txtReplaceValue;
    }
}
