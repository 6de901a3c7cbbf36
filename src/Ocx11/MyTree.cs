using System.Drawing;
using System.Windows.Forms;

namespace Ocx11
{
    /// <summary>A tree whose nodes are added, found and removed by key (the node's Name).</summary>
    public class MyTree : TreeView
    {
        /// <summary>When set, only nodes without children can be selected.</summary>
        public bool LeafOnly { get; set; }

        public bool MultiSelect { get; set; }

        public bool NeedDrawNodeCustom { get; set; }

        /// <summary>
        /// Adds a node with the given key and text under the node keyed parentKey; an empty or unknown
        /// parent key puts it at the top level. Empty image keys and an index below 0 leave the image as is.
        /// </summary>
        public TreeNode AddNode(string key, string text, string parentKey, string imageKey, string selectedImageKey,
            bool bold, bool isChecked, bool disCheck, Color foreColor, int imageIndex)
        {
            TreeNode node = new TreeNode(text);
            node.Name = key;
            if (!string.IsNullOrEmpty(imageKey))
                node.ImageKey = imageKey;
            if (!string.IsNullOrEmpty(selectedImageKey))
                node.SelectedImageKey = selectedImageKey;
            if (imageIndex >= 0)
                node.ImageIndex = imageIndex;
            if (!foreColor.IsEmpty)
                node.ForeColor = foreColor;
            if (bold)
                node.NodeFont = new Font(Font, FontStyle.Bold);
            node.Checked = isChecked;
            TreeNode parent = string.IsNullOrEmpty(parentKey) ? null : GetNode(parentKey);
            (parent == null ? Nodes : parent.Nodes).Add(node);
            return node;
        }

        /// <summary>The first node (depth first, in order) whose key is the given one, or null.</summary>
        public TreeNode GetNode(string key)
        {
            return Find(Nodes, key ?? "");
        }

        public TreeNode CurrentNode()
        {
            return SelectedNode;
        }

        public void Clear()
        {
            Nodes.Clear();
        }

        /// <summary>Removes the node with that key and its children.</summary>
        public void Remove(string key)
        {
            TreeNode node = GetNode(key);
            if (node != null)
                node.Remove();
        }

        /// <summary>Removes the children of the node with that key.</summary>
        public void RemoveChild(string key)
        {
            TreeNode node = GetNode(key);
            if (node != null)
                node.Nodes.Clear();
        }

        protected override void OnBeforeSelect(TreeViewCancelEventArgs e)
        {
            if (LeafOnly && e.Node != null && e.Node.Nodes.Count > 0)
                e.Cancel = true;
            base.OnBeforeSelect(e);
        }

        private static TreeNode Find(TreeNodeCollection nodes, string key)
        {
            foreach (TreeNode node in nodes)
            {
                if (node.Name == key)
                    return node;
                TreeNode found = Find(node.Nodes, key);
                if (found != null)
                    return found;
            }
            return null;
        }
    }
}
