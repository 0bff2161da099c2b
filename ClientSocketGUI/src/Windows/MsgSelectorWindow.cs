/*
 * Shows a list of meteorological messages in a grid with the full text of the focused one below
 * it, and lets the user pick one. The constructor binds the list to the grid and builds the window
 * caption from the report kind and MsgType. Each change of the focused row refreshes SelectedMsg,
 * the detail text and AmdActualMark together. "Выбрать" sets MsgSelectByUser and closes the
 * window, while "Отмена" only closes it. Callers read the public fields once the window has
 * closed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AbstractParser.Enums;
using Meteo.Domain.Model;

namespace ClientSocketGUI.Windows
{
    public class MsgSelectorWindow : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// The caller's list object itself becomes the grid's DataSource, so the grid rows are its
        /// items.
        /// </summary>
        public readonly List<Msg> _msgList;

        /// <summary>
        /// Not shown in the grid; it is read only when AmdActualMark is computed for the focused
        /// row.
        /// </summary>
        private readonly List<Msg> _notProcessedMsgList;

        public readonly MeteoType _meteoType;

        /// <summary>
        /// Holds the focused grid row, or null when no row is focused.
        /// </summary>
        public Msg SelectedMsg;
        public readonly string MsgType; //Тип сообщения: COR|AMD или RRx, XXXX, SAMD, WSNT01, LOWW_AIRMET....
        /// <summary>
        /// Recomputed on each focus change and null when no row is focused.
        /// </summary>
        public string AmdActualMark; //Действующая метка AMD сообщения.
        public string TemplateMsg;
        /// <summary>
        /// False unless "Выбрать" is clicked while a row is focused.
        /// </summary>
        public bool MsgSelectByUser;

        private IContainer components;
        private DevExpress.XtraEditors.SimpleButton btnAdd;
        private DevExpress.XtraEditors.SimpleButton btnClose;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraGrid.GridControl msgGridControl;
        private DevExpress.XtraGrid.Columns.GridColumn msgTextGridColumn;
        private RichTextBox selectedMsgDetailRichTextBox;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;

        public MsgSelectorWindow(List<Msg> msgList, List<Msg> notProcessedMsgList, string msgType, MeteoType meteoType, string templateMsg)
        {
            // Must run before the assignments below, because it creates the grid, the column and
            // the caption text they use.
            InitializeComponent();

            _msgList = msgList;
            _notProcessedMsgList = notProcessedMsgList;
            _meteoType = meteoType;
            TemplateMsg = templateMsg;
            MsgType = msgType;

            msgGridControl.DataSource = _msgList;
            // The column binds to a Msg property by name, so renaming that property leaves the
            // column empty.
            msgTextGridColumn.FieldName = "TextWithoutSeparators";
            // InitializeComponent sets the base caption, so it must run first. The report kind is
            // appended before the action, and the version comes last.
            SetWindowCaptionMsgMeteoType();
            SetWindowCaptionMsgCorType();

            // Example: METAR type with MsgType "METAR COR" gives "Выбор сообщения METAR для
            // исправления (version)". The base text comes from InitializeComponent, " METAR" from
            // the report kind, and the action from the COR check.
            Text = $"{Text} ({Utils.Constants.CurrentVersion})";
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Only "Выбрать" sets this flag. SelectedMsg can be set even when the window was
            // cancelled, so callers should check MsgSelectByUser. With no row focused there is
            // nothing to choose.
            if (SelectedMsg == null)
                return;
            MsgSelectByUser = true;
            Close();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Leaves MsgSelectByUser false, so the caller can tell a cancel apart from a choice.
            Close();
        }

        private void gridView1_FocusedRowObjectChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowObjectChangedEventArgs e)
        {
            // The selection, the detail text and AmdActualMark are refreshed together on every
            // focus change, so they always describe the same row.
            SelectedMsg = (Msg)e.Row;
            // A null row happens when the list is empty or the focus leaves all rows. Clearing
            // both values keeps a stale mark from outliving its row.
            if (SelectedMsg == null)
            {
                selectedMsgDetailRichTextBox.Text = "";
                AmdActualMark = null;
                return;
            }

            // Only the displayed copy has "\r\r\n" reduced to "\r\n". SelectedMsg.Text keeps its
            // stored line ends.
            var msgView = SelectedMsg.Text.Replace("\r\r\n", "\r\n");
            selectedMsgDetailRichTextBox.Text = msgView;

            // The mark is worked out against the not-processed list, not the list shown in the
            // grid.
            AmdActualMark = Utils.DatabaseQueryHandler.GetAmdActualMark(_notProcessedMsgList, SelectedMsg);
        }

        private void SetWindowCaptionMsgMeteoType()
        {
            // Report kinds not listed here add nothing to the caption.
            switch (_meteoType)
            {
                case MeteoType.METAR:
                    // "METAR" is checked before "SPECI". If MsgType holds neither, no kind is
                    // added.
                    if (MsgType.Contains("METAR"))
                    {
                        Text += " METAR";
                        break;
                    }
                    if (MsgType.Contains("SPECI"))
                    {
                        Text += " SPECI";
                        break;
                    }
                    break;
                case MeteoType.TAF:
                    Text += " TAF";
                    break;
                case MeteoType.SIGMET:
                    Text += " SIGMET";
                    break;
                case MeteoType.AIRMET:
                    Text += " AIRMET";
                    break;
                case MeteoType.GAMET:
                    Text += " GAMET";
                    break;
                case MeteoType.AIREP:
                    Text += " AIREP";
                    break;
                case MeteoType.AD_WRNG:
                    Text += " AD WRNG";
                    break;
                case MeteoType.WS_WRNG:
                    Text += " WS WRNG";
                    break;
            }
        }

        private void SetWindowCaptionMsgCorType()
        {
            // The checks are independent, so several action words can be appended, or none.
            // Contains is case-sensitive.
            if (MsgType.Contains("COR"))
                Text += " для исправления";

            // Example: MsgType "RRA" has none of the three words, so no action is appended.
            if (MsgType.Contains("AMD"))
                Text += " для корректировки";

            if (MsgType.Contains("CNL"))
                Text += " для отмены";
        }

        /// <summary>
        /// Neither the grid nor the text box has Dock set, so these two handlers resize them by
        /// hand to follow their panels whenever the splitter or the window moves.
        /// </summary>
        private void splitContainerControl1_Panel1_Resize(object sender, EventArgs e)
        {
            // The grid stays 4 px shorter than its panel.
            msgGridControl.Height = splitContainerControl1.Panel1.Height - 4;
            msgGridControl.Width = splitContainerControl1.Panel1.Width;
        }

        private void splitContainerControl1_Panel2_Resize(object sender, EventArgs e)
        {
            // The text box fills its whole panel, unlike the grid.
            selectedMsgDetailRichTextBox.Height = splitContainerControl1.Panel2.Height;
            selectedMsgDetailRichTextBox.Width = splitContainerControl1.Panel2.Width;
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the container only for an explicit dispose, not from the finalizer path.
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>
        /// Each BeginInit and SuspendLayout call at the start is paired with an EndInit or
        /// ResumeLayout at the end, so layout is worked out once after every property is set. The
        /// Resize and FocusedRowObjectChanged handlers are hooked up here, and btnAdd is the
        /// AcceptButton, so Enter triggers a choice.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(MsgSelectorWindow));
            layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            msgGridControl = new DevExpress.XtraGrid.GridControl();
            gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            msgTextGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            selectedMsgDetailRichTextBox = new RichTextBox();
            btnClose = new DevExpress.XtraEditors.SimpleButton();
            btnAdd = new DevExpress.XtraEditors.SimpleButton();
            layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            ((ISupportInitialize)layoutControl1).BeginInit();
            layoutControl1.SuspendLayout();
            ((ISupportInitialize)splitContainerControl1).BeginInit();
            splitContainerControl1.SuspendLayout();
            ((ISupportInitialize)msgGridControl).BeginInit();
            ((ISupportInitialize)gridView1).BeginInit();
            ((ISupportInitialize)layoutControlGroup1).BeginInit();
            ((ISupportInitialize)layoutControlItem2).BeginInit();
            ((ISupportInitialize)layoutControlItem1).BeginInit();
            ((ISupportInitialize)layoutControlItem5).BeginInit();
            SuspendLayout();

            // layoutControl1
            layoutControl1.Controls.Add(splitContainerControl1);
            layoutControl1.Controls.Add(btnClose);
            layoutControl1.Controls.Add(btnAdd);
            layoutControl1.Dock = DockStyle.Fill;
            layoutControl1.Location = new Point(0, 0);
            layoutControl1.Name = "layoutControl1";
            layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new Rectangle(806, 213, 650, 400);
            layoutControl1.Root = layoutControlGroup1;
            layoutControl1.Size = new Size(754, 425);
            layoutControl1.TabIndex = 4;
            layoutControl1.Text = "layoutControl1";

            // splitContainerControl1
            splitContainerControl1.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.None;
            splitContainerControl1.Horizontal = false;
            splitContainerControl1.Location = new Point(12, 12);
            splitContainerControl1.Name = "splitContainerControl1";
            splitContainerControl1.Panel1.Controls.Add(msgGridControl);
            splitContainerControl1.Panel1.Text = "Panel1";
            splitContainerControl1.Panel1.Resize += splitContainerControl1_Panel1_Resize;
            splitContainerControl1.Panel2.Controls.Add(selectedMsgDetailRichTextBox);
            splitContainerControl1.Panel2.Text = "Panel2";
            splitContainerControl1.Panel2.Resize += splitContainerControl1_Panel2_Resize;
            splitContainerControl1.Size = new Size(730, 366);
            splitContainerControl1.SplitterPosition = 200;
            splitContainerControl1.TabIndex = 15;

            // msgGridControl
            msgGridControl.Location = new Point(0, 0);
            msgGridControl.MainView = gridView1;
            msgGridControl.Name = "msgGridControl";
            msgGridControl.Size = new Size(730, 193);
            msgGridControl.TabIndex = 12;
            msgGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView1 });

            // gridView1
            gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { msgTextGridColumn });
            gridView1.GridControl = msgGridControl;
            gridView1.Name = "gridView1";
            gridView1.OptionsView.ShowGroupPanel = false;
            gridView1.FocusedRowObjectChanged += gridView1_FocusedRowObjectChanged;

            // msgTextGridColumn
            msgTextGridColumn.Caption = "Сообщение";
            msgTextGridColumn.Name = "msgTextGridColumn";
            msgTextGridColumn.OptionsColumn.AllowEdit = false;
            msgTextGridColumn.OptionsColumn.ReadOnly = true;
            msgTextGridColumn.Visible = true;
            msgTextGridColumn.VisibleIndex = 0;

            // selectedMsgDetailRichTextBox
            selectedMsgDetailRichTextBox.Font = new Font("Tahoma", 11.25f);
            selectedMsgDetailRichTextBox.Location = new Point(0, 4);
            selectedMsgDetailRichTextBox.Name = "selectedMsgDetailRichTextBox";
            selectedMsgDetailRichTextBox.ReadOnly = true;
            selectedMsgDetailRichTextBox.Size = new Size(730, 154);
            selectedMsgDetailRichTextBox.TabIndex = 14;
            selectedMsgDetailRichTextBox.Text = "";

            // btnClose
            btnClose.Location = new Point(383, 382);
            btnClose.Name = "btnClose";
            btnClose.Size = new Size(359, 31);
            btnClose.StyleController = layoutControl1;
            btnClose.TabIndex = 13;
            btnClose.Text = "Отмена";
            btnClose.Click += btnClose_Click;

            // btnAdd
            btnAdd.DialogResult = DialogResult.OK;
            btnAdd.Location = new Point(12, 382);
            btnAdd.Name = "btnAdd";
            btnAdd.Size = new Size(367, 31);
            btnAdd.StyleController = layoutControl1;
            btnAdd.TabIndex = 2;
            btnAdd.Text = "Выбрать";
            btnAdd.Click += btnAdd_Click;

            // layoutControlGroup1
            layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            layoutControlGroup1.GroupBordersVisible = false;
            layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem2, layoutControlItem1, layoutControlItem5 });
            layoutControlGroup1.Name = "Root";
            layoutControlGroup1.Size = new Size(754, 425);
            layoutControlGroup1.TextVisible = false;

            // layoutControlItem2
            layoutControlItem2.Control = btnAdd;
            layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            layoutControlItem2.Location = new Point(0, 370);
            layoutControlItem2.MinSize = new Size(57, 26);
            layoutControlItem2.Name = "layoutControlItem2";
            layoutControlItem2.Size = new Size(371, 35);
            layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem2.TextSize = new Size(0, 0);
            layoutControlItem2.TextVisible = false;

            // layoutControlItem1
            layoutControlItem1.Control = btnClose;
            layoutControlItem1.Location = new Point(371, 370);
            layoutControlItem1.MinSize = new Size(51, 26);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.Size = new Size(363, 35);
            layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem1.TextSize = new Size(0, 0);
            layoutControlItem1.TextVisible = false;

            // layoutControlItem5
            layoutControlItem5.Control = splitContainerControl1;
            layoutControlItem5.Location = new Point(0, 0);
            layoutControlItem5.Name = "layoutControlItem5";
            layoutControlItem5.Size = new Size(734, 370);
            layoutControlItem5.TextSize = new Size(0, 0);
            layoutControlItem5.TextVisible = false;

            // MsgSelectorWindow
            AcceptButton = btnAdd;
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(754, 425);
            Controls.Add(layoutControl1);
            Icon = (Icon)resources.GetObject("$this.Icon");
            Name = "MsgSelectorWindow";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Выбор сообщения";

            ((ISupportInitialize)layoutControl1).EndInit();
            layoutControl1.ResumeLayout(false);
            ((ISupportInitialize)splitContainerControl1).EndInit();
            splitContainerControl1.ResumeLayout(false);
            ((ISupportInitialize)msgGridControl).EndInit();
            ((ISupportInitialize)gridView1).EndInit();
            ((ISupportInitialize)layoutControlGroup1).EndInit();
            ((ISupportInitialize)layoutControlItem2).EndInit();
            ((ISupportInitialize)layoutControlItem1).EndInit();
            ((ISupportInitialize)layoutControlItem5).EndInit();
            ResumeLayout(false);
        }
    }
}
