// Stands in for DevExpress.XtraBars.Docking: dock panels are Panels docked to the form's
// sides; a panel that holds other dock panels lays them out side by side. Layouts (panel
// visibility and size) are saved as XML; restoring never throws.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using DevExpress.Utils;
using DevExpress.XtraBars;

namespace DevExpress.XtraBars.Docking
{
    public enum DockingStyle
    {
        Float,
        Top,
        Bottom,
        Left,
        Right,
        Fill
    }

    /// <summary>
    /// Unlike the DevExpress enum, this one has no AutoHide member, so a panel here is either shown
    /// or hidden.
    /// </summary>
    public enum DockVisibility
    {
        Visible,
        Hidden
    }

    public class DockPanelCancelEventArgs : CancelEventArgs
    {
    }

    public delegate void DockPanelCancelEventHandler(object sender, DockPanelCancelEventArgs e);

    /// <summary>
    /// Owns the dock panels of a form and saves or restores their layout.
    /// </summary>
    public class DockManager : Component, ISupportInitialize
    {
        public DockManager()
        {
        }

        public DockManager(IContainer container) : this()
        {
            container?.Add(this);
        }

        /// <summary>
        /// In this stub the manager only stores the form and never reads it, while the DevExpress
        /// manager places its panels on this form.
        /// </summary>
        public ContainerControl Form { get; set; }

        public BarManager MenuManager { get; set; }

        public ItemList<DockPanel> RootPanels { get; } = new ItemList<DockPanel>();

        public List<string> TopZIndexControls { get; } = new List<string>();

        /// <summary>
        /// Raised before a panel is dragged to another place (panels cannot be dragged here).
        /// </summary>
#pragma warning disable CS0067 // Panels cannot be dragged here, so it is never raised.
        public event DockPanelCancelEventHandler StartDocking;
#pragma warning restore CS0067

        /// <summary>
        /// BeginInit, EndInit and ForceInitialize are empty in this stub. In DevExpress,
        /// ForceInitialize makes the manager finish initializing before the form loads.
        /// </summary>
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        public void ForceInitialize()
        {
        }

        public void SaveToStream(Stream stream)
        {
            SaveLayout().Save(stream);
        }

        public void RestoreFromStream(Stream stream)
        {
            try
            {
                RestoreLayout(XDocument.Load(stream));
            }
            catch (Exception)
            {
                // An empty or foreign stream leaves the layout as it is.
            }
        }

        public void SaveLayoutToXml(string path)
        {
            SaveLayout().Save(path);
        }

        public void RestoreLayoutFromXml(string path)
        {
            try
            {
                RestoreLayout(XDocument.Load(path));
            }
            catch (Exception)
            {
                // A missing or foreign file leaves the layout as it is.
            }
        }

        private IEnumerable<DockPanel> AllPanels() =>
            RootPanels.SelectMany(x => new[] { x }.Concat(x.Controls.OfType<DockPanel>()));

        private XDocument SaveLayout() =>
            new XDocument(new XElement("DockLayout", AllPanels().Select(x => new XElement("Panel",
                new XAttribute("ID", x.ID),
                new XAttribute("Visibility", x.Visibility),
                new XAttribute("Width", x.Width),
                new XAttribute("Height", x.Height)))));

        private void RestoreLayout(XDocument document)
        {
            var panels = AllPanels().ToList();
            foreach (var element in document.Root.Elements("Panel"))
            {
                var panel = panels.FirstOrDefault(x => x.ID == Guid.Parse((string)element.Attribute("ID")));
                if (panel == null)
                {
                    continue;
                }

                panel.Size = new Size((int)element.Attribute("Width"), (int)element.Attribute("Height"));
                panel.Visibility = (DockVisibility)Enum.Parse(typeof(DockVisibility), (string)element.Attribute("Visibility"));
            }
        }
    }

    public class DockPanelOptions
    {
        /// <summary>
        /// These flags are only stored in this stub. Its panels have no float, auto-hide or close
        /// buttons, which the DevExpress panel draws according to these options.
        /// </summary>
        public bool AllowFloating { get; set; } = true;

        public bool FloatOnDblClick { get; set; } = true;

        public bool ShowAutoHideButton { get; set; } = true;

        public bool ShowCloseButton { get; set; } = true;
    }

    /// <summary>
    /// A docked panel with a caption. A panel holding other dock panels shows them side by side
    /// and hides itself when none of them is visible.
    /// </summary>
    public class DockPanel : Panel
    {
        private const int CaptionHeight = 20;
        private DockVisibility _visibility = DockVisibility.Visible;
        private bool _arranging;

        public DockPanel()
        {
            SetStyle(ControlStyles.ResizeRedraw, true);
        }

        public new DockingStyle Dock
        {
            get
            {
                switch (base.Dock)
                {
                    case DockStyle.Top:
                        return DockingStyle.Top;
                    case DockStyle.Bottom:
                        return DockingStyle.Bottom;
                    case DockStyle.Left:
                        return DockingStyle.Left;
                    case DockStyle.Right:
                        return DockingStyle.Right;
                    case DockStyle.Fill:
                        return DockingStyle.Fill;
                    default:
                        return DockingStyle.Float;
                }
            }
            set
            {
                switch (value)
                {
                    case DockingStyle.Top:
                        base.Dock = DockStyle.Top;
                        break;
                    case DockingStyle.Bottom:
                        base.Dock = DockStyle.Bottom;
                        break;
                    case DockingStyle.Left:
                        base.Dock = DockStyle.Left;
                        break;
                    case DockingStyle.Right:
                        base.Dock = DockStyle.Right;
                        break;
                    case DockingStyle.Fill:
                        base.Dock = DockStyle.Fill;
                        break;
                    default:
                        base.Dock = DockStyle.None;
                        break;
                }
            }
        }

        /// <summary>
        /// FloatSize and FloatVertical are only stored in this stub, since its panels cannot float.
        /// OriginalSize, by contrast, sets each panel's share of the width when a parent dock panel
        /// arranges its children.
        /// </summary>
        public Size FloatSize { get; set; }

        public bool FloatVertical { get; set; }

        public Guid ID { get; set; }

        public Size OriginalSize { get; set; }

        public DockPanelOptions Options { get; } = new DockPanelOptions();

        public DockVisibility Visibility
        {
            get => _visibility;
            set
            {
                _visibility = value;
                base.Visible = value != DockVisibility.Hidden;
                (Parent as DockPanel)?.ArrangeChildren();
            }
        }

        /// <summary>
        /// Whether the panel is shown (its own state, also while the form is hidden).
        /// </summary>
        public new bool Visible
        {
            get => _visibility != DockVisibility.Hidden;
            set => Visibility = value ? DockVisibility.Visible : DockVisibility.Hidden;
        }

        public new void Show() => Visibility = DockVisibility.Visible;

        public void Close() => Visibility = DockVisibility.Hidden;

        private List<DockPanel> ChildPanels => Controls.OfType<DockPanel>().ToList();

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            Padding = e.Control is DockPanel ? Padding.Empty : new Padding(2, CaptionHeight, 2, 2);
            ArrangeChildren();
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            ArrangeChildren();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (ChildPanels.Count > 0)
            {
                return;
            }

            var caption = new Rectangle(0, 0, Width, CaptionHeight);
            e.Graphics.FillRectangle(SystemBrushes.ActiveCaption, caption);
            TextRenderer.DrawText(e.Graphics, Text, Font, new Rectangle(4, 0, Width - 4, CaptionHeight), SystemColors.ActiveCaptionText,
                TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
        }

        /// <summary>
        /// Places the visible child panels side by side, sharing the width as their original
        /// widths do.
        /// </summary>
        internal void ArrangeChildren()
        {
            var children = ChildPanels;
            if (children.Count == 0 || _arranging)
            {
                return;
            }

            _arranging = true;
            try
            {
                ArrangeChildren(children);
            }
            finally
            {
                _arranging = false;
            }
        }

        private void ArrangeChildren(List<DockPanel> children)
        {
            var visible = children.Where(x => x.Visible).ToList();
            base.Visible = _visibility != DockVisibility.Hidden && visible.Count > 0;
            var total = visible.Sum(x => Math.Max(1, x.OriginalSize.Width));
            var left = 0;
            foreach (var child in visible)
            {
                child.SetBaseDock(DockStyle.None);
                var width = child == visible.Last()
                    ? ClientSize.Width - left
                    : ClientSize.Width * Math.Max(1, child.OriginalSize.Width) / total;
                child.Bounds = new Rectangle(left, 0, width, ClientSize.Height);
                left += width;
            }
        }

        private void SetBaseDock(DockStyle dock) => base.Dock = dock;
    }

    /// <summary>
    /// The client area of a dock panel; fills the panel below its caption.
    /// </summary>
    public class ControlContainer : Panel
    {
        public ControlContainer()
        {
            base.Dock = DockStyle.Fill;
        }
    }
}
