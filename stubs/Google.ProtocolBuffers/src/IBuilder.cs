// Stand-in for Google.ProtocolBuffers.IBuilder and IBuilder<TMessage, TBuilder> of the protobuf-csharp-port
// runtime: the typed builder contract of generated messages.
using System.IO;
using Google.ProtocolBuffers.Descriptors;

namespace Google.ProtocolBuffers
{
    public interface IBuilder : IBuilderLite
    {
        MessageDescriptor DescriptorForType { get; }

        UnknownFieldSet UnknownFields { get; set; }
    }

    public interface IBuilder<TMessage, TBuilder> : IBuilder
        where TMessage : IMessage<TMessage, TBuilder>
        where TBuilder : IBuilder<TMessage, TBuilder>
    {
        TMessage DefaultInstanceForType { get; }

        TBuilder Clear();

        TBuilder Clone();

        TMessage Build();

        TMessage BuildPartial();

        TBuilder MergeFrom(IMessage other);

        TBuilder MergeFrom(ICodedInputStream input);

        TBuilder MergeFrom(ICodedInputStream input, ExtensionRegistry extensionRegistry);

        TBuilder MergeFrom(ByteString data);

        TBuilder MergeFrom(byte[] data);

        TBuilder MergeFrom(Stream input);

        TBuilder MergeUnknownFields(UnknownFieldSet unknownFields);
    }
}
