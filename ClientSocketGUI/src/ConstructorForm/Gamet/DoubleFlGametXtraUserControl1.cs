/*
 * Collects an optional time range, a lower and an upper flight level, and a location on a
 * DevExpress layout, then joins them into one text line whenever TextToInsert is read. The
 * constructor must run InitializeComponent before anything reads the editors, because TextToInsert
 * takes their current Text on each read and caches nothing. A check box toggles the two hour
 * editors through its CheckedChanged handler. Formatting of the time and location parts is
 * delegated to the TimeRangeTextToInsert and LocationTextToInsert extension helpers.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ClientSocketGUI.Extensions;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;

namespace ClientSocketGUI.ConstructorForm.Gamet
{
   /// <summary>
   /// Panel that builds one line with a lower and an upper flight level; it exposes Caption,
   /// GroupId and TextToInsert.
   /// </summary>
   public class DoubleFlGametXtraUserControl1 : XtraUserControl, IConstructorForm, IHaveGroupId
   {
      /// <summary>
      /// Inserted verbatim between the time-range part and the "FL" part of TextToInsert.
      /// </summary>
      private readonly string _textAfterTimeBeforeBody;
      public DoubleFlGametXtraUserControl1(string caption, string textBeforeTime, string textAfterTimeBeforeBody)
      {
         InitializeComponent();
         Caption = caption;
         // The textBeforeTime argument becomes the group id only; TextToInsert does not include
         // it.
         GroupId = textBeforeTime;
         _textAfterTimeBeforeBody = textAfterTimeBeforeBody;
      }

      /// <summary>
      /// The time spin edits start disabled because the check box starts checked. This handler
      /// keeps them enabled only while the box is cleared.
      /// </summary>
      private void DontUseTimeEditCheckEdit_CheckedChanged(object sender, EventArgs e)
      {
         // Both editors share one negated flag, so they are always enabled or disabled together.
         TimeRangeFromSpinEdit.Enabled = !DontUseTimeEditCheckEdit.Checked;
         TimeRangeToSpinEdit.Enabled = !DontUseTimeEditCheckEdit.Checked;
      }

      public string Caption { get; }
      public string TextToInsert
      {
         // The spin edits' displayed text is used, so with the "000" mask a level of 50 reads
         // "050" and gives "FL050/150".
         get
         {
            // Parts are joined in this order: time range, the fixed constructor text, "FL" low "/"
            // upper, then location. With the default levels the middle reads "FL100/150".
            return
               this.TimeRangeTextToInsert(DontUseTimeEditCheckEdit.Checked, TimeRangeFromSpinEdit.Text,
                  TimeRangeToSpinEdit.Text) + _textAfterTimeBeforeBody + "FL" + LowFlSpinEdit.Text + "/" +
               UpperSpinEdit.Text + this.LocationTextToInsert(LocationTextEdit, LocationOptionsComboBoxEdit)
                  ;
         }
      }

      public string GroupId { get; }

      /// <summary>
      /// The components container is disposed only on an explicit dispose from code, before the
      /// base control releases its children.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      /// <summary>
      /// Level editors accept 10 to 999 in steps of 10, and hour editors accept 0 to 24. Layout
      /// stays suspended until every BeginInit has its matching EndInit.
      /// </summary>
      private void InitializeComponent()
      {
         layoutControl1 = new LayoutControl();
         LowFlSpinEdit = new SpinEdit();
         UpperSpinEdit = new SpinEdit();
         PromptLabelControl = new LabelControl();
         labelControl1 = new LabelControl();
         LocationOptionsComboBoxEdit = new ComboBoxEdit();
         LocationTextEdit = new TextEdit();
         labelControl5 = new LabelControl();
         labelControl6 = new LabelControl();
         DontUseTimeEditCheckEdit = new CheckEdit();
         TimeRangeFromSpinEdit = new SpinEdit();
         TimeRangeToSpinEdit = new SpinEdit();
         layoutControlGroup1 = new LayoutControlGroup();
         item0 = new LayoutControlGroup();
         item1 = new LayoutControlGroup();
         layoutControlItem2 = new LayoutControlItem();
         layoutControlItem1 = new LayoutControlItem();
         layoutControlItem3 = new LayoutControlItem();
         layoutControlItem4 = new LayoutControlItem();
         layoutControlItem5 = new LayoutControlItem();
         layoutControlItem15 = new LayoutControlItem();
         layoutControlItem16 = new LayoutControlItem();
         layoutControlItem17 = new LayoutControlItem();
         layoutControlItem18 = new LayoutControlItem();
         layoutControlItem20 = new LayoutControlItem();
         layoutControlItem6 = new LayoutControlItem();
         ((ISupportInitialize)layoutControl1).BeginInit();
         layoutControl1.SuspendLayout();
         ((ISupportInitialize)LowFlSpinEdit.Properties).BeginInit();
         ((ISupportInitialize)UpperSpinEdit.Properties).BeginInit();
         ((ISupportInitialize)LocationOptionsComboBoxEdit.Properties).BeginInit();
         ((ISupportInitialize)LocationTextEdit.Properties).BeginInit();
         ((ISupportInitialize)DontUseTimeEditCheckEdit.Properties).BeginInit();
         ((ISupportInitialize)TimeRangeFromSpinEdit.Properties).BeginInit();
         ((ISupportInitialize)TimeRangeToSpinEdit.Properties).BeginInit();
         ((ISupportInitialize)layoutControlGroup1).BeginInit();
         ((ISupportInitialize)item0).BeginInit();
         ((ISupportInitialize)item1).BeginInit();
         ((ISupportInitialize)layoutControlItem2).BeginInit();
         ((ISupportInitialize)layoutControlItem1).BeginInit();
         ((ISupportInitialize)layoutControlItem3).BeginInit();
         ((ISupportInitialize)layoutControlItem4).BeginInit();
         ((ISupportInitialize)layoutControlItem5).BeginInit();
         ((ISupportInitialize)layoutControlItem15).BeginInit();
         ((ISupportInitialize)layoutControlItem16).BeginInit();
         ((ISupportInitialize)layoutControlItem17).BeginInit();
         ((ISupportInitialize)layoutControlItem18).BeginInit();
         ((ISupportInitialize)layoutControlItem20).BeginInit();
         ((ISupportInitialize)layoutControlItem6).BeginInit();
         SuspendLayout();
         // 
         // layoutControl1
         // 
         layoutControl1.Controls.Add(LowFlSpinEdit);
         layoutControl1.Controls.Add(UpperSpinEdit);
         layoutControl1.Controls.Add(PromptLabelControl);
         layoutControl1.Controls.Add(labelControl1);
         layoutControl1.Controls.Add(LocationOptionsComboBoxEdit);
         layoutControl1.Controls.Add(LocationTextEdit);
         layoutControl1.Controls.Add(labelControl5);
         layoutControl1.Controls.Add(labelControl6);
         layoutControl1.Controls.Add(DontUseTimeEditCheckEdit);
         layoutControl1.Controls.Add(TimeRangeFromSpinEdit);
         layoutControl1.Controls.Add(TimeRangeToSpinEdit);
         layoutControl1.Dock = DockStyle.Fill;
         layoutControl1.Location = new Point(0, 0);
         layoutControl1.Name = "layoutControl1";
         layoutControl1.Root = layoutControlGroup1;
         layoutControl1.Size = new Size(613, 173);
         layoutControl1.TabIndex = 0;
         layoutControl1.Text = "layoutControl1";
         // 
         // LowFlSpinEdit
         // 
         LowFlSpinEdit.EditValue = new decimal(new int[] { 100, 0, 0, 0 });
         LowFlSpinEdit.Location = new Point(522, 60);
         LowFlSpinEdit.Name = "LowFlSpinEdit";
         LowFlSpinEdit.Properties.Appearance.Font = new Font("Tahoma", 11.25F);
         LowFlSpinEdit.Properties.Appearance.Options.UseFont = true;
         LowFlSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
         LowFlSpinEdit.Properties.Increment = new decimal(new int[] { 10, 0, 0, 0 });
         LowFlSpinEdit.Properties.IsFloatValue = false;
         LowFlSpinEdit.Properties.Mask.EditMask = "000";
         LowFlSpinEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
         LowFlSpinEdit.Properties.MaxValue = new decimal(new int[] { 999, 0, 0, 0 });
         LowFlSpinEdit.Properties.MinValue = new decimal(new int[] { 10, 0, 0, 0 });
         LowFlSpinEdit.Size = new Size(59, 24);
         LowFlSpinEdit.StyleController = layoutControl1;
         LowFlSpinEdit.TabIndex = 25;
         // 
         // UpperSpinEdit
         // 
         UpperSpinEdit.EditValue = new decimal(new int[] { 150, 0, 0, 0 });
         UpperSpinEdit.Location = new Point(522, 88);
         UpperSpinEdit.Name = "UpperSpinEdit";
         UpperSpinEdit.Properties.Appearance.Font = new Font("Tahoma", 11F);
         UpperSpinEdit.Properties.Appearance.Options.UseFont = true;
         UpperSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
         UpperSpinEdit.Properties.Increment = new decimal(new int[] { 10, 0, 0, 0 });
         UpperSpinEdit.Properties.IsFloatValue = false;
         UpperSpinEdit.Properties.Mask.EditMask = "000";
         UpperSpinEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
         UpperSpinEdit.Properties.MaxValue = new decimal(new int[] { 999, 0, 0, 0 });
         UpperSpinEdit.Properties.MinValue = new decimal(new int[] { 10, 0, 0, 0 });
         UpperSpinEdit.Size = new Size(59, 24);
         UpperSpinEdit.StyleController = layoutControl1;
         UpperSpinEdit.TabIndex = 5;
         // 
         // PromptLabelControl
         // 
         PromptLabelControl.Appearance.Font = new Font("Tahoma", 11F);
         PromptLabelControl.Appearance.Options.UseFont = true;
         PromptLabelControl.Location = new Point(32, 88);
         PromptLabelControl.Name = "NumberOfbulletinLabelControl";
         PromptLabelControl.Size = new Size(486, 25);
         PromptLabelControl.StyleController = layoutControl1;
         PromptLabelControl.TabIndex = 4;
         PromptLabelControl.Text = "Укажите верхний эшелон:";
         // 
         // labelControl1
         // 
         labelControl1.Appearance.Font = new Font("Tahoma", 11.25F);
         labelControl1.Appearance.Options.UseFont = true;
         labelControl1.Location = new Point(32, 117);
         labelControl1.Name = "labelControl1";
         labelControl1.Size = new Size(241, 24);
         labelControl1.StyleController = layoutControl1;
         labelControl1.TabIndex = 6;
         labelControl1.Text = "Введите местоположение:";
         // 
         // LocationOptionsComboBoxEdit
         // 
         LocationOptionsComboBoxEdit.EditValue = "AREA";
         LocationOptionsComboBoxEdit.Location = new Point(277, 117);
         LocationOptionsComboBoxEdit.Name = "LocationOptionsComboBoxEdit";
         LocationOptionsComboBoxEdit.Properties.Appearance.Font = new Font("Tahoma", 11.25F);
         LocationOptionsComboBoxEdit.Properties.Appearance.Options.UseFont = true;
         LocationOptionsComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
         LocationOptionsComboBoxEdit.Properties.DropDownRows = 4;
         LocationOptionsComboBoxEdit.Properties.Items.AddRange(new object[] { "AREA", "N OF E", "W OF E", "СВОБОДНЫЙ ФОРМАТ" });
         LocationOptionsComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
         LocationOptionsComboBoxEdit.Size = new Size(65, 24);
         LocationOptionsComboBoxEdit.StyleController = layoutControl1;
         LocationOptionsComboBoxEdit.TabIndex = 7;
         // 
         // LocationTextEdit
         // 
         LocationTextEdit.Location = new Point(346, 117);
         LocationTextEdit.Name = "LocationTextEdit";
         LocationTextEdit.Properties.Appearance.Font = new Font("Tahoma", 11.25F);
         LocationTextEdit.Properties.Appearance.Options.UseFont = true;
         LocationTextEdit.Size = new Size(235, 24);
         LocationTextEdit.StyleController = layoutControl1;
         LocationTextEdit.TabIndex = 8;
         // 
         // labelControl5
         // 
         labelControl5.Appearance.Font = new Font("Tahoma", 11.25F);
         labelControl5.Appearance.Options.UseFont = true;
         labelControl5.Location = new Point(32, 60);
         labelControl5.Name = "labelControl5";
         labelControl5.Size = new Size(486, 24);
         labelControl5.StyleController = layoutControl1;
         labelControl5.TabIndex = 18;
         labelControl5.Text = "Укажите нижний эшелон:";
         // 
         // labelControl6
         // 
         labelControl6.Appearance.Font = new Font("Tahoma", 11.25F);
         labelControl6.Appearance.Options.UseFont = true;
         labelControl6.Location = new Point(32, 32);
         labelControl6.Name = "labelControl6";
         labelControl6.Size = new Size(302, 24);
         labelControl6.StyleController = layoutControl1;
         labelControl6.TabIndex = 19;
         labelControl6.Text = "Укажите период времени действия:";
         // 
         // DontUseTimeEditCheckEdit
         // 
         DontUseTimeEditCheckEdit.EditValue = true;
         DontUseTimeEditCheckEdit.Location = new Point(338, 32);
         DontUseTimeEditCheckEdit.Name = "DontUseTimeEditCheckEdit";
         DontUseTimeEditCheckEdit.Properties.Appearance.Font = new Font("Tahoma", 11.25F);
         DontUseTimeEditCheckEdit.Properties.Appearance.Options.UseFont = true;
         DontUseTimeEditCheckEdit.Properties.Caption = "Не указывать";
         DontUseTimeEditCheckEdit.Size = new Size(118, 22);
         DontUseTimeEditCheckEdit.StyleController = layoutControl1;
         DontUseTimeEditCheckEdit.TabIndex = 20;
         DontUseTimeEditCheckEdit.CheckedChanged += DontUseTimeEditCheckEdit_CheckedChanged;
         // 
         // TimeRangeFromSpinEdit
         // 
         TimeRangeFromSpinEdit.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
         TimeRangeFromSpinEdit.Enabled = false;
         TimeRangeFromSpinEdit.Location = new Point(460, 32);
         TimeRangeFromSpinEdit.Name = "TimeRangeFromSpinEdit";
         TimeRangeFromSpinEdit.Properties.Appearance.Font = new Font("Tahoma", 11.25F);
         TimeRangeFromSpinEdit.Properties.Appearance.Options.UseFont = true;
         TimeRangeFromSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
         TimeRangeFromSpinEdit.Properties.IsFloatValue = false;
         TimeRangeFromSpinEdit.Properties.Mask.EditMask = "00";
         TimeRangeFromSpinEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
         TimeRangeFromSpinEdit.Properties.MaxValue = new decimal(new int[] { 24, 0, 0, 0 });
         TimeRangeFromSpinEdit.Size = new Size(58, 24);
         TimeRangeFromSpinEdit.StyleController = layoutControl1;
         TimeRangeFromSpinEdit.TabIndex = 23;
         // 
         // TimeRangeToSpinEdit
         // 
         TimeRangeToSpinEdit.EditValue = new decimal(new int[] { 6, 0, 0, 0 });
         TimeRangeToSpinEdit.Enabled = false;
         TimeRangeToSpinEdit.Location = new Point(522, 32);
         TimeRangeToSpinEdit.Name = "TimeRangeToSpinEdit";
         TimeRangeToSpinEdit.Properties.Appearance.Font = new Font("Tahoma", 11.25F);
         TimeRangeToSpinEdit.Properties.Appearance.Options.UseFont = true;
         TimeRangeToSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
         TimeRangeToSpinEdit.Properties.IsFloatValue = false;
         TimeRangeToSpinEdit.Properties.Mask.EditMask = "00";
         TimeRangeToSpinEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
         TimeRangeToSpinEdit.Properties.MaxValue = new decimal(new int[] { 24, 0, 0, 0 });
         TimeRangeToSpinEdit.Size = new Size(59, 24);
         TimeRangeToSpinEdit.StyleController = layoutControl1;
         TimeRangeToSpinEdit.TabIndex = 24;
         // 
         // layoutControlGroup1
         // 
         layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
         layoutControlGroup1.GroupBordersVisible = false;
         layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] { item0 });
         layoutControlGroup1.Name = "layoutControlGroup1";
         layoutControlGroup1.Size = new Size(613, 173);
         layoutControlGroup1.TextVisible = false;
         // 
         // item0
         // 
         item0.CustomizationFormText = "Root";
         item0.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
         item0.GroupBordersVisible = false;
         item0.Items.AddRange(new BaseLayoutItem[] { item1 });
         item0.Location = new Point(0, 0);
         item0.Name = "item0";
         item0.Size = new Size(593, 153);
         item0.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
         item0.TextVisible = false;
         // 
         // item1
         // 
         item1.CustomizationFormText = "Root";
         item1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
         item1.GroupBordersVisible = false;
         item1.Items.AddRange(new BaseLayoutItem[] { layoutControlItem2, layoutControlItem1, layoutControlItem3, layoutControlItem4, layoutControlItem5, layoutControlItem15, layoutControlItem16, layoutControlItem17, layoutControlItem18, layoutControlItem20, layoutControlItem6 });
         item1.Location = new Point(0, 0);
         item1.Name = "item1";
         item1.Size = new Size(573, 133);
         item1.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
         item1.TextVisible = false;
         // 
         // layoutControlItem2
         // 
         layoutControlItem2.Control = UpperSpinEdit;
         layoutControlItem2.CustomizationFormText = "layoutControlItem2";
         layoutControlItem2.Location = new Point(490, 56);
         layoutControlItem2.MinSize = new Size(54, 28);
         layoutControlItem2.Name = "layoutControlItem2";
         layoutControlItem2.Size = new Size(63, 29);
         layoutControlItem2.SizeConstraintsType = SizeConstraintsType.Custom;
         layoutControlItem2.TextSize = new Size(0, 0);
         layoutControlItem2.TextVisible = false;
         // 
         // layoutControlItem1
         // 
         layoutControlItem1.Control = PromptLabelControl;
         layoutControlItem1.CustomizationFormText = "layoutControlItem1";
         layoutControlItem1.Location = new Point(0, 56);
         layoutControlItem1.MinSize = new Size(188, 22);
         layoutControlItem1.Name = "layoutControlItem1";
         layoutControlItem1.Size = new Size(490, 29);
         layoutControlItem1.SizeConstraintsType = SizeConstraintsType.Custom;
         layoutControlItem1.TextSize = new Size(0, 0);
         layoutControlItem1.TextVisible = false;
         // 
         // layoutControlItem3
         // 
         layoutControlItem3.Control = labelControl1;
         layoutControlItem3.CustomizationFormText = "layoutControlItem3";
         layoutControlItem3.Location = new Point(0, 85);
         layoutControlItem3.MinSize = new Size(188, 22);
         layoutControlItem3.Name = "layoutControlItem3";
         layoutControlItem3.Size = new Size(245, 28);
         layoutControlItem3.SizeConstraintsType = SizeConstraintsType.Custom;
         layoutControlItem3.TextSize = new Size(0, 0);
         layoutControlItem3.TextVisible = false;
         // 
         // layoutControlItem4
         // 
         layoutControlItem4.Control = LocationOptionsComboBoxEdit;
         layoutControlItem4.CustomizationFormText = "layoutControlItem4";
         layoutControlItem4.Location = new Point(245, 85);
         layoutControlItem4.MinSize = new Size(54, 28);
         layoutControlItem4.Name = "layoutControlItem4";
         layoutControlItem4.Size = new Size(69, 28);
         layoutControlItem4.SizeConstraintsType = SizeConstraintsType.Custom;
         layoutControlItem4.TextSize = new Size(0, 0);
         layoutControlItem4.TextVisible = false;
         // 
         // layoutControlItem5
         // 
         layoutControlItem5.Control = LocationTextEdit;
         layoutControlItem5.CustomizationFormText = "layoutControlItem5";
         layoutControlItem5.Location = new Point(314, 85);
         layoutControlItem5.Name = "layoutControlItem5";
         layoutControlItem5.Size = new Size(239, 28);
         layoutControlItem5.TextSize = new Size(0, 0);
         layoutControlItem5.TextVisible = false;
         // 
         // layoutControlItem15
         // 
         layoutControlItem15.Control = labelControl5;
         layoutControlItem15.CustomizationFormText = "layoutControlItem15";
         layoutControlItem15.Location = new Point(0, 28);
         layoutControlItem15.MinSize = new Size(85, 22);
         layoutControlItem15.Name = "layoutControlItem15";
         layoutControlItem15.Size = new Size(490, 28);
         layoutControlItem15.SizeConstraintsType = SizeConstraintsType.Custom;
         layoutControlItem15.TextSize = new Size(0, 0);
         layoutControlItem15.TextVisible = false;
         // 
         // layoutControlItem16
         // 
         layoutControlItem16.Control = labelControl6;
         layoutControlItem16.CustomizationFormText = "layoutControlItem16";
         layoutControlItem16.Location = new Point(0, 0);
         layoutControlItem16.MinSize = new Size(189, 17);
         layoutControlItem16.Name = "layoutControlItem16";
         layoutControlItem16.Size = new Size(306, 28);
         layoutControlItem16.SizeConstraintsType = SizeConstraintsType.Custom;
         layoutControlItem16.TextSize = new Size(0, 0);
         layoutControlItem16.TextVisible = false;
         // 
         // layoutControlItem17
         // 
         layoutControlItem17.Control = DontUseTimeEditCheckEdit;
         layoutControlItem17.CustomizationFormText = "layoutControlItem17";
         layoutControlItem17.Location = new Point(306, 0);
         layoutControlItem17.Name = "layoutControlItem17";
         layoutControlItem17.Size = new Size(122, 28);
         layoutControlItem17.TextSize = new Size(0, 0);
         layoutControlItem17.TextVisible = false;
         // 
         // layoutControlItem18
         // 
         layoutControlItem18.Control = TimeRangeFromSpinEdit;
         layoutControlItem18.CustomizationFormText = "layoutControlItem18";
         layoutControlItem18.Location = new Point(428, 0);
         layoutControlItem18.Name = "layoutControlItem18";
         layoutControlItem18.Size = new Size(62, 28);
         layoutControlItem18.TextSize = new Size(0, 0);
         layoutControlItem18.TextVisible = false;
         // 
         // layoutControlItem20
         // 
         layoutControlItem20.Control = TimeRangeToSpinEdit;
         layoutControlItem20.CustomizationFormText = "layoutControlItem20";
         layoutControlItem20.Location = new Point(490, 0);
         layoutControlItem20.Name = "layoutControlItem20";
         layoutControlItem20.Size = new Size(63, 28);
         layoutControlItem20.TextSize = new Size(0, 0);
         layoutControlItem20.TextVisible = false;
         // 
         // layoutControlItem6
         // 
         layoutControlItem6.Control = LowFlSpinEdit;
         layoutControlItem6.Location = new Point(490, 28);
         layoutControlItem6.Name = "layoutControlItem6";
         layoutControlItem6.Size = new Size(63, 28);
         layoutControlItem6.TextSize = new Size(0, 0);
         layoutControlItem6.TextVisible = false;
         // 
         // DoubleFlGametXtraUserControl1
         // 
         AutoScaleDimensions = new SizeF(6F, 13F);
         AutoScaleMode = AutoScaleMode.Font;
         Controls.Add(layoutControl1);
         Name = "DoubleFlGametXtraUserControl1";
         Size = new Size(613, 173);
         ((ISupportInitialize)layoutControl1).EndInit();
         layoutControl1.ResumeLayout(false);
         ((ISupportInitialize)LowFlSpinEdit.Properties).EndInit();
         ((ISupportInitialize)UpperSpinEdit.Properties).EndInit();
         ((ISupportInitialize)LocationOptionsComboBoxEdit.Properties).EndInit();
         ((ISupportInitialize)LocationTextEdit.Properties).EndInit();
         ((ISupportInitialize)DontUseTimeEditCheckEdit.Properties).EndInit();
         ((ISupportInitialize)TimeRangeFromSpinEdit.Properties).EndInit();
         ((ISupportInitialize)TimeRangeToSpinEdit.Properties).EndInit();
         ((ISupportInitialize)layoutControlGroup1).EndInit();
         ((ISupportInitialize)item0).EndInit();
         ((ISupportInitialize)item1).EndInit();
         ((ISupportInitialize)layoutControlItem2).EndInit();
         ((ISupportInitialize)layoutControlItem1).EndInit();
         ((ISupportInitialize)layoutControlItem3).EndInit();
         ((ISupportInitialize)layoutControlItem4).EndInit();
         ((ISupportInitialize)layoutControlItem5).EndInit();
         ((ISupportInitialize)layoutControlItem15).EndInit();
         ((ISupportInitialize)layoutControlItem16).EndInit();
         ((ISupportInitialize)layoutControlItem17).EndInit();
         ((ISupportInitialize)layoutControlItem18).EndInit();
         ((ISupportInitialize)layoutControlItem20).EndInit();
         ((ISupportInitialize)layoutControlItem6).EndInit();
         ResumeLayout(false);
      }

      private IContainer components;
      private LayoutControl layoutControl1;
      private LayoutControlGroup layoutControlGroup1;
      private SpinEdit LowFlSpinEdit;
      private SpinEdit UpperSpinEdit;
      private LabelControl PromptLabelControl;
      private LabelControl labelControl1;
      private ComboBoxEdit LocationOptionsComboBoxEdit;
      private TextEdit LocationTextEdit;
      private LabelControl labelControl5;
      private LabelControl labelControl6;
      /// <summary>
      /// Starts checked (EditValue true), which leaves the time part switched off by default.
      /// </summary>
      private CheckEdit DontUseTimeEditCheckEdit;
      private SpinEdit TimeRangeFromSpinEdit;
      private SpinEdit TimeRangeToSpinEdit;
      private LayoutControlGroup item0;
      private LayoutControlGroup item1;
      private LayoutControlItem layoutControlItem2;
      private LayoutControlItem layoutControlItem1;
      private LayoutControlItem layoutControlItem3;
      private LayoutControlItem layoutControlItem4;
      private LayoutControlItem layoutControlItem5;
      private LayoutControlItem layoutControlItem15;
      private LayoutControlItem layoutControlItem16;
      private LayoutControlItem layoutControlItem17;
      private LayoutControlItem layoutControlItem18;
      private LayoutControlItem layoutControlItem20;
      private LayoutControlItem layoutControlItem6;
   }
}
