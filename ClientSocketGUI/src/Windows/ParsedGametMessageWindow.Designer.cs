namespace ClientSocketGUI.Windows
{
    partial class ParsedGametMessageWindow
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
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.originalTextBox = new System.Windows.Forms.RichTextBox();
            this.parsedTextBox = new System.Windows.Forms.RichTextBox();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(12, 12);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(300, 16);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "Исходное сообщение";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(12, 232);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(300, 16);
            this.labelControl2.TabIndex = 2;
            this.labelControl2.Text = "Расшифровка";
            // 
            // originalTextBox
            // 
            this.originalTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.originalTextBox.Font = new System.Drawing.Font("Courier New", 11F);
            this.originalTextBox.Location = new System.Drawing.Point(12, 32);
            this.originalTextBox.Name = "originalTextBox";
            this.originalTextBox.ReadOnly = true;
            this.originalTextBox.Size = new System.Drawing.Size(776, 190);
            this.originalTextBox.TabIndex = 1;
            this.originalTextBox.Text = "";
            // 
            // parsedTextBox
            // 
            this.parsedTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.parsedTextBox.Font = new System.Drawing.Font("Tahoma", 11F);
            this.parsedTextBox.Location = new System.Drawing.Point(12, 252);
            this.parsedTextBox.Name = "parsedTextBox";
            this.parsedTextBox.ReadOnly = true;
            this.parsedTextBox.Size = new System.Drawing.Size(776, 300);
            this.parsedTextBox.TabIndex = 3;
            this.parsedTextBox.Text = "";
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(688, 562);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(100, 27);
            this.btnClose.TabIndex = 4;
            this.btnClose.Text = "Закрыть";
            // 
            // ParsedGametMessageWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.parsedTextBox);
            this.Controls.Add(this.originalTextBox);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.labelControl1);
            this.Name = "ParsedGametMessageWindow";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Разбор сообщения GAMET";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private System.Windows.Forms.RichTextBox originalTextBox;
        private System.Windows.Forms.RichTextBox parsedTextBox;
        private DevExpress.XtraEditors.SimpleButton btnClose;
    }
}
