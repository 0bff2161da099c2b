// Stands in for the DevExpress.Data, DevExpress.Utils (appearances, tool tips, menus,
// extensions) and DevExpress.Map namespaces, with the members the program uses.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.Data
{
    public enum ColumnSortOrder
    {
        None,
        Ascending,
        Descending
    }
}

namespace DevExpress.Utils
{
    public enum DefaultBoolean
    {
        True,
        False,
        Default
    }

    public enum FormatType
    {
        None,
        Numeric,
        DateTime
    }

    public enum HorzAlignment
    {
        Default
    }

    public enum VertAlignment
    {
        Default,
        Center
    }

    /// <summary>
    /// Which appearance values are in force.
    /// </summary>
    public class AppearanceOptions
    {
        public bool UseFont { get; set; }

        public bool UseForeColor { get; set; }

        internal bool UseBackColor { get; set; }

        public bool UseTextOptions { get; set; }
    }

    public class TextOptions
    {
        public VertAlignment VAlignment { get; set; }
    }

    /// <summary>
    /// Font and colours of a control or a part of it. Owners are told of every change outside
    /// BeginUpdate/EndUpdate.
    /// </summary>
    public class AppearanceObject
    {
        private Font _font;
        private Color _foreColor;
        private Color _backColor;
        private int _updateCount;

        internal event EventHandler Changed;

        public Font Font
        {
            get => _font;
            set
            {
                _font = value;
                Options.UseFont = value != null;
                OnChanged();
            }
        }

        public Color ForeColor
        {
            get => _foreColor;
            set
            {
                _foreColor = value;
                Options.UseForeColor = !value.IsEmpty;
                OnChanged();
            }
        }

        public Color BackColor
        {
            get => _backColor;
            set
            {
                _backColor = value;
                Options.UseBackColor = !value.IsEmpty;
                OnChanged();
            }
        }

        public AppearanceOptions Options { get; } = new AppearanceOptions();

        public TextOptions TextOptions { get; } = new TextOptions();

        public void BeginUpdate() => _updateCount++;

        public void EndUpdate()
        {
            if (_updateCount > 0 && --_updateCount == 0)
            {
                OnChanged();
            }
        }

        /// <summary>
        /// Puts the font and colours that are set onto a control.
        /// </summary>
        internal void ApplyTo(Control control)
        {
            if (_font != null)
            {
                control.Font = _font;
            }

            if (!_foreColor.IsEmpty)
            {
                control.ForeColor = _foreColor;
            }

            if (!_backColor.IsEmpty)
            {
                control.BackColor = _backColor;
            }
        }

        private void OnChanged()
        {
            if (_updateCount == 0)
            {
                Changed?.Invoke(this, EventArgs.Empty);
            }
        }
    }

    /// <summary>
    /// Display format of a value: a .NET format string.
    /// </summary>
    public class FormatInfo
    {
        public string FormatString { get; set; } = string.Empty;

        public FormatType FormatType { get; set; }

        internal string Format(object value)
        {
            if (value == null)
            {
                return string.Empty;
            }

            if (FormatType != FormatType.None && !string.IsNullOrEmpty(FormatString) && value is IFormattable formattable)
            {
                return formattable.ToString(FormatString, null);
            }

            return Convert.ToString(value);
        }
    }

    /// <summary>
    /// Shows hints over a control (a ToolTip).
    /// </summary>
    public class ToolTipController : Component
    {
        private readonly ToolTip _toolTip = new ToolTip();

        public ToolTipController(IContainer container)
        {
            container?.Add(this);
            Appearance.Changed += (s, e) => _toolTip.ForeColor = Appearance.ForeColor;
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();

        /// <summary>
        /// The control the hints are shown over.
        /// </summary>
        internal Control Owner { get; set; }

        /// <summary>
        /// Shows a hint near the mouse pointer for a few seconds.
        /// </summary>
        public void ShowHint(string text)
        {
            if (Owner == null || !Owner.IsHandleCreated)
            {
                return;
            }

            var point = Owner.PointToClient(Control.MousePosition);
            _toolTip.Show(text, Owner, point.X + 16, point.Y + 16, 4000);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _toolTip.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}

namespace DevExpress.Utils.Menu
{
    /// <summary>
    /// An item of a pop-up menu.
    /// </summary>
    public class DXMenuItem
    {
        protected DXMenuItem()
        {
        }

        public DXMenuItem(string caption, EventHandler click)
        {
            Caption = caption;
            Click += click;
        }

        public string Caption { get; set; }

        public bool Enabled { get; set; } = true;

        public bool Visible { get; set; } = true;

        public bool BeginGroup { get; set; }

        public object Tag { get; set; }

        public event EventHandler Click;

        /// <summary>
        /// Builds the WinForms item that shows this one.
        /// </summary>
        internal virtual ToolStripItem CreateToolStripItem()
        {
            var item = new ToolStripMenuItem(Caption) { Enabled = Enabled, Visible = Visible };
            item.Click += (s, e) => Click?.Invoke(this, EventArgs.Empty);
            return item;
        }
    }

    /// <summary>
    /// A menu item with sub-items.
    /// </summary>
    public class DXSubMenuItem : DXMenuItem
    {
        public List<DXMenuItem> Items { get; } = new List<DXMenuItem>();

        internal override ToolStripItem CreateToolStripItem()
        {
            var item = (ToolStripMenuItem)base.CreateToolStripItem();
            DXPopupMenu.AddItems(item.DropDownItems, Items);
            return item;
        }
    }

    /// <summary>
    /// A pop-up menu, shown as a ContextMenuStrip.
    /// </summary>
    public class DXPopupMenu : DXSubMenuItem
    {
        /// <summary>
        /// Shows the menu at a point of a control. Does nothing when no item is visible.
        /// </summary>
        internal void Show(Control control, Point location)
        {
            if (!Items.Any(x => x.Visible))
            {
                return;
            }

            var strip = new ContextMenuStrip();
            AddItems(strip.Items, Items);
            strip.Closed += (s, e) => control.BeginInvoke(new Action(strip.Dispose));
            strip.Show(control, location);
        }

        internal static void AddItems(ToolStripItemCollection target, IEnumerable<DXMenuItem> items)
        {
            foreach (var menuItem in items)
            {
                if (menuItem.BeginGroup && target.Count > 0)
                {
                    target.Add(new ToolStripSeparator());
                }

                target.Add(menuItem.CreateToolStripItem());
            }
        }
    }
}

namespace DevExpress.Utils.Extensions
{
    public static class CollectionExtensions
    {
        /// <summary>
        /// Removes every item the predicate matches.
        /// </summary>
        public static void Remove<T>(this ICollection<T> collection, Func<T, bool> predicate)
        {
            foreach (var item in collection.Where(predicate).ToList())
            {
                collection.Remove(item);
            }
        }
    }
}

namespace DevExpress.Map
{
    /// <summary>
    /// A point of a map: X is the longitude, Y the latitude.
    /// </summary>
    public abstract class CoordPoint
    {
        protected CoordPoint(double x, double y)
        {
            X = x;
            Y = y;
        }

        internal double X { get; }

        internal double Y { get; }

        public double GetX() => X;

        public double GetY() => Y;
    }
}
