/*
 * Builds a runway-state text fragment from the user's choices in the form and exposes it through
 * TextToInsert together with a Caption. The runway number, the optional parallel-runway letter and
 * the state text are joined on each read of TextToInsert. Picking a status fills the state text
 * box. The box can be edited only when the fifth status is chosen. Ticking the check box disables
 * the letter picker and drops the letter from the result.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraLayout;

namespace ClientSocketGUI.ConstructorForm.Metar
{
    public class MetarRunwayStateUserControl : XtraUserControl, IConstructorForm
    {
        private IContainer components = (IContainer)null;
        private LayoutControl layoutControl1;
        private LayoutControlGroup layoutControlGroup1;
        private SpinEdit RunwayNumberSpinEdit;
        private LabelControl labelControl3;
        private LayoutControlGroup item0;
        private LayoutControlGroup item1;
        private LayoutControlItem layoutControlItem2;
        private LayoutControlItem layoutControlItem8;
        private LabelControl labelControl4;
        private LayoutControlItem layoutControlItem11;
        private ComboBoxEdit ParallelRunwayPointerComboBoxEdit;
        private LabelControl labelControl1;
        private LayoutControlItem layoutControlItem1;
        private LayoutControlItem layoutControlItem3;
        private LabelControl labelControl2;
        private LayoutControlItem layoutControlItem6;
        private CheckEdit DontUseParallelRunwayCheckEdit;
        private LayoutControlItem layoutControlItem4;
        private TextEdit RunwayStateInfoValueTextEdit;
        private LayoutControlItem layoutControlItem5;
        private ComboBoxEdit CurrentRunwayStatusComboBoxEdit;
        private LayoutControlItem layoutControlItem7;

        public MetarRunwayStateUserControl()
        {
            this.InitializeComponent();
        }

        public string Caption
        {
            get
            {
                return "Состояние ВПП";
            }
        }

        public string TextToInsert
        {
            get
            {
                // With runway 27, pointer "L" and status index 3, this yields "R27L/CLRD//".
                return "R" + (object)((Control)this.RunwayNumberSpinEdit).Text + this.ParallelRunwayPointer + "/" + ((Control)this.RunwayStateInfoValueTextEdit).Text;
            }
        }

        /// <summary>
        /// Yields an empty string when the check box is ticked or the combo text is null, so no
        /// letter appears between the number and the slash.
        /// </summary>
        private string ParallelRunwayPointer
        {
            get
            {
                if (!this.DontUseParallelRunwayCheckEdit.Checked)
                {
                    string s = ((Control)this.ParallelRunwayPointerComboBoxEdit).Text;
                    if (s != null)
                        return s;
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// Sets the text before the Enabled flag, so the fixed codes for indices 0–3 land in a box
        /// that is then locked. Index 4, the last item, unlocks it for manual entry.
        /// </summary>
        private void CurrentRunwayStatusComboBoxEdit_SelectedIndexChanged(object sender, EventArgs e)
        {
            ((Control)this.RunwayStateInfoValueTextEdit).Text = this.GetRunwayStateValue();
            ((Control)this.RunwayStateInfoValueTextEdit).Enabled = this.CurrentRunwayStatusComboBoxEdit.SelectedIndex >= 4;
        }

        private void DontUseParallelRunwayPointerCheckEdit_CheckedChanged(object sender, EventArgs e)
        {
            ((Control)this.ParallelRunwayPointerComboBoxEdit).Enabled = !this.DontUseParallelRunwayCheckEdit.Checked;
        }

        /// <summary>
        /// Maps the four fixed statuses to their literal codes.
        /// </summary>
        private string GetRunwayStateValue()
        {
            switch (this.CurrentRunwayStatusComboBoxEdit.SelectedIndex)
            {
                case 0:
                    return "//////";
                case 1:
                    return "SNOCLO";
                case 2:
                    return "//99//";
                case 3:
                    return "CLRD//";
                default:
                    // Covers index 4 and any other index by returning the box's current text
                    // unchanged. That text may still hold a code left by an earlier choice.
                    return ((Control)this.RunwayStateInfoValueTextEdit).Text;
            }
        }

        /// <summary>
        /// Releases the designer container only on an explicit dispose, then lets the base class
        /// dispose the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Limits the spin edit to whole numbers from 1 to 99. It also blocks typing in the status
        /// combo, so only its list items can be selected.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl1 = new LayoutControl();
            this.CurrentRunwayStatusComboBoxEdit = new ComboBoxEdit();
            this.RunwayStateInfoValueTextEdit = new TextEdit();
            this.DontUseParallelRunwayCheckEdit = new CheckEdit();
            this.ParallelRunwayPointerComboBoxEdit = new ComboBoxEdit();
            this.labelControl1 = new LabelControl();
            this.labelControl4 = new LabelControl();
            this.RunwayNumberSpinEdit = new SpinEdit();
            this.labelControl2 = new LabelControl();
            this.labelControl3 = new LabelControl();
            this.layoutControlGroup1 = new LayoutControlGroup();
            this.item0 = new LayoutControlGroup();
            this.item1 = new LayoutControlGroup();
            this.layoutControlItem2 = new LayoutControlItem();
            this.layoutControlItem6 = new LayoutControlItem();
            this.layoutControlItem8 = new LayoutControlItem();
            this.layoutControlItem11 = new LayoutControlItem();
            this.layoutControlItem1 = new LayoutControlItem();
            this.layoutControlItem3 = new LayoutControlItem();
            this.layoutControlItem4 = new LayoutControlItem();
            this.layoutControlItem5 = new LayoutControlItem();
            this.layoutControlItem7 = new LayoutControlItem();
            this.layoutControl1.BeginInit();
            this.layoutControl1.SuspendLayout();
            this.CurrentRunwayStatusComboBoxEdit.Properties.BeginInit();
            this.RunwayStateInfoValueTextEdit.Properties.BeginInit();
            this.DontUseParallelRunwayCheckEdit.Properties.BeginInit();
            this.ParallelRunwayPointerComboBoxEdit.Properties.BeginInit();
            this.RunwayNumberSpinEdit.Properties.BeginInit();
            this.layoutControlGroup1.BeginInit();
            this.item0.BeginInit();
            this.item1.BeginInit();
            this.layoutControlItem2.BeginInit();
            this.layoutControlItem6.BeginInit();
            this.layoutControlItem8.BeginInit();
            this.layoutControlItem11.BeginInit();
            this.layoutControlItem1.BeginInit();
            this.layoutControlItem3.BeginInit();
            this.layoutControlItem4.BeginInit();
            this.layoutControlItem5.BeginInit();
            this.layoutControlItem7.BeginInit();
            this.SuspendLayout();
            this.layoutControl1.Controls.Add((Control)this.CurrentRunwayStatusComboBoxEdit);
            this.layoutControl1.Controls.Add((Control)this.RunwayStateInfoValueTextEdit);
            this.layoutControl1.Controls.Add((Control)this.DontUseParallelRunwayCheckEdit);
            this.layoutControl1.Controls.Add((Control)this.ParallelRunwayPointerComboBoxEdit);
            this.layoutControl1.Controls.Add((Control)this.labelControl1);
            this.layoutControl1.Controls.Add((Control)this.labelControl4);
            this.layoutControl1.Controls.Add((Control)this.RunwayNumberSpinEdit);
            this.layoutControl1.Controls.Add((Control)this.labelControl2);
            this.layoutControl1.Controls.Add((Control)this.labelControl3);
            this.layoutControl1.Dock = DockStyle.Fill;
            this.layoutControl1.Location = new Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new Rectangle?(new Rectangle(677, 0, 650, 400));
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new Size(630, 175);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            this.CurrentRunwayStatusComboBoxEdit.EditValue = (object)"Выберите...";
            this.CurrentRunwayStatusComboBoxEdit.Location = new Point(317, 91);
            this.CurrentRunwayStatusComboBoxEdit.Name = "CurrentRunwayStatusComboBoxEdit";
            this.CurrentRunwayStatusComboBoxEdit.Properties.Appearance.Font = new Font("Tahoma", 11.25f);
            this.CurrentRunwayStatusComboBoxEdit.Properties.Appearance.Options.UseFont = true;
            this.CurrentRunwayStatusComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]{ new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this.CurrentRunwayStatusComboBoxEdit.Properties.Items.AddRange(new object[5]{ (object) "ВПП загрязнена и отсутствуют сведения о состоянии ВПП, или эти сведения не обновляются", (object) "Аэродром закрыт из-за снега на ВПП", (object) "Проводится очистка ВПП от снега, льда, слякоти", (object) "ВПП очищена", (object) "Ничего из вышеперечисленного" });
            this.CurrentRunwayStatusComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.CurrentRunwayStatusComboBoxEdit.Size = new Size(281, 24);
            this.CurrentRunwayStatusComboBoxEdit.StyleController = (IStyleController)this.layoutControl1;
            this.CurrentRunwayStatusComboBoxEdit.TabIndex = 26;
            this.CurrentRunwayStatusComboBoxEdit.SelectedIndexChanged += new EventHandler(this.CurrentRunwayStatusComboBoxEdit_SelectedIndexChanged);
            this.RunwayStateInfoValueTextEdit.Location = new Point(317, 119);
            this.RunwayStateInfoValueTextEdit.Name = "RunwayStateInfoValueTextEdit";
            this.RunwayStateInfoValueTextEdit.Properties.Appearance.Font = new Font("Tahoma", 11.25f);
            this.RunwayStateInfoValueTextEdit.Properties.Appearance.Options.UseFont = true;
            this.RunwayStateInfoValueTextEdit.Size = new Size(281, 24);
            this.RunwayStateInfoValueTextEdit.StyleController = (IStyleController)this.layoutControl1;
            this.RunwayStateInfoValueTextEdit.TabIndex = 25;
            this.DontUseParallelRunwayCheckEdit.Location = new Point(418, 63);
            this.DontUseParallelRunwayCheckEdit.Name = "DontUseParallelRunwayCheckEdit";
            this.DontUseParallelRunwayCheckEdit.Properties.Appearance.Font = new Font("Tahoma", 11.25f);
            this.DontUseParallelRunwayCheckEdit.Properties.Appearance.Options.UseFont = true;
            this.DontUseParallelRunwayCheckEdit.Properties.Caption = "Не указывать";
            this.DontUseParallelRunwayCheckEdit.Size = new Size(117, 22);
            this.DontUseParallelRunwayCheckEdit.StyleController = (IStyleController)this.layoutControl1;
            this.DontUseParallelRunwayCheckEdit.TabIndex = 24;
            this.DontUseParallelRunwayCheckEdit.CheckedChanged += new EventHandler(this.DontUseParallelRunwayPointerCheckEdit_CheckedChanged);
            this.ParallelRunwayPointerComboBoxEdit.EditValue = (object)"L";
            this.ParallelRunwayPointerComboBoxEdit.Location = new Point(539, 63);
            this.ParallelRunwayPointerComboBoxEdit.Name = "ParallelRunwayPointerComboBoxEdit";
            this.ParallelRunwayPointerComboBoxEdit.Properties.Appearance.Font = new Font("Tahoma", 11.25f);
            this.ParallelRunwayPointerComboBoxEdit.Properties.Appearance.Options.UseFont = true;
            this.ParallelRunwayPointerComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]{ new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this.ParallelRunwayPointerComboBoxEdit.Properties.Items.AddRange(new object[3]{ (object) "L", (object) "C", (object) "R" });
            this.ParallelRunwayPointerComboBoxEdit.Size = new Size(59, 24);
            this.ParallelRunwayPointerComboBoxEdit.StyleController = (IStyleController)this.layoutControl1;
            this.ParallelRunwayPointerComboBoxEdit.TabIndex = 23;
            this.labelControl1.Appearance.Font = new Font("Tahoma", 11.25f);
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Location = new Point(32, 32);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new Size(503, 27);
            this.labelControl1.StyleController = (IStyleController)this.layoutControl1;
            this.labelControl1.TabIndex = 22;
            this.labelControl1.Text = "Номер ВПП:";
            this.labelControl4.Appearance.Font = new Font("Tahoma", 11.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.labelControl4.Appearance.Options.UseFont = true;
            this.labelControl4.Location = new Point(32, 119);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new Size(281, 24);
            this.labelControl4.StyleController = (IStyleController)this.layoutControl1;
            this.labelControl4.TabIndex = 14;
            this.labelControl4.Text = "Информация о состоянии ВПП:";
            this.RunwayNumberSpinEdit.EditValue = (object)new Decimal(new int[4]{ 1, 0, 0, 0 });
            this.RunwayNumberSpinEdit.Location = new Point(539, 32);
            this.RunwayNumberSpinEdit.Name = "RunwayNumberSpinEdit";
            this.RunwayNumberSpinEdit.Properties.Appearance.Font = new Font("Tahoma", 11f);
            this.RunwayNumberSpinEdit.Properties.Appearance.Options.UseFont = true;
            this.RunwayNumberSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]{ new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this.RunwayNumberSpinEdit.Properties.IsFloatValue = false;
            this.RunwayNumberSpinEdit.Properties.Mask.EditMask = "00";
            this.RunwayNumberSpinEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.RunwayNumberSpinEdit.Properties.MaxValue = new Decimal(new int[4]{ 99, 0, 0, 0 });
            this.RunwayNumberSpinEdit.Properties.MinValue = new Decimal(new int[4]{ 1, 0, 0, 0 });
            this.RunwayNumberSpinEdit.Size = new Size(59, 24);
            this.RunwayNumberSpinEdit.StyleController = (IStyleController)this.layoutControl1;
            this.RunwayNumberSpinEdit.TabIndex = 5;
            this.labelControl2.Appearance.Font = new Font("Tahoma", 11.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.labelControl2.Appearance.Options.UseFont = true;
            this.labelControl2.Location = new Point(32, 63);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new Size(382, 24);
            this.labelControl2.StyleController = (IStyleController)this.layoutControl1;
            this.labelControl2.TabIndex = 9;
            this.labelControl2.Text = "Указатель параллельной ВПП:";
            this.labelControl3.Appearance.Font = new Font("Tahoma", 11.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.labelControl3.Appearance.Options.UseFont = true;
            this.labelControl3.Location = new Point(32, 91);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new Size(281, 24);
            this.labelControl3.StyleController = (IStyleController)this.layoutControl1;
            this.labelControl3.TabIndex = 11;
            this.labelControl3.Text = "Текущий статус ВПП:";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new BaseLayoutItem[1]{ (BaseLayoutItem)this.item0 });
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new Size(630, 175);
            this.layoutControlGroup1.TextVisible = false;
            this.item0.CustomizationFormText = "Root";
            this.item0.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.item0.GroupBordersVisible = false;
            this.item0.Items.AddRange(new BaseLayoutItem[1]{ (BaseLayoutItem)this.item1 });
            this.item0.Location = new Point(0, 0);
            this.item0.Name = "item0";
            this.item0.Size = new Size(610, 155);
            this.item0.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.item0.TextVisible = false;
            this.item1.CustomizationFormText = "Root";
            this.item1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.item1.GroupBordersVisible = false;
            this.item1.Items.AddRange(new BaseLayoutItem[9]{ (BaseLayoutItem)this.layoutControlItem2, (BaseLayoutItem)this.layoutControlItem6, (BaseLayoutItem)this.layoutControlItem8, (BaseLayoutItem)this.layoutControlItem11, (BaseLayoutItem)this.layoutControlItem1, (BaseLayoutItem)this.layoutControlItem3, (BaseLayoutItem)this.layoutControlItem4, (BaseLayoutItem)this.layoutControlItem5, (BaseLayoutItem)this.layoutControlItem7 });
            this.item1.Location = new Point(0, 0);
            this.item1.Name = "item1";
            this.item1.Size = new Size(590, 135);
            this.item1.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.item1.TextVisible = false;
            this.layoutControlItem2.Control = (Control)this.RunwayNumberSpinEdit;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new Point(507, 0);
            this.layoutControlItem2.MinSize = new Size(54, 28);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new Size(63, 31);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.TextSize = new Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            this.layoutControlItem6.Control = (Control)this.labelControl2;
            this.layoutControlItem6.CustomizationFormText = "Введите скорость ветра";
            this.layoutControlItem6.Location = new Point(0, 31);
            this.layoutControlItem6.MinSize = new Size(129, 17);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new Size(386, 28);
            this.layoutControlItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem6.Text = "Введите скорость ветра";
            this.layoutControlItem6.TextSize = new Size(0, 0);
            this.layoutControlItem6.TextVisible = false;
            this.layoutControlItem8.Control = (Control)this.labelControl3;
            this.layoutControlItem8.CustomizationFormText = "layoutControlItem8";
            this.layoutControlItem8.Location = new Point(0, 59);
            this.layoutControlItem8.MinSize = new Size(180, 17);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new Size(285, 28);
            this.layoutControlItem8.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem8.TextSize = new Size(0, 0);
            this.layoutControlItem8.TextVisible = false;
            this.layoutControlItem11.Control = (Control)this.labelControl4;
            this.layoutControlItem11.Location = new Point(0, 87);
            this.layoutControlItem11.MinSize = new Size(67, 17);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new Size(285, 28);
            this.layoutControlItem11.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem11.TextSize = new Size(0, 0);
            this.layoutControlItem11.TextVisible = false;
            this.layoutControlItem1.Control = (Control)this.labelControl1;
            this.layoutControlItem1.Location = new Point(0, 0);
            this.layoutControlItem1.MinSize = new Size(85, 22);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new Size(507, 31);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.TextSize = new Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            this.layoutControlItem3.Control = (Control)this.ParallelRunwayPointerComboBoxEdit;
            this.layoutControlItem3.Location = new Point(507, 31);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new Size(63, 28);
            this.layoutControlItem3.TextSize = new Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            this.layoutControlItem4.Control = (Control)this.DontUseParallelRunwayCheckEdit;
            this.layoutControlItem4.Location = new Point(386, 31);
            this.layoutControlItem4.MinSize = new Size(121, 26);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new Size(121, 28);
            this.layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem4.TextSize = new Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            this.layoutControlItem5.Control = (Control)this.RunwayStateInfoValueTextEdit;
            this.layoutControlItem5.Location = new Point(285, 87);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new Size(285, 28);
            this.layoutControlItem5.TextSize = new Size(0, 0);
            this.layoutControlItem5.TextVisible = false;
            this.layoutControlItem7.Control = (Control)this.CurrentRunwayStatusComboBoxEdit;
            this.layoutControlItem7.Location = new Point(285, 59);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new Size(285, 28);
            this.layoutControlItem7.TextSize = new Size(0, 0);
            this.layoutControlItem7.TextVisible = false;
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add((Control)this.layoutControl1);
            this.Name = nameof(MetarRunwayStateUserControl);
            this.Size = new Size(630, 175);
            this.layoutControl1.EndInit();
            this.layoutControl1.ResumeLayout(false);
            this.CurrentRunwayStatusComboBoxEdit.Properties.EndInit();
            this.RunwayStateInfoValueTextEdit.Properties.EndInit();
            this.DontUseParallelRunwayCheckEdit.Properties.EndInit();
            this.ParallelRunwayPointerComboBoxEdit.Properties.EndInit();
            this.RunwayNumberSpinEdit.Properties.EndInit();
            this.layoutControlGroup1.EndInit();
            this.item0.EndInit();
            this.item1.EndInit();
            this.layoutControlItem2.EndInit();
            this.layoutControlItem6.EndInit();
            this.layoutControlItem8.EndInit();
            this.layoutControlItem11.EndInit();
            this.layoutControlItem1.EndInit();
            this.layoutControlItem3.EndInit();
            this.layoutControlItem4.EndInit();
            this.layoutControlItem5.EndInit();
            this.layoutControlItem7.EndInit();
            this.ResumeLayout(false);
        }
    }
}
