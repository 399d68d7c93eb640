// Stand-in for Google.ProtocolBuffers.Descriptors.MessageDescriptor of the protobuf-csharp-port runtime: the
// schema of one message type (its name, fields, nested types and enums).
using System.Collections.Generic;
using gpr = global::Google.Protobuf.Reflection;

namespace Google.ProtocolBuffers.Descriptors
{
    public sealed class MessageDescriptor
    {
        private readonly gpr::DescriptorProto proto;
        private readonly FileDescriptor file;
        private readonly MessageDescriptor containingType;
        private readonly int index;
        private readonly string fullName;
        private readonly IList<FieldDescriptor> fields;
        private readonly IList<MessageDescriptor> nestedTypes;
        private readonly IList<EnumDescriptor> enumTypes;

        internal MessageDescriptor(gpr::DescriptorProto proto, FileDescriptor file, MessageDescriptor containingType, int index)
        {
            this.proto = proto;
            this.file = file;
            this.containingType = containingType;
            this.index = index;
            string prefix = containingType != null ? containingType.FullName : file.Package;
            fullName = string.IsNullOrEmpty(prefix) ? proto.Name : prefix + "." + proto.Name;
            List<FieldDescriptor> fieldList = new List<FieldDescriptor>();
            for (int i = 0; i < proto.Field.Count; i++)
            {
                fieldList.Add(new FieldDescriptor(proto.Field[i], this, i));
            }
            fields = fieldList.AsReadOnly();
            List<MessageDescriptor> nested = new List<MessageDescriptor>();
            for (int i = 0; i < proto.NestedType.Count; i++)
            {
                nested.Add(new MessageDescriptor(proto.NestedType[i], file, this, i));
            }
            nestedTypes = nested.AsReadOnly();
            List<EnumDescriptor> enums = new List<EnumDescriptor>();
            for (int i = 0; i < proto.EnumType.Count; i++)
            {
                enums.Add(new EnumDescriptor(proto.EnumType[i], file, this, i));
            }
            enumTypes = enums.AsReadOnly();
        }

        public string Name
        {
            get { return proto.Name; }
        }

        public string FullName
        {
            get { return fullName; }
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

        public IList<FieldDescriptor> Fields
        {
            get { return fields; }
        }

        public IList<MessageDescriptor> NestedTypes
        {
            get { return nestedTypes; }
        }

        public IList<EnumDescriptor> EnumTypes
        {
            get { return enumTypes; }
        }

        public FieldDescriptor FindFieldByNumber(int number)
        {
            foreach (FieldDescriptor field in fields)
            {
                if (field.FieldNumber == number)
                {
                    return field;
                }
            }
            return null;
        }

        public FieldDescriptor FindFieldByName(string name)
        {
            foreach (FieldDescriptor field in fields)
            {
                if (field.Name == name)
                {
                    return field;
                }
            }
            return null;
        }

        public override string ToString()
        {
            return FullName;
        }
    }
}
