/*
 * Builds, once, the protobuf file descriptor for ProtocModify83 and ProtocModify83Resp. It exposes
 * that descriptor with one message descriptor and one reflection accessor table per message.
 * Building it depends on the UnitChlInfo descriptor in namespace Proto, which is read as a
 * dependency and initialized before this file is linked. The assigner callback then fills the
 * static fields in index order.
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
  public static class ProtocModify83 {
    #region Extension registration
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Static variables
    internal static pbd::MessageDescriptor internal__static_BTSCS_ProtocModify83__Descriptor;
    /// <summary>
    /// global::BTSCS is needed because the bare ProtocModify83 would bind to this static class.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocModify83, global::BTSCS.ProtocModify83.Builder> internal__static_BTSCS_ProtocModify83__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_ProtocModify83Resp__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<ProtocModify83Resp, ProtocModify83Resp.Builder> internal__static_BTSCS_ProtocModify83Resp__FieldAccessorTable;
    #endregion
    #region Descriptor
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static pbd::FileDescriptor descriptor;

    /// <summary>
    /// Runs once on first use; any failure here becomes TypeInitializationException and the class
    /// stays unusable.
    /// </summary>
    static ProtocModify83() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          "ChRQcm90b2NNb2RpZnk4My5wcm90bxIFQlRTQ1MaEVVuaXRDaGxJbmZvLnBy" +
          "b3RvItoBCg5Qcm90b2NNb2RpZnk4MxIPCgdEZXZUeXBlGAEgAigFEg0KBURl" +
          "dklEGAIgAigFEhEKBlVuaXRJRBgDIAEoBToBMBINCgVDaGxJRBgEIAIoBRIM" +
          "CgRHdWlkGAUgAigMEg4KBlN0ZXBJRBgGIAIoBRITCgtCYXR0ZXJ5TWFzcxgH" +
          "IAIoARIPCgdDcmVhdG9yGAggAigJEgoKAlNuGAkgAigJEg4KBlJlbWFyaxgK" +
          "IAIoCRIOCgZUZXN0U24YCyACKAkiFgoGQ2xzQ21kEgwKB0NMU19DTUQQ7QEi" +
          "rAEKElByb3RvY01vZGlmeTgzUmVzcBIPCgdEZXZUeXBlGAEgAigFEg0KBURl" +
          "dklEGAIgAigFEhEKBlVuaXRJRBgDIAEoBToBMBIOCgZSZXN1bHQYBCACKAUS" +
          "DQoFQ2hsSUQYBSACKAUSDAoER3VpZBgGIAIoDBIOCgZTdGVwSUQYByACKAUS" +
          "DQoFU2VxSUQYCCACKA0iFwoGQ2xzQ21kEg0KB0NMU19DTUQQ7YEC");
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        // Set first, so the Descriptor reads that follow see the built file instead of null.
        descriptor = root;
        internal__static_BTSCS_ProtocModify83__Descriptor = Descriptor.MessageTypes[0];
        // Eleven names bound by position, DevType first and TestSn last. Inserting a field means
        // inserting its name at the matching position.
        internal__static_BTSCS_ProtocModify83__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocModify83, global::BTSCS.ProtocModify83.Builder>(internal__static_BTSCS_ProtocModify83__Descriptor,
                new string[] { "DevType", "DevID", "UnitID", "ChlID", "Guid", "StepID", "BatteryMass", "Creator", "Sn", "Remark", "TestSn", });
        internal__static_BTSCS_ProtocModify83Resp__Descriptor = Descriptor.MessageTypes[1];
        // Eight names; SeqID appears only in this table, as the eighth entry.
        internal__static_BTSCS_ProtocModify83Resp__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<ProtocModify83Resp, ProtocModify83Resp.Builder>(internal__static_BTSCS_ProtocModify83Resp__Descriptor,
                new string[] { "DevType", "DevID", "UnitID", "Result", "ChlID", "Guid", "StepID", "SeqID", });
        // Null means no extension registry is returned.
        return null;
      };
      // global::Proto is required because, inside namespace BTSCS.Proto, a bare Proto would
      // resolve to BTSCS.Proto. Reading UnitChlInfo.Descriptor runs that class's static
      // constructor first, so the dependency is ready when the library links this file.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
            global::Proto.UnitChlInfo.Descriptor, 
          }, assigner);
    }
    #endregion
  }
  #endregion
}

#endregion
