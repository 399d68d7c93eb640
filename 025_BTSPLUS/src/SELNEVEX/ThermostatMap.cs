#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbd = global::Google.ProtocolBuffers.Descriptors;
namespace SELNEVEX {

  #region Descriptor holder
  /// <summary>
  /// Holder through which SELNEVEX/Thermostat.cs imports ThermostatMap.proto. That file (package BTSPLUS) is the one
  /// BTSPLUS.ThermostatMap holds, so its descriptor and its messages (BTSPLUS.TThermostatMap ...) are used from there.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static partial class ThermostatMap {

    #region Extension registration
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
      global::BTSPLUS.ThermostatMap.RegisterAllExtensions(registry);
    }
    #endregion
    #region Descriptor
    public static pbd::FileDescriptor Descriptor {
      get { return global::BTSPLUS.ThermostatMap.Descriptor; }
    }
    #endregion

  }
  #endregion

}

#endregion Designer generated code
