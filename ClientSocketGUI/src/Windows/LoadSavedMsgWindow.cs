/*
 * A modal dialog that lets the user choose which earlier message text to reuse. The constructor
 * binds the supplied list to a one-column grid and stores the unsent text. The Load handler shows
 * that text and uses it, along with the list, to enable buttons. Focusing a grid row records the
 * message in SelectedMsg and shows its full text. Each button carries a DialogResult of Yes, No or
 * Cancel, which the caller reads along with SelectedMsg and IsTimeUpdateRequired.
 */
using System;
using System.Collections.Generic;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace ClientSocketGUI.Windows
{
    public class LoadSavedMsgWindow : XtraForm
    {
        private readonly List<Meteo.Domain.Model.Msg> _activeMessages;
        /// <summary>
        /// Stays null until the grid's focused row changes, and afterwards holds the last focused
        /// message.
        /// </summary>
        public Meteo.Domain.Model.Msg SelectedMsg;

        private System.ComponentModel.IContainer components;
        private SimpleButton btnCancel;
        private SimpleButton btnUseLastSentMsg;
        private LabelControl labelControl1;
        private System.Windows.Forms.RichTextBox unsentMsgRichTextBox;
        private SimpleButton btnUseLastUnsentMsg;
        private LabelControl labelControl2;
        private SplitContainerControl splitContainerControl1;
        private DevExpress.XtraGrid.GridControl msgGridControl;
        private GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn msgTextGridColumn;
        private System.Windows.Forms.RichTextBox selectedMsgDetailRichTextBox;
        private CheckEdit chkUpdateTime;

        public LoadSavedMsgWindow(List<Meteo.Domain.Model.Msg> activeMessages, string unsentMsg)
        {
            InitializeComponent();
            labelControl1.Font = new System.Drawing.Font(labelControl1.Font.FontFamily, System.Drawing.SystemFonts.CaptionFont.Size);
            labelControl2.Font = new System.Drawing.Font(labelControl1.Font.FontFamily, System.Drawing.SystemFonts.CaptionFont.Size);
            Text = Utils.Constants.FormTitle;
            _activeMessages = activeMessages;
            // This value is read only in the Load handler, so a caller may still replace it after
            // construction and before showing the form.
            UnsentMessageText = unsentMsg;

            msgGridControl.DataSource = _activeMessages;
            // The column shows each message's TextWithoutSeparators property, not Text.
            msgTextGridColumn.FieldName = "TextWithoutSeparators";
        }

        public bool IsTimeUpdateRequired { get; set; }
        public string UnsentMessageText { get; set; }

        private void ConfirmWindow_Load(object sender, EventArgs e)
        {
            btnUseLastSentMsg.Enabled = _activeMessages.Count > 0;
            btnUseLastUnsentMsg.Enabled = !string.IsNullOrEmpty(UnsentMessageText);
            unsentMsgRichTextBox.Text = UnsentMessageText;
        }

        private void gridView1_FocusedRowObjectChanged(object sender, FocusedRowObjectChangedEventArgs e)
        {
            var selectedMsg = (Meteo.Domain.Model.Msg)e.Row;

            SelectedMsg = selectedMsg;

            // Collapses doubled carriage returns before display, so "A\r\r\nB" becomes "A\r\nB".
            var text = selectedMsg.Text.Replace("\r\r\n", "\r\n");
            selectedMsgDetailRichTextBox.Text = text;
        }

        private void splitContainerControl1_Panel1_Resize(object sender, EventArgs e)
        {
            // The grid sits 3 pixels down inside the panel, so 6 is taken off the height; a
            // 150-pixel panel gives a 144-pixel grid.
            msgGridControl.Height = splitContainerControl1.Panel1.Height - 6;
            msgGridControl.Width = splitContainerControl1.Panel1.Width;
        }

        private void splitContainerControl1_Panel2_Resize(object sender, EventArgs e)
        {
            selectedMsgDetailRichTextBox.Height = splitContainerControl1.Panel2.Height;
            selectedMsgDetailRichTextBox.Width = splitContainerControl1.Panel2.Width;
        }

        /// <summary>
        /// The caller sees this button's DialogResult of Yes; the handler only closes the form.
        /// </summary>
        private void btnUseLastSentMsg_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnUseLastUnsentMsg_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void chkUpdateTime_CheckedChanged(object sender, EventArgs e)
        {
            IsTimeUpdateRequired = chkUpdateTime.Checked;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Equal minimum and maximum sizes fix the form at one size, and every event handler above
        /// is wired here.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(LoadSavedMsgWindow));
            this.btnCancel = new SimpleButton();
            this.btnUseLastSentMsg = new SimpleButton();
            this.labelControl1 = new LabelControl();
            this.unsentMsgRichTextBox = new System.Windows.Forms.RichTextBox();
            this.btnUseLastUnsentMsg = new SimpleButton();
            this.labelControl2 = new LabelControl();
            this.splitContainerControl1 = new SplitContainerControl();
            this.msgGridControl = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new GridView();
            this.msgTextGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.selectedMsgDetailRichTextBox = new System.Windows.Forms.RichTextBox();
            this.chkUpdateTime = new CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            this.splitContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.msgGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkUpdateTime.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(14, 525);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(1082, 31);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Использовать шаблон";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnUseLastSentMsg
            // 
            this.btnUseLastSentMsg.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.btnUseLastSentMsg.Location = new System.Drawing.Point(14, 488);
            this.btnUseLastSentMsg.Name = "btnUseLastSentMsg";
            this.btnUseLastSentMsg.Size = new System.Drawing.Size(561, 31);
            this.btnUseLastSentMsg.TabIndex = 2;
            this.btnUseLastSentMsg.Text = "Использовать текст последнего действующего сообщения";
            this.btnUseLastSentMsg.Click += new System.EventHandler(this.btnUseLastSentMsg_Click);
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 8F);
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Location = new System.Drawing.Point(14, 12);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(189, 13);
            this.labelControl1.TabIndex = 4;
            this.labelControl1.Text = "Последнее действующее сообщение";
            // 
            // unsentMsgRichTextBox
            // 
            this.unsentMsgRichTextBox.Font = new System.Drawing.Font("Courier New", 12F);
            this.unsentMsgRichTextBox.Location = new System.Drawing.Point(589, 31);
            this.unsentMsgRichTextBox.Name = "unsentMsgRichTextBox";
            this.unsentMsgRichTextBox.ReadOnly = true;
            this.unsentMsgRichTextBox.Size = new System.Drawing.Size(507, 422);
            this.unsentMsgRichTextBox.TabIndex = 5;
            this.unsentMsgRichTextBox.Text = "";
            // 
            // btnUseLastUnsentMsg
            // 
            this.btnUseLastUnsentMsg.DialogResult = System.Windows.Forms.DialogResult.No;
            this.btnUseLastUnsentMsg.Location = new System.Drawing.Point(589, 488);
            this.btnUseLastUnsentMsg.Name = "btnUseLastUnsentMsg";
            this.btnUseLastUnsentMsg.Size = new System.Drawing.Size(507, 31);
            this.btnUseLastUnsentMsg.TabIndex = 6;
            this.btnUseLastUnsentMsg.Text = "Использовать текст последнего сохраненного сообщения";
            this.btnUseLastUnsentMsg.Click += new System.EventHandler(this.btnUseLastUnsentMsg_Click);
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = new System.Drawing.Font("Tahoma", 8F);
            this.labelControl2.Appearance.Options.UseFont = true;
            this.labelControl2.Location = new System.Drawing.Point(589, 12);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(171, 13);
            this.labelControl2.TabIndex = 7;
            this.labelControl2.Text = "Последнее сохраненное сообщение";
            // 
            // splitContainerControl1
            // 
            this.splitContainerControl1.FixedPanel = SplitFixedPanel.None;
            this.splitContainerControl1.Horizontal = false;
            this.splitContainerControl1.Location = new System.Drawing.Point(14, 31);
            this.splitContainerControl1.Name = "splitContainerControl1";
            this.splitContainerControl1.Panel1.Controls.Add(this.msgGridControl);
            this.splitContainerControl1.Panel1.Text = "Panel1";
            this.splitContainerControl1.Panel1.Resize += new System.EventHandler(this.splitContainerControl1_Panel1_Resize);
            this.splitContainerControl1.Panel2.Controls.Add(this.selectedMsgDetailRichTextBox);
            this.splitContainerControl1.Panel2.Text = "Panel2";
            this.splitContainerControl1.Panel2.Resize += new System.EventHandler(this.splitContainerControl1_Panel2_Resize);
            this.splitContainerControl1.Size = new System.Drawing.Size(561, 451);
            this.splitContainerControl1.SplitterPosition = 151;
            this.splitContainerControl1.TabIndex = 16;
            // 
            // msgGridControl
            // 
            this.msgGridControl.Location = new System.Drawing.Point(0, 3);
            this.msgGridControl.MainView = this.gridView1;
            this.msgGridControl.Name = "msgGridControl";
            this.msgGridControl.Size = new System.Drawing.Size(561, 141);
            this.msgGridControl.TabIndex = 12;
            this.msgGridControl.ViewCollection.AddRange(new BaseView[] { this.gridView1 });
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.msgTextGridColumn });
            this.gridView1.GridControl = this.msgGridControl;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.FocusedRowObjectChanged += new FocusedRowObjectChangedEventHandler(this.gridView1_FocusedRowObjectChanged);
            // 
            // msgTextGridColumn
            // 
            this.msgTextGridColumn.Caption = "Сообщение";
            this.msgTextGridColumn.Name = "msgTextGridColumn";
            this.msgTextGridColumn.OptionsColumn.AllowEdit = false;
            this.msgTextGridColumn.OptionsColumn.ReadOnly = true;
            this.msgTextGridColumn.Visible = true;
            this.msgTextGridColumn.VisibleIndex = 0;
            // 
            // selectedMsgDetailRichTextBox
            // 
            this.selectedMsgDetailRichTextBox.Font = new System.Drawing.Font("Tahoma", 11.25F);
            this.selectedMsgDetailRichTextBox.Location = new System.Drawing.Point(0, 3);
            this.selectedMsgDetailRichTextBox.Name = "selectedMsgDetailRichTextBox";
            this.selectedMsgDetailRichTextBox.ReadOnly = true;
            this.selectedMsgDetailRichTextBox.Size = new System.Drawing.Size(561, 289);
            this.selectedMsgDetailRichTextBox.TabIndex = 14;
            this.selectedMsgDetailRichTextBox.Text = "";
            // 
            // chkUpdateTime
            // 
            this.chkUpdateTime.Location = new System.Drawing.Point(589, 459);
            this.chkUpdateTime.Name = "chkUpdateTime";
            this.chkUpdateTime.Properties.Caption = "Обновить время в заголовке на текущее";
            this.chkUpdateTime.Size = new System.Drawing.Size(287, 19);
            this.chkUpdateTime.TabIndex = 17;
            this.chkUpdateTime.CheckedChanged += new System.EventHandler(this.chkUpdateTime_CheckedChanged);
            // 
            // LoadSavedMsgWindow
            // 
            this.AcceptButton = this.btnUseLastSentMsg;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(1108, 563);
            this.Controls.Add(this.chkUpdateTime);
            this.Controls.Add(this.splitContainerControl1);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.btnUseLastUnsentMsg);
            this.Controls.Add(this.unsentMsgRichTextBox);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.btnUseLastSentMsg);
            this.Controls.Add(this.btnCancel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximumSize = new System.Drawing.Size(1118, 595);
            this.MinimumSize = new System.Drawing.Size(1118, 595);
            this.Name = "LoadSavedMsgWindow";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.ConfirmWindow_Load);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.msgGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkUpdateTime.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
