using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Threading;

namespace Infrastructure.Utils
{
    /// <summary>
    /// An observable list the views bind to that worker threads may change too (files loading,
    /// devices answering): every change runs on the dispatcher of the thread that made the list,
    /// so the bound views are told of it on their own thread; changes are made one at a time.
    /// </summary>
    public class ThreadSafeObservableCollection<T> : ObservableCollection<T>
    {
        private readonly Dispatcher _dispatcher = Dispatcher.CurrentDispatcher;
        private readonly object _lock = new object();

        public ThreadSafeObservableCollection()
        {
        }

        public ThreadSafeObservableCollection(IEnumerable<T> collection)
            : base(collection)
        {
        }

        private void OnOwnerThread(Action action)
        {
            if (_dispatcher.CheckAccess())
            {
                lock (_lock)
                {
                    action();
                }
            }
            else
            {
                _dispatcher.Invoke(() =>
                {
                    lock (_lock)
                    {
                        action();
                    }
                });
            }
        }

        protected override void InsertItem(int index, T item)
        {
            OnOwnerThread(() => base.InsertItem(index, item));
        }

        protected override void RemoveItem(int index)
        {
            OnOwnerThread(() => base.RemoveItem(index));
        }

        protected override void SetItem(int index, T item)
        {
            OnOwnerThread(() => base.SetItem(index, item));
        }

        protected override void MoveItem(int oldIndex, int newIndex)
        {
            OnOwnerThread(() => base.MoveItem(oldIndex, newIndex));
        }

        protected override void ClearItems()
        {
            OnOwnerThread(() => base.ClearItems());
        }
    }
}
