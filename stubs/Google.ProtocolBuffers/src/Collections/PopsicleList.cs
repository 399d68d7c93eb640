// Stand-in for Google.ProtocolBuffers.Collections.PopsicleList<T> of the protobuf-csharp-port runtime: the list
// behind a repeated field, writable while the message is built and frozen once it is built.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Google.ProtocolBuffers.Collections
{
    public sealed class PopsicleList<T> : IPopsicleList<T>
    {
        private static readonly bool CheckForNull = default(T) == null;

        private readonly List<T> items = new List<T>();
        private bool readOnly;

        public void MakeReadOnly()
        {
            readOnly = true;
        }

        private void ValidateModification()
        {
            if (readOnly)
            {
                throw new NotSupportedException("List is read-only");
            }
        }

        public int IndexOf(T item)
        {
            return items.IndexOf(item);
        }

        public void Insert(int index, T item)
        {
            ValidateModification();
            if (CheckForNull)
            {
                ThrowHelper.ThrowIfNull(item);
            }
            items.Insert(index, item);
        }

        public void RemoveAt(int index)
        {
            ValidateModification();
            items.RemoveAt(index);
        }

        public T this[int index]
        {
            get { return items[index]; }
            set
            {
                ValidateModification();
                if (CheckForNull)
                {
                    ThrowHelper.ThrowIfNull(value);
                }
                items[index] = value;
            }
        }

        public void Add(T item)
        {
            ValidateModification();
            if (CheckForNull)
            {
                ThrowHelper.ThrowIfNull(item);
            }
            items.Add(item);
        }

        public void Add(IEnumerable<T> collection)
        {
            ValidateModification();
            ThrowHelper.ThrowIfNull(collection);
            if (CheckForNull)
            {
                ThrowHelper.ThrowIfAnyNull(collection);
            }
            items.AddRange(collection);
        }

        public void Clear()
        {
            ValidateModification();
            items.Clear();
        }

        public bool Contains(T item)
        {
            return items.Contains(item);
        }

        public void CopyTo(T[] array, int arrayIndex)
        {
            items.CopyTo(array, arrayIndex);
        }

        public int Count
        {
            get { return items.Count; }
        }

        public bool IsReadOnly
        {
            get { return readOnly; }
        }

        public bool Remove(T item)
        {
            ValidateModification();
            return items.Remove(item);
        }

        public IEnumerator<T> GetEnumerator()
        {
            return items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
