#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace BTSPLUS {
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class RtData {
    #region Static variables
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TPacketRtData__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TPacketRtData, global::BTSPLUS.TPacketRtData.Builder> internal__static_BTSPLUS_TPacketRtData__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoOneRt__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoOneRt, global::BTSPLUS.TProtoOneRt.Builder> internal__static_BTSPLUS_TProtoOneRt__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoMainRt__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoMainRt, global::BTSPLUS.TProtoMainRt.Builder> internal__static_BTSPLUS_TProtoMainRt__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoAuxRt__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoAuxRt, global::BTSPLUS.TProtoAuxRt.Builder> internal__static_BTSPLUS_TProtoAuxRt__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoWholeMachineRt__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoWholeMachineRt, global::BTSPLUS.TProtoWholeMachineRt.Builder> internal__static_BTSPLUS_TProtoWholeMachineRt__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoSystemInfo__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoSystemInfo, global::BTSPLUS.TProtoSystemInfo.Builder> internal__static_BTSPLUS_TProtoSystemInfo__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoDiskInfo__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoDiskInfo, global::BTSPLUS.TProtoDiskInfo.Builder> internal__static_BTSPLUS_TProtoDiskInfo__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoDbcRt__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoDbcRt, global::BTSPLUS.TProtoDbcRt.Builder> internal__static_BTSPLUS_TProtoDbcRt__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoUpCastRt__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoUpCastRt, global::BTSPLUS.TProtoUpCastRt.Builder> internal__static_BTSPLUS_TProtoUpCastRt__FieldAccessorTable;
    #endregion
    #region Extensions
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Static variables
    private static pbd::FileDescriptor descriptor;
    #endregion
    #region Descriptor
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    #endregion
    #region Constructor
    static RtData() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "CgxSdERhdGEucHJvdG8SB0JUU1BMVVMaDkRhdGFUeXBlLnByb3RvGg5DaFN0",
            "YXR1cy5wcm90bxoOU3RlcFR5cGUucHJvdG8ivwEKDVRQYWNrZXRSdERhdGES",
            "LAoGUnREYXRhGAEgAygLMhQuQlRTUExVUy5UUHJvdG9PbmVSdFIGUnREYXRh",
            "EkUKDldob2xlTWFjaGluZVJ0GAIgASgLMh0uQlRTUExVUy5UUHJvdG9XaG9s",
            "ZU1hY2hpbmVSdFIOV2hvbGVNYWNoaW5lUnQSOQoKWndqU3lzSW5mbxgDIAEo",
            "CzIZLkJUU1BMVVMuVFByb3RvU3lzdGVtSW5mb1IKWndqU3lzSW5mbyKNAgoL",
            "VFByb3RvT25lUnQSLQoGTWFpblJ0GAEgASgLMhUuQlRTUExVUy5UUHJvdG9N",
            "YWluUnRSBk1haW5SdBIqCgVBdXhSdBgCIAMoCzIULkJUU1BMVVMuVFByb3Rv",
            "QXV4UnRSBUF1eFJ0EioKBURiY1J0GAMgAygLMhQuQlRTUExVUy5UUHJvdG9E",
            "YmNSdFIFRGJjUnQSLgoHU21idXNSdBgEIAMoCzIULkJUU1BMVVMuVFByb3Rv",
            "RGJjUnRSB1NtYnVzUnQSEgoEQ2hObxgFIAEoDVIEQ2hObxIzCghVcENhc3RS",
            "dBgGIAMoCzIXLkJUU1BMVVMuVFByb3RvVXBDYXN0UnRSCFVwQ2FzdFJ0IugG",
            "CgxUUHJvdG9NYWluUnQSGAoHQ3ljbGVObxgCIAEoDVIHQ3ljbGVObxIWCgZT",
            "dGVwTm8YAyADKA1SBlN0ZXBObxIuCghTdGVwVHlwZRgEIAEoDjISLkJUU1BM",
            "VVMuVFN0ZXBUeXBlUghTdGVwVHlwZRIuCghDaFN0YXR1cxgFIAEoDjISLkJU",
            "U1BMVVMuVENoU3RhdHVzUghDaFN0YXR1cxIgCgtTdGVwUnVuVGltZRgGIAEo",
            "BFILU3RlcFJ1blRpbWUSGAoHVm9sdGFnZRgHIAEoAlIHVm9sdGFnZRIYCgdD",
            "dXJyZW50GAggASgCUgdDdXJyZW50EhYKBkNoZ0NhcBgJIAEoAVIGQ2hnQ2Fw",
            "EhgKB0RjaGdDYXAYCiABKAFSB0RjaGdDYXASHAoJQ2hnRW5lcmd5GAsgASgB",
            "UglDaGdFbmVyZ3kSIAoLRGNoZ0VFbmVyZ3kYDCABKAFSC0RjaGdFRW5lcmd5",
            "EhoKCEN1clJhbmdlGA0gASgCUghDdXJSYW5nZRIYCgdMb2dJbmZvGA4gASgN",
            "UgdMb2dJbmZvEiIKDFRvdG9sUnVuVGltZRgPIAEoBFIMVG90b2xSdW5UaW1l",
            "EhYKBlRlc3RJRBgQIAEoDVIGVGVzdElEEiQKDVJlc2VydmVTdGVwTm8YESAB",
            "KA1SDVJlc2VydmVTdGVwTm8SIgoMUmVzZXJ2ZUN5Y2xlGBIgASgNUgxSZXNl",
            "cnZlQ3ljbGUSIAoLUmVzZXJ2ZVR5cGUYEyABKA1SC1Jlc2VydmVUeXBlEigK",
            "D1ZvaWNlTGlnaHRTdGF0ZRgUIAEoDVIPVm9pY2VMaWdodFN0YXRlEiAKC1Jl",
            "c2VydmVUaW1lGBUgASgNUgtSZXNlcnZlVGltZRImCg5SZXNlcnZlVGltZU91",
            "dBgWIAEoDVIOUmVzZXJ2ZVRpbWVPdXQSGgoITG9nVmFsdWUYFyADKAJSCExv",
            "Z1ZhbHVlEhwKCUNoQ29ubmVjdBgYIAEoDVIJQ2hDb25uZWN0EiIKDEZvcmJp",
            "ZFJlc3VtZRgZIAEoDVIMRm9yYmlkUmVzdW1lEhYKBklzQ2FsaRgaIAEoDVIG",
            "SXNDYWxpEhoKCFRvdGFsQ2FwGBsgASgBUghUb3RhbENhcBIaCghUb3RhbEVu",
            "ZxgcIAEoAVIIVG90YWxFbmcipQEKC1RQcm90b0F1eFJ0Ei4KCERhdGFUeXBl",
            "GAEgASgOMhIuQlRTUExVUy5URGF0YVR5cGVSCERhdGFUeXBlEhgKB0F1eENo",
            "Tm8YAiABKA1SB0F1eENoTm8SFgoGVHlwZUlEGAMgASgNUgZUeXBlSUQSFAoF",
            "VmFsdWUYBCABKAJSBVZhbHVlEh4KCkF1eENvbm5lY3QYBSABKA1SCkF1eENv",
            "bm5lY3QiVAoUVFByb3RvV2hvbGVNYWNoaW5lUnQSHAoJRmFuU3RhdHVzGAEg",
            "AygFUglGYW5TdGF0dXMSHgoKRHJhdWdodEZhbhgCIAMoBVIKRHJhdWdodEZh",
            "biLJAQoQVFByb3RvU3lzdGVtSW5mbxIYCgdDdXBSYXRlGAEgASgCUgdDdXBS",
            "YXRlEiAKC1RvdGFsTWVtb3J5GAIgASgEUgtUb3RhbE1lbW9yeRIeCgpVc2Vk",
            "TWVtb3J5GAMgASgEUgpVc2VkTWVtb3J5EjMKCERpc2tJbmZvGAQgAygLMhcu",
            "QlRTUExVUy5UUHJvdG9EaXNrSW5mb1IIRGlza0luZm8SJAoNYmF0dGVyeVN0",
            "YXR1cxgFIAEoDVINYmF0dGVyeVN0YXR1cyJKCg5UUHJvdG9EaXNrSW5mbxIc",
            "CglUb3RhbERpc2sYASABKARSCVRvdGFsRGlzaxIaCghVc2VkRGlzaxgCIAEo",
            "BFIIVXNlZERpc2siQQoLVFByb3RvRGJjUnQSGgoIQXV4Q2hsTm8YASABKA1S",
            "CEF1eENobE5vEhYKBkRiY0J1ZhgCIAEoDFIGRGJjQnVmIlIKDlRQcm90b1Vw",
            "Q2FzdFJ0EhIKBFR5cGUYASABKA1SBFR5cGUSFgoGTnVtYmVyGAIgASgNUgZO",
            "dW1iZXISFAoFVmFsdWUYAyABKAJSBVZhbHVlYgZwcm90bzM="));
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        internal__static_BTSPLUS_TPacketRtData__Descriptor = Descriptor.MessageTypes[0];
        internal__static_BTSPLUS_TPacketRtData__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TPacketRtData, global::BTSPLUS.TPacketRtData.Builder>(internal__static_BTSPLUS_TPacketRtData__Descriptor,
                new string[] { "RtData", "WholeMachineRt", "ZwjSysInfo", });
        internal__static_BTSPLUS_TProtoOneRt__Descriptor = Descriptor.MessageTypes[1];
        internal__static_BTSPLUS_TProtoOneRt__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoOneRt, global::BTSPLUS.TProtoOneRt.Builder>(internal__static_BTSPLUS_TProtoOneRt__Descriptor,
                new string[] { "MainRt", "AuxRt", "DbcRt", "SmbusRt", "ChNo", "UpCastRt", });
        internal__static_BTSPLUS_TProtoMainRt__Descriptor = Descriptor.MessageTypes[2];
        internal__static_BTSPLUS_TProtoMainRt__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoMainRt, global::BTSPLUS.TProtoMainRt.Builder>(internal__static_BTSPLUS_TProtoMainRt__Descriptor,
                new string[] { "CycleNo", "StepNo", "StepType", "ChStatus", "StepRunTime", "Voltage", "Current", "ChgCap", "DchgCap", "ChgEnergy", "DchgEEnergy", "CurRange", "LogInfo", "TotolRunTime", "TestID", "ReserveStepNo", "ReserveCycle", "ReserveType", "VoiceLightState", "ReserveTime", "ReserveTimeOut", "LogValue", "ChConnect", "ForbidResume", "IsCali", "TotalCap", "TotalEng", });
        internal__static_BTSPLUS_TProtoAuxRt__Descriptor = Descriptor.MessageTypes[3];
        internal__static_BTSPLUS_TProtoAuxRt__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoAuxRt, global::BTSPLUS.TProtoAuxRt.Builder>(internal__static_BTSPLUS_TProtoAuxRt__Descriptor,
                new string[] { "DataType", "AuxChNo", "TypeID", "Value", "AuxConnect", });
        internal__static_BTSPLUS_TProtoWholeMachineRt__Descriptor = Descriptor.MessageTypes[4];
        internal__static_BTSPLUS_TProtoWholeMachineRt__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoWholeMachineRt, global::BTSPLUS.TProtoWholeMachineRt.Builder>(internal__static_BTSPLUS_TProtoWholeMachineRt__Descriptor,
                new string[] { "FanStatus", "DraughtFan", });
        internal__static_BTSPLUS_TProtoSystemInfo__Descriptor = Descriptor.MessageTypes[5];
        internal__static_BTSPLUS_TProtoSystemInfo__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoSystemInfo, global::BTSPLUS.TProtoSystemInfo.Builder>(internal__static_BTSPLUS_TProtoSystemInfo__Descriptor,
                new string[] { "CupRate", "TotalMemory", "UsedMemory", "DiskInfo", "BatteryStatus", });
        internal__static_BTSPLUS_TProtoDiskInfo__Descriptor = Descriptor.MessageTypes[6];
        internal__static_BTSPLUS_TProtoDiskInfo__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoDiskInfo, global::BTSPLUS.TProtoDiskInfo.Builder>(internal__static_BTSPLUS_TProtoDiskInfo__Descriptor,
                new string[] { "TotalDisk", "UsedDisk", });
        internal__static_BTSPLUS_TProtoDbcRt__Descriptor = Descriptor.MessageTypes[7];
        internal__static_BTSPLUS_TProtoDbcRt__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoDbcRt, global::BTSPLUS.TProtoDbcRt.Builder>(internal__static_BTSPLUS_TProtoDbcRt__Descriptor,
                new string[] { "AuxChlNo", "DbcBuf", });
        internal__static_BTSPLUS_TProtoUpCastRt__Descriptor = Descriptor.MessageTypes[8];
        internal__static_BTSPLUS_TProtoUpCastRt__FieldAccessorTable =
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoUpCastRt, global::BTSPLUS.TProtoUpCastRt.Builder>(internal__static_BTSPLUS_TProtoUpCastRt__Descriptor,
                new string[] { "Type", "Number", "Value", });
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        global::BTSPLUS.DataType.RegisterAllExtensions(registry);
        global::BTSPLUS.ChStatus.RegisterAllExtensions(registry);
        global::BTSPLUS.StepType.RegisterAllExtensions(registry);
        return registry;
      };
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          global::BTSPLUS.DataType.Descriptor, global::BTSPLUS.ChStatus.Descriptor, global::BTSPLUS.StepType.Descriptor
          }, assigner);
    }
    #endregion
  }
  #endregion
}

#endregion Designer generated code
