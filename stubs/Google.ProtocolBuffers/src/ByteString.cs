// Stand-in for Google.ProtocolBuffers.ByteString of the protobuf-csharp-port runtime: an immutable byte sequence
// used for bytes fields.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Google.ProtocolBuffers
{
    public sealed class ByteString : IEnumerable<byte>, IEquatable<ByteString>
    {
        private static readonly ByteString empty = new ByteString(new byte[0]);

        private readonly byte[] bytes;

        /// <summary>
        /// Direct access to the underlying array, without copying: for callers that only read it.
        /// </summary>
        public static class Unsafe
        {
            public static ByteString FromBytes(byte[] bytes)
            {
                return new ByteString(bytes);
            }

            public static byte[] GetBuffer(ByteString bytes)
            {
                return bytes.bytes;
            }
        }

        private ByteString(byte[] bytes)
        {
            this.bytes = bytes;
        }

        public static ByteString Empty
        {
            get { return empty; }
        }

        public int Length
        {
            get { return bytes.Length; }
        }

        public bool IsEmpty
        {
            get { return Length == 0; }
        }

        public byte this[int index]
        {
            get { return bytes[index]; }
        }

        public byte[] ToByteArray()
        {
            return (byte[])bytes.Clone();
        }

        public string ToBase64()
        {
            return Convert.ToBase64String(bytes);
        }

        public static ByteString FromBase64(string bytes)
        {
            return bytes == "" ? Empty : new ByteString(Convert.FromBase64String(bytes));
        }

        public static ByteString CopyFrom(byte[] bytes)
        {
            return new ByteString((byte[])bytes.Clone());
        }

        public static ByteString CopyFrom(byte[] bytes, int offset, int count)
        {
            byte[] portion = new byte[count];
            Array.Copy(bytes, offset, portion, 0, count);
            return new ByteString(portion);
        }

        public static ByteString CopyFrom(string text, Encoding encoding)
        {
            return new ByteString(encoding.GetBytes(text));
        }

        public static ByteString CopyFromUtf8(string text)
        {
            return CopyFrom(text, Encoding.UTF8);
        }

        public string ToString(Encoding encoding)
        {
            return encoding.GetString(bytes, 0, bytes.Length);
        }

        public string ToStringUtf8()
        {
            return ToString(Encoding.UTF8);
        }

        public void WriteTo(Stream outputStream)
        {
            outputStream.Write(bytes, 0, bytes.Length);
        }

        public void CopyTo(byte[] array, int position)
        {
            Array.Copy(bytes, 0, array, position, bytes.Length);
        }

        public CodedInputStream CreateCodedInput()
        {
            return CodedInputStream.CreateInstance(bytes);
        }

        public IEnumerator<byte> GetEnumerator()
        {
            return ((IEnumerable<byte>)bytes).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public static bool operator ==(ByteString lhs, ByteString rhs)
        {
            if (ReferenceEquals(lhs, rhs))
            {
                return true;
            }
            if (ReferenceEquals(lhs, null) || ReferenceEquals(rhs, null))
            {
                return false;
            }
            if (lhs.bytes.Length != rhs.bytes.Length)
            {
                return false;
            }
            for (int i = 0; i < lhs.Length; i++)
            {
                if (rhs.bytes[i] != lhs.bytes[i])
                {
                    return false;
                }
            }
            return true;
        }

        public static bool operator !=(ByteString lhs, ByteString rhs)
        {
            return !(lhs == rhs);
        }

        public override bool Equals(object obj)
        {
            return this == (obj as ByteString);
        }

        public bool Equals(ByteString other)
        {
            return this == other;
        }

        public override int GetHashCode()
        {
            int ret = 23;
            foreach (byte b in bytes)
            {
                ret = (ret << 8) | b;
            }
            return ret;
        }

        /// <summary>
        /// These are bridges to Google.Protobuf that the runtime's class lacks. UnsafeWrap shares
        /// this array rather than copying it, while FromProtobuf copies the bytes and turns a
        /// length of 0 into Empty.
        /// </summary>
        internal Google.Protobuf.ByteString ToProtobuf()
        {
            return Google.Protobuf.UnsafeByteOperations.UnsafeWrap(bytes);
        }

        internal static ByteString FromProtobuf(Google.Protobuf.ByteString value)
        {
            return value.Length == 0 ? Empty : new ByteString(value.ToByteArray());
        }
    }
}
