#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace BTSCS.Proto {

  #region Descriptor holder
  /// <summary>
  /// Static holder for the schema of StartChl.proto, imported by ProtocHisContinueMap.proto, which the project does not carry. Its one message, StartChlMap, is the type of ProtocHisContinueMap.ChlMap; no caller reads or sets a field of it, so it declares none, and whatever a peer sends in it is kept as unknown fields and written back unchanged.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static partial class StartChl {

    #region Extension registration
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Static variables
    internal static pbd::MessageDescriptor internal__static_StartChlMap__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::StartChlMap, global::StartChlMap.Builder> internal__static_StartChlMap__FieldAccessorTable;
    #endregion
    #region Descriptor
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static pbd::FileDescriptor descriptor;

    static StartChl() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat("Cg5TdGFydENobC5wcm90byINCgtTdGFydENobE1hcA=="));
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        internal__static_StartChlMap__Descriptor = Descriptor.MessageTypes[0];
        internal__static_StartChlMap__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::StartChlMap, global::StartChlMap.Builder>(internal__static_StartChlMap__Descriptor,
                new string[] {  });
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
