// Stand-in for Google.ProtocolBuffers.ICodedInputStream of the protobuf-csharp-port runtime: the reader that
// generated MergeFrom methods call, one method per field type, each taking the field name as well.
using System;
using System.Collections.Generic;

namespace Google.ProtocolBuffers
{
    public interface ICodedInputStream
    {
        bool IsAtEnd { get; }

        bool ReadTag(out uint fieldTag, out string fieldName);

        bool ReadDouble(ref double value);
        bool ReadFloat(ref float value);
        bool ReadUInt64(ref ulong value);
        bool ReadInt64(ref long value);
        bool ReadInt32(ref int value);
        bool ReadFixed64(ref ulong value);
        bool ReadFixed32(ref uint value);
        bool ReadBool(ref bool value);
        bool ReadString(ref string value);
        bool ReadBytes(ref ByteString value);
        bool ReadUInt32(ref uint value);
        bool ReadSFixed32(ref int value);
        bool ReadSFixed64(ref long value);
        bool ReadSInt32(ref int value);
        bool ReadSInt64(ref long value);
        bool ReadEnum(ref int value);
        bool ReadEnum<T>(ref T value, out object unknown) where T : struct, IComparable, IFormattable;

        void ReadMessage(IBuilderLite builder, ExtensionRegistry extensionRegistry);

        void ReadDoubleArray(uint fieldTag, string fieldName, ICollection<double> list);
        void ReadFloatArray(uint fieldTag, string fieldName, ICollection<float> list);
        void ReadUInt64Array(uint fieldTag, string fieldName, ICollection<ulong> list);
        void ReadInt64Array(uint fieldTag, string fieldName, ICollection<long> list);
        void ReadInt32Array(uint fieldTag, string fieldName, ICollection<int> list);
        void ReadFixed64Array(uint fieldTag, string fieldName, ICollection<ulong> list);
        void ReadFixed32Array(uint fieldTag, string fieldName, ICollection<uint> list);
        void ReadBoolArray(uint fieldTag, string fieldName, ICollection<bool> list);
        void ReadStringArray(uint fieldTag, string fieldName, ICollection<string> list);
        void ReadBytesArray(uint fieldTag, string fieldName, ICollection<ByteString> list);
        void ReadUInt32Array(uint fieldTag, string fieldName, ICollection<uint> list);
        void ReadSFixed32Array(uint fieldTag, string fieldName, ICollection<int> list);
        void ReadSFixed64Array(uint fieldTag, string fieldName, ICollection<long> list);
        void ReadSInt32Array(uint fieldTag, string fieldName, ICollection<int> list);
        void ReadSInt64Array(uint fieldTag, string fieldName, ICollection<long> list);
        void ReadEnumArray<T>(uint fieldTag, string fieldName, ICollection<T> list, out ICollection<object> unknown)
            where T : struct, IComparable, IFormattable;
        void ReadMessageArray<T>(uint fieldTag, string fieldName, ICollection<T> list, T messageType, ExtensionRegistry registry)
            where T : IMessageLite;

        bool SkipField();
    }
}
