// Stand-in for Google.ProtocolBuffers.ExtensionRegistry of the protobuf-csharp-port runtime. The project's
// schemas declare no extensions, so the registry only has to exist and be passed along.
namespace Google.ProtocolBuffers
{
    public sealed class ExtensionRegistry
    {
        private static readonly ExtensionRegistry empty = new ExtensionRegistry(true);

        private readonly bool readOnly;

        private ExtensionRegistry(bool readOnly)
        {
            this.readOnly = readOnly;
        }

        public static ExtensionRegistry Empty
        {
            get { return empty; }
        }

        public static ExtensionRegistry CreateInstance()
        {
            return new ExtensionRegistry(false);
        }

        public ExtensionRegistry AsReadOnly()
        {
            return readOnly ? this : new ExtensionRegistry(true);
        }
    }
}
