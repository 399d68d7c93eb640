// Stand-in for Google.ProtocolBuffers.ThrowHelper of the protobuf-csharp-port runtime: argument checks used by
// generated builders.
using System;
using System.Collections;

namespace Google.ProtocolBuffers
{
    public static class ThrowHelper
    {
        public static void ThrowIfNull(object value, string name)
        {
            if (value == null)
            {
                throw new ArgumentNullException(name);
            }
        }

        public static void ThrowIfNull(object value)
        {
            if (value == null)
            {
                throw new ArgumentNullException();
            }
        }

        public static void ThrowIfAnyNull(IEnumerable sequence)
        {
            foreach (object t in sequence)
            {
                if (t == null)
                {
                    throw new ArgumentNullException();
                }
            }
        }
    }
}
