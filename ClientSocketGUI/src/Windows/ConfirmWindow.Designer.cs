namespace ClientSocketGUI.Windows
{
    partial class ConfirmWindow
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
            this.labelMessage = new DevExpress.XtraEditors.LabelControl();
            this.labelDuplicate = new DevExpress.XtraEditors.LabelControl();
            this.labelWarning = new DevExpress.XtraEditors.LabelControl();
            this.msgRichTextBox = new System.Windows.Forms.RichTextBox();
            this.duplicateRichTextBox = new System.Windows.Forms.RichTextBox();
            this.chkPrintOnBlank = new DevExpress.XtraEditors.CheckEdit();
            this.btnSend = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.chkPrintOnBlank.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelMessage
            // 
            this.labelMessage.Location = new System.Drawing.Point(14, 12);
            this.labelMessage.Name = "labelMessage";
            this.labelMessage.Size = new System.Drawing.Size(400, 16);
            this.labelMessage.TabIndex = 0;
            this.labelMessage.Text = "Отправить сообщение?";
            // 
            // labelDuplicate
            // 
            this.labelDuplicate.ForeColor = System.Drawing.Color.Firebrick;
            this.labelDuplicate.Location = new System.Drawing.Point(589, 12);
            this.labelDuplicate.Name = "labelDuplicate";
            this.labelDuplicate.Size = new System.Drawing.Size(507, 16);
            this.labelDuplicate.TabIndex = 1;
            this.labelDuplicate.Text = "Такое сообщение уже есть в архиве:";
            // 
            // labelWarning
            // 
            this.labelWarning.ForeColor = System.Drawing.Color.Firebrick;
            this.labelWarning.Location = new System.Drawing.Point(14, 459);
            this.labelWarning.Name = "labelWarning";
            this.labelWarning.Size = new System.Drawing.Size(1082, 16);
            this.labelWarning.TabIndex = 4;
            // 
            // msgRichTextBox
            // 
            this.msgRichTextBox.Font = new System.Drawing.Font("Courier New", 12F);
            this.msgRichTextBox.Location = new System.Drawing.Point(14, 31);
            this.msgRichTextBox.Name = "msgRichTextBox";
            this.msgRichTextBox.ReadOnly = true;
            this.msgRichTextBox.Size = new System.Drawing.Size(561, 422);
            this.msgRichTextBox.TabIndex = 2;
            this.msgRichTextBox.Text = "";
            // 
            // duplicateRichTextBox
            // 
            this.duplicateRichTextBox.Font = new System.Drawing.Font("Courier New", 12F);
            this.duplicateRichTextBox.Location = new System.Drawing.Point(589, 31);
            this.duplicateRichTextBox.Name = "duplicateRichTextBox";
            this.duplicateRichTextBox.ReadOnly = true;
            this.duplicateRichTextBox.Size = new System.Drawing.Size(507, 422);
            this.duplicateRichTextBox.TabIndex = 3;
            this.duplicateRichTextBox.Text = "";
            // 
            // chkPrintOnBlank
            // 
            this.chkPrintOnBlank.Location = new System.Drawing.Point(14, 481);
            this.chkPrintOnBlank.Name = "chkPrintOnBlank";
            this.chkPrintOnBlank.Properties.Caption = "Напечатать на бланке";
            this.chkPrintOnBlank.Size = new System.Drawing.Size(287, 19);
            this.chkPrintOnBlank.TabIndex = 5;
            // 
            // btnSend
            // 
            this.btnSend.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnSend.Location = new System.Drawing.Point(14, 510);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new System.Drawing.Size(561, 31);
            this.btnSend.TabIndex = 6;
            this.btnSend.Text = "Отправить";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(589, 510);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(507, 31);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "Отмена";
            // 
            // ConfirmWindow
            // 
            this.AcceptButton = this.btnSend;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(1108, 553);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSend);
            this.Controls.Add(this.chkPrintOnBlank);
            this.Controls.Add(this.duplicateRichTextBox);
            this.Controls.Add(this.msgRichTextBox);
            this.Controls.Add(this.labelWarning);
            this.Controls.Add(this.labelDuplicate);
            this.Controls.Add(this.labelMessage);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConfirmWindow";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            ((System.ComponentModel.ISupportInitialize)(this.chkPrintOnBlank.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.LabelControl labelMessage;
        private DevExpress.XtraEditors.LabelControl labelDuplicate;
        private DevExpress.XtraEditors.LabelControl labelWarning;
        private System.Windows.Forms.RichTextBox msgRichTextBox;
        private System.Windows.Forms.RichTextBox duplicateRichTextBox;
        private DevExpress.XtraEditors.CheckEdit chkPrintOnBlank;
        private DevExpress.XtraEditors.SimpleButton btnSend;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
    }
}
