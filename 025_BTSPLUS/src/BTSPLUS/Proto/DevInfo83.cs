/*
 * Builds, once per application domain, the runtime protocol-buffer description of six message
 * types: DevInfo83, TProtoXwjInfo83, TProtoChlMap83, TProtoParal83, TProtoTempBox83 and
 * TChlMode83. The static constructor decodes an embedded serialized descriptor and builds it with
 * no dependencies. The library then calls the assigner delegate, which records the root descriptor
 * and takes each message descriptor by index. The delegate pairs each descriptor with an accessor
 * table of member names and returns an extension registry holding only this file's extensions.
 */
using pb = global::Google.ProtocolBuffers;
using pbd = global::Google.ProtocolBuffers.Descriptors;

namespace BTSPLUS.Proto
{
  #region Messages

  /// <summary>
  /// The debugger skips stepping into this class, so breakpoints and stepping stay in calling code.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class DevInfo83 {
    #region Static variables

    /// <summary>
    /// Stays null until the assigner runs during static construction; it is set only inside the
    /// assigner.
    /// </summary>
    private static pbd::FileDescriptor descriptor;
    /// <summary>
    /// Each message has a descriptor field and a matching accessor-table field. They are written
    /// once inside the assigner and used afterwards by that message's classes.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_DevInfo83__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.DevInfo83, global::BTSPLUS.DevInfo83.Builder> internal__static_BTSPLUS_DevInfo83__FieldAccessorTable;
    /// <summary>
    /// Filled from MessageTypes[1]; this message has the largest field list in the file.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoXwjInfo83__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoXwjInfo83, global::BTSPLUS.TProtoXwjInfo83.Builder> internal__static_BTSPLUS_TProtoXwjInfo83__FieldAccessorTable;
    /// <summary>
    /// The TProtoChlMap83 pair is filled from MessageTypes[2].
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoChlMap83__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoChlMap83, global::BTSPLUS.TProtoChlMap83.Builder> internal__static_BTSPLUS_TProtoChlMap83__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoParal83__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoParal83, global::BTSPLUS.TProtoParal83.Builder> internal__static_BTSPLUS_TProtoParal83__FieldAccessorTable;
    /// <summary>
    /// The TProtoTempBox83 pair is filled from MessageTypes[4].
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoTempBox83__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoTempBox83, global::BTSPLUS.TProtoTempBox83.Builder> internal__static_BTSPLUS_TProtoTempBox83__FieldAccessorTable;
    /// <summary>
    /// TChlMode83 is the last message, at index 5.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TChlMode83__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TChlMode83, global::BTSPLUS.TChlMode83.Builder> internal__static_BTSPLUS_TChlMode83__FieldAccessorTable;
    #endregion
    #region Descriptor
    /// <summary>
    /// The first read runs the static constructor, so the returned descriptor is already built
    /// unless initialization threw.
    /// </summary>
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    /// <summary>
    /// Decodes the descriptor bytes, defines the assigner, then builds the file. The assigner only
    /// runs during that final call.
    /// </summary>
    static DevInfo83() {
      // The chunks are joined and Base64-decoded into the serialized descriptor. Any change to the
      // text alters the bytes and can make parsing fail in the type initializer.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat("Cg9EZXZJbmZvODMucHJvdG8SB0JUU1BMVVMipwUKCURldkluZm84MxIcCglD",
            "b3B5UmlnaHQYASABKAxSCUNvcHlSaWdodBIgCgtSYW5nZVN0cnVjdBgCIAEo",
            "DVILUmFuZ2VTdHJ1Y3QSFgoGR3VpZE5vGAMgASgMUgZHdWlkTm8SGgoIR3Vp",
            "ZFRpbWUYBCABKAxSCEd1aWRUaW1lEhoKCENyZWF0ZU5vGAUgASgMUghDcmVh",
            "dGVObxIgCgtGYWN0b3J5VGltZRgGIAEoDFILRmFjdG9yeVRpbWUSIAoLQ29w",
            "eUNvdW50ZXIYByABKA1SC0NvcHlDb3VudGVyEhgKB0NOUFRpbWUYCCABKAxS",
            "B0NOUFRpbWUSIAoLQ05QTGFuZ3VhZ2UYCSABKA1SC0NOUExhbmd1YWdlEiAK",
            "C0NOUENvbXBhdGliGAogASgNUgtDTlBDb21wYXRpYhIgCgtTb2Z0VmVyc2lv",
            "bhgLIAEoDFILU29mdFZlcnNpb24SDgoCU04YDCABKAxSAlNOEhgKB1p3akZ1",
            "bmMYDSADKA1SB1p3akZ1bmMSMgoHWHdqSW5mbxgOIAMoCzIYLkJUU1BMVVMu",
            "VFByb3RvWHdqSW5mbzgzUgdYd2pJbmZvEi8KBkNobE1hcBgPIAMoCzIXLkJU",
            "U1BMVVMuVFByb3RvQ2hsTWFwODNSBkNobE1hcBI0CglQYXJhbEluZm8YECAD",
            "KAsyFi5CVFNQTFVTLlRQcm90b1BhcmFsODNSCVBhcmFsSW5mbxIyCgdUZW1w",
            "Qm94GBEgAygLMhguQlRTUExVUy5UUHJvdG9UZW1wQm94ODNSB1RlbXBCb3gS",
            "LQoHQ2hsTW9kZRgSIAMoCzITLkJUU1BMVVMuVENobE1vZGU4M1IHQ2hsTW9k",
            "ZRIeCgpFeHRBZGFwdGVyGBMgASgMUgpFeHRBZGFwdGVyIt0GCg9UUHJvdG9Y",
            "d2pJbmZvODMSFAoFWHdqTm8YASABKA1SBVh3ak5vEh4KClh3akNoYW5uZWwY",
            "AiABKA1SClh3akNoYW5uZWwSGAoHQ2hsVHlwZRgDIAEoDVIHQ2hsVHlwZRIa",
            "CghDaGdSYW5nZRgEIAEoAlIIQ2hnUmFuZ2USHAoJRENoZ1JhbmdlGAUgASgC",
            "UglEQ2hnUmFuZ2USHAoJQ3VyclJhbmdlGAYgAygCUglDdXJyUmFuZ2USGgoI",
            "Vm9sUmFuZ2UYByABKAJSCFZvbFJhbmdlEhwKCVRlbXBSYW5nZRgIIAEoAlIJ",
            "VGVtcFJhbmdlEiQKDUlubmVyUmVzUmFuZ2UYCSABKAJSDUlubmVyUmVzUmFu",
            "Z2USHgoKU2FtcGxlUmF0ZRgKIAEoDVIKU2FtcGxlUmF0ZRIWCgZHdWlkTm8Y",
            "CyABKAxSBkd1aWRObxIaCghHdWlkVGltZRgMIAEoDFIIR3VpZFRpbWUSHAoJ",
            "RmFjdG9yeVNOGA0gASgMUglGYWN0b3J5U04SIAoLRmFjdG9yeVRpbWUYDiAB",
            "KAxSC0ZhY3RvcnlUaW1lEiAKC1NvZnRWZXJzaW9uGA8gASgMUgtTb2Z0VmVy",
            "c2lvbhIaCghGdW5jdGlvbhgQIAEoDVIIRnVuY3Rpb24SJgoORWZmZWN0aXZl",
            "VXNlT2YYESABKAxSDkVmZmVjdGl2ZVVzZU9mEigKD2R3S2JDaGFuZ2VDb3Vu",
            "dBgSIAEoDVIPZHdLYkNoYW5nZUNvdW50EiQKDUZpcnN0Q2FsaVRpbWUYEyAB",
            "KAxSDUZpcnN0Q2FsaVRpbWUSJgoOTGF0ZXN0Q2FsaVRpbWUYFCABKAxSDkxh",
            "dGVzdENhbGlUaW1lEjgKF2R3TGF0ZXN0Q2FsaVNvZnRXYXJlVmVyGBUgASgN",
            "Uhdkd0xhdGVzdENhbGlTb2Z0V2FyZVZlchI2ChZkd0xhdGVzdENhbGlUb29s",
            "aW5nVmVyGBYgASgNUhZkd0xhdGVzdENhbGlUb29saW5nVmVyEi4KEmJ0TGF0",
            "ZXN0Q2FsaVdvcmtlchgXIAEoDFISYnRMYXRlc3RDYWxpV29ya2VyEhQKBWR3",
            "Q25wGBggASgNUgVkd0NucBIYCgdDbnBUaW1lGBkgASgMUgdDbnBUaW1lIowB",
            "Cg5UUHJvdG9DaGxNYXA4MxIWCgZVbml0SUQYASABKA1SBlVuaXRJRBIUCgVD",
            "aGxJRBgCIAEoDVIFQ2hsSUQSFAoFQXV4SUQYAyABKA1SBUF1eElEEhwKCVJl",
            "YWxDaGxJRBgEIAEoDVIJUmVhbENobElEEhgKB0NobFR5cGUYBSABKA1SB0No",
            "bFR5cGUiXQoNVFByb3RvUGFyYWw4MxIWCgZVbml0SUQYASABKA1SBlVuaXRJ",
            "RBIUCgVDaGxJRBgCIAEoDVIFQ2hsSUQSHgoKSW5zZXJ0VGltZRgDIAEoBFIK",
            "SW5zZXJ0VGltZSKfAQoPVFByb3RvVGVtcEJveDgzEhYKBlVuaXRJRBgBIAEo",
            "DVIGVW5pdElEEhQKBUNobElEGAIgASgNUgVDaGxJRBIcCglUZW1wQm94SUQY",
            "AyABKA1SCVRlbXBCb3hJRBIYCgdGbG9vcklEGAQgASgNUgdGbG9vcklEEiYK",
            "DlRoZXJtb3N0YXRUeXBlGAUgASgNUg5UaGVybW9zdGF0VHlwZSKEAQoKVENo",
            "bE1vZGU4MxIcCglSZWFsQ2hsSUQYASABKA1SCVJlYWxDaGxJRBIeCgpJc01h",
            "aW5Nb2RlGAIgASgNUgpJc01haW5Nb2RlEhYKBkd1aWRObxgDIAEoDFIGR3Vp",
            "ZE5vEiAKC1NvZnRWZXJzaW9uGAQgASgMUgtTb2Z0VmVyc2lvbmIGcHJvdG8z"));
      // The library calls this delegate once with the built descriptor and uses the returned
      // registry for extension lookup.
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        // Set before the lines below, because they read MessageTypes through the Descriptor
        // property, which returns this field.
        descriptor = root;
        // MessageTypes follows declaration order in the descriptor data, so index 0 must stay
        // paired with DevInfo83.
        internal__static_BTSPLUS_DevInfo83__Descriptor = Descriptor.MessageTypes[0];
        // The names pair by position with DevInfo83's fields and are looked up as members on the
        // message and its Builder. All 19 must match the field count and order; for instance the
        // thirteenth name, ZwjFunc, binds to the thirteenth field.
        internal__static_BTSPLUS_DevInfo83__FieldAccessorTable = 
              new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.DevInfo83, global::BTSPLUS.DevInfo83.Builder>(internal__static_BTSPLUS_DevInfo83__Descriptor,
                  new string[] { "CopyRight", "RangeStruct", "GuidNo", "GuidTime", "CreateNo", "FactoryTime", "CopyCounter", "CNPTime", "CNPLanguage", "CNPCompatib", "SoftVersion", "SN", "ZwjFunc", "XwjInfo", "ChlMap", "ParalInfo", "TempBox", "ChlMode", "ExtAdapter", });
        // TProtoXwjInfo83 binds 25 names, from XwjNo through CnpTime. Names such as
        // DwKbChangeCount must match member spellings on the message classes exactly, or lookup
        // fails.
        internal__static_BTSPLUS_TProtoXwjInfo83__Descriptor = Descriptor.MessageTypes[1];
        internal__static_BTSPLUS_TProtoXwjInfo83__FieldAccessorTable = 
              new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoXwjInfo83, global::BTSPLUS.TProtoXwjInfo83.Builder>(internal__static_BTSPLUS_TProtoXwjInfo83__Descriptor,
                  new string[] { "XwjNo", "XwjChannel", "ChlType", "ChgRange", "DChgRange", "CurrRange", "VolRange", "TempRange", "InnerResRange", "SampleRate", "GuidNo", "GuidTime", "FactorySN", "FactoryTime", "SoftVersion", "Function", "EffectiveUseOf", "DwKbChangeCount", "FirstCaliTime", "LatestCaliTime", "DwLatestCaliSoftWareVer", "DwLatestCaliToolingVer", "BtLatestCaliWorker", "DwCnp", "CnpTime", });
        // Five names for TProtoChlMap83, from UnitID through ChlType.
        internal__static_BTSPLUS_TProtoChlMap83__Descriptor = Descriptor.MessageTypes[2];
        internal__static_BTSPLUS_TProtoChlMap83__FieldAccessorTable = 
              new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoChlMap83, global::BTSPLUS.TProtoChlMap83.Builder>(internal__static_BTSPLUS_TProtoChlMap83__Descriptor,
                  new string[] { "UnitID", "ChlID", "AuxID", "RealChlID", "ChlType", });
        // TProtoParal83 binds three names: UnitID, ChlID and InsertTime.
        internal__static_BTSPLUS_TProtoParal83__Descriptor = Descriptor.MessageTypes[3];
        internal__static_BTSPLUS_TProtoParal83__FieldAccessorTable = 
              new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoParal83, global::BTSPLUS.TProtoParal83.Builder>(internal__static_BTSPLUS_TProtoParal83__Descriptor,
                  new string[] { "UnitID", "ChlID", "InsertTime", });
        // Five names for TProtoTempBox83, paired with its fields in order.
        internal__static_BTSPLUS_TProtoTempBox83__Descriptor = Descriptor.MessageTypes[4];
        internal__static_BTSPLUS_TProtoTempBox83__FieldAccessorTable = 
              new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoTempBox83, global::BTSPLUS.TProtoTempBox83.Builder>(internal__static_BTSPLUS_TProtoTempBox83__Descriptor,
                  new string[] { "UnitID", "ChlID", "TempBoxID", "FloorID", "ThermostatType", });
        // Index 5 is the last used, so six messages are bound in all.
        internal__static_BTSPLUS_TChlMode83__Descriptor = Descriptor.MessageTypes[5];
        internal__static_BTSPLUS_TChlMode83__FieldAccessorTable = 
              new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TChlMode83, global::BTSPLUS.TChlMode83.Builder>(internal__static_BTSPLUS_TChlMode83__Descriptor,
                  new string[] { "RealChlID", "IsMainMode", "GuidNo", "SoftVersion", });
        // Unlike DevInfo, no other file adds extensions here, since this file has no dependencies.
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        // Adds nothing, because this file's RegisterAllExtensions body is empty.
        RegisterAllExtensions(registry);
        return registry;
      };
      // The empty dependency array must agree with the descriptor data recording no dependencies,
      // or the library throws while building.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          }, assigner);
    }
    /// <summary>
    /// The body is empty because no extensions are declared in this file. It is public so dependent
    /// files can call it for their registries.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
  }
  #endregion
}
