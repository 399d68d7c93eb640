/*
 * Builds the protocol buffer file descriptor for five message types once per process, along with
 * reflection accessor tables that let the library read and write their fields by property name.
 * The static constructor decodes an embedded serialized descriptor and passes it to the library
 * with the wrappers file descriptor as its only dependency. The library then calls back into the
 * assigner delegate, which stores the root descriptor and fills each message's descriptor and
 * accessor-table field. Any outside read of Descriptor or the internal fields runs the static
 * constructor first, so these fields are set before they are used.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace BTSPLUS {
  #region Messages

  /// <summary>
  /// The debugger steps over this class's code instead of stopping in it.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class GlobalPrt {
    #region Static variables
    /// <summary>
    /// Each descriptor and accessor-table pair serves one message type and stays null until the
    /// assigner delegate in the static constructor assigns it.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TPacketGlobalPrt__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<TPacketGlobalPrt, TPacketGlobalPrt.Builder> internal__static_BTSPLUS_TPacketGlobalPrt__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TRespGlobalPrt__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<TRespGlobalPrt, TRespGlobalPrt.Builder> internal__static_BTSPLUS_TRespGlobalPrt__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TReleaseAirPressureTimeOut__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<TReleaseAirPressureTimeOut, TReleaseAirPressureTimeOut.Builder> internal__static_BTSPLUS_TReleaseAirPressureTimeOut__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TIdleVoltPress__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<TIdleVoltPress, TIdleVoltPress.Builder> internal__static_BTSPLUS_TIdleVoltPress__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoFanCtrl__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<TProtoFanCtrl, TProtoFanCtrl.Builder> internal__static_BTSPLUS_TProtoFanCtrl__FieldAccessorTable;
    #endregion
    #region Descriptor
    /// <summary>
    /// Returns the root file descriptor that the assigner stores. There is no null guard, so the
    /// value depends on the static constructor having completed.
    /// </summary>
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static pbd::FileDescriptor descriptor;
    
    static GlobalPrt() {
      // The serialized descriptor bytes must stay consistent with the message classes and the
      // property name arrays below, because the accessor tables pair them up at startup.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "Cg9HbG9iYWxQcnQucHJvdG8SB0JUU1BMVVMaHmdvb2dsZS9wcm90b2J1Zi93",
            "cmFwcGVycy5wcm90byL8CAoQVFBhY2tldEdsb2JhbFBydBJBCg1GaXJlVGVt",
            "cFVwcGVyGAEgASgLMhsuZ29vZ2xlLnByb3RvYnVmLkZsb2F0VmFsdWVSDUZp",
            "cmVUZW1wVXBwZXISQQoNRmlyZVRlbXBMb3dlchgCIAEoCzIbLmdvb2dsZS5w",
            "cm90b2J1Zi5GbG9hdFZhbHVlUg1GaXJlVGVtcExvd2VyEkUKD0ZpeEVyclZv",
            "bHRVcHBlchgDIAEoCzIbLmdvb2dsZS5wcm90b2J1Zi5GbG9hdFZhbHVlUg9G",
            "aXhFcnJWb2x0VXBwZXISRQoPRml4RXJyVm9sdExvd2VyGAQgASgLMhsuZ29v",
            "Z2xlLnByb3RvYnVmLkZsb2F0VmFsdWVSD0ZpeEVyclZvbHRMb3dlchJhChlS",
            "ZWxlYXNlQWlyUHJlc3N1cmVUaW1lT3V0GAUgASgLMiMuQlRTUExVUy5UUmVs",
            "ZWFzZUFpclByZXNzdXJlVGltZU91dFIZUmVsZWFzZUFpclByZXNzdXJlVGlt",
            "ZU91dBJECg5SZWNvcmRaZXJvVGltZRgGIAEoCzIcLmdvb2dsZS5wcm90b2J1",
            "Zi5VSW50MzJWYWx1ZVIOUmVjb3JkWmVyb1RpbWUSSwoSRml4RXJyQXV4Vm9s",
            "dFVwcGVyGAcgASgLMhsuZ29vZ2xlLnByb3RvYnVmLkZsb2F0VmFsdWVSEkZp",
            "eEVyckF1eFZvbHRVcHBlchJLChJGaXhFcnJBdXhWb2x0TG93ZXIYCCABKAsy",
            "Gy5nb29nbGUucHJvdG9idWYuRmxvYXRWYWx1ZVISRml4RXJyQXV4Vm9sdExv",
            "d2VyEj0KDUlkbGVWb2x0UHJlc3MYCSABKAsyFy5CVFNQTFVTLlRJZGxlVm9s",
            "dFByZXNzUg1JZGxlVm9sdFByZXNzEjAKB0ZhbkN0cmwYCiABKAsyFi5CVFNQ",
            "TFVTLlRQcm90b0ZhbkN0cmxSB0ZhbkN0cmwSWgoZU3RlcFN3aXRjaFByb3RX",
            "aGVuRmFuQWJvchgLIAEoCzIcLmdvb2dsZS5wcm90b2J1Zi5VSW50MzJWYWx1",
            "ZVIZU3RlcFN3aXRjaFByb3RXaGVuRmFuQWJvchJsCiJTdGVwU3dpdGNoQ291",
            "bnRUaW1lV2hlblJlY3ZYd2pEYXRhGAwgASgLMhwuZ29vZ2xlLnByb3RvYnVm",
            "LlVJbnQzMlZhbHVlUiJTdGVwU3dpdGNoQ291bnRUaW1lV2hlblJlY3ZYd2pE",
            "YXRhEk4KE0NvbW1BYm5vcm1hbFRpbWVvdXQYDSABKAsyHC5nb29nbGUucHJv",
            "dG9idWYuVUludDMyVmFsdWVSE0NvbW1BYm5vcm1hbFRpbWVvdXQSPgoLUHJv",
            "Y2Vzc1R5cGUYDiABKAsyHC5nb29nbGUucHJvdG9idWYuVUludDMyVmFsdWVS",
            "C1Byb2Nlc3NUeXBlEkYKD0NDRGVsYXlTYW1wbGluZxgPIAEoCzIcLmdvb2ds",
            "ZS5wcm90b2J1Zi5VSW50MzJWYWx1ZVIPQ0NEZWxheVNhbXBsaW5nIlEKDlRS",
            "ZXNwR2xvYmFsUHJ0Ej8KDVJlc3BHbG9iYWxQcnQYASABKAsyGS5CVFNQTFVT",
            "LlRQYWNrZXRHbG9iYWxQcnRSDVJlc3BHbG9iYWxQcnQiXAoaVFJlbGVhc2VB",
            "aXJQcmVzc3VyZVRpbWVPdXQSDgoCUDEYASABKAJSAlAxEg4KAlAyGAIgASgC",
            "UgJQMhIOCgJUMRgDIAEoDVICVDESDgoCVDIYBCABKA1SAlQyIjoKDlRJZGxl",
            "Vm9sdFByZXNzEhIKBFZvbHQYASABKAJSBFZvbHQSFAoFUHJlc3MYAiABKAJS",
            "BVByZXNzIkkKDVRQcm90b0ZhbkN0cmwSGgoIT3BlblRpbWUYASABKA1SCE9w",
            "ZW5UaW1lEhwKCUNsb3NlVGltZRgCIAEoDVIJQ2xvc2VUaW1lYgZwcm90bzM="));
      // Runs after the library has parsed and linked the descriptor. The delegate receives the
      // built root and returns a registry the library can use for extensions.
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        // MessageTypes follows the declaration order inside the descriptor. Indices 0 to 4 must
        // therefore match that order, or a message class would be bound to another message's
        // descriptor.
        internal__static_BTSPLUS_TPacketGlobalPrt__Descriptor = Descriptor.MessageTypes[0];
        // The fifteen names are matched by position to the message's fields and resolved by
        // reflection against TPacketGlobalPrt and its Builder. A renamed property or a reordered
        // entry breaks field access at startup.
        internal__static_BTSPLUS_TPacketGlobalPrt__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<TPacketGlobalPrt, TPacketGlobalPrt.Builder>(internal__static_BTSPLUS_TPacketGlobalPrt__Descriptor,
                new string[] { "FireTempUpper", "FireTempLower", "FixErrVoltUpper", "FixErrVoltLower", "ReleaseAirPressureTimeOut", "RecordZeroTime", "FixErrAuxVoltUpper", "FixErrAuxVoltLower", "IdleVoltPress", "FanCtrl", "StepSwitchProtWhenFanAbor", "StepSwitchCountTimeWhenRecvXwjData", "CommAbnormalTimeout", "ProcessType", "CCDelaySampling", });
        internal__static_BTSPLUS_TRespGlobalPrt__Descriptor = Descriptor.MessageTypes[1];
        // TRespGlobalPrt exposes a single field, so its table takes a single property name.
        internal__static_BTSPLUS_TRespGlobalPrt__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<TRespGlobalPrt, TRespGlobalPrt.Builder>(internal__static_BTSPLUS_TRespGlobalPrt__Descriptor,
                new string[] { "RespGlobalPrt", });
        // Four names, P1, P2, T1 and T2, are paired in that order with
        // TReleaseAirPressureTimeOut's fields.
        internal__static_BTSPLUS_TReleaseAirPressureTimeOut__Descriptor = Descriptor.MessageTypes[2];
        internal__static_BTSPLUS_TReleaseAirPressureTimeOut__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<TReleaseAirPressureTimeOut, TReleaseAirPressureTimeOut.Builder>(internal__static_BTSPLUS_TReleaseAirPressureTimeOut__Descriptor,
                new string[] { "P1", "P2", "T1", "T2", });
        // TIdleVoltPress maps two fields, Volt then Press, in that order.
        internal__static_BTSPLUS_TIdleVoltPress__Descriptor = Descriptor.MessageTypes[3];
        internal__static_BTSPLUS_TIdleVoltPress__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<TIdleVoltPress, TIdleVoltPress.Builder>(internal__static_BTSPLUS_TIdleVoltPress__Descriptor,
                new string[] { "Volt", "Press", });
        // TProtoFanCtrl maps two fields, OpenTime then CloseTime, in that order.
        internal__static_BTSPLUS_TProtoFanCtrl__Descriptor = Descriptor.MessageTypes[4];
        internal__static_BTSPLUS_TProtoFanCtrl__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<TProtoFanCtrl, TProtoFanCtrl.Builder>(internal__static_BTSPLUS_TProtoFanCtrl__Descriptor,
                new string[] { "OpenTime", "CloseTime", });
        // The new registry collects this file's extensions and those of the wrappers dependency,
        // so the library can resolve extensions while finishing the descriptor.
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        global::google.protobuf.Wrappers.RegisterAllExtensions(registry);
        return registry;
      };
      // Parses the bytes and links them against the dependency array before invoking the assigner.
      // That order is why the assigner can read Descriptor immediately after setting it.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
            global::google.protobuf.Wrappers.Descriptor, 
          }, assigner);
    }
    #endregion
    /// <summary>
    /// The body is empty, so calling it adds nothing to the registry. The assigner still calls it
    /// alongside the wrappers registration.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
  }
  #endregion
  
}

#endregion Designer generated code
