/*
 * Builds the protocol buffer file descriptor for the BTSPLUS remark messages once, in a static
 * constructor. It also keeps the per-message descriptors and field accessor tables that the
 * TPacketRemarkInfo, TStartSingleChlInfo and TRespRemarkInfo types read through these internal
 * fields. The constructor decodes an embedded Base64 descriptor and passes it, along with the
 * wrappers descriptor it depends on, to the library. The library then calls back an assigner
 * delegate, which fills every static field. Because C# runs the static constructor before any
 * static member is used, callers always see these fields already set.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace BTSPLUS {
  #region Designer generated code
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class StartRemarkInfo {
    #region Static variables
    /// <summary>
    /// Set only inside the assigner delegate; holds the first message type of the built file.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TPacketRemarkInfo__Descriptor;
    /// <summary>
    /// Lets the library reach TPacketRemarkInfo properties by field, pairing each listed name with
    /// the descriptor's field at the same position.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TPacketRemarkInfo, global::BTSPLUS.TPacketRemarkInfo.Builder> internal__static_BTSPLUS_TPacketRemarkInfo__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TStartSingleChlInfo__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TStartSingleChlInfo, global::BTSPLUS.TStartSingleChlInfo.Builder> internal__static_BTSPLUS_TStartSingleChlInfo__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TRespRemarkInfo__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TRespRemarkInfo, global::BTSPLUS.TRespRemarkInfo.Builder> internal__static_BTSPLUS_TRespRemarkInfo__FieldAccessorTable;
    #endregion
    #region Extensions
    /// <summary>
    /// Empty, so nothing is added to the registry. It is still called from the assigner so this
    /// file's registration step stays in the chain.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Descriptor
    /// <summary>
    /// Returns the field that the assigner sets while the static constructor runs.
    /// </summary>
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static pbd::FileDescriptor descriptor;
    
    static StartRemarkInfo() {
      // The decoded bytes are a serialized file descriptor. They are consumed only by the library
      // call at the end of this constructor.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChVTdGFydFJlbWFya0luZm8ucHJvdG8SB0JUU1BMVVMaHmdvb2dsZS9wcm90",
            "b2J1Zi93cmFwcGVycy5wcm90byLBAwoRVFBhY2tldFJlbWFya0luZm8SEgoE",
            "R3VpZBgBIAEoDFIER3VpZBIWCgZSZW1hcmsYAyABKAlSBlJlbWFyaxIOCgJT",
            "bhgEIAEoCVICU24SFgoGVGVzdFNuGAUgASgJUgZUZXN0U24SGgoIU3RlcE5h",
            "bWUYBiABKAlSCFN0ZXBOYW1lEhoKCFRlc3ROYW1lGAcgASgJUghUZXN0TmFt",
            "ZRIYCgdDcmVhdG9yGAggASgJUgdDcmVhdG9yEiAKC0JhdHRlcnlNYXNzGAkg",
            "ASgNUgtCYXR0ZXJ5TWFzcxIcCglFc0RldlR5cGUYCiABKA1SCUVzRGV2VHlw",
            "ZRIYCgdFc0RldklEGAsgASgNUgdFc0RldklEEhgKB0VzQ2hsSUQYDCABKA1S",
            "B0VzQ2hsSUQSGgoIRVNUZXN0SUQYDSABKA1SCEVTVGVzdElEEiIKDEJhdHRl",
            "cnlNYXNzRhgOIAEoAVIMQmF0dGVyeU1hc3NGEjYKB0NobEluZm8YDyADKAsy",
            "HC5CVFNQTFVTLlRTdGFydFNpbmdsZUNobEluZm9SB0NobEluZm8SGgoIRXNV",
            "bml0SUQYECABKA1SCEVzVW5pdElEIp8BChNUU3RhcnRTaW5nbGVDaGxJbmZv",
            "EhQKBUNobElEGAEgASgNUgVDaGxJRBIWCgZSZW1hcmsYAiABKAlSBlJlbWFy",
            "axIYCgdDcmVhdG9yGAMgASgJUgdDcmVhdG9yEkAKDEJhdHRlcnlNYXNzRhgE",
            "IAEoCzIcLmdvb2dsZS5wcm90b2J1Zi5Eb3VibGVWYWx1ZVIMQmF0dGVyeU1h",
            "c3NGIiUKD1RSZXNwUmVtYXJrSW5mbxISCgRHdWlkGAEgASgMUgRHdWlkYgZw",
            "cm90bzM="));
      // Runs once the library has built the root descriptor. Every other static field is derived
      // from root, so it must be assigned first.
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        // Indexes 0, 1 and 2 must follow the order of message types inside the serialized
        // descriptor. A mismatch would bind a type to another message's fields.
        internal__static_BTSPLUS_TPacketRemarkInfo__Descriptor = Descriptor.MessageTypes[0];
        internal__static_BTSPLUS_TPacketRemarkInfo__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TPacketRemarkInfo, global::BTSPLUS.TPacketRemarkInfo.Builder>(internal__static_BTSPLUS_TPacketRemarkInfo__Descriptor,
                new string[] { "Guid", "Remark", "Sn", "TestSn", "StepName", "TestName", "Creator", "BatteryMass", "EsDevType", "EsDevID", "EsChlID", "ESTestID", "BatteryMassF", "ChlInfo", "EsUnitID", });
        internal__static_BTSPLUS_TStartSingleChlInfo__Descriptor = Descriptor.MessageTypes[1];
        internal__static_BTSPLUS_TStartSingleChlInfo__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TStartSingleChlInfo, global::BTSPLUS.TStartSingleChlInfo.Builder>(internal__static_BTSPLUS_TStartSingleChlInfo__Descriptor,
                new string[] { "ChlID", "Remark", "Creator", "BatteryMassF", });
        internal__static_BTSPLUS_TRespRemarkInfo__Descriptor = Descriptor.MessageTypes[2];
        internal__static_BTSPLUS_TRespRemarkInfo__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TRespRemarkInfo, global::BTSPLUS.TRespRemarkInfo.Builder>(internal__static_BTSPLUS_TRespRemarkInfo__Descriptor,
                new string[] { "Guid", });
        // Returned to the library so any extensions in this file or its dependency can be resolved
        // while building.
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        // Registered because this descriptor depends on the wrappers file.
        global::google.protobuf.Wrappers.RegisterAllExtensions(registry);
        return registry;
      };
      // Reading Wrappers.Descriptor first initializes that class, so the dependency exists before
      // this file is built from descriptorData.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          global::google.protobuf.Wrappers.Descriptor, 
          }, assigner);
    }
    #endregion
    
  }
  #endregion
  
}
