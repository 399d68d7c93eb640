// Stand-in for Google.ProtocolBuffers.CodedOutputStream of the protobuf-csharp-port runtime. It keeps the old
// writer's methods (field number and name with each value) and its static size computations, and hands the
// encoding to the served Google.Protobuf.CodedOutputStream.
using System;
using System.Collections.Generic;
using System.IO;
using gp = global::Google.Protobuf;

namespace Google.ProtocolBuffers
{
    public sealed class CodedOutputStream : ICodedOutputStream
    {
        private readonly gp::CodedOutputStream output;

        private CodedOutputStream(gp::CodedOutputStream output)
        {
            this.output = output;
        }

        public static CodedOutputStream CreateInstance(Stream output)
        {
            return new CodedOutputStream(new gp::CodedOutputStream(output, true));
        }

        /// <summary>
        /// Writing past the end of flatArray throws the Google.Protobuf
        /// CodedOutputStream.OutOfSpaceException. This stub declares no nested exception type of
        /// its own, while the port's CodedOutputStream throws its own nested OutOfSpaceException.
        /// </summary>
        public static CodedOutputStream CreateInstance(byte[] flatArray)
        {
            return new CodedOutputStream(new gp::CodedOutputStream(flatArray));
        }

        public void Flush()
        {
            output.Flush();
        }

        public void CheckNoSpaceLeft()
        {
            output.CheckNoSpaceLeft();
        }

        private void Tag(int fieldNumber, gp::WireFormat.WireType type)
        {
            output.WriteTag(fieldNumber, type);
        }

        public void WriteDouble(int fieldNumber, string fieldName, double value) { Tag(fieldNumber, gp::WireFormat.WireType.Fixed64); output.WriteDouble(value); }
        public void WriteFloat(int fieldNumber, string fieldName, float value) { Tag(fieldNumber, gp::WireFormat.WireType.Fixed32); output.WriteFloat(value); }
        public void WriteUInt64(int fieldNumber, string fieldName, ulong value) { Tag(fieldNumber, gp::WireFormat.WireType.Varint); output.WriteUInt64(value); }
        public void WriteInt64(int fieldNumber, string fieldName, long value) { Tag(fieldNumber, gp::WireFormat.WireType.Varint); output.WriteInt64(value); }
        public void WriteInt32(int fieldNumber, string fieldName, int value) { Tag(fieldNumber, gp::WireFormat.WireType.Varint); output.WriteInt32(value); }
        public void WriteFixed64(int fieldNumber, string fieldName, ulong value) { Tag(fieldNumber, gp::WireFormat.WireType.Fixed64); output.WriteFixed64(value); }
        public void WriteFixed32(int fieldNumber, string fieldName, uint value) { Tag(fieldNumber, gp::WireFormat.WireType.Fixed32); output.WriteFixed32(value); }
        public void WriteBool(int fieldNumber, string fieldName, bool value) { Tag(fieldNumber, gp::WireFormat.WireType.Varint); output.WriteBool(value); }
        public void WriteString(int fieldNumber, string fieldName, string value) { Tag(fieldNumber, gp::WireFormat.WireType.LengthDelimited); output.WriteString(value); }
        public void WriteBytes(int fieldNumber, string fieldName, ByteString value) { Tag(fieldNumber, gp::WireFormat.WireType.LengthDelimited); output.WriteBytes(value.ToProtobuf()); }
        public void WriteUInt32(int fieldNumber, string fieldName, uint value) { Tag(fieldNumber, gp::WireFormat.WireType.Varint); output.WriteUInt32(value); }
        public void WriteEnum(int fieldNumber, string fieldName, int value, object rawValue) { Tag(fieldNumber, gp::WireFormat.WireType.Varint); output.WriteEnum(value); }
        public void WriteSFixed32(int fieldNumber, string fieldName, int value) { Tag(fieldNumber, gp::WireFormat.WireType.Fixed32); output.WriteSFixed32(value); }
        public void WriteSFixed64(int fieldNumber, string fieldName, long value) { Tag(fieldNumber, gp::WireFormat.WireType.Fixed64); output.WriteSFixed64(value); }
        public void WriteSInt32(int fieldNumber, string fieldName, int value) { Tag(fieldNumber, gp::WireFormat.WireType.Varint); output.WriteSInt32(value); }
        public void WriteSInt64(int fieldNumber, string fieldName, long value) { Tag(fieldNumber, gp::WireFormat.WireType.Varint); output.WriteSInt64(value); }

        /// <summary>
        /// Writes the tag, the length of the sub-message (its SerializedSize), then the sub-message itself.
        /// </summary>
        public void WriteMessage(int fieldNumber, string fieldName, IMessageLite value)
        {
            Tag(fieldNumber, gp::WireFormat.WireType.LengthDelimited);
            output.WriteLength(value.SerializedSize);
            value.WriteTo(this);
        }

        public void WriteDoubleArray(int fieldNumber, string fieldName, IEnumerable<double> list) { foreach (double v in list) WriteDouble(fieldNumber, fieldName, v); }
        public void WriteFloatArray(int fieldNumber, string fieldName, IEnumerable<float> list) { foreach (float v in list) WriteFloat(fieldNumber, fieldName, v); }
        public void WriteUInt64Array(int fieldNumber, string fieldName, IEnumerable<ulong> list) { foreach (ulong v in list) WriteUInt64(fieldNumber, fieldName, v); }
        public void WriteInt64Array(int fieldNumber, string fieldName, IEnumerable<long> list) { foreach (long v in list) WriteInt64(fieldNumber, fieldName, v); }
        public void WriteInt32Array(int fieldNumber, string fieldName, IEnumerable<int> list) { foreach (int v in list) WriteInt32(fieldNumber, fieldName, v); }
        public void WriteFixed64Array(int fieldNumber, string fieldName, IEnumerable<ulong> list) { foreach (ulong v in list) WriteFixed64(fieldNumber, fieldName, v); }
        public void WriteFixed32Array(int fieldNumber, string fieldName, IEnumerable<uint> list) { foreach (uint v in list) WriteFixed32(fieldNumber, fieldName, v); }
        public void WriteBoolArray(int fieldNumber, string fieldName, IEnumerable<bool> list) { foreach (bool v in list) WriteBool(fieldNumber, fieldName, v); }
        public void WriteStringArray(int fieldNumber, string fieldName, IEnumerable<string> list) { foreach (string v in list) WriteString(fieldNumber, fieldName, v); }
        public void WriteBytesArray(int fieldNumber, string fieldName, IEnumerable<ByteString> list) { foreach (ByteString v in list) WriteBytes(fieldNumber, fieldName, v); }
        public void WriteUInt32Array(int fieldNumber, string fieldName, IEnumerable<uint> list) { foreach (uint v in list) WriteUInt32(fieldNumber, fieldName, v); }
        public void WriteSFixed32Array(int fieldNumber, string fieldName, IEnumerable<int> list) { foreach (int v in list) WriteSFixed32(fieldNumber, fieldName, v); }
        public void WriteSFixed64Array(int fieldNumber, string fieldName, IEnumerable<long> list) { foreach (long v in list) WriteSFixed64(fieldNumber, fieldName, v); }
        public void WriteSInt32Array(int fieldNumber, string fieldName, IEnumerable<int> list) { foreach (int v in list) WriteSInt32(fieldNumber, fieldName, v); }
        public void WriteSInt64Array(int fieldNumber, string fieldName, IEnumerable<long> list) { foreach (long v in list) WriteSInt64(fieldNumber, fieldName, v); }

        public void WriteEnumArray<T>(int fieldNumber, string fieldName, IEnumerable<T> list)
            where T : struct, IComparable, IFormattable
        {
            foreach (T v in list)
            {
                WriteEnum(fieldNumber, fieldName, Convert.ToInt32(v), v);
            }
        }

        public void WriteMessageArray<T>(int fieldNumber, string fieldName, IEnumerable<T> list)
            where T : IMessageLite
        {
            foreach (T v in list)
            {
                WriteMessage(fieldNumber, fieldName, v);
            }
        }

        /// <summary>
        /// Writes back a field kept from parsing that the schema does not know: a varint, fixed64 or fixed32.
        /// </summary>
        public void WriteUnknownField(int fieldNumber, WireFormat.WireType wireType, ulong value)
        {
            Tag(fieldNumber, (gp::WireFormat.WireType)wireType);
            switch (wireType)
            {
                case WireFormat.WireType.Varint:
                    output.WriteUInt64(value);
                    break;
                case WireFormat.WireType.Fixed64:
                    output.WriteFixed64(value);
                    break;
                case WireFormat.WireType.Fixed32:
                    output.WriteFixed32((uint)value);
                    break;
                default:
                    throw new ArgumentException("wireType");
            }
        }

        public void WriteUnknownBytes(int fieldNumber, ByteString value)
        {
            WriteBytes(fieldNumber, null, value);
        }

        #region Size computations
        public static int ComputeTagSize(int fieldNumber)
        {
            return gp::CodedOutputStream.ComputeTagSize(fieldNumber);
        }

        public static int ComputeRawVarint32Size(uint value)
        {
            return gp::CodedOutputStream.ComputeRawVarint32Size(value);
        }

        public static int ComputeRawVarint64Size(ulong value)
        {
            return gp::CodedOutputStream.ComputeRawVarint64Size(value);
        }

        public static int ComputeDoubleSizeNoTag(double value) { return 8; }
        public static int ComputeFloatSizeNoTag(float value) { return 4; }
        public static int ComputeUInt64SizeNoTag(ulong value) { return gp::CodedOutputStream.ComputeUInt64Size(value); }
        public static int ComputeInt64SizeNoTag(long value) { return gp::CodedOutputStream.ComputeInt64Size(value); }
        public static int ComputeInt32SizeNoTag(int value) { return gp::CodedOutputStream.ComputeInt32Size(value); }
        public static int ComputeFixed64SizeNoTag(ulong value) { return 8; }
        public static int ComputeFixed32SizeNoTag(uint value) { return 4; }
        public static int ComputeBoolSizeNoTag(bool value) { return 1; }
        public static int ComputeStringSizeNoTag(string value) { return gp::CodedOutputStream.ComputeStringSize(value); }
        public static int ComputeBytesSizeNoTag(ByteString value) { return gp::CodedOutputStream.ComputeLengthSize(value.Length) + value.Length; }
        public static int ComputeUInt32SizeNoTag(uint value) { return gp::CodedOutputStream.ComputeUInt32Size(value); }
        public static int ComputeEnumSizeNoTag(int value) { return gp::CodedOutputStream.ComputeEnumSize(value); }
        public static int ComputeSFixed32SizeNoTag(int value) { return 4; }
        public static int ComputeSFixed64SizeNoTag(long value) { return 8; }
        public static int ComputeSInt32SizeNoTag(int value) { return gp::CodedOutputStream.ComputeSInt32Size(value); }
        public static int ComputeSInt64SizeNoTag(long value) { return gp::CodedOutputStream.ComputeSInt64Size(value); }

        public static int ComputeMessageSizeNoTag(IMessageLite value)
        {
            int size = value.SerializedSize;
            return gp::CodedOutputStream.ComputeLengthSize(size) + size;
        }

        public static int ComputeDoubleSize(int fieldNumber, double value) { return ComputeTagSize(fieldNumber) + 8; }
        public static int ComputeFloatSize(int fieldNumber, float value) { return ComputeTagSize(fieldNumber) + 4; }
        public static int ComputeUInt64Size(int fieldNumber, ulong value) { return ComputeTagSize(fieldNumber) + ComputeUInt64SizeNoTag(value); }
        public static int ComputeInt64Size(int fieldNumber, long value) { return ComputeTagSize(fieldNumber) + ComputeInt64SizeNoTag(value); }
        public static int ComputeInt32Size(int fieldNumber, int value) { return ComputeTagSize(fieldNumber) + ComputeInt32SizeNoTag(value); }
        public static int ComputeFixed64Size(int fieldNumber, ulong value) { return ComputeTagSize(fieldNumber) + 8; }
        public static int ComputeFixed32Size(int fieldNumber, uint value) { return ComputeTagSize(fieldNumber) + 4; }
        public static int ComputeBoolSize(int fieldNumber, bool value) { return ComputeTagSize(fieldNumber) + 1; }
        public static int ComputeStringSize(int fieldNumber, string value) { return ComputeTagSize(fieldNumber) + ComputeStringSizeNoTag(value); }
        public static int ComputeBytesSize(int fieldNumber, ByteString value) { return ComputeTagSize(fieldNumber) + ComputeBytesSizeNoTag(value); }
        public static int ComputeUInt32Size(int fieldNumber, uint value) { return ComputeTagSize(fieldNumber) + ComputeUInt32SizeNoTag(value); }
        public static int ComputeEnumSize(int fieldNumber, int value) { return ComputeTagSize(fieldNumber) + ComputeEnumSizeNoTag(value); }
        public static int ComputeSFixed32Size(int fieldNumber, int value) { return ComputeTagSize(fieldNumber) + 4; }
        public static int ComputeSFixed64Size(int fieldNumber, long value) { return ComputeTagSize(fieldNumber) + 8; }
        public static int ComputeSInt32Size(int fieldNumber, int value) { return ComputeTagSize(fieldNumber) + ComputeSInt32SizeNoTag(value); }
        public static int ComputeSInt64Size(int fieldNumber, long value) { return ComputeTagSize(fieldNumber) + ComputeSInt64SizeNoTag(value); }
        public static int ComputeMessageSize(int fieldNumber, IMessageLite value) { return ComputeTagSize(fieldNumber) + ComputeMessageSizeNoTag(value); }
        #endregion
    }
}
