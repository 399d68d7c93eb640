// Stand-in for Google.ProtocolBuffers.Descriptors.DescriptorValidationException of the protobuf-csharp-port
// runtime: thrown when an embedded schema does not fit the files it is built with.
using System;

namespace Google.ProtocolBuffers.Descriptors
{
    public sealed class DescriptorValidationException : Exception
    {
        public DescriptorValidationException(string name, string description)
            : base(name + ": " + description)
        {
        }
    }
}
