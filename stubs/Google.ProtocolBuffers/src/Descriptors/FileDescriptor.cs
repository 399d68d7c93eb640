// Stand-in for Google.ProtocolBuffers.Descriptors.FileDescriptor of the protobuf-csharp-port runtime: the schema
// of one .proto file, built by generated code from the serialized FileDescriptorProto it embeds. The bytes are
// decoded by the served Google.Protobuf package.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using gpr = global::Google.Protobuf.Reflection;

namespace Google.ProtocolBuffers.Descriptors
{
    public sealed class FileDescriptor
    {
        /// <summary>
        /// Called once the file is built, so that generated code can store the descriptors it reads later.
        /// </summary>
        public delegate ExtensionRegistry InternalDescriptorAssigner(FileDescriptor descriptor);

        private readonly gpr::FileDescriptorProto proto;
        private readonly IList<MessageDescriptor> messageTypes;
        private readonly IList<EnumDescriptor> enumTypes;
        private readonly IList<FileDescriptor> dependencies;

        private FileDescriptor(gpr::FileDescriptorProto proto, FileDescriptor[] dependencies)
        {
            this.proto = proto;
            this.dependencies = new ReadOnlyCollection<FileDescriptor>((FileDescriptor[])dependencies.Clone());
            List<MessageDescriptor> messages = new List<MessageDescriptor>();
            for (int i = 0; i < proto.MessageType.Count; i++)
            {
                messages.Add(new MessageDescriptor(proto.MessageType[i], this, null, i));
            }
            messageTypes = messages.AsReadOnly();
            List<EnumDescriptor> enums = new List<EnumDescriptor>();
            for (int i = 0; i < proto.EnumType.Count; i++)
            {
                enums.Add(new EnumDescriptor(proto.EnumType[i], this, null, i));
            }
            enumTypes = enums.AsReadOnly();
        }

        public string Name
        {
            get { return proto.Name; }
        }

        public string Package
        {
            get { return proto.Package; }
        }

        public IList<MessageDescriptor> MessageTypes
        {
            get { return messageTypes; }
        }

        public IList<EnumDescriptor> EnumTypes
        {
            get { return enumTypes; }
        }

        public IList<FileDescriptor> Dependencies
        {
            get { return dependencies; }
        }

        public MessageDescriptor FindTypeByName(string name)
        {
            foreach (MessageDescriptor message in messageTypes)
            {
                if (message.Name == name)
                {
                    return message;
                }
            }
            return null;
        }

        /// <summary>
        /// Builds a file from its serialized FileDescriptorProto. Each import the file names must be among
        /// the given dependencies, by file name and in the same order; then the assigner is called.
        /// </summary>
        public static FileDescriptor InternalBuildGeneratedFileFrom(byte[] descriptorData, FileDescriptor[] dependencies,
            InternalDescriptorAssigner descriptorAssigner)
        {
            gpr::FileDescriptorProto proto;
            try
            {
                proto = gpr::FileDescriptorProto.Parser.ParseFrom(descriptorData);
            }
            catch (global::Google.Protobuf.InvalidProtocolBufferException e)
            {
                throw new ArgumentException("Failed to parse protocol buffer descriptor for generated code.", e);
            }
            if (dependencies.Length != proto.Dependency.Count)
            {
                throw new DescriptorValidationException(proto.Name,
                    "Dependencies passed to FileDescriptor.BuildFrom() don't match those listed in the FileDescriptorProto.");
            }
            for (int i = 0; i < dependencies.Length; i++)
            {
                if (dependencies[i] == null || dependencies[i].Name != proto.Dependency[i])
                {
                    throw new DescriptorValidationException(proto.Name,
                        "Dependencies passed to FileDescriptor.BuildFrom() don't match those listed in the FileDescriptorProto.");
                }
            }
            FileDescriptor result = new FileDescriptor(proto, dependencies);
            if (descriptorAssigner != null)
            {
                descriptorAssigner(result);
            }
            return result;
        }

        public override string ToString()
        {
            return "FileDescriptor for " + Name;
        }
    }
}
