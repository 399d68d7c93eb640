// Stand-in for Google.ProtocolBuffers.IMessageLite of the protobuf-csharp-port runtime: what every message
// offers for writing itself out, without knowing its concrete type.
using System.IO;

namespace Google.ProtocolBuffers
{
    public interface IMessageLite
    {
        bool IsInitialized { get; }

        int SerializedSize { get; }

        void WriteTo(ICodedOutputStream output);

        void WriteTo(Stream output);

        void WriteDelimitedTo(Stream output);

        ByteString ToByteString();

        byte[] ToByteArray();

        IMessageLite WeakDefaultInstanceForType { get; }

        IBuilderLite WeakCreateBuilderForType();

        IBuilderLite WeakToBuilder();
    }
}
