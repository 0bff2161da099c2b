// Stands in for DevExpress.XtraTreeList: a TreeView bound to a list by key and parent fields
// (KeyFieldName, ParentFieldName). A node shows its visible columns' values; nodes can be
// reordered and dragged onto or beside other nodes, which rewrites the row's parent field.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    public enum TreeListEditorShowMode
    {
        Default,
        MouseDownFocused
    }

    public enum DragNodesMode
    {
        None,
        Multiple
    }

    public class NodeEventArgs : EventArgs
    {
        public NodeEventArgs(TreeListNode node)
        {
            Node = node;
        }

        public TreeListNode Node { get; }
    }

    public delegate void NodeEventHandler(object sender, NodeEventArgs e);

    public delegate void AfterDragNodeEventHandler(object sender, NodeEventArgs e);

    public class FocusedNodeChangedEventArgs : NodeEventArgs
    {
        public FocusedNodeChangedEventArgs(TreeListNode node) : base(node)
        {
        }
    }

    public delegate void FocusedNodeChangedEventHandler(object sender, FocusedNodeChangedEventArgs e);

    /// <summary>
    /// Editable and EditorShowMode are only stored: this stub has no cell editors, unlike
    /// DevExpress, where cells can be edited in place.
    /// </summary>
    public class TreeListOptionsBehavior
    {
        public bool Editable { get; set; } = true;

        public TreeListEditorShowMode EditorShowMode { get; set; }
    }

    /// <summary>
    /// MultiSelect is only stored. The TreeView keeps a single selected node, unlike DevExpress,
    /// where this option lets several nodes be selected.
    /// </summary>
    public class TreeListOptionsSelection
    {
        public bool MultiSelect { get; set; }
    }

    /// <summary>
    /// These options are only stored and nothing here copies to the clipboard, unlike DevExpress,
    /// where they decide whether a copy includes the column headers and the node hierarchy.
    /// </summary>
    public class TreeListOptionsClipboard
    {
        public DefaultBoolean CopyColumnHeaders { get; set; }

        public DefaultBoolean CopyNodeHierarchy { get; set; }
    }

    public class TreeListOptionsDragAndDrop
    {
        public DragNodesMode DragNodesMode { get; set; }
    }

    /// <summary>
    /// A tree of the rows of DataSource: a row is the child of the row whose KeyFieldName value
    /// equals its ParentFieldName value; other rows are roots.
    /// </summary>
    public class TreeList : UserControl, ISupportInitialize
    {
        private readonly TreeView _tree = new TreeView { Dock = DockStyle.Fill, HideSelection = false, AllowDrop = true };
        private object _dataSource;
        private TreeListNode _focusedNode;

        public TreeList()
        {
            Controls.Add(_tree);
            Nodes = new TreeListNodes(this, null);
            _tree.AfterSelect += (s, e) => SetFocusedNode(e.Node?.Tag as TreeListNode);
            _tree.AfterExpand += (s, e) => AfterExpand?.Invoke(this, new NodeEventArgs((TreeListNode)e.Node.Tag));
            _tree.MouseDoubleClick += (s, e) => OnMouseDoubleClick(e);
            _tree.ItemDrag += (s, e) =>
            {
                if (OptionsDragAndDrop.DragNodesMode != DragNodesMode.None)
                {
                    _tree.DoDragDrop(e.Item, DragDropEffects.Move);
                }
            };
            _tree.DragOver += (s, e) => e.Effect = e.Data.GetDataPresent(typeof(TreeNode)) ? DragDropEffects.Move : DragDropEffects.None;
            _tree.DragDrop += OnDragDrop;
        }

        public ItemList<TreeListColumn> Columns { get; } = new ItemList<TreeListColumn>();

        public string KeyFieldName { get; set; }

        public string ParentFieldName { get; set; }

        /// <summary>
        /// CustomizationFormBounds is only stored because this stub has no customization form.
        /// </summary>
        public Rectangle CustomizationFormBounds { get; set; }

        public TreeListOptionsBehavior OptionsBehavior { get; } = new TreeListOptionsBehavior();

        public TreeListOptionsSelection OptionsSelection { get; } = new TreeListOptionsSelection();

        public TreeListOptionsClipboard OptionsClipboard { get; } = new TreeListOptionsClipboard();

        public TreeListOptionsDragAndDrop OptionsDragAndDrop { get; } = new TreeListOptionsDragAndDrop();

        /// <summary>
        /// The rows; setting it rebuilds the nodes and focuses the first one.
        /// </summary>
        public object DataSource
        {
            get => _dataSource;
            set
            {
                _dataSource = value;
                BuildNodes();
            }
        }

        /// <summary>
        /// The root nodes.
        /// </summary>
        public TreeListNodes Nodes { get; }

        /// <summary>
        /// The focused node; setting it selects the node.
        /// </summary>
        public TreeListNode FocusedNode
        {
            get => _focusedNode;
            set
            {
                _tree.SelectedNode = value?.View;
                SetFocusedNode(value);
            }
        }

        public event NodeEventHandler AfterExpand;

        public event AfterDragNodeEventHandler AfterDragNode;

        public event FocusedNodeChangedEventHandler FocusedNodeChanged;

        public void BeginUpdate() => _tree.BeginUpdate();

        public void EndUpdate() => _tree.EndUpdate();

        /// <summary>
        /// An empty body here, because setting DataSource already builds the nodes. In DevExpress,
        /// ForceInitialize makes the control finish initializing and load its data early.
        /// </summary>
        public void ForceInitialize()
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

        public object GetDataRecordByNode(TreeListNode node) => node?.Record;

        public TreeListNode FindNodeByFieldValue(string fieldName, object value) =>
            AllNodes(Nodes).FirstOrDefault(x => Equals(x.GetValue(fieldName), value)
                || (value != null && Equals(Convert.ToString(x.GetValue(fieldName)), Convert.ToString(value))));

        /// <summary>
        /// Moves a node to a position among its siblings.
        /// </summary>
        public void SetNodeIndex(TreeListNode node, int index)
        {
            var siblings = node.ParentNode?.Nodes ?? Nodes;
            siblings.Move(node, index);
        }

        /// <summary>
        /// Unlike DevExpress, where each column has its own cell under a header, a node here is one
        /// line of text. The line joins the visible columns' values with " | " in VisibleIndex
        /// order, and an index of -1 sorts last. Empty values are left out, and line breaks become
        /// spaces. The columns' Caption and Width are not used.
        /// </summary>
        internal string GetNodeText(object record)
        {
            var texts = Columns.Where(x => x.Visible)
                .OrderBy(x => x.VisibleIndex < 0 ? int.MaxValue : x.VisibleIndex)
                .Select(x => Convert.ToString(TreeListNode.ReadField(record, x.FieldName)))
                .Where(x => !string.IsNullOrEmpty(x))
                .Select(x => x.Replace("\r", " ").Replace("\n", " "));
            return string.Join(" | ", texts);
        }

        private static IEnumerable<TreeListNode> AllNodes(IEnumerable<TreeListNode> nodes) =>
            nodes.SelectMany(x => new[] { x }.Concat(AllNodes(x.Nodes)));

        private void BuildNodes()
        {
            var focusedKey = _focusedNode?.GetValue(KeyFieldName);
            _focusedNode = null;
            Nodes.Clear();
            var records = (_dataSource as IEnumerable)?.Cast<object>().ToList() ?? new List<object>();
            var nodes = records.Select(x => new TreeListNode(this, x)).ToList();
            var byKey = new Dictionary<string, TreeListNode>();
            foreach (var node in nodes)
            {
                var key = Convert.ToString(node.GetValue(KeyFieldName));
                if (!byKey.ContainsKey(key))
                {
                    byKey.Add(key, node);
                }
            }

            foreach (var node in nodes)
            {
                byKey.TryGetValue(Convert.ToString(node.GetValue(ParentFieldName)), out var parent);
                (parent == null || parent == node ? Nodes : parent.Nodes).Add(node);
            }

            var focus = (focusedKey == null ? null : FindNodeByFieldValue(KeyFieldName, focusedKey)) ?? Nodes.FirstOrDefault();
            _tree.SelectedNode = focus?.View;
            SetFocusedNode(focus);
        }

        private void SetFocusedNode(TreeListNode node)
        {
            if (node == _focusedNode)
            {
                return;
            }

            _focusedNode = node;
            FocusedNodeChanged?.Invoke(this, new FocusedNodeChangedEventArgs(node));
        }

        /// <summary>
        /// Drops a node: on the upper or lower quarter of a node it becomes that node's sibling
        /// before or after it, otherwise its last child; the row's parent field is set to match.
        /// </summary>
        private void OnDragDrop(object sender, DragEventArgs e)
        {
            var dragged = (e.Data.GetData(typeof(TreeNode)) as TreeNode)?.Tag as TreeListNode;
            var point = _tree.PointToClient(new Point(e.X, e.Y));
            var targetView = _tree.GetNodeAt(point);
            var target = targetView?.Tag as TreeListNode;
            if (dragged == null || target == null || target == dragged || IsDescendant(target, dragged))
            {
                return;
            }

            var bounds = targetView.Bounds;
            var quarter = Math.Max(1, bounds.Height / 4);
            dragged.Siblings.Remove(dragged);
            if (point.Y < bounds.Top + quarter || point.Y > bounds.Bottom - quarter)
            {
                var siblings = target.Siblings;
                var index = siblings.IndexOf(target) + (point.Y > bounds.Bottom - quarter ? 1 : 0);
                dragged.SetValue(ParentFieldName, TreeListNode.ReadField(target.Record, ParentFieldName));
                siblings.Insert(index, dragged);
            }
            else
            {
                dragged.SetValue(ParentFieldName, target.GetValue(KeyFieldName));
                target.Nodes.Add(dragged);
                target.View.Expand();
            }

            _tree.SelectedNode = dragged.View;
            AfterDragNode?.Invoke(this, new NodeEventArgs(dragged));
        }

        private static bool IsDescendant(TreeListNode node, TreeListNode ancestor)
        {
            for (var parent = node.ParentNode; parent != null; parent = parent.ParentNode)
            {
                if (parent == ancestor)
                {
                    return true;
                }
            }

            return false;
        }

        internal TreeNodeCollection ViewNodes(TreeListNode parent) => parent == null ? _tree.Nodes : parent.View.Nodes;
    }
}

namespace DevExpress.XtraTreeList.Nodes
{
    /// <summary>
    /// The child nodes of a node (or the roots of a tree), in shown order.
    /// </summary>
    public class TreeListNodes : IEnumerable<TreeListNode>
    {
        private readonly List<TreeListNode> _nodes = new List<TreeListNode>();
        private readonly TreeList _treeList;
        private readonly TreeListNode _owner;

        internal TreeListNodes(TreeList treeList, TreeListNode owner)
        {
            _treeList = treeList;
            _owner = owner;
        }

        public IEnumerator<TreeListNode> GetEnumerator() => _nodes.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        internal int IndexOf(TreeListNode node) => _nodes.IndexOf(node);

        internal void Add(TreeListNode node) => Insert(_nodes.Count, node);

        internal void Insert(int index, TreeListNode node)
        {
            index = Math.Max(0, Math.Min(index, _nodes.Count));
            _nodes.Insert(index, node);
            node.ParentNode = _owner;
            _treeList.ViewNodes(_owner).Insert(index, node.View);
        }

        internal void Remove(TreeListNode node)
        {
            _nodes.Remove(node);
            node.View.Remove();
        }

        internal void Move(TreeListNode node, int index)
        {
            if (!_nodes.Contains(node))
            {
                return;
            }

            Remove(node);
            Insert(index, node);
        }

        internal void Clear()
        {
            _nodes.Clear();
            _treeList.ViewNodes(_owner).Clear();
        }
    }

    /// <summary>
    /// A node: one row of the tree's data source.
    /// </summary>
    public class TreeListNode
    {
        internal TreeListNode(TreeList treeList, object record)
        {
            TreeList = treeList;
            Record = record;
            View = new TreeNode(treeList.GetNodeText(record)) { Tag = this };
            Nodes = new TreeListNodes(treeList, this);
        }

        public TreeList TreeList { get; }

        public TreeListNode ParentNode { get; internal set; }

        public TreeListNodes Nodes { get; }

        /// <summary>
        /// Whether the node's children are shown.
        /// </summary>
        public bool Expanded
        {
            get => View.IsExpanded;
            set
            {
                if (value)
                {
                    View.Expand();
                }
                else
                {
                    View.Collapse();
                }
            }
        }

        internal object Record { get; }

        internal TreeNode View { get; }

        internal TreeListNodes Siblings => ParentNode?.Nodes ?? TreeList.Nodes;

        public object GetValue(string fieldName) => ReadField(Record, fieldName);

        /// <summary>
        /// Sets a field of the node's row and updates the node's text.
        /// </summary>
        public void SetValue(string fieldName, object value)
        {
            var property = TypeDescriptor.GetProperties(Record)[fieldName];
            if (property == null)
            {
                return;
            }

            var type = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
            property.SetValue(Record, value == null || type.IsInstanceOfType(value) ? value : Convert.ChangeType(value, type));
            View.Text = TreeList.GetNodeText(Record);
        }

        /// <summary>
        /// Reads a field of a row; a dotted name reads a nested property.
        /// </summary>
        internal static object ReadField(object record, string fieldName)
        {
            if (string.IsNullOrEmpty(fieldName))
            {
                return null;
            }

            var value = record;
            foreach (var name in fieldName.Split('.'))
            {
                if (value == null)
                {
                    return null;
                }

                value = TypeDescriptor.GetProperties(value)[name]?.GetValue(value);
            }

            return value;
        }
    }
}

namespace DevExpress.XtraTreeList.Columns
{
    public class TreeListColumn : Component
    {
        public string Caption { get; set; }

        public string FieldName { get; set; }

        public string Name { get; set; }

        /// <summary>
        /// Visible and VisibleIndex are independent here. In DevExpress they are linked: showing a
        /// column gives it a VisibleIndex, and a VisibleIndex of -1 hides it.
        /// </summary>
        public bool Visible { get; set; }

        public int VisibleIndex { get; set; } = -1;

        public int Width { get; set; }
    }
}
