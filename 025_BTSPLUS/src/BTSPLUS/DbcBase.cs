/*
 * Holds the schema of the BTSPLUS messages DBCItem, SmbusItem, AutoAdd, BitItem and JoinItem and
 * builds it once, the way the BTSCS ProtocDbcBase holder does for its types of the same names. The
 * static constructor decodes the embedded base64 into a serialized file descriptor and passes it
 * to InternalBuildGeneratedFileFrom. That call's callback stores the root FileDescriptor, one
 * MessageDescriptor per message, and a FieldAccessorTable linking each message's fields to
 * properties of the message and its builder. Unlike the BTSCS holder, the callback ends by
 * creating an ExtensionRegistry, passing it through RegisterAllExtensions and returning it. The
 * SmbusItem table here also names one more field, CtrlJump.
 */
using pb = global::Google.ProtocolBuffers;
using pbd = global::Google.ProtocolBuffers.Descriptors;
namespace BTSPLUS {
  /// <summary>Holder for reflection information generated from DbcBase.proto</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class DbcBase {
    #region Extension registration
    /// <summary>
    /// Leaves the registry untouched. It is still called from the assigner, so any extension
    /// registered here would reach the registry built during static initialisation.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Static variables
    /// <summary>
    /// Set in pairs only by the assigner during static construction, and never reassigned
    /// afterwards in this class. Each descriptor is taken by position from MessageTypes, and each
    /// table is built from the descriptor beside it.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_DBCItem__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.DBCItem, global::BTSPLUS.DBCItem.Builder> internal__static_BTSPLUS_DBCItem__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_SmbusItem__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.SmbusItem, global::BTSPLUS.SmbusItem.Builder> internal__static_BTSPLUS_SmbusItem__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_AutoAdd__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.AutoAdd, global::BTSPLUS.AutoAdd.Builder> internal__static_BTSPLUS_AutoAdd__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_BitItem__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.BitItem, global::BTSPLUS.BitItem.Builder> internal__static_BTSPLUS_BitItem__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_JoinItem__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.JoinItem, global::BTSPLUS.JoinItem.Builder> internal__static_BTSPLUS_JoinItem__FieldAccessorTable;
    #endregion
    #region Descriptor
    /// <summary>
    /// Returns the root set by the assigner. The assigner itself reads this property, which works
    /// because it runs on the thread already executing the static constructor.
    /// </summary>
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static pbd::FileDescriptor descriptor;
    /// <summary>
    /// Runs once, before the first use of any static member. A FormatException from malformed
    /// base64, or a failure while building the descriptor, leaves the class throwing
    /// TypeInitializationException on every later access.
    /// </summary>
    static DbcBase() {
      // The chunks are split only for line length; string.Concat rejoins them before decoding. An
      // edit must keep the joined text valid base64 of the whole descriptor, in step with the name
      // lists below.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "Cg1EYmNCYXNlLnByb3RvEgdCVFNQTFVTIqANCgdEQkNJdGVtEhgKB01zZ05h",
            "bWUYASABKAlSB01zZ05hbWUSHAoJTWVzc2FnZUlEGAIgASgNUglNZXNzYWdl",
            "SUQSIAoLTWVzc2FnZVR5cGUYAyABKA1SC01lc3NhZ2VUeXBlEh4KClNpZ25h",
            "bE5hbWUYBCABKAlSClNpZ25hbE5hbWUSEgoEVW5pdBgFIAEoCVIEVW5pdBIU",
            "CgVTY2FsZRgGIAEoAVIFU2NhbGUSFgoGT2Zmc2V0GAcgASgBUgZPZmZzZXQS",
            "GgoIU3RhcnRQb3MYCCABKA1SCFN0YXJ0UG9zEhYKBkxlbmd0aBgJIAEoDVIG",
            "TGVuZ3RoEhoKCE1heFZhbHVlGAogASgBUghNYXhWYWx1ZRIaCghNaW5WYWx1",
            "ZRgLIAEoAVIITWluVmFsdWUSGgoISXNTaWduZWQYDCABKAhSCElzU2lnbmVk",
            "Eh4KCkJ5dGVGb3JtYXQYDSABKA1SCkJ5dGVGb3JtYXQSHgoKTXNnQ29tbWVu",
            "dBgOIAEoCVIKTXNnQ29tbWVudBIkCg1TaWduYWxDb21tZW50GA8gASgJUg1T",
            "aWduYWxDb21tZW50EiYKDkdsb2JhbFZhcmlhYmxlGBAgASgNUg5HbG9iYWxW",
            "YXJpYWJsZRIUCgVBdXhJRBgRIAEoDVIFQXV4SUQSGAoHRGF0YVBvcxgSIAEo",
            "DVIHRGF0YVBvcxIeCgpTaWduYWxUeXBlGBMgASgNUgpTaWduYWxUeXBlEiQK",
            "DUNhbGN1bGF0ZVR5cGUYFCABKA1SDUNhbGN1bGF0ZVR5cGUSHgoKUGFyYW1H",
            "cm91cBgVIAEoDFIKUGFyYW1Hcm91cBIcCglTZW5kSW5kZXgYFiABKA1SCVNl",
            "bmRJbmRleBIeCgpTdGVwTGVuZ3RoGBcgASgNUgpTdGVwTGVuZ3RoEhQKBWN5",
            "Y2xlGBggASgNUgVjeWNsZRIgCgtCaW5hcnlQYXJhbRgZIAEoDFILQmluYXJ5",
            "UGFyYW0SHgoKR3JvdXBzTmFtZRgaIAEoCVIKR3JvdXBzTmFtZRIkCg1GcmFt",
            "ZUludGVydmFsGBsgASgNUg1GcmFtZUludGVydmFsEiIKDFBhY2tJbnRlcnZh",
            "bBgcIAEoDVIMUGFja0ludGVydmFsEhwKCUZyYW1lU2VuZBgdIAEoDVIJRnJh",
            "bWVTZW5kEhoKCFBhY2tTZW5kGB4gASgNUghQYWNrU2VuZBIcCglDeWNsZVR5",
            "cGUYHyABKA1SCUN5Y2xlVHlwZRIaCghDdHJsSnVtcBggIAEoDVIIQ3RybEp1",
            "bXASIAoLU2lnbmFsSW5kZXgYISABKAZSC1NpZ25hbEluZGV4EjIKC2xpc3RB",
            "dXRvQWRkGCIgAygLMhAuQlRTUExVUy5BdXRvQWRkUgtsaXN0QXV0b0FkZBIe",
            "CgpQYWNrUmVtYXJrGCMgASgJUgpQYWNrUmVtYXJrEiAKC0ludGVyZmFjZUlE",
            "GCQgASgNUgtJbnRlcmZhY2VJRBISCgRCYXVkGCUgASgNUgRCYXVkEhIKBFBh",
            "dGgYJiABKAlSBFBhdGgSGAoHUmVzSGVhZBgnIAEoDFIHUmVzSGVhZBIYCgdS",
            "ZXNUYWlsGCggASgMUgdSZXNUYWlsEhoKCERiY0luZGV4GCkgASgNUghEYmNJ",
            "bmRleBImCg5TaWduYWxEYXRhVHlwZRgqIAEoDVIOU2lnbmFsRGF0YVR5cGUS",
            "GAoHSXNDYW5GRBgrIAEoDVIHSXNDYW5GRBIqChBBZGphY2VudEludGVydmFs",
            "GCwgASgNUhBBZGphY2VudEludGVydmFsEhgKB0NvbW1Cb3gYLSABKA1SB0Nv",
            "bW1Cb3gSJgoOTWVzc2FnZUNoYW5uZWwYLiABKA1SDk1lc3NhZ2VDaGFubmVs",
            "EhwKCUNvbW1QYXJhbRgvIAEoCVIJQ29tbVBhcmFtEiYKDkN0cmxTaWduYWxU",
            "eXBlGDAgASgNUg5DdHJsU2lnbmFsVHlwZRIoCg9DdHJsU2lnbmFsSW5kZXgY",
            "MSABKA1SD0N0cmxTaWduYWxJbmRleBIqChBNdWx0aXBsZXhvclZhbHVlGDIg",
            "ASgNUhBNdWx0aXBsZXhvclZhbHVlEioKEERiY0FkZFBhcmFtR3JvdXAYMyAB",
            "KAxSEERiY0FkZFBhcmFtR3JvdXASGgoISXNBdXhDaGwYNCABKA1SCElzQXV4",
            "Q2hsEjUKDExpc3RKb2luSXRlbRg1IAMoCzIRLkJUU1BMVVMuSm9pbkl0ZW1S",
            "DExpc3RKb2luSXRlbSL1BgoJU21idXNJdGVtEiAKC0ludGVyZmFjZUlEGAEg",
            "ASgNUgtJbnRlcmZhY2VJRBIeCgpTaWduYWxUeXBlGAIgASgNUgpTaWduYWxU",
            "eXBlEiQKDUNvbW1GcmVxdWVuY3kYAyABKA1SDUNvbW1GcmVxdWVuY3kSGgoI",
            "Q2hpcE5hbWUYBCABKAlSCENoaXBOYW1lEhoKCENoaXBUeXBlGAUgASgJUghD",
            "aGlwVHlwZRIgCgtDaGlwQWRkcmVzcxgGIAEoDVILQ2hpcEFkZHJlc3MSJgoO",
            "Q2hpcEFkZHJlc3NMZW4YByABKA1SDkNoaXBBZGRyZXNzTGVuEhoKCFByb2R1",
            "Y2VyGAggASgJUghQcm9kdWNlchIgCgtDaGlwQ29tbWVudBgJIAEoCVILQ2hp",
            "cENvbW1lbnQSIgoMUmVnaXN0ZXJOYW1lGAogASgJUgxSZWdpc3Rlck5hbWUS",
            "KAoPUmVnaXN0ZXJBZGRyZXNzGAsgASgNUg9SZWdpc3RlckFkZHJlc3MSJgoO",
            "UmVnaXN0ZXJMZW5ndGgYDCABKA1SDlJlZ2lzdGVyTGVuZ3RoEhwKCVJlYWRX",
            "cml0ZRgNIAEoDVIJUmVhZFdyaXRlEigKD1JlZ2lzdGVyQ29tbWVudBgOIAEo",
            "CVIPUmVnaXN0ZXJDb21tZW50EioKB0JpdERhdGEYDyADKAsyEC5CVFNQTFVT",
            "LkJpdEl0ZW1SB0JpdERhdGESGgoIUmVhZE1vZGUYECABKA1SCFJlYWRNb2Rl",
            "EhgKB1JlYWROdW0YESABKA1SB1JlYWROdW0SGAoHUmVhZExlbhgSIAEoDVIH",
            "UmVhZExlbhIiCgxSZWFkSW50ZXJ2YWwYEyABKA1SDFJlYWRJbnRlcnZhbBIc",
            "CglXcml0ZU1vZGUYFCABKA1SCVdyaXRlTW9kZRIaCghXcml0ZU51bRgVIAEo",
            "DVIIV3JpdGVOdW0SJAoNV3JpdGVJbnRlcnZhbBgWIAEoDVINV3JpdGVJbnRl",
            "cnZhbBIcCglXcml0ZURhdGEYFyABKAxSCVdyaXRlRGF0YRIcCglTZW5kSW5k",
            "ZXgYGCABKA1SCVNlbmRJbmRleBIqChBBZGphY2VudEludGVydmFsGBkgASgN",
            "UhBBZGphY2VudEludGVydmFsEhoKCEN0cmxKdW1wGBogASgNUghDdHJsSnVt",
            "cCKvAQoHQXV0b0FkZBIeCgpTdGFydEluZGV4GAEgASgNUgpTdGFydEluZGV4",
            "EiQKDUFkZExlbmd0aFR5cGUYAiABKA1SDUFkZExlbmd0aFR5cGUSHgoKQnl0",
            "ZUZvcm1hdBgDIAEoDVIKQnl0ZUZvcm1hdBIeCgpTdGVwTGVuZ3RoGAQgASgS",
            "UgpTdGVwTGVuZ3RoEh4KClVwcGVyTGltaXQYBSABKBJSClVwcGVyTGltaXQi",
            "iQMKB0JpdEl0ZW0SEgoETmFtZRgBIAEoCVIETmFtZRIUCgVTY2FsZRgCIAEo",
            "AVIFU2NhbGUSFgoGT2Zmc2V0GAMgASgBUgZPZmZzZXQSGgoIU3RhcnRQb3MY",
            "BCABKA1SCFN0YXJ0UG9zEhAKA0xlbhgFIAEoDVIDTGVuEhoKCE1heFZhbHVl",
            "GAYgASgBUghNYXhWYWx1ZRIaCghNaW5WYWx1ZRgHIAEoAVIITWluVmFsdWUS",
            "GgoISXNTaWduZWQYCCABKAhSCElzU2lnbmVkEhwKCUJ5dGVPcmRlchgJIAEo",
            "DVIJQnl0ZU9yZGVyEhYKBkZvcm1hdBgKIAEoDVIGRm9ybWF0EhIKBFVuaXQY",
            "CyABKAlSBFVuaXQSGAoHQ29tbWVudBgMIAEoCVIHQ29tbWVudBImCg5HbG9i",
            "YWxWYXJpYWJsZRgNIAEoDVIOR2xvYmFsVmFyaWFibGUSFAoFQXV4SUQYDiAB",
            "KA1SBUF1eElEEhgKB0RhdGFQb3MYDyABKA1SB0RhdGFQb3MiYAoISm9pbkl0",
            "ZW0SGgoISm9pblR5cGUYASABKA1SCEpvaW5UeXBlEhwKCVNpZ25hbEdsbxgC",
            "IAEoDVIJU2lnbmFsR2xvEhoKCEpvaW5DaGFyGAMgASgJUghKb2luQ2hhcmIG",
            "cHJvdG8z"));
      // InternalBuildGeneratedFileFrom calls this once with the built root and takes back whatever
      // registry it returns.
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        // Assigned before anything else because the next lines reach the root through the
        // Descriptor property, which would otherwise still be null.
        descriptor = root;
        // The code takes DBCItem at 0, SmbusItem at 1, AutoAdd at 2, BitItem at 3 and JoinItem at
        // 4. Those positions must be the schema's declaration order, the same order the BTSCS
        // holder assumes.
        internal__static_BTSPLUS_DBCItem__Descriptor = Descriptor.MessageTypes[0];
        // The i-th name is matched to the i-th field of the descriptor and looked up as a property
        // on both DBCItem and DBCItem.Builder. Renaming a property, or reordering the list without
        // the schema, would link values to the wrong field. This list has the same entries in the
        // same order as the BTSCS DBCItem table.
        internal__static_BTSPLUS_DBCItem__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.DBCItem, global::BTSPLUS.DBCItem.Builder>(internal__static_BTSPLUS_DBCItem__Descriptor,
                new string[] { "MsgName", "MessageID", "MessageType", "SignalName", "Unit", "Scale", "Offset", "StartPos", "Length", "MaxValue", "MinValue", "IsSigned", "ByteFormat", "MsgComment", "SignalComment", "GlobalVariable", "AuxID", "DataPos", "SignalType", "CalculateType", "ParamGroup", "SendIndex", "StepLength", "Cycle", "BinaryParam", "GroupsName", "FrameInterval", "PackInterval", "FrameSend", "PackSend", "CycleType", "CtrlJump", "SignalIndex", "ListAutoAdd", "PackRemark", "InterfaceID", "Baud", "Path", "ResHead", "ResTail", "DbcIndex", "SignalDataType", "IsCanFD", "AdjacentInterval", "CommBox", "MessageChannel", "CommParam", "CtrlSignalType", "CtrlSignalIndex", "MultiplexorValue", "DbcAddParamGroup", "IsAuxChl", "ListJoinItem" });
        // Unlike the BTSCS table, this list ends with CtrlJump after AdjacentInterval, so the
        // BTSPLUS SmbusItem has one more named field than the BTSCS one.
        internal__static_BTSPLUS_SmbusItem__Descriptor = Descriptor.MessageTypes[1];
        internal__static_BTSPLUS_SmbusItem__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.SmbusItem, global::BTSPLUS.SmbusItem.Builder>(internal__static_BTSPLUS_SmbusItem__Descriptor,
                new string[] { "InterfaceID", "SignalType", "CommFrequency", "ChipName", "ChipType", "ChipAddress", "ChipAddressLen", "Producer", "ChipComment", "RegisterName", "RegisterAddress", "RegisterLength", "ReadWrite", "RegisterComment", "BitData", "ReadMode", "ReadNum", "ReadLen", "ReadInterval", "WriteMode", "WriteNum", "WriteInterval", "WriteData", "SendIndex", "AdjacentInterval", "CtrlJump" });
        // AutoAdd at index 2; its names match the BTSCS AutoAdd table entry for entry, StepLength
        // and UpperLimit included.
        internal__static_BTSPLUS_AutoAdd__Descriptor = Descriptor.MessageTypes[2];
        internal__static_BTSPLUS_AutoAdd__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.AutoAdd, global::BTSPLUS.AutoAdd.Builder>(internal__static_BTSPLUS_AutoAdd__Descriptor,
                new string[] { "StartIndex", "AddLengthType", "ByteFormat", "StepLength", "UpperLimit" });
        // BitItem at index 3 repeats several per-signal names of DBCItem, such as Scale, Offset,
        // StartPos, MaxValue, MinValue and IsSigned. Where DBCItem has Length and ByteFormat, it
        // uses Len and ByteOrder. Each list is resolved against its own type, so the spellings
        // must match that type's properties.
        internal__static_BTSPLUS_BitItem__Descriptor = Descriptor.MessageTypes[3];
        internal__static_BTSPLUS_BitItem__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.BitItem, global::BTSPLUS.BitItem.Builder>(internal__static_BTSPLUS_BitItem__Descriptor,
                new string[] { "Name", "Scale", "Offset", "StartPos", "Len", "MaxValue", "MinValue", "IsSigned", "ByteOrder", "Format", "Unit", "Comment", "GlobalVariable", "AuxID", "DataPos" });
        // JoinItem at index 4 is the last entry. If the schema declared fewer than five messages,
        // this index would throw while the class initialises.
        internal__static_BTSPLUS_JoinItem__Descriptor = Descriptor.MessageTypes[4];
        internal__static_BTSPLUS_JoinItem__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.JoinItem, global::BTSPLUS.JoinItem.Builder>(internal__static_BTSPLUS_JoinItem__Descriptor,
                new string[] { "JoinType", "SignalGlo", "JoinChar" });
        // A fresh registry is created and passed through RegisterAllExtensions, which adds
        // nothing. The library therefore receives an empty registry rather than null.
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        return registry;
      };
      // Builds the descriptor with an empty dependency list and then calls the assigner. Any type
      // that the schema's fields reference must therefore be declared in these same bytes.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          }, assigner);
    }
    #endregion
  }
}
