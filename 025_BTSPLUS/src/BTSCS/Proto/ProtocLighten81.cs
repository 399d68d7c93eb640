/*
 * Builds, once, the protobuf file descriptor for four messages: LightenUnitChl, ErrLightenUnitChl,
 * ProtocLighten81 and ProtocLighten81Resp. It publishes that descriptor with one message
 * descriptor and one reflection accessor table per message. The static constructor decodes the
 * embedded bytes and hands them to the library with no dependencies. The assigner callback then
 * fills the static fields in index order. Message classes read these static fields when they need
 * descriptors or accessor tables, so this class must initialize successfully before reflection
 * over those messages works.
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
  public static class ProtocLighten81 {
    #region Extension registration
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Static variables
    /// <summary>
    /// Descriptor for LightenUnitChl at index 0; its table binds UnitID, ChlID and Lighten.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_BTSCS_LightenUnitChl__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<LightenUnitChl, LightenUnitChl.Builder> internal__static_BTSCS_LightenUnitChl__FieldAccessorTable;
    /// <summary>
    /// Descriptor for ErrLightenUnitChl at index 1; its table binds only ErrorUnitID and
    /// ErrorChannelID.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_BTSCS_ErrLightenUnitChl__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<ErrLightenUnitChl, ErrLightenUnitChl.Builder> internal__static_BTSCS_ErrLightenUnitChl__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_ProtocLighten81__Descriptor;
    /// <summary>
    /// Qualified with global::BTSCS since the unqualified name would mean this static class.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocLighten81, global::BTSCS.ProtocLighten81.Builder> internal__static_BTSCS_ProtocLighten81__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_ProtocLighten81Resp__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<ProtocLighten81Resp, ProtocLighten81Resp.Builder> internal__static_BTSCS_ProtocLighten81Resp__FieldAccessorTable;
    #endregion
    #region Descriptor
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static pbd::FileDescriptor descriptor;

    /// <summary>
    /// Runs once. A FormatException from FromBase64String, or a library error while building, is
    /// rethrown as TypeInitializationException on each later access.
    /// </summary>
    static ProtocLighten81() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          "ChVQcm90b2NMaWdodGVuODEucHJvdG8SBUJUU0NTIkAKDkxpZ2h0ZW5Vbml0" +
          "Q2hsEg4KBlVuaXRJRBgBIAIoBRINCgVDaGxJRBgCIAIoBBIPCgdMaWdodGVu" +
          "GAMgAigEIkAKEUVyckxpZ2h0ZW5Vbml0Q2hsEhMKC0Vycm9yVW5pdElEGAEg" +
          "AigFEhYKDkVycm9yQ2hhbm5lbElEGAIgAigDIogBCg9Qcm90b2NMaWdodGVu" +
          "ODESDwoHRGV2VHlwZRgBIAIoBRINCgVEZXZJRBgCIAIoBRIRCgZVbml0SUQY" +
          "AyABKAU6ATASKgoLTGlnaHRlbkluZm8YBCADKAsyFS5CVFNDUy5MaWdodGVu" +
          "VW5pdENobCIWCgZDbHNDbWQSDAoHQ0xTX0NNRBDHASK9AQoTUHJvdG9jTGln" +
          "aHRlbjgxUmVzcBIPCgdEZXZUeXBlGAEgAigFEg0KBURldklEGAIgAigFEhEK" +
          "BlVuaXRJRBgDIAEoBToBMBIOCgZSZXN1bHQYBCACKAUSFgoORXJyb3JVbml0" +
          "Q291bnQYBSACKAUSMgoQRXJyb3JMaWdodGVuSW5mbxgGIAMoCzIYLkJUU0NT" +
          "LkVyckxpZ2h0ZW5Vbml0Q2hsIhcKBkNsc0NtZBINCgdDTFNfQ01EEMeBAg==");
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        // Has to precede the MessageTypes reads below, which go through the Descriptor property
        // and so through this field.
        descriptor = root;
        // Indexes 0 to 3 mirror message order in the serialized bytes; changing that order means
        // updating every index here.
        internal__static_BTSCS_LightenUnitChl__Descriptor = Descriptor.MessageTypes[0];
        internal__static_BTSCS_LightenUnitChl__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<LightenUnitChl, LightenUnitChl.Builder>(internal__static_BTSCS_LightenUnitChl__Descriptor,
                new string[] { "UnitID", "ChlID", "Lighten", });
        internal__static_BTSCS_ErrLightenUnitChl__Descriptor = Descriptor.MessageTypes[1];
        internal__static_BTSCS_ErrLightenUnitChl__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<ErrLightenUnitChl, ErrLightenUnitChl.Builder>(internal__static_BTSCS_ErrLightenUnitChl__Descriptor,
                new string[] { "ErrorUnitID", "ErrorChannelID", });
        internal__static_BTSCS_ProtocLighten81__Descriptor = Descriptor.MessageTypes[2];
        internal__static_BTSCS_ProtocLighten81__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocLighten81, global::BTSCS.ProtocLighten81.Builder>(internal__static_BTSCS_ProtocLighten81__Descriptor,
                new string[] { "DevType", "DevID", "UnitID", "LightenInfo", });
        internal__static_BTSCS_ProtocLighten81Resp__Descriptor = Descriptor.MessageTypes[3];
        internal__static_BTSCS_ProtocLighten81Resp__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<ProtocLighten81Resp, ProtocLighten81Resp.Builder>(internal__static_BTSCS_ProtocLighten81Resp__Descriptor,
                new string[] { "DevType", "DevID", "UnitID", "Result", "ErrorUnitCount", "ErrorLightenInfo", });
        // Null: no extension registry for this file.
        return null;
      };
      // No dependencies are given, so initializing this class pulls in no other descriptor class.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          }, assigner);
    }
    #endregion
  }
  #endregion
}

#endregion
