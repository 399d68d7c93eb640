// Stand-in for the DevComponents DotNetBar control suite (written from the callers).
using System;
using System.Collections.ObjectModel;

namespace DevComponents.DotNetBar
{
    /// <summary>The items an item, a bar or a tab control holds; changes are passed on to the owner so that it shows them.</summary>
    public class SubItemsCollection : Collection<BaseItem>
    {
        private readonly BaseItem _ownerItem;
        private readonly Action _changed;

        internal SubItemsCollection(BaseItem owner)
        {
            _ownerItem = owner;
        }

        internal SubItemsCollection(Action changed)
        {
            _changed = changed;
        }

        public void AddRange(BaseItem[] items)
        {
            foreach (BaseItem item in items)
            {
                Add(item);
            }
        }

        /// <summary>The item with the name (null when there is none).</summary>
        public BaseItem this[string name]
        {
            get
            {
                foreach (BaseItem item in this)
                {
                    if (item.Name == name)
                    {
                        return item;
                    }
                }
                return null;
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
            _ownerItem?.OnChanged();
            _changed?.Invoke();
        }
    }
}
