// Stand-in for Google.ProtocolBuffers.Descriptors.EnumDescriptor of the protobuf-csharp-port runtime: the schema
// of one enum type (its name and values).
using System.Collections.Generic;
using gpr = global::Google.Protobuf.Reflection;

namespace Google.ProtocolBuffers.Descriptors
{
    public sealed class EnumDescriptor
    {
        private readonly gpr::EnumDescriptorProto proto;
        private readonly FileDescriptor file;
        private readonly MessageDescriptor containingType;
        private readonly int index;

        internal EnumDescriptor(gpr::EnumDescriptorProto proto, FileDescriptor file, MessageDescriptor containingType, int index)
        {
            this.proto = proto;
            this.file = file;
            this.containingType = containingType;
            this.index = index;
        }

        public string Name
        {
            get { return proto.Name; }
        }

        public int Index
        {
            get { return index; }
        }

        public FileDescriptor File
        {
            get { return file; }
        }

        public MessageDescriptor ContainingType
        {
            get { return containingType; }
        }

        /// <summary>
        /// The value names by number, in declaration order.
        /// </summary>
        public IList<KeyValuePair<string, int>> Values
        {
            // Each get builds a new list of name and number pairs from the proto. The port's
            // EnumDescriptor gives a fixed list of EnumValueDescriptor objects instead.
            get
            {
                List<KeyValuePair<string, int>> values = new List<KeyValuePair<string, int>>();
                foreach (gpr::EnumValueDescriptorProto value in proto.Value)
                {
                    values.Add(new KeyValuePair<string, int>(value.Name, value.Number));
                }
                return values;
            }
        }
    }
}
