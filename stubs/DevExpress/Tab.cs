// Stands in for DevExpress.XtraTab: a TabControl whose pages can be hidden, have coloured
// headers and a close glyph (also closed by a middle click), and which reports every change of
// the selected page, from code too.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraTab.ViewInfo;

namespace DevExpress.XtraTab
{
    public enum ClosePageButtonShowMode
    {
        Default,
        InAllTabPageHeaders
    }

    public enum TabButtonShowMode
    {
        Default,
        Always
    }

    public enum TabHeaderLocation
    {
        Top,
        Bottom
    }

    public class TabPageChangedEventArgs : EventArgs
    {
        public TabPageChangedEventArgs(XtraTabPage prevPage, XtraTabPage page)
        {
            PrevPage = prevPage;
            Page = page;
        }

        public XtraTabPage PrevPage { get; }

        public XtraTabPage Page { get; }
    }

    public delegate void TabPageChangedEventHandler(object sender, TabPageChangedEventArgs e);

    /// <summary>
    /// Header colours of a page.
    /// </summary>
    public class PageAppearance
    {
        internal PageAppearance(Action changed)
        {
            foreach (var appearance in new[] { Header, HeaderActive, HeaderHotTracked })
            {
                appearance.Changed += (s, e) => changed();
            }
        }

        public AppearanceObject Header { get; } = new AppearanceObject();

        public AppearanceObject HeaderActive { get; } = new AppearanceObject();

        public AppearanceObject HeaderHotTracked { get; } = new AppearanceObject();

        public void BeginUpdate()
        {
            Header.BeginUpdate();
            HeaderActive.BeginUpdate();
            HeaderHotTracked.BeginUpdate();
        }

        public void EndUpdate()
        {
            Header.EndUpdate();
            HeaderActive.EndUpdate();
            HeaderHotTracked.EndUpdate();
        }
    }

    public class XtraTabPage : TabPage
    {
        private bool _pageVisible = true;

        public XtraTabPage()
        {
            Appearance = new PageAppearance(() => OwnerControl?.Invalidate());
        }

        public PageAppearance Appearance { get; }

        public DefaultBoolean ShowCloseButton { get; set; } = DefaultBoolean.Default;

        public bool PageEnabled { get; set; } = true;

        /// <summary>
        /// Whether the page has a header; a hidden page stays in TabPages.
        /// </summary>
        public bool PageVisible
        {
            get => _pageVisible;
            set
            {
                _pageVisible = value;
                OwnerControl?.UpdatePageVisibility(this);
            }
        }

        internal XtraTabControl OwnerControl { get; set; }

        /// <summary>
        /// Brings the page forward in its tab control.
        /// </summary>
        public new void Show()
        {
            if (OwnerControl != null && PageVisible)
            {
                OwnerControl.SelectedTabPage = this;
            }
        }
    }

    /// <summary>
    /// The pages of a tab control, hidden ones included, in order.
    /// </summary>
    public class XtraTabPageCollection : ItemList<XtraTabPage>
    {
    }

    /// <summary>
    /// A tab control. Pages get TabIndex 0, 1, 2... in the order they are added.
    /// SelectedPageChanged is raised whenever the selected page changes, also on adding,
    /// removing and hiding pages.
    /// </summary>
    public class XtraTabControl : TabControl, ISupportInitialize
    {
        private const int CloseGlyphWidth = 14;
        private XtraTabPage _selected;
        private int _nextTabIndex;
        private DefaultBoolean _multiLine = DefaultBoolean.Default;
        private TabHeaderLocation _headerLocation;

        public XtraTabControl()
        {
            DrawMode = TabDrawMode.OwnerDrawFixed;
            Padding = new Point(CloseGlyphWidth, 4);
            TabPages.ItemAdded = OnPageAdded;
            TabPages.ItemRemoved = OnPageRemoved;
        }

        public new XtraTabPageCollection TabPages { get; } = new XtraTabPageCollection();

        public XtraTabPage SelectedTabPage
        {
            get => _selected;
            set
            {
                if (value != null && value.PageVisible && base.TabPages.Contains(value))
                {
                    SelectedTab = value;
                }

                CheckSelection();
            }
        }

        /// <summary>
        /// Index of the selected page in TabPages.
        /// </summary>
        public int SelectedTabPageIndex
        {
            get => _selected == null ? -1 : TabPages.IndexOf(_selected);
            set => SelectedTabPage = value >= 0 && value < TabPages.Count ? TabPages[value] : null;
        }

        public ClosePageButtonShowMode ClosePageButtonShowMode { get; set; }

        public DefaultBoolean MultiLine
        {
            get => _multiLine;
            set
            {
                _multiLine = value;
                Multiline = value == DefaultBoolean.True;
            }
        }

        /// <summary>
        /// HeaderAutoFill, HeaderButtonsShowMode and ShowTabHeader are only stored and change
        /// nothing here, unlike DevExpress, where they stretch the headers to fill the width, show
        /// the header buttons and can hide the header row.
        /// </summary>
        public DefaultBoolean HeaderAutoFill { get; set; }

        public TabButtonShowMode HeaderButtonsShowMode { get; set; }

        public DefaultBoolean ShowTabHeader { get; set; }

        public TabHeaderLocation HeaderLocation
        {
            get => _headerLocation;
            set
            {
                _headerLocation = value;
                Alignment = value == TabHeaderLocation.Bottom ? TabAlignment.Bottom : TabAlignment.Top;
            }
        }

        public event TabPageChangedEventHandler SelectedPageChanged;

        /// <summary>
        /// Raised by a click on a page's close glyph or a middle click on its header; the
        /// arguments are ClosePageButtonEventArgs.
        /// </summary>
        public event EventHandler CloseButtonClick;

        /// <summary>
        /// Only layout is suspended here, unlike DevExpress, where BeginUpdate also holds back the
        /// control's repainting until EndUpdate.
        /// </summary>
        public void BeginUpdate() => SuspendLayout();

        public void EndUpdate() => ResumeLayout();

        /// <summary>
        /// An empty body in this stub, unlike DevExpress, where MakePageVisible scrolls the headers
        /// to bring the page's header into view.
        /// </summary>
        public void MakePageVisible(XtraTabPage page)
        {
        }

        /// <summary>
        /// BeginInit and EndInit do nothing here, unlike DevExpress, where changes made between
        /// them are applied only at EndInit.
        /// </summary>
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        internal void UpdatePageVisibility(XtraTabPage page)
        {
            var shown = base.TabPages.Contains(page);
            if (page.PageVisible && !shown)
            {
                var position = TabPages.Take(TabPages.IndexOf(page)).Count(x => x.PageVisible);
                base.TabPages.Insert(position, page);
            }
            else if (!page.PageVisible && shown)
            {
                base.TabPages.Remove(page);
            }

            CheckSelection();
        }

        private void OnPageAdded(XtraTabPage page)
        {
            page.OwnerControl = this;
            page.TabIndex = _nextTabIndex++;
            UpdatePageVisibility(page);
        }

        private void OnPageRemoved(XtraTabPage page)
        {
            base.TabPages.Remove(page);
            page.OwnerControl = null;
            CheckSelection();
        }

        private void CheckSelection()
        {
            var current = SelectedTab as XtraTabPage;
            if (current == _selected)
            {
                return;
            }

            var previous = _selected;
            _selected = current;
            SelectedPageChanged?.Invoke(this, new TabPageChangedEventArgs(previous, current));
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            CheckSelection();
        }

        protected override void OnSelecting(TabControlCancelEventArgs e)
        {
            if (e.TabPage is XtraTabPage page && !page.PageEnabled)
            {
                e.Cancel = true;
            }

            base.OnSelecting(e);
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            if (e.Index < 0 || e.Index >= base.TabPages.Count || !(base.TabPages[e.Index] is XtraTabPage page))
            {
                base.OnDrawItem(e);
                return;
            }

            var appearance = page.Appearance;
            var selected = page == _selected;
            // The active header takes its own appearance: the program colours the text of an active
            // page with the colour it gives the background of the inactive one.
            var back = (selected ? appearance.HeaderActive : appearance.Header).BackColor;
            back = back.IsEmpty ? SystemColors.Control : back;
            var fore = selected && !appearance.HeaderActive.ForeColor.IsEmpty ? appearance.HeaderActive.ForeColor
                : !appearance.Header.ForeColor.IsEmpty ? appearance.Header.ForeColor
                : page.PageEnabled ? SystemColors.ControlText : SystemColors.GrayText;
            using (var brush = new SolidBrush(back))
            {
                e.Graphics.FillRectangle(brush, e.Bounds);
            }

            var textBounds = e.Bounds;
            if (HasCloseGlyph(page))
            {
                textBounds.Width -= CloseGlyphWidth;
                TextRenderer.DrawText(e.Graphics, "\u00d7", Font, CloseGlyphBounds(e.Bounds), fore,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            }

            TextRenderer.DrawText(e.Graphics, page.Text, Font, textBounds, fore,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            for (var i = 0; i < base.TabPages.Count; i++)
            {
                var bounds = GetTabRect(i);
                if (!bounds.Contains(e.Location) || !(base.TabPages[i] is XtraTabPage page) || !HasCloseGlyph(page))
                {
                    continue;
                }

                if (e.Button == MouseButtons.Middle || (e.Button == MouseButtons.Left && CloseGlyphBounds(bounds).Contains(e.Location)))
                {
                    CloseButtonClick?.Invoke(this, new ClosePageButtonEventArgs(page));
                }

                return;
            }
        }

        private bool HasCloseGlyph(XtraTabPage page) =>
            ClosePageButtonShowMode != ClosePageButtonShowMode.Default && page.ShowCloseButton != DefaultBoolean.False;

        private static Rectangle CloseGlyphBounds(Rectangle tabBounds) =>
            new Rectangle(tabBounds.Right - CloseGlyphWidth - 2, tabBounds.Top, CloseGlyphWidth, tabBounds.Height);
    }
}

namespace DevExpress.XtraTab.ViewInfo
{
    public class ClosePageButtonEventArgs : EventArgs
    {
        public ClosePageButtonEventArgs(XtraTabPage page)
        {
            Page = page;
        }

        public XtraTabPage Page { get; }
    }
}
