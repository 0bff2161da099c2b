/*
 * Lets the user enter a visibility value in a spin edit kept between 50 and 9999, or tick a box
 * for 9999, and hands the result out as text through TextToInsert. The spin edit's handlers work
 * as a pair: Spin picks the step size for the current value just before a step, and ValueChanged
 * then snaps a typed value up to the grid for that step. The check box disables the spin edit
 * while ticked, and the spin edit gets focus again when it is re-enabled or the control's
 * visibility changes.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;

namespace ClientSocketGUI.ConstructorForm.Taf
{
  public class TafVisibilityUserControl : DevExpress.XtraEditors.XtraUserControl, IConstructorForm
  {
    private IContainer components;
    private DevExpress.XtraLayout.LayoutControl layoutControl1;
    private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
    private DevExpress.XtraEditors.SpinEdit HeightSpinEdit;
    private DevExpress.XtraEditors.LabelControl PromptLabelControl;
    private DevExpress.XtraLayout.LayoutControlGroup item0;
    private DevExpress.XtraLayout.LayoutControlGroup item1;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
    private DevExpress.XtraEditors.CheckEdit IsMaxVisibilityCheckEdit;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
    public TafVisibilityUserControl()
    {
      this.InitializeComponent();
    }

    public string Caption => "Видимость";

    /// <summary>
    /// Gives the same string as VisibilityString, so a null editor text comes out as an empty
    /// string rather than null.
    /// </summary>
    public string TextToInsert => this.VisibilityString;

    private string VisibilityString
    {
      get
      {
        // With the box ticked, the spin value is ignored and 9999 is always inserted.
        string s;
        if (!this.IsMaxVisibilityCheckEdit.Checked)
        {
          s = this.HeightSpinEdit.Text;
          if (s == null)
            return "";
        }
        else
          s = "9999";
        return s;
      }
    }

    /// <summary>
    /// Runs before the step is applied, so the increment is chosen from the current value. Going
    /// down from 800 or 5000 uses the step below that threshold: 800 → 750 and 5000 → 4900, while
    /// going up gives 800 → 900.
    /// </summary>
    private void HeightSpinEdit_Properties_Spin(object sender, SpinEventArgs e)
    {
      if (e.IsSpinUp)
        this.HeightSpinEdit.Properties.Increment = (decimal) GetIncrementForValue(this.HeightSpinEdit.Value);
      else if (IsThresholdValue(this.HeightSpinEdit.Value))
        this.HeightSpinEdit.Properties.Increment = (decimal) GetIncrementForValue(this.HeightSpinEdit.Value - Decimal.One);
      else
        this.HeightSpinEdit.Properties.Increment = (decimal) GetIncrementForValue(this.HeightSpinEdit.Value);
    }

    /// <summary>
    /// Step sizes: 50 below 800, 100 from 800 up to 4999, and 1000 from 5000 up.
    /// </summary>
    private static int GetIncrementForValue(decimal value)
    {
      if (value < 800M)
        return 50;
      if (value < 5000M)
        return 100;
      return 1000;
    }

    private static bool IsThresholdValue(decimal value)
    {
      return value == 800M || value == 5000M;
    }

    private void HeightSpinEdit_Properties_ValueChanged(object sender, EventArgs e)
    {
      // Values under 50 are raised to 50 before any step check. 9999 is exempt from the check
      // because it is not a multiple of any step: 9999 % 1000 is 999.
      if (this.HeightSpinEdit.Value < 50M)
        this.HeightSpinEdit.Value = 50M;
      else if (this.HeightSpinEdit.Value % (decimal) GetIncrementForValue(this.HeightSpinEdit.Value) > 0M && this.HeightSpinEdit.Value != 9999M)
      {
        // Rounds up to the next valid step, for example 820 → 900 or 5200 → 6000. Anything above
        // 9000 ends at 9999, which also stops the loop.
        decimal num = this.HeightSpinEdit.Value;
        do
        {
          ++num;
        }
        while (num != 9999M && num % (decimal) GetIncrementForValue(num) > 0M);
        this.HeightSpinEdit.Value = num;
      }
    }

    private void HeightSpinEdit_Properties_EditValueChanged(object sender, EventArgs e)
    {
      // Also clamps when the edit value changes, so a typed number below 50 is raised to the
      // minimum.
      if (this.HeightSpinEdit.Value >= 50M)
        return;
      this.HeightSpinEdit.Value = 50M;
    }

    private void IsMaxVisibilityCheckEdit_CheckedChanged(object sender, EventArgs e)
    {
      // The spin edit stays locked while the maximum is chosen.
      this.HeightSpinEdit.Enabled = !this.IsMaxVisibilityCheckEdit.Checked;
      // Focus is moved back to the spin edit only after it has just been re-enabled. A disabled
      // editor is left alone.
      if (this.IsMaxVisibilityCheckEdit.Checked)
        return;
      this.HeightSpinEdit.Select();
    }

    private void TafVisibilityUserControl_VisibleChanged(object sender, EventArgs e)
    {
      // Runs both when the control is shown and when it is hidden, putting the cursor in the spin
      // edit so a value can be typed at once.
      this.HeightSpinEdit.Select();
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
        this.components.Dispose();
      base.Dispose(disposing);
    }

    /// <summary>
    /// Builds one row of label, check box and spin edit inside two borderless nested layout groups.
    /// The spin edit starts at 100 with a step of 50 and takes whole numbers from 50 to 9999
    /// through a four-digit mask. Its ValueChanged, Spin and EditValueChanged events are wired to
    /// the handlers above, and the BeginInit and EndInit calls bracket all the property setup.
    /// </summary>
    private void InitializeComponent()
    {
      this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
      this.IsMaxVisibilityCheckEdit = new DevExpress.XtraEditors.CheckEdit();
      this.HeightSpinEdit = new DevExpress.XtraEditors.SpinEdit();
      this.PromptLabelControl = new DevExpress.XtraEditors.LabelControl();
      this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
      this.item0 = new DevExpress.XtraLayout.LayoutControlGroup();
      this.item1 = new DevExpress.XtraLayout.LayoutControlGroup();
      this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControl1.BeginInit();
      this.layoutControl1.SuspendLayout();
      this.IsMaxVisibilityCheckEdit.Properties.BeginInit();
      this.HeightSpinEdit.Properties.BeginInit();
      this.layoutControlGroup1.BeginInit();
      this.item0.BeginInit();
      this.item1.BeginInit();
      this.layoutControlItem2.BeginInit();
      this.layoutControlItem1.BeginInit();
      this.layoutControlItem3.BeginInit();
      this.SuspendLayout();
      this.layoutControl1.Controls.Add((Control) this.IsMaxVisibilityCheckEdit);
      this.layoutControl1.Controls.Add((Control) this.HeightSpinEdit);
      this.layoutControl1.Controls.Add((Control) this.PromptLabelControl);
      this.layoutControl1.Dock = DockStyle.Fill;
      this.layoutControl1.Location = new System.Drawing.Point(0, 0);
      this.layoutControl1.Name = "layoutControl1";
      this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle?(new System.Drawing.Rectangle(635, 0, 650, 400));
      this.layoutControl1.Root = this.layoutControlGroup1;
      this.layoutControl1.Size = new System.Drawing.Size(428, 88);
      this.layoutControl1.TabIndex = 0;
      this.layoutControl1.Text = "layoutControl1";
      this.IsMaxVisibilityCheckEdit.Location = new System.Drawing.Point(253, 32);
      this.IsMaxVisibilityCheckEdit.Name = "IsMaxVisibilityCheckEdit";
      this.IsMaxVisibilityCheckEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 11.25f);
      this.IsMaxVisibilityCheckEdit.Properties.Appearance.Options.UseFont = true;
      this.IsMaxVisibilityCheckEdit.Properties.Caption = "9999";
      this.IsMaxVisibilityCheckEdit.Size = new System.Drawing.Size(73, 22);
      this.IsMaxVisibilityCheckEdit.StyleController = (DevExpress.XtraEditors.IStyleController) this.layoutControl1;
      this.IsMaxVisibilityCheckEdit.TabIndex = 6;
      this.IsMaxVisibilityCheckEdit.CheckedChanged += new System.EventHandler(this.IsMaxVisibilityCheckEdit_CheckedChanged);
      this.HeightSpinEdit.EditValue = (object) new Decimal(new int[4]
      {
        100,
        0,
        0,
        0
      });
      this.HeightSpinEdit.Location = new System.Drawing.Point(330, 32);
      this.HeightSpinEdit.Name = "HeightSpinEdit";
      this.HeightSpinEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 11f);
      this.HeightSpinEdit.Properties.Appearance.Options.UseFont = true;
      this.HeightSpinEdit.Properties.Buttons.AddRange(new EditorButton[1]
      {
        new EditorButton(ButtonPredefines.Combo)
      });
      this.HeightSpinEdit.Properties.Increment = new Decimal(new int[4]
      {
        50,
        0,
        0,
        0
      });
      this.HeightSpinEdit.Properties.IsFloatValue = false;
      this.HeightSpinEdit.Properties.Mask.EditMask = "0000";
      this.HeightSpinEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
      this.HeightSpinEdit.Properties.MaxValue = new Decimal(new int[4]
      {
        9999,
        0,
        0,
        0
      });
      this.HeightSpinEdit.Properties.MinValue = new Decimal(new int[4]
      {
        50,
        0,
        0,
        0
      });
      this.HeightSpinEdit.Properties.ValueChanged += new System.EventHandler(this.HeightSpinEdit_Properties_ValueChanged);
      this.HeightSpinEdit.Properties.Spin += new SpinEventHandler(this.HeightSpinEdit_Properties_Spin);
      this.HeightSpinEdit.Properties.EditValueChanged += new System.EventHandler(this.HeightSpinEdit_Properties_EditValueChanged);
      this.HeightSpinEdit.Size = new System.Drawing.Size(66, 24);
      this.HeightSpinEdit.StyleController = (DevExpress.XtraEditors.IStyleController) this.layoutControl1;
      this.HeightSpinEdit.TabIndex = 5;
      this.PromptLabelControl.Appearance.Font = new System.Drawing.Font("Tahoma", 11f);
      this.PromptLabelControl.Appearance.Options.UseFont = true;
      this.PromptLabelControl.Location = new System.Drawing.Point(32, 32);
      this.PromptLabelControl.Name = "NumberOfbulletinLabelControl";
      this.PromptLabelControl.Size = new System.Drawing.Size(217, 24);
      this.PromptLabelControl.StyleController = (DevExpress.XtraEditors.IStyleController) this.layoutControl1;
      this.PromptLabelControl.TabIndex = 4;
      this.PromptLabelControl.Text = "Введите значение:";
      this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
      this.layoutControlGroup1.GroupBordersVisible = false;
      this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[1]
      {
        (DevExpress.XtraLayout.BaseLayoutItem) this.item0
      });
      this.layoutControlGroup1.Name = "Root";
      this.layoutControlGroup1.Size = new System.Drawing.Size(428, 88);
      this.layoutControlGroup1.TextVisible = false;
      this.item0.CustomizationFormText = "Root";
      this.item0.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
      this.item0.GroupBordersVisible = false;
      this.item0.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[1]
      {
        (DevExpress.XtraLayout.BaseLayoutItem) this.item1
      });
      this.item0.Location = new System.Drawing.Point(0, 0);
      this.item0.Name = "item0";
      this.item0.Size = new System.Drawing.Size(408, 68);
      this.item0.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
      this.item0.TextVisible = false;
      this.item1.CustomizationFormText = "Root";
      this.item1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
      this.item1.GroupBordersVisible = false;
      this.item1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[3]
      {
        (DevExpress.XtraLayout.BaseLayoutItem) this.layoutControlItem2,
        (DevExpress.XtraLayout.BaseLayoutItem) this.layoutControlItem1,
        (DevExpress.XtraLayout.BaseLayoutItem) this.layoutControlItem3
      });
      this.item1.Location = new System.Drawing.Point(0, 0);
      this.item1.Name = "item1";
      this.item1.Size = new System.Drawing.Size(388, 48);
      this.item1.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
      this.item1.TextVisible = false;
      this.layoutControlItem2.Control = (Control) this.HeightSpinEdit;
      this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
      this.layoutControlItem2.Location = new System.Drawing.Point(298, 0);
      this.layoutControlItem2.MinSize = new System.Drawing.Size(54, 28);
      this.layoutControlItem2.Name = "layoutControlItem2";
      this.layoutControlItem2.Size = new System.Drawing.Size(70, 28);
      this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
      this.layoutControlItem2.TextVisible = false;
      this.layoutControlItem1.Control = (Control) this.PromptLabelControl;
      this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
      this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
      this.layoutControlItem1.MinSize = new System.Drawing.Size(188, 22);
      this.layoutControlItem1.Name = "layoutControlItem1";
      this.layoutControlItem1.Size = new System.Drawing.Size(221, 28);
      this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
      this.layoutControlItem1.TextVisible = false;
      this.layoutControlItem3.Control = (Control) this.IsMaxVisibilityCheckEdit;
      this.layoutControlItem3.Location = new System.Drawing.Point(221, 0);
      this.layoutControlItem3.MinSize = new System.Drawing.Size(77, 23);
      this.layoutControlItem3.Name = "layoutControlItem3";
      this.layoutControlItem3.Size = new System.Drawing.Size(77, 28);
      this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
      this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
      this.layoutControlItem3.TextVisible = false;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.Controls.Add((Control) this.layoutControl1);
      this.Name = nameof (TafVisibilityUserControl);
      this.Size = new System.Drawing.Size(428, 88);
      this.VisibleChanged += new System.EventHandler(this.TafVisibilityUserControl_VisibleChanged);
      this.layoutControl1.EndInit();
      this.layoutControl1.ResumeLayout(false);
      this.IsMaxVisibilityCheckEdit.Properties.EndInit();
      this.HeightSpinEdit.Properties.EndInit();
      this.layoutControlGroup1.EndInit();
      this.item0.EndInit();
      this.item1.EndInit();
      this.layoutControlItem2.EndInit();
      this.layoutControlItem1.EndInit();
      this.layoutControlItem3.EndInit();
      this.ResumeLayout(false);
    }
  }
}
