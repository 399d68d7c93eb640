/*
 * Builds and holds the file descriptor for the thermostat schema, on which TPacketThermostat and
 * TRespThermostat depend. A static constructor decodes the embedded descriptor data and builds it
 * against ThermostatMap's descriptor, which it depends on. A callback then stores the root and
 * wires the two message descriptors and their accessor tables. The static fields stay null until
 * this constructor has run, so reading Descriptor first is what fills them.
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
  /// Static holder for the schema of Thermostat.proto (set and reply of the thermostat map), the file SELNEVEX/Thermostat.cs also embeds.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static partial class Thermostat {

    #region Extension registration
    /// <summary>
    /// No extensions are declared for this schema, so nothing is added; the assigner still calls it
    /// along with ThermostatMap's registration.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Static variables
    /// <summary>
    /// Set only inside the assigner callback; the message classes read these to find their
    /// descriptor and property accessors.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TPacketThermostat__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TPacketThermostat, global::BTSPLUS.TPacketThermostat.Builder> internal__static_BTSPLUS_TPacketThermostat__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TRespThermostat__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TRespThermostat, global::BTSPLUS.TRespThermostat.Builder> internal__static_BTSPLUS_TRespThermostat__FieldAccessorTable;
    #endregion
    #region Descriptor
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static pbd::FileDescriptor descriptor;

    static Thermostat() {
      // Base64 text of the serialized file descriptor, joined from pieces and decoded to bytes
      // before the descriptor is built.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat("ChBUaGVybW9zdGF0LnByb3RvEgdCVFNQTFVTGhNUaGVybW9zdGF0TWFwLnBy", 
            "b3RvIsECChFUUGFja2V0VGhlcm1vc3RhdBIcCglPcGVyYXRpb24YASABKA1S", 
            "CU9wZXJhdGlvbhI3CgpUaGVybW9zdGF0GAIgASgLMhcuQlRTUExVUy5UVGhl", 
            "cm1vc3RhdE1hcFIKVGhlcm1vc3RhdBIrCgREZXZzGAMgAygLMhcuQlRTUExV", 
            "Uy5UVGhlcm1vc3RhdE1hcFIERGV2cxIYCgdEZXZUeXBlGAQgASgNUgdEZXZU", 
            "eXBlEkwKEkV4dGVybmFsRGV2TWFwSW5mbxgFIAMoCzIcLkJUU1BMVVMuVEV4", 
            "dGVybmFsRGV2TWFwSW5mb1ISRXh0ZXJuYWxEZXZNYXBJbmZvEkAKDkF1dG9Q", 
            "bGNNYXBJbmZvGAYgAygLMhguQlRTUExVUy5UQXV0b1BsY01hcEluZm9SDkF1", 
            "dG9QbGNNYXBJbmZvIr8CCg9UUmVzcFRoZXJtb3N0YXQSHAoJT3BlcmF0aW9u", 
            "GAEgASgNUglPcGVyYXRpb24SNwoKVGhlcm1vc3RhdBgCIAEoCzIXLkJUU1BM", 
            "VVMuVFRoZXJtb3N0YXRNYXBSClRoZXJtb3N0YXQSKwoERGV2cxgDIAMoCzIX", 
            "LkJUU1BMVVMuVFRoZXJtb3N0YXRNYXBSBERldnMSGAoHRGV2VHlwZRgEIAEo", 
            "DVIHRGV2VHlwZRJMChJFeHRlcm5hbERldk1hcEluZm8YBSADKAsyHC5CVFNQ", 
            "TFVTLlRFeHRlcm5hbERldk1hcEluZm9SEkV4dGVybmFsRGV2TWFwSW5mbxJA", 
            "Cg5BdXRvUGxjTWFwSW5mbxgGIAMoCzIYLkJUU1BMVVMuVEF1dG9QbGNNYXBJ", 
            "bmZvUg5BdXRvUGxjTWFwSW5mb2IGcHJvdG8z"));
      // Runs once the descriptor is built, receives the root and returns the registry used to
      // resolve extensions in the file.
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        // Indices follow the message order in the embedded data: entry 0 is TPacketThermostat,
        // entry 1 TRespThermostat.
        internal__static_BTSPLUS_TPacketThermostat__Descriptor = Descriptor.MessageTypes[0];
        // The names are the C# property names the accessor table binds to, given in the schema's
        // field order; renaming a property means changing this list too.
        internal__static_BTSPLUS_TPacketThermostat__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TPacketThermostat, global::BTSPLUS.TPacketThermostat.Builder>(internal__static_BTSPLUS_TPacketThermostat__Descriptor,
                new string[] { "Operation", "Thermostat", "Devs", "DevType", "ExternalDevMapInfo", "AutoPlcMapInfo",  });
        internal__static_BTSPLUS_TRespThermostat__Descriptor = Descriptor.MessageTypes[1];
        internal__static_BTSPLUS_TRespThermostat__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TRespThermostat, global::BTSPLUS.TRespThermostat.Builder>(internal__static_BTSPLUS_TRespThermostat__Descriptor,
                new string[] { "Operation", "Thermostat", "Devs", "DevType", "ExternalDevMapInfo", "AutoPlcMapInfo",  });
        // Extensions from both this file and ThermostatMap go into one registry, since messages
        // here refer to types from that file.
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        global::BTSPLUS.ThermostatMap.RegisterAllExtensions(registry);
        return registry;
      };
      // The dependency array must list ThermostatMap's descriptor so references to its types in
      // the embedded data can be resolved.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          global::BTSPLUS.ThermostatMap.Descriptor, 
          }, assigner);
    }
    #endregion

  }
  #endregion

}

#endregion Designer generated code
