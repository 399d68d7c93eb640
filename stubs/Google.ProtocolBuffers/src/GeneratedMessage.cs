// Stand-in for Google.ProtocolBuffers.GeneratedMessage<TMessage, TBuilder> of the protobuf-csharp-port runtime:
// the base class of generated messages, holding the unknown fields and the link to the accessor table.
using System.Collections.Generic;
using Google.ProtocolBuffers.Descriptors;
using Google.ProtocolBuffers.FieldAccess;

namespace Google.ProtocolBuffers
{
    public abstract class GeneratedMessage<TMessage, TBuilder> : AbstractMessage<TMessage, TBuilder>, IFieldSource
        where TMessage : GeneratedMessage<TMessage, TBuilder>
        where TBuilder : GeneratedBuilder<TMessage, TBuilder>
    {
        private UnknownFieldSet unknownFields = UnknownFieldSet.DefaultInstance;

        protected abstract TMessage ThisMessage { get; }

        protected abstract FieldAccessorTable<TMessage, TBuilder> InternalFieldAccessors { get; }

        internal FieldAccessorTable<TMessage, TBuilder> FieldAccessorsFromBuilder
        {
            get { return InternalFieldAccessors; }
        }

        public override MessageDescriptor DescriptorForType
        {
            get { return InternalFieldAccessors.Descriptor; }
        }

        public override UnknownFieldSet UnknownFields
        {
            get { return unknownFields; }
        }

        IEnumerable<KeyValuePair<FieldDescriptor, object>> IFieldSource.SetFields()
        {
            return InternalFieldAccessors.SetFields(ThisMessage);
        }

        internal void SetUnknownFields(UnknownFieldSet fieldSet)
        {
            unknownFields = fieldSet;
        }
    }
}
