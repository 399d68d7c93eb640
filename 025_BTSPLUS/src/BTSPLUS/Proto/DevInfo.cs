/*
 * Builds, once per application domain, the runtime protocol-buffer description of seven message
 * types: DevInfo, TProtoXwjInfo, TProtoSMBusXwjInfo, TProtoGUIModuleInfo, TAuxData, TChlMode and
 * ExtAdapterInfo. The static constructor decodes an embedded serialized file descriptor and hands
 * it to the library with four dependency descriptors. The library then calls back into the
 * assigner delegate. The delegate stores the root descriptor, pulls out each message descriptor by
 * position and builds a reflection accessor table for each. It returns an extension registry
 * filled by this file and its dependencies.
 */
using pb = global::Google.ProtocolBuffers;
using pbd = global::Google.ProtocolBuffers.Descriptors;

namespace BTSPLUS.Proto
{
  #region Messages

  /// <summary>
  /// The debugger steps over code in this class instead of stopping inside it, so breakpoints and
  /// stepping stay in calling code.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class DevInfo {
    #region Static variables

    /// <summary>
    /// Stays null until the assigner delegate in the static constructor runs; the public Descriptor
    /// property only reads it.
    /// </summary>
    private static pbd::FileDescriptor descriptor;
    /// <summary>
    /// Each message has a descriptor field and an accessor-table field, written once inside the
    /// assigner and read by that message's classes afterwards.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_DevInfo__Descriptor;
    /// <summary>
    /// Binds DevInfo fields to the property and builder members of the DevInfo and DevInfo.Builder
    /// classes, so reflection-based reading and writing can find them by field.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.DevInfo, global::BTSPLUS.DevInfo.Builder> internal__static_BTSPLUS_DevInfo__FieldAccessorTable;
    /// <summary>
    /// The TProtoXwjInfo pair is filled from MessageTypes[1] during initialization.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoXwjInfo__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoXwjInfo, global::BTSPLUS.TProtoXwjInfo.Builder> internal__static_BTSPLUS_TProtoXwjInfo__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoSMBusXwjInfo__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoSMBusXwjInfo, global::BTSPLUS.TProtoSMBusXwjInfo.Builder> internal__static_BTSPLUS_TProtoSMBusXwjInfo__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoGUIModuleInfo__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoGUIModuleInfo, global::BTSPLUS.TProtoGUIModuleInfo.Builder> internal__static_BTSPLUS_TProtoGUIModuleInfo__FieldAccessorTable;
    /// <summary>
    /// TAuxData has only two named fields, so its accessor table is the smallest here.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TAuxData__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TAuxData, global::BTSPLUS.TAuxData.Builder> internal__static_BTSPLUS_TAuxData__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TChlMode__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TChlMode, global::BTSPLUS.TChlMode.Builder> internal__static_BTSPLUS_TChlMode__FieldAccessorTable;
    /// <summary>
    /// ExtAdapterInfo is the last message, taken from MessageTypes[6]; that makes seven messages in
    /// all.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_ExtAdapterInfo__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.ExtAdapterInfo, global::BTSPLUS.ExtAdapterInfo.Builder> internal__static_BTSPLUS_ExtAdapterInfo__FieldAccessorTable;
    #endregion
    #region Descriptor
    /// <summary>
    /// Any read of this property first runs the static constructor, so callers see the built
    /// descriptor. If that constructor throws, the runtime raises a TypeInitializationException on
    /// every later access to the class.
    /// </summary>
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    /// <summary>
    /// The order inside the constructor matters. The descriptor bytes are decoded first, then the
    /// assigner is defined, and the build call comes last. The build call invokes the assigner, so
    /// none of the internal fields are set until it runs.
    /// </summary>
    static DevInfo() {
      // The Base64 text is the serialized descriptor split into chunks that are joined before
      // decoding. Changing any chunk changes the bytes, and malformed data makes descriptor
      // parsing fail inside the type initializer.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat("Cg1EZXZJbmZvLnByb3RvEgdCVFNQTFVTGg5EYXRhVHlwZS5wcm90bxoPQXV4",
            "Q2hsTWFwLnByb3RvGhFQYXJhbGxlbE1hcC5wcm90bxoTVGhlcm1vc3RhdE1h",
            "cC5wcm90byK9CAoHRGV2SW5mbxIcCglDb3B5UmlnaHQYASABKAxSCUNvcHlS",
            "aWdodBIgCgtSYW5nZVN0cnVjdBgCIAEoDVILUmFuZ2VTdHJ1Y3QSFgoGR3Vp",
            "ZE5vGAMgASgMUgZHdWlkTm8SGgoIR3VpZFRpbWUYBCABKAxSCEd1aWRUaW1l",
            "EhoKCENyZWF0ZU5vGAUgASgMUghDcmVhdGVObxIgCgtGYWN0b3J5VGltZRgG",
            "IAEoDFILRmFjdG9yeVRpbWUSIAoLQ29weUNvdW50ZXIYByABKA1SC0NvcHlD",
            "b3VudGVyEhgKB0NOUFRpbWUYCCABKAxSB0NOUFRpbWUSIAoLQ05QTGFuZ3Vh",
            "Z2UYCSABKA1SC0NOUExhbmd1YWdlEiAKC0NOUENvbXBhdGliGAogASgNUgtD",
            "TlBDb21wYXRpYhIgCgtTb2Z0VmVyc2lvbhgLIAEoDFILU29mdFZlcnNpb24S",
            "DgoCU04YDCABKAxSAlNOEjAKB1h3akluZm8YDSADKAsyFi5CVFNQTFVTLlRQ",
            "cm90b1h3akluZm9SB1h3akluZm8SMQoJQXV4Q2hsTWFwGA4gAygLMhMuQlRT",
            "UExVUy5UQXV4Q2hsTWFwUglBdXhDaGxNYXASMQoIUGFyYWxsZWwYDyADKAsy",
            "FS5CVFNQTFVTLlRQYXJhbGxlbE1hcFIIUGFyYWxsZWwSNwoKVGhlcm1vc3Rh",
            "dBgQIAMoCzIXLkJUU1BMVVMuVFRoZXJtb3N0YXRNYXBSClRoZXJtb3N0YXQS",
            "GAoHWndqRnVuYxgRIAMoDVIHWndqRnVuYxI3CgtFeHRlcm5hbERldhgSIAMo",
            "CzIVLkJUU1BMVVMuVEV4dGVybmFsRGV2UgtFeHRlcm5hbERldhI/CgxTTUJ1",
            "c1h3akluZm8YEyADKAsyGy5CVFNQTFVTLlRQcm90b1NNQnVzWHdqSW5mb1IM",
            "U01CdXNYd2pJbmZvEkIKDUdVSU1vZHVsZUluZm8YFCADKAsyHC5CVFNQTFVT",
            "LlRQcm90b0dVSU1vZHVsZUluZm9SDUdVSU1vZHVsZUluZm8STAoQRXh0RGV2",
            "Q29uZmlnSW5mbxgVIAEoCzIgLkJUU1BMVVMuVFVwbG9hZEV4dERldkNvbmZp",
            "Z0luZm9SEEV4dERldkNvbmZpZ0luZm8SPQoLQXV0b1BsY0luZm8YFiADKAsy",
            "Gy5CVFNQTFVTLlRBdXRvUGxjU291cmNlSW5mb1ILQXV0b1BsY0luZm8SMgoH",
            "QXV0b1BsYxgXIAMoCzIYLkJUU1BMVVMuVEF1dG9QbGNNYXBJbmZvUgdBdXRv",
            "UGxjEisKB0NobE1vZGUYGCADKAsyES5CVFNQTFVTLlRDaGxNb2RlUgdDaGxN",
            "b2RlEjcKCkV4dEFkYXB0ZXIYGSADKAsyFy5CVFNQTFVTLkV4dEFkYXB0ZXJJ",
            "bmZvUgpFeHRBZGFwdGVyIp4ECg1UUHJvdG9Yd2pJbmZvEhQKBVh3ak5vGAEg",
            "ASgNUgVYd2pObxIeCgpYd2pDaGFubmVsGAIgASgNUgpYd2pDaGFubmVsEi0K",
            "CERhdGFUeXBlGAMgAygLMhEuQlRTUExVUy5UQXV4RGF0YVIIRGF0YVR5cGUS",
            "IAoLQ2hnQ3VyUmFuZ2UYBCADKAJSC0NoZ0N1clJhbmdlEiIKDERjaGdDdXJS",
            "YW5nZRgFIAMoAlIMRGNoZ0N1clJhbmdlEhoKCFZvbFJhbmdlGAYgASgCUghW",
            "b2xSYW5nZRIcCglUZW1wUmFuZ2UYByABKAJSCVRlbXBSYW5nZRIkCg1Jbm5l",
            "clJlc1JhbmdlGAggASgCUg1Jbm5lclJlc1JhbmdlEh4KClNhbXBsZVJhdGUY",
            "CSABKA1SClNhbXBsZVJhdGUSFgoGR3VpZE5vGAogASgMUgZHdWlkTm8SGgoI",
            "R3VpZFRpbWUYCyABKAxSCEd1aWRUaW1lEhwKCUZhY3RvcnlTThgMIAEoDFIJ",
            "RmFjdG9yeVNOEiAKC0ZhY3RvcnlUaW1lGA0gASgMUgtGYWN0b3J5VGltZRIg",
            "CgtTb2Z0VmVyc2lvbhgOIAEoDFILU29mdFZlcnNpb24SGgoITGFuZ3VhZ2UY",
            "DyABKA1SCExhbmd1YWdlEjAKB1h3alR5cGUYECABKA4yFi5CVFNQTFVTLlRQ",
            "cm90b1hXSlR5cGVSB1h3alR5cGUiwAEKElRQcm90b1NNQnVzWHdqSW5mbxIU",
            "CgVYd2pObxgBIAEoDVIFWHdqTm8SFgoGR3VpZE5vGAIgASgMUgZHdWlkTm8S",
            "GgoIR3VpZFRpbWUYAyABKAxSCEd1aWRUaW1lEhwKCUZhY3RvcnlTThgEIAEo",
            "DFIJRmFjdG9yeVNOEiAKC0ZhY3RvcnlUaW1lGAUgASgMUgtGYWN0b3J5VGlt",
            "ZRIgCgtTb2Z0VmVyc2lvbhgGIAEoDFILU29mdFZlcnNpb24igQEKE1RQcm90",
            "b0dVSU1vZHVsZUluZm8SFAoFR1VJTm8YASABKA1SBUdVSU5vEhYKBkd1aWRO",
            "bxgCIAEoDFIGR3VpZE5vEhoKCEd1aWRUaW1lGAMgASgMUghHdWlkVGltZRIg",
            "CgtTb2Z0VmVyc2lvbhgEIAEoDFILU29mdFZlcnNpb24iWAoIVEF1eERhdGES",
            "LgoIRGF0YVR5cGUYASABKA4yEi5CVFNQTFVTLlREYXRhVHlwZVIIRGF0YVR5",
            "cGUSHAoJVHlwZUNvdW50GAIgASgNUglUeXBlQ291bnQiggEKCFRDaGxNb2Rl",
            "EhwKCVJlYWxDaGxJRBgBIAEoDVIJUmVhbENobElEEh4KCklzTWFpbk1vZGUY",
            "AiABKA1SCklzTWFpbk1vZGUSFgoGR3VpZE5vGAMgASgMUgZHdWlkTm8SIAoL",
            "U29mdFZlcnNpb24YBCABKAxSC1NvZnRWZXJzaW9uIq4BCg5FeHRBZGFwdGVy",
            "SW5mbxIgCgtQcm90b2NvbFZlchgBIAEoDVILUHJvdG9jb2xWZXISIAoLQWRh",
            "cHRlclR5cGUYAiABKA1SC0FkYXB0ZXJUeXBlEiIKDEFkYXB0ZXJad2pJUBgD",
            "IAEoDFIMQWRhcHRlclp3aklQEjQKFUFkYXB0ZXJDb25maWdGaWxlR1VJRBgE",
            "IAEoDFIVQWRhcHRlckNvbmZpZ0ZpbGVHVUlEKjAKDVRQcm90b1hXSlR5cGUS",
            "DwoLdHh0VW5kZWZpbmUQABIOCgp0eHRDYWxjS2l0EBkqPgoNVEFkYXB0ZXJU",
            "eXBlcxINCglOb3JtYWxad2oQABIOCgpDb252ZXJ0WndqEAESDgoKQ29ubmVj",
            "dFp3ahACYgZwcm90bzM="));
      // The library calls this delegate once, passing the fully built file descriptor. Its
      // returned registry lets the library resolve extensions referenced by the descriptor.
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        // Must come first, because every following line reads MessageTypes through the Descriptor
        // property, which returns this field.
        descriptor = root;
        // MessageTypes lists messages in the order they are declared in the descriptor data. Each
        // index used here must match the message class it is paired with, or the accessor table
        // binds to the wrong fields.
        internal__static_BTSPLUS_DevInfo__Descriptor = Descriptor.MessageTypes[0];
        // The library pairs each name with the descriptor field at the same position and looks up
        // members with that name on DevInfo and its Builder. The 25 names must therefore match the
        // 25 fields in count and order. For example, the thirteenth name, XwjInfo, binds to the
        // thirteenth field.
        internal__static_BTSPLUS_DevInfo__FieldAccessorTable = 
              new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.DevInfo, global::BTSPLUS.DevInfo.Builder>(internal__static_BTSPLUS_DevInfo__Descriptor,
                  new string[] { "CopyRight", "RangeStruct", "GuidNo", "GuidTime", "CreateNo", "FactoryTime", "CopyCounter", "CNPTime", "CNPLanguage", "CNPCompatib", "SoftVersion", "SN", "XwjInfo", "AuxChlMap", "Parallel", "Thermostat", "ZwjFunc", "ExternalDev", "SMBusXwjInfo", "GUIModuleInfo", "ExtDevConfigInfo", "AutoPlcInfo", "AutoPlc", "ChlMode", "ExtAdapter", });
        // TProtoXwjInfo has 16 named fields, from XwjNo through XwjType, in the same
        // position-by-position pairing.
        internal__static_BTSPLUS_TProtoXwjInfo__Descriptor = Descriptor.MessageTypes[1];
        internal__static_BTSPLUS_TProtoXwjInfo__FieldAccessorTable = 
              new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoXwjInfo, global::BTSPLUS.TProtoXwjInfo.Builder>(internal__static_BTSPLUS_TProtoXwjInfo__Descriptor,
                  new string[] { "XwjNo", "XwjChannel", "DataType", "ChgCurRange", "DchgCurRange", "VolRange", "TempRange", "InnerResRange", "SampleRate", "GuidNo", "GuidTime", "FactorySN", "FactoryTime", "SoftVersion", "Language", "XwjType", });
        // Six names for TProtoSMBusXwjInfo, starting with XwjNo and ending with SoftVersion.
        internal__static_BTSPLUS_TProtoSMBusXwjInfo__Descriptor = Descriptor.MessageTypes[2];
        internal__static_BTSPLUS_TProtoSMBusXwjInfo__FieldAccessorTable = 
              new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoSMBusXwjInfo, global::BTSPLUS.TProtoSMBusXwjInfo.Builder>(internal__static_BTSPLUS_TProtoSMBusXwjInfo__Descriptor,
                  new string[] { "XwjNo", "GuidNo", "GuidTime", "FactorySN", "FactoryTime", "SoftVersion", });
        // Four names for TProtoGUIModuleInfo, paired with its four fields in order.
        internal__static_BTSPLUS_TProtoGUIModuleInfo__Descriptor = Descriptor.MessageTypes[3];
        internal__static_BTSPLUS_TProtoGUIModuleInfo__FieldAccessorTable = 
              new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoGUIModuleInfo, global::BTSPLUS.TProtoGUIModuleInfo.Builder>(internal__static_BTSPLUS_TProtoGUIModuleInfo__Descriptor,
                  new string[] { "GUINo", "GuidNo", "GuidTime", "SoftVersion", });
        // Two names, DataType and TypeCount, for the two TAuxData fields.
        internal__static_BTSPLUS_TAuxData__Descriptor = Descriptor.MessageTypes[4];
        internal__static_BTSPLUS_TAuxData__FieldAccessorTable = 
              new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TAuxData, global::BTSPLUS.TAuxData.Builder>(internal__static_BTSPLUS_TAuxData__Descriptor,
                  new string[] { "DataType", "TypeCount", });
        // TChlMode uses the same four names as TChlMode83 in DevInfo83, but each file builds its
        // own descriptor and table.
        internal__static_BTSPLUS_TChlMode__Descriptor = Descriptor.MessageTypes[5];
        internal__static_BTSPLUS_TChlMode__FieldAccessorTable = 
              new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TChlMode, global::BTSPLUS.TChlMode.Builder>(internal__static_BTSPLUS_TChlMode__Descriptor,
                  new string[] { "RealChlID", "IsMainMode", "GuidNo", "SoftVersion", });
        // Index 6 is the highest used, matching the seventh message class declared above.
        internal__static_BTSPLUS_ExtAdapterInfo__Descriptor = Descriptor.MessageTypes[6];
        internal__static_BTSPLUS_ExtAdapterInfo__FieldAccessorTable = 
              new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.ExtAdapterInfo, global::BTSPLUS.ExtAdapterInfo.Builder>(internal__static_BTSPLUS_ExtAdapterInfo__Descriptor,
                  new string[] { "ProtocolVer", "AdapterType", "AdapterZwjIP", "AdapterConfigFileGUID", });
        // A fresh registry is collected here and returned to the library, rather than kept in a
        // field.
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        // This file's own RegisterAllExtensions has an empty body, so this call adds nothing to
        // the registry.
        RegisterAllExtensions(registry);
        // Each dependency adds its own extensions. These are the same four files whose descriptors
        // are passed to the build call below.
        DataType.RegisterAllExtensions(registry);
        AuxChlMap.RegisterAllExtensions(registry);
        ParallelMap.RegisterAllExtensions(registry);
        ThermostatMap.RegisterAllExtensions(registry);
        // Returning the registry lets the library use these extensions when it finishes building
        // this file's descriptor.
        return registry;
      };
      // Reading each dependency's Descriptor property runs that class's static constructor first,
      // so the dependencies are built before this file. The library checks this array against the
      // dependency list recorded in the descriptor data, by count and order, and throws on a
      // mismatch.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          DataType.Descriptor, 
          AuxChlMap.Descriptor, 
          ParallelMap.Descriptor, 
          ThermostatMap.Descriptor, 
          }, assigner);
    }
    /// <summary>
    /// The body is empty because no extensions are declared here. The method is still public so
    /// that files depending on this one can call it, the same way this file calls its dependencies'
    /// methods.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
  }
  #endregion
}
