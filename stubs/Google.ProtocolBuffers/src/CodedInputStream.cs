// Stand-in for Google.ProtocolBuffers.CodedInputStream of the protobuf-csharp-port runtime. It keeps the old
// reader's methods and hands the decoding of tags, varints, fixed-width and length-delimited values to the
// served Google.Protobuf.CodedInputStream.
using System;
using System.Collections.Generic;
using System.IO;
using gp = global::Google.Protobuf;

namespace Google.ProtocolBuffers
{
    public sealed class CodedInputStream : ICodedInputStream
    {
        private readonly gp::CodedInputStream input;
        private uint lastTag;

        private CodedInputStream(gp::CodedInputStream input)
        {
            this.input = input;
        }

        public static CodedInputStream CreateInstance(Stream input)
        {
            return new CodedInputStream(new gp::CodedInputStream(input, true));
        }

        public static CodedInputStream CreateInstance(byte[] buf)
        {
            return new CodedInputStream(new gp::CodedInputStream(buf));
        }

        public static CodedInputStream CreateInstance(byte[] buf, int offset, int length)
        {
            return new CodedInputStream(new gp::CodedInputStream(buf, offset, length));
        }

        public bool IsAtEnd
        {
            get { return Wrap(() => input.IsAtEnd); }
        }

        public uint LastTag
        {
            get { return lastTag; }
        }

        private static T Wrap<T>(Func<T> read)
        {
            try
            {
                return read();
            }
            catch (gp::InvalidProtocolBufferException e)
            {
                throw new InvalidProtocolBufferException(e.Message, e);
            }
        }

        public bool ReadTag(out uint fieldTag, out string fieldName)
        {
            fieldName = null;
            fieldTag = Wrap(() => input.ReadTag());
            lastTag = fieldTag;
            return fieldTag != 0;
        }

        public bool ReadDouble(ref double value) { value = Wrap(() => input.ReadDouble()); return true; }
        public bool ReadFloat(ref float value) { value = Wrap(() => input.ReadFloat()); return true; }
        public bool ReadUInt64(ref ulong value) { value = Wrap(() => input.ReadUInt64()); return true; }
        public bool ReadInt64(ref long value) { value = Wrap(() => input.ReadInt64()); return true; }
        public bool ReadInt32(ref int value) { value = Wrap(() => input.ReadInt32()); return true; }
        public bool ReadFixed64(ref ulong value) { value = Wrap(() => input.ReadFixed64()); return true; }
        public bool ReadFixed32(ref uint value) { value = Wrap(() => input.ReadFixed32()); return true; }
        public bool ReadBool(ref bool value) { value = Wrap(() => input.ReadBool()); return true; }
        public bool ReadString(ref string value) { value = Wrap(() => input.ReadString()); return true; }
        public bool ReadUInt32(ref uint value) { value = Wrap(() => input.ReadUInt32()); return true; }
        public bool ReadSFixed32(ref int value) { value = Wrap(() => input.ReadSFixed32()); return true; }
        public bool ReadSFixed64(ref long value) { value = Wrap(() => input.ReadSFixed64()); return true; }
        public bool ReadSInt32(ref int value) { value = Wrap(() => input.ReadSInt32()); return true; }
        public bool ReadSInt64(ref long value) { value = Wrap(() => input.ReadSInt64()); return true; }
        public bool ReadEnum(ref int value) { value = Wrap(() => input.ReadEnum()); return true; }

        public bool ReadBytes(ref ByteString value)
        {
            value = ByteString.FromProtobuf(Wrap(() => input.ReadBytes()));
            return true;
        }

        /// <summary>
        /// Reads an enum number. A number the enum type does not define is handed back in unknown, and the
        /// field keeps its value.
        /// </summary>
        public bool ReadEnum<T>(ref T value, out object unknown) where T : struct, IComparable, IFormattable
        {
            int number = Wrap(() => input.ReadEnum());
            if (Enum.IsDefined(typeof(T), number))
            {
                value = (T)Enum.ToObject(typeof(T), number);
                unknown = null;
                return true;
            }
            unknown = number;
            return false;
        }

        /// <summary>
        /// Reads a length-delimited sub-message and merges it into builder.
        /// </summary>
        public void ReadMessage(IBuilderLite builder, ExtensionRegistry extensionRegistry)
        {
            byte[] data = Wrap(() => input.ReadBytes()).ToByteArray();
            // The sub-message is merged from a new reader over a copy of its bytes, so every
            // sub-message starts again at nesting depth zero and no nesting limit applies. The
            // port's reader instead reads the sub-message in place under a length limit and throws
            // once nesting passes its recursion limit.
            builder.WeakMergeFrom(CreateInstance(data), extensionRegistry);
        }

        /// <summary>
        /// Reads one element of a repeated field, or all elements when the field arrives packed (one
        /// length-delimited run under a single tag).
        /// </summary>
        private void ReadArray<T>(uint fieldTag, ICollection<T> list, Func<gp::CodedInputStream, T> read)
        {
            if (WireFormat.GetTagWireType(fieldTag) == WireFormat.WireType.LengthDelimited)
            {
                byte[] data = Wrap(() => input.ReadBytes()).ToByteArray();
                gp::CodedInputStream packed = new gp::CodedInputStream(data);
                while (!packed.IsAtEnd)
                {
                    list.Add(Wrap(() => read(packed)));
                }
            }
            else
            {
                list.Add(Wrap(() => read(input)));
            }
        }

        public void ReadDoubleArray(uint fieldTag, string fieldName, ICollection<double> list) { ReadArray(fieldTag, list, s => s.ReadDouble()); }
        public void ReadFloatArray(uint fieldTag, string fieldName, ICollection<float> list) { ReadArray(fieldTag, list, s => s.ReadFloat()); }
        public void ReadUInt64Array(uint fieldTag, string fieldName, ICollection<ulong> list) { ReadArray(fieldTag, list, s => s.ReadUInt64()); }
        public void ReadInt64Array(uint fieldTag, string fieldName, ICollection<long> list) { ReadArray(fieldTag, list, s => s.ReadInt64()); }
        public void ReadInt32Array(uint fieldTag, string fieldName, ICollection<int> list) { ReadArray(fieldTag, list, s => s.ReadInt32()); }
        public void ReadFixed64Array(uint fieldTag, string fieldName, ICollection<ulong> list) { ReadArray(fieldTag, list, s => s.ReadFixed64()); }
        public void ReadFixed32Array(uint fieldTag, string fieldName, ICollection<uint> list) { ReadArray(fieldTag, list, s => s.ReadFixed32()); }
        public void ReadBoolArray(uint fieldTag, string fieldName, ICollection<bool> list) { ReadArray(fieldTag, list, s => s.ReadBool()); }
        public void ReadUInt32Array(uint fieldTag, string fieldName, ICollection<uint> list) { ReadArray(fieldTag, list, s => s.ReadUInt32()); }
        public void ReadSFixed32Array(uint fieldTag, string fieldName, ICollection<int> list) { ReadArray(fieldTag, list, s => s.ReadSFixed32()); }
        public void ReadSFixed64Array(uint fieldTag, string fieldName, ICollection<long> list) { ReadArray(fieldTag, list, s => s.ReadSFixed64()); }
        public void ReadSInt32Array(uint fieldTag, string fieldName, ICollection<int> list) { ReadArray(fieldTag, list, s => s.ReadSInt32()); }
        public void ReadSInt64Array(uint fieldTag, string fieldName, ICollection<long> list) { ReadArray(fieldTag, list, s => s.ReadSInt64()); }

        public void ReadStringArray(uint fieldTag, string fieldName, ICollection<string> list)
        {
            list.Add(Wrap(() => input.ReadString()));
        }

        public void ReadBytesArray(uint fieldTag, string fieldName, ICollection<ByteString> list)
        {
            list.Add(ByteString.FromProtobuf(Wrap(() => input.ReadBytes())));
        }

        public void ReadEnumArray<T>(uint fieldTag, string fieldName, ICollection<T> list, out ICollection<object> unknown)
            where T : struct, IComparable, IFormattable
        {
            unknown = null;
            List<int> numbers = new List<int>();
            ReadArray(fieldTag, numbers, s => s.ReadEnum());
            foreach (int number in numbers)
            {
                if (Enum.IsDefined(typeof(T), number))
                {
                    list.Add((T)Enum.ToObject(typeof(T), number));
                }
                else
                {
                    if (unknown == null)
                    {
                        unknown = new List<object>();
                    }
                    unknown.Add(number);
                }
            }
        }

        public void ReadMessageArray<T>(uint fieldTag, string fieldName, ICollection<T> list, T messageType, ExtensionRegistry registry)
            where T : IMessageLite
        {
            IBuilderLite builder = messageType.WeakCreateBuilderForType();
            ReadMessage(builder, registry);
            list.Add((T)builder.WeakBuildPartial());
        }

        /// <summary>
        /// Reads the value of the field whose tag was read last, as the raw value its wire type carries.
        /// </summary>
        internal ulong ReadRawVarint()
        {
            return Wrap(() => input.ReadUInt64());
        }

        internal ulong ReadRawFixed64()
        {
            return Wrap(() => input.ReadFixed64());
        }

        internal uint ReadRawFixed32()
        {
            return Wrap(() => input.ReadFixed32());
        }

        internal ByteString ReadRawBytes()
        {
            return ByteString.FromProtobuf(Wrap(() => input.ReadBytes()));
        }

        public bool SkipField()
        {
            if (WireFormat.IsEndGroupTag(lastTag))
            {
                return false;
            }
            Wrap(() => { input.SkipLastField(); return true; });
            return true;
        }
    }
}
