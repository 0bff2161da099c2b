/*
 * Provides a DevExpress panel for entering the air temperature and the dew point as two-digit
 * values from 0 to 99, each with an "M" check box that marks it negative. The two readings are
 * combined into one slash-separated string through TextToInsert, with Caption as the panel's
 * title.
 */
namespace ClientSocketGUI.ConstructorForm.Metar
{
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraLayout;
    using System.ComponentModel;
    using System.Windows.Forms;

    public class MetarTemperatureUserControl : XtraUserControl, IConstructorForm
    {
        private IContainer components = null;
        private SpinEdit airTempSpinEdit;
        private CheckEdit AirTempNegativeCheckEdit;
        private CheckEdit dewPointTempNegativeCheckEdit;
        private SpinEdit dewPointTempSpinEdit;
        private LabelControl labelControl1;
        private LayoutControl layoutControl1;
        private LayoutControlGroup layoutControlGroup1;
        private LayoutControlItem layoutControlItem1;
        private LayoutControlItem layoutControlItem2;
        private LayoutControlItem layoutControlItem3;
        private LayoutControlItem layoutControlItem4;
        private LayoutControlItem layoutControlItem5;
        private LayoutControlItem layoutControlItem6;
        private LabelControl PressureLabelControl;
        private LayoutControlGroup Root;

        public MetarTemperatureUserControl()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Selects the whole value on click so that typing replaces both digits instead of
        /// inserting beside them.
        /// </summary>
        private void airTempSpinEdit_MouseUp(object sender, MouseEventArgs e)
        {
            (sender as SpinEdit)?.SelectAll();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void dewPointTempSpinEdit_MouseUp(object sender, MouseEventArgs e)
        {
            (sender as SpinEdit)?.SelectAll();
        }

        /// <summary>
        /// Both spin edits use the "00" mask as their display format, so a value of 5 reads as
        /// "05".
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl1 = new LayoutControl();
            this.dewPointTempNegativeCheckEdit = new CheckEdit();
            this.AirTempNegativeCheckEdit = new CheckEdit();
            this.dewPointTempSpinEdit = new SpinEdit();
            this.labelControl1 = new LabelControl();
            this.airTempSpinEdit = new SpinEdit();
            this.PressureLabelControl = new LabelControl();
            this.layoutControlGroup1 = new LayoutControlGroup();
            this.Root = new LayoutControlGroup();
            this.layoutControlItem2 = new LayoutControlItem();
            this.layoutControlItem1 = new LayoutControlItem();
            this.layoutControlItem3 = new LayoutControlItem();
            this.layoutControlItem4 = new LayoutControlItem();
            this.layoutControlItem5 = new LayoutControlItem();
            this.layoutControlItem6 = new LayoutControlItem();
            this.layoutControl1.BeginInit();
            this.layoutControl1.SuspendLayout();
            this.dewPointTempNegativeCheckEdit.Properties.BeginInit();
            this.AirTempNegativeCheckEdit.Properties.BeginInit();
            this.dewPointTempSpinEdit.Properties.BeginInit();
            this.airTempSpinEdit.Properties.BeginInit();
            this.layoutControlGroup1.BeginInit();
            this.Root.BeginInit();
            this.layoutControlItem2.BeginInit();
            this.layoutControlItem1.BeginInit();
            this.layoutControlItem3.BeginInit();
            this.layoutControlItem4.BeginInit();
            this.layoutControlItem5.BeginInit();
            this.layoutControlItem6.BeginInit();
            base.SuspendLayout();
            this.layoutControl1.Controls.Add(this.dewPointTempNegativeCheckEdit);
            this.layoutControl1.Controls.Add(this.AirTempNegativeCheckEdit);
            this.layoutControl1.Controls.Add(this.dewPointTempSpinEdit);
            this.layoutControl1.Controls.Add(this.labelControl1);
            this.layoutControl1.Controls.Add(this.airTempSpinEdit);
            this.layoutControl1.Controls.Add(this.PressureLabelControl);
            this.layoutControl1.Dock = DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(0x490, 0, 650, 0x2ed);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(400, 0x61);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            this.dewPointTempNegativeCheckEdit.Location = new System.Drawing.Point(0x11c, 50);
            this.dewPointTempNegativeCheckEdit.Name = "dewPointTempNegativeCheckEdit";
            this.dewPointTempNegativeCheckEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 11.25f);
            this.dewPointTempNegativeCheckEdit.Properties.Appearance.Options.UseFont = true;
            this.dewPointTempNegativeCheckEdit.Properties.Caption = "M";
            this.dewPointTempNegativeCheckEdit.Size = new System.Drawing.Size(0x22, 0x16);
            this.dewPointTempNegativeCheckEdit.StyleController = this.layoutControl1;
            this.dewPointTempNegativeCheckEdit.TabIndex = 9;
            this.AirTempNegativeCheckEdit.Location = new System.Drawing.Point(0x11c, 0x16);
            this.AirTempNegativeCheckEdit.Name = "AirTempNegativeCheckEdit";
            this.AirTempNegativeCheckEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 11.25f);
            this.AirTempNegativeCheckEdit.Properties.Appearance.Options.UseFont = true;
            this.AirTempNegativeCheckEdit.Properties.Caption = "M";
            this.AirTempNegativeCheckEdit.Size = new System.Drawing.Size(0x22, 0x16);
            this.AirTempNegativeCheckEdit.StyleController = this.layoutControl1;
            this.AirTempNegativeCheckEdit.TabIndex = 8;
            this.dewPointTempSpinEdit.EditValue = 0M;
            this.dewPointTempSpinEdit.Location = new System.Drawing.Point(0x142, 50);
            this.dewPointTempSpinEdit.Name = "dewPointTempSpinEdit";
            this.dewPointTempSpinEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 11.25f);
            this.dewPointTempSpinEdit.Properties.Appearance.Options.UseFont = true;
            this.dewPointTempSpinEdit.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            this.dewPointTempSpinEdit.Properties.Mask.EditMask = "00";
            this.dewPointTempSpinEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.dewPointTempSpinEdit.Properties.MaxValue = 99M;
            this.dewPointTempSpinEdit.Size = new System.Drawing.Size(0x38, 0x18);
            this.dewPointTempSpinEdit.StyleController = this.layoutControl1;
            this.dewPointTempSpinEdit.TabIndex = 7;
            this.dewPointTempSpinEdit.MouseUp += new MouseEventHandler(this.dewPointTempSpinEdit_MouseUp);
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 11.25f);
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Location = new System.Drawing.Point(0x16, 50);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(0x102, 0x19);
            this.labelControl1.StyleController = this.layoutControl1;
            this.labelControl1.TabIndex = 6;
            this.labelControl1.Text = "Температура точки росы:";
            this.airTempSpinEdit.EditValue = 0M;
            this.airTempSpinEdit.Location = new System.Drawing.Point(0x142, 0x16);
            this.airTempSpinEdit.Name = "airTempSpinEdit";
            this.airTempSpinEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 11.25f);
            this.airTempSpinEdit.Properties.Appearance.Options.UseFont = true;
            this.airTempSpinEdit.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            this.airTempSpinEdit.Properties.IsFloatValue = false;
            this.airTempSpinEdit.Properties.Mask.EditMask = "00";
            this.airTempSpinEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.airTempSpinEdit.Properties.MaxValue = 99M;
            this.airTempSpinEdit.Size = new System.Drawing.Size(0x38, 0x18);
            this.airTempSpinEdit.StyleController = this.layoutControl1;
            this.airTempSpinEdit.TabIndex = 5;
            this.airTempSpinEdit.MouseUp += new MouseEventHandler(this.airTempSpinEdit_MouseUp);
            this.PressureLabelControl.Appearance.Font = new System.Drawing.Font("Tahoma", 11.25f);
            this.PressureLabelControl.Appearance.Options.UseFont = true;
            this.PressureLabelControl.AutoSizeMode = LabelAutoSizeMode.None;
            this.PressureLabelControl.Location = new System.Drawing.Point(0x16, 0x16);
            this.PressureLabelControl.Name = "PressureLabelControl";
            this.PressureLabelControl.Size = new System.Drawing.Size(0x102, 0x18);
            this.PressureLabelControl.StyleController = this.layoutControl1;
            this.PressureLabelControl.TabIndex = 4;
            this.PressureLabelControl.Text = "Температура воздуха:";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] { this.Root });
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(400, 0x61);
            this.layoutControlGroup1.TextVisible = false;
            this.Root.CustomizationFormText = "Root";
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new BaseLayoutItem[] { this.layoutControlItem2, this.layoutControlItem1, this.layoutControlItem3, this.layoutControlItem4, this.layoutControlItem5, this.layoutControlItem6 });
            this.Root.Location = new System.Drawing.Point(0, 0);
            this.Root.Name = "item0";
            this.Root.Size = new System.Drawing.Size(380, 0x4d);
            this.Root.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.TextVisible = false;
            this.layoutControlItem2.Control = this.airTempSpinEdit;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point(300, 0);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(0x36, 0x1c);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(60, 0x1c);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            this.layoutControlItem1.Control = this.PressureLabelControl;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(0xc1, 0x16);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(0x106, 0x1c);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            this.layoutControlItem3.Control = this.labelControl1;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 0x1c);
            this.layoutControlItem3.MinSize = new System.Drawing.Size(0x55, 0x16);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(0x106, 0x1d);
            this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            this.layoutControlItem4.Control = this.dewPointTempSpinEdit;
            this.layoutControlItem4.Location = new System.Drawing.Point(300, 0x1c);
            this.layoutControlItem4.MinSize = new System.Drawing.Size(0x36, 0x18);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(60, 0x1d);
            this.layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            this.layoutControlItem5.Control = this.AirTempNegativeCheckEdit;
            this.layoutControlItem5.Location = new System.Drawing.Point(0x106, 0);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(0x26, 0x1c);
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextVisible = false;
            this.layoutControlItem6.Control = this.dewPointTempNegativeCheckEdit;
            this.layoutControlItem6.Location = new System.Drawing.Point(0x106, 0x1c);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(0x26, 0x1d);
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextVisible = false;
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.Controls.Add(this.layoutControl1);
            base.Name = "MetarTemperatureUserControl";
            base.Size = new System.Drawing.Size(400, 0x61);
            this.layoutControl1.EndInit();
            this.layoutControl1.ResumeLayout(false);
            this.dewPointTempNegativeCheckEdit.Properties.EndInit();
            this.AirTempNegativeCheckEdit.Properties.EndInit();
            this.dewPointTempSpinEdit.Properties.EndInit();
            this.airTempSpinEdit.Properties.EndInit();
            this.layoutControlGroup1.EndInit();
            this.Root.EndInit();
            this.layoutControlItem2.EndInit();
            this.layoutControlItem1.EndInit();
            this.layoutControlItem3.EndInit();
            this.layoutControlItem4.EndInit();
            this.layoutControlItem5.EndInit();
            this.layoutControlItem6.EndInit();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Adds an "M" prefix when the check box is ticked, so 5 shown as "05" becomes "M05".
        /// </summary>
        private string AirTemperature
        {
            get
            {
                if (!this.AirTempNegativeCheckEdit.Checked)
                {
                    return this.airTempSpinEdit.Text ?? "";
                }
                return ("M" + this.airTempSpinEdit.Text);
            }
        }

        public string Caption =>
            "Температура";

        private string DewPointTemperature
        {
            get
            {
                if (!this.dewPointTempNegativeCheckEdit.Checked)
                {
                    return this.dewPointTempSpinEdit.Text ?? "";
                }
                return ("M" + this.dewPointTempSpinEdit.Text);
            }
        }

        /// <summary>
        /// For example, air 12 unticked and dew point 3 ticked gives "12/M03".
        /// </summary>
        public string TextToInsert =>
            (this.AirTemperature + "/" + this.DewPointTemperature);
    }
}
