// Stand-in for Google.ProtocolBuffers.Descriptors.FieldDescriptor of the protobuf-csharp-port runtime: the
// schema of one field (name, number, type, label).
using gpr = global::Google.Protobuf.Reflection;

namespace Google.ProtocolBuffers.Descriptors
{
    public sealed class FieldDescriptor
    {
        private readonly gpr::FieldDescriptorProto proto;
        private readonly MessageDescriptor containingType;
        private readonly int index;

        internal FieldDescriptor(gpr::FieldDescriptorProto proto, MessageDescriptor containingType, int index)
        {
            this.proto = proto;
            this.containingType = containingType;
            this.index = index;
        }

        public string Name
        {
            get { return proto.Name; }
        }

        public string FullName
        {
            // For an extension, this joins the name to the message the extension extends. The
            // port's FieldDescriptor names an extension under the scope that declares it.
            get { return containingType.FullName + "." + proto.Name; }
        }

        public int FieldNumber
        {
            get { return proto.Number; }
        }

        public int Index
        {
            get { return index; }
        }

        public MessageDescriptor ContainingType
        {
            get { return containingType; }
        }

        public bool IsRepeated
        {
            get { return proto.Label == gpr::FieldDescriptorProto.Types.Label.Repeated; }
        }

        public bool IsRequired
        {
            get { return proto.Label == gpr::FieldDescriptorProto.Types.Label.Required; }
        }

        public bool IsPacked
        {
            get { return proto.Options != null && proto.Options.Packed; }
        }

        public FieldType FieldType
        {
            get { return (FieldType)(int)proto.Type; }
        }

        /// <summary>
        /// The full name of the message or enum type of the field, for message and enum fields.
        /// </summary>
        public string TypeName
        {
            get { return proto.TypeName.TrimStart('.'); }
        }

        public override string ToString()
        {
            return FullName;
        }
    }
}
