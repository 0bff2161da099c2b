/*
 * Saves the key values of the expanded nodes and of the focused node, walking every level of the
 * tree. After the data source is reset, it expands and focuses the nodes whose keys match.
 * SaveState must run before the reset and LoadState after it; saved keys that no longer exist are
 * skipped.
 */
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

namespace ClientSocketGUI.Utils
{
    /// <summary>
    /// Keeps a tree list's expanded nodes and focused node across a reset of its DataSource. Nodes
    /// are matched by their KeyFieldName value.
    /// </summary>
    public class TreeListViewState
    {
        private readonly TreeList _treeList;
        private List<object> _expandedKeys = new List<object>();
        private object _focusedKey;

        public TreeListViewState(TreeList treeList)
        {
            _treeList = treeList;
        }

        public void SaveState()
        {
            // Contains compares keys with Equals, so boxed equal values such as two equal ids
            // match.
            _expandedKeys = GetNodes(_treeList.Nodes).Where(x => x.Expanded).Select(GetKey).ToList();
            _focusedKey = _treeList.FocusedNode == null ? null : GetKey(_treeList.FocusedNode);
        }

        public void LoadState()
        {
            foreach (var node in GetNodes(_treeList.Nodes).Where(x => _expandedKeys.Contains(GetKey(x))))
            {
                node.Expanded = true;
            }

            if (_focusedKey != null)
            {
                // If the focused row has gone, focus stays wherever the reload put it.
                var focusedNode = _treeList.FindNodeByFieldValue(_treeList.KeyFieldName, _focusedKey);
                if (focusedNode != null)
                {
                    _treeList.FocusedNode = focusedNode;
                }
            }
        }

        private object GetKey(TreeListNode node) => node.GetValue(_treeList.KeyFieldName);

        /// <summary>
        /// Lists each parent before its children, down every level. For example, A with child B and
        /// grandchild C gives A, B, C.
        /// </summary>
        private static IEnumerable<TreeListNode> GetNodes(IEnumerable<TreeListNode> nodes) =>
            nodes.SelectMany(x => new[] { x }.Concat(GetNodes(x.Nodes)));
    }
}
