// Stand-in for Google.ProtocolBuffers.IBuilderLite of the protobuf-csharp-port runtime: what every builder
// offers without knowing its concrete message type (used when reading sub-messages).
namespace Google.ProtocolBuffers
{
    public interface IBuilderLite
    {
        bool IsInitialized { get; }

        IBuilderLite WeakClear();

        IBuilderLite WeakMergeFrom(IMessageLite message);

        IBuilderLite WeakMergeFrom(ByteString data);

        IBuilderLite WeakMergeFrom(ICodedInputStream input, ExtensionRegistry registry);

        IMessageLite WeakBuild();

        IMessageLite WeakBuildPartial();

        IBuilderLite WeakClone();

        IMessageLite WeakDefaultInstanceForType { get; }
    }
}
