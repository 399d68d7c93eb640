/*
 * Keeps the descriptor for the step-type schema, built once per process from serialized descriptor
 * bytes held in the class, and returns it through Descriptor. The static constructor decodes the
 * Base64 text and passes the bytes to the protocol-buffer library with no dependencies. The
 * library then calls back with the finished root descriptor. That root is stored before an
 * extension registry is made, and none is filled here.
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
  /// Static holder for the schema of StepType.proto, which declares the enum TStepType (values as in ManageProtocol.cs).
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static partial class StepType {

    #region Extension registration
    /// <summary>
    /// The body is empty because this schema declares no extensions, so the registry passed in is
    /// left unchanged.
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
    /// <summary>
    /// Assigned only inside the assigner callback while the static constructor runs, so any read of
    /// Descriptor after type initialization sees the built value.
    /// </summary>
    private static pbd::FileDescriptor descriptor;

    static StepType() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat("Cg5TdGVwVHlwZS5wcm90bxIHQlRTUExVUyrOAgoJVFN0ZXBUeXBlEg4KCnN0", 
            "Tm9uZVN0ZXAQABIJCgVzdENDQxABEgkKBXN0Q0NEEAISCQoFc3RDVkMQAxIK", 
            "CgZzdFJFU1QQBBILCgdzdENZQ0xFEAUSCQoFc3RFTkQQBhILCgdzdENDQ1ZD", 
            "EAcSCQoFc3RDUEQQCBIJCgVzdENQQxAJEgkKBXN0Q1JEEAoSCwoHc3RQQVVT", 
            "RRANEgsKB3N0UFVMU0UQEBIJCgVzdFNpbRAREgwKCHN0UENDQ1ZDEBISCQoF", 
            "c3RDVkQQExILCgdzdENDQ1ZEEBQSCgoGc3RDdHJsEBUSCQoFc3RPQ1YQFhIN", 
            "CglzdFN1YlN0ZXAQFxIMCghzdEZvbGxvdxAYEgsKB3N0U2xvcGUQGRILCgdz", 
            "dENQQ1ZEEBoSCwoHc3RDUENWQxAbEgsKB3N0Q1JDVkQQHBILCgdzdENSQ1ZD", 
            "EB1iBnByb3RvMw=="));
      // The library calls this with the built descriptor. The descriptor is stored first, so it is
      // set before the registry this callback returns is handed back to the library.
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        return registry;
      };
      // The empty array says the schema imports no other descriptor files, so nothing else has to
      // be built first.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          }, assigner);
    }
    #endregion

  }
  #endregion

}

#endregion Designer generated code
