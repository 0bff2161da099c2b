// Stands in for the DevExpress.XtraEditors editors (and their Controls, Repository, Mask and
// DXErrorProvider namespaces). Each editor is the nearest System.Windows.Forms control; its
// Properties object (a repository item) carries the settings the program gives it.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// A form. Bar shortcuts of its bar managers are handled here.
    /// </summary>
    public class XtraForm : Form
    {
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            return BarManager.ProcessShortcut(this, keyData) || base.ProcessCmdKey(ref msg, keyData);
        }
    }

    public class XtraUserControl : UserControl
    {
    }

    /// <summary>
    /// Gives controls a common look; a LayoutControl is one.
    /// </summary>
    public interface IStyleController
    {
    }

    /// <summary>
    /// An editor whose value can be read and set as an object.
    /// </summary>
    internal interface IEditValueControl
    {
        object EditValue { get; set; }
    }

    internal static class EditValueControls
    {
        /// <summary>
        /// Calls handler whenever the editor's value changes.
        /// </summary>
        public static void OnChanged(Control editor, EventHandler handler)
        {
            switch (editor)
            {
                case NumericUpDown spin:
                    spin.ValueChanged += handler;
                    break;
                case DateTimePicker date:
                    date.ValueChanged += handler;
                    break;
                case CheckBox check:
                    check.CheckedChanged += handler;
                    break;
                default:
                    editor.TextChanged += handler;
                    break;
            }
        }
    }

    /// <summary>
    /// Image of a button or bar item.
    /// </summary>
    public class ImageOptions
    {
        private Image _image;

        internal event EventHandler Changed;

        public Image Image
        {
            get => _image;
            set
            {
                _image = value;
                Changed?.Invoke(this, EventArgs.Empty);
            }
        }

        public Image LargeImage { get; set; }
    }

    public class SimpleButton : Button
    {
        public SimpleButton()
        {
            ImageOptions.Changed += (s, e) =>
            {
                Image = ImageOptions.Image;
                ImageAlign = ContentAlignment.MiddleLeft;
                TextImageRelation = TextImageRelation.ImageBeforeText;
            };
        }

        public ImageOptions ImageOptions { get; } = new ImageOptions();

        /// <summary>
        /// The style controller is only stored here, and no control in this stub takes any look
        /// from it, while in DevExpress a style controller gives every control that names it a
        /// common appearance.
        /// </summary>
        public IStyleController StyleController { get; set; }
    }

    /// <summary>
    /// A button whose arrow part (or right click) opens its PopupMenu.
    /// </summary>
    public class DropDownButton : SimpleButton
    {
        private const int ArrowWidth = 16;

        public PopupMenu DropDownControl { get; set; }

        public BarManager MenuManager { get; set; }

        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            if (DropDownControl != null && mevent.Button == MouseButtons.Left && mevent.X >= Width - ArrowWidth)
            {
                DropDownControl.ShowPopup(this, new Point(0, Height));
                return;
            }

            base.OnMouseUp(mevent);
        }

        protected override void OnClick(EventArgs e)
        {
            var point = PointToClient(MousePosition);
            if (DropDownControl != null && point.X >= Width - ArrowWidth && ClientRectangle.Contains(point))
            {
                return;
            }

            base.OnClick(e);
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            base.OnPaint(pevent);
            if (DropDownControl == null)
            {
                return;
            }

            var x = Width - ArrowWidth;
            var y = Height / 2;
            using (var pen = new Pen(Enabled ? ForeColor : SystemColors.GrayText))
            {
                pevent.Graphics.DrawLine(pen, x, 4, x, Height - 4);
            }

            using (var brush = new SolidBrush(Enabled ? ForeColor : SystemColors.GrayText))
            {
                pevent.Graphics.FillPolygon(brush, new[] { new Point(x + 4, y - 2), new Point(x + 12, y - 2), new Point(x + 8, y + 2) });
            }
        }
    }

    public enum LabelAutoSizeMode
    {
        Default,
        None
    }

    public class LabelControl : Label
    {
        public LabelControl()
        {
            Appearance.Changed += (s, e) => Appearance.ApplyTo(this);
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();

        public LabelAutoSizeMode AutoSizeMode
        {
            get => AutoSize ? LabelAutoSizeMode.Default : LabelAutoSizeMode.None;
            set => AutoSize = value != LabelAutoSizeMode.None;
        }

        public IStyleController StyleController { get; set; }
    }

    /// <summary>
    /// A one-line text editor.
    /// </summary>
    public class TextEdit : TextBox, IEditValueControl
    {
        private RepositoryItemTextEdit _properties;

        public TextEdit()
        {
            Properties = CreateProperties();
        }

        public RepositoryItemTextEdit Properties
        {
            get => _properties;
            private set
            {
                _properties = value;
                value.Attach(this);
            }
        }

        /// <summary>
        /// The text; null clears it.
        /// </summary>
        public object EditValue
        {
            // After null is set, this getter gives an empty string, not null, whereas a DevExpress
            // TextEdit keeps null as its edit value.
            get => Text;
            set => Text = Convert.ToString(value, CultureInfo.CurrentCulture);
        }

        public BarManager MenuManager { get; set; }

        public IStyleController StyleController { get; set; }

        internal virtual RepositoryItemTextEdit CreateProperties() => new RepositoryItemTextEdit();

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Properties.RaiseEditValueChanged(this, e);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            Properties.RaiseKeyDown(this, e);
        }
    }

    /// <summary>
    /// A multi-line text editor.
    /// </summary>
    public class MemoEdit : TextEdit
    {
        public MemoEdit()
        {
            Multiline = true;
            ScrollBars = ScrollBars.Vertical;
        }

        public new RepositoryItemMemoEdit Properties => (RepositoryItemMemoEdit)base.Properties;

        /// <summary>
        /// The message switch's CR CR LF line ends are shown as one line break, as the original
        /// editor shows them.
        /// </summary>
        public override string Text
        {
            get => base.Text;
            set => base.Text = value?.Replace("\r\r\n", "\r\n");
        }

        internal override RepositoryItemTextEdit CreateProperties() => new RepositoryItemMemoEdit();
    }

    /// <summary>
    /// A number editor with spin buttons. Its text follows the mask (e.g. "0000" gives "0200").
    /// </summary>
    public class SpinEdit : NumericUpDown, IEditValueControl
    {
        /// <summary>
        /// The bound used while MinValue and MaxValue are both 0 (no limits).
        /// </summary>
        private const decimal Unlimited = 999999999m;

        public SpinEdit()
        {
            Minimum = -Unlimited;
            Maximum = Unlimited;
            Properties = new RepositoryItemSpinEdit();
            Properties.Attach(this);
        }

        public RepositoryItemSpinEdit Properties { get; }

        public object EditValue
        {
            get => Value;
            // A null EditValue becomes 0 here, while a DevExpress SpinEdit can hold null and show
            // an empty box.
            set => Value = Clamp(Convert.ToDecimal(value ?? 0m, CultureInfo.InvariantCulture));
        }

        public IStyleController StyleController { get; set; }

        /// <summary>
        /// The shown text, formatted by the mask when the mask is a number format.
        /// </summary>
        public override string Text
        {
            get
            {
                var text = base.Text;
                return decimal.TryParse(text, NumberStyles.Number, CultureInfo.CurrentCulture, out var value)
                    ? FormatValue(value)
                    : text;
            }
            set => base.Text = value;
        }

        public event EventHandler EditValueChanged;

        internal string FormatValue(decimal value)
        {
            var mask = Properties?.Mask.EditMask;
            if (!string.IsNullOrEmpty(mask))
            {
                try
                {
                    return value.ToString(mask, CultureInfo.CurrentCulture);
                }
                catch (FormatException)
                {
                }
            }

            return value.ToString(CultureInfo.CurrentCulture);
        }

        internal void ApplyLimits()
        {
            var min = Properties.MinValue;
            var max = Properties.MaxValue;
            // Both limits at 0 means no limits, as in DevExpress, but this stub can only widen the
            // range to plus or minus 999999999, so values beyond that cannot be held.
            if (min == 0m && max == 0m)
            {
                Minimum = -Unlimited;
                Maximum = Unlimited;
                return;
            }

            Maximum = Math.Max(max, min);
            Minimum = min;
        }

        internal void RefreshText() => UpdateEditText();

        /// <summary>
        /// Selects the whole text, so typing replaces the value.
        /// </summary>
        public void SelectAll() => Select(0, base.Text.Length);

        private decimal Clamp(decimal value) => Math.Max(Minimum, Math.Min(Maximum, value));

        protected override void UpdateEditText()
        {
            base.Text = FormatValue(Value);
        }

        protected override void OnValueChanged(EventArgs e)
        {
            base.OnValueChanged(e);
            Properties.RaiseValueChanged(this, e);
            EditValueChanged?.Invoke(this, e);
            Properties.RaiseEditValueChanged(this, e);
        }

        public override void UpButton()
        {
            Properties.RaiseSpin(this, true);
            base.UpButton();
        }

        public override void DownButton()
        {
            Properties.RaiseSpin(this, false);
            base.DownButton();
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            Properties.RaiseKeyDown(this, e);
        }
    }

    /// <summary>
    /// A drop-down list editor. With DisableTextEditor the text can only be picked from the list,
    /// but a value that is not in the list is still shown (a placeholder).
    /// </summary>
    public class ComboBoxEdit : ComboBox, IEditValueControl
    {
        public ComboBoxEdit()
        {
            Properties = new RepositoryItemComboBox();
            Properties.Attach(this);
        }

        public RepositoryItemComboBox Properties { get; }

        public object EditValue
        {
            get => SelectedIndex >= 0 ? SelectedItem : Text;
            set
            {
                var index = value == null ? -1 : Items.IndexOf(value);
                SelectedIndex = index;
                if (index < 0)
                {
                    Text = Convert.ToString(value, CultureInfo.CurrentCulture);
                }
            }
        }

        public IStyleController StyleController { get; set; }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (Properties.TextEditStyle == TextEditStyles.DisableTextEditor)
            {
                e.Handled = true;
            }

            base.OnKeyPress(e);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Properties.RaiseEditValueChanged(this, e);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            Properties.RaiseKeyDown(this, e);
        }
    }

    public class CheckEdit : CheckBox, IEditValueControl
    {
        public CheckEdit()
        {
            Properties = new RepositoryItemCheckEdit();
            Properties.Attach(this);
        }

        public RepositoryItemCheckEdit Properties { get; }

        public object EditValue
        {
            get => Checked;
            // Any value but true, null included, unchecks the box, and NullStyle is never read, so
            // this stub has no third state; in DevExpress a null edit value shows the
            // indeterminate look chosen by NullStyle.
            set => Checked = value is bool b && b;
        }

        public IStyleController StyleController { get; set; }
    }

    /// <summary>
    /// A time editor; its text follows the mask ("HHmm" by default).
    /// </summary>
    public class TimeEdit : DateTimePicker, IEditValueControl
    {
        public TimeEdit()
        {
            Format = DateTimePickerFormat.Custom;
            CustomFormat = "HHmm";
            ShowUpDown = true;
            Properties = new RepositoryItemTimeEdit();
            Properties.Attach(this);
        }

        public RepositoryItemTimeEdit Properties { get; }

        public DateTime Time
        {
            get => Value;
            set => Value = value;
        }

        public object EditValue
        {
            get => Value;
            // A null or non-date value shows the current time instead of leaving the editor empty,
            // as DevExpress does for null.
            set => Value = value is DateTime time ? time : DateTime.Now;
        }

        public override string Text
        {
            get => Value.ToString(CustomFormat, CultureInfo.InvariantCulture);
            set => base.Text = value;
        }

        public IStyleController StyleController { get; set; }
    }

    /// <summary>
    /// A date editor, used for date repository items in bars.
    /// </summary>
    internal class DateEdit : DateTimePicker, IEditValueControl
    {
        public DateEdit()
        {
            Format = DateTimePickerFormat.Short;
        }

        public object EditValue
        {
            get => Value;
            // A null or non-date value shows today's date instead of an empty editor, as
            // DevExpress gives for null.
            set => Value = value is DateTime date ? date : DateTime.Today;
        }
    }

    /// <summary>
    /// A panel of a SplitContainerControl.
    /// </summary>
    public class SplitGroupPanel : Panel
    {
    }

    public enum SplitFixedPanel
    {
        None
    }

    /// <summary>
    /// Two panels with a splitter. Horizontal means the panels sit side by side. Each panel fills
    /// a SplitterPanel, whose height and width read 0 under Mono until the window is shown.
    /// </summary>
    public class SplitContainerControl : SplitContainer, ISupportInitialize
    {
        private int _splitterPosition = -1;

        public SplitContainerControl()
        {
            base.Panel1.Controls.Add(Panel1);
            base.Panel2.Controls.Add(Panel2);
        }

        public new SplitGroupPanel Panel1 { get; } = new SplitGroupPanel { Dock = DockStyle.Fill };

        public new SplitGroupPanel Panel2 { get; } = new SplitGroupPanel { Dock = DockStyle.Fill };

        public new SplitFixedPanel FixedPanel
        {
            get => (SplitFixedPanel)base.FixedPanel;
            set => base.FixedPanel = (FixedPanel)value;
        }

        public bool Horizontal
        {
            get => Orientation == Orientation.Vertical;
            set => Orientation = value ? Orientation.Vertical : Orientation.Horizontal;
        }

        public int SplitterPosition
        {
            get => SplitterDistance;
            set
            {
                _splitterPosition = value;
                ApplySplitterPosition();
            }
        }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit() => ApplySplitterPosition();

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            ApplySplitterPosition();
        }

        private void ApplySplitterPosition()
        {
            if (_splitterPosition < 0)
            {
                return;
            }

            var length = Orientation == Orientation.Vertical ? Width : Height;
            if (_splitterPosition > Panel1MinSize && _splitterPosition < length - Panel2MinSize - SplitterWidth)
            {
                SplitterDistance = _splitterPosition;
                _splitterPosition = -1;
            }
        }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines
    {
        Ellipsis,
        Combo
    }

    /// <summary>
    /// A button of an editor; the stand-in editors draw their own.
    /// </summary>
    public class EditorButton
    {
        /// <summary>
        /// The kind is ignored and nothing is drawn from it, whereas DevExpress keeps it as the
        /// button's Kind and shows the matching glyph.
        /// </summary>
        public EditorButton(ButtonPredefines kind)
        {
        }
    }

    public class EditorButtonCollection : Collection<EditorButton>
    {
        public void AddRange(EditorButton[] buttons)
        {
            foreach (var button in buttons)
            {
                Add(button);
            }
        }
    }

    /// <summary>
    /// A column of a look-up editor's list.
    /// </summary>
    public class LookUpColumnInfo
    {
        /// <summary>
        /// Both constructors throw away all their arguments, so the columns carry no field,
        /// caption, width or sort order; DevExpress keeps these and shows them as the look-up
        /// list's columns.
        /// </summary>
        public LookUpColumnInfo(string fieldName, string caption)
        {
        }

        public LookUpColumnInfo(string fieldName, string caption, int width, FormatType formatType, string formatString,
            bool visible, HorzAlignment alignment, DevExpress.Data.ColumnSortOrder sortOrder, DefaultBoolean allowSort)
        {
        }
    }

    public class LookUpColumnInfoCollection : Collection<LookUpColumnInfo>
    {
        public void AddRange(LookUpColumnInfo[] columns)
        {
            foreach (var column in columns)
            {
                Add(column);
            }
        }
    }

    public enum EditValueChangedFiringMode
    {
        Default
    }

    public enum StyleIndeterminate
    {
        Unchecked,
        Grayed
    }

    public enum TextEditStyles
    {
        Standard,
        DisableTextEditor
    }

    public enum ShowDropDown
    {
        SingleClick,
        Never
    }

    public class ChangingEventArgs : CancelEventArgs
    {
        public ChangingEventArgs(object newValue)
        {
            NewValue = newValue;
        }

        public object NewValue { get; }
    }

    public delegate void ChangingEventHandler(object sender, ChangingEventArgs e);

    public class SpinEventArgs : EventArgs
    {
        public SpinEventArgs(bool isSpinUp)
        {
            IsSpinUp = isSpinUp;
        }

        public bool IsSpinUp { get; }
    }

    public delegate void SpinEventHandler(object sender, SpinEventArgs e);
}

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType
    {
        None,
        DateTimeAdvancingCaret
    }

    /// <summary>
    /// The edit mask; number and date masks are .NET format strings.
    /// </summary>
    public class MaskProperties
    {
        private string _editMask = string.Empty;

        internal event EventHandler Changed;

        public string EditMask
        {
            get => _editMask;
            set
            {
                _editMask = value ?? string.Empty;
                Changed?.Invoke(this, EventArgs.Empty);
            }
        }

        public MaskType MaskType { get; set; }

        public bool UseMaskAsDisplayFormat { get; set; }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>
    /// Settings of an editor. Owned by one editor (its Properties), or shared by bar items and grid
    /// columns, which build their own editors from it.
    /// </summary>
    public class RepositoryItem : Component, ISupportInitialize
    {
        public RepositoryItem()
        {
            Appearance.Changed += (s, e) =>
            {
                if (Owner != null)
                {
                    Appearance.ApplyTo(Owner);
                }
            };
        }

        public string Name { get; set; }

        public bool AutoHeight { get; set; } = true;

        public AppearanceObject Appearance { get; } = new AppearanceObject();

        /// <summary>
        /// The editor whose Properties this is, if any.
        /// </summary>
        internal Control Owner { get; private set; }

        public void BeginInit()
        {
        }

        public virtual void EndInit()
        {
        }

        internal virtual void Attach(Control owner)
        {
            Owner = owner;
        }

        /// <summary>
        /// Builds a new editor with these settings, for a bar item or a grid cell.
        /// </summary>
        internal virtual Control CreateEditor() => new TextEdit();
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        private CharacterCasing _characterCasing;
        private bool _readOnly;

        public RepositoryItemTextEdit()
        {
            Mask.Changed += (s, e) => OnMaskChanged();
        }

        public CharacterCasing CharacterCasing
        {
            get => _characterCasing;
            set
            {
                _characterCasing = value;
                if (Owner is TextBox textBox)
                {
                    textBox.CharacterCasing = value;
                }
            }
        }

        public bool ReadOnly
        {
            get => _readOnly;
            set
            {
                _readOnly = value;
                if (Owner is TextBoxBase textBox)
                {
                    textBox.ReadOnly = value;
                }
            }
        }

        public MaskProperties Mask { get; } = new MaskProperties();

        public FormatInfo DisplayFormat { get; } = new FormatInfo();

        public event EventHandler EditValueChanged;

        public event KeyEventHandler KeyDown;

        internal void RaiseEditValueChanged(object sender, EventArgs e) => EditValueChanged?.Invoke(sender, e);

        internal void RaiseKeyDown(object sender, KeyEventArgs e) => KeyDown?.Invoke(sender, e);

        internal virtual void OnMaskChanged()
        {
        }

        internal override Control CreateEditor()
        {
            var editor = new TextEdit { CharacterCasing = CharacterCasing };
            editor.KeyDown += (s, e) => RaiseKeyDown(s, e);
            return editor;
        }
    }

    public class RepositoryItemMemoEdit : RepositoryItemTextEdit
    {
        public AppearanceObject AppearanceFocused { get; } = new AppearanceObject();

        public AppearanceObject AppearanceReadOnly { get; } = new AppearanceObject();
    }

    /// <summary>
    /// Settings of editors with buttons.
    /// </summary>
    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
    }

    public class RepositoryItemSpinEdit : RepositoryItemButtonEdit
    {
        private decimal _increment = 1m;
        private decimal _minValue;
        private decimal _maxValue;
        private bool _isFloatValue = true;

        public decimal Increment
        {
            get => _increment;
            set
            {
                _increment = value;
                if (Owner is SpinEdit spin)
                {
                    spin.Increment = value;
                }
            }
        }

        public decimal MinValue
        {
            get => _minValue;
            set
            {
                _minValue = value;
                (Owner as SpinEdit)?.ApplyLimits();
            }
        }

        public decimal MaxValue
        {
            get => _maxValue;
            set
            {
                _maxValue = value;
                (Owner as SpinEdit)?.ApplyLimits();
            }
        }

        public bool IsFloatValue
        {
            get => _isFloatValue;
            set
            {
                _isFloatValue = value;
                if (Owner is SpinEdit spin)
                {
                    // Here true fixes two decimal places and false fixes none, while DevExpress
                    // uses IsFloatValue only to allow or forbid fractional values, not to set a
                    // fixed count of shown places.
                    spin.DecimalPlaces = value ? 2 : 0;
                    spin.RefreshText();
                }
            }
        }

        public EditValueChangedFiringMode EditValueChangedFiringMode { get; set; }

        public event EventHandler ValueChanged;

        public event SpinEventHandler Spin;

        internal void RaiseValueChanged(object sender, EventArgs e) => ValueChanged?.Invoke(sender, e);

        /// <summary>
        /// Raised before a spin button steps the value by Increment.
        /// </summary>
        internal void RaiseSpin(object sender, bool isSpinUp) => Spin?.Invoke(sender, new SpinEventArgs(isSpinUp));

        internal override void OnMaskChanged() => (Owner as SpinEdit)?.RefreshText();

        public override void EndInit() => (Owner as SpinEdit)?.RefreshText();

        internal override Control CreateEditor()
        {
            var editor = new SpinEdit();
            editor.Properties.Mask.EditMask = Mask.EditMask;
            editor.Properties.IsFloatValue = IsFloatValue;
            editor.Properties.Increment = Increment;
            editor.Properties.MinValue = MinValue;
            editor.Properties.MaxValue = MaxValue;
            editor.KeyDown += (s, e) => RaiseKeyDown(s, e);
            return editor;
        }
    }

    /// <summary>
    /// The item list of a combo box editor.
    /// </summary>
    public class ComboBoxItemCollection : Collection<object>
    {
        internal event EventHandler Changed;

        public void AddRange(object[] items)
        {
            foreach (var item in items)
            {
                Items.Add(item);
            }

            Changed?.Invoke(this, EventArgs.Empty);
        }

        protected override void InsertItem(int index, object item)
        {
            base.InsertItem(index, item);
            Changed?.Invoke(this, EventArgs.Empty);
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            Changed?.Invoke(this, EventArgs.Empty);
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            Changed?.Invoke(this, EventArgs.Empty);
        }
    }

    public class RepositoryItemComboBox : RepositoryItemButtonEdit
    {
        private TextEditStyles _textEditStyle;
        private int _dropDownRows = 7;

        public RepositoryItemComboBox()
        {
            Items.Changed += (s, e) => FillItems(Owner as ComboBox);
        }

        public ComboBoxItemCollection Items { get; } = new ComboBoxItemCollection();

        public TextEditStyles TextEditStyle
        {
            get => _textEditStyle;
            // The style is only stored and never applied to the owner's DropDownStyle;
            // ComboBoxEdit enforces DisableTextEditor only by swallowing key presses in
            // OnKeyPress.
            set => _textEditStyle = value;
        }

        public int DropDownRows
        {
            get => _dropDownRows;
            set
            {
                _dropDownRows = value;
                if (Owner is ComboBox combo && value > 0)
                {
                    combo.MaxDropDownItems = value;
                }
            }
        }

        internal override Control CreateEditor()
        {
            var editor = new ComboBoxEdit();
            editor.Properties.TextEditStyle = TextEditStyle;
            editor.Properties.Items.AddRange(new List<object>(Items).ToArray());
            editor.KeyDown += (s, e) => RaiseKeyDown(s, e);
            return editor;
        }

        private void FillItems(ComboBox combo)
        {
            if (combo == null)
            {
                return;
            }

            combo.BeginUpdate();
            combo.Items.Clear();
            foreach (var item in Items)
            {
                combo.Items.Add(item);
            }

            combo.EndUpdate();
        }
    }

    /// <summary>
    /// Settings of a look-up editor: a list of rows from which a value is chosen.
    /// </summary>
    public class RepositoryItemLookUpEdit : RepositoryItemButtonEdit
    {
        public LookUpColumnInfoCollection Columns { get; } = new LookUpColumnInfoCollection();

        public string DisplayMember { get; set; }

        public string ValueMember { get; set; }

        public int DropDownRows { get; set; }

        public string NullText { get; set; }

        public bool PopupSizeable { get; set; }

        public bool ShowFooter { get; set; }

        public bool ShowHeader { get; set; }

        public bool ShowLines { get; set; }

        public bool HideSelection { get; set; }

        /// <summary>
        /// Builds an empty, pick-only combo box, and Columns, DisplayMember, ValueMember and the
        /// other look-up settings are never used, unlike DevExpress, which builds a look-up editor
        /// listing rows of its bound data.
        /// </summary>
        internal override Control CreateEditor()
        {
            var editor = new ComboBoxEdit();
            editor.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            return editor;
        }
    }

    public class RepositoryItemDateEdit : RepositoryItemButtonEdit
    {
        public ShowDropDown ShowDropDown { get; set; }

        public RepositoryItemTimeEdit CalendarTimeProperties { get; } = new RepositoryItemTimeEdit();

        /// <summary>
        /// ShowDropDown and CalendarTimeProperties are not passed to the built date editor, which
        /// always shows the short date format.
        /// </summary>
        internal override Control CreateEditor()
        {
            var editor = new DateEdit();
            editor.KeyDown += (s, e) => RaiseKeyDown(s, e);
            return editor;
        }
    }

    public class RepositoryItemTimeEdit : RepositoryItemButtonEdit
    {
        internal override void OnMaskChanged()
        {
            if (Owner is TimeEdit time && !string.IsNullOrEmpty(Mask.EditMask))
            {
                time.CustomFormat = Mask.EditMask;
            }
        }
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        private string _caption;

        public string Caption
        {
            get => _caption;
            set
            {
                _caption = value;
                if (Owner != null)
                {
                    Owner.Text = value;
                }
            }
        }

        public StyleIndeterminate NullStyle { get; set; }

        /// <summary>
        /// Raised before a grid cell's check changes; cancelling keeps the old value.
        /// </summary>
        public event ChangingEventHandler EditValueChanging;

        /// <summary>
        /// Raised after a grid cell's check changed; the sender is a CheckEdit holding the new
        /// value.
        /// </summary>
        public event EventHandler CheckedChanged;

        internal bool RaiseEditValueChanging(object newValue)
        {
            var args = new ChangingEventArgs(newValue);
            EditValueChanging?.Invoke(this, args);
            return !args.Cancel;
        }

        internal void RaiseCheckedChanged(bool value) =>
            CheckedChanged?.Invoke(new CheckEdit { Checked = value }, EventArgs.Empty);

        internal override Control CreateEditor() => new CheckEdit();
    }
}

namespace DevExpress.XtraEditors.DXErrorProvider
{
    public enum ErrorType
    {
        None,
        Warning
    }

    /// <summary>
    /// A check of an editor's value.
    /// </summary>
    public abstract class ValidationRule
    {
        public string ErrorText { get; set; }

        public ErrorType ErrorType { get; set; }

        public abstract bool Validate(Control control, object value);
    }
}

namespace DevExpress.XtraEditors.ButtonPanel
{
    /// <summary>
    /// Placeholder: the program imports this namespace but uses none of its types.
    /// </summary>
    internal static class NamespacePlaceholder
    {
    }
}
