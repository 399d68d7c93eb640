/*
 * Builds the descriptor of the ProtocReserveStop82 message once, in the static constructor, and
 * publishes it through internal static fields that the message class reads for its Descriptor and
 * field accessors. The Base64 bytes and the UnitChl64Info file descriptor, listed as its
 * dependency, go to InternalBuildGeneratedFileFrom. The library then calls back the assigner,
 * which fills the static fields and returns an extension registry. Reading Descriptor or either
 * static field from outside runs this constructor first, so none of them is seen unset after it
 * finishes.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace BTSCS.Proto {

  #region Descriptor holder
  /// <summary>
  /// Static holder for the schema of the reserve-stop request of the older devices, whose .proto file the project does not carry (fields from its caller, Client_0.cs). It imports UnitChl64Info.proto, whose embedded descriptor in Proto/Proto.cs is damaged, so building this one fails as well: the message does not load it when used, only reflection does.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static partial class ProtocReserveStop82 {

    #region Extension registration
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Static variables
    /// <summary>
    /// Set only inside the assigner callback, so it stays null until the static constructor has
    /// completed.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_BTSCS_ProtocReserveStop82__Descriptor;
    /// <summary>
    /// The property names must follow the message's field order, because the table binds each name
    /// to the accessor for the matching field.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocReserveStop82, global::BTSCS.ProtocReserveStop82.Builder> internal__static_BTSCS_ProtocReserveStop82__FieldAccessorTable;
    #endregion
    #region Descriptor
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static pbd::FileDescriptor descriptor;

    static ProtocReserveStop82() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat("ChlQcm90b2NSZXNlcnZlU3RvcDgyLnByb3RvEgVCVFNDUxoTVW5pdENobDY0", 
            "SW5mby5wcm90byK9AgoTUHJvdG9jUmVzZXJ2ZVN0b3A4MhIYCgdEZXZUeXBl", 
            "GAEgASgFUgdEZXZUeXBlEhQKBURldklEGAIgASgFUgVEZXZJRBIWCgZVbml0", 
            "SUQYAyABKAVSBlVuaXRJRBISCgRHdWlkGAQgASgMUgRHdWlkEigKB1VuaXRD", 
            "aGwYBSADKAsyDi5Vbml0Q2hsNjRJbmZvUgdVbml0Q2hsEhwKCVVuaXRDb3Vu", 
            "dBgGIAEoBVIJVW5pdENvdW50EiwKEVJlc2VydmVTdG9wT3BUeXBlGAcgASgF", 
            "UhFSZXNlcnZlU3RvcE9wVHlwZRIsChFSZXNlcnZlU3RvcEJ1ZkxlbhgIIAEo", 
            "BVIRUmVzZXJ2ZVN0b3BCdWZMZW4SJgoOUmVzZXJ2ZVN0b3BCdWYYCSABKAxS", 
            "DlJlc2VydmVTdG9wQnVm"));
      // The library invokes this callback with the built root descriptor before
      // InternalBuildGeneratedFileFrom returns.
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        // Takes the first message type of the file, the one the accessor table below is built for.
        internal__static_BTSCS_ProtocReserveStop82__Descriptor = Descriptor.MessageTypes[0];
        internal__static_BTSCS_ProtocReserveStop82__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocReserveStop82, global::BTSCS.ProtocReserveStop82.Builder>(internal__static_BTSCS_ProtocReserveStop82__Descriptor,
                new string[] { "DevType", "DevID", "UnitID", "Guid", "UnitChl", "UnitCount", "ReserveStopOpType", "ReserveStopBufLen", "ReserveStopBuf",  });
        // The returned registry holds the extensions of this file and of its import, though this
        // file's RegisterAllExtensions adds none.
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        global::Proto.UnitChl64Info.RegisterAllExtensions(registry);
        return registry;
      };
      // Reading UnitChl64Info.Descriptor here runs that holder's static constructor first, so an
      // exception thrown there surfaces as this type's initialization failure.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          global::Proto.UnitChl64Info.Descriptor, 
          }, assigner);
    }
    #endregion

  }
  #endregion

}

#endregion Designer generated code
