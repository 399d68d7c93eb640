/*
 * Holds the schema of the BTSCS messages DBCItem, SmbusItem, AutoAdd, BitItem and JoinItem, and
 * builds it once from embedded bytes. The static constructor decodes a base64 string into a
 * serialized file descriptor and hands it to InternalBuildGeneratedFileFrom. That call passes the
 * built FileDescriptor back to the assigner delegate. The delegate keeps that root in descriptor.
 * For each message it also stores a MessageDescriptor and a FieldAccessorTable, which links the
 * descriptor's fields to properties of the message and its builder by name. All of this state is
 * static and is filled only inside that callback, so it is ready once any static member of the
 * class has been touched.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace BTSCS {
  #region Messages

  /// <summary>
  /// With Just My Code on, the debugger treats this class as non-user code, so stepping passes over
  /// it.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class ProtocDbcBase {
    #region Extension registration
    /// <summary>
    /// Registers nothing, so a registry passed in comes back unchanged; the assigner in the static
    /// constructor does not call it here.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Static variables
    /// <summary>
    /// There is one descriptor and accessor table pair per message type. Each pair stays null until
    /// the assigner runs during the static constructor and is not reassigned afterwards in this
    /// class. The pairs are internal, so only code in this assembly can read them.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_BTSCS_DBCItem__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.DBCItem, global::BTSCS.DBCItem.Builder> internal__static_BTSCS_DBCItem__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_SmbusItem__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.SmbusItem, global::BTSCS.SmbusItem.Builder> internal__static_BTSCS_SmbusItem__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_AutoAdd__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.AutoAdd, global::BTSCS.AutoAdd.Builder> internal__static_BTSCS_AutoAdd__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_BitItem__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.BitItem, global::BTSCS.BitItem.Builder> internal__static_BTSCS_BitItem__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_JoinItem__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.JoinItem, global::BTSCS.JoinItem.Builder> internal__static_BTSCS_JoinItem__FieldAccessorTable;
    #endregion
    #region Descriptor
    /// <summary>
    /// Returns the root set by the assigner. A first read from outside runs the static constructor
    /// before it returns, so callers see the value only after the assigner has stored it.
    /// </summary>
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static pbd::FileDescriptor descriptor;
    
    /// <summary>
    /// Runs once, before the first use of any static member. If the base64 is malformed or building
    /// the descriptor fails, every later access to the class throws TypeInitializationException.
    /// </summary>
    static ProtocDbcBase() {
      // The chunks are split only to keep lines short; string.Concat rejoins them before decoding.
      // An edit must keep the joined text valid base64 of the whole descriptor and consistent with
      // the accessor tables below.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChNQcm90b2NEYmNCYXNlLnByb3RvEgVCVFNDUyK6CAoHREJDSXRlbRIPCgdN",
            "c2dOYW1lGAEgAigJEhEKCU1lc3NhZ2VJRBgCIAIoDRITCgtNZXNzYWdlVHlw",
            "ZRgDIAIoDRISCgpTaWduYWxOYW1lGAQgAigJEgwKBFVuaXQYBSACKAkSDQoF",
            "U2NhbGUYBiACKAESDgoGT2Zmc2V0GAcgAigBEhAKCFN0YXJ0UG9zGAggAigN",
            "Eg4KBkxlbmd0aBgJIAIoDRIQCghNYXhWYWx1ZRgKIAIoARIQCghNaW5WYWx1",
            "ZRgLIAIoARIQCghJc1NpZ25lZBgMIAIoCBISCgpCeXRlRm9ybWF0GA0gAigN",
            "EhIKCk1zZ0NvbW1lbnQYDiACKAkSFQoNU2lnbmFsQ29tbWVudBgPIAIoCRIW",
            "Cg5HbG9iYWxWYXJpYWJsZRgQIAIoDRINCgVBdXhJRBgRIAIoDRIPCgdEYXRh",
            "UG9zGBIgAigNEhIKClNpZ25hbFR5cGUYEyABKA0SFQoNQ2FsY3VsYXRlVHlw",
            "ZRgUIAEoDRISCgpQYXJhbUdyb3VwGBUgASgMEhEKCVNlbmRJbmRleBgWIAEo",
            "DRISCgpTdGVwTGVuZ3RoGBcgASgNEg0KBWN5Y2xlGBggASgNEhMKC0JpbmFy",
            "eVBhcmFtGBkgASgMEhIKCkdyb3Vwc05hbWUYGiABKAkSFQoNRnJhbWVJbnRl",
            "cnZhbBgbIAEoDRIUCgxQYWNrSW50ZXJ2YWwYHCABKA0SEQoJRnJhbWVTZW5k",
            "GB0gASgNEhAKCFBhY2tTZW5kGB4gASgNEhEKCUN5Y2xlVHlwZRgfIAEoDRIT",
            "CghDdHJsSnVtcBggIAEoDToBMhITCgtTaWduYWxJbmRleBghIAEoBhIjCgts",
            "aXN0QXV0b0FkZBgiIAMoCzIOLkJUU0NTLkF1dG9BZGQSEgoKUGFja1JlbWFy",
            "axgjIAEoCRITCgtJbnRlcmZhY2VJRBgkIAEoDRIMCgRCYXVkGCUgASgNEgwK",
            "BFBhdGgYJiABKAkSDwoHUmVzSGVhZBgnIAEoDBIPCgdSZXNUYWlsGCggASgM",
            "EhAKCERiY0luZGV4GCkgASgNEhYKDlNpZ25hbERhdGFUeXBlGCogASgNEg8K",
            "B0lzQ2FuRkQYKyABKA0SGAoQQWRqYWNlbnRJbnRlcnZhbBgsIAEoDRIPCgdD",
            "b21tQm94GC0gASgNEhYKDk1lc3NhZ2VDaGFubmVsGC4gASgNEhEKCUNvbW1Q",
            "YXJhbRgvIAEoCRIWCg5DdHJsU2lnbmFsVHlwZRgwIAEoDRIXCg9DdHJsU2ln",
            "bmFsSW5kZXgYMSABKA0SGAoQTXVsdGlwbGV4b3JWYWx1ZRgyIAEoDRIYChBE",
            "YmNBZGRQYXJhbUdyb3VwGDMgASgMEhAKCElzQXV4Q2hsGDQgASgNEiUKDExp",
            "c3RKb2luSXRlbRg1IAMoCzIPLkJUU0NTLkpvaW5JdGVtIp0ECglTbWJ1c0l0",
            "ZW0SEwoLSW50ZXJmYWNlSUQYASACKA0SEgoKU2lnbmFsVHlwZRgCIAIoDRIV",
            "Cg1Db21tRnJlcXVlbmN5GAMgAigNEhAKCENoaXBOYW1lGAQgAigJEhAKCENo",
            "aXBUeXBlGAUgASgJEhMKC0NoaXBBZGRyZXNzGAYgAigNEhYKDkNoaXBBZGRy",
            "ZXNzTGVuGAcgAigNEhAKCFByb2R1Y2VyGAggASgJEhMKC0NoaXBDb21tZW50",
            "GAkgASgJEhQKDFJlZ2lzdGVyTmFtZRgKIAIoCRIXCg9SZWdpc3RlckFkZHJl",
            "c3MYCyACKA0SFgoOUmVnaXN0ZXJMZW5ndGgYDCACKA0SEQoJUmVhZFdyaXRl",
            "GA0gAigNEhcKD1JlZ2lzdGVyQ29tbWVudBgOIAEoCRIfCgdCaXREYXRhGA8g",
            "AygLMg4uQlRTQ1MuQml0SXRlbRIQCghSZWFkTW9kZRgQIAEoDRIPCgdSZWFk",
            "TnVtGBEgASgNEg8KB1JlYWRMZW4YEiABKA0SFAoMUmVhZEludGVydmFsGBMg",
            "ASgNEhEKCVdyaXRlTW9kZRgUIAEoDRIQCghXcml0ZU51bRgVIAEoDRIVCg1X",
            "cml0ZUludGVydmFsGBYgASgNEhEKCVdyaXRlRGF0YRgXIAEoDBIRCglTZW5k",
            "SW5kZXgYGCABKA0SGAoQQWRqYWNlbnRJbnRlcnZhbBgZIAEoDSJwCgdBdXRv",
            "QWRkEhIKClN0YXJ0SW5kZXgYASABKA0SFQoNQWRkTGVuZ3RoVHlwZRgCIAEo",
            "DRISCgpCeXRlRm9ybWF0GAMgASgNEhIKClN0ZXBMZW5ndGgYBCABKBISEgoK",
            "VXBwZXJMaW1pdBgFIAEoEiKFAgoHQml0SXRlbRIMCgROYW1lGAEgAigJEg0K",
            "BVNjYWxlGAIgASgBEg4KBk9mZnNldBgDIAEoARIQCghTdGFydFBvcxgEIAIo",
            "DRILCgNMZW4YBSACKA0SEAoITWF4VmFsdWUYBiACKAESEAoITWluVmFsdWUY",
            "ByACKAESEAoISXNTaWduZWQYCCABKAgSEQoJQnl0ZU9yZGVyGAkgAigNEg4K",
            "BkZvcm1hdBgKIAIoDRIMCgRVbml0GAsgASgJEg8KB0NvbW1lbnQYDCABKAkS",
            "FgoOR2xvYmFsVmFyaWFibGUYDSACKA0SDQoFQXV4SUQYDiACKA0SDwoHRGF0",
            "YVBvcxgPIAIoDSJBCghKb2luSXRlbRIQCghKb2luVHlwZRgBIAIoDRIRCglT",
            "aWduYWxHbG8YAiABKA0SEAoISm9pbkNoYXIYAyABKAk="));
      // InternalBuildGeneratedFileFrom calls this once with the built root, so everything that
      // needs the descriptor is set inside this delegate.
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        // Must come first: the lines below read Descriptor, which returns this field, and
        // MessageTypes on a null descriptor would throw NullReferenceException.
        descriptor = root;
        // MessageTypes lists the file's top-level messages in declaration order, so index 0 must
        // be the DBCItem message of the encoded schema. A wrong index would pair the C# type with
        // another message's fields.
        internal__static_BTSCS_DBCItem__Descriptor = Descriptor.MessageTypes[0];
        // Each name is paired with the descriptor's field at the same position and is looked up as
        // a property on DBCItem and DBCItem.Builder. The list must therefore follow field order
        // and match the property names exactly.
        internal__static_BTSCS_DBCItem__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.DBCItem, global::BTSCS.DBCItem.Builder>(internal__static_BTSCS_DBCItem__Descriptor,
                new string[] { "MsgName", "MessageID", "MessageType", "SignalName", "Unit", "Scale", "Offset", "StartPos", "Length", "MaxValue", "MinValue", "IsSigned", "ByteFormat", "MsgComment", "SignalComment", "GlobalVariable", "AuxID", "DataPos", "SignalType", "CalculateType", "ParamGroup", "SendIndex", "StepLength", "Cycle", "BinaryParam", "GroupsName", "FrameInterval", "PackInterval", "FrameSend", "PackSend", "CycleType", "CtrlJump", "SignalIndex", "ListAutoAdd", "PackRemark", "InterfaceID", "Baud", "Path", "ResHead", "ResTail", "DbcIndex", "SignalDataType", "IsCanFD", "AdjacentInterval", "CommBox", "MessageChannel", "CommParam", "CtrlSignalType", "CtrlSignalIndex", "MultiplexorValue", "DbcAddParamGroup", "IsAuxChl", "ListJoinItem", });
        // SmbusItem is taken at index 1. Its list ends at AdjacentInterval, whereas the BTSPLUS
        // SmbusItem table also names CtrlJump.
        internal__static_BTSCS_SmbusItem__Descriptor = Descriptor.MessageTypes[1];
        internal__static_BTSCS_SmbusItem__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.SmbusItem, global::BTSCS.SmbusItem.Builder>(internal__static_BTSCS_SmbusItem__Descriptor,
                new string[] { "InterfaceID", "SignalType", "CommFrequency", "ChipName", "ChipType", "ChipAddress", "ChipAddressLen", "Producer", "ChipComment", "RegisterName", "RegisterAddress", "RegisterLength", "ReadWrite", "RegisterComment", "BitData", "ReadMode", "ReadNum", "ReadLen", "ReadInterval", "WriteMode", "WriteNum", "WriteInterval", "WriteData", "SendIndex", "AdjacentInterval", });
        // AutoAdd at index 2 and BitItem at index 3 follow the same pattern. Inserting a message
        // earlier in the schema would shift every later index here.
        internal__static_BTSCS_AutoAdd__Descriptor = Descriptor.MessageTypes[2];
        internal__static_BTSCS_AutoAdd__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.AutoAdd, global::BTSCS.AutoAdd.Builder>(internal__static_BTSCS_AutoAdd__Descriptor,
                new string[] { "StartIndex", "AddLengthType", "ByteFormat", "StepLength", "UpperLimit", });
        internal__static_BTSCS_BitItem__Descriptor = Descriptor.MessageTypes[3];
        internal__static_BTSCS_BitItem__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.BitItem, global::BTSCS.BitItem.Builder>(internal__static_BTSCS_BitItem__Descriptor,
                new string[] { "Name", "Scale", "Offset", "StartPos", "Len", "MaxValue", "MinValue", "IsSigned", "ByteOrder", "Format", "Unit", "Comment", "GlobalVariable", "AuxID", "DataPos", });
        // JoinItem is the last of the five messages, at index 4. A schema with fewer message types
        // would make this index throw while the class initialises.
        internal__static_BTSCS_JoinItem__Descriptor = Descriptor.MessageTypes[4];
        internal__static_BTSCS_JoinItem__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.JoinItem, global::BTSCS.JoinItem.Builder>(internal__static_BTSCS_JoinItem__Descriptor,
                new string[] { "JoinType", "SignalGlo", "JoinChar", });
        // Returns null rather than a registry, so the library receives no extension registry from
        // this file. The BTSPLUS holder instead returns one passed through its own
        // RegisterAllExtensions, which adds nothing there either.
        return null;
      };
      // Builds the FileDescriptor from the bytes with no dependency files and then invokes the
      // assigner above. Any message type the schema's fields refer to must therefore be declared
      // in these same bytes.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          }, assigner);
    }
    #endregion
  }
  #endregion
  
}

#endregion Designer generated code
