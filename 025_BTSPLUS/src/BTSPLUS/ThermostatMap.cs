/*
 * Builds the protocol buffer file descriptor for the ten message types TThermostatMap through
 * TAutoPlcSourceStatus once, in a static constructor, and keeps one descriptor and one field
 * accessor table per message for the message classes to use. The constructor decodes a base64
 * serialized descriptor and passes it to the library's InternalBuildGeneratedFileFrom. That call
 * runs an assigner callback, which stores the built root and picks each message descriptor by its
 * index. All state here is static. Reading Descriptor or any of these fields first runs the
 * constructor, so callers see them filled unless construction throws.
 */
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Collections;
using Google.ProtocolBuffers.Descriptors;
using Google.ProtocolBuffers.FieldAccess;
using pb = global::Google.ProtocolBuffers;
using pbd = global::Google.ProtocolBuffers.Descriptors;

namespace BTSPLUS {
  /// <summary>Holder for reflection information generated from ThermostatMap.proto</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class ThermostatMap {
    #region Static variables
    /// <summary>
    /// Each message type has a pair of statics: its descriptor, taken by position from the file
    /// descriptor, and a FieldAccessorTable that ties that descriptor to the message class and its
    /// Builder. They are internal so those classes in this assembly can read them. They stay null
    /// until the assigner in the static constructor fills them.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TThermostatMap__Descriptor;
    /// <summary>
    /// The accessor table lets reflection-based library code get and set fields on TThermostatMap
    /// and its Builder through a field descriptor rather than a typed property.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TThermostatMap, global::BTSPLUS.TThermostatMap.Builder> internal__static_BTSPLUS_TThermostatMap__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TThermostatUnit__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TThermostatUnit, global::BTSPLUS.TThermostatUnit.Builder> internal__static_BTSPLUS_TThermostatUnit__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TExternalDev__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TExternalDev, global::BTSPLUS.TExternalDev.Builder> internal__static_BTSPLUS_TExternalDev__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TExternalDevMapInfo__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TExternalDevMapInfo, global::BTSPLUS.TExternalDevMapInfo.Builder> internal__static_BTSPLUS_TExternalDevMapInfo__FieldAccessorTable;
    /// <summary>
    /// The pairs follow the same order as the MessageTypes indexes used in the assigner, where
    /// TExternalDevPlcInfo is index 4. Keeping that order in both places helps a reader check each
    /// binding.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TExternalDevPlcInfo__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TExternalDevPlcInfo, global::BTSPLUS.TExternalDevPlcInfo.Builder> internal__static_BTSPLUS_TExternalDevPlcInfo__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TUploadExtDevConfigInfo__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TUploadExtDevConfigInfo, global::BTSPLUS.TUploadExtDevConfigInfo.Builder> internal__static_BTSPLUS_TUploadExtDevConfigInfo__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TAutoPlcMapInfo__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TAutoPlcMapInfo, global::BTSPLUS.TAutoPlcMapInfo.Builder> internal__static_BTSPLUS_TAutoPlcMapInfo__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TAutoPlcMapStatus__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TAutoPlcMapStatus, global::BTSPLUS.TAutoPlcMapStatus.Builder> internal__static_BTSPLUS_TAutoPlcMapStatus__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TAutoPlcSourceInfo__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TAutoPlcSourceInfo, global::BTSPLUS.TAutoPlcSourceInfo.Builder> internal__static_BTSPLUS_TAutoPlcSourceInfo__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TAutoPlcSourceStatus__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TAutoPlcSourceStatus, global::BTSPLUS.TAutoPlcSourceStatus.Builder> internal__static_BTSPLUS_TAutoPlcSourceStatus__FieldAccessorTable;
    #endregion
    #region Descriptor
    /// <summary>
    /// Root descriptor of the whole file. It is assigned only inside the assigner and is exposed
    /// read-only through Descriptor.
    /// </summary>
    private static pbd::FileDescriptor descriptor;
    
    /// <summary>
    /// The body is empty, so the registry passed in comes back with no extensions added, including
    /// the one the constructor creates.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    /// <summary>
    /// Any read of this property first runs the static constructor if it has not yet run, so
    /// outside callers get the built descriptor rather than null.
    /// </summary>
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    #endregion
    #region Static constructor
    /// <summary>
    /// The runtime runs this once per application domain, before the first use of any static
    /// member. If a step throws, type initialization fails with TypeInitializationException, and
    /// every later access to this class throws again. A step can throw on bad base64 text, on
    /// descriptor bytes the library rejects, or on a name array that does not fit its message.
    /// </summary>
    static ThermostatMap() {
      // Decoding works on the joined text, so the literals must stay in order and unchanged.
      // Dropping or altering a piece either makes FromBase64String throw FormatException or
      // produces different descriptor bytes.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChNUaGVybW9zdGF0TWFwLnByb3RvEgdCVFNQTFVTIpIBCg5UVGhlcm1vc3Rh",
            "dE1hcBIiCgxUaGVybW9zdGF0SUQYASABKA1SDFRoZXJtb3N0YXRJRBIYCgdG",
            "bG9vcklEGAIgASgNUgdGbG9vcklEEhAKA0NocxgDIAMoDVIDQ2hzEhgKB0Rl",
            "dlR5cGUYBCABKA1SB0RldlR5cGUSFgoGRGV2SURzGAUgAygNUgZEZXZJRHMi",
            "UwoPVFRoZXJtb3N0YXRVbml0EhYKBlRoZXJJRBgBIAEoDVIGVGhlcklEEhQK",
            "BUZsb29yGAIgASgNUgVGbG9vchISCgRDaE5vGAMgASgNUgRDaE5vInIKDFRF",
            "eHRlcm5hbERldhIYCgdEZXZUeXBlGAEgASgNUgdEZXZUeXBlEhYKBkRldklE",
            "cxgCIAMoDVIGRGV2SURzEhAKA0ZpeBgDIAEoDVIDRml4Eh4KClN0YXR1c1R5",
            "cGUYBCABKA1SClN0YXR1c1R5cGUi9wEKE1RFeHRlcm5hbERldk1hcEluZm8S",
            "GAoHRGV2VHlwZRgBIAEoDVIHRGV2VHlwZRIaCghQbGNJbmRleBgCIAMoDVII",
            "UGxjSW5kZXgSHgoKTGV2ZWxJbmRleBgDIAMoDVIKTGV2ZWxJbmRleBIcCglT",
            "aWduYWxOdW0YBCADKA1SCVNpZ25hbE51bRIiCgxWaXJ0dWFsQXV4SWQYBSAB",
            "KA1SDFZpcnR1YWxBdXhJZBIQCgNDaGwYBiABKA1SA0NobBI2CgdQbGNJbmZv",
            "GAcgAygLMhwuQlRTUExVUy5URXh0ZXJuYWxEZXZQbGNJbmZvUgdQbGNJbmZv",
            "IlkKE1RFeHRlcm5hbERldlBsY0luZm8SFAoFSW5kZXgYASABKA1SBUluZGV4",
            "EhQKBUxldmVsGAIgAygNUgVMZXZlbBIWCgZTaWduYWwYAyADKA1SBlNpZ25h",
            "bCKdAQoXVFVwbG9hZEV4dERldkNvbmZpZ0luZm8SGgoIRmlsZUdVSUQYASAB",
            "KAxSCEZpbGVHVUlEEiIKDEV4dERldk9ubGluZRgCIAEoDVIMRXh0RGV2T25s",
            "aW5lEkIKDUV4dERldk1hcEluZm8YAyADKAsyHC5CVFNQTFVTLlRFeHRlcm5h",
            "bERldk1hcEluZm9SDUV4dERldk1hcEluZm8iWQoPVEF1dG9QbGNNYXBJbmZv",
            "EhAKA0NobBgBIAEoDVIDQ2hsEjQKB01hcEluZm8YAiADKAsyGi5CVFNQTFVT",
            "LlRBdXRvUGxjTWFwU3RhdHVzUgdNYXBJbmZvIn8KEVRBdXRvUGxjTWFwU3Rh",
            "dHVzEhoKCFByb2pUeXBlGAEgASgNUghQcm9qVHlwZRIQCgNGaXgYAiABKA1S",
            "A0ZpeBIeCgpTdGF0dXNUeXBlGAMgASgNUgpTdGF0dXNUeXBlEhwKCVN0YXR1",
            "c0lEcxgEIAMoDVIJU3RhdHVzSURzInkKElRBdXRvUGxjU291cmNlSW5mbxIa",
            "CghQcm9qVHlwZRgBIAEoDVIIUHJvalR5cGUSFgoGRml4TnVtGAIgASgNUgZG",
            "aXhOdW0SLwoDUmVzGAMgAygLMh0uQlRTUExVUy5UQXV0b1BsY1NvdXJjZVN0",
            "YXR1c1IDUmVzIlQKFFRBdXRvUGxjU291cmNlU3RhdHVzEh4KClN0YXR1c1R5",
            "cGUYASABKA1SClN0YXR1c1R5cGUSHAoJU3RhdHVzSURzGAIgAygNUglTdGF0",
            "dXNJRHMqpQEKElRUaGVybW9zdGF0TWFwVHlwZRISCg50dG10VGhlcm1vc3Rh",
            "dBAAEhMKD3R0bXRUYXRlckNvb2xlchABEhYKEnR0bXRQcmVzc3VyZVNlbnNv",
            "chACEhMKD3R0bXRIZWlnaHRHYXVnZRADEhAKDHR0bW1UZW1wTW9kZRAEEhYK",
            "EnR0bXRFeHREZXZUcmFuc2ZlchAFEg8KC3R0bXRBdXRvUGxjEAYquhUKFVRB",
            "dXRvUGxjU3RhdHVzTWFwVHlwZRISCg5hdXRvUGxjTWFwTm9uZRAAEhYKEmF1",
            "dG9QbGNNYXBTZXRQcmVzcxABEhcKE2F1dG9QbGNNYXBSZWFsUHJlc3MQAhIY",
            "ChRhdXRvUGxjTWFwQXV0b1N0YXR1cxADEhcKE2F1dG9QbGNNYXBGaXhTaGll",
            "bGQQBBIYChRhdXRvUGxjTWFwU21va2VBbGFybRAFEhcKE2F1dG9QbGNNYXBG",
            "aXhTdGF0dXMQBhIWChJhdXRvUGxjTWFwTWF0ZXJpYWwQBxIaChZhdXRvUGxj",
            "TWFwRml4VGVtcFJhbmdlEAgSFQoRYXV0b1BsY01hcFJlcXVlc3QQCRIZChVh",
            "dXRvUGxjTWFwUHJlc3NDaGFuZ2UQChIYChRhdXRvUGxjTWFwV29ya0Zpbmlz",
            "aBALEhMKD2F1dG9QbGNNYXBIZWFydBAMEhcKE2F1dG9QbGNNYXBSdW5TdGF0",
            "dXMQDRIZChVhdXRvUGxjTWFwQ2FsaVRyaWdnZXIQDhIYChRhdXRvUGxjTWFw",
            "Q2FsaUZpbmlzaBAPEhoKFmF1dG9QbGNNYXBQcmVzc0VyclN0b3AQEBITCg9h",
            "dXRvUGxjTWFwTW92ZTIQERIXChNhdXRvUGxjTWFwRmFuU3RhdHVzEBISFgoS",
            "YXV0b1BsY01hcEZvcmVjYXN0EBMSHAoYYXV0b1BsY01hcFNwb3RDaGVja1N0",
            "YXJ0EBQSHQoZYXV0b1BsY01hcFNwb3RDaGVja1Jlc3VsdBAVEhwKGGF1dG9Q",
            "bGNNYXBTcG90Q2hlY2tEb2luZxAWEhsKF2F1dG9QbGNNYXBUZW1wSGVhcnRT",
            "dG9wEBcSGQoVYXV0b1BsY01hcEZpeFBvbGFyaXR5EBgSHgoaYXV0b1BsY01h",
            "cEZpeEFibm9ybWFsQWxhcm0QGRIgChxhdXRvUGxjTWFwUGFydGljbGVTbW9r",
            "ZUFsYXJtEBoSGgoWYXV0b1BsY01hcENPU21va2VBbGFybRAbEhcKE2F1dG9Q",
            "bGNNYXBBbGxvd0ZlZWQQHBIZChVhdXRvUGxjTWFwVm9sQ3VyQ2hlY2sQHRIW",
            "ChJhdXRvUGxjTWFwRmlyZTEyMzAQHhIcChhhdXRvUGxjTWFwRmlyZVNwcmF5",
            "U3RhcnQQHxIVChFhdXRvUGxjTWFwRW52VGVtcBAgEh8KG2F1dG9QbGNNYXBT",
            "eXNBaXJQcmVzc1N0YXR1cxAhEiMKH2F1dG9QbGNNYXBTbW9rZUV4aGF1c3RG",
            "YW5TdGF0dXMQIhIgChxhdXRvUGxjTWFwTGlnaHRBY3RpdmF0U3RhdHVzECMS",
            "HAoYYXV0b1BsY01hcFVyZ2VudFBvd2Vyb2ZmECQSHQoZYXV0b1BsY01hcE5l",
            "ZWRsZUJlZFN0YXR1cxAlEhwKGGF1dG9QbGNNYXBOZWVkbGVCZWRFdmVudBAm",
            "EhgKFGF1dG9QbGNNYXBUcmF5U3RhdHVzECcSFwoTYXV0b1BsY01hcEZpcmVT",
            "cGFyeRAoEhwKGGF1dG9QbGNNYXBGaXJlU3BhcnlGYXVsdBApEhcKE2F1dG9Q",
            "bGNNYXBDb21TdGF0dXMQKhIcChhhdXRvUGxjTWFwTmVlZGxlQmVkQ2xvc2UQ",
            "KxIXChNhdXRvUGxjTWFwRmlyZUxldmVsECwSGQoVYXV0b1BsY01hcFZvbFN1",
            "ZGRlbmx5EC0SIQodYXV0b1BsY01hcFNpbmdsZUNlbGxUZW1wQWxhcm0QLhIg",
            "ChxhdXRvUGxjTWFwTXVsdGlDZWxsVGVtcEFsYXJtEC8SJgoiYXV0b1BsY01h",
            "cFNpbmdsZUNlbGxFYXJseVRlbXBBbGFybRAwEhoKFmF1dG9QbGNNYXBGaXhB",
            "Ym5vclN0b3AQMRITCg9hdXRvUGxjTWFwTW92ZTEQMhIVChFhdXRvUGxjTWFw",
            "VHVybkNhcBAzEhkKFWF1dG9QbGNNYXBHbG9iYWxWb2xVcBA0EhgKFGF1dG9Q",
            "bGNNYXBBY2Nlc3NEb29yEDUSGgoWYXV0b1BsY01hcFRlbXBDaGFuZ2VPSxA2",
            "EhsKF2F1dG9QbGNNYXBQcmVzc0NoYW5nZU9LEDcSHQoZYXV0b1BsY01hcFB1",
            "c2hQb2xsSW5QbGFjZRA4EhsKF2F1dG9QbGNNYXBQdXNoUG9sbFJlc2V0EDkS",
            "FQoRYXV0b1BsY01hcExhbVRlbXAQOhIcChhhdXRvUGxjTWFwSW5zcGVjdGlv",
            "blRlbXAQOxITCg9hdXRvUGxjTWFwQWxsTkcQPBIXChNhdXRvUGxjTWFwUG93",
            "ZXJDYWxpED0SGQoVYXV0b1BsY01hcFRlc3RpbmdBZGRyED4SGQoVYXV0b1Bs",
            "Y01hcEJhckNvZGVCaW5kED8SFwoTYXV0b1BsY01hcEZvcm01VmVychBAEhcK",
            "E2F1dG9QbGNNYXBGaXJlQWxhcm0QQRIVChFhdXRvUGxjTWFwRml4T3BlbhBC",
            "EhgKFGF1dG9QbGNNYXBXaG9sZUVycm9yEEMSGgoWYXV0b1BsY01hcE1FU0Zp",
            "cmVBbGFybRBEEhkKFWF1dG9QbGNNYXBGaXhSZXFTcHJheRBFEhkKFWF1dG9Q",
            "bGNNYXBTbW9rZUFsYXJtMhBGEhsKF2F1dG9QbGNNYXBTbW9rZUFsYXJtT3Bw",
            "EEcSHQoZYXV0b1BsY01hcEZpeFRlbXBSYW5nZU9wcBBIEhUKEWF1dG9QbGNN",
            "YXBCYXJDb2RlEEkSGQoVYXV0b1BsY01hcEJhdFNlcmlhbE5vEEoSGQoVYXV0",
            "b1BsY01hcEZpeENvbWVGcm9tEEsSGgoWYXV0b1BsY01hcExvY2F0aW9uQWRk",
            "chBMEhUKEWF1dG9QbGNNYXBTZXRUZW1wEE0SFAoQYXV0b1BsY01hcEluVHJh",
            "eRBOEhUKEWF1dG9QbGNNYXBIYXNUcmF5EE8SHAoYYXV0b1BsY01hcEN5bGlu",
            "ZGVyRm9yZUluEFASHAoYYXV0b1BsY01hcEN5bGluZGVyQmFja0luEFESIAoc",
            "YXV0b1BsY01hcEN5bGluZGVyUG93ZXJTdGF0ZRBSEhkKFWF1dG9QbGNNYXBX",
            "enlBaXJTdGF0ZRBTEhkKFWF1dG9QbGNNYXBMb3dBaXJTdGF0ZRBUEhoKFmF1",
            "dG9QbGNNYXBIaWdoQWlyU3RhdGUQVRIXChNhdXRvUGxjTWFwSXNUcmF5VG9w",
            "EFYSGAoUYXV0b1BsY01hcExpZ2h0U3RhdGUQVxIZChVhdXRvUGxjTWFwTmVn",
            "QWlyVmFsdWUQWBIYChRhdXRvUGxjTWFwT3B0aW9uVHlwZRBZEhUKEWF1dG9Q",
            "bGNNYXBFcnJDb2RlEFoSGwoXYXV0b1BsY01hcE5lYXJGaXJlQWxhcm0QWxIZ",
            "ChVhdXRvUGxjTWFwRml4QWJub3JtYWwQXBIdChlhdXRvUGxjTWFwV2hvbGVE",
            "b29yU3RhdHVzEF0SGAoUYXV0b1BsY01hcFdob2xlSGVhcnQQXhIcChhhdXRv",
            "UGxjTWFwV2hvbGVBdXRvU3RhdGUQXxIaChZhdXRvUGxjTWFwV2hvbGVQcm90",
            "ZWN0EGASFwoTYXV0b1BsY01hcFN5c3RlbVJ1bhBhEhgKFGF1dG9QbGNNYXBB",
            "bGFybVJlc2V0EGISHQoZYXV0b1BsY01hcE9ubGluZURldGVjdGlvbhBjYgZw",
            "cm90bzM="));
      // InternalBuildGeneratedFileFrom calls this delegate with the built FileDescriptor. Nothing
      // else in this file assigns these statics, so the delegate must fill every one of them
      // before it returns.
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        // This must come first. The lines below read the Descriptor property, which returns this
        // field, so moving this line down would index MessageTypes on null and throw
        // NullReferenceException.
        descriptor = root;
        // MessageTypes is indexed by each message's position in the serialized descriptor, so
        // index 0 must be the definition for TThermostatMap. Indexes 1 through 9 below are paired
        // with their types in the same way. If a message were added earlier in the descriptor,
        // every later index here would bind the wrong descriptor.
        internal__static_BTSPLUS_TThermostatMap__Descriptor = Descriptor.MessageTypes[0];
        // The string array gives one property name per field, and the table pairs names with the
        // descriptor's fields by position. The five names here must therefore line up one to one,
        // and in order, with TThermostatMap's fields.
        internal__static_BTSPLUS_TThermostatMap__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TThermostatMap, global::BTSPLUS.TThermostatMap.Builder>(internal__static_BTSPLUS_TThermostatMap__Descriptor,
                new string[] { "ThermostatID", "FloorID", "Chs", "DevType", "DevIDs", });
        // The accessors are found by these names on TThermostatUnit and its Builder, so each of
        // TherID, Floor and ChNo must match a property name there exactly. The same holds for
        // every table below.
        internal__static_BTSPLUS_TThermostatUnit__Descriptor = Descriptor.MessageTypes[1];
        internal__static_BTSPLUS_TThermostatUnit__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TThermostatUnit, global::BTSPLUS.TThermostatUnit.Builder>(internal__static_BTSPLUS_TThermostatUnit__Descriptor,
                new string[] { "TherID", "Floor", "ChNo", });
        internal__static_BTSPLUS_TExternalDev__Descriptor = Descriptor.MessageTypes[2];
        internal__static_BTSPLUS_TExternalDev__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TExternalDev, global::BTSPLUS.TExternalDev.Builder>(internal__static_BTSPLUS_TExternalDev__Descriptor,
                new string[] { "DevType", "DevIDs", "Fix", "StatusType", });
        // TExternalDevMapInfo has the longest list, with seven names. DevType and Chl also appear
        // in other messages' tables, but each table binds only the properties of its own message
        // and builder pair.
        internal__static_BTSPLUS_TExternalDevMapInfo__Descriptor = Descriptor.MessageTypes[3];
        internal__static_BTSPLUS_TExternalDevMapInfo__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TExternalDevMapInfo, global::BTSPLUS.TExternalDevMapInfo.Builder>(internal__static_BTSPLUS_TExternalDevMapInfo__Descriptor,
                new string[] { "DevType", "PlcIndex", "LevelIndex", "SignalNum", "VirtualAuxId", "Chl", "PlcInfo", });
        internal__static_BTSPLUS_TExternalDevPlcInfo__Descriptor = Descriptor.MessageTypes[4];
        internal__static_BTSPLUS_TExternalDevPlcInfo__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TExternalDevPlcInfo, global::BTSPLUS.TExternalDevPlcInfo.Builder>(internal__static_BTSPLUS_TExternalDevPlcInfo__Descriptor,
                new string[] { "Index", "Level", "Signal", });
        // Index 5 binds TUploadExtDevConfigInfo with FileGUID, ExtDevOnline and ExtDevMapInfo.
        // Every message type gets a table here, including types that may appear only inside other
        // messages.
        internal__static_BTSPLUS_TUploadExtDevConfigInfo__Descriptor = Descriptor.MessageTypes[5];
        internal__static_BTSPLUS_TUploadExtDevConfigInfo__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TUploadExtDevConfigInfo, global::BTSPLUS.TUploadExtDevConfigInfo.Builder>(internal__static_BTSPLUS_TUploadExtDevConfigInfo__Descriptor,
                new string[] { "FileGUID", "ExtDevOnline", "ExtDevMapInfo", });
        internal__static_BTSPLUS_TAutoPlcMapInfo__Descriptor = Descriptor.MessageTypes[6];
        internal__static_BTSPLUS_TAutoPlcMapInfo__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TAutoPlcMapInfo, global::BTSPLUS.TAutoPlcMapInfo.Builder>(internal__static_BTSPLUS_TAutoPlcMapInfo__Descriptor,
                new string[] { "Chl", "MapInfo", });
        // TAutoPlcMapStatus at index 7 and TAutoPlcSourceStatus at index 9 share the names
        // StatusType and StatusIDs. They still get separate descriptors and separate tables,
        // because each is bound to its own class.
        internal__static_BTSPLUS_TAutoPlcMapStatus__Descriptor = Descriptor.MessageTypes[7];
        internal__static_BTSPLUS_TAutoPlcMapStatus__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TAutoPlcMapStatus, global::BTSPLUS.TAutoPlcMapStatus.Builder>(internal__static_BTSPLUS_TAutoPlcMapStatus__Descriptor,
                new string[] { "ProjType", "Fix", "StatusType", "StatusIDs", });
        internal__static_BTSPLUS_TAutoPlcSourceInfo__Descriptor = Descriptor.MessageTypes[8];
        internal__static_BTSPLUS_TAutoPlcSourceInfo__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TAutoPlcSourceInfo, global::BTSPLUS.TAutoPlcSourceInfo.Builder>(internal__static_BTSPLUS_TAutoPlcSourceInfo__Descriptor,
                new string[] { "ProjType", "FixNum", "Res", });
        // Index 9 is the highest one used, so the descriptor must hold at least ten message types.
        // A shorter list would throw when this line indexes MessageTypes.
        internal__static_BTSPLUS_TAutoPlcSourceStatus__Descriptor = Descriptor.MessageTypes[9];
        internal__static_BTSPLUS_TAutoPlcSourceStatus__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TAutoPlcSourceStatus, global::BTSPLUS.TAutoPlcSourceStatus.Builder>(internal__static_BTSPLUS_TAutoPlcSourceStatus__Descriptor,
                new string[] { "StatusType", "StatusIDs", });
        // A fresh registry is created for the assigner's return value, which goes back to
        // InternalBuildGeneratedFileFrom.
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        // Passing the registry through RegisterAllExtensions keeps this file's extension setup in
        // one method. That method currently adds nothing.
        RegisterAllExtensions(registry);
        // The registry returned here is empty, because the call above leaves it unchanged.
        return registry;
      };
      // The empty dependency array means the descriptor is built against no other files, so any
      // message type a field refers to must be defined within these same bytes. The assigner runs
      // during this call, so all statics are set by the time the constructor returns.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          }, assigner);
    }
    #endregion
    
  }
}
