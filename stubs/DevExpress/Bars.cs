// Stands in for DevExpress.XtraBars: bar managers, bars and bar items. A bar is shown as a
// MenuStrip (main menu), StatusStrip (status bar) or ToolStrip inside the manager's
// BarDockControls; each link of an item gets its own ToolStripItem.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars
{
    /// <summary>
    /// DevExpress also has Left, Right and Standalone styles; this stub has none of them.
    /// </summary>
    public enum BarDockStyle
    {
        None,
        Top,
        Bottom
    }

    /// <summary>
    /// DevExpress also has Floating, Left and Right among other members; here Bar.CanDockStyle is
    /// only stored and never limits where a bar docks.
    /// </summary>
    [Flags]
    public enum BarCanDockStyle
    {
        Top = 4,
        Bottom = 16
    }

    /// <summary>
    /// DevExpress also has Left; here only Right changes anything, aligning each view to the right
    /// end of its strip.
    /// </summary>
    public enum BarItemLinkAlignment
    {
        Default,
        Right
    }

    /// <summary>
    /// DevExpress also has Caption and CaptionInMenu; here Standard shows an image alone on a
    /// toolbar or status bar, and CaptionGlyph shows image and caption there.
    /// </summary>
    public enum BarItemPaintStyle
    {
        Standard,
        CaptionGlyph
    }

    /// <summary>
    /// DevExpress also has OnlyInCustomizing and OnlyInRuntime; here Never makes every view
    /// unavailable and keeps the item's shortcut from clicking it.
    /// </summary>
    public enum BarItemVisibility
    {
        Always,
        Never
    }

    /// <summary>
    /// DevExpress also has AfterText and draws a real check box; this stub only puts a ballot-box
    /// character before a toolbar button's caption when the value is not None.
    /// </summary>
    public enum CheckBoxVisibility
    {
        None,
        BeforeText
    }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item)
        {
            Item = item;
        }

        public BarItem Item { get; }
    }

    /// <summary>
    /// The key combination that clicks an item anywhere on its manager's form.
    /// </summary>
    public class BarShortcut
    {
        public BarShortcut(Keys key)
        {
            Key = key;
        }

        public BarShortcut(Shortcut shortcut) : this((Keys)shortcut)
        {
        }

        internal Keys Key { get; }

        public override string ToString() => new KeysConverter().ConvertToString(Key);
    }

    /// <summary>
    /// A designer link of a bar, sub-menu or pop-up menu; Reset restores these.
    /// </summary>
    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item) : this(item, false)
        {
        }

        public LinkPersistInfo(BarItem item, bool beginGroup)
        {
            Item = item;
            BeginGroup = beginGroup;
        }

        internal BarItem Item { get; }

        internal bool BeginGroup { get; }
    }

    /// <summary>
    /// An appearance of an item in a bar or menu.
    /// </summary>
    public class BarItemLink
    {
        internal BarItemLink(BarItem item, bool beginGroup)
        {
            Item = item;
            BeginGroup = beginGroup;
        }

        public BarItem Item { get; }

        internal bool BeginGroup { get; }
    }

    public class BarButtonItemLink : BarItemLink
    {
        internal BarButtonItemLink(BarItem item, bool beginGroup) : base(item, beginGroup)
        {
        }
    }

    public class BarItemAppearances
    {
        public AppearanceObject Normal { get; } = new AppearanceObject();
    }

    /// <summary>
    /// Where a view of an item is shown.
    /// </summary>
    internal enum BarViewKind
    {
        Menu,
        Toolbar,
        Status
    }

    /// <summary>
    /// Shows the links of a bar or sub-menu in a ToolStrip item collection.
    /// </summary>
    internal static class BarViews
    {
        public static void Fill(ToolStripItemCollection target, IEnumerable<BarItemLink> links, BarViewKind kind)
        {
            Clear(target);
            foreach (var link in links)
            {
                if (link.BeginGroup && target.Count > 0)
                {
                    target.Add(new ToolStripSeparator());
                }

                target.Add(link.Item.CreateView(link, kind));
            }
        }

        /// <summary>
        /// Removes every view from the collection and from its item.
        /// </summary>
        public static void Clear(ToolStripItemCollection target)
        {
            var views = target.Cast<ToolStripItem>().ToList();
            target.Clear();
            foreach (var view in views)
            {
                if (view is ToolStripDropDownItem dropDown)
                {
                    Clear(dropDown.DropDownItems);
                }

                (view.Tag as BarItemLink)?.Item.Views.Remove(view);
                view.Dispose();
            }
        }
    }

    /// <summary>
    /// A command of a bar or menu.
    /// </summary>
    public class BarItem : Component
    {
        private string _caption;
        private bool _enabled = true;
        private BarItemVisibility _visibility;
        private BarItemLinkAlignment _alignment;
        private BarShortcut _itemShortcut;

        public BarItem()
        {
            ImageOptions.Changed += (s, e) => UpdateViews();
            ItemAppearance.Normal.Changed += (s, e) => UpdateViews();
        }

        public string Caption
        {
            get => _caption;
            set
            {
                _caption = value;
                UpdateViews();
            }
        }

        public int Id { get; set; }

        public string Name { get; set; }

        public object Tag { get; set; }

        public bool Enabled
        {
            get => _enabled;
            set
            {
                _enabled = value;
                UpdateViews();
            }
        }

        public BarItemVisibility Visibility
        {
            get => _visibility;
            set
            {
                _visibility = value;
                UpdateViews();
            }
        }

        public BarItemLinkAlignment Alignment
        {
            get => _alignment;
            set
            {
                _alignment = value;
                UpdateViews();
            }
        }

        public BarItemPaintStyle PaintStyle { get; set; }

        public BarShortcut ItemShortcut
        {
            get => _itemShortcut;
            set
            {
                _itemShortcut = value;
                UpdateViews();
            }
        }

        public ImageOptions ImageOptions { get; } = new ImageOptions();

        public BarItemAppearances ItemAppearance { get; } = new BarItemAppearances();

        internal BarManager Manager { get; set; }

        public event ItemClickEventHandler ItemClick;

        internal List<ToolStripItem> Views { get; } = new List<ToolStripItem>();

        internal virtual BarItemLink CreateLink(bool beginGroup) => new BarItemLink(this, beginGroup);

        internal ToolStripItem CreateView(BarItemLink link, BarViewKind kind)
        {
            var view = CreateViewCore(kind);
            view.Tag = link;
            view.Click += (s, e) => PerformClick(link);
            Views.Add(view);
            UpdateView(view);
            return view;
        }

        internal virtual ToolStripItem CreateViewCore(BarViewKind kind)
        {
            switch (kind)
            {
                case BarViewKind.Menu:
                    return new ToolStripMenuItem();
                case BarViewKind.Status:
                    return new ToolStripStatusLabel();
                default:
                    return new ToolStripButton();
            }
        }

        internal virtual void UpdateView(ToolStripItem view)
        {
            view.Text = Caption;
            view.Enabled = Enabled;
            view.Available = Visibility != BarItemVisibility.Never;
            view.Alignment = Alignment == BarItemLinkAlignment.Right ? ToolStripItemAlignment.Right : ToolStripItemAlignment.Left;
            view.Image = ImageOptions.Image;
            view.DisplayStyle = ImageOptions.Image == null
                ? ToolStripItemDisplayStyle.Text
                : PaintStyle == BarItemPaintStyle.CaptionGlyph || view is ToolStripMenuItem
                    ? ToolStripItemDisplayStyle.ImageAndText
                    : ToolStripItemDisplayStyle.Image;
            view.ToolTipText = Caption;
            var appearance = ItemAppearance.Normal;
            view.ForeColor = appearance.Options.UseForeColor && !appearance.ForeColor.IsEmpty ? appearance.ForeColor : SystemColors.ControlText;
            if (appearance.Options.UseFont && appearance.Font != null)
            {
                view.Font = appearance.Font;
            }

            if (view is ToolStripMenuItem menuItem && ItemShortcut != null)
            {
                menuItem.ShortcutKeyDisplayString = ItemShortcut.ToString();
            }
        }

        internal void UpdateViews()
        {
            foreach (var view in Views.ToList())
            {
                UpdateView(view);
            }
        }

        /// <summary>
        /// Clicks the item as the user does.
        /// </summary>
        internal virtual void PerformClick(BarItemLink link)
        {
            ItemClick?.Invoke(this, new ItemClickEventArgs(this));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Views.Clear();
            }

            base.Dispose(disposing);
        }
    }

    public class BarButtonItem : BarItem
    {
        internal override BarItemLink CreateLink(bool beginGroup) => new BarButtonItemLink(this, beginGroup);
    }

    /// <summary>
    /// A check command. CheckedChanged is raised whenever Checked changes, from code too.
    /// </summary>
    public class BarCheckItem : BarItem
    {
        private bool _checked;

        public bool Checked
        {
            get => _checked;
            set
            {
                if (_checked == value)
                {
                    return;
                }

                _checked = value;
                UpdateViews();
                CheckedChanged?.Invoke(this, new ItemClickEventArgs(this));
            }
        }

        public bool BindableChecked
        {
            get => Checked;
            set => Checked = value;
        }

        public CheckBoxVisibility CheckBoxVisibility { get; set; }

        public event ItemClickEventHandler CheckedChanged;

        internal override void UpdateView(ToolStripItem view)
        {
            base.UpdateView(view);
            switch (view)
            {
                case ToolStripMenuItem menuItem:
                    menuItem.Checked = Checked;
                    break;
                case ToolStripButton button:
                    button.Checked = Checked;
                    if (CheckBoxVisibility != CheckBoxVisibility.None)
                    {
                        button.Text = (Checked ? "\u2611 " : "\u2610 ") + Caption;
                    }

                    break;
            }
        }

        internal override void PerformClick(BarItemLink link)
        {
            Checked = !Checked;
            base.PerformClick(link);
        }
    }

    /// <summary>
    /// A text in a bar.
    /// </summary>
    public class BarStaticItem : BarItem
    {
        private int _leftIndent;

        public int LeftIndent
        {
            get => _leftIndent;
            set
            {
                _leftIndent = value;
                UpdateViews();
            }
        }

        /// <summary>
        /// Stored only: this stub never applies it to the label, while DevExpress aligns the item's
        /// text by it.
        /// </summary>
        public StringAlignment TextAlignment { get; set; }

        internal override ToolStripItem CreateViewCore(BarViewKind kind) =>
            kind == BarViewKind.Status ? new ToolStripStatusLabel() : (ToolStripItem)new ToolStripLabel();

        internal override void UpdateView(ToolStripItem view)
        {
            base.UpdateView(view);
            view.Margin = new Padding(LeftIndent, view.Margin.Top, view.Margin.Right, view.Margin.Bottom);
        }
    }

    public class BarHeaderItem : BarStaticItem
    {
    }

    /// <summary>
    /// A sub-menu: a drop-down of links.
    /// </summary>
    public class BarSubItem : BarItem
    {
        public BarSubItem()
        {
            LinksPersistInfo.Changed = () => ItemLinks.Reset(LinksPersistInfo);
            ItemLinks.Changed = RebuildViews;
        }

        public BarSubItem(BarManager manager, string caption) : this()
        {
            Manager = manager;
            Caption = caption;
        }

        public ItemList<LinkPersistInfo> LinksPersistInfo { get; } = new ItemList<LinkPersistInfo>();

        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();

        public BarItemLink AddItem(BarItem item) => ItemLinks.Add(item, false);

        internal override ToolStripItem CreateViewCore(BarViewKind kind)
        {
            ToolStripDropDownItem view = kind == BarViewKind.Menu
                ? new ToolStripMenuItem()
                : (ToolStripDropDownItem)new ToolStripDropDownButton();
            BarViews.Fill(view.DropDownItems, ItemLinks, BarViewKind.Menu);
            return view;
        }

        /// <summary>
        /// A sub-menu opens; it raises no ItemClick.
        /// </summary>
        internal override void PerformClick(BarItemLink link)
        {
        }

        private void RebuildViews()
        {
            foreach (var view in Views.OfType<ToolStripDropDownItem>().ToList())
            {
                BarViews.Fill(view.DropDownItems, ItemLinks, BarViewKind.Menu);
            }
        }
    }

    public class SkinBarSubItem : BarSubItem
    {
    }

    /// <summary>
    /// An editor in a bar. EditValueChanged is raised whenever EditValue changes, from code too.
    /// </summary>
    public class BarEditItem : BarItem
    {
        private object _editValue;
        private bool _pushing;

        public RepositoryItem Edit { get; set; }

        public int EditWidth { get; set; }

        public int Width { get; set; }

        public object EditValue
        {
            get => _editValue;
            set
            {
                if (Equals(_editValue, value))
                {
                    return;
                }

                _editValue = value;
                _pushing = true;
                try
                {
                    foreach (var editor in Views.OfType<ToolStripControlHost>().Select(x => x.Control).OfType<IEditValueControl>())
                    {
                        editor.EditValue = value;
                    }
                }
                finally
                {
                    _pushing = false;
                }

                EditValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public event EventHandler EditValueChanged;

        internal override ToolStripItem CreateViewCore(BarViewKind kind)
        {
            var editor = (Edit ?? new RepositoryItemTextEdit()).CreateEditor();
            editor.Width = EditWidth > 0 ? EditWidth : Width > 0 ? Width : 100;
            // Mono's tool strip sizes a hosted spin editor by its minimum size.
            editor.MinimumSize = new Size(editor.Width, 0);
            if (editor is IEditValueControl valueEditor)
            {
                if (_editValue != null)
                {
                    _pushing = true;
                    try
                    {
                        valueEditor.EditValue = _editValue;
                    }
                    finally
                    {
                        _pushing = false;
                    }
                }

                EditValueControls.OnChanged(editor, (s, e) =>
                {
                    if (!_pushing)
                    {
                        EditValue = valueEditor.EditValue;
                    }
                });
            }

            return new ToolStripControlHost(editor) { AutoSize = false, Width = editor.Width };
        }

        /// <summary>
        /// The caption goes to the tool tip; the editor keeps its own text and raises no change.
        /// </summary>
        internal override void UpdateView(ToolStripItem view)
        {
            var text = Caption;
            var editorText = view.Text;
            _pushing = true;
            try
            {
                base.UpdateView(view);
                view.Text = editorText;
            }
            finally
            {
                _pushing = false;
            }

            view.ToolTipText = text;
        }

        /// <summary>
        /// Clicking an editor edits it; it raises no ItemClick.
        /// </summary>
        internal override void PerformClick(BarItemLink link)
        {
        }
    }

    /// <summary>
    /// The links of a bar or sub-menu.
    /// </summary>
    public class BarItemLinkCollection : ItemList<BarItemLink>
    {
        internal BarItemLink Add(BarItem item, bool beginGroup)
        {
            var link = item.CreateLink(beginGroup);
            Add(link);
            return link;
        }

        /// <summary>
        /// Replaces the links with the designer links, telling the owner once.
        /// </summary>
        internal void Reset(IEnumerable<LinkPersistInfo> persistInfo)
        {
            var changed = Changed;
            Changed = null;
            try
            {
                Clear();
                foreach (var info in persistInfo)
                {
                    Add(info.Item, info.BeginGroup);
                }
            }
            finally
            {
                Changed = changed;
            }

            Changed?.Invoke();
        }
    }

    /// <summary>
    /// Every option is stored only and has no effect in this stub, while in DevExpress, for
    /// example, UseWholeRow stretches the bar across its whole row.
    /// </summary>
    public class OptionsBar
    {
        public bool AllowQuickCustomization { get; set; }

        public bool DrawDragBorder { get; set; }

        public bool UseWholeRow { get; set; }

        public bool DisableCustomization { get; set; }
    }

    /// <summary>
    /// A toolbar, main menu or status bar of a BarManager.
    /// </summary>
    public class Bar
    {
        private bool _visible = true;

        public Bar()
        {
            LinksPersistInfo.Changed = Reset;
            ItemLinks.Changed = RebuildView;
        }

        public string BarName { get; set; }

        /// <summary>
        /// Stored only; here every bar takes its own row, ordered by DockRow, whereas DevExpress
        /// places bars that share a DockRow side by side in DockCol order.
        /// </summary>
        public int DockCol { get; set; }

        public int DockRow { get; set; }

        public BarDockStyle DockStyle { get; set; }

        public BarCanDockStyle CanDockStyle { get; set; }

        public string Text { get; set; }

        public OptionsBar OptionsBar { get; } = new OptionsBar();

        public ItemList<LinkPersistInfo> LinksPersistInfo { get; } = new ItemList<LinkPersistInfo>();

        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();

        public bool Visible
        {
            get => _visible;
            set
            {
                _visible = value;
                if (Strip != null)
                {
                    Strip.Visible = value;
                    (Strip.Parent as BarDockControl)?.UpdateSize();
                }
            }
        }

        internal BarManager Manager { get; set; }

        internal ToolStrip Strip { get; private set; }

        /// <summary>
        /// Restores the designer links (LinksPersistInfo).
        /// </summary>
        public void Reset() => ItemLinks.Reset(LinksPersistInfo);

        public BarItemLink AddItem(BarItem item) => ItemLinks.Add(item, false);

        internal ToolStrip CreateStrip()
        {
            if (Manager?.MainMenu == this)
            {
                Strip = new MenuStrip();
            }
            else if (Manager?.StatusBar == this)
            {
                Strip = new StatusStrip { SizingGrip = false, LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow };
            }
            else
            {
                Strip = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden };
            }

            Strip.Text = Text;
            Strip.Visible = _visible;
            RebuildView();
            return Strip;
        }

        private void RebuildView()
        {
            if (Strip == null)
            {
                return;
            }

            var kind = Strip is MenuStrip ? BarViewKind.Menu : Strip is StatusStrip ? BarViewKind.Status : BarViewKind.Toolbar;
            Strip.SuspendLayout();
            BarViews.Fill(Strip.Items, ItemLinks, kind);
            Strip.ResumeLayout(true);
        }
    }

    /// <summary>
    /// Holds the bars docked at one side of the manager's form.
    /// </summary>
    public class BarDockControl : Panel
    {
        private readonly List<Bar> _bars = new List<Bar>();

        public BarManager Manager { get; set; }

        internal void AddBar(Bar bar)
        {
            _bars.Add(bar);
            var strip = bar.Strip;
            strip.Dock = Dock == DockStyle.Left || Dock == DockStyle.Right ? DockStyle.Left : DockStyle.Top;
            strip.SizeChanged += (s, e) => UpdateSize();

            // Docked controls stack in reverse order, so the bar of row 0 goes in last.
            Controls.Clear();
            foreach (var item in _bars.OrderByDescending(x => x.DockRow))
            {
                Controls.Add(item.Strip);
            }

            UpdateSize();
        }

        internal void UpdateSize()
        {
            var strips = _bars.Where(x => x.Visible).Select(x => x.Strip).ToList();
            if (Dock == DockStyle.Left || Dock == DockStyle.Right)
            {
                Width = strips.Sum(x => x.Width);
            }
            else
            {
                Height = strips.Sum(x => x.Height);
            }
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            Manager?.EnsureBuilt();
        }
    }

    /// <summary>
    /// Owns the bars and items of a form or user control and handles their shortcuts.
    /// </summary>
    public class BarManager : Component, ISupportInitialize
    {
        private static readonly List<WeakReference<BarManager>> Managers = new List<WeakReference<BarManager>>();
        private Control _form;
        private bool _built;

        public BarManager()
        {
            Bars.ItemAdded = bar => bar.Manager = this;
            Items.ItemAdded = item => item.Manager = this;
            DockControls.ItemAdded = control => control.Manager = this;
            lock (Managers)
            {
                Managers.RemoveAll(x => !x.TryGetTarget(out _));
                Managers.Add(new WeakReference<BarManager>(this));
            }
        }

        public BarManager(IContainer container) : this()
        {
            container?.Add(this);
        }

        /// <summary>
        /// These four options are stored only; this stub offers no bar customization, toolbar
        /// pop-up menu or moving of bars, which DevExpress provides when they are set.
        /// </summary>
        public bool AllowCustomization { get; set; }

        public bool AllowQuickCustomization { get; set; }

        public bool AllowShowToolbarsPopup { get; set; }

        public bool AllowMoveBarOnToolbar { get; set; }

        public ItemList<Bar> Bars { get; } = new ItemList<Bar>();

        public ItemList<BarDockControl> DockControls { get; } = new ItemList<BarDockControl>();

        public ItemList<BarItem> Items { get; } = new ItemList<BarItem>();

        public ItemList<RepositoryItem> RepositoryItems { get; } = new ItemList<RepositoryItem>();

        public DockManager DockManager { get; set; }

        /// <summary>
        /// The form or user control the bars belong to.
        /// </summary>
        public Control Form
        {
            get => _form;
            set
            {
                _form = value;
                if (value != null && value.IsHandleCreated)
                {
                    EnsureBuilt();
                }
            }
        }

        public Bar MainMenu { get; set; }

        public Bar StatusBar { get; set; }

        public int MaxItemId { get; set; }

        /// <summary>
        /// Opens the pop-up menu when the control is right-clicked.
        /// </summary>
        public void SetPopupContextMenu(Control control, PopupMenu menu)
        {
            menu.Manager = this;
            control.MouseUp += (s, e) =>
            {
                if (e.Button == MouseButtons.Right)
                {
                    menu.ShowPopup(control, e.Location);
                }
            };
        }

        /// <summary>
        /// Empty in this stub; the bars are built by EndInit, or later when the Form setter or a
        /// dock control's new handle finds Form set.
        /// </summary>
        public void BeginInit()
        {
        }

        public void EndInit() => EnsureBuilt();

        /// <summary>
        /// Puts the bars into the dock controls, once.
        /// </summary>
        internal void EnsureBuilt()
        {
            if (_built || _form == null)
            {
                return;
            }

            _built = true;
            foreach (var bar in Bars)
            {
                bar.CreateStrip();
                // A bar with DockStyle None is docked at the top here, where DevExpress shows it
                // floating.
                var dock = bar.DockStyle == BarDockStyle.Bottom ? DockStyle.Bottom : DockStyle.Top;
                var dockControl = DockControls.FirstOrDefault(x => x.Dock == dock);
                if (dockControl == null)
                {
                    dockControl = new BarDockControl { Dock = dock };
                    DockControls.Add(dockControl);
                    _form.Controls.Add(dockControl);
                }

                dockControl.AddBar(bar);
            }
        }

        /// <summary>
        /// Clicks the enabled item whose shortcut is keys, among the managers of the form.
        /// </summary>
        internal static bool ProcessShortcut(Form form, Keys keys)
        {
            var managers = new List<BarManager>();
            lock (Managers)
            {
                foreach (var reference in Managers)
                {
                    if (reference.TryGetTarget(out var manager))
                    {
                        managers.Add(manager);
                    }
                }
            }

            foreach (var manager in managers)
            {
                var owner = manager._form as Form ?? manager._form?.FindForm();
                if (owner != form)
                {
                    continue;
                }

                var item = manager.Items.FirstOrDefault(x => x.ItemShortcut != null && x.ItemShortcut.Key == keys
                    && x.Enabled && x.Visibility != BarItemVisibility.Never);
                if (item != null)
                {
                    item.PerformClick(null);
                    return true;
                }
            }

            return false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                lock (Managers)
                {
                    Managers.RemoveAll(x => !x.TryGetTarget(out var manager) || manager == this);
                }
            }

            base.Dispose(disposing);
        }
    }

    /// <summary>
    /// A pop-up menu of bar items.
    /// </summary>
    public class PopupMenu : Component, ISupportInitialize
    {
        public PopupMenu()
        {
            LinksPersistInfo.Changed = () => ItemLinks.Reset(LinksPersistInfo);
        }

        public PopupMenu(IContainer container) : this()
        {
            container?.Add(this);
        }

        public ItemList<LinkPersistInfo> LinksPersistInfo { get; } = new ItemList<LinkPersistInfo>();

        internal BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();

        public BarManager Manager { get; set; }

        public string Name { get; set; }

        /// <summary>
        /// Both are empty in this stub; the links are rebuilt each time LinksPersistInfo changes,
        /// not once at EndInit.
        /// </summary>
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        /// <summary>
        /// The location is in the control's client coordinates, as ContextMenuStrip.Show takes it,
        /// whereas the public ShowPopup of DevExpress takes a screen point; a new strip is built on
        /// each call and disposed after it closes.
        /// </summary>
        internal void ShowPopup(Control control, Point location)
        {
            var strip = new ContextMenuStrip();
            BarViews.Fill(strip.Items, ItemLinks, BarViewKind.Menu);
            strip.Closed += (s, e) => control.BeginInvoke(new Action(() =>
            {
                BarViews.Clear(strip.Items);
                strip.Dispose();
            }));
            strip.Show(control, location);
        }
    }
}
