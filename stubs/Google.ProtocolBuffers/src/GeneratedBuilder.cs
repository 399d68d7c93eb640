// Stand-in for Google.ProtocolBuffers.GeneratedBuilder<TMessage, TBuilder> of the protobuf-csharp-port runtime:
// the base class of generated builders, reaching the message being built and its unknown fields.
using Google.ProtocolBuffers.Descriptors;

namespace Google.ProtocolBuffers
{
    public abstract class GeneratedBuilder<TMessage, TBuilder> : AbstractBuilder<TMessage, TBuilder>
        where TMessage : GeneratedMessage<TMessage, TBuilder>
        where TBuilder : GeneratedBuilder<TMessage, TBuilder>
    {
        protected abstract TMessage MessageBeingBuilt { get; }

        public override bool IsInitialized
        {
            get { return MessageBeingBuilt.IsInitialized; }
        }

        public override MessageDescriptor DescriptorForType
        {
            get { return MessageBeingBuilt.FieldAccessorsFromBuilder.Descriptor; }
        }

        public override UnknownFieldSet UnknownFields
        {
            get { return MessageBeingBuilt.UnknownFields; }
            set { MessageBeingBuilt.SetUnknownFields(value); }
        }

        /// <summary>
        /// Keeps a field the message does not declare; false when the tag ends a group.
        /// </summary>
        protected virtual bool ParseUnknownField(ICodedInputStream input, UnknownFieldSet.Builder unknownFields,
            ExtensionRegistry extensionRegistry, uint tag, string fieldName)
        {
            return unknownFields.MergeFieldFrom(tag, input);
        }
    }
}
