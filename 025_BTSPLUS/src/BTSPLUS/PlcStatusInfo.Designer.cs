#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace BTSPLUS {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class PlcStatusInfo {
    #region Extension registration
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Static variables
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TPacketPlcStatus__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TPacketPlcStatus, global::BTSPLUS.TPacketPlcStatus.Builder> internal__static_BTSPLUS_TPacketPlcStatus__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoPlcStatus_Air__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoPlcStatus_Air, global::BTSPLUS.TProtoPlcStatus_Air.Builder> internal__static_BTSPLUS_TProtoPlcStatus_Air__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoAirStatus__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoAirStatus, global::BTSPLUS.TProtoAirStatus.Builder> internal__static_BTSPLUS_TProtoAirStatus__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoAirWholeStatus__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoAirWholeStatus, global::BTSPLUS.TProtoAirWholeStatus.Builder> internal__static_BTSPLUS_TProtoAirWholeStatus__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoPlcStatus_AU__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoPlcStatus_AU, global::BTSPLUS.TProtoPlcStatus_AU.Builder> internal__static_BTSPLUS_TProtoPlcStatus_AU__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoAUStatus__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoAUStatus, global::BTSPLUS.TProtoAUStatus.Builder> internal__static_BTSPLUS_TProtoAUStatus__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoAUStatusItem__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoAUStatusItem, global::BTSPLUS.TProtoAUStatusItem.Builder> internal__static_BTSPLUS_TProtoAUStatusItem__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoPlcStatus_MTW__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoPlcStatus_MTW, global::BTSPLUS.TProtoPlcStatus_MTW.Builder> internal__static_BTSPLUS_TProtoPlcStatus_MTW__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoMTWStatus__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoMTWStatus, global::BTSPLUS.TProtoMTWStatus.Builder> internal__static_BTSPLUS_TProtoMTWStatus__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoPlcStatus_N2__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoPlcStatus_N2, global::BTSPLUS.TProtoPlcStatus_N2.Builder> internal__static_BTSPLUS_TProtoPlcStatus_N2__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoPlcN2Value__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoPlcN2Value, global::BTSPLUS.TProtoPlcN2Value.Builder> internal__static_BTSPLUS_TProtoPlcN2Value__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoPlcStatus_N128__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoPlcStatus_N128, global::BTSPLUS.TProtoPlcStatus_N128.Builder> internal__static_BTSPLUS_TProtoPlcStatus_N128__FieldAccessorTable;
    #endregion
    #region Descriptor
    private static pbd::FileDescriptor descriptor;

    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    
    static PlcStatusInfo() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChNQbGNTdGF0dXNJbmZvLnByb3RvEgdCVFNQTFVTGh5nb29nbGUvcHJvdG9i",
            "dWYvd3JhcHBlcnMucHJvdG8izgIKEFRQYWNrZXRQbGNTdGF0dXMSGAoHUGxj",
            "VHlwZRgBIAEoDVIHUGxjVHlwZRIeCgpDb21tU3RhdHVzGAIgASgNUgpDb21t",
            "U3RhdHVzEi0KAk4yGAMgASgLMhsuQlRTUExVUy5UUHJvdG9QbGNTdGF0dXNf",
            "TjJIAFICTjISMwoETjEyOBgEIAEoCzIdLkJUU1BMVVMuVFByb3RvUGxjU3Rh",
            "dHVzX04xMjhIAFIETjEyOBIwCgNNVFcYBSABKAsyHC5CVFNQTFVTLlRQcm90",
            "b1BsY1N0YXR1c19NVFdIAFIDTVRXEi0KAkFVGAYgASgLMhsuQlRTUExVUy5U",
            "UHJvdG9QbGNTdGF0dXNfQVVIAFICQVUSMAoDQWlyGAcgASgLMhwuQlRTUExV",
            "Uy5UUHJvdG9QbGNTdGF0dXNfQWlySABSA0FpckIJCgdUU3RhdHVzInYKE1RQ",
            "cm90b1BsY1N0YXR1c19BaXISMwoFV2hvbGUYASABKAsyHS5CVFNQTFVTLlRQ",
            "cm90b0Fpcldob2xlU3RhdHVzUgVXaG9sZRIqCgNGaXgYAiADKAsyGC5CVFNQ",
            "TFVTLlRQcm90b0FpclN0YXR1c1IDRml4IqcICg9UUHJvdG9BaXJTdGF0dXMS",
            "GgoIRml4TGV2ZWwYASABKA1SCEZpeExldmVsEhYKBkluVHJheRgCIAMoDVIG",
            "SW5UcmF5EhgKB0hhc1RyYXkYAyADKA1SB0hhc1RyYXkSRAoOQ3lsaW5kZXJG",
            "b3JlSW4YBCABKAsyHC5nb29nbGUucHJvdG9idWYuVUludDMyVmFsdWVSDkN5",
            "bGluZGVyRm9yZUluEkQKDkN5bGluZGVyQmFja0luGAUgASgLMhwuZ29vZ2xl",
            "LnByb3RvYnVmLlVJbnQzMlZhbHVlUg5DeWxpbmRlckJhY2tJbhJCCg1TbW9r",
            "ZVBhcnRpY2xzGAYgASgLMhwuZ29vZ2xlLnByb3RvYnVmLlVJbnQzMlZhbHVl",
            "Ug1TbW9rZVBhcnRpY2xzEjwKClNtb2tlU2NvcGUYByABKAsyHC5nb29nbGUu",
            "cHJvdG9idWYuVUludDMyVmFsdWVSClNtb2tlU2NvcGUSOgoJRG9vclN0YXRl",
            "GAggASgLMhwuZ29vZ2xlLnByb3RvYnVmLlVJbnQzMlZhbHVlUglEb29yU3Rh",
            "dGUSTAoSQ3lsaW5kZXJQb3dlclN0YXRlGAkgASgLMhwuZ29vZ2xlLnByb3Rv",
            "YnVmLlVJbnQzMlZhbHVlUhJDeWxpbmRlclBvd2VyU3RhdGUSPgoLV3p5QWly",
            "U3RhdGUYCiABKAsyHC5nb29nbGUucHJvdG9idWYuVUludDMyVmFsdWVSC1d6",
            "eUFpclN0YXRlEj4KC0xvd0FpclN0YXRlGAsgASgLMhwuZ29vZ2xlLnByb3Rv",
            "YnVmLlVJbnQzMlZhbHVlUgtMb3dBaXJTdGF0ZRJACgxIaWdoQWlyU3RhdGUY",
            "DCABKAsyHC5nb29nbGUucHJvdG9idWYuVUludDMyVmFsdWVSDEhpZ2hBaXJT",
            "dGF0ZRI6CglJc1RyYXlUb3AYDSABKAsyHC5nb29nbGUucHJvdG9idWYuVUlu",
            "dDMyVmFsdWVSCUlzVHJheVRvcBI6CglBdXRvU3RhdGUYDiABKAsyHC5nb29n",
            "bGUucHJvdG9idWYuVUludDMyVmFsdWVSCUF1dG9TdGF0ZRI8CgpMaWdodFN0",
            "YXRlGA8gASgLMhwuZ29vZ2xlLnByb3RvYnVmLlVJbnQzMlZhbHVlUgpMaWdo",
            "dFN0YXRlEkAKDFNwcmF5UmVxdWVzdBgQIAEoCzIcLmdvb2dsZS5wcm90b2J1",
            "Zi5VSW50MzJWYWx1ZVIMU3ByYXlSZXF1ZXN0EiAKC05lZ0FpclZhbHVlGBEg",
            "AygCUgtOZWdBaXJWYWx1ZRIYCgdFbnZUZW1wGBIgAygCUgdFbnZUZW1wEh4K",
            "Ck9wdGlvblR5cGUYEyADKA1SCk9wdGlvblR5cGUSGAoHRXJyQ29kZRgUIAMo",
            "DVIHRXJyQ29kZSKcBQoUVFByb3RvQWlyV2hvbGVTdGF0dXMSQgoNTmVhckZp",
            "cmVBbGFybRgBIAEoCzIcLmdvb2dsZS5wcm90b2J1Zi5VSW50MzJWYWx1ZVIN",
            "TmVhckZpcmVBbGFybRI+CgtGaXhBYm5vcm1hbBgCIAEoCzIcLmdvb2dsZS5w",
            "cm90b2J1Zi5VSW50MzJWYWx1ZVILRml4QWJub3JtYWwSRgoPV2hvbGVEb29y",
            "U3RhdHVzGAMgASgLMhwuZ29vZ2xlLnByb3RvYnVmLlVJbnQzMlZhbHVlUg9X",
            "aG9sZURvb3JTdGF0dXMSPAoKV2hvbGVIZWFydBgEIAEoCzIcLmdvb2dsZS5w",
            "cm90b2J1Zi5VSW50MzJWYWx1ZVIKV2hvbGVIZWFydBJECg5XaG9sZUF1dG9T",
            "dGF0ZRgFIAEoCzIcLmdvb2dsZS5wcm90b2J1Zi5VSW50MzJWYWx1ZVIOV2hv",
            "bGVBdXRvU3RhdGUSQAoMV2hvbGVQcm90ZWN0GAYgASgLMhwuZ29vZ2xlLnBy",
            "b3RvYnVmLlVJbnQzMlZhbHVlUgxXaG9sZVByb3RlY3QSOgoJU3lzdGVtUnVu",
            "GAcgASgLMhwuZ29vZ2xlLnByb3RvYnVmLlVJbnQzMlZhbHVlUglTeXN0ZW1S",
            "dW4SMAoETW9kZRgIIAEoCzIcLmdvb2dsZS5wcm90b2J1Zi5VSW50MzJWYWx1",
            "ZVIETW9kZRI8CgpBbGFybVJlc2V0GAkgASgLMhwuZ29vZ2xlLnByb3RvYnVm",
            "LlVJbnQzMlZhbHVlUgpBbGFybVJlc2V0EkYKD09ubGluZURldGVjdGlvbhgK",
            "IAEoCzIcLmdvb2dsZS5wcm90b2J1Zi5VSW50MzJWYWx1ZVIPT25saW5lRGV0",
            "ZWN0aW9uInIKElRQcm90b1BsY1N0YXR1c19BVRIpCgNGaXgYASADKAsyFy5C",
            "VFNQTFVTLlRQcm90b0FVU3RhdHVzUgNGaXgSMQoHQ29sZEZpeBgCIAMoCzIX",
            "LkJUU1BMVVMuVFByb3RvQVVTdGF0dXNSB0NvbGRGaXgiywIKDlRQcm90b0FV",
            "U3RhdHVzEhoKCEZpeExldmVsGAEgASgNUghGaXhMZXZlbBIzCgZTdGF0dXMY",
            "AiADKAsyGy5CVFNQTFVTLlRQcm90b0FVU3RhdHVzSXRlbVIGU3RhdHVzEhIK",
            "BFRlbXAYAyADKAJSBFRlbXASHAoJUmVhbFByZXNzGAQgAygCUglSZWFsUHJl",
            "c3MSGgoIU2V0UHJlc3MYBSADKAJSCFNldFByZXNzEhgKB0JhckNvZGUYByAD",
            "KAxSB0JhckNvZGUSIAoLQmF0U2VyaWFsTm8YCCADKA1SC0JhdFNlcmlhbE5v",
            "EiAKC0ZpeENvbWVGcm9tGAYgAygNUgtGaXhDb21lRnJvbRIiCgxMb2NhdGlv",
            "bkFkZHIYCSADKA1SDExvY2F0aW9uQWRkchIYCgdTZXRUZW1wGAogAygCUgdT",
            "ZXRUZW1wIrgOChJUUHJvdG9BVVN0YXR1c0l0ZW0SOgoJUnVuU3RhdHVzGAEg",
            "ASgLMhwuZ29vZ2xlLnByb3RvYnVmLlVJbnQzMlZhbHVlUglSdW5TdGF0dXMS",
            "NgoHUmVxdWVzdBgCIAEoCzIcLmdvb2dsZS5wcm90b2J1Zi5VSW50MzJWYWx1",
            "ZVIHUmVxdWVzdBI8CgpXb3JrRmluaXNoGAMgASgLMhwuZ29vZ2xlLnByb3Rv",
            "YnVmLlVJbnQzMlZhbHVlUgpXb3JrRmluaXNoEjYKB1JlcVN0b3AYBCABKAsy",
            "HC5nb29nbGUucHJvdG9idWYuVUludDMyVmFsdWVSB1JlcVN0b3ASMgoFTW92",
            "ZTIYBSABKAsyHC5nb29nbGUucHJvdG9idWYuVUludDMyVmFsdWVSBU1vdmUy",
            "Ej4KC1Ntb2tlQWxhcm0xGAYgASgLMhwuZ29vZ2xlLnByb3RvYnVmLlVJbnQz",
            "MlZhbHVlUgtTbW9rZUFsYXJtMRI4CghNYXRlcmlhbBgHIAEoCzIcLmdvb2ds",
            "ZS5wcm90b2J1Zi5VSW50MzJWYWx1ZVIITWF0ZXJpYWwSQAoMRml4VGVtcFJh",
            "bmdlGAggASgLMhwuZ29vZ2xlLnByb3RvYnVmLlVJbnQzMlZhbHVlUgxGaXhU",
            "ZW1wUmFuZ2USPAoKUHJlc3NBbGFybRgJIAEoCzIcLmdvb2dsZS5wcm90b2J1",
            "Zi5VSW50MzJWYWx1ZVIKUHJlc3NBbGFybRIyCgVBbGxORxgKIAEoCzIcLmdv",
            "b2dsZS5wcm90b2J1Zi5VSW50MzJWYWx1ZVIFQWxsTkcSPgoLUHJlc3NDaGFu",
            "Z2UYCyABKAsyHC5nb29nbGUucHJvdG9idWYuVUludDMyVmFsdWVSC1ByZXNz",
            "Q2hhbmdlEjwKCkF1dG9TdGF0dXMYDCABKAsyHC5nb29nbGUucHJvdG9idWYu",
            "VUludDMyVmFsdWVSCkF1dG9TdGF0dXMSOgoJUG93ZXJDYWxpGA0gASgLMhwu",
            "Z29vZ2xlLnByb3RvYnVmLlVJbnQzMlZhbHVlUglQb3dlckNhbGkSPgoLVGVz",
            "dGluZ0FkZHIYDiABKAsyHC5nb29nbGUucHJvdG9idWYuVUludDMyVmFsdWVS",
            "C1Rlc3RpbmdBZGRyEj4KC0JhckNvZGVCaW5kGA8gASgLMhwuZ29vZ2xlLnBy",
            "b3RvYnVmLlVJbnQzMlZhbHVlUgtCYXJDb2RlQmluZBI6CglGaXhTaGllbGQY",
            "ECABKAsyHC5nb29nbGUucHJvdG9idWYuVUludDMyVmFsdWVSCUZpeFNoaWVs",
            "ZBJCCg1TbW9rZUFsYXJtT3BwGBEgASgLMhwuZ29vZ2xlLnByb3RvYnVmLlVJ",
            "bnQzMlZhbHVlUg1TbW9rZUFsYXJtT3BwEjoKCUZpeFN0YXR1cxgSIAEoCzIc",
            "Lmdvb2dsZS5wcm90b2J1Zi5VSW50MzJWYWx1ZVIJRml4U3RhdHVzEkYKD0Zp",
            "eFRlbXBSYW5nZU9wcBgTIAEoCzIcLmdvb2dsZS5wcm90b2J1Zi5VSW50MzJW",
            "YWx1ZVIPRml4VGVtcFJhbmdlT3BwEjIKBUhlYXJ0GBQgASgLMhwuZ29vZ2xl",
            "LnByb3RvYnVmLlVJbnQzMlZhbHVlUgVIZWFydBI6CglGb3JtNVZlcnIYFSAB",
            "KAsyHC5nb29nbGUucHJvdG9idWYuVUludDMyVmFsdWVSCUZvcm01VmVychI6",
            "CglGaXJlQWxhcm0YFiABKAsyHC5nb29nbGUucHJvdG9idWYuVUludDMyVmFs",
            "dWVSCUZpcmVBbGFybRJACgxGaXhEb29yQ2xvc2UYFyABKAsyHC5nb29nbGUu",
            "cHJvdG9idWYuVUludDMyVmFsdWVSDEZpeERvb3JDbG9zZRI2CgdGaXhPcGVu",
            "GBggASgLMhwuZ29vZ2xlLnByb3RvYnVmLlVJbnQzMlZhbHVlUgdGaXhPcGVu",
            "EjwKCldob2xlRXJyb3IYGSABKAsyHC5nb29nbGUucHJvdG9idWYuVUludDMy",
            "VmFsdWVSCldob2xlRXJyb3ISPgoLU21va2VBbGFybTIYGiABKAsyHC5nb29n",
            "bGUucHJvdG9idWYuVUludDMyVmFsdWVSC1Ntb2tlQWxhcm0yEkAKDE1FU0Zp",
            "cmVBbGFybRgbIAEoCzIcLmdvb2dsZS5wcm90b2J1Zi5VSW50MzJWYWx1ZVIM",
            "TUVTRmlyZUFsYXJtEj4KC0ZpeFJlcVNwcmF5GBwgASgLMhwuZ29vZ2xlLnBy",
            "b3RvYnVmLlVJbnQzMlZhbHVlUgtGaXhSZXFTcHJheRI2CgdUdXJuQ2FwGB0g",
            "ASgLMhwuZ29vZ2xlLnByb3RvYnVmLlVJbnQzMlZhbHVlUgdUdXJuQ2FwEjoK",
            "CUZhblN0YXR1cxgeIAEoCzIcLmdvb2dsZS5wcm90b2J1Zi5VSW50MzJWYWx1",
            "ZVIJRmFuU3RhdHVzIkEKE1RQcm90b1BsY1N0YXR1c19NVFcSKgoDRml4GAEg",
            "AygLMhguQlRTUExVUy5UUHJvdG9NVFdTdGF0dXNSA0ZpeCLVGwoPVFByb3Rv",
            "TVRXU3RhdHVzEhoKCEZpeExldmVsGAEgASgNUghGaXhMZXZlbBIaCghTZXRQ",
            "cmVzcxgCIAMoAlIIU2V0UHJlc3MSHAoJUmVhbFByZXNzGAMgAygCUglSZWFs",
            "UHJlc3MSPAoKQXV0b1N0YXR1cxgEIAEoCzIcLmdvb2dsZS5wcm90b2J1Zi5V",
            "SW50MzJWYWx1ZVIKQXV0b1N0YXR1cxI6CglGaXhTaGllbGQYBSABKAsyHC5n",
            "b29nbGUucHJvdG9idWYuVUludDMyVmFsdWVSCUZpeFNoaWVsZBI8CgpTbW9r",
            "ZUFsYXJtGAYgASgLMhwuZ29vZ2xlLnByb3RvYnVmLlVJbnQzMlZhbHVlUgpT",
            "bW9rZUFsYXJtEjoKCUZpeFN0YXR1cxgHIAEoCzIcLmdvb2dsZS5wcm90b2J1",
            "Zi5VSW50MzJWYWx1ZVIJRml4U3RhdHVzEjgKCE1hdGVyaWFsGAggASgLMhwu",
            "Z29vZ2xlLnByb3RvYnVmLlVJbnQzMlZhbHVlUghNYXRlcmlhbBJACgxGaXhU",
            "ZW1wUmFuZ2UYCSABKAsyHC5nb29nbGUucHJvdG9idWYuVUludDMyVmFsdWVS",
            "DEZpeFRlbXBSYW5nZRI2CgdSZXF1ZXN0GAogASgLMhwuZ29vZ2xlLnByb3Rv",
            "YnVmLlVJbnQzMlZhbHVlUgdSZXF1ZXN0EiAKC1ByZXNzQ2hhbmdlGAsgAygN",
            "UgtQcmVzc0NoYW5nZRIeCgpXb3JrRmluaXNoGAwgAygNUgpXb3JrRmluaXNo",
            "EhQKBUhlYXJ0GA0gAygNUgVIZWFydBIcCglSdW5TdGF0dXMYDiADKA1SCVJ1",
            "blN0YXR1cxI+CgtDYWxpVHJpZ2dlchgPIAEoCzIcLmdvb2dsZS5wcm90b2J1",
            "Zi5VSW50MzJWYWx1ZVILQ2FsaVRyaWdnZXISPAoKQ2FsaUZpbmlzaBgQIAEo",
            "CzIcLmdvb2dsZS5wcm90b2J1Zi5VSW50MzJWYWx1ZVIKQ2FsaUZpbmlzaBJA",
            "CgxQcmVzc0VyclN0b3AYESABKAsyHC5nb29nbGUucHJvdG9idWYuVUludDMy",
            "VmFsdWVSDFByZXNzRXJyU3RvcBIUCgVNb3ZlMhgSIAMoDVIFTW92ZTISHAoJ",
            "RmFuU3RhdHVzGBMgAygNUglGYW5TdGF0dXMSOAoIRm9yZWNhc3QYFCABKAsy",
            "HC5nb29nbGUucHJvdG9idWYuVUludDMyVmFsdWVSCEZvcmVjYXN0EkQKDlNw",
            "b3RDaGVja1N0YXJ0GBUgASgLMhwuZ29vZ2xlLnByb3RvYnVmLlVJbnQzMlZh",
            "bHVlUg5TcG90Q2hlY2tTdGFydBJGCg9TcG90Q2hlY2tSZXN1bHQYFiABKAsy",
            "HC5nb29nbGUucHJvdG9idWYuVUludDMyVmFsdWVSD1Nwb3RDaGVja1Jlc3Vs",
            "dBJECg5TcG90Q2hlY2tEb2luZxgXIAEoCzIcLmdvb2dsZS5wcm90b2J1Zi5V",
            "SW50MzJWYWx1ZVIOU3BvdENoZWNrRG9pbmcSQgoNVGVtcEhlYXJ0U3RvcBgY",
            "IAEoCzIcLmdvb2dsZS5wcm90b2J1Zi5VSW50MzJWYWx1ZVINVGVtcEhlYXJ0",
            "U3RvcBI+CgtGaXhQb2xhcml0eRgZIAEoCzIcLmdvb2dsZS5wcm90b2J1Zi5V",
            "SW50MzJWYWx1ZVILRml4UG9sYXJpdHkSSAoQRml4QWJub3JtYWxBbGFybRga",
            "IAEoCzIcLmdvb2dsZS5wcm90b2J1Zi5VSW50MzJWYWx1ZVIQRml4QWJub3Jt",
            "YWxBbGFybRJMChJQYXJ0aWNsZVNtb2tlQWxhcm0YGyABKAsyHC5nb29nbGUu",
            "cHJvdG9idWYuVUludDMyVmFsdWVSElBhcnRpY2xlU21va2VBbGFybRJACgxD",
            "T1Ntb2tlQWxhcm0YHCABKAsyHC5nb29nbGUucHJvdG9idWYuVUludDMyVmFs",
            "dWVSDENPU21va2VBbGFybRI6CglBbGxvd0ZlZWQYHSABKAsyHC5nb29nbGUu",
            "cHJvdG9idWYuVUludDMyVmFsdWVSCUFsbG93RmVlZBI+CgtWb2xDdXJDaGVj",
            "axgeIAEoCzIcLmdvb2dsZS5wcm90b2J1Zi5VSW50MzJWYWx1ZVILVm9sQ3Vy",
            "Q2hlY2sSOAoIRmlyZTEyMzAYHyABKAsyHC5nb29nbGUucHJvdG9idWYuVUlu",
            "dDMyVmFsdWVSCEZpcmUxMjMwEkQKDkZpcmVTcHJheVN0YXJ0GCAgASgLMhwu",
            "Z29vZ2xlLnByb3RvYnVmLlVJbnQzMlZhbHVlUg5GaXJlU3ByYXlTdGFydBIY",
            "CgdFbnZUZW1wGCEgAygCUgdFbnZUZW1wEkoKEVN5c0FpclByZXNzU3RhdHVz",
            "GCIgASgLMhwuZ29vZ2xlLnByb3RvYnVmLlVJbnQzMlZhbHVlUhFTeXNBaXJQ",
            "cmVzc1N0YXR1cxJSChVTbW9rZUV4aGF1c3RGYW5TdGF0dXMYIyABKAsyHC5n",
            "b29nbGUucHJvdG9idWYuVUludDMyVmFsdWVSFVNtb2tlRXhoYXVzdEZhblN0",
            "YXR1cxJMChJMaWdodEFjdGl2YXRTdGF0dXMYJCABKAsyHC5nb29nbGUucHJv",
            "dG9idWYuVUludDMyVmFsdWVSEkxpZ2h0QWN0aXZhdFN0YXR1cxJECg5Vcmdl",
            "bnRQb3dlcm9mZhglIAEoCzIcLmdvb2dsZS5wcm90b2J1Zi5VSW50MzJWYWx1",
            "ZVIOVXJnZW50UG93ZXJvZmYSRgoPTmVlZGxlQmVkU3RhdHVzGCYgASgLMhwu",
            "Z29vZ2xlLnByb3RvYnVmLlVJbnQzMlZhbHVlUg9OZWVkbGVCZWRTdGF0dXMS",
            "JgoOTmVlZGxlQmVkRXZlbnQYJyADKA1SDk5lZWRsZUJlZEV2ZW50EjwKClRy",
            "YXlTdGF0dXMYKCABKAsyHC5nb29nbGUucHJvdG9idWYuVUludDMyVmFsdWVS",
            "ClRyYXlTdGF0dXMSOgoJRmlyZVNwYXJ5GCkgASgLMhwuZ29vZ2xlLnByb3Rv",
            "YnVmLlVJbnQzMlZhbHVlUglGaXJlU3BhcnkSRAoORmlyZVNwYXJ5RmF1bHQY",
            "KiABKAsyHC5nb29nbGUucHJvdG9idWYuVUludDMyVmFsdWVSDkZpcmVTcGFy",
            "eUZhdWx0EjoKCUNvbVN0YXR1cxgrIAEoCzIcLmdvb2dsZS5wcm90b2J1Zi5V",
            "SW50MzJWYWx1ZVIJQ29tU3RhdHVzEkQKDk5lZWRsZUJlZENsb3NlGCwgASgL",
            "MhwuZ29vZ2xlLnByb3RvYnVmLlVJbnQzMlZhbHVlUg5OZWVkbGVCZWRDbG9z",
            "ZRI6CglGaXJlTGV2ZWwYLSABKAsyHC5nb29nbGUucHJvdG9idWYuVUludDMy",
            "VmFsdWVSCUZpcmVMZXZlbBI+CgtWb2xTdWRkZW5seRguIAEoCzIcLmdvb2ds",
            "ZS5wcm90b2J1Zi5VSW50MzJWYWx1ZVILVm9sU3VkZGVubHkSTgoTU2luZ2xl",
            "Q2VsbFRlbXBBbGFybRgvIAEoCzIcLmdvb2dsZS5wcm90b2J1Zi5VSW50MzJW",
            "YWx1ZVITU2luZ2xlQ2VsbFRlbXBBbGFybRJMChJNdWx0aUNlbGxUZW1wQWxh",
            "cm0YMCABKAsyHC5nb29nbGUucHJvdG9idWYuVUludDMyVmFsdWVSEk11bHRp",
            "Q2VsbFRlbXBBbGFybRJYChhTaW5nbGVDZWxsRWFybHlUZW1wQWxhcm0YMSAB",
            "KAsyHC5nb29nbGUucHJvdG9idWYuVUludDMyVmFsdWVSGFNpbmdsZUNlbGxF",
            "YXJseVRlbXBBbGFybRJACgxGaXhBYm5vclN0b3AYMiABKAsyHC5nb29nbGUu",
            "cHJvdG9idWYuVUludDMyVmFsdWVSDEZpeEFibm9yU3RvcBIyCgVNb3ZlMRgz",
            "IAEoCzIcLmdvb2dsZS5wcm90b2J1Zi5VSW50MzJWYWx1ZVIFTW92ZTESNgoH",
            "VHVybkNhcBg0IAEoCzIcLmdvb2dsZS5wcm90b2J1Zi5VSW50MzJWYWx1ZVIH",
            "VHVybkNhcBI+CgtHbG9iYWxWb2xVcBg1IAEoCzIcLmdvb2dsZS5wcm90b2J1",
            "Zi5VSW50MzJWYWx1ZVILR2xvYmFsVm9sVXASPAoKQWNjZXNzRG9vchg2IAEo",
            "CzIcLmdvb2dsZS5wcm90b2J1Zi5VSW50MzJWYWx1ZVIKQWNjZXNzRG9vchJA",
            "CgxUZW1wQ2hhbmdlT0sYNyABKAsyHC5nb29nbGUucHJvdG9idWYuVUludDMy",
            "VmFsdWVSDFRlbXBDaGFuZ2VPSxJCCg1QcmVzc0NoYW5nZU9LGDggASgLMhwu",
            "Z29vZ2xlLnByb3RvYnVmLlVJbnQzMlZhbHVlUg1QcmVzc0NoYW5nZU9LEkYK",
            "D1B1c2hQb2xsSW5QbGFjZRg5IAEoCzIcLmdvb2dsZS5wcm90b2J1Zi5VSW50",
            "MzJWYWx1ZVIPUHVzaFBvbGxJblBsYWNlEkIKDVB1c2hQb2xsUmVzZXQYOiAB",
            "KAsyHC5nb29nbGUucHJvdG9idWYuVUludDMyVmFsdWVSDVB1c2hQb2xsUmVz",
            "ZXQSGAoHTGFtVGVtcBg7IAMoAlIHTGFtVGVtcBImCg5JbnNwZWN0aW9uVGVt",
            "cBg8IAMoAlIOSW5zcGVjdGlvblRlbXAi9wIKElRQcm90b1BsY1N0YXR1c19O",
            "MhIWCgZUcmF5SW4YASABKA1SBlRyYXlJbhIeCgpDeWxpbmRlckluGAIgASgN",
            "UgpDeWxpbmRlckluEiAKC0N5bGluZGVyT3V0GAMgASgNUgtDeWxpbmRlck91",
            "dBIcCglTbW9rZVdhcm0YBCABKA1SCVNtb2tlV2FybRIQCgNXWlkYBSABKA1S",
            "A1daWRIYCgdIaWdoQWlyGAYgASgNUgdIaWdoQWlyEhYKBkxvd0FpchgHIAEo",
            "DVIGTG93QWlyEh4KClByZXNzU3RhdGUYCCABKA1SClByZXNzU3RhdGUSHAoJ",
            "RG9vclN0YXRlGAkgASgNUglEb29yU3RhdGUSGAoHSGFzVHJheRgKIAEoDVIH",
            "SGFzVHJheRIcCglDb21TdGF0dXMYCyABKA1SCUNvbVN0YXR1cxIvCgV2YWx1",
            "ZRgMIAMoCzIZLkJUU1BMVVMuVFByb3RvUGxjTjJWYWx1ZVIFdmFsdWUifAoQ",
            "VFByb3RvUGxjTjJWYWx1ZRIiCgxsYXN0Q3RybFR5cGUYASABKA1SDGxhc3RD",
            "dHJsVHlwZRIgCgtOZWdQcmVzc1ZhbBgCIAEoDVILTmVnUHJlc3NWYWwSIgoM",
            "RmlyZVdhcm1UZW1wGAMgASgNUgxGaXJlV2FybVRlbXAi5AQKFFRQcm90b1Bs",
            "Y1N0YXR1c19OMTI4Eh4KCkNsYW1wU3RhdGUYASABKA1SCkNsYW1wU3RhdGUS",
            "GAoHQ2xhbXBJbhgCIAEoDVIHQ2xhbXBJbhIaCghDb2xkMkhvdBgDIAEoDVII",
            "Q29sZDJIb3QSGgoISG90MkNvbGQYBCABKA1SCEhvdDJDb2xkEh4KClJlcVBy",
            "b2Nlc3MYBSABKA1SClJlcVByb2Nlc3MSFgoGRm9ybWF0GAYgASgNUgZGb3Jt",
            "YXQSHAoJQ29tU3RhdHVzGAcgASgNUglDb21TdGF0dXMSHgoKQXV0b1N0YXR1",
            "cxgIIAEoDVIKQXV0b1N0YXR1cxIUCgVTcmNObxgJIAEoDVIFU3JjTm8SGAoH",
            "U2NhbkJhchgKIAEoDFIHU2NhbkJhchIWCgZTaGllbGQYCyABKA1SBlNoaWVs",
            "ZBIaCghUZW1wV2FybRgMIAEoDVIIVGVtcFdhcm0SIAoLUHJlc3NDaGFuZ2UY",
            "DSABKA1SC1ByZXNzQ2hhbmdlEh4KCldvcmtGaW5pc2gYDiABKA1SCldvcmtG",
            "aW5pc2gSFgoGSGFzQmF0GA8gASgNUgZIYXNCYXQSFgoGbW92ZTEyGBAgASgN",
            "UgZtb3ZlMTISIAoLRm9ybWF0T3JDYXAYESABKA1SC0Zvcm1hdE9yQ2FwEhYK",
            "Bm1vdmUyMhgSIAEoDVIGbW92ZTIyEhQKBUFsbE5HGBMgASgNUgVBbGxORxIa",
            "CghCYXJMZWdhbBgUIAEoDVIIQmFyTGVnYWwSIgoMUHJlQ29tcGxldGVkGBUg",
            "ASgNUgxQcmVDb21wbGV0ZWQqVQoTVFByb3RvUGxjU3RhdHVzVHlwZRIKCgZw",
            "cHN0TjIQABIMCghwcHN0TjEyOBABEgsKB3Bwc3RNVFcQAhIKCgZwcHN0QVUQ",
            "AxILCgdwcHN0QWlyEARiBnByb3RvMw=="));
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        internal__static_BTSPLUS_TPacketPlcStatus__Descriptor = Descriptor.MessageTypes[0];
        internal__static_BTSPLUS_TPacketPlcStatus__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TPacketPlcStatus, global::BTSPLUS.TPacketPlcStatus.Builder>(internal__static_BTSPLUS_TPacketPlcStatus__Descriptor,
                new string[] { "PlcType", "CommStatus", "N2", "N128", "MTW", "AU", "Air", });
        internal__static_BTSPLUS_TProtoPlcStatus_Air__Descriptor = Descriptor.MessageTypes[1];
        internal__static_BTSPLUS_TProtoPlcStatus_Air__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoPlcStatus_Air, global::BTSPLUS.TProtoPlcStatus_Air.Builder>(internal__static_BTSPLUS_TProtoPlcStatus_Air__Descriptor,
                new string[] { "Whole", "Fix", });
        internal__static_BTSPLUS_TProtoAirStatus__Descriptor = Descriptor.MessageTypes[2];
        internal__static_BTSPLUS_TProtoAirStatus__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoAirStatus, global::BTSPLUS.TProtoAirStatus.Builder>(internal__static_BTSPLUS_TProtoAirStatus__Descriptor,
                new string[] { "FixLevel", "InTray", "HasTray", "CylinderForeIn", "CylinderBackIn", "SmokeParticls", "SmokeScope", "DoorState", "CylinderPowerState", "WzyAirState", "LowAirState", "HighAirState", "IsTrayTop", "AutoState", "LightState", "SprayRequest", "NegAirValue", "EnvTemp", "OptionType", "ErrCode", });
        internal__static_BTSPLUS_TProtoAirWholeStatus__Descriptor = Descriptor.MessageTypes[3];
        internal__static_BTSPLUS_TProtoAirWholeStatus__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoAirWholeStatus, global::BTSPLUS.TProtoAirWholeStatus.Builder>(internal__static_BTSPLUS_TProtoAirWholeStatus__Descriptor,
                new string[] { "NearFireAlarm", "FixAbnormal", "WholeDoorStatus", "WholeHeart", "WholeAutoState", "WholeProtect", "SystemRun", "Mode", "AlarmReset", "OnlineDetection", });
        internal__static_BTSPLUS_TProtoPlcStatus_AU__Descriptor = Descriptor.MessageTypes[4];
        internal__static_BTSPLUS_TProtoPlcStatus_AU__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoPlcStatus_AU, global::BTSPLUS.TProtoPlcStatus_AU.Builder>(internal__static_BTSPLUS_TProtoPlcStatus_AU__Descriptor,
                new string[] { "Fix", "ColdFix", });
        internal__static_BTSPLUS_TProtoAUStatus__Descriptor = Descriptor.MessageTypes[5];
        internal__static_BTSPLUS_TProtoAUStatus__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoAUStatus, global::BTSPLUS.TProtoAUStatus.Builder>(internal__static_BTSPLUS_TProtoAUStatus__Descriptor,
                new string[] { "FixLevel", "Status", "Temp", "RealPress", "SetPress", "BarCode", "BatSerialNo", "FixComeFrom", "LocationAddr", "SetTemp", });
        internal__static_BTSPLUS_TProtoAUStatusItem__Descriptor = Descriptor.MessageTypes[6];
        internal__static_BTSPLUS_TProtoAUStatusItem__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoAUStatusItem, global::BTSPLUS.TProtoAUStatusItem.Builder>(internal__static_BTSPLUS_TProtoAUStatusItem__Descriptor,
                new string[] { "RunStatus", "Request", "WorkFinish", "ReqStop", "Move2", "SmokeAlarm1", "Material", "FixTempRange", "PressAlarm", "AllNG", "PressChange", "AutoStatus", "PowerCali", "TestingAddr", "BarCodeBind", "FixShield", "SmokeAlarmOpp", "FixStatus", "FixTempRangeOpp", "Heart", "Form5Verr", "FireAlarm", "FixDoorClose", "FixOpen", "WholeError", "SmokeAlarm2", "MESFireAlarm", "FixReqSpray", "TurnCap", "FanStatus", });
        internal__static_BTSPLUS_TProtoPlcStatus_MTW__Descriptor = Descriptor.MessageTypes[7];
        internal__static_BTSPLUS_TProtoPlcStatus_MTW__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoPlcStatus_MTW, global::BTSPLUS.TProtoPlcStatus_MTW.Builder>(internal__static_BTSPLUS_TProtoPlcStatus_MTW__Descriptor,
                new string[] { "Fix", });
        internal__static_BTSPLUS_TProtoMTWStatus__Descriptor = Descriptor.MessageTypes[8];
        internal__static_BTSPLUS_TProtoMTWStatus__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoMTWStatus, global::BTSPLUS.TProtoMTWStatus.Builder>(internal__static_BTSPLUS_TProtoMTWStatus__Descriptor,
                new string[] { "FixLevel", "SetPress", "RealPress", "AutoStatus", "FixShield", "SmokeAlarm", "FixStatus", "Material", "FixTempRange", "Request", "PressChange", "WorkFinish", "Heart", "RunStatus", "CaliTrigger", "CaliFinish", "PressErrStop", "Move2", "FanStatus", "Forecast", "SpotCheckStart", "SpotCheckResult", "SpotCheckDoing", "TempHeartStop", "FixPolarity", "FixAbnormalAlarm", "ParticleSmokeAlarm", "COSmokeAlarm", "AllowFeed", "VolCurCheck", "Fire1230", "FireSprayStart", "EnvTemp", "SysAirPressStatus", "SmokeExhaustFanStatus", "LightActivatStatus", "UrgentPoweroff", "NeedleBedStatus", "NeedleBedEvent", "TrayStatus", "FireSpary", "FireSparyFault", "ComStatus", "NeedleBedClose", "FireLevel", "VolSuddenly", "SingleCellTempAlarm", "MultiCellTempAlarm", "SingleCellEarlyTempAlarm", "FixAbnorStop", "Move1", "TurnCap", "GlobalVolUp", "AccessDoor", "TempChangeOK", "PressChangeOK", "PushPollInPlace", "PushPollReset", "LamTemp", "InspectionTemp", });
        internal__static_BTSPLUS_TProtoPlcStatus_N2__Descriptor = Descriptor.MessageTypes[9];
        internal__static_BTSPLUS_TProtoPlcStatus_N2__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoPlcStatus_N2, global::BTSPLUS.TProtoPlcStatus_N2.Builder>(internal__static_BTSPLUS_TProtoPlcStatus_N2__Descriptor,
                new string[] { "TrayIn", "CylinderIn", "CylinderOut", "SmokeWarm", "WZY", "HighAir", "LowAir", "PressState", "DoorState", "HasTray", "ComStatus", "Value", });
        internal__static_BTSPLUS_TProtoPlcN2Value__Descriptor = Descriptor.MessageTypes[10];
        internal__static_BTSPLUS_TProtoPlcN2Value__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoPlcN2Value, global::BTSPLUS.TProtoPlcN2Value.Builder>(internal__static_BTSPLUS_TProtoPlcN2Value__Descriptor,
                new string[] { "LastCtrlType", "NegPressVal", "FireWarmTemp", });
        internal__static_BTSPLUS_TProtoPlcStatus_N128__Descriptor = Descriptor.MessageTypes[11];
        internal__static_BTSPLUS_TProtoPlcStatus_N128__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoPlcStatus_N128, global::BTSPLUS.TProtoPlcStatus_N128.Builder>(internal__static_BTSPLUS_TProtoPlcStatus_N128__Descriptor,
                new string[] { "ClampState", "ClampIn", "Cold2Hot", "Hot2Cold", "ReqProcess", "Format", "ComStatus", "AutoStatus", "SrcNo", "ScanBar", "Shield", "TempWarm", "PressChange", "WorkFinish", "HasBat", "Move12", "FormatOrCap", "Move22", "AllNG", "BarLegal", "PreCompleted", });
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        global::google.protobuf.Wrappers.RegisterAllExtensions(registry);
        return registry;
      };
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
            global::google.protobuf.Wrappers.Descriptor, 
          }, assigner);
    }
    #endregion
  }
}

#endregion Designer generated code
