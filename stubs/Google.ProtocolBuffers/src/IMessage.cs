// Stand-in for Google.ProtocolBuffers.IMessage and IMessage<TMessage, TBuilder> of the protobuf-csharp-port
// runtime: a message that also knows its descriptor and keeps the fields it did not recognise.
using Google.ProtocolBuffers.Descriptors;

namespace Google.ProtocolBuffers
{
    public interface IMessage : IMessageLite
    {
        MessageDescriptor DescriptorForType { get; }

        UnknownFieldSet UnknownFields { get; }
    }

    public interface IMessage<TMessage, TBuilder> : IMessage
        where TMessage : IMessage<TMessage, TBuilder>
        where TBuilder : IBuilder<TMessage, TBuilder>
    {
        TMessage DefaultInstanceForType { get; }

        TBuilder CreateBuilderForType();

        TBuilder ToBuilder();
    }
}
