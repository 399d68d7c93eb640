// Stand-in for Google.ProtocolBuffers.Collections.Lists of the protobuf-csharp-port runtime: read-only views of
// the lists behind repeated fields.
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Google.ProtocolBuffers.Collections
{
    public static class Lists
    {
        public static IList<T> AsReadOnly<T>(IList<T> list)
        {
            return Lists<T>.AsReadOnly(list);
        }
    }

    public static class Lists<T>
    {
        private static readonly ReadOnlyCollection<T> empty = new ReadOnlyCollection<T>(new T[0]);

        public static ReadOnlyCollection<T> Empty
        {
            get { return empty; }
        }

        public static IList<T> AsReadOnly(IList<T> list)
        {
            return list.IsReadOnly ? list : new ReadOnlyCollection<T>(list);
        }
    }
}
