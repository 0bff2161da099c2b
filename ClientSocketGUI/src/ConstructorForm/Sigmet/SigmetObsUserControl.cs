/*
 * A form piece that builds an observation phrase for insertion into text: "OBS", optionally
 * followed by " AT hhmmZ" taken from a time editor. The constructor lays out the controls and then
 * seeds the editor with the current UTC time. A check box disables the editor and drops the time
 * from the phrase. Caption and TextToInsert are recomputed on every read from the controls'
 * current state.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraLayout;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ClientSocketGUI.ConstructorForm.Sigmet
{
    public class SigmetObsUserControl : XtraUserControl, IConstructorForm
    {
        private IContainer components;
        private LayoutControl layoutControl1;
        private LayoutControlGroup layoutControlGroup1;
        private LabelControl PromptLabelControl;
        private LayoutControlGroup item0;
        private LayoutControlGroup item1;
        private LayoutControlItem layoutControlItem1;
        private CheckEdit DontUseObsTimeCheckEdit;
        private LayoutControlItem layoutControlItem3;
        private TimeEdit ObsTimeEdit;
        private LayoutControlItem layoutControlItem4;

        public SigmetObsUserControl()
        {
            InitializeComponent();
            // Must follow InitializeComponent: the editor is created there, and this replaces the
            // fixed designer value.
            InitDateTime();
        }

        private void InitDateTime()
        {
            // UtcNow fits the "Z" suffix that ObsTime appends.
            ObsTimeEdit.Time = DateTime.UtcNow;
        }

        public string Caption => "Наблюдение явления";

        /// <summary>
        /// Evaluated on each access, so it reflects whatever the check box and editor hold at that
        /// moment.
        /// </summary>
        public string TextToInsert => "OBS" + ObsTime;

        /// <summary>
        /// With the box checked this yields an empty string, so TextToInsert is just "OBS".
        /// Otherwise, with the edit showing 1250, it gives "OBS AT 1250Z".
        /// </summary>
        private string ObsTime => (DontUseObsTimeCheckEdit.Checked) ? string.Empty : " AT " + ObsTimeEdit.Text + "Z";

        private void DontUseObsTimeCheckEdit_CheckedChanged(object sender, EventArgs e)
        {
            // Only disables input; ObsTime skips the edit's text while checked.
            ObsTimeEdit.Enabled = !DontUseObsTimeCheckEdit.Checked;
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
        /// The "HHmm" mask means ObsTimeEdit.Text is four digits with no seconds, which ObsTime
        /// inserts as is.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl1 = new LayoutControl();
            this.ObsTimeEdit = new TimeEdit();
            this.DontUseObsTimeCheckEdit = new CheckEdit();
            this.PromptLabelControl = new LabelControl();
            this.layoutControlGroup1 = new LayoutControlGroup();
            this.item0 = new LayoutControlGroup();
            this.item1 = new LayoutControlGroup();
            this.layoutControlItem1 = new LayoutControlItem();
            this.layoutControlItem3 = new LayoutControlItem();
            this.layoutControlItem4 = new LayoutControlItem();
            ((ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((ISupportInitialize)(this.ObsTimeEdit.Properties)).BeginInit();
            ((ISupportInitialize)(this.DontUseObsTimeCheckEdit.Properties)).BeginInit();
            ((ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((ISupportInitialize)(this.item0)).BeginInit();
            ((ISupportInitialize)(this.item1)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.ObsTimeEdit);
            this.layoutControl1.Controls.Add(this.DontUseObsTimeCheckEdit);
            this.layoutControl1.Controls.Add(this.PromptLabelControl);
            this.layoutControl1.Dock = DockStyle.Fill;
            this.layoutControl1.Location = new Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new Size(500, 88);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // ObsTimeEdit
            // 
            this.ObsTimeEdit.EditValue = new DateTime(2020, 3, 27, 12, 50, 23, 0);
            this.ObsTimeEdit.Location = new Point(402, 32);
            this.ObsTimeEdit.Name = "ObsTimeEdit";
            this.ObsTimeEdit.Properties.Appearance.Font = new Font("Tahoma", 11.25F);
            this.ObsTimeEdit.Properties.Appearance.Options.UseFont = true;
            this.ObsTimeEdit.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Combo)});
            this.ObsTimeEdit.Properties.Mask.EditMask = "HHmm";
            this.ObsTimeEdit.Properties.Mask.MaskType = MaskType.DateTimeAdvancingCaret;
            this.ObsTimeEdit.Size = new Size(66, 24);
            this.ObsTimeEdit.StyleController = this.layoutControl1;
            this.ObsTimeEdit.TabIndex = 12;
            // 
            // DontUseObsTimeCheckEdit
            // 
            this.DontUseObsTimeCheckEdit.Location = new Point(243, 32);
            this.DontUseObsTimeCheckEdit.Name = "DontUseObsTimeCheckEdit";
            this.DontUseObsTimeCheckEdit.Properties.Appearance.Font = new Font("Tahoma", 11.25F);
            this.DontUseObsTimeCheckEdit.Properties.Appearance.Options.UseFont = true;
            this.DontUseObsTimeCheckEdit.Properties.Caption = "Не указывать";
            this.DontUseObsTimeCheckEdit.Size = new Size(155, 22);
            this.DontUseObsTimeCheckEdit.StyleController = this.layoutControl1;
            this.DontUseObsTimeCheckEdit.TabIndex = 11;
            this.DontUseObsTimeCheckEdit.CheckedChanged += new EventHandler(this.DontUseObsTimeCheckEdit_CheckedChanged);
            // 
            // PromptLabelControl
            // 
            this.PromptLabelControl.Appearance.Font = new Font("Tahoma", 11F);
            this.PromptLabelControl.Appearance.Options.UseFont = true;
            this.PromptLabelControl.Location = new Point(32, 32);
            this.PromptLabelControl.Name = "NumberOfbulletinLabelControl";
            this.PromptLabelControl.Size = new Size(207, 24);
            this.PromptLabelControl.StyleController = this.layoutControl1;
            this.PromptLabelControl.TabIndex = 4;
            this.PromptLabelControl.Text = "Время наблюдения:";
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] {
                this.item0});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new Size(500, 88);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // item0
            // 
            this.item0.CustomizationFormText = "Root";
            this.item0.EnableIndentsWithoutBorders = DefaultBoolean.True;
            this.item0.GroupBordersVisible = false;
            this.item0.Items.AddRange(new BaseLayoutItem[] {
                this.item1});
            this.item0.Location = new Point(0, 0);
            this.item0.Name = "item0";
            this.item0.Size = new Size(480, 68);
            this.item0.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.item0.TextVisible = false;
            // 
            // item1
            // 
            this.item1.CustomizationFormText = "Root";
            this.item1.EnableIndentsWithoutBorders = DefaultBoolean.True;
            this.item1.GroupBordersVisible = false;
            this.item1.Items.AddRange(new BaseLayoutItem[] {
                this.layoutControlItem1,
                this.layoutControlItem3,
                this.layoutControlItem4});
            this.item1.Location = new Point(0, 0);
            this.item1.Name = "item1";
            this.item1.Size = new Size(460, 48);
            this.item1.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.item1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.PromptLabelControl;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new Point(0, 0);
            this.layoutControlItem1.MinSize = new Size(149, 22);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new Size(211, 28);
            this.layoutControlItem1.SizeConstraintsType = SizeConstraintsType.Custom;
            this.layoutControlItem1.TextSize = new Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.DontUseObsTimeCheckEdit;
            this.layoutControlItem3.Location = new Point(211, 0);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new Size(159, 28);
            this.layoutControlItem3.TextSize = new Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.ObsTimeEdit;
            this.layoutControlItem4.Location = new Point(370, 0);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new Size(70, 28);
            this.layoutControlItem4.TextSize = new Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // SigmetObsUserControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "SigmetObsUserControl";
            this.Size = new Size(500, 88);
            ((ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((ISupportInitialize)(this.ObsTimeEdit.Properties)).EndInit();
            ((ISupportInitialize)(this.DontUseObsTimeCheckEdit.Properties)).EndInit();
            ((ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((ISupportInitialize)(this.item0)).EndInit();
            ((ISupportInitialize)(this.item1)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem4)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
