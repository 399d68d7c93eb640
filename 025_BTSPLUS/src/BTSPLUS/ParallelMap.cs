/*
 * Builds the file descriptor that defines the TParallelMap message when the type is first used,
 * and stores that message's descriptor and reflection accessor table. The static constructor
 * decodes the embedded serialized descriptor and passes it, with no dependencies, to the library,
 * which calls the assigner delegate to store the results; TParallelMap reads these statics for its
 * Descriptor and field accessors.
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
  /// Static holder for the schema of ParallelMap.proto (imported by DevInfo.proto), whose descriptor the project does not carry: its fields are the ones the callers use (Client.PlusDevInfoRt, Client.PlusFileContinue), numbered in that order.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static partial class ParallelMap {

    #region Extension registration
    /// <summary>
    /// No extensions are declared, so the registry is left unchanged; PlusCmd still calls this
    /// while assembling its own registry.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Static variables
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TParallelMap__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TParallelMap, global::BTSPLUS.TParallelMap.Builder> internal__static_BTSPLUS_TParallelMap__FieldAccessorTable;
    #endregion
    #region Descriptor
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static pbd::FileDescriptor descriptor;

    static ParallelMap() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat("ChFQYXJhbGxlbE1hcC5wcm90bxIHQlRTUExVUyJGCgxUUGFyYWxsZWxNYXAS", 
            "FgoGTWFpbkNoGAEgASgNUgZNYWluQ2gSHgoKUGFyYWxsZWxDaBgCIAMoDVIK", 
            "UGFyYWxsZWxDaGIGcHJvdG8z"));
      // Runs once the library has built the FileDescriptor. It stores the root first, because
      // Descriptor returns that stored field, then takes the first message type and binds MainCh
      // and ParallelCh to its first and second fields.
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        internal__static_BTSPLUS_TParallelMap__Descriptor = Descriptor.MessageTypes[0];
        internal__static_BTSPLUS_TParallelMap__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TParallelMap, global::BTSPLUS.TParallelMap.Builder>(internal__static_BTSPLUS_TParallelMap__Descriptor,
                new string[] { "MainCh", "ParallelCh",  });
        // The registry is returned to the library, which re-reads the descriptor data with it;
        // here it holds no extensions.
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        return registry;
      };
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          }, assigner);
    }
    #endregion

  }
  #endregion

}

#endregion Designer generated code
