/*
 * Builds, once, the protobuf file descriptor for four messages: ThermostatMap, OtherDevMap,
 * ProtocGetTempMap and ProtocGetTempMapResp. It publishes that descriptor along with one message
 * descriptor and one reflection accessor table for each message. The static constructor decodes
 * the embedded serialized descriptor and hands it to the protobuf library. The library then calls
 * back into an assigner delegate, which fills every static field in place. Touching any static
 * member runs the constructor first, so callers never observe these fields half built. The
 * disabled warnings cover missing XML doc comments, use of obsolete members and redundant CLS
 * compliance attributes.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace BTSCS.Proto {
  #region Messages

  /// <summary>
  /// Makes the debugger step over this class rather than stopping inside it.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class ProtocGetTempMap {
    #region Extension registration
    /// <summary>
    /// Registers nothing: the body is empty, so a registry passed in comes back unchanged.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Static variables
    /// <summary>
    /// Set from MessageTypes[0] by the assigner; its accessor table below binds the names
    /// ThermostatID, FloorID, UnitID and ChlID.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_BTSCS_ThermostatMap__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<ThermostatMap, ThermostatMap.Builder> internal__static_BTSCS_ThermostatMap__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_OtherDevMap__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<OtherDevMap, OtherDevMap.Builder> internal__static_BTSCS_OtherDevMap__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_ProtocGetTempMap__Descriptor;
    /// <summary>
    /// The message type is written as global::BTSCS.ProtocGetTempMap because the bare name, inside
    /// this class, would bind to this static class itself instead of the message in namespace
    /// BTSCS.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocGetTempMap, global::BTSCS.ProtocGetTempMap.Builder> internal__static_BTSCS_ProtocGetTempMap__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_ProtocGetTempMapResp__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<ProtocGetTempMapResp, ProtocGetTempMapResp.Builder> internal__static_BTSCS_ProtocGetTempMapResp__FieldAccessorTable;
    #endregion
    #region Descriptor
    public static pbd::FileDescriptor Descriptor {
      // Reading this property triggers the static constructor on first use, so it returns the
      // built descriptor rather than null.
      get { return descriptor; }
    }
    private static pbd::FileDescriptor descriptor;

    /// <summary>
    /// Runs once, on first access to any static member. Malformed Base64 makes FromBase64String
    /// throw FormatException, which surfaces as TypeInitializationException and leaves the class
    /// unusable for the rest of the process.
    /// </summary>
    static ProtocGetTempMap() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          "ChZQcm90b2NHZXRUZW1wTWFwLnByb3RvEgVCVFNDUyJVCg1UaGVybW9zdGF0" +
          "TWFwEhQKDFRoZXJtb3N0YXRJRBgBIAIoBRIPCgdGbG9vcklEGAIgAigFEg4K" +
          "BlVuaXRJRBgDIAIoBRINCgVDaGxJRBgEIAIoBSJrCgtPdGhlckRldk1hcBIU" +
          "CgxUaGVybW9zdGF0SUQYASACKAUSDwoHRmxvb3JJRBgCIAIoBRIOCgZVbml0" +
          "SUQYAyACKAUSDQoFQ2hsSUQYBCACKAUSFgoOVGhlcm1vc3RhdFR5cGUYBSAC" +
          "KAUiXQoQUHJvdG9jR2V0VGVtcE1hcBIPCgdEZXZUeXBlGAEgAigFEg0KBURl" +
          "dklEGAIgAigFEhEKBlVuaXRJRBgDIAEoBToBMCIWCgZDbHNDbWQSDAoHQ0xT" +
          "X0NNRBDaASLAAQoUUHJvdG9jR2V0VGVtcE1hcFJlc3ASDwoHRGV2VHlwZRgB" +
          "IAIoBRINCgVEZXZJRBgCIAIoBRIRCgZVbml0SUQYAyABKAU6ATASDgoGUmVz" +
          "dWx0GAQgAigFEiUKB0NobE1hcHMYBSADKAsyFC5CVFNDUy5UaGVybW9zdGF0" +
          "TWFwEiUKCU90aGVyTWFwcxgGIAMoCzISLkJUU0NTLk90aGVyRGV2TWFwIhcK" +
          "BkNsc0NtZBINCgdDTFNfQ01EENqBAg==");
      // The library invokes this delegate with the finished FileDescriptor once it has parsed the
      // bytes.
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        // Must come first: the following lines reach MessageTypes through the Descriptor property,
        // which only returns this field and would yield null without this assignment.
        descriptor = root;
        // Indexes 0 to 3 follow the order of the messages inside the serialized descriptor;
        // changing one without the other would pair a descriptor with the wrong message class.
        internal__static_BTSCS_ThermostatMap__Descriptor = Descriptor.MessageTypes[0];
        // Names are matched to fields by position, so ThermostatID pairs with the first field and
        // ChlID with the fourth. Each name must also exist as a property on the message and
        // builder, because the table looks accessors up by that name.
        internal__static_BTSCS_ThermostatMap__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<ThermostatMap, ThermostatMap.Builder>(internal__static_BTSCS_ThermostatMap__Descriptor,
                new string[] { "ThermostatID", "FloorID", "UnitID", "ChlID", });
        internal__static_BTSCS_OtherDevMap__Descriptor = Descriptor.MessageTypes[1];
        internal__static_BTSCS_OtherDevMap__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<OtherDevMap, OtherDevMap.Builder>(internal__static_BTSCS_OtherDevMap__Descriptor,
                new string[] { "ThermostatID", "FloorID", "UnitID", "ChlID", "ThermostatType", });
        internal__static_BTSCS_ProtocGetTempMap__Descriptor = Descriptor.MessageTypes[2];
        internal__static_BTSCS_ProtocGetTempMap__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocGetTempMap, global::BTSCS.ProtocGetTempMap.Builder>(internal__static_BTSCS_ProtocGetTempMap__Descriptor,
                new string[] { "DevType", "DevID", "UnitID", });
        internal__static_BTSCS_ProtocGetTempMapResp__Descriptor = Descriptor.MessageTypes[3];
        // Same positional rule with six names, so ChlMaps and OtherMaps bind to the fifth and
        // sixth fields.
        internal__static_BTSCS_ProtocGetTempMapResp__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<ProtocGetTempMapResp, ProtocGetTempMapResp.Builder>(internal__static_BTSCS_ProtocGetTempMapResp__Descriptor,
                new string[] { "DevType", "DevID", "UnitID", "Result", "ChlMaps", "OtherMaps", });
        // Null means no extension registry is handed back for this file.
        return null;
      };
      // No other file descriptors are passed as dependencies, so building this one initializes no
      // other descriptor class.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          }, assigner);
    }
    #endregion
  }
  #endregion
}

#endregion
