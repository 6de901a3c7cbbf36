using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Ocx11
{
    /// <summary>A keyed tree (see MyTree) that reports node selection, double click, expansion and check changes.</summary>
    public class MyNewTree : MyTree
    {
        public delegate void AfterSelectEventHandler(object sender, TreeViewEventArgs e);
        public delegate void NodeMouseDoubleClickEventHandler(object sender, TreeNodeMouseClickEventArgs e);
        public delegate void AfterExpandEventHandler(object sender, TreeViewEventArgs e);
        public delegate void NodeCheckChangedEventHandler(TreeNode node);

        /// <summary>
        /// This hides TreeView's AfterSelect with a handler type of its own. Handlers added through
        /// a TreeView reference go to the base event, which always fires before this one.
        /// </summary>
        public new event AfterSelectEventHandler AfterSelect;
        public new event NodeMouseDoubleClickEventHandler NodeMouseDoubleClick;
        public new event AfterExpandEventHandler AfterExpand;
        public event NodeCheckChangedEventHandler NodeCheckChanged;

        public bool CreateNewTree { get; set; }

        public bool HasBorder
        {
            // Any style other than None counts as a border. Setting true always gives FixedSingle,
            // so a Fixed3D border is lost once this is set.
            get { return BorderStyle != BorderStyle.None; }
            set { BorderStyle = value ? BorderStyle.FixedSingle : BorderStyle.None; }
        }

        public ImageList ImgTreeList
        {
            get { return ImageList; }
            set { ImageList = value; }
        }

        public TreeNode AddNode(string key, string text, string parentKey, string imageKey, string selectedImageKey,
            bool bold, bool isChecked, bool disCheck, int imageIndex)
        {
            // Color.Empty keeps the tree's default fore color for the node.
            return AddNode(key, text, parentKey, imageKey, selectedImageKey, bold, isChecked, disCheck, Color.Empty, imageIndex);
        }

        /// <summary>Removes the children of the node.</summary>
        public void RemoveChild(TreeNode node)
        {
            if (node != null)
                node.Nodes.Clear();
        }

        /// <summary>All checked nodes in tree order, or null when none is checked.</summary>
        public List<TreeNode> CheckedNodes()
        {
            List<TreeNode> list = new List<TreeNode>();
            Collect(Nodes, list);
            // Callers must test for null, not for an empty list.
            return list.Count == 0 ? null : list;
        }

        protected override void OnAfterSelect(TreeViewEventArgs e)
        {
            base.OnAfterSelect(e);
            if (AfterSelect != null)
                AfterSelect(this, e);
        }

        protected override void OnNodeMouseDoubleClick(TreeNodeMouseClickEventArgs e)
        {
            base.OnNodeMouseDoubleClick(e);
            if (NodeMouseDoubleClick != null)
                NodeMouseDoubleClick(this, e);
        }

        protected override void OnAfterExpand(TreeViewEventArgs e)
        {
            base.OnAfterExpand(e);
            if (AfterExpand != null)
                AfterExpand(this, e);
        }

        protected override void OnAfterCheck(TreeViewEventArgs e)
        {
            base.OnAfterCheck(e);
            // Only the node is passed on; the check action is dropped.
            if (NodeCheckChanged != null)
                NodeCheckChanged(e.Node);
        }

        private static void Collect(TreeNodeCollection nodes, List<TreeNode> list)
        {
            foreach (TreeNode node in nodes)
            {
                if (node.Checked)
                    list.Add(node);
                // Children are visited even under an unchecked parent. A parent always comes
                // before its children.
                Collect(node.Nodes, list);
            }
        }
    }
}
