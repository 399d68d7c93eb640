/*
 * Builds, once, the protobuf file descriptor for ProtocJump83 and ProtocJump83Resp in its static
 * constructor. An assigner callback stores the descriptor, then one message descriptor and one
 * reflection accessor table per message, before any caller can read Descriptor.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace BTSCS.Proto {
  #region Messages

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class ProtocJump83 {
    #region Extension registration
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Static variables
    internal static pbd::MessageDescriptor internal__static_BTSCS_ProtocJump83__Descriptor;
    /// <summary>
    /// global::BTSCS is required because the bare name ProtocJump83 here would bind to this static
    /// class.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocJump83, global::BTSCS.ProtocJump83.Builder> internal__static_BTSCS_ProtocJump83__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_ProtocJump83Resp__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<ProtocJump83Resp, ProtocJump83Resp.Builder> internal__static_BTSCS_ProtocJump83Resp__FieldAccessorTable;
    #endregion
    #region Descriptor
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static pbd::FileDescriptor descriptor;

    /// <summary>
    /// Executes once; malformed Base64 or a descriptor the library rejects becomes
    /// TypeInitializationException on every later use of the class.
    /// </summary>
    static ProtocJump83() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          "ChJQcm90b2NKdW1wODMucHJvdG8SBUJUU0NTInoKDFByb3RvY0p1bXA4MxIP" +
          "CgdEZXZUeXBlGAEgAigFEg0KBURldklEGAIgAigFEhEKBlVuaXRJRBgDIAEo" +
          "BToBMBIPCgdDaGFubmVsGAQgAigDEg4KBlN0ZXBJRBgFIAIoBSIWCgZDbHND" +
          "bWQSDAoHQ0xTX0NNRBDsASJ/ChBQcm90b2NKdW1wODNSZXNwEg8KB0RldlR5" +
          "cGUYASACKAUSDQoFRGV2SUQYAiACKAUSEQoGVW5pdElEGAMgASgFOgEwEg4K" +
          "BlJlc3VsdBgEIAIoBRIPCgdDaGFubmVsGAUgAigDIhcKBkNsc0NtZBINCgdD" +
          "TFNfQ01EEOyBAg==");
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        // Comes first so that the Descriptor property, read on the next line, already returns the
        // built file.
        descriptor = root;
        // Index 0 must be the first message encoded in the bytes; indexes here and message order
        // there have to agree.
        internal__static_BTSCS_ProtocJump83__Descriptor = Descriptor.MessageTypes[0];
        // Five names bound by position: DevType first, StepID fifth. Each must also name a
        // property on the message and its builder.
        internal__static_BTSCS_ProtocJump83__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocJump83, global::BTSCS.ProtocJump83.Builder>(internal__static_BTSCS_ProtocJump83__Descriptor,
                new string[] { "DevType", "DevID", "UnitID", "Channel", "StepID", });
        internal__static_BTSCS_ProtocJump83Resp__Descriptor = Descriptor.MessageTypes[1];
        // The response table swaps StepID for Result and puts Channel in fifth place, so the two
        // tables are not interchangeable.
        internal__static_BTSCS_ProtocJump83Resp__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<ProtocJump83Resp, ProtocJump83Resp.Builder>(internal__static_BTSCS_ProtocJump83Resp__Descriptor,
                new string[] { "DevType", "DevID", "UnitID", "Result", "Channel", });
        // Null: no extension registry for this file.
        return null;
      };
      // Built without dependencies, so no other descriptor class is initialized here.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          }, assigner);
    }
    #endregion
  }
  #endregion
}

#endregion
