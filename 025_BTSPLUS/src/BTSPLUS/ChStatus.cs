/*
 * Keeps the parsed schema that declares the TChStatus enum and exposes it through the static
 * Descriptor property. The static constructor runs once, on first use of the class, and builds the
 * descriptor from embedded serialized bytes. No other schema file is needed and no extensions are
 * registered.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace BTSPLUS {

  #region Descriptor holder
  /// <summary>
  /// Static holder for the schema of ChStatus.proto, which declares the enum TChStatus (values as in TProto.cs).
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static partial class ChStatus {

    #region Extension registration
    /// <summary>
    /// Empty because the schema declares no extensions, so the registry that the assigner returns
    /// stays empty.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Static variables
    #endregion
    #region Descriptor
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static pbd::FileDescriptor descriptor;

    static ChStatus() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat("Cg5DaFN0YXR1cy5wcm90bxIHQlRTUExVUyqBAQoJVENoU3RhdHVzEgoKBmVz", 
            "SWRsZRAAEg0KCWVzVGVzdGluZxABEgoKBmVzU3RvcBACEgsKB2VzUGF1c2UQ", 
            "AxIPCgtlc1Byb3RlY3RlZBAEEg4KCmVzUmVhZHlSdW4QBRILCgdlc0xpZ2h0", 
            "EAYSEgoOZXNQYXVzZVJlc2VydmUQB2IGcHJvdG8z"));
      // The library calls this back with the built root, and storing it here is what makes
      // Descriptor non-null afterwards. The empty dependency array passed below means the schema
      // refers to no other file.
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        return registry;
      };
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          }, assigner);
    }
    #endregion

  }
  #endregion

}

#endregion Designer generated code
