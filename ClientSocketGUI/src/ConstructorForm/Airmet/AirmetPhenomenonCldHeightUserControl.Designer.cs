using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;

namespace ClientSocketGUI.ConstructorForm.Airmet
{
    partial class AirmetPhenomenonCldHeightUserControl
    {
        private void InitializeComponent()
        {
            this.layoutControl1 = new LayoutControl();
            this.abvCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.panel1 = new System.Windows.Forms.Panel();
            this.amslRadioButton = new System.Windows.Forms.RadioButton();
            this.aglRadioButton = new System.Windows.Forms.RadioButton();
            this.sfcCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.HighHeightSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.LowHeightSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.PromptLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.layoutControlGroup1 = new LayoutControlGroup();
            this.item0 = new LayoutControlGroup();
            this.item1 = new LayoutControlGroup();
            this.layoutControlItem2 = new LayoutControlItem();
            this.layoutControlItem1 = new LayoutControlItem();
            this.layoutControlItem3 = new LayoutControlItem();
            this.layoutControlItem5 = new LayoutControlItem();
            this.layoutControlItem6 = new LayoutControlItem();
            this.layoutControlItem7 = new LayoutControlItem();
            this.layoutControlItem4 = new LayoutControlItem();
            this.layoutControlItem8 = new LayoutControlItem();
            ((ISupportInitialize)this.layoutControl1).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((ISupportInitialize)this.abvCheckEdit.Properties).BeginInit();
            this.panel1.SuspendLayout();
            ((ISupportInitialize)this.sfcCheckEdit.Properties).BeginInit();
            ((ISupportInitialize)this.HighHeightSpinEdit.Properties).BeginInit();
            ((ISupportInitialize)this.LowHeightSpinEdit.Properties).BeginInit();
            ((ISupportInitialize)this.layoutControlGroup1).BeginInit();
            ((ISupportInitialize)this.item0).BeginInit();
            ((ISupportInitialize)this.item1).BeginInit();
            ((ISupportInitialize)this.layoutControlItem2).BeginInit();
            ((ISupportInitialize)this.layoutControlItem1).BeginInit();
            ((ISupportInitialize)this.layoutControlItem3).BeginInit();
            ((ISupportInitialize)this.layoutControlItem5).BeginInit();
            ((ISupportInitialize)this.layoutControlItem6).BeginInit();
            ((ISupportInitialize)this.layoutControlItem7).BeginInit();
            ((ISupportInitialize)this.layoutControlItem4).BeginInit();
            ((ISupportInitialize)this.layoutControlItem8).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.abvCheckEdit);
            this.layoutControl1.Controls.Add(this.panel1);
            this.layoutControl1.Controls.Add(this.sfcCheckEdit);
            this.layoutControl1.Controls.Add(this.HighHeightSpinEdit);
            this.layoutControl1.Controls.Add(this.labelControl2);
            this.layoutControl1.Controls.Add(this.LowHeightSpinEdit);
            this.layoutControl1.Controls.Add(this.PromptLabelControl);
            this.layoutControl1.Controls.Add(this.labelControl1);
            this.layoutControl1.Dock = DockStyle.Fill;
            this.layoutControl1.Location = new Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new Rectangle(635, 0, 650, 400);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new Size(414, 147);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            this.abvCheckEdit.Location = new Point(261, 60);
            this.abvCheckEdit.Name = "abvCheckEdit";
            this.abvCheckEdit.Properties.Appearance.Font = new Font("Tahoma", 11.25F);
            this.abvCheckEdit.Properties.Appearance.Options.UseFont = true;
            this.abvCheckEdit.Properties.Caption = "ABV";
            this.abvCheckEdit.Size = new Size(50, 22);
            this.abvCheckEdit.StyleController = this.layoutControl1;
            this.abvCheckEdit.TabIndex = 12;
            this.panel1.Controls.Add((Control) this.amslRadioButton);
            this.panel1.Controls.Add((Control) this.aglRadioButton);
            this.panel1.Location = new Point(261, 88);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(121, 27);
            this.panel1.TabIndex = 11;
            this.amslRadioButton.AutoSize = true;
            this.amslRadioButton.Font = new Font("Tahoma", 11.25F);
            this.amslRadioButton.Location = new Point(57, 2);
            this.amslRadioButton.Name = "amslRadioButton";
            this.amslRadioButton.Size = new Size(62, 22);
            this.amslRadioButton.TabIndex = 1;
            this.amslRadioButton.TabStop = true;
            this.amslRadioButton.Text = "AMSL";
            this.amslRadioButton.UseVisualStyleBackColor = true;
            this.aglRadioButton.AutoSize = true;
            this.aglRadioButton.Checked = true;
            this.aglRadioButton.Font = new Font("Tahoma", 11.25F);
            this.aglRadioButton.Location = new Point(1, 2);
            this.aglRadioButton.Name = "aglRadioButton";
            this.aglRadioButton.Size = new Size(52, 22);
            this.aglRadioButton.TabIndex = 0;
            this.aglRadioButton.TabStop = true;
            this.aglRadioButton.Text = "AGL";
            this.aglRadioButton.UseVisualStyleBackColor = true;
            this.sfcCheckEdit.Location = new Point(261, 32);
            this.sfcCheckEdit.Name = "sfcCheckEdit";
            this.sfcCheckEdit.Properties.Appearance.Font = new Font("Tahoma", 11.25F);
            this.sfcCheckEdit.Properties.Appearance.Options.UseFont = true;
            this.sfcCheckEdit.Properties.Caption = "SFC";
            this.sfcCheckEdit.Size = new Size(50, 22);
            this.sfcCheckEdit.StyleController = this.layoutControl1;
            this.sfcCheckEdit.TabIndex = 10;
            this.sfcCheckEdit.CheckedChanged += this.sfcCheckEdit_CheckedChanged;
            this.HighHeightSpinEdit.EditValue = 200M;
            this.HighHeightSpinEdit.Location = new Point(315, 60);
            this.HighHeightSpinEdit.Name = "HighHeightSpinEdit";
            this.HighHeightSpinEdit.Properties.Appearance.Font = new Font("Tahoma", 11.25F);
            this.HighHeightSpinEdit.Properties.Appearance.Options.UseFont = true;
            this.HighHeightSpinEdit.Properties.Buttons.AddRange(new EditorButton[1]
            {
                new EditorButton(ButtonPredefines.Combo)
            });
            this.HighHeightSpinEdit.Properties.DisplayFormat.FormatString = "0000";
            this.HighHeightSpinEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.HighHeightSpinEdit.Properties.Increment = 30M;
            this.HighHeightSpinEdit.Properties.Mask.EditMask = "0000";
            this.HighHeightSpinEdit.Properties.MaxValue = 9999M;
            this.HighHeightSpinEdit.Size = new Size(67, 24);
            this.HighHeightSpinEdit.StyleController = this.layoutControl1;
            this.HighHeightSpinEdit.TabIndex = 9;
            this.HighHeightSpinEdit.ValueChanged += this.HeightSpinEdit_ValueChanged;
            this.HighHeightSpinEdit.MouseUp += this.HighHeightSpinEdit_MouseUp;
            this.labelControl2.Appearance.Font = new Font("Tahoma", 11.25F);
            this.labelControl2.Appearance.Options.UseFont = true;
            this.labelControl2.Location = new Point(32, 60);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new Size(225, 24);
            this.labelControl2.StyleController = this.layoutControl1;
            this.labelControl2.TabIndex = 8;
            this.labelControl2.Text = "Верхняя граница облачности:";
            this.LowHeightSpinEdit.EditValue = 100M;
            this.LowHeightSpinEdit.Location = new Point(315, 32);
            this.LowHeightSpinEdit.Name = "LowHeightSpinEdit";
            this.LowHeightSpinEdit.Properties.Appearance.Font = new Font("Tahoma", 11F);
            this.LowHeightSpinEdit.Properties.Appearance.Options.UseFont = true;
            this.LowHeightSpinEdit.Properties.Buttons.AddRange(new EditorButton[1]
            {
                new EditorButton(ButtonPredefines.Combo)
            });
            this.LowHeightSpinEdit.Properties.DisplayFormat.FormatString = "0000";
            this.LowHeightSpinEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.LowHeightSpinEdit.Properties.Increment = 30M;
            this.LowHeightSpinEdit.Properties.IsFloatValue = false;
            this.LowHeightSpinEdit.Properties.Mask.EditMask = "0000";
            this.LowHeightSpinEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.LowHeightSpinEdit.Properties.MaxValue = 3000M;
            this.LowHeightSpinEdit.Properties.ValueChanged += this.HeightSpinEdit_ValueChanged;
            this.LowHeightSpinEdit.Size = new Size(67, 24);
            this.LowHeightSpinEdit.StyleController = this.layoutControl1;
            this.LowHeightSpinEdit.TabIndex = 5;
            this.LowHeightSpinEdit.EditValueChanged += this.HeightSpinEdit_ValueChanged;
            this.LowHeightSpinEdit.MouseUp += this.LowHeightSpinEdit_MouseUp;
            this.PromptLabelControl.Appearance.Font = new Font("Tahoma", 11F);
            this.PromptLabelControl.Appearance.Options.UseFont = true;
            this.PromptLabelControl.Location = new Point(32, 32);
            this.PromptLabelControl.Name = "NumberOfbulletinLabelControl";
            this.PromptLabelControl.Size = new Size(225, 24);
            this.PromptLabelControl.StyleController = this.layoutControl1;
            this.PromptLabelControl.TabIndex = 4;
            this.PromptLabelControl.Text = "Нижняя граница облачности:";
            this.labelControl1.Appearance.Font = new Font("Tahoma", 11.25F, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Location = new Point(32, 88);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new Size(225, 27);
            this.labelControl1.StyleController = this.layoutControl1;
            this.labelControl1.TabIndex = 6;
            this.labelControl1.Text = "Явление погоды:";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new BaseLayoutItem[1]
            {
                (BaseLayoutItem) this.item0
            });
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new Size(414, 147);
            this.layoutControlGroup1.TextVisible = false;
            this.item0.CustomizationFormText = "Root";
            this.item0.EnableIndentsWithoutBorders = DefaultBoolean.True;
            this.item0.GroupBordersVisible = false;
            this.item0.Items.AddRange(new BaseLayoutItem[1]
            {
                (BaseLayoutItem) this.item1
            });
            this.item0.Location = new Point(0, 0);
            this.item0.Name = "item0";
            this.item0.Size = new Size(394, 127);
            this.item0.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.item0.TextVisible = false;
            this.item1.CustomizationFormText = "Root";
            this.item1.EnableIndentsWithoutBorders = DefaultBoolean.True;
            this.item1.GroupBordersVisible = false;
            this.item1.Items.AddRange(new BaseLayoutItem[8]
            {
                (BaseLayoutItem) this.layoutControlItem2,
                (BaseLayoutItem) this.layoutControlItem1,
                (BaseLayoutItem) this.layoutControlItem3,
                (BaseLayoutItem) this.layoutControlItem5,
                (BaseLayoutItem) this.layoutControlItem6,
                (BaseLayoutItem) this.layoutControlItem7,
                (BaseLayoutItem) this.layoutControlItem4,
                (BaseLayoutItem) this.layoutControlItem8
            });
            this.item1.Location = new Point(0, 0);
            this.item1.Name = "item1";
            this.item1.Size = new Size(374, 107);
            this.item1.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.item1.TextVisible = false;
            this.layoutControlItem2.Control = (Control) this.LowHeightSpinEdit;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new Point(283, 0);
            this.layoutControlItem2.MinSize = new Size(54, 28);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new Size(71, 28);
            this.layoutControlItem2.SizeConstraintsType = SizeConstraintsType.Custom;
            this.layoutControlItem2.TextSize = new Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            this.layoutControlItem1.Control = (Control) this.PromptLabelControl;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new Point(0, 0);
            this.layoutControlItem1.MinSize = new Size(188, 22);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new Size(229, 28);
            this.layoutControlItem1.SizeConstraintsType = SizeConstraintsType.Custom;
            this.layoutControlItem1.TextSize = new Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            this.layoutControlItem3.Control = (Control) this.labelControl1;
            this.layoutControlItem3.CustomizationFormText = "layoutControlItem3";
            this.layoutControlItem3.Location = new Point(0, 56);
            this.layoutControlItem3.MinSize = new Size(188, 22);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new Size(229, 31);
            this.layoutControlItem3.SizeConstraintsType = SizeConstraintsType.Custom;
            this.layoutControlItem3.TextSize = new Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            this.layoutControlItem5.Control = (Control) this.labelControl2;
            this.layoutControlItem5.Location = new Point(0, 28);
            this.layoutControlItem5.MinSize = new Size(85, 22);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new Size(229, 28);
            this.layoutControlItem5.SizeConstraintsType = SizeConstraintsType.Custom;
            this.layoutControlItem5.TextSize = new Size(0, 0);
            this.layoutControlItem5.TextVisible = false;
            this.layoutControlItem6.Control = (Control) this.HighHeightSpinEdit;
            this.layoutControlItem6.Location = new Point(283, 28);
            this.layoutControlItem6.MinSize = new Size(54, 28);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new Size(71, 28);
            this.layoutControlItem6.SizeConstraintsType = SizeConstraintsType.Custom;
            this.layoutControlItem6.TextSize = new Size(0, 0);
            this.layoutControlItem6.TextVisible = false;
            this.layoutControlItem7.Control = (Control) this.sfcCheckEdit;
            this.layoutControlItem7.Location = new Point(229, 0);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new Size(54, 28);
            this.layoutControlItem7.TextSize = new Size(0, 0);
            this.layoutControlItem7.TextVisible = false;
            this.layoutControlItem4.Control = (Control) this.panel1;
            this.layoutControlItem4.Location = new Point(229, 56);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new Size(125, 31);
            this.layoutControlItem4.TextSize = new Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            this.layoutControlItem8.Control = (Control) this.abvCheckEdit;
            this.layoutControlItem8.Location = new Point(229, 28);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new Size(54, 28);
            this.layoutControlItem8.TextSize = new Size(0, 0);
            this.layoutControlItem8.TextVisible = false;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add((Control) this.layoutControl1);
            this.Name = "AirmetPhenomenonCldHeightUserControl";
            this.Size = new Size(414, 147);
            ((ISupportInitialize)this.layoutControl1).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((ISupportInitialize)this.abvCheckEdit.Properties).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((ISupportInitialize)this.sfcCheckEdit.Properties).EndInit();
            ((ISupportInitialize)this.HighHeightSpinEdit.Properties).EndInit();
            ((ISupportInitialize)this.LowHeightSpinEdit.Properties).EndInit();
            ((ISupportInitialize)this.layoutControlGroup1).EndInit();
            ((ISupportInitialize)this.item0).EndInit();
            ((ISupportInitialize)this.item1).EndInit();
            ((ISupportInitialize)this.layoutControlItem2).EndInit();
            ((ISupportInitialize)this.layoutControlItem1).EndInit();
            ((ISupportInitialize)this.layoutControlItem3).EndInit();
            ((ISupportInitialize)this.layoutControlItem5).EndInit();
            ((ISupportInitialize)this.layoutControlItem6).EndInit();
            ((ISupportInitialize)this.layoutControlItem7).EndInit();
            ((ISupportInitialize)this.layoutControlItem4).EndInit();
            ((ISupportInitialize)this.layoutControlItem8).EndInit();
            this.ResumeLayout(false);
        }
    }
}
