/*
 * Builds, once, the protobuf file descriptor for three messages: ProtocLastRecDf,
 * ProtocLastRecDfResp and TZwjLastDfTime. It exposes that descriptor with a message descriptor and
 * a reflection accessor table per message. The static constructor decodes the embedded bytes, and
 * the library links them with no dependencies. The library then calls the assigner, which fills
 * every static field in file order. Because everything happens inside the static constructor,
 * readers see either all fields set or a TypeInitializationException.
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
  public static class ProtocLastRecDf {
    #region Extension registration
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Static variables
    internal static pbd::MessageDescriptor internal__static_BTSCS_ProtocLastRecDf__Descriptor;
    /// <summary>
    /// Uses global::BTSCS because, inside this class, the bare name ProtocLastRecDf refers to the
    /// class itself.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocLastRecDf, global::BTSCS.ProtocLastRecDf.Builder> internal__static_BTSCS_ProtocLastRecDf__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_ProtocLastRecDfResp__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<ProtocLastRecDfResp, ProtocLastRecDfResp.Builder> internal__static_BTSCS_ProtocLastRecDfResp__FieldAccessorTable;
    /// <summary>
    /// Set from index 2, so TZwjLastDfTime is the last message in the serialized descriptor.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_BTSCS_TZwjLastDfTime__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<TZwjLastDfTime, TZwjLastDfTime.Builder> internal__static_BTSCS_TZwjLastDfTime__FieldAccessorTable;
    #endregion
    #region Descriptor
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static pbd::FileDescriptor descriptor;

    /// <summary>
    /// Runs once on first access; any exception thrown here makes the type unusable for the rest of
    /// the process.
    /// </summary>
    static ProtocLastRecDf() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          "ChVQcm90b2NMYXN0UmVjRGYucHJvdG8SBUJUU0NTIoEBCg9Qcm90b2NMYXN0" +
          "UmVjRGYSDwoHRGV2VHlwZRgBIAIoBRINCgVEZXZJRBgCIAIoBRIRCgZVbml0" +
          "SUQYAyABKAU6ATASIwoERGV2cxgEIAMoCzIVLkJUU0NTLlRad2pMYXN0RGZU" +
          "aW1lIhYKBkNsc0NtZBIMCgdDTFNfQ01EEOoBIpYBChNQcm90b2NMYXN0UmVj" +
          "RGZSZXNwEg8KB0RldlR5cGUYASACKAUSDQoFRGV2SUQYAiACKAUSEQoGVW5p" +
          "dElEGAMgASgFOgEwEg4KBlJlc3VsdBgEIAIoBRIjCgREZXZzGAUgAygLMhUu" +
          "QlRTQ1MuVFp3akxhc3REZlRpbWUiFwoGQ2xzQ21kEg0KB0NMU19DTUQQ6oEC" +
          "Ij4KDlRad2pMYXN0RGZUaW1lEg8KB0RldlR5cGUYASACKAUSDQoFRGV2SUQY" +
          "AiACKAUSDAoEVGltZRgDIAIoBQ==");
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        // Set before reading MessageTypes, because the Descriptor property only returns this
        // field.
        descriptor = root;
        // Indexes 0, 1 and 2 must match the order of messages in the bytes, whatever references
        // exist between the messages.
        internal__static_BTSCS_ProtocLastRecDf__Descriptor = Descriptor.MessageTypes[0];
        // Four names matched by position to the fields; Devs binds to the fourth field.
        internal__static_BTSCS_ProtocLastRecDf__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocLastRecDf, global::BTSCS.ProtocLastRecDf.Builder>(internal__static_BTSCS_ProtocLastRecDf__Descriptor,
                new string[] { "DevType", "DevID", "UnitID", "Devs", });
        internal__static_BTSCS_ProtocLastRecDfResp__Descriptor = Descriptor.MessageTypes[1];
        // Five names: Result takes the fourth position, so Devs moves to fifth here, unlike in the
        // table above.
        internal__static_BTSCS_ProtocLastRecDfResp__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<ProtocLastRecDfResp, ProtocLastRecDfResp.Builder>(internal__static_BTSCS_ProtocLastRecDfResp__Descriptor,
                new string[] { "DevType", "DevID", "UnitID", "Result", "Devs", });
        internal__static_BTSCS_TZwjLastDfTime__Descriptor = Descriptor.MessageTypes[2];
        // Three names, DevType, DevID and Time, bound to the three fields in order. Each must
        // exist as a property on the message and builder.
        internal__static_BTSCS_TZwjLastDfTime__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<TZwjLastDfTime, TZwjLastDfTime.Builder>(internal__static_BTSCS_TZwjLastDfTime__Descriptor,
                new string[] { "DevType", "DevID", "Time", });
        // Null means no extension registry is returned.
        return null;
      };
      // The empty dependency array means this descriptor is built without initializing any other
      // descriptor class.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          }, assigner);
    }
    #endregion
  }
  #endregion
}

#endregion
