// Stand-in for the DevComponents DotNetBar control suite (written from the callers).
using System.Collections.ObjectModel;
using System.Windows.Forms;

namespace DevComponents.AdvTree
{
    /// <summary>The child nodes of a node or the top nodes of a tree; kept in step with the tree view's own nodes.</summary>
    public class NodeCollection : Collection<Node>
    {
        private readonly Node _ownerNode;
        private readonly AdvTree _ownerTree;

        internal NodeCollection(Node owner)
        {
            _ownerNode = owner;
        }

        internal NodeCollection(AdvTree owner)
        {
            _ownerTree = owner;
        }

        private TreeNodeCollection Target
        {
            get
            {
                if (_ownerNode != null)
                {
                    return _ownerNode.View.Nodes;
                }
                return _ownerTree?.ViewNodes;
            }
        }

        public void AddRange(Node[] nodes)
        {
            foreach (Node node in nodes)
            {
                Add(node);
            }
        }

        /// <summary>Sorts count nodes from index with the comparer and shows them in the new order.</summary>
        public void Sort(int index, int count, System.Collections.IComparer comparer)
        {
            Node[] nodes = new Node[Count];
            CopyTo(nodes, 0);
            System.Array.Sort(nodes, index, count, comparer);
            for (int i = index; i < index + count; i++)
            {
                Items[i] = nodes[i];
            }
            TreeNodeCollection target = Target;
            if (target == null)
            {
                return;
            }
            AdvTree tree = _ownerTree ?? _ownerNode.TreeControl;
            tree?.BeginInternalSelect();
            try
            {
                Node selected = tree?.SelectedNode;
                for (int i = index; i < index + count; i++)
                {
                    nodes[i].View.Remove();
                }
                for (int i = index; i < index + count; i++)
                {
                    target.Insert(i, nodes[i].View);
                    nodes[i].Attached();
                }
                if (tree != null && selected != null)
                {
                    tree.SelectedNode = selected;
                }
            }
            finally
            {
                tree?.EndInternalSelect();
            }
        }

        protected override void InsertItem(int index, Node item)
        {
            item.Remove();
            base.InsertItem(index, item);
            item.Parent = _ownerNode;
            item.OwnerTree = _ownerTree;
            TreeNodeCollection target = Target;
            if (target != null)
            {
                target.Insert(index, item.View);
                item.Attached();
            }
        }

        protected override void SetItem(int index, Node item)
        {
            RemoveItem(index);
            InsertItem(index, item);
        }

        protected override void RemoveItem(int index)
        {
            Node node = this[index];
            base.RemoveItem(index);
            node.Parent = null;
            node.OwnerTree = null;
            if (node.View.TreeView != null || node.View.Parent != null)
            {
                node.View.Remove();
            }
        }

        protected override void ClearItems()
        {
            foreach (Node node in this)
            {
                node.Parent = null;
                node.OwnerTree = null;
            }
            base.ClearItems();
            Target?.Clear();
        }
    }
}
