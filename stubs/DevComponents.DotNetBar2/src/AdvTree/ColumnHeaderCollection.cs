// Stand-in for the DevComponents DotNetBar control suite (written from the callers).
using System.Collections.ObjectModel;

namespace DevComponents.AdvTree
{
    /// <summary>The columns of a tree.</summary>
    public class ColumnHeaderCollection : Collection<ColumnHeader>
    {
        private readonly AdvTree _tree;

        internal ColumnHeaderCollection(AdvTree tree)
        {
            _tree = tree;
        }

        public void AddRange(ColumnHeader[] columns)
        {
            foreach (ColumnHeader column in columns)
            {
                Add(column);
            }
        }

        protected override void InsertItem(int index, ColumnHeader item)
        {
            base.InsertItem(index, item);
            item.Tree = _tree;
            _tree.ColumnsChanged();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            _tree.ColumnsChanged();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            _tree.ColumnsChanged();
        }
    }
}
