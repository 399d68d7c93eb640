// Stand-in for Google.ProtocolBuffers.UnknownFieldSet of the protobuf-csharp-port runtime: the fields a parse
// met that the message's schema does not declare, kept so that writing the message back loses nothing.
using System.Collections.Generic;

namespace Google.ProtocolBuffers
{
    public sealed class UnknownFieldSet
    {
        private static readonly UnknownFieldSet defaultInstance = new UnknownFieldSet(new SortedDictionary<int, List<Entry>>());

        private readonly SortedDictionary<int, List<Entry>> fields;

        private sealed class Entry
        {
            public WireFormat.WireType WireType;
            public ulong Value;
            public ByteString Bytes;
        }

        private UnknownFieldSet(SortedDictionary<int, List<Entry>> fields)
        {
            this.fields = fields;
        }

        public static UnknownFieldSet DefaultInstance
        {
            get { return defaultInstance; }
        }

        public int FieldCount
        {
            get { return fields.Count; }
        }

        public bool HasField(int number)
        {
            return fields.ContainsKey(number);
        }

        public static Builder CreateBuilder()
        {
            return new Builder();
        }

        public static Builder CreateBuilder(UnknownFieldSet original)
        {
            return new Builder().MergeFrom(original);
        }

        /// <summary>
        /// Writes the kept fields in ascending field number, each occurrence with its own wire type.
        /// </summary>
        public void WriteTo(ICodedOutputStream output)
        {
            foreach (KeyValuePair<int, List<Entry>> pair in fields)
            {
                foreach (Entry entry in pair.Value)
                {
                    if (entry.WireType == WireFormat.WireType.LengthDelimited)
                    {
                        output.WriteUnknownBytes(pair.Key, entry.Bytes);
                    }
                    else
                    {
                        output.WriteUnknownField(pair.Key, entry.WireType, entry.Value);
                    }
                }
            }
        }

        public int SerializedSize
        {
            get
            {
                int size = 0;
                foreach (KeyValuePair<int, List<Entry>> pair in fields)
                {
                    foreach (Entry entry in pair.Value)
                    {
                        size += CodedOutputStream.ComputeTagSize(pair.Key);
                        switch (entry.WireType)
                        {
                            case WireFormat.WireType.Varint:
                                size += CodedOutputStream.ComputeRawVarint64Size(entry.Value);
                                break;
                            case WireFormat.WireType.Fixed64:
                                size += 8;
                                break;
                            case WireFormat.WireType.Fixed32:
                                size += 4;
                                break;
                            default:
                                size += CodedOutputStream.ComputeBytesSizeNoTag(entry.Bytes);
                                break;
                        }
                    }
                }
                return size;
            }
        }

        public sealed class Builder
        {
            private SortedDictionary<int, List<Entry>> fields = new SortedDictionary<int, List<Entry>>();

            internal Builder()
            {
            }

            private void Add(int number, Entry entry)
            {
                List<Entry> list;
                if (!fields.TryGetValue(number, out list))
                {
                    list = new List<Entry>();
                    fields[number] = list;
                }
                list.Add(entry);
            }

            public Builder MergeFrom(UnknownFieldSet other)
            {
                if (other != null)
                {
                    foreach (KeyValuePair<int, List<Entry>> field in other.fields)
                    {
                        foreach (Entry entry in field.Value)
                        {
                            Add(field.Key, entry);
                        }
                    }
                }
                return this;
            }

            /// <summary>
            /// This stub accepts field number zero. The runtime's builder throws
            /// ArgumentOutOfRangeException for it, since zero is not a valid field number.
            /// </summary>
            public Builder MergeVarintField(int number, ulong value)
            {
                Add(number, new Entry { WireType = WireFormat.WireType.Varint, Value = value });
                return this;
            }

            /// <summary>
            /// Reads the value of the field whose tag was just read and keeps it. Returns false on an end-group
            /// tag, which ends the enclosing group; groups themselves are skipped.
            /// </summary>
            public bool MergeFieldFrom(uint tag, ICodedInputStream input)
            {
                int number = WireFormat.GetTagFieldNumber(tag);
                CodedInputStream coded = (CodedInputStream)input;
                switch (WireFormat.GetTagWireType(tag))
                {
                    case WireFormat.WireType.Varint:
                        Add(number, new Entry { WireType = WireFormat.WireType.Varint, Value = coded.ReadRawVarint() });
                        return true;
                    case WireFormat.WireType.Fixed64:
                        Add(number, new Entry { WireType = WireFormat.WireType.Fixed64, Value = coded.ReadRawFixed64() });
                        return true;
                    case WireFormat.WireType.Fixed32:
                        Add(number, new Entry { WireType = WireFormat.WireType.Fixed32, Value = coded.ReadRawFixed32() });
                        return true;
                    case WireFormat.WireType.LengthDelimited:
                        Add(number, new Entry { WireType = WireFormat.WireType.LengthDelimited, Bytes = coded.ReadRawBytes() });
                        return true;
                    // Here the whole group is read past and dropped, so writing the message back
                    // loses it. The runtime's builder instead reads the group into a nested
                    // UnknownFieldSet and keeps it under this number.
                    case WireFormat.WireType.StartGroup:
                        coded.SkipField();
                        return true;
                    case WireFormat.WireType.EndGroup:
                        return false;
                    default:
                        throw new InvalidProtocolBufferException("Protocol message tag had invalid wire type.");
                }
            }

            public UnknownFieldSet Build()
            {
                UnknownFieldSet result = fields.Count == 0 ? defaultInstance : new UnknownFieldSet(fields);
                fields = new SortedDictionary<int, List<Entry>>();
                return result;
            }
        }
    }
}
