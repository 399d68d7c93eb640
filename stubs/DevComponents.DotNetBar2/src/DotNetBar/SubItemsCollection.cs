// Stand-in for the DevComponents DotNetBar control suite (written from the callers).
using System;
using System.Collections.ObjectModel;

namespace DevComponents.DotNetBar
{
    /// <summary>The items an item or a bar holds; changes are passed on to the owner so that it shows them.</summary>
    public class SubItemsCollection : Collection<BaseItem>
    {
        private readonly BaseItem _ownerItem;

        internal SubItemsCollection(BaseItem owner)
        {
            _ownerItem = owner;
        }

        internal SubItemsCollection(Action changed)
        {
            _changed = changed;
        }

        private readonly Action _changed;

        public void AddRange(BaseItem[] items)
        {
            foreach (BaseItem item in items)
            {
                Add(item);
            }
        }

        public bool Contains(string name)
        {
            return this[name] != null;
        }

        public int IndexOf(string name)
        {
            for (int i = 0; i < Count; i++)
            {
                if (this[i].Name == name)
                {
                    return i;
                }
            }
            return -1;
        }

        public BaseItem this[string name]
        {
            get
            {
                int index = IndexOf(name);
                return index < 0 ? null : this[index];
            }
        }

        protected override void InsertItem(int index, BaseItem item)
        {
            base.InsertItem(index, item);
            item.Parent = _ownerItem;
            Notify();
        }

        protected override void SetItem(int index, BaseItem item)
        {
            base.SetItem(index, item);
            item.Parent = _ownerItem;
            Notify();
        }

        protected override void RemoveItem(int index)
        {
            this[index].Parent = null;
            base.RemoveItem(index);
            Notify();
        }

        protected override void ClearItems()
        {
            foreach (BaseItem item in this)
            {
                item.Parent = null;
            }
            base.ClearItems();
            Notify();
        }

        private void Notify()
        {
            _ownerItem?.OnSubItemsChanged();
            _changed?.Invoke();
        }
    }
}
