// Stand-in for Google.ProtocolBuffers.AbstractBuilder<TMessage, TBuilder> of the protobuf-csharp-port runtime:
// the merge and build entry points every builder shares (from bytes, streams and other messages).
using System.IO;
using Google.ProtocolBuffers.Descriptors;

namespace Google.ProtocolBuffers
{
    public abstract class AbstractBuilder<TMessage, TBuilder> : IBuilder<TMessage, TBuilder>
        where TMessage : AbstractMessage<TMessage, TBuilder>
        where TBuilder : AbstractBuilder<TMessage, TBuilder>
    {
        protected abstract TBuilder ThisBuilder { get; }

        public abstract TMessage DefaultInstanceForType { get; }

        public abstract bool IsInitialized { get; }

        public abstract TBuilder Clear();

        public abstract TBuilder Clone();

        public abstract TMessage BuildPartial();

        public abstract TBuilder MergeFrom(ICodedInputStream input, ExtensionRegistry extensionRegistry);

        public abstract TBuilder MergeFrom(TMessage other);

        public abstract MessageDescriptor DescriptorForType { get; }

        public abstract UnknownFieldSet UnknownFields { get; set; }

        /// <summary>
        /// Builds the message; a required field left unset makes it throw UninitializedMessageException.
        /// </summary>
        public virtual TMessage Build()
        {
            if (!IsInitialized)
            {
                throw new UninitializedMessageException(BuildPartial());
            }
            return BuildPartial();
        }

        /// <summary>
        /// Like Build, for a message that was just parsed: a missing required field is a malformed input.
        /// </summary>
        public TMessage BuildParsed()
        {
            if (!IsInitialized)
            {
                throw new UninitializedMessageException(BuildPartial()).AsInvalidProtocolBufferException();
            }
            return BuildPartial();
        }

        /// <summary>
        /// Merges a message of another type field by field through its encoding: fields with the same numbers
        /// are merged, the rest are kept as unknown fields.
        /// </summary>
        public virtual TBuilder MergeFrom(IMessage other)
        {
            // protobuf-csharp-port merges another message field by field through its descriptor
            // and throws ArgumentException for a different type. This stub re-parses the other
            // message's bytes instead, so a message of any type is accepted.
            return MergeFrom(other.ToByteString());
        }

        public virtual TBuilder MergeFrom(ICodedInputStream input)
        {
            return MergeFrom(input, ExtensionRegistry.Empty);
        }

        public virtual TBuilder MergeFrom(ByteString data)
        {
            return MergeFrom(data, ExtensionRegistry.Empty);
        }

        public virtual TBuilder MergeFrom(ByteString data, ExtensionRegistry extensionRegistry)
        {
            return MergeFrom(ByteString.Unsafe.GetBuffer(data), extensionRegistry);
        }

        public virtual TBuilder MergeFrom(byte[] data)
        {
            return MergeFrom(data, ExtensionRegistry.Empty);
        }

        public virtual TBuilder MergeFrom(byte[] data, ExtensionRegistry extensionRegistry)
        {
            CodedInputStream input = CodedInputStream.CreateInstance(data);
            // The runtime calls input.CheckLastTagWas(0) after such a merge, so input that ends in
            // a stray end-group tag is refused. Here the builder is returned with no such check.
            MergeFrom(input, extensionRegistry);
            return ThisBuilder;
        }

        public virtual TBuilder MergeFrom(Stream input)
        {
            return MergeFrom(input, ExtensionRegistry.Empty);
        }

        public virtual TBuilder MergeFrom(Stream input, ExtensionRegistry extensionRegistry)
        {
            CodedInputStream codedInput = CodedInputStream.CreateInstance(input);
            MergeFrom(codedInput, extensionRegistry);
            return ThisBuilder;
        }

        /// <summary>
        /// Reads one message framed by a varint length prefix, as WriteDelimitedTo writes it.
        /// </summary>
        public virtual TBuilder MergeDelimitedFrom(Stream input, ExtensionRegistry extensionRegistry)
        {
            int size = 0;
            int shift = 0;
            while (true)
            {
                int b = input.ReadByte();
                if (b < 0)
                {
                    throw InvalidProtocolBufferException.TruncatedMessage();
                }
                // No limit is set on the number of length bytes. The runtime reads the length with
                // ReadRawVarint32 and throws on a malformed varint, while here shift keeps growing
                // past 31.
                size |= (b & 0x7F) << shift;
                if ((b & 0x80) == 0)
                {
                    break;
                }
                shift += 7;
            }
            byte[] data = new byte[size];
            int read = 0;
            while (read < size)
            {
                int n = input.Read(data, read, size - read);
                if (n <= 0)
                {
                    throw InvalidProtocolBufferException.TruncatedMessage();
                }
                read += n;
            }
            return MergeFrom(data, extensionRegistry);
        }

        public virtual TBuilder MergeDelimitedFrom(Stream input)
        {
            return MergeDelimitedFrom(input, ExtensionRegistry.Empty);
        }

        public virtual TBuilder MergeUnknownFields(UnknownFieldSet unknownFields)
        {
            if (unknownFields != null && unknownFields != UnknownFieldSet.DefaultInstance)
            {
                UnknownFields = UnknownFieldSet.CreateBuilder(UnknownFields).MergeFrom(unknownFields).Build();
            }
            return ThisBuilder;
        }

        IBuilderLite IBuilderLite.WeakClear()
        {
            return Clear();
        }

        IBuilderLite IBuilderLite.WeakMergeFrom(IMessageLite message)
        {
            return MergeFrom((IMessage)message);
        }

        IBuilderLite IBuilderLite.WeakMergeFrom(ByteString data)
        {
            return MergeFrom(data);
        }

        IBuilderLite IBuilderLite.WeakMergeFrom(ICodedInputStream input, ExtensionRegistry registry)
        {
            return MergeFrom(input, registry);
        }

        IMessageLite IBuilderLite.WeakBuild()
        {
            return Build();
        }

        IMessageLite IBuilderLite.WeakBuildPartial()
        {
            return BuildPartial();
        }

        IBuilderLite IBuilderLite.WeakClone()
        {
            return Clone();
        }

        IMessageLite IBuilderLite.WeakDefaultInstanceForType
        {
            get { return DefaultInstanceForType; }
        }
    }
}
