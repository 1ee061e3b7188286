// Stand-in for MWControls' MWTreeView, a multi-select TreeView that isn't served: only the members
// NortaTor calls. A click selects one node, Ctrl+click adds the node to the selection.
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace MWControls
{
    public class MWTreeNodeWrapper
    {
        public MWTreeNodeWrapper(TreeNode node)
        {
            Node = node;
        }

        public TreeNode Node { get; }
    }

    public class MWTreeView : TreeView
    {
        bool selecting;

        /// <summary>The selected nodes, in the order they were selected.</summary>
        public Dictionary<TreeNode, MWTreeNodeWrapper> SelNodes { get; } = new Dictionary<TreeNode, MWTreeNodeWrapper>();

        /// <summary>The node selected last.</summary>
        public TreeNode SelNode { get; private set; }

        public MWTreeView()
        {
            HideSelection = false;
        }

        /// <summary>Selects node; clearSelNodes first drops the other selected nodes.</summary>
        public void SelectNode(TreeNode node, bool clearSelNodes)
        {
            if (clearSelNodes) ClearSelNodes();
            AddSelNode(node);
            selecting = true;
            SelectedNode = node;
            selecting = false;
        }

        protected override void OnAfterSelect(TreeViewEventArgs e)
        {
            if (!selecting && e.Node != null)
            {
                if ((ModifierKeys & Keys.Control) == 0) ClearSelNodes();
                AddSelNode(e.Node);
            }
            base.OnAfterSelect(e);
        }

        void AddSelNode(TreeNode node)
        {
            SelNode = node;
            if (SelNodes.ContainsKey(node)) return;
            SelNodes.Add(node, new MWTreeNodeWrapper(node));
            node.BackColor = SystemColors.Highlight;
            node.ForeColor = SystemColors.HighlightText;
        }

        public void ClearSelNodes()
        {
            foreach (TreeNode node in SelNodes.Keys)
            {
                node.BackColor = Color.Empty;
                node.ForeColor = Color.Empty;
            }
            SelNodes.Clear();
            SelNode = null;
        }
    }
}
