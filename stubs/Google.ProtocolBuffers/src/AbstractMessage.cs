// Stand-in for Google.ProtocolBuffers.AbstractMessage<TMessage, TBuilder> of the protobuf-csharp-port runtime:
// the serialisation helpers every message shares (to a stream, to bytes, length-delimited) and equality by
// encoded content.
using System;
using System.IO;
using Google.ProtocolBuffers.Descriptors;

namespace Google.ProtocolBuffers
{
    public abstract class AbstractMessage<TMessage, TBuilder> : IMessage<TMessage, TBuilder>
        where TMessage : AbstractMessage<TMessage, TBuilder>
        where TBuilder : AbstractBuilder<TMessage, TBuilder>
    {
        public abstract TMessage DefaultInstanceForType { get; }

        public abstract bool IsInitialized { get; }

        public abstract int SerializedSize { get; }

        public abstract void WriteTo(ICodedOutputStream output);

        public abstract TBuilder CreateBuilderForType();

        public abstract TBuilder ToBuilder();

        public abstract MessageDescriptor DescriptorForType { get; }

        public abstract UnknownFieldSet UnknownFields { get; }

        public void WriteTo(Stream output)
        {
            CodedOutputStream codedOutput = CodedOutputStream.CreateInstance(output);
            WriteTo(codedOutput);
            codedOutput.Flush();
        }

        /// <summary>
        /// Writes the size of the message as a varint, then the message: the framing ParseDelimitedFrom reads.
        /// </summary>
        public void WriteDelimitedTo(Stream output)
        {
            int size = SerializedSize;
            byte[] prefix = new byte[CodedOutputStream.ComputeRawVarint32Size((uint)size)];
            uint value = (uint)size;
            for (int i = 0; i < prefix.Length; i++)
            {
                prefix[i] = (byte)(i == prefix.Length - 1 ? value : (value & 0x7F) | 0x80);
                value >>= 7;
            }
            output.Write(prefix, 0, prefix.Length);
            WriteTo(output);
        }

        public byte[] ToByteArray()
        {
            byte[] result = new byte[SerializedSize];
            CodedOutputStream output = CodedOutputStream.CreateInstance(result);
            WriteTo(output);
            output.CheckNoSpaceLeft();
            return result;
        }

        public ByteString ToByteString()
        {
            return ByteString.Unsafe.FromBytes(ToByteArray());
        }

        IMessageLite IMessageLite.WeakDefaultInstanceForType
        {
            get { return DefaultInstanceForType; }
        }

        IBuilderLite IMessageLite.WeakCreateBuilderForType()
        {
            return CreateBuilderForType();
        }

        IBuilderLite IMessageLite.WeakToBuilder()
        {
            return ToBuilder();
        }

        /// <summary>
        /// Two messages are equal when they are of the same type and encode to the same bytes. Fields are written
        /// in field-number order, so equal contents give equal bytes.
        /// </summary>
        public override bool Equals(object other)
        {
            if (ReferenceEquals(other, this))
            {
                return true;
            }
            if (other == null || other.GetType() != GetType())
            {
                return false;
            }
            byte[] mine = ToByteArray();
            byte[] theirs = ((TMessage)other).ToByteArray();
            if (mine.Length != theirs.Length)
            {
                return false;
            }
            for (int i = 0; i < mine.Length; i++)
            {
                if (mine[i] != theirs[i])
                {
                    return false;
                }
            }
            return true;
        }

        public override int GetHashCode()
        {
            int hash = GetType().GetHashCode();
            foreach (byte b in ToByteArray())
            {
                hash = hash * 31 + b;
            }
            return hash;
        }

        public override string ToString()
        {
            return TextFormat.PrintToString(this);
        }
    }
}
