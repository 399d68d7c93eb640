// Stand-in for Google.ProtocolBuffers.Collections.IPopsicleList<T> of the protobuf-csharp-port runtime: the list
// a builder hands out for a repeated field.
using System.Collections.Generic;

namespace Google.ProtocolBuffers.Collections
{
    public interface IPopsicleList<T> : IList<T>
    {
        void Add(IEnumerable<T> collection);
    }
}
