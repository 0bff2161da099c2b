// Stands in for DevExpress.XtraLayout: a panel whose controls keep their designer bounds and
// follow its size (the sides each keeps to are worked out from those bounds at EndInit), and
// which shows the captions of its layout items beside their controls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;

namespace DevExpress.XtraLayout
{
    public enum SizeConstraintsType
    {
        Default,
        Custom
    }

    public class OptionsCustomizationForm
    {
        public Rectangle? DesignTimeCustomizationFormPositionAndSize { get; set; }
    }

    /// <summary>
    /// A panel laid out by layout items.
    /// </summary>
    public class LayoutControl : Panel, ISupportInitialize, IStyleController
    {
        /// <summary>
        /// Controls that keep their height (and so never stretch vertically).
        /// </summary>
        private static readonly Type[] FixedHeightTypes =
        {
            typeof(ButtonBase), typeof(Label), typeof(ComboBox), typeof(UpDownBase), typeof(DateTimePicker)
        };

        private const int EdgeDistance = 16;
        private readonly Dictionary<Control, Place> _places = new Dictionary<Control, Place>();
        private Size _designSize;

        public LayoutControl()
        {
            SetStyle(ControlStyles.ResizeRedraw, true);
        }

        /// <summary>
        /// AllowCustomization is only stored here, unlike DevExpress, where a true value lets the
        /// user rearrange the layout at runtime.
        /// </summary>
        public bool AllowCustomization { get; set; }

        public LayoutControlGroup Root { get; set; }

        public OptionsCustomizationForm OptionsCustomizationForm { get; } = new OptionsCustomizationForm();

        public void BeginInit()
        {
        }

        /// <summary>
        /// This stub places controls from their own bounds and the sides worked out from them,
        /// never from the items' Location and Size, unlike DevExpress, whose LayoutControl arranges
        /// its controls by the item tree.
        /// </summary>
        public void EndInit() => AnchorControls();

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (Root == null)
            {
                return;
            }

            foreach (var item in Root.AllItems().OfType<LayoutControlItem>())
            {
                var control = item.Control;
                if (control == null || !control.Visible || !item.TextVisible || string.IsNullOrEmpty(item.Text))
                {
                    continue;
                }

                var width = item.TextSize.Width > 0 ? item.TextSize.Width : TextRenderer.MeasureText(item.Text, Font).Width;
                var bounds = new Rectangle(control.Left - width - 5, control.Top, width + 2, control.Height);
                TextRenderer.DrawText(e.Graphics, item.Text, Font, bounds, ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
            }
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            if (_designSize.IsEmpty)
            {
                return;
            }

            var dx = ClientSize.Width - _designSize.Width;
            var dy = ClientSize.Height - _designSize.Height;
            foreach (var entry in _places)
            {
                var bounds = entry.Value.Bounds;
                var anchor = entry.Value.Anchor;
                var left = bounds.Left + ((anchor & AnchorStyles.Right) != 0 && (anchor & AnchorStyles.Left) == 0 ? dx : 0);
                var top = bounds.Top + ((anchor & AnchorStyles.Bottom) != 0 && (anchor & AnchorStyles.Top) == 0 ? dy : 0);
                var width = bounds.Width + ((anchor & (AnchorStyles.Left | AnchorStyles.Right)) == (AnchorStyles.Left | AnchorStyles.Right) ? dx : 0);
                var height = bounds.Height + ((anchor & (AnchorStyles.Top | AnchorStyles.Bottom)) == (AnchorStyles.Top | AnchorStyles.Bottom) ? dy : 0);
                entry.Key.Bounds = new Rectangle(left, top, Math.Max(0, width), Math.Max(0, height));
            }
        }

        /// <summary>
        /// Records where each control keeps its place when the panel is resized: controls that
        /// can grow take the free space, fixed-height ones below them stay at the bottom, and
        /// controls at the right edge stay there.
        /// </summary>
        private void AnchorControls()
        {
            var size = ClientSize;
            var controls = Controls.Cast<Control>().ToList();
            var growing = controls.Where(IsGrowing).ToList();
            _places.Clear();
            foreach (var control in controls)
            {
                var bounds = control.Bounds;
                var nearRight = size.Width - bounds.Right <= EdgeDistance;
                var nearLeft = bounds.Left <= EdgeDistance;
                AnchorStyles anchor;
                if (IsGrowing(control))
                {
                    anchor = AnchorStyles.Top | AnchorStyles.Left;
                    if (!growing.Any(x => x != control && x.Top >= bounds.Bottom && Overlaps(x.Left, x.Right, bounds.Left, bounds.Right)))
                    {
                        anchor |= AnchorStyles.Bottom;
                    }

                    if (!growing.Any(x => x != control && x.Left >= bounds.Right && Overlaps(x.Top, x.Bottom, bounds.Top, bounds.Bottom)))
                    {
                        anchor |= AnchorStyles.Right;
                    }
                }
                else
                {
                    var belowGrowing = growing.Any(x => x.Bottom <= bounds.Top && Overlaps(x.Left, x.Right, bounds.Left, bounds.Right));
                    anchor = belowGrowing ? AnchorStyles.Bottom : AnchorStyles.Top;
                    if (nearLeft && nearRight && !(control is ButtonBase))
                    {
                        anchor |= AnchorStyles.Left | AnchorStyles.Right;
                    }
                    else
                    {
                        anchor |= nearRight && !nearLeft ? AnchorStyles.Right : AnchorStyles.Left;
                    }
                }

                _places[control] = new Place { Bounds = bounds, Anchor = anchor };
            }

            _designSize = size;
            PerformLayout();
        }

        private static bool IsGrowing(Control control)
        {
            if (control is TextBox textBox && !textBox.Multiline)
            {
                return false;
            }

            return !FixedHeightTypes.Any(x => x.IsInstanceOfType(control));
        }

        private static bool Overlaps(int start1, int end1, int start2, int end2) => start1 < end2 && start2 < end1;

        /// <summary>
        /// A control's designer bounds and the sides it keeps its distance to.
        /// </summary>
        private struct Place
        {
            public Rectangle Bounds;
            public AnchorStyles Anchor;
        }
    }

    /// <summary>
    /// An element of a layout: a control's place, a group or empty space.
    /// </summary>
    public class BaseLayoutItem : Component, ISupportInitialize
    {
        public string Name { get; set; }

        public string Text { get; set; }

        public bool TextVisible { get; set; } = true;

        public Size TextSize { get; set; }

        public Point Location { get; set; }

        public Size Size { get; set; }

        /// <summary>
        /// MinSize, SizeConstraintsType, Padding and Spacing are only stored here, while DevExpress
        /// uses them to size and space the item.
        /// </summary>
        public Size MinSize { get; set; }

        public string CustomizationFormText { get; set; }

        public SizeConstraintsType SizeConstraintsType { get; set; }

        public DevExpress.XtraLayout.Utils.Padding Padding { get; set; }

        public DevExpress.XtraLayout.Utils.Padding Spacing { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class LayoutControlItem : BaseLayoutItem
    {
        public Control Control { get; set; }

        public ContentAlignment ControlAlignment { get; set; }
    }

    public class EmptySpaceItem : BaseLayoutItem
    {
        public bool AllowHotTrack { get; set; }
    }

    public class LayoutControlGroup : BaseLayoutItem
    {
        public ItemList<BaseLayoutItem> Items { get; } = new ItemList<BaseLayoutItem>();

        public DefaultBoolean EnableIndentsWithoutBorders { get; set; }

        public bool GroupBordersVisible { get; set; } = true;

        public bool AllowCustomizeChildren { get; set; } = true;

        internal IEnumerable<BaseLayoutItem> AllItems() =>
            Items.SelectMany(x => x is LayoutControlGroup group ? new[] { x }.Concat(group.AllItems()) : new[] { x });
    }
}

namespace DevExpress.XtraLayout.Utils
{
    /// <summary>
    /// Inner spacing of a layout item.
    /// </summary>
    public class Padding
    {
        /// <summary>
        /// The four values are dropped here, unlike DevExpress, whose Padding keeps them as Left,
        /// Right, Top and Bottom.
        /// </summary>
        public Padding(int left, int right, int top, int bottom)
        {
        }
    }
}

namespace DevExpress.XtraLayout.Customization.Controls
{
    /// <summary>
    /// Placeholder: the program imports this namespace but uses none of its types.
    /// </summary>
    internal static class NamespacePlaceholder
    {
    }
}
