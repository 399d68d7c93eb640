/*
 * Builds, once per process, the file descriptor for the TAuxChlMap and TAuxChl messages from
 * embedded serialized bytes. It links that descriptor against the DataType file it imports and
 * publishes it, together with the field accessor tables those message classes read.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace BTSPLUS {

  #region Descriptor holder
  /// <summary>
  /// Static holder for the schema of AuxChlMap.proto (imported by DevInfo.proto), whose descriptor the project does not carry: its fields are the ones the callers set (CmdMovePlus, ZwjUpdateAll, ChlViewRightMenu), numbered in that order.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static partial class AuxChlMap {

    #region Extension registration
    /// <summary>
    /// Adds nothing, as this file defines no extensions, but the assigner still calls it when
    /// building the registry.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Static variables
    /// <summary>
    /// Set by the assigner in the static constructor and null until that has run.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TAuxChlMap__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TAuxChlMap, global::BTSPLUS.TAuxChlMap.Builder> internal__static_BTSPLUS_TAuxChlMap__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TAuxChl__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TAuxChl, global::BTSPLUS.TAuxChl.Builder> internal__static_BTSPLUS_TAuxChl__FieldAccessorTable;
    #endregion
    #region Descriptor
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static pbd::FileDescriptor descriptor;

    static AuxChlMap() {
      // Base64 text of the serialized file descriptor; only the protocol buffer library parses it.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat("Cg9BdXhDaGxNYXAucHJvdG8SB0JUU1BMVVMaDkRhdGFUeXBlLnByb3RvIlQK", 
            "ClRBdXhDaGxNYXASHAoJTWFpbkNobElEGAEgASgNUglNYWluQ2hsSUQSKAoG", 
            "QXV4Q2hsGAIgAygLMhAuQlRTUExVUy5UQXV4Q2hsUgZBdXhDaGwibQoHVEF1", 
            "eENobBIaCghBdXhDaGxJRBgBIAEoDVIIQXV4Q2hsSUQSLgoIRGF0YVR5cGUY", 
            "AiABKA4yEi5CVFNQTFVTLlREYXRhVHlwZVIIRGF0YVR5cGUSFgoGVHlwZUlE", 
            "GAMgASgNUgZUeXBlSURiBnByb3RvMw=="));
      // Runs after the library has built the FileDescriptor. It stores the root and takes the
      // message types by position in the descriptor, index 0 as TAuxChlMap and 1 as TAuxChl. It
      // then pairs each message type with the field names for its accessor table.
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        internal__static_BTSPLUS_TAuxChlMap__Descriptor = Descriptor.MessageTypes[0];
        internal__static_BTSPLUS_TAuxChlMap__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TAuxChlMap, global::BTSPLUS.TAuxChlMap.Builder>(internal__static_BTSPLUS_TAuxChlMap__Descriptor,
                new string[] { "MainChlID", "AuxChl",  });
        internal__static_BTSPLUS_TAuxChl__Descriptor = Descriptor.MessageTypes[1];
        internal__static_BTSPLUS_TAuxChl__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TAuxChl, global::BTSPLUS.TAuxChl.Builder>(internal__static_BTSPLUS_TAuxChl__Descriptor,
                new string[] { "AuxChlID", "DataType", "TypeID",  });
        // The returned registry holds this file's extensions and DataType's, and goes back to the
        // library to resolve options.
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        global::BTSPLUS.DataType.RegisterAllExtensions(registry);
        return registry;
      };
      // Reading DataType.Descriptor here makes that dependency exist before this file is linked
      // against it.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          global::BTSPLUS.DataType.Descriptor, 
          }, assigner);
    }
    #endregion

  }
  #endregion

}

#endregion Designer generated code
