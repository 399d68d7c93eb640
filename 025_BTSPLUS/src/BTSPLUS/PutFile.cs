/*
 * Builds the protobuf file descriptor for six message types (a put-file request, its response and
 * four nested payloads) and keeps each message's descriptor and field accessor table in static
 * fields. The static constructor decodes a base64 string into descriptor bytes and hands them to
 * the library. The library parses them and calls back into the assigner, which fills every static
 * field by position and returns an extension registry. The message classes read these statics, so
 * the static constructor must finish before any of them is used.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
#region Designer generated code

namespace BTSPLUS
{
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class PutFile {
    #region Static variables
    /// <summary>
    /// Each descriptor and accessor-table pair stays null until the assigner in the static
    /// constructor runs; reading one through any path other than this class's static initialization
    /// would see null.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TPacketPutFile__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TPacketPutFile, global::BTSPLUS.TPacketPutFile.Builder> internal__static_BTSPLUS_TPacketPutFile__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TRespPutFile__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TRespPutFile, global::BTSPLUS.TRespPutFile.Builder> internal__static_BTSPLUS_TRespPutFile__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoSimData__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoSimData, global::BTSPLUS.TProtoSimData.Builder> internal__static_BTSPLUS_TProtoSimData__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoSimStartInfo__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoSimStartInfo, global::BTSPLUS.TProtoSimStartInfo.Builder> internal__static_BTSPLUS_TProtoSimStartInfo__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoXwjUpgradeInfo__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoXwjUpgradeInfo, global::BTSPLUS.TProtoXwjUpgradeInfo.Builder> internal__static_BTSPLUS_TProtoXwjUpgradeInfo__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoExtDevJSONInfo__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoExtDevJSONInfo, global::BTSPLUS.TProtoExtDevJSONInfo.Builder> internal__static_BTSPLUS_TProtoExtDevJSONInfo__FieldAccessorTable;
    #endregion
    #region Descriptor
    /// <summary>
    /// Reading this property first triggers the static constructor, so callers always get the
    /// descriptor that the assigner stored.
    /// </summary>
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static pbd::FileDescriptor descriptor;
    
    /// <summary>
    /// Runs once per application domain, before the first access to any static member of this
    /// class, and sets up every static field in one pass.
    /// </summary>
    static PutFile() {
      // The concatenated chunks must decode byte for byte into a valid serialized file descriptor;
      // changing, reordering or dropping any chunk makes parsing fail or yields a different
      // message layout.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "Cg1QdXRGaWxlLnByb3RvEgdCVFNQTFVTIsUDCg5UUGFja2V0UHV0RmlsZRIa", 
            "CghGaWxlVHlwZRgBIAEoDVIIRmlsZVR5cGUSGAoHU2ltR3VpZBgCIAEoDFIH", 
            "U2ltR3VpZBISCgRHdWlkGAMgASgMUgRHdWlkEh4KCkJsb2NrQ291bnQYBCAB", 
            "KA1SCkJsb2NrQ291bnQSHgoKQmxvY2tJbmRleBgFIAEoDVIKQmxvY2tJbmRl", 
            "eBIaCghGaWxlUGF0aBgGIAEoCVIIRmlsZVBhdGgSMAoHU2ltRGF0YRgHIAMo", 
            "CzIWLkJUU1BMVVMuVFByb3RvU2ltRGF0YVIHU2ltRGF0YRIcCglEYXRhQ291", 
            "bnQYCCABKA1SCURhdGFDb3VudBI9CgpYd2pVcGdyYWRlGAkgASgLMh0uQlRT", 
            "UExVUy5UUHJvdG9Yd2pVcGdyYWRlSW5mb1IKWHdqVXBncmFkZRI/CgxTaW1T", 
            "dGFydEluZm8YCiABKAsyGy5CVFNQTFVTLlRQcm90b1NpbVN0YXJ0SW5mb1IM", 
            "U2ltU3RhcnRJbmZvEj0KCkV4dERldkpTT04YCyABKAsyHS5CVFNQTFVTLlRQ", 
            "cm90b0V4dERldkpTT05JbmZvUgpFeHREZXZKU09OIpgBCgxUUmVzcFB1dEZp", 
            "bGUSGgoIRmlsZVR5cGUYASABKA1SCEZpbGVUeXBlEhgKB1NpbUd1aWQYAiAB", 
            "KAxSB1NpbUd1aWQSEgoER3VpZBgDIAEoDFIER3VpZBIeCgpCbG9ja0NvdW50", 
            "GAQgASgNUgpCbG9ja0NvdW50Eh4KCkJsb2NrSW5kZXgYBSABKA1SCkJsb2Nr", 
            "SW5kZXgiWwoNVFByb3RvU2ltRGF0YRIWCgZzZXJpYWwYASABKA1SBnNlcmlh", 
            "bBIcCgl0aW1lUG9pbnQYAiABKARSCXRpbWVQb2ludBIUCgV2YWx1ZRgDIAEo", 
            "AlIFdmFsdWUiegoSVFByb3RvU2ltU3RhcnRJbmZvEiIKDFRpbWVSZWFsVW5p", 
            "dBgBIAEoDVIMVGltZVJlYWxVbml0EiQKDVZhbHVlUmVhbFVuaXQYAiABKA1S", 
            "DVZhbHVlUmVhbFVuaXQSGgoIVGltZU1vZGUYAyABKA1SCFRpbWVNb2RlInIK", 
            "FFRQcm90b1h3alVwZ3JhZGVJbmZvEhQKBVh3aklEGAEgAygNUgVYd2pJRBIc", 
            "CglUb3RhbFNpemUYAiABKA1SCVRvdGFsU2l6ZRIUCgVDcmMzMhgDIAEoDVIF", 
            "Q3JjMzISEAoDQnVmGAQgASgMUgNCdWYiXAoUVFByb3RvRXh0RGV2SlNPTklu", 
            "Zm8SHAoJVG90YWxTaXplGAEgASgNUglUb3RhbFNpemUSFAoFQ3JjMzIYAiAB", 
            "KA1SBUNyYzMyEhAKA0J1ZhgDIAEoDFIDQnVmKmoKCVRGaWxlVHlwZRIPCgt0", 
            "ZnRVbmRlZmluZRAAEgoKBnRmdFNpbRABEhEKDXRmdFh3alVwZ3JhZGUQAhIW", 
            "ChJ0ZnRTTUJ1c1h3alVwZ3JhZGUQAxIVChF0ZnRFeHREZXZKU09ORmlsZRAE", 
            "YgZwcm90bzM="));
      // The library invokes this callback with the parsed root descriptor. The root must be stored
      // in descriptor first, because every following line reads it back through the Descriptor
      // property and would otherwise dereference null.
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        // MessageTypes lists messages in their declaration order inside the descriptor bytes, so
        // index 0 must pair with TPacketPutFile; a wrong index would bind a class to another
        // message's field layout.
        internal__static_BTSPLUS_TPacketPutFile__Descriptor = Descriptor.MessageTypes[0];
        // The string array gives one property name per field in field order: eleven here, from
        // FileType through ExtDevJSON. The table uses these names to reach each field on the
        // message and builder, so a name must match its property.
        internal__static_BTSPLUS_TPacketPutFile__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TPacketPutFile, global::BTSPLUS.TPacketPutFile.Builder>(internal__static_BTSPLUS_TPacketPutFile__Descriptor,
                new string[] { "FileType", "SimGuid", "Guid", "BlockCount", "BlockIndex", "FilePath", "SimData", "DataCount", "XwjUpgrade", "SimStartInfo", "ExtDevJSON", });
        // Index 1 pairs with the response message; its five names repeat the first five request
        // fields, from FileType through BlockIndex.
        internal__static_BTSPLUS_TRespPutFile__Descriptor = Descriptor.MessageTypes[1];
        internal__static_BTSPLUS_TRespPutFile__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TRespPutFile, global::BTSPLUS.TRespPutFile.Builder>(internal__static_BTSPLUS_TRespPutFile__Descriptor,
                new string[] { "FileType", "SimGuid", "Guid", "BlockCount", "BlockIndex", });
        // Indexes 2 to 5 go to the nested payload messages that the request refers to; each later
        // block follows the same pattern of descriptor plus name list.
        internal__static_BTSPLUS_TProtoSimData__Descriptor = Descriptor.MessageTypes[2];
        internal__static_BTSPLUS_TProtoSimData__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoSimData, global::BTSPLUS.TProtoSimData.Builder>(internal__static_BTSPLUS_TProtoSimData__Descriptor,
                new string[] { "Serial", "TimePoint", "Value", });
        internal__static_BTSPLUS_TProtoSimStartInfo__Descriptor = Descriptor.MessageTypes[3];
        internal__static_BTSPLUS_TProtoSimStartInfo__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoSimStartInfo, global::BTSPLUS.TProtoSimStartInfo.Builder>(internal__static_BTSPLUS_TProtoSimStartInfo__Descriptor,
                new string[] { "TimeRealUnit", "ValueRealUnit", "TimeMode", });
        // This table lists four properties, XwjID, TotalSize, Crc32 and Buf; the next message's
        // table lists only the last three of them.
        internal__static_BTSPLUS_TProtoXwjUpgradeInfo__Descriptor = Descriptor.MessageTypes[4];
        internal__static_BTSPLUS_TProtoXwjUpgradeInfo__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoXwjUpgradeInfo, global::BTSPLUS.TProtoXwjUpgradeInfo.Builder>(internal__static_BTSPLUS_TProtoXwjUpgradeInfo__Descriptor,
                new string[] { "XwjID", "TotalSize", "Crc32", "Buf", });
        internal__static_BTSPLUS_TProtoExtDevJSONInfo__Descriptor = Descriptor.MessageTypes[5];
        internal__static_BTSPLUS_TProtoExtDevJSONInfo__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoExtDevJSONInfo, global::BTSPLUS.TProtoExtDevJSONInfo.Builder>(internal__static_BTSPLUS_TProtoExtDevJSONInfo__Descriptor,
                new string[] { "TotalSize", "Crc32", "Buf", });
        // The registry is returned to the library. Because RegisterAllExtensions adds nothing, it
        // stays empty.
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        return registry;
      };
      // The empty dependency array means the descriptor is built with no other proto files, so
      // every message type it refers to has to be declared within these same bytes.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          }, assigner);
    }
    #endregion
    
    /// <summary>
    /// Has an empty body, so calling it leaves the registry unchanged.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
  }
}

#endregion Designer generated code
