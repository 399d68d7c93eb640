// Stand-in for the DevComponents DotNetBar control suite (written from the callers).
using System.Collections.ObjectModel;

namespace DevComponents.AdvTree
{
    /// <summary>The cells of a node.</summary>
    public class CellCollection : Collection<Cell>
    {
        private readonly Node _node;

        internal CellCollection(Node node)
        {
            _node = node;
        }

        public void AddRange(Cell[] cells)
        {
            foreach (Cell cell in cells)
            {
                Add(cell);
            }
        }

        protected override void InsertItem(int index, Cell item)
        {
            base.InsertItem(index, item);
            item.Parent = _node;
            _node.UpdateView();
        }

        protected override void SetItem(int index, Cell item)
        {
            base.SetItem(index, item);
            item.Parent = _node;
            _node.UpdateView();
        }

        protected override void RemoveItem(int index)
        {
            this[index].Parent = null;
            base.RemoveItem(index);
            _node.UpdateView();
        }
    }
}
