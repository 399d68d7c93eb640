/*
 * Builds, once per process, the reflection schema for the BTSCS command messages. A static
 * constructor decodes an embedded serialized file descriptor and builds it against the
 * ProtocDbcBase and Proto.Barcode descriptors. A callback then stores one message descriptor and
 * one field accessor table per message type in internal static fields. Each message class reads
 * its own pair from here for Descriptor and InternalFieldAccessors, and the first such read runs
 * the constructor. The callback's MessageTypes indices and name lists must follow the message
 * order and field order recorded in the encoded descriptor.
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
  /// Static holder for the schema of the BTSCS command messages whose .proto files the project does not carry: each starts, as the ones it does carry, with DevType, DevID and UnitID (and a reply with Result); the other fields are the ones their callers in 021/022 (and 004/012) set or read, with the types they use, numbered in the order of the message; ProXwjInfo is the list element the callers only pass on. The PLC, press bed, whole machine and 82 real-time messages feed the device and channel models of the core library: their fields are int32 as in the rest of this family, but for barcodes (string) and measured values (float), and their sub-messages are named after PLCStatusTFEInfo, the one name the callers give.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static partial class ProtocCmd {

    #region Extension registration
    /// <summary>
    /// Adds nothing to the registry. The assigner still calls it together with the two imported
    /// schemas' registration methods, so the registry it returns covers this file and its imports.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Static variables
    /// <summary>
    /// Each message type has a pair here, a descriptor and a field accessor table. Both are null
    /// until the assigner callback in the static constructor writes them, and nothing else writes
    /// them. They are internal so the message classes can read them. Because this class has a
    /// static constructor, the first read from any other class runs that constructor before the
    /// value is returned.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_BTSCS_StartChlInfo__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.StartChlInfo, global::BTSCS.StartChlInfo.Builder> internal__static_BTSCS_StartChlInfo__FieldAccessorTable;
    /// <summary>
    /// The pairs keep the same order as the MessageTypes indices the assigner reads, which makes a
    /// pair easy to match with its lookup.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_BTSCS_ProtocBarcode__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocBarcode, global::BTSCS.ProtocBarcode.Builder> internal__static_BTSCS_ProtocBarcode__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_ProtocBonCtrl81__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocBonCtrl81, global::BTSCS.ProtocBonCtrl81.Builder> internal__static_BTSCS_ProtocBonCtrl81__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_ProtocBonCtrl81Resp__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocBonCtrl81Resp, global::BTSCS.ProtocBonCtrl81Resp.Builder> internal__static_BTSCS_ProtocBonCtrl81Resp__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_ProtocCali__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocCali, global::BTSCS.ProtocCali.Builder> internal__static_BTSCS_ProtocCali__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_ProtocCaliResp__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocCaliResp, global::BTSCS.ProtocCaliResp.Builder> internal__static_BTSCS_ProtocCaliResp__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_ProtocStart83Resp__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocStart83Resp, global::BTSCS.ProtocStart83Resp.Builder> internal__static_BTSCS_ProtocStart83Resp__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_ProtocDeleteSelectVirtualDevID__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocDeleteSelectVirtualDevID, global::BTSCS.ProtocDeleteSelectVirtualDevID.Builder> internal__static_BTSCS_ProtocDeleteSelectVirtualDevID__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_ProtocDeleteSelectVirtualDevIDResp__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocDeleteSelectVirtualDevIDResp, global::BTSCS.ProtocDeleteSelectVirtualDevIDResp.Builder> internal__static_BTSCS_ProtocDeleteSelectVirtualDevIDResp__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_ProtocFlushDf__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocFlushDf, global::BTSCS.ProtocFlushDf.Builder> internal__static_BTSCS_ProtocFlushDf__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_ProtocFlushDfResp__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocFlushDfResp, global::BTSCS.ProtocFlushDfResp.Builder> internal__static_BTSCS_ProtocFlushDfResp__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_ProtocGetDevInfo__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocGetDevInfo, global::BTSCS.ProtocGetDevInfo.Builder> internal__static_BTSCS_ProtocGetDevInfo__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_ProtocGetDevInfoResp__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocGetDevInfoResp, global::BTSCS.ProtocGetDevInfoResp.Builder> internal__static_BTSCS_ProtocGetDevInfoResp__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_ProtocSetDevInfo__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocSetDevInfo, global::BTSCS.ProtocSetDevInfo.Builder> internal__static_BTSCS_ProtocSetDevInfo__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_ProtocSetDevInfoResp__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocSetDevInfoResp, global::BTSCS.ProtocSetDevInfoResp.Builder> internal__static_BTSCS_ProtocSetDevInfoResp__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_ProtocGetNdcInfo__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocGetNdcInfo, global::BTSCS.ProtocGetNdcInfo.Builder> internal__static_BTSCS_ProtocGetNdcInfo__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_ProtocGetNdcInfoResp__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocGetNdcInfoResp, global::BTSCS.ProtocGetNdcInfoResp.Builder> internal__static_BTSCS_ProtocGetNdcInfoResp__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_ProtocGetNdcData__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocGetNdcData, global::BTSCS.ProtocGetNdcData.Builder> internal__static_BTSCS_ProtocGetNdcData__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_ProtocGetNdcDataResp__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocGetNdcDataResp, global::BTSCS.ProtocGetNdcDataResp.Builder> internal__static_BTSCS_ProtocGetNdcDataResp__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_ProtocGetReserveStop82__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocGetReserveStop82, global::BTSCS.ProtocGetReserveStop82.Builder> internal__static_BTSCS_ProtocGetReserveStop82__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_ProtocGetReserveStop82Resp__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocGetReserveStop82Resp, global::BTSCS.ProtocGetReserveStop82Resp.Builder> internal__static_BTSCS_ProtocGetReserveStop82Resp__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_ProtocReserveStop82Resp__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocReserveStop82Resp, global::BTSCS.ProtocReserveStop82Resp.Builder> internal__static_BTSCS_ProtocReserveStop82Resp__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_ProtocSendChlCtrl__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocSendChlCtrl, global::BTSCS.ProtocSendChlCtrl.Builder> internal__static_BTSCS_ProtocSendChlCtrl__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_ProtocSendChlCtrlResp__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocSendChlCtrlResp, global::BTSCS.ProtocSendChlCtrlResp.Builder> internal__static_BTSCS_ProtocSendChlCtrlResp__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_ProtocSetGrobalProtect82__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocSetGrobalProtect82, global::BTSCS.ProtocSetGrobalProtect82.Builder> internal__static_BTSCS_ProtocSetGrobalProtect82__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_ProtocSetGrobalProtect82Resp__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocSetGrobalProtect82Resp, global::BTSCS.ProtocSetGrobalProtect82Resp.Builder> internal__static_BTSCS_ProtocSetGrobalProtect82Resp__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_ProtocSetMapToDBEx__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocSetMapToDBEx, global::BTSCS.ProtocSetMapToDBEx.Builder> internal__static_BTSCS_ProtocSetMapToDBEx__FieldAccessorTable;
    /// <summary>
    /// The nested ChlMap type gets its own pair, filled from its parent's NestedTypes and not from
    /// the file's top-level list.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_BTSCS_ProtocSetMapToDBEx_ChlMap__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocSetMapToDBEx.Types.ChlMap, global::BTSCS.ProtocSetMapToDBEx.Types.ChlMap.Builder> internal__static_BTSCS_ProtocSetMapToDBEx_ChlMap__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_ProtocSetMapToDBExResp__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocSetMapToDBExResp, global::BTSCS.ProtocSetMapToDBExResp.Builder> internal__static_BTSCS_ProtocSetMapToDBExResp__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_ProtocSetStep81__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocSetStep81, global::BTSCS.ProtocSetStep81.Builder> internal__static_BTSCS_ProtocSetStep81__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_ProtocSetStep81Resp__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocSetStep81Resp, global::BTSCS.ProtocSetStep81Resp.Builder> internal__static_BTSCS_ProtocSetStep81Resp__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_ProtocSetStep82Resp__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocSetStep82Resp, global::BTSCS.ProtocSetStep82Resp.Builder> internal__static_BTSCS_ProtocSetStep82Resp__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_ProtocSetTempMap__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocSetTempMap, global::BTSCS.ProtocSetTempMap.Builder> internal__static_BTSCS_ProtocSetTempMap__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_ProtocSetTempMapResp__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocSetTempMapResp, global::BTSCS.ProtocSetTempMapResp.Builder> internal__static_BTSCS_ProtocSetTempMapResp__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_ProtocStartConfirmResp__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocStartConfirmResp, global::BTSCS.ProtocStartConfirmResp.Builder> internal__static_BTSCS_ProtocStartConfirmResp__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_ProtocTFTPFile__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocTFTPFile, global::BTSCS.ProtocTFTPFile.Builder> internal__static_BTSCS_ProtocTFTPFile__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_ProtocTFTPFileResp__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocTFTPFileResp, global::BTSCS.ProtocTFTPFileResp.Builder> internal__static_BTSCS_ProtocTFTPFileResp__FieldAccessorTable;
    /// <summary>
    /// Read by ProXwjInfo.Descriptor and ProXwjInfo.InternalFieldAccessors; its accessor table is
    /// built from an empty name list.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_BTSCS_ProXwjInfo__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProXwjInfo, global::BTSCS.ProXwjInfo.Builder> internal__static_BTSCS_ProXwjInfo__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_ProtocXwjVerEx__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocXwjVerEx, global::BTSCS.ProtocXwjVerEx.Builder> internal__static_BTSCS_ProtocXwjVerEx__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_ProtocXwjVerExResp__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocXwjVerExResp, global::BTSCS.ProtocXwjVerExResp.Builder> internal__static_BTSCS_ProtocXwjVerExResp__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_ProtocPLCFormationResult__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocPLCFormationResult, global::BTSCS.ProtocPLCFormationResult.Builder> internal__static_BTSCS_ProtocPLCFormationResult__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_ProtocPLCFormationResultResp__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocPLCFormationResultResp, global::BTSCS.ProtocPLCFormationResultResp.Builder> internal__static_BTSCS_ProtocPLCFormationResultResp__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_ProtocSetDBC__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocSetDBC, global::BTSCS.ProtocSetDBC.Builder> internal__static_BTSCS_ProtocSetDBC__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_ProtocSetDBCResp__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocSetDBCResp, global::BTSCS.ProtocSetDBCResp.Builder> internal__static_BTSCS_ProtocSetDBCResp__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_ProtocSendDBC__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocSendDBC, global::BTSCS.ProtocSendDBC.Builder> internal__static_BTSCS_ProtocSendDBC__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_ProtocSendDBCResp__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocSendDBCResp, global::BTSCS.ProtocSendDBCResp.Builder> internal__static_BTSCS_ProtocSendDBCResp__FieldAccessorTable;
    /// <summary>
    /// The PLC sub-message pairs, from PLCStatusMiniCellInfo through PLCStatusMTWInfo, take
    /// MessageTypes indices 45 to 55, just before ProtocPLCStatus at 56.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_BTSCS_PLCStatusMiniCellInfo__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.PLCStatusMiniCellInfo, global::BTSCS.PLCStatusMiniCellInfo.Builder> internal__static_BTSCS_PLCStatusMiniCellInfo__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_PLC10PPMCoolInfo__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.PLC10PPMCoolInfo, global::BTSCS.PLC10PPMCoolInfo.Builder> internal__static_BTSCS_PLC10PPMCoolInfo__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_PLCStatus10PPMInfo__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.PLCStatus10PPMInfo, global::BTSCS.PLCStatus10PPMInfo.Builder> internal__static_BTSCS_PLCStatus10PPMInfo__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_PLCBarcodeInfo__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.PLCBarcodeInfo, global::BTSCS.PLCBarcodeInfo.Builder> internal__static_BTSCS_PLCBarcodeInfo__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_PLCM2AUCoolInfo__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.PLCM2AUCoolInfo, global::BTSCS.PLCM2AUCoolInfo.Builder> internal__static_BTSCS_PLCM2AUCoolInfo__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_PLCStatusM2AUInfo__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.PLCStatusM2AUInfo, global::BTSCS.PLCStatusM2AUInfo.Builder> internal__static_BTSCS_PLCStatusM2AUInfo__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_PLC3PTItemInfo__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.PLC3PTItemInfo, global::BTSCS.PLC3PTItemInfo.Builder> internal__static_BTSCS_PLC3PTItemInfo__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_PLCStatus3PTInfo__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.PLCStatus3PTInfo, global::BTSCS.PLCStatus3PTInfo.Builder> internal__static_BTSCS_PLCStatus3PTInfo__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_PLCStatusTFEInfo__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.PLCStatusTFEInfo, global::BTSCS.PLCStatusTFEInfo.Builder> internal__static_BTSCS_PLCStatusTFEInfo__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_PLCStatusJNInfo__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.PLCStatusJNInfo, global::BTSCS.PLCStatusJNInfo.Builder> internal__static_BTSCS_PLCStatusJNInfo__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_PLCStatusMTWInfo__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.PLCStatusMTWInfo, global::BTSCS.PLCStatusMTWInfo.Builder> internal__static_BTSCS_PLCStatusMTWInfo__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_ProtocPLCStatus__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocPLCStatus, global::BTSCS.ProtocPLCStatus.Builder> internal__static_BTSCS_ProtocPLCStatus__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_ProtocBonStatus81__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocBonStatus81, global::BTSCS.ProtocBonStatus81.Builder> internal__static_BTSCS_ProtocBonStatus81__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_ProtocZwjTotalRT__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocZwjTotalRT, global::BTSCS.ProtocZwjTotalRT.Builder> internal__static_BTSCS_ProtocZwjTotalRT__FieldAccessorTable;
    /// <summary>
    /// RTData82 sits at index 59, just before ProtocSendRTData82Resp, whose accessor list ends with
    /// a property named RTData.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_BTSCS_RTData82__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.RTData82, global::BTSCS.RTData82.Builder> internal__static_BTSCS_RTData82__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSCS_ProtocSendRTData82Resp__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocSendRTData82Resp, global::BTSCS.ProtocSendRTData82Resp.Builder> internal__static_BTSCS_ProtocSendRTData82Resp__FieldAccessorTable;
    #endregion
    #region Descriptor
    /// <summary>
    /// Returns the built file descriptor. Reading it from another class runs the static constructor
    /// first, which ProXwjInfo's static constructor relies on.
    /// </summary>
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    /// <summary>
    /// Set once, as the assigner's first step, when the library calls back with the built root.
    /// </summary>
    private static pbd::FileDescriptor descriptor;

    /// <summary>
    /// Runs once, before any static member of this class is used. It decodes the descriptor bytes,
    /// defines the assigner, then passes both with the dependency descriptors to the library. The
    /// library calls the assigner during that call, so every field above is assigned by the time
    /// the constructor returns.
    /// </summary>
    static ProtocCmd() {
      // The serialized descriptor is stored as Base64 text split across string literals. Concat
      // joins them and Convert.FromBase64String turns the text into bytes, so the joined text must
      // stay valid Base64 of the whole descriptor. A stray or missing character throws
      // FormatException, which surfaces as a type initialization failure on first use of any
      // message.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat("Cg9Qcm90b2NDbWQucHJvdG8SBUJUU0NTGhNQcm90b2NEYmNCYXNlLnByb3Rv", 
            "Gg1CYXJjb2RlLnByb3RvIlQKDFN0YXJ0Q2hsSW5mbxIWCgZVbml0SUQYASAB", 
            "KAVSBlVuaXRJRBIUCgVDaGxJRBgCIAEoBVIFQ2hsSUQSFgoGVGVzdElEGAMg", 
            "ASgNUgZUZXN0SUQiqwIKDVByb3RvY0JhcmNvZGUSGAoHRGV2VHlwZRgBIAEo", 
            "BVIHRGV2VHlwZRIUCgVEZXZJRBgCIAEoBVIFRGV2SUQSFgoGVW5pdElEGAMg", 
            "ASgFUgZVbml0SUQSEgoER3VpZBgEIAEoDFIER3VpZBIaCghTdGVwTmFtZRgF", 
            "IAEoDFIIU3RlcE5hbWUSGgoIVGVzdE5hbWUYBiABKAxSCFRlc3ROYW1lEhgK", 
            "B0JhdGNoTm8YByABKAxSB0JhdGNoTm8SGgoIQmFja3VwTm8YCCABKAVSCEJh", 
            "Y2t1cE5vEiwKDFN0YXJ0QmFyY29kZRgJIAMoCzIILkJhcmNvZGVSDFN0YXJ0", 
            "QmFyY29kZRIiCgxJc0N5Y2xlU3RhcnQYCiABKAVSDElzQ3ljbGVTdGFydCLl", 
            "AQoPUHJvdG9jQm9uQ3RybDgxEhgKB0RldlR5cGUYASABKAVSB0RldlR5cGUS", 
            "FAoFRGV2SUQYAiABKAVSBURldklEEhYKBlVuaXRJRBgDIAEoBVIGVW5pdElE", 
            "EiYKDkhpZ2hWYWN1dW1DdHJsGAQgASgFUg5IaWdoVmFjdXVtQ3RybBIkCg1M", 
            "b3dWYWN1dW1DdHJsGAUgASgFUg1Mb3dWYWN1dW1DdHJsEjwKGU1vY29yUG9z", 
            "aXRpdmVQcmVzc3VyZUN0cmwYBiABKAVSGU1vY29yUG9zaXRpdmVQcmVzc3Vy", 
            "ZUN0cmwidQoTUHJvdG9jQm9uQ3RybDgxUmVzcBIYCgdEZXZUeXBlGAEgASgF", 
            "UgdEZXZUeXBlEhQKBURldklEGAIgASgFUgVEZXZJRBIWCgZVbml0SUQYAyAB", 
            "KAVSBlVuaXRJRBIWCgZSZXN1bHQYBCABKAVSBlJlc3VsdCJyCgpQcm90b2ND", 
            "YWxpEhgKB0RldlR5cGUYASABKAVSB0RldlR5cGUSFAoFRGV2SUQYAiABKAVS", 
            "BURldklEEhYKBlVuaXRJRBgDIAEoBVIGVW5pdElEEhwKCUNhbGlWYWx1ZRgE", 
            "IAEoDFIJQ2FsaVZhbHVlIo4BCg5Qcm90b2NDYWxpUmVzcBIYCgdEZXZUeXBl", 
            "GAEgASgFUgdEZXZUeXBlEhQKBURldklEGAIgASgFUgVEZXZJRBIWCgZVbml0", 
            "SUQYAyABKAVSBlVuaXRJRBIWCgZSZXN1bHQYBCABKAVSBlJlc3VsdBIcCglD", 
            "YWxpVmFsdWUYBSABKAxSCUNhbGlWYWx1ZSKsAQoRUHJvdG9jU3RhcnQ4M1Jl", 
            "c3ASGAoHRGV2VHlwZRgBIAEoBVIHRGV2VHlwZRIUCgVEZXZJRBgCIAEoBVIF", 
            "RGV2SUQSFgoGVW5pdElEGAMgASgFUgZVbml0SUQSFgoGUmVzdWx0GAQgASgF", 
            "UgZSZXN1bHQSNwoMU3RhcnRDaGxJbmZvGAUgAygLMhMuQlRTQ1MuU3RhcnRD", 
            "aGxJbmZvUgxTdGFydENobEluZm8ihAEKHlByb3RvY0RlbGV0ZVNlbGVjdFZp", 
            "cnR1YWxEZXZJRBIYCgdEZXZUeXBlGAEgASgFUgdEZXZUeXBlEhQKBURldklE", 
            "GAIgASgFUgVEZXZJRBIWCgZVbml0SUQYAyABKAVSBlVuaXRJRBIaCghEZXZD", 
            "b3VudBgEIAEoBVIIRGV2Q291bnQihAEKIlByb3RvY0RlbGV0ZVNlbGVjdFZp", 
            "cnR1YWxEZXZJRFJlc3ASGAoHRGV2VHlwZRgBIAEoBVIHRGV2VHlwZRIUCgVE", 
            "ZXZJRBgCIAEoBVIFRGV2SUQSFgoGVW5pdElEGAMgASgFUgZVbml0SUQSFgoG", 
            "UmVzdWx0GAQgASgFUgZSZXN1bHQiVwoNUHJvdG9jRmx1c2hEZhIYCgdEZXZU", 
            "eXBlGAEgASgFUgdEZXZUeXBlEhQKBURldklEGAIgASgFUgVEZXZJRBIWCgZV", 
            "bml0SUQYAyABKAVSBlVuaXRJRCJzChFQcm90b2NGbHVzaERmUmVzcBIYCgdE", 
            "ZXZUeXBlGAEgASgFUgdEZXZUeXBlEhQKBURldklEGAIgASgFUgVEZXZJRBIW", 
            "CgZVbml0SUQYAyABKAVSBlVuaXRJRBIWCgZSZXN1bHQYBCABKAVSBlJlc3Vs", 
            "dCJaChBQcm90b2NHZXREZXZJbmZvEhgKB0RldlR5cGUYASABKAVSB0RldlR5", 
            "cGUSFAoFRGV2SUQYAiABKAVSBURldklEEhYKBlVuaXRJRBgDIAEoBVIGVW5p", 
            "dElEIo4BChRQcm90b2NHZXREZXZJbmZvUmVzcBIYCgdEZXZUeXBlGAEgASgF", 
            "UgdEZXZUeXBlEhQKBURldklEGAIgASgFUgVEZXZJRBIWCgZVbml0SUQYAyAB", 
            "KAVSBlVuaXRJRBIWCgZSZXN1bHQYBCABKAVSBlJlc3VsdBIWCgZSZW1hcmsY", 
            "BSABKAlSBlJlbWFyayJyChBQcm90b2NTZXREZXZJbmZvEhgKB0RldlR5cGUY", 
            "ASABKAVSB0RldlR5cGUSFAoFRGV2SUQYAiABKAVSBURldklEEhYKBlVuaXRJ", 
            "RBgDIAEoBVIGVW5pdElEEhYKBlJlbWFyaxgEIAEoCVIGUmVtYXJrInYKFFBy", 
            "b3RvY1NldERldkluZm9SZXNwEhgKB0RldlR5cGUYASABKAVSB0RldlR5cGUS", 
            "FAoFRGV2SUQYAiABKAVSBURldklEEhYKBlVuaXRJRBgDIAEoBVIGVW5pdElE", 
            "EhYKBlJlc3VsdBgEIAEoBVIGUmVzdWx0IogBChBQcm90b2NHZXROZGNJbmZv", 
            "EhgKB0RldlR5cGUYASABKAVSB0RldlR5cGUSFAoFRGV2SUQYAiABKAVSBURl", 
            "dklEEhYKBlVuaXRJRBgDIAEoBVIGVW5pdElEEhQKBUNobElEGAQgASgFUgVD", 
            "aGxJRBIWCgZUZXN0SUQYBSABKA1SBlRlc3RJRCKkAQoUUHJvdG9jR2V0TmRj", 
            "SW5mb1Jlc3ASGAoHRGV2VHlwZRgBIAEoBVIHRGV2VHlwZRIUCgVEZXZJRBgC", 
            "IAEoBVIFRGV2SUQSFgoGVW5pdElEGAMgASgFUgZVbml0SUQSFgoGUmVzdWx0", 
            "GAQgASgFUgZSZXN1bHQSFAoFQ2hsSUQYBSABKAVSBUNobElEEhYKBlRlc3RJ", 
            "RBgGIAEoDVIGVGVzdElEIpgBChBQcm90b2NHZXROZGNEYXRhEhgKB0RldlR5", 
            "cGUYASABKAVSB0RldlR5cGUSFAoFRGV2SUQYAiABKAVSBURldklEEhYKBlVu", 
            "aXRJRBgDIAEoBVIGVW5pdElEEiAKC05kY0ZpbGVOYW1lGAQgASgJUgtOZGNG", 
            "aWxlTmFtZRIaCghTdGFydFBvcxgFIAEoBFIIU3RhcnRQb3MidgoUUHJvdG9j", 
            "R2V0TmRjRGF0YVJlc3ASGAoHRGV2VHlwZRgBIAEoBVIHRGV2VHlwZRIUCgVE", 
            "ZXZJRBgCIAEoBVIFRGV2SUQSFgoGVW5pdElEGAMgASgFUgZVbml0SUQSFgoG", 
            "UmVzdWx0GAQgASgFUgZSZXN1bHQikgEKFlByb3RvY0dldFJlc2VydmVTdG9w", 
            "ODISGAoHRGV2VHlwZRgBIAEoBVIHRGV2VHlwZRIUCgVEZXZJRBgCIAEoBVIF", 
            "RGV2SUQSFgoGVW5pdElEGAMgASgFUgZVbml0SUQSHAoJQ2hhbm5lbElEGAQg", 
            "ASgFUglDaGFubmVsSUQSEgoER3VpZBgFIAEoDFIER3VpZCLCAQoaUHJvdG9j", 
            "R2V0UmVzZXJ2ZVN0b3A4MlJlc3ASGAoHRGV2VHlwZRgBIAEoBVIHRGV2VHlw", 
            "ZRIUCgVEZXZJRBgCIAEoBVIFRGV2SUQSFgoGVW5pdElEGAMgASgFUgZVbml0", 
            "SUQSFgoGUmVzdWx0GAQgASgFUgZSZXN1bHQSHAoJQ2hhbm5lbElEGAUgASgF", 
            "UglDaGFubmVsSUQSJgoOUmVzZXJ2ZVN0b3BCdWYYBiABKAxSDlJlc2VydmVT", 
            "dG9wQnVmInkKF1Byb3RvY1Jlc2VydmVTdG9wODJSZXNwEhgKB0RldlR5cGUY", 
            "ASABKAVSB0RldlR5cGUSFAoFRGV2SUQYAiABKAVSBURldklEEhYKBlVuaXRJ", 
            "RBgDIAEoBVIGVW5pdElEEhYKBlJlc3VsdBgEIAEoBVIGUmVzdWx0Io0BChFQ", 
            "cm90b2NTZW5kQ2hsQ3RybBIYCgdEZXZUeXBlGAEgASgFUgdEZXZUeXBlEhQK", 
            "BURldklEGAIgASgFUgVEZXZJRBIWCgZVbml0SUQYAyABKAVSBlVuaXRJRBIU", 
            "CgVDaGxJRBgEIAEoBVIFQ2hsSUQSGgoIQ3RybFR5cGUYBSABKAVSCEN0cmxU", 
            "eXBlIncKFVByb3RvY1NlbmRDaGxDdHJsUmVzcBIYCgdEZXZUeXBlGAEgASgF", 
            "UgdEZXZUeXBlEhQKBURldklEGAIgASgFUgVEZXZJRBIWCgZVbml0SUQYAyAB", 
            "KAVSBlVuaXRJRBIWCgZSZXN1bHQYBCABKAVSBlJlc3VsdCJ8ChhQcm90b2NT", 
            "ZXRHcm9iYWxQcm90ZWN0ODISGAoHRGV2VHlwZRgBIAEoBVIHRGV2VHlwZRIU", 
            "CgVEZXZJRBgCIAEoBVIFRGV2SUQSFgoGVW5pdElEGAMgASgFUgZVbml0SUQS", 
            "GAoHRGF0YUJ1ZhgEIAEoDFIHRGF0YUJ1ZiJ+ChxQcm90b2NTZXRHcm9iYWxQ", 
            "cm90ZWN0ODJSZXNwEhgKB0RldlR5cGUYASABKAVSB0RldlR5cGUSFAoFRGV2", 
            "SUQYAiABKAVSBURldklEEhYKBlVuaXRJRBgDIAEoBVIGVW5pdElEEhYKBlJl", 
            "c3VsdBgEIAEoBVIGUmVzdWx0IqsCChJQcm90b2NTZXRNYXBUb0RCRXgSGAoH", 
            "RGV2VHlwZRgBIAEoBVIHRGV2VHlwZRIUCgVEZXZJRBgCIAEoBVIFRGV2SUQS", 
            "FgoGVW5pdElEGAMgASgFUgZVbml0SUQSQAoKQ2hsTWFwSW5mbxgEIAMoCzIg", 
            "LkJUU0NTLlByb3RvY1NldE1hcFRvREJFeC5DaGxNYXBSCkNobE1hcEluZm8a", 
            "igEKBkNobE1hcBIWCgZVbml0SUQYASABKAVSBlVuaXRJRBIUCgVDaGxJRBgC", 
            "IAEoBVIFQ2hsSUQSGgoIQXV4Q2hsSUQYAyABKAVSCEF1eENobElEEhwKCVJl", 
            "YWxDaGxJRBgEIAEoBVIJUmVhbENobElEEhgKB0NobFR5cGUYBSABKAVSB0No", 
            "bFR5cGUieAoWUHJvdG9jU2V0TWFwVG9EQkV4UmVzcBIYCgdEZXZUeXBlGAEg", 
            "ASgFUgdEZXZUeXBlEhQKBURldklEGAIgASgFUgVEZXZJRBIWCgZVbml0SUQY", 
            "AyABKAVSBlVuaXRJRBIWCgZSZXN1bHQYBCABKAVSBlJlc3VsdCK4AgoPUHJv", 
            "dG9jU2V0U3RlcDgxEhgKB0RldlR5cGUYASABKAVSB0RldlR5cGUSFAoFRGV2", 
            "SUQYAiABKAVSBURldklEEhYKBlVuaXRJRBgDIAEoBVIGVW5pdElEEhIKBEd1", 
            "aWQYBCABKAxSBEd1aWQSNwoMU3RhcnRDaGxJbmZvGAUgAygLMhMuQlRTQ1Mu", 
            "U3RhcnRDaGxJbmZvUgxTdGFydENobEluZm8SHAoJU3RlcENvdW50GAYgASgF", 
            "UglTdGVwQ291bnQSGAoHU3RlcEJ1ZhgHIAEoDFIHU3RlcEJ1ZhIYCgdFbmRG", 
            "bGFnGAggASgFUgdFbmRGbGFnEhwKCVBhY2tJbmRleBgJIAEoBVIJUGFja0lu", 
            "ZGV4EiAKC1N0ZXBGaWxlTGVuGAogASgFUgtTdGVwRmlsZUxlbiLMAQoTUHJv", 
            "dG9jU2V0U3RlcDgxUmVzcBIYCgdEZXZUeXBlGAEgASgFUgdEZXZUeXBlEhQK", 
            "BURldklEGAIgASgFUgVEZXZJRBIWCgZVbml0SUQYAyABKAVSBlVuaXRJRBIW", 
            "CgZSZXN1bHQYBCABKAVSBlJlc3VsdBI3CgxTdGFydENobEluZm8YBSADKAsy", 
            "Ey5CVFNDUy5TdGFydENobEluZm9SDFN0YXJ0Q2hsSW5mbxIcCglQYWNrSW5k", 
            "ZXgYBiABKAVSCVBhY2tJbmRleCLMAQoTUHJvdG9jU2V0U3RlcDgyUmVzcBIY", 
            "CgdEZXZUeXBlGAEgASgFUgdEZXZUeXBlEhQKBURldklEGAIgASgFUgVEZXZJ", 
            "RBIWCgZVbml0SUQYAyABKAVSBlVuaXRJRBIWCgZSZXN1bHQYBCABKAVSBlJl", 
            "c3VsdBI3CgxTdGFydENobEluZm8YBSADKAsyEy5CVFNDUy5TdGFydENobElu", 
            "Zm9SDFN0YXJ0Q2hsSW5mbxIcCglQYWNrSW5kZXgYBiABKAVSCVBhY2tJbmRl", 
            "eCLbAQoQUHJvdG9jU2V0VGVtcE1hcBIYCgdEZXZUeXBlGAEgASgFUgdEZXZU", 
            "eXBlEhQKBURldklEGAIgASgFUgVEZXZJRBIWCgZVbml0SUQYAyABKAVSBlVu", 
            "aXRJRBISCgRUeXBlGAQgASgFUgRUeXBlEiIKDFRoZXJtb3N0YXRJRBgFIAEo", 
            "BVIMVGhlcm1vc3RhdElEEhgKB0Zsb29ySUQYBiABKAVSB0Zsb29ySUQSLQoH", 
            "Q2hsTWFwcxgHIAMoCzITLkJUU0NTLlN0YXJ0Q2hsSW5mb1IHQ2hsTWFwcyKK", 
            "AQoUUHJvdG9jU2V0VGVtcE1hcFJlc3ASGAoHRGV2VHlwZRgBIAEoBVIHRGV2", 
            "VHlwZRIUCgVEZXZJRBgCIAEoBVIFRGV2SUQSFgoGVW5pdElEGAMgASgFUgZV", 
            "bml0SUQSFgoGUmVzdWx0GAQgASgFUgZSZXN1bHQSEgoEVHlwZRgFIAEoBVIE", 
            "VHlwZSKhAQoWUHJvdG9jU3RhcnRDb25maXJtUmVzcBIYCgdEZXZUeXBlGAEg", 
            "ASgFUgdEZXZUeXBlEhQKBURldklEGAIgASgFUgVEZXZJRBIWCgZVbml0SUQY", 
            "AyABKAVSBlVuaXRJRBIWCgZSZXN1bHQYBCABKAVSBlJlc3VsdBInCgRDaGxz", 
            "GAUgAygLMhMuQlRTQ1MuU3RhcnRDaGxJbmZvUgRDaGxzIpwBCg5Qcm90b2NU", 
            "RlRQRmlsZRIYCgdEZXZUeXBlGAEgASgFUgdEZXZUeXBlEhQKBURldklEGAIg", 
            "ASgFUgVEZXZJRBIWCgZVbml0SUQYAyABKAVSBlVuaXRJRBISCgRUeXBlGAQg", 
            "ASgFUgRUeXBlEhoKCEZpbGVOYW1lGAUgASgMUghGaWxlTmFtZRISCgRQb3J0", 
            "GAYgASgFUgRQb3J0IogBChJQcm90b2NURlRQRmlsZVJlc3ASGAoHRGV2VHlw", 
            "ZRgBIAEoBVIHRGV2VHlwZRIUCgVEZXZJRBgCIAEoBVIFRGV2SUQSFgoGVW5p", 
            "dElEGAMgASgFUgZVbml0SUQSFgoGUmVzdWx0GAQgASgFUgZSZXN1bHQSEgoE", 
            "VHlwZRgFIAEoBVIEVHlwZSIMCgpQcm9Yd2pJbmZvIlgKDlByb3RvY1h3alZl", 
            "ckV4EhgKB0RldlR5cGUYASABKAVSB0RldlR5cGUSFAoFRGV2SUQYAiABKAVS", 
            "BURldklEEhYKBlVuaXRJRBgDIAEoBVIGVW5pdElEIp8BChJQcm90b2NYd2pW", 
            "ZXJFeFJlc3ASGAoHRGV2VHlwZRgBIAEoBVIHRGV2VHlwZRIUCgVEZXZJRBgC", 
            "IAEoBVIFRGV2SUQSFgoGVW5pdElEGAMgASgFUgZVbml0SUQSFgoGUmVzdWx0", 
            "GAQgASgFUgZSZXN1bHQSKQoGWHdqVmVyGAUgAygLMhEuQlRTQ1MuUHJvWHdq", 
            "SW5mb1IGWHdqVmVyIvIBChhQcm90b2NQTENGb3JtYXRpb25SZXN1bHQSGAoH", 
            "RGV2VHlwZRgBIAEoBVIHRGV2VHlwZRIUCgVEZXZJRBgCIAEoBVIFRGV2SUQS", 
            "FgoGVW5pdElEGAMgASgFUgZVbml0SUQSJAoNUExDRGV2aWNlVHlwZRgEIAEo", 
            "BVINUExDRGV2aWNlVHlwZRIoCg9aV0pJbnRlcmFsSmlnSUQYBSABKAVSD1pX", 
            "SkludGVyYWxKaWdJRBIUCgVBbGxOZxgGIAEoBVIFQWxsTmcSKAoPRm9ybWF0", 
            "aW9uUmVzdWx0GAcgAygFUg9Gb3JtYXRpb25SZXN1bHQifgocUHJvdG9jUExD", 
            "Rm9ybWF0aW9uUmVzdWx0UmVzcBIYCgdEZXZUeXBlGAEgASgFUgdEZXZUeXBl", 
            "EhQKBURldklEGAIgASgFUgVEZXZJRBIWCgZVbml0SUQYAyABKAVSBlVuaXRJ", 
            "RBIWCgZSZXN1bHQYBCABKAVSBlJlc3VsdCKrAwoRUHJvdG9jU2V0R0FSUkFW", 
            "RVgSGAoHRGV2VHlwZRgBIAEoBVIHRGV2VHlwZRIUCgVEZXZJRBgCIAEoBVIF", 
            "RGV2SUQSFgoGVW5pdElEGAMgASgFUgZVbml0SUQSMgoMR0FSUkFWRVhEYXRh", 
            "GAQgAygLMg4uQlRTQ1MuREJDSXRlbVIMR0FSUkFWRVhEYXRhEioKEENhbkdh", 
            "cnJhdmV4Q291bnQYBSABKA1SEENhbkdhcnJhdmV4Q291bnQSOAoPR0FSUkFW", 
            "RVg0ODVEYXRhGAYgAygLMg4uQlRTQ1MuREJDSXRlbVIPR0FSUkFWRVg0ODVE", 
            "YXRhEi4KElJzNDg1R2FycmF2ZXhDb3VudBgHIAEoDVISUnM0ODVHYXJyYXZl", 
            "eENvdW50Ei4KCVNtYnVzRGF0YRgIIAMoCzIQLkJUU0NTLlNtYnVzSXRlbVIJ", 
            "U21idXNEYXRhEhwKCVNtYnVzUGF0aBgJIAEoCVIJU21idXNQYXRoEjYKDkN1", 
            "c3RvbVZhckdyb3VwGAogAygLMg4uQlRTQ1MuREJDSXRlbVIOQ3VzdG9tVmFy", 
            "R3JvdXAidwoVUHJvdG9jU2V0R0FSUkFWRVhSZXNwEhgKB0RldlR5cGUYASAB", 
            "KAVSB0RldlR5cGUSFAoFRGV2SUQYAiABKAVSBURldklEEhYKBlVuaXRJRBgD", 
            "IAEoBVIGVW5pdElEEhYKBlJlc3VsdBgEIAEoBVIGUmVzdWx0IoADChJQcm90", 
            "b2NTZW5kR0FSUkFWRVgSGAoHRGV2VHlwZRgBIAEoBVIHRGV2VHlwZRIUCgVE", 
            "ZXZJRBgCIAEoBVIFRGV2SUQSFgoGVW5pdElEGAMgASgFUgZVbml0SUQSMgoM", 
            "R0FSUkFWRVhEYXRhGAQgAygLMg4uQlRTQ1MuREJDSXRlbVIMR0FSUkFWRVhE", 
            "YXRhEioKEENhbkdhcnJhdmV4Q291bnQYBSABKA1SEENhbkdhcnJhdmV4Q291", 
            "bnQSGgoIU25lZFR5cGUYBiABKA1SCFNuZWRUeXBlEhQKBUNhbklEGAcgASgN", 
            "UgVDYW5JRBIyCgxSczQ4NUJpbkRhdGEYCCADKAsyDi5CVFNDUy5EQkNJdGVt", 
            "UgxSczQ4NUJpbkRhdGESLgoSUnM0ODVHYXJyYXZleENvdW50GAkgASgNUhJS", 
            "czQ4NUdhcnJhdmV4Q291bnQSLAoIU21idXNCaW4YCiADKAsyEC5CVFNDUy5T", 
            "bWJ1c0l0ZW1SCFNtYnVzQmluIngKFlByb3RvY1NlbmRHQVJSQVZFWFJlc3AS", 
            "GAoHRGV2VHlwZRgBIAEoBVIHRGV2VHlwZRIUCgVEZXZJRBgCIAEoBVIFRGV2", 
            "SUQSFgoGVW5pdElEGAMgASgFUgZVbml0SUQSFgoGUmVzdWx0GAQgASgFUgZS", 
            "ZXN1bHQi4wEKFVBMQ1N0YXR1c01pbmlDZWxsSW5mbxIkCg1Db25uZWN0U3Rh", 
            "dHVzGAEgASgFUg1Db25uZWN0U3RhdHVzEhoKCFByZXNzdXJlGAIgAygFUghQ", 
            "cmVzc3VyZRIkCg1QcmVzc1NldHRpbmcxGAMgAygFUg1QcmVzc1NldHRpbmcx", 
            "EiQKDVByZXNzU2V0dGluZzIYBCADKAVSDVByZXNzU2V0dGluZzISJAoNUHJl", 
            "c3NTZXR0aW5nMxgFIAMoBVINUHJlc3NTZXR0aW5nMxIWCgZTdGF0dXMYBiAD", 
            "KAVSBlN0YXR1cyLIAQoQUExDMTBQUE1Db29sSW5mbxIWCgZTdGF0dXMYASAB", 
            "KA1SBlN0YXR1cxIWCgZUZW1wSW4YAiABKA1SBlRlbXBJbhIaCghUZW1wT3V0", 
            "MRgDIAEoDVIIVGVtcE91dDESGgoIVGVtcE91dDIYBCABKA1SCFRlbXBPdXQy", 
            "EhQKBVByZXNzGAUgASgNUgVQcmVzcxIaCghQcmVzc1NldBgGIAEoDVIIUHJl", 
            "c3NTZXQSGgoIQ29tZUZyb20YByABKA1SCENvbWVGcm9tIpEBChJQTENTdGF0", 
            "dXMxMFBQTUluZm8SJAoNQ29ubmVjdFN0YXR1cxgBIAEoBVINQ29ubmVjdFN0", 
            "YXR1cxIcCglIb3RTdGF0dXMYAiADKA1SCUhvdFN0YXR1cxI3CgpDb29sU3Rh", 
            "dHVzGAMgAygLMhcuQlRTQ1MuUExDMTBQUE1Db29sSW5mb1IKQ29vbFN0YXR1", 
            "cyIqCg5QTENCYXJjb2RlSW5mbxIYCgdCYXJjb2RlGAEgAygJUgdCYXJjb2Rl", 
            "IosBCg9QTENNMkFVQ29vbEluZm8SFgoGU3RhdHVzGAEgASgNUgZTdGF0dXMS", 
            "FAoFUHJlc3MYAiABKA1SBVByZXNzEhoKCFByZXNzU2V0GAMgASgNUghQcmVz", 
            "c1NldBIaCghDb21lRnJvbRgEIAEoDVIIQ29tZUZyb20SEgoEVGVtcBgFIAMo", 
            "DVIEVGVtcCKsAwoRUExDU3RhdHVzTTJBVUluZm8SJAoNQ29ubmVjdFN0YXR1", 
            "cxgBIAEoBVINQ29ubmVjdFN0YXR1cxIcCglIb3RTdGF0dXMYAiADKA1SCUhv", 
            "dFN0YXR1cxI3CgtCYXJjb2RlSW5mbxgDIAMoCzIVLkJUU0NTLlBMQ0JhcmNv", 
            "ZGVJbmZvUgtCYXJjb2RlSW5mbxI2CgpDb29sU3RhdHVzGAQgAygLMhYuQlRT", 
            "Q1MuUExDTTJBVUNvb2xJbmZvUgpDb29sU3RhdHVzEh4KCkJhdHRlcnlMb2MY", 
            "BSADKA1SCkJhdHRlcnlMb2MSIgoMQmFyY29kZUluZGV4GAYgASgFUgxCYXJj", 
            "b2RlSW5kZXgSKAoPSG90QmFyY29kZUluZGV4GAcgAygNUg9Ib3RCYXJjb2Rl", 
            "SW5kZXgSGgoIT3RoZXJad2oYCCABKAVSCE90aGVyWndqEiwKEU90aGVyWndq", 
            "SG90U3RhdHVzGAkgAygNUhFPdGhlclp3akhvdFN0YXR1cxIqChBDb29sQmFy", 
            "Y29kZUluZGV4GAogAygNUhBDb29sQmFyY29kZUluZGV4ItoCCg5QTEMzUFRJ", 
            "dGVtSW5mbxIWCgZTdGF0dXMYASABKA1SBlN0YXR1cxIUCgVQcmVzcxgCIAEo", 
            "BVIFUHJlc3MSGAoHRXZuVGVtcBgDIAEoBVIHRXZuVGVtcBIaCghDdHJsVHlw", 
            "ZRgEIAEoDVIIQ3RybFR5cGUSGAoHRXJyQ29kZRgFIAEoDVIHRXJyQ29kZRIi", 
            "CgxFdm5UZW1wUmlnaHQYBiABKAVSDEV2blRlbXBSaWdodBIaCghFdm5UZW1w", 
            "MxgHIAEoBVIIRXZuVGVtcDMSGgoIRXZuVGVtcDQYCCABKAVSCEV2blRlbXA0", 
            "EhoKCEV2blRlbXA1GAkgASgFUghFdm5UZW1wNRIaCghFdm5UZW1wNhgKIAEo", 
            "BVIIRXZuVGVtcDYSGgoIRXZuVGVtcDcYCyABKAVSCEV2blRlbXA3EhoKCEV2", 
            "blRlbXA4GAwgASgFUghFdm5UZW1wOCKvAQoQUExDU3RhdHVzM1BUSW5mbxIk", 
            "Cg1Db25uZWN0U3RhdHVzGAEgASgFUg1Db25uZWN0U3RhdHVzEiQKDUdlbmVy", 
            "YWxTdGF0dXMYAiABKA1SDUdlbmVyYWxTdGF0dXMSIAoLV2hvbGVTdGF0dXMY", 
            "AyABKA1SC1dob2xlU3RhdHVzEi0KBlN0YXR1cxgEIAMoCzIVLkJUU0NTLlBM", 
            "QzNQVEl0ZW1JbmZvUgZTdGF0dXMizgsKEFBMQ1N0YXR1c1RGRUluZm8SJAoN", 
            "Q29ubmVjdFN0YXR1cxgBIAEoBVINQ29ubmVjdFN0YXR1cxIgCgtTdGF0dXNV", 
            "cHBlchgCIAEoBVILU3RhdHVzVXBwZXISIgoMU3RhdHVzTWlkZGxlGAMgASgF", 
            "UgxTdGF0dXNNaWRkbGUSIAoLU3RhdHVzTG93ZXIYBCABKAVSC1N0YXR1c0xv", 
            "d2VyEhIKBEF1dG8YBSABKAVSBEF1dG8SEgoERG9vchgGIAEoBVIERG9vchIU", 
            "CgVTbW9rZRgHIAEoBVIFU21va2USHgoKU21va2VVcHBlchgIIAEoBVIKU21v", 
            "a2VVcHBlchIgCgtTbW9rZU1pZGRsZRgJIAEoBVILU21va2VNaWRkbGUSHgoK", 
            "U21va2VMb3dlchgKIAEoBVIKU21va2VMb3dlchIeCgpUcmF5MVVwcGVyGAsg", 
            "ASgFUgpUcmF5MVVwcGVyEh4KClRyYXkyVXBwZXIYDCABKAVSClRyYXkyVXBw", 
            "ZXISHgoKVHJheTNVcHBlchgNIAEoBVIKVHJheTNVcHBlchIeCgpUcmF5NFVw", 
            "cGVyGA4gASgFUgpUcmF5NFVwcGVyEiAKC1RyYXkxTWlkZGxlGA8gASgFUgtU", 
            "cmF5MU1pZGRsZRIgCgtUcmF5Mk1pZGRsZRgQIAEoBVILVHJheTJNaWRkbGUS", 
            "IAoLVHJheTNNaWRkbGUYESABKAVSC1RyYXkzTWlkZGxlEiAKC1RyYXk0TWlk", 
            "ZGxlGBIgASgFUgtUcmF5NE1pZGRsZRIeCgpUcmF5MUxvd2VyGBMgASgFUgpU", 
            "cmF5MUxvd2VyEh4KClRyYXkyTG93ZXIYFCABKAVSClRyYXkyTG93ZXISHgoK", 
            "VHJheTNMb3dlchgVIAEoBVIKVHJheTNMb3dlchIeCgpUcmF5NExvd2VyGBYg", 
            "ASgFUgpUcmF5NExvd2VyEiYKDlByZXNzdXJlMVVwcGVyGBcgASgFUg5QcmVz", 
            "c3VyZTFVcHBlchImCg5QcmVzc3VyZTJVcHBlchgYIAEoBVIOUHJlc3N1cmUy", 
            "VXBwZXISJgoOUHJlc3N1cmUzVXBwZXIYGSABKAVSDlByZXNzdXJlM1VwcGVy", 
            "EiYKDlByZXNzdXJlNFVwcGVyGBogASgFUg5QcmVzc3VyZTRVcHBlchIoCg9Q", 
            "cmVzc3VyZTFNaWRkbGUYGyABKAVSD1ByZXNzdXJlMU1pZGRsZRIoCg9QcmVz", 
            "c3VyZTJNaWRkbGUYHCABKAVSD1ByZXNzdXJlMk1pZGRsZRIoCg9QcmVzc3Vy", 
            "ZTNNaWRkbGUYHSABKAVSD1ByZXNzdXJlM01pZGRsZRIoCg9QcmVzc3VyZTRN", 
            "aWRkbGUYHiABKAVSD1ByZXNzdXJlNE1pZGRsZRImCg5QcmVzc3VyZTFMb3dl", 
            "chgfIAEoBVIOUHJlc3N1cmUxTG93ZXISJgoOUHJlc3N1cmUyTG93ZXIYICAB", 
            "KAVSDlByZXNzdXJlMkxvd2VyEiYKDlByZXNzdXJlM0xvd2VyGCEgASgFUg5Q", 
            "cmVzc3VyZTNMb3dlchImCg5QcmVzc3VyZTRMb3dlchgiIAEoBVIOUHJlc3N1", 
            "cmU0TG93ZXISHAoJVGVtcEFsYXJtGCMgASgNUglUZW1wQWxhcm0SKgoQSGln", 
            "aFZhY2N1bW1VcHBlchgkIAEoBVIQSGlnaFZhY2N1bW1VcHBlchIsChFIaWdo", 
            "VmFjY3VtbU1pZGRsZRglIAEoBVIRSGlnaFZhY2N1bW1NaWRkbGUSKgoQSGln", 
            "aFZhY2N1bW1Mb3dlchgmIAEoBVIQSGlnaFZhY2N1bW1Mb3dlchImCg5Mb3dW", 
            "YWN1dW1VcHBlchgnIAEoBVIOTG93VmFjdXVtVXBwZXISKAoPTG93VmFjdXVt", 
            "TWlkZGxlGCggASgFUg9Mb3dWYWN1dW1NaWRkbGUSJgoOTG93VmFjdXVtTG93", 
            "ZXIYKSABKAVSDkxvd1ZhY3V1bUxvd2VyIsMBCg9QTENTdGF0dXNKTkluZm8S", 
            "FgoGU3RhdHVzGAEgAygNUgZTdGF0dXMSGgoITG9jYXRpb24YAiADKA1SCExv", 
            "Y2F0aW9uEhIKBEF1dG8YAyADKA1SBEF1dG8SHgoKVHJheVN0YXR1cxgEIAMo", 
            "DVIKVHJheVN0YXR1cxIiCgxSb3RhdGVTdGF0dXMYBSADKA1SDFJvdGF0ZVN0", 
            "YXR1cxIkCg1Qcm9jZXNzU3RhdHVzGAYgAygNUg1Qcm9jZXNzU3RhdHVzIioK", 
            "EFBMQ1N0YXR1c01UV0luZm8SFgoGU3RhdHVzGAEgAygNUgZTdGF0dXMinwoK", 
            "D1Byb3RvY1BMQ1N0YXR1cxIYCgdEZXZUeXBlGAEgASgFUgdEZXZUeXBlEhQK", 
            "BURldklEGAIgASgFUgVEZXZJRBIWCgZVbml0SUQYAyABKAVSBlVuaXRJRBIk", 
            "Cg1QTENEZXZpY2VUeXBlGAQgASgFUg1QTENEZXZpY2VUeXBlEiQKDUNvbm5l", 
            "Y3RTdGF0dXMYBSABKAVSDUNvbm5lY3RTdGF0dXMSHAoJUExDU3RhdHVzGAYg", 
            "AygFUglQTENTdGF0dXMSKAoPQmFyY29kZUNvbWVGcm9tGAcgAygFUg9CYXJj", 
            "b2RlQ29tZUZyb20SJAoNRml4dHVyZVNjcmVlbhgIIAEoBVINRml4dHVyZVNj", 
            "cmVlbhIgCgtGaXh0dXJlVGVtcBgJIAEoBVILRml4dHVyZVRlbXASJgoOUHJl", 
            "c3N1cmVDaGFuZ2UYCiABKAVSDlByZXNzdXJlQ2hhbmdlEh4KClN0ZXBGaW5p", 
            "c2gYCyABKAVSClN0ZXBGaW5pc2gSNAoVV2l0aE9yV2l0aG91dEJhdHRlcnky", 
            "GAwgASgFUhVXaXRoT3JXaXRob3V0QmF0dGVyeTISFgoGTW92ZTEyGA0gASgF", 
            "UgZNb3ZlMTISFgoGSWNPckFnGA4gASgFUgZJY09yQWcSFgoGTW92ZTIyGA8g", 
            "ASgFUgZNb3ZlMjISFAoFQWxsTkcYECABKAVSBUFsbE5HEiIKDEJhcmNvZGVW", 
            "YWxpZBgRIAEoBVIMQmFyY29kZVZhbGlkEhwKCUNhcEZpbmlzaBgSIAEoBVIJ", 
            "Q2FwRmluaXNoEhoKCENobDVWRXJyGBMgASgFUghDaGw1VkVychIgCgtQcmVz", 
            "c3VyZUVychgUIAEoBVILUHJlc3N1cmVFcnISLAoRVGVtcEhlYXRpbmdTd2l0", 
            "Y2gYFSABKAVSEVRlbXBIZWF0aW5nU3dpdGNoEhoKCFBvbGFyaXR5GBYgASgF", 
            "UghQb2xhcml0eRIWCgZQYXJhbTEYFyABKAVSBlBhcmFtMRIWCgZQYXJhbTIY", 
            "GCABKAVSBlBhcmFtMhIWCgZQYXJhbTMYGSABKAVSBlBhcmFtMxIWCgZQYXJh", 
            "bTQYGiABKAVSBlBhcmFtNBJKChFQTENTdGF0dXNNaW5pQ2VsbBgbIAEoCzIc", 
            "LkJUU0NTLlBMQ1N0YXR1c01pbmlDZWxsSW5mb1IRUExDU3RhdHVzTWluaUNl", 
            "bGwSQQoOUExDU3RhdHVzMTBQUE0YHCABKAsyGS5CVFNDUy5QTENTdGF0dXMx", 
            "MFBQTUluZm9SDlBMQ1N0YXR1czEwUFBNEj4KDVBMQ1N0YXR1c00yQVUYHSAB", 
            "KAsyGC5CVFNDUy5QTENTdGF0dXNNMkFVSW5mb1INUExDU3RhdHVzTTJBVRI7", 
            "CgxQbGNTdGF0dXMzUFQYHiABKAsyFy5CVFNDUy5QTENTdGF0dXMzUFRJbmZv", 
            "UgxQbGNTdGF0dXMzUFQSOwoMUExDU3RhdHVzVEZFGB8gASgLMhcuQlRTQ1Mu", 
            "UExDU3RhdHVzVEZFSW5mb1IMUExDU3RhdHVzVEZFEjgKC1BsY1N0YXR1c0pO", 
            "GCAgASgLMhYuQlRTQ1MuUExDU3RhdHVzSk5JbmZvUgtQbGNTdGF0dXNKThIi", 
            "CgxQTENTdGF0dXM0MzIYISADKA1SDFBMQ1N0YXR1czQzMhI7CgxQbGNTdGF0", 
            "dXNNVFcYIiADKAsyFy5CVFNDUy5QTENTdGF0dXNNVFdJbmZvUgxQbGNTdGF0", 
            "dXNNVFciowUKEVByb3RvY0JvblN0YXR1czgxEhgKB0RldlR5cGUYASABKAVS", 
            "B0RldlR5cGUSFAoFRGV2SUQYAiABKAVSBURldklEEhYKBlVuaXRJRBgDIAEo", 
            "BVIGVW5pdElEEhgKB0JvblR5cGUYBCABKAVSB0JvblR5cGUSHAoJQm9uU3Rh", 
            "dHVzGAUgASgNUglCb25TdGF0dXMSLAoRUG9zaXRpdmVQcmVzc3VyZTEYBiAB", 
            "KA1SEVBvc2l0aXZlUHJlc3N1cmUxEiwKEVBvc2l0aXZlUHJlc3N1cmUyGAcg", 
            "ASgNUhFQb3NpdGl2ZVByZXNzdXJlMhIsChFQb3NpdGl2ZVByZXNzdXJlMxgI", 
            "IAEoDVIRUG9zaXRpdmVQcmVzc3VyZTMSLAoRUG9zaXRpdmVQcmVzc3VyZTQY", 
            "CSABKA1SEVBvc2l0aXZlUHJlc3N1cmU0EiwKEU5lZ2F0aXZlUHJlc3N1cmUx", 
            "GAogASgFUhFOZWdhdGl2ZVByZXNzdXJlMRIsChFOZWdhdGl2ZVByZXNzdXJl", 
            "MhgLIAEoBVIRTmVnYXRpdmVQcmVzc3VyZTISLAoRTmVnYXRpdmVQcmVzc3Vy", 
            "ZTMYDCABKAVSEU5lZ2F0aXZlUHJlc3N1cmUzEiwKEU5lZ2F0aXZlUHJlc3N1", 
            "cmU0GA0gASgFUhFOZWdhdGl2ZVByZXNzdXJlNBImCg5GaXJlQWxhcm1UZW1w", 
            "MRgOIAEoDVIORmlyZUFsYXJtVGVtcDESJgoORmlyZUFsYXJtVGVtcDIYDyAB", 
            "KA1SDkZpcmVBbGFybVRlbXAyEiYKDkZpcmVBbGFybVRlbXAzGBAgASgNUg5G", 
            "aXJlQWxhcm1UZW1wMxImCg5GaXJlQWxhcm1UZW1wNBgRIAEoDVIORmlyZUFs", 
            "YXJtVGVtcDQimAEKEFByb3RvY1p3alRvdGFsUlQSGAoHRGV2VHlwZRgBIAEo", 
            "BVIHRGV2VHlwZRIUCgVEZXZJRBgCIAEoBVIFRGV2SUQSFgoGVW5pdElEGAMg", 
            "ASgFUgZVbml0SUQSHAoJUGFuU3RhdHVzGAQgAygFUglQYW5TdGF0dXMSHgoK", 
            "RHJhdWdodEZhbhgFIAMoBVIKRHJhdWdodEZhbiKmBQoIUlREYXRhODISFAoF", 
            "Q2hsSUQYASABKAVSBUNobElEEhoKCEF1eENobElEGAIgASgFUghBdXhDaGxJ", 
            "RBIaCghEYXRhRmxhZxgDIAEoBVIIRGF0YUZsYWcSFgoGVGVzdElEGAQgASgN", 
            "UgZUZXN0SUQSFAoFU2VxSUQYBSABKA1SBVNlcUlEEiAKC0RmU2VxSURDdXJy", 
            "GAYgASgNUgtEZlNlcUlEQ3VychIUCgVDeWNsZRgHIAEoDVIFQ3ljbGUSFgoG", 
            "U3RlcElEGAggASgFUgZTdGVwSUQSGgoIU3RlcFR5cGUYCSABKAVSCFN0ZXBU", 
            "eXBlEhoKCFdvcmtUeXBlGAogASgNUghXb3JrVHlwZRIYCgdQcnRDb2RlGAsg", 
            "ASgNUgdQcnRDb2RlEhoKCFRlc3RUaW1lGAwgASgFUghUZXN0VGltZRIcCglU", 
            "b3RhbFRpbWUYDSABKAVSCVRvdGFsVGltZRISCgRWb2x0GA4gASgCUgRWb2x0", 
            "EhIKBEN1cnIYDyABKAJSBEN1cnISDgoCSVIYECABKAVSAklSEhIKBFRlbXAY", 
            "ESABKAVSBFRlbXASEgoEQ0NhcBgSIAEoAlIEQ0NhcBIUCgVEQ0NhcBgTIAEo", 
            "AlIFRENDYXASEgoEQ0VuZxgUIAEoAlIEQ0VuZxIUCgVEQ0VuZxgVIAEoAlIF", 
            "RENFbmcSIgoMQ3VyU3RlcFJhbmdlGBYgASgFUgxDdXJTdGVwUmFuZ2USKAoP", 
            "UmVzZXJ2ZVN0b3BTdGVwGBcgASgFUg9SZXNlcnZlU3RvcFN0ZXASKgoQUmVz", 
            "ZXJ2ZVN0b3BDeWNsZRgYIAEoDVIQUmVzZXJ2ZVN0b3BDeWNsZRIoCg9SZXNl", 
            "cnZlU3RvcFR5cGUYGSABKAVSD1Jlc2VydmVTdG9wVHlwZSKhAQoWUHJvdG9j", 
            "U2VuZFJURGF0YTgyUmVzcBIYCgdEZXZUeXBlGAEgASgFUgdEZXZUeXBlEhQK", 
            "BURldklEGAIgASgFUgVEZXZJRBIWCgZVbml0SUQYAyABKAVSBlVuaXRJRBIW", 
            "CgZSZXN1bHQYBCABKAVSBlJlc3VsdBInCgZSVERhdGEYBSADKAsyDy5CVFND", 
            "Uy5SVERhdGE4MlIGUlREYXRh"));
      // Callback the library invokes with the built FileDescriptor. It stores the root, then takes
      // each message descriptor by position and wraps it in an accessor table keyed by property
      // names. Last, it returns an extension registry to the library.
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        // Must come first: Descriptor returns this field, so every MessageTypes lookup below would
        // dereference null if this assignment were moved later.
        descriptor = root;
        // MessageTypes lists top-level messages in declaration order, so StartChlInfo is the
        // file's first message. Its names are matched to descriptor fields by position (UnitID to
        // field 0, ChlID to 1, TestID to 2), and each must name a property of StartChlInfo. Unlike
        // the command messages below, it has no DevType or DevID.
        internal__static_BTSCS_StartChlInfo__Descriptor = Descriptor.MessageTypes[0];
        internal__static_BTSCS_StartChlInfo__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.StartChlInfo, global::BTSCS.StartChlInfo.Builder>(internal__static_BTSCS_StartChlInfo__Descriptor,
                new string[] { "UnitID", "ChlID", "TestID",  });
        // Index 1, ProtocBarcode, has ten names: DevType, DevID and UnitID, then Guid through
        // IsCycleStart. Because matching is by position, the count and order here must equal the
        // message's fields in the descriptor, or accessors bind to the wrong fields.
        internal__static_BTSCS_ProtocBarcode__Descriptor = Descriptor.MessageTypes[1];
        internal__static_BTSCS_ProtocBarcode__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocBarcode, global::BTSCS.ProtocBarcode.Builder>(internal__static_BTSCS_ProtocBarcode__Descriptor,
                new string[] { "DevType", "DevID", "UnitID", "Guid", "StepName", "TestName", "BatchNo", "BackupNo", "StartBarcode", "IsCycleStart",  });
        // Index 2, ProtocBonCtrl81, has the common DevType, DevID, UnitID header followed by
        // HighVacuumCtrl, LowVacuumCtrl and MocorPositivePressureCtrl in that field order.
        internal__static_BTSCS_ProtocBonCtrl81__Descriptor = Descriptor.MessageTypes[2];
        internal__static_BTSCS_ProtocBonCtrl81__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocBonCtrl81, global::BTSCS.ProtocBonCtrl81.Builder>(internal__static_BTSCS_ProtocBonCtrl81__Descriptor,
                new string[] { "DevType", "DevID", "UnitID", "HighVacuumCtrl", "LowVacuumCtrl", "MocorPositivePressureCtrl",  });
        // Index 3, ProtocBonCtrl81Resp, has only the header and Result. This four-name list recurs
        // for most plain responses below, always with Result in fourth place.
        internal__static_BTSCS_ProtocBonCtrl81Resp__Descriptor = Descriptor.MessageTypes[3];
        internal__static_BTSCS_ProtocBonCtrl81Resp__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocBonCtrl81Resp, global::BTSCS.ProtocBonCtrl81Resp.Builder>(internal__static_BTSCS_ProtocBonCtrl81Resp__Descriptor,
                new string[] { "DevType", "DevID", "UnitID", "Result",  });
        // Index 4, ProtocCali, has the header and CaliValue as its fourth name.
        internal__static_BTSCS_ProtocCali__Descriptor = Descriptor.MessageTypes[4];
        internal__static_BTSCS_ProtocCali__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocCali, global::BTSCS.ProtocCali.Builder>(internal__static_BTSCS_ProtocCali__Descriptor,
                new string[] { "DevType", "DevID", "UnitID", "CaliValue",  });
        // Index 5, ProtocCaliResp, repeats CaliValue after Result, so CaliValue is position 3 in
        // the request but position 4 here. Code that walks descriptor fields by index cannot reuse
        // one offset for both messages, while access by property name is unaffected.
        internal__static_BTSCS_ProtocCaliResp__Descriptor = Descriptor.MessageTypes[5];
        internal__static_BTSCS_ProtocCaliResp__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocCaliResp, global::BTSCS.ProtocCaliResp.Builder>(internal__static_BTSCS_ProtocCaliResp__Descriptor,
                new string[] { "DevType", "DevID", "UnitID", "Result", "CaliValue",  });
        // Index 6, ProtocStart83Resp, is a response with no request next to it. Its last name,
        // StartChlInfo, is spelled like the type at index 0, but it names a property of
        // ProtocStart83Resp.
        internal__static_BTSCS_ProtocStart83Resp__Descriptor = Descriptor.MessageTypes[6];
        internal__static_BTSCS_ProtocStart83Resp__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocStart83Resp, global::BTSCS.ProtocStart83Resp.Builder>(internal__static_BTSCS_ProtocStart83Resp__Descriptor,
                new string[] { "DevType", "DevID", "UnitID", "Result", "StartChlInfo",  });
        // Index 7, ProtocDeleteSelectVirtualDevID, adds DevCount after the header.
        internal__static_BTSCS_ProtocDeleteSelectVirtualDevID__Descriptor = Descriptor.MessageTypes[7];
        internal__static_BTSCS_ProtocDeleteSelectVirtualDevID__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocDeleteSelectVirtualDevID, global::BTSCS.ProtocDeleteSelectVirtualDevID.Builder>(internal__static_BTSCS_ProtocDeleteSelectVirtualDevID__Descriptor,
                new string[] { "DevType", "DevID", "UnitID", "DevCount",  });
        // Index 8, its response, has the plain header-and-Result shape.
        internal__static_BTSCS_ProtocDeleteSelectVirtualDevIDResp__Descriptor = Descriptor.MessageTypes[8];
        internal__static_BTSCS_ProtocDeleteSelectVirtualDevIDResp__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocDeleteSelectVirtualDevIDResp, global::BTSCS.ProtocDeleteSelectVirtualDevIDResp.Builder>(internal__static_BTSCS_ProtocDeleteSelectVirtualDevIDResp__Descriptor,
                new string[] { "DevType", "DevID", "UnitID", "Result",  });
        // Index 9, ProtocFlushDf, has only the three header names, as do ProtocGetDevInfo and
        // ProtocXwjVerEx further down.
        internal__static_BTSCS_ProtocFlushDf__Descriptor = Descriptor.MessageTypes[9];
        internal__static_BTSCS_ProtocFlushDf__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocFlushDf, global::BTSCS.ProtocFlushDf.Builder>(internal__static_BTSCS_ProtocFlushDf__Descriptor,
                new string[] { "DevType", "DevID", "UnitID",  });
        // Index 10, ProtocFlushDfResp, has the plain response shape.
        internal__static_BTSCS_ProtocFlushDfResp__Descriptor = Descriptor.MessageTypes[10];
        internal__static_BTSCS_ProtocFlushDfResp__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocFlushDfResp, global::BTSCS.ProtocFlushDfResp.Builder>(internal__static_BTSCS_ProtocFlushDfResp__Descriptor,
                new string[] { "DevType", "DevID", "UnitID", "Result",  });
        // Index 11, ProtocGetDevInfo, has only the header.
        internal__static_BTSCS_ProtocGetDevInfo__Descriptor = Descriptor.MessageTypes[11];
        internal__static_BTSCS_ProtocGetDevInfo__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocGetDevInfo, global::BTSCS.ProtocGetDevInfo.Builder>(internal__static_BTSCS_ProtocGetDevInfo__Descriptor,
                new string[] { "DevType", "DevID", "UnitID",  });
        // Index 12, ProtocGetDevInfoResp, adds Remark after Result. The set request at index 13
        // also has Remark, but at position 3 instead of 4, and each class has its own Remark
        // property.
        internal__static_BTSCS_ProtocGetDevInfoResp__Descriptor = Descriptor.MessageTypes[12];
        internal__static_BTSCS_ProtocGetDevInfoResp__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocGetDevInfoResp, global::BTSCS.ProtocGetDevInfoResp.Builder>(internal__static_BTSCS_ProtocGetDevInfoResp__Descriptor,
                new string[] { "DevType", "DevID", "UnitID", "Result", "Remark",  });
        // Index 13, ProtocSetDevInfo, has the header plus Remark.
        internal__static_BTSCS_ProtocSetDevInfo__Descriptor = Descriptor.MessageTypes[13];
        internal__static_BTSCS_ProtocSetDevInfo__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocSetDevInfo, global::BTSCS.ProtocSetDevInfo.Builder>(internal__static_BTSCS_ProtocSetDevInfo__Descriptor,
                new string[] { "DevType", "DevID", "UnitID", "Remark",  });
        // Index 14, ProtocSetDevInfoResp, has the plain response shape.
        internal__static_BTSCS_ProtocSetDevInfoResp__Descriptor = Descriptor.MessageTypes[14];
        internal__static_BTSCS_ProtocSetDevInfoResp__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocSetDevInfoResp, global::BTSCS.ProtocSetDevInfoResp.Builder>(internal__static_BTSCS_ProtocSetDevInfoResp__Descriptor,
                new string[] { "DevType", "DevID", "UnitID", "Result",  });
        // Index 15, ProtocGetNdcInfo, adds ChlID and TestID after the header, the same two names
        // StartChlInfo uses.
        internal__static_BTSCS_ProtocGetNdcInfo__Descriptor = Descriptor.MessageTypes[15];
        internal__static_BTSCS_ProtocGetNdcInfo__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocGetNdcInfo, global::BTSCS.ProtocGetNdcInfo.Builder>(internal__static_BTSCS_ProtocGetNdcInfo__Descriptor,
                new string[] { "DevType", "DevID", "UnitID", "ChlID", "TestID",  });
        // Index 16, ProtocGetNdcInfoResp, repeats ChlID and TestID after Result, so it has six
        // names and each field sits one position later than in the request.
        internal__static_BTSCS_ProtocGetNdcInfoResp__Descriptor = Descriptor.MessageTypes[16];
        internal__static_BTSCS_ProtocGetNdcInfoResp__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocGetNdcInfoResp, global::BTSCS.ProtocGetNdcInfoResp.Builder>(internal__static_BTSCS_ProtocGetNdcInfoResp__Descriptor,
                new string[] { "DevType", "DevID", "UnitID", "Result", "ChlID", "TestID",  });
        // Index 17, ProtocGetNdcData, adds NdcFileName and StartPos after the header.
        internal__static_BTSCS_ProtocGetNdcData__Descriptor = Descriptor.MessageTypes[17];
        internal__static_BTSCS_ProtocGetNdcData__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocGetNdcData, global::BTSCS.ProtocGetNdcData.Builder>(internal__static_BTSCS_ProtocGetNdcData__Descriptor,
                new string[] { "DevType", "DevID", "UnitID", "NdcFileName", "StartPos",  });
        // Index 18, ProtocGetNdcDataResp, has the plain response shape, with no property listed
        // for NdcFileName or StartPos.
        internal__static_BTSCS_ProtocGetNdcDataResp__Descriptor = Descriptor.MessageTypes[18];
        internal__static_BTSCS_ProtocGetNdcDataResp__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocGetNdcDataResp, global::BTSCS.ProtocGetNdcDataResp.Builder>(internal__static_BTSCS_ProtocGetNdcDataResp__Descriptor,
                new string[] { "DevType", "DevID", "UnitID", "Result",  });
        // Index 19, ProtocGetReserveStop82, uses ChannelID rather than ChlID, then Guid. The
        // spelling must match this class's property exactly, because the names are used to look up
        // properties.
        internal__static_BTSCS_ProtocGetReserveStop82__Descriptor = Descriptor.MessageTypes[19];
        internal__static_BTSCS_ProtocGetReserveStop82__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocGetReserveStop82, global::BTSCS.ProtocGetReserveStop82.Builder>(internal__static_BTSCS_ProtocGetReserveStop82__Descriptor,
                new string[] { "DevType", "DevID", "UnitID", "ChannelID", "Guid",  });
        // Index 20, ProtocGetReserveStop82Resp, has ChannelID and ReserveStopBuf after Result, six
        // names in all.
        internal__static_BTSCS_ProtocGetReserveStop82Resp__Descriptor = Descriptor.MessageTypes[20];
        internal__static_BTSCS_ProtocGetReserveStop82Resp__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocGetReserveStop82Resp, global::BTSCS.ProtocGetReserveStop82Resp.Builder>(internal__static_BTSCS_ProtocGetReserveStop82Resp__Descriptor,
                new string[] { "DevType", "DevID", "UnitID", "Result", "ChannelID", "ReserveStopBuf",  });
        // Index 21, ProtocReserveStop82Resp, has the plain response shape. No request of the same
        // stem appears among these indices.
        internal__static_BTSCS_ProtocReserveStop82Resp__Descriptor = Descriptor.MessageTypes[21];
        internal__static_BTSCS_ProtocReserveStop82Resp__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocReserveStop82Resp, global::BTSCS.ProtocReserveStop82Resp.Builder>(internal__static_BTSCS_ProtocReserveStop82Resp__Descriptor,
                new string[] { "DevType", "DevID", "UnitID", "Result",  });
        // Index 22, ProtocSendChlCtrl, adds ChlID and CtrlType after the header.
        internal__static_BTSCS_ProtocSendChlCtrl__Descriptor = Descriptor.MessageTypes[22];
        internal__static_BTSCS_ProtocSendChlCtrl__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocSendChlCtrl, global::BTSCS.ProtocSendChlCtrl.Builder>(internal__static_BTSCS_ProtocSendChlCtrl__Descriptor,
                new string[] { "DevType", "DevID", "UnitID", "ChlID", "CtrlType",  });
        // Index 23, ProtocSendChlCtrlResp, has the plain response shape.
        internal__static_BTSCS_ProtocSendChlCtrlResp__Descriptor = Descriptor.MessageTypes[23];
        internal__static_BTSCS_ProtocSendChlCtrlResp__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocSendChlCtrlResp, global::BTSCS.ProtocSendChlCtrlResp.Builder>(internal__static_BTSCS_ProtocSendChlCtrlResp__Descriptor,
                new string[] { "DevType", "DevID", "UnitID", "Result",  });
        // Index 24, ProtocSetGrobalProtect82, has the header plus DataBuf. The name is used here
        // as its class and property spell it.
        internal__static_BTSCS_ProtocSetGrobalProtect82__Descriptor = Descriptor.MessageTypes[24];
        internal__static_BTSCS_ProtocSetGrobalProtect82__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocSetGrobalProtect82, global::BTSCS.ProtocSetGrobalProtect82.Builder>(internal__static_BTSCS_ProtocSetGrobalProtect82__Descriptor,
                new string[] { "DevType", "DevID", "UnitID", "DataBuf",  });
        // Index 25, ProtocSetGrobalProtect82Resp, has the plain response shape.
        internal__static_BTSCS_ProtocSetGrobalProtect82Resp__Descriptor = Descriptor.MessageTypes[25];
        internal__static_BTSCS_ProtocSetGrobalProtect82Resp__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocSetGrobalProtect82Resp, global::BTSCS.ProtocSetGrobalProtect82Resp.Builder>(internal__static_BTSCS_ProtocSetGrobalProtect82Resp__Descriptor,
                new string[] { "DevType", "DevID", "UnitID", "Result",  });
        // Index 26, ProtocSetMapToDBEx, adds ChlMapInfo after the header. Its descriptor must be
        // assigned before the nested ChlMap lookup that follows.
        internal__static_BTSCS_ProtocSetMapToDBEx__Descriptor = Descriptor.MessageTypes[26];
        internal__static_BTSCS_ProtocSetMapToDBEx__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocSetMapToDBEx, global::BTSCS.ProtocSetMapToDBEx.Builder>(internal__static_BTSCS_ProtocSetMapToDBEx__Descriptor,
                new string[] { "DevType", "DevID", "UnitID", "ChlMapInfo",  });
        // ChlMap is declared inside ProtocSetMapToDBEx, so it comes from that message's
        // NestedTypes[0] and not from MessageTypes. That is why the next top-level index is 27
        // with no gap. Its five names start with UnitID and ChlID, like StartChlInfo, and go on to
        // AuxChlID, RealChlID and ChlType.
        internal__static_BTSCS_ProtocSetMapToDBEx_ChlMap__Descriptor = internal__static_BTSCS_ProtocSetMapToDBEx__Descriptor.NestedTypes[0];
        internal__static_BTSCS_ProtocSetMapToDBEx_ChlMap__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocSetMapToDBEx.Types.ChlMap, global::BTSCS.ProtocSetMapToDBEx.Types.ChlMap.Builder>(internal__static_BTSCS_ProtocSetMapToDBEx_ChlMap__Descriptor,
                new string[] { "UnitID", "ChlID", "AuxChlID", "RealChlID", "ChlType",  });
        // Index 27, ProtocSetMapToDBExResp, has the plain response shape.
        internal__static_BTSCS_ProtocSetMapToDBExResp__Descriptor = Descriptor.MessageTypes[27];
        internal__static_BTSCS_ProtocSetMapToDBExResp__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocSetMapToDBExResp, global::BTSCS.ProtocSetMapToDBExResp.Builder>(internal__static_BTSCS_ProtocSetMapToDBExResp__Descriptor,
                new string[] { "DevType", "DevID", "UnitID", "Result",  });
        // Index 28, ProtocSetStep81, has ten names: after the header come Guid, StartChlInfo,
        // StepCount, StepBuf, EndFlag, PackIndex and StepFileLen, in that field order.
        internal__static_BTSCS_ProtocSetStep81__Descriptor = Descriptor.MessageTypes[28];
        internal__static_BTSCS_ProtocSetStep81__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocSetStep81, global::BTSCS.ProtocSetStep81.Builder>(internal__static_BTSCS_ProtocSetStep81__Descriptor,
                new string[] { "DevType", "DevID", "UnitID", "Guid", "StartChlInfo", "StepCount", "StepBuf", "EndFlag", "PackIndex", "StepFileLen",  });
        // Index 29, ProtocSetStep81Resp, returns StartChlInfo and PackIndex after Result.
        // PackIndex is position 5 here and position 8 in the request.
        internal__static_BTSCS_ProtocSetStep81Resp__Descriptor = Descriptor.MessageTypes[29];
        internal__static_BTSCS_ProtocSetStep81Resp__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocSetStep81Resp, global::BTSCS.ProtocSetStep81Resp.Builder>(internal__static_BTSCS_ProtocSetStep81Resp__Descriptor,
                new string[] { "DevType", "DevID", "UnitID", "Result", "StartChlInfo", "PackIndex",  });
        // Index 30, ProtocSetStep82Resp, lists the same six names in the same order as index 29,
        // but it is a separate type with its own accessor table bound to its own properties.
        internal__static_BTSCS_ProtocSetStep82Resp__Descriptor = Descriptor.MessageTypes[30];
        internal__static_BTSCS_ProtocSetStep82Resp__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocSetStep82Resp, global::BTSCS.ProtocSetStep82Resp.Builder>(internal__static_BTSCS_ProtocSetStep82Resp__Descriptor,
                new string[] { "DevType", "DevID", "UnitID", "Result", "StartChlInfo", "PackIndex",  });
        // Index 31, ProtocSetTempMap, adds Type, ThermostatID, FloorID and ChlMaps after the
        // header, seven names in all.
        internal__static_BTSCS_ProtocSetTempMap__Descriptor = Descriptor.MessageTypes[31];
        internal__static_BTSCS_ProtocSetTempMap__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocSetTempMap, global::BTSCS.ProtocSetTempMap.Builder>(internal__static_BTSCS_ProtocSetTempMap__Descriptor,
                new string[] { "DevType", "DevID", "UnitID", "Type", "ThermostatID", "FloorID", "ChlMaps",  });
        // Index 32, ProtocSetTempMapResp, repeats Type after Result.
        internal__static_BTSCS_ProtocSetTempMapResp__Descriptor = Descriptor.MessageTypes[32];
        internal__static_BTSCS_ProtocSetTempMapResp__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocSetTempMapResp, global::BTSCS.ProtocSetTempMapResp.Builder>(internal__static_BTSCS_ProtocSetTempMapResp__Descriptor,
                new string[] { "DevType", "DevID", "UnitID", "Result", "Type",  });
        // Index 33, ProtocStartConfirmResp, ends with Chls after Result.
        internal__static_BTSCS_ProtocStartConfirmResp__Descriptor = Descriptor.MessageTypes[33];
        internal__static_BTSCS_ProtocStartConfirmResp__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocStartConfirmResp, global::BTSCS.ProtocStartConfirmResp.Builder>(internal__static_BTSCS_ProtocStartConfirmResp__Descriptor,
                new string[] { "DevType", "DevID", "UnitID", "Result", "Chls",  });
        // Index 34, ProtocTFTPFile, adds Type, FileName and Port after the header.
        internal__static_BTSCS_ProtocTFTPFile__Descriptor = Descriptor.MessageTypes[34];
        internal__static_BTSCS_ProtocTFTPFile__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocTFTPFile, global::BTSCS.ProtocTFTPFile.Builder>(internal__static_BTSCS_ProtocTFTPFile__Descriptor,
                new string[] { "DevType", "DevID", "UnitID", "Type", "FileName", "Port",  });
        // Index 35, ProtocTFTPFileResp, repeats Type after Result, the same shape as
        // ProtocSetTempMapResp.
        internal__static_BTSCS_ProtocTFTPFileResp__Descriptor = Descriptor.MessageTypes[35];
        internal__static_BTSCS_ProtocTFTPFileResp__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocTFTPFileResp, global::BTSCS.ProtocTFTPFileResp.Builder>(internal__static_BTSCS_ProtocTFTPFileResp__Descriptor,
                new string[] { "DevType", "DevID", "UnitID", "Result", "Type",  });
        // Index 36, ProXwjInfo, gets an empty name list, so its accessor table binds no fields.
        // This matches the empty field-name and tag arrays in ProXwjInfo itself.
        internal__static_BTSCS_ProXwjInfo__Descriptor = Descriptor.MessageTypes[36];
        internal__static_BTSCS_ProXwjInfo__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProXwjInfo, global::BTSCS.ProXwjInfo.Builder>(internal__static_BTSCS_ProXwjInfo__Descriptor,
                new string[] {  });
        // Index 37, ProtocXwjVerEx, has only the header.
        internal__static_BTSCS_ProtocXwjVerEx__Descriptor = Descriptor.MessageTypes[37];
        internal__static_BTSCS_ProtocXwjVerEx__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocXwjVerEx, global::BTSCS.ProtocXwjVerEx.Builder>(internal__static_BTSCS_ProtocXwjVerEx__Descriptor,
                new string[] { "DevType", "DevID", "UnitID",  });
        // Index 38, ProtocXwjVerExResp, ends with XwjVer after Result.
        internal__static_BTSCS_ProtocXwjVerExResp__Descriptor = Descriptor.MessageTypes[38];
        internal__static_BTSCS_ProtocXwjVerExResp__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocXwjVerExResp, global::BTSCS.ProtocXwjVerExResp.Builder>(internal__static_BTSCS_ProtocXwjVerExResp__Descriptor,
                new string[] { "DevType", "DevID", "UnitID", "Result", "XwjVer",  });
        // Index 39, ProtocPLCFormationResult, adds PLCDeviceType, ZWJInteralJigID, AllNg and
        // FormationResult. Property lookup is case-sensitive, so AllNg here and AllNG in
        // ProtocPLCStatus must each match their own class exactly.
        internal__static_BTSCS_ProtocPLCFormationResult__Descriptor = Descriptor.MessageTypes[39];
        internal__static_BTSCS_ProtocPLCFormationResult__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocPLCFormationResult, global::BTSCS.ProtocPLCFormationResult.Builder>(internal__static_BTSCS_ProtocPLCFormationResult__Descriptor,
                new string[] { "DevType", "DevID", "UnitID", "PLCDeviceType", "ZWJInteralJigID", "AllNg", "FormationResult",  });
        // Index 40, ProtocPLCFormationResultResp, has the plain response shape.
        internal__static_BTSCS_ProtocPLCFormationResultResp__Descriptor = Descriptor.MessageTypes[40];
        internal__static_BTSCS_ProtocPLCFormationResultResp__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocPLCFormationResultResp, global::BTSCS.ProtocPLCFormationResultResp.Builder>(internal__static_BTSCS_ProtocPLCFormationResultResp__Descriptor,
                new string[] { "DevType", "DevID", "UnitID", "Result",  });
        // Index 41, ProtocSetDBC, has ten names: after the header come DBCData, CanDbcCount,
        // DBC485Data, Rs485DbcCount, SmbusData, SmbusPath and CustomVarGroup.
        internal__static_BTSCS_ProtocSetDBC__Descriptor = Descriptor.MessageTypes[41];
        internal__static_BTSCS_ProtocSetDBC__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocSetDBC, global::BTSCS.ProtocSetDBC.Builder>(internal__static_BTSCS_ProtocSetDBC__Descriptor,
                new string[] { "DevType", "DevID", "UnitID", "DBCData", "CanDbcCount", "DBC485Data", "Rs485DbcCount", "SmbusData", "SmbusPath", "CustomVarGroup",  });
        // Index 42, ProtocSetDBCResp, has the plain response shape.
        internal__static_BTSCS_ProtocSetDBCResp__Descriptor = Descriptor.MessageTypes[42];
        internal__static_BTSCS_ProtocSetDBCResp__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocSetDBCResp, global::BTSCS.ProtocSetDBCResp.Builder>(internal__static_BTSCS_ProtocSetDBCResp__Descriptor,
                new string[] { "DevType", "DevID", "UnitID", "Result",  });
        // Index 43, ProtocSendDBC, shares DBCData, CanDbcCount and Rs485DbcCount with
        // ProtocSetDBC. Around them are SnedType, CanID, Rs485BinData and SmbusBin, used as
        // spelled. Shared names in two classes are separate properties.
        internal__static_BTSCS_ProtocSendDBC__Descriptor = Descriptor.MessageTypes[43];
        internal__static_BTSCS_ProtocSendDBC__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocSendDBC, global::BTSCS.ProtocSendDBC.Builder>(internal__static_BTSCS_ProtocSendDBC__Descriptor,
                new string[] { "DevType", "DevID", "UnitID", "DBCData", "CanDbcCount", "SnedType", "CanID", "Rs485BinData", "Rs485DbcCount", "SmbusBin",  });
        // Index 44, ProtocSendDBCResp, has the plain response shape.
        internal__static_BTSCS_ProtocSendDBCResp__Descriptor = Descriptor.MessageTypes[44];
        internal__static_BTSCS_ProtocSendDBCResp__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocSendDBCResp, global::BTSCS.ProtocSendDBCResp.Builder>(internal__static_BTSCS_ProtocSendDBCResp__Descriptor,
                new string[] { "DevType", "DevID", "UnitID", "Result",  });
        // Index 45, PLCStatusMiniCellInfo, is the first of the PLC sub-messages, which have no
        // DevType, DevID, UnitID header. Its six names start with ConnectStatus and end with
        // Status.
        internal__static_BTSCS_PLCStatusMiniCellInfo__Descriptor = Descriptor.MessageTypes[45];
        internal__static_BTSCS_PLCStatusMiniCellInfo__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.PLCStatusMiniCellInfo, global::BTSCS.PLCStatusMiniCellInfo.Builder>(internal__static_BTSCS_PLCStatusMiniCellInfo__Descriptor,
                new string[] { "ConnectStatus", "Pressure", "PressSetting1", "PressSetting2", "PressSetting3", "Status",  });
        // Index 46, PLC10PPMCoolInfo, has seven names starting with Status, with Press at position
        // 4, PressSet at 5 and ComeFrom at 6.
        internal__static_BTSCS_PLC10PPMCoolInfo__Descriptor = Descriptor.MessageTypes[46];
        internal__static_BTSCS_PLC10PPMCoolInfo__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.PLC10PPMCoolInfo, global::BTSCS.PLC10PPMCoolInfo.Builder>(internal__static_BTSCS_PLC10PPMCoolInfo__Descriptor,
                new string[] { "Status", "TempIn", "TempOut1", "TempOut2", "Press", "PressSet", "ComeFrom",  });
        // Index 47, PLCStatus10PPMInfo, has ConnectStatus, HotStatus and CoolStatus.
        // PLCStatusM2AUInfo below also uses the last two names.
        internal__static_BTSCS_PLCStatus10PPMInfo__Descriptor = Descriptor.MessageTypes[47];
        internal__static_BTSCS_PLCStatus10PPMInfo__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.PLCStatus10PPMInfo, global::BTSCS.PLCStatus10PPMInfo.Builder>(internal__static_BTSCS_PLCStatus10PPMInfo__Descriptor,
                new string[] { "ConnectStatus", "HotStatus", "CoolStatus",  });
        // Index 48, PLCBarcodeInfo, has the single name Barcode.
        internal__static_BTSCS_PLCBarcodeInfo__Descriptor = Descriptor.MessageTypes[48];
        internal__static_BTSCS_PLCBarcodeInfo__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.PLCBarcodeInfo, global::BTSCS.PLCBarcodeInfo.Builder>(internal__static_BTSCS_PLCBarcodeInfo__Descriptor,
                new string[] { "Barcode",  });
        // Index 49, PLCM2AUCoolInfo, shares Status, Press, PressSet and ComeFrom with
        // PLC10PPMCoolInfo but at different positions: Press is position 1 here and 4 there,
        // ComeFrom 3 here and 6 there. Temp takes the last position.
        internal__static_BTSCS_PLCM2AUCoolInfo__Descriptor = Descriptor.MessageTypes[49];
        internal__static_BTSCS_PLCM2AUCoolInfo__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.PLCM2AUCoolInfo, global::BTSCS.PLCM2AUCoolInfo.Builder>(internal__static_BTSCS_PLCM2AUCoolInfo__Descriptor,
                new string[] { "Status", "Press", "PressSet", "ComeFrom", "Temp",  });
        // Index 50, PLCStatusM2AUInfo, has ten names. BarcodeInfo at position 2 is spelled like
        // the type name PLCBarcodeInfo without its prefix, and CoolStatus follows at position 3.
        internal__static_BTSCS_PLCStatusM2AUInfo__Descriptor = Descriptor.MessageTypes[50];
        internal__static_BTSCS_PLCStatusM2AUInfo__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.PLCStatusM2AUInfo, global::BTSCS.PLCStatusM2AUInfo.Builder>(internal__static_BTSCS_PLCStatusM2AUInfo__Descriptor,
                new string[] { "ConnectStatus", "HotStatus", "BarcodeInfo", "CoolStatus", "BatteryLoc", "BarcodeIndex", "HotBarcodeIndex", "OtherZwj", "OtherZwjHotStatus", "CoolBarcodeIndex",  });
        // Index 51, PLC3PTItemInfo, has twelve names: Status, Press, EvnTemp, CtrlType, ErrCode
        // and EvnTempRight, then EvnTemp3 to EvnTemp8 at positions 6 to 11.
        internal__static_BTSCS_PLC3PTItemInfo__Descriptor = Descriptor.MessageTypes[51];
        internal__static_BTSCS_PLC3PTItemInfo__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.PLC3PTItemInfo, global::BTSCS.PLC3PTItemInfo.Builder>(internal__static_BTSCS_PLC3PTItemInfo__Descriptor,
                new string[] { "Status", "Press", "EvnTemp", "CtrlType", "ErrCode", "EvnTempRight", "EvnTemp3", "EvnTemp4", "EvnTemp5", "EvnTemp6", "EvnTemp7", "EvnTemp8",  });
        // Index 52, PLCStatus3PTInfo, has ConnectStatus, GeneralStatus, WholeStatus and a final
        // Status.
        internal__static_BTSCS_PLCStatus3PTInfo__Descriptor = Descriptor.MessageTypes[52];
        internal__static_BTSCS_PLCStatus3PTInfo__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.PLCStatus3PTInfo, global::BTSCS.PLCStatus3PTInfo.Builder>(internal__static_BTSCS_PLCStatus3PTInfo__Descriptor,
                new string[] { "ConnectStatus", "GeneralStatus", "WholeStatus", "Status",  });
        // Index 53, PLCStatusTFEInfo, has the longest list here, 41 names. Trays vary fastest
        // inside each level: Tray1Upper to Tray4Upper are positions 10 to 13, Middle 14 to 17 and
        // Lower 18 to 21. So Tray3Middle is 10 + 4 + 2 = 16, and the Pressure names repeat the
        // pattern from 22 to 33.
        internal__static_BTSCS_PLCStatusTFEInfo__Descriptor = Descriptor.MessageTypes[53];
        internal__static_BTSCS_PLCStatusTFEInfo__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.PLCStatusTFEInfo, global::BTSCS.PLCStatusTFEInfo.Builder>(internal__static_BTSCS_PLCStatusTFEInfo__Descriptor,
                new string[] { "ConnectStatus", "StatusUpper", "StatusMiddle", "StatusLower", "Auto", "Door", "Smoke", "SmokeUpper", "SmokeMiddle", "SmokeLower", "Tray1Upper", "Tray2Upper", "Tray3Upper", "Tray4Upper", "Tray1Middle", "Tray2Middle", "Tray3Middle", "Tray4Middle", "Tray1Lower", "Tray2Lower", "Tray3Lower", "Tray4Lower", "Pressure1Upper", "Pressure2Upper", "Pressure3Upper", "Pressure4Upper", "Pressure1Middle", "Pressure2Middle", "Pressure3Middle", "Pressure4Middle", "Pressure1Lower", "Pressure2Lower", "Pressure3Lower", "Pressure4Lower", "TempAlarm", "HighVaccummUpper", "HighVaccummMiddle", "HighVaccummLower", "LowVacuumUpper", "LowVacuumMiddle", "LowVacuumLower",  });
        // Index 54, PLCStatusJNInfo, has six names: Status, Location, Auto, TrayStatus,
        // RotateStatus and ProcessStatus.
        internal__static_BTSCS_PLCStatusJNInfo__Descriptor = Descriptor.MessageTypes[54];
        internal__static_BTSCS_PLCStatusJNInfo__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.PLCStatusJNInfo, global::BTSCS.PLCStatusJNInfo.Builder>(internal__static_BTSCS_PLCStatusJNInfo__Descriptor,
                new string[] { "Status", "Location", "Auto", "TrayStatus", "RotateStatus", "ProcessStatus",  });
        // Index 55, PLCStatusMTWInfo, has the single name Status. This ends the sub-messages that
        // precede ProtocPLCStatus.
        internal__static_BTSCS_PLCStatusMTWInfo__Descriptor = Descriptor.MessageTypes[55];
        internal__static_BTSCS_PLCStatusMTWInfo__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.PLCStatusMTWInfo, global::BTSCS.PLCStatusMTWInfo.Builder>(internal__static_BTSCS_PLCStatusMTWInfo__Descriptor,
                new string[] { "Status",  });
        // Index 56, ProtocPLCStatus, has 34 names. The last eight, PLCStatusMiniCell to
        // PlcStatusMTW, mix PLC and Plc spellings. Each must match its property's spelling
        // exactly, or reflective access to that field fails.
        internal__static_BTSCS_ProtocPLCStatus__Descriptor = Descriptor.MessageTypes[56];
        internal__static_BTSCS_ProtocPLCStatus__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocPLCStatus, global::BTSCS.ProtocPLCStatus.Builder>(internal__static_BTSCS_ProtocPLCStatus__Descriptor,
                new string[] { "DevType", "DevID", "UnitID", "PLCDeviceType", "ConnectStatus", "PLCStatus", "BarcodeComeFrom", "FixtureScreen", "FixtureTemp", "PressureChange", "StepFinish", "WithOrWithoutBattery2", "Move12", "IcOrAg", "Move22", "AllNG", "BarcodeValid", "CapFinish", "Chl5VErr", "PressureErr", "TempHeatingSwitch", "Polarity", "Param1", "Param2", "Param3", "Param4", "PLCStatusMiniCell", "PLCStatus10PPM", "PLCStatusM2AU", "PlcStatus3PT", "PLCStatusTFE", "PlcStatusJN", "PLCStatus432", "PlcStatusMTW",  });
        // Index 57, ProtocBonStatus81, has seventeen names: after the header come BonType and
        // BonStatus, then four PositivePressure, four NegativePressure and four FireAlarmTemp
        // names, numbered 1 to 4.
        internal__static_BTSCS_ProtocBonStatus81__Descriptor = Descriptor.MessageTypes[57];
        internal__static_BTSCS_ProtocBonStatus81__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocBonStatus81, global::BTSCS.ProtocBonStatus81.Builder>(internal__static_BTSCS_ProtocBonStatus81__Descriptor,
                new string[] { "DevType", "DevID", "UnitID", "BonType", "BonStatus", "PositivePressure1", "PositivePressure2", "PositivePressure3", "PositivePressure4", "NegativePressure1", "NegativePressure2", "NegativePressure3", "NegativePressure4", "FireAlarmTemp1", "FireAlarmTemp2", "FireAlarmTemp3", "FireAlarmTemp4",  });
        // Index 58, ProtocZwjTotalRT, adds PanStatus and DraughtFan after the header.
        internal__static_BTSCS_ProtocZwjTotalRT__Descriptor = Descriptor.MessageTypes[58];
        internal__static_BTSCS_ProtocZwjTotalRT__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocZwjTotalRT, global::BTSCS.ProtocZwjTotalRT.Builder>(internal__static_BTSCS_ProtocZwjTotalRT__Descriptor,
                new string[] { "DevType", "DevID", "UnitID", "PanStatus", "DraughtFan",  });
        // Index 59, RTData82, has 25 names and no header. It starts with ChlID and AuxChlID; Volt
        // is position 13, Curr 14 and IR 15, and the three ReserveStop names fill positions 22 to
        // 24.
        internal__static_BTSCS_RTData82__Descriptor = Descriptor.MessageTypes[59];
        internal__static_BTSCS_RTData82__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.RTData82, global::BTSCS.RTData82.Builder>(internal__static_BTSCS_RTData82__Descriptor,
                new string[] { "ChlID", "AuxChlID", "DataFlag", "TestID", "SeqID", "DfSeqIDCurr", "Cycle", "StepID", "StepType", "WorkType", "PrtCode", "TestTime", "TotalTime", "Volt", "Curr", "IR", "Temp", "CCap", "DCCap", "CEng", "DCEng", "CurStepRange", "ReserveStopStep", "ReserveStopCycle", "ReserveStopType",  });
        // Index 60, ProtocSendRTData82Resp, is the last top-level message, so the file declares 61
        // top-level messages plus the nested ChlMap, 62 pairs in all. RTData follows Result.
        internal__static_BTSCS_ProtocSendRTData82Resp__Descriptor = Descriptor.MessageTypes[60];
        internal__static_BTSCS_ProtocSendRTData82Resp__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSCS.ProtocSendRTData82Resp, global::BTSCS.ProtocSendRTData82Resp.Builder>(internal__static_BTSCS_ProtocSendRTData82Resp__Descriptor,
                new string[] { "DevType", "DevID", "UnitID", "Result", "RTData",  });
        // Builds a fresh registry and fills it from this file's registration, then from
        // ProtocDbcBase and Proto.Barcode. The assigner returns it to the library.
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        global::BTSCS.ProtocDbcBase.RegisterAllExtensions(registry);
        global::Proto.Barcode.RegisterAllExtensions(registry);
        return registry;
      };
      // The library builds the file descriptor from the bytes, resolving imports against this
      // array, and then calls the assigner. Reading each dependency's Descriptor here runs that
      // class's static constructor first, so both are built before this file. The library matches
      // them against the imports recorded in the bytes, so their count and order must follow those
      // imports.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          global::BTSCS.ProtocDbcBase.Descriptor, 
          global::Proto.Barcode.Descriptor, 
          }, assigner);
    }
    #endregion

  }
  #endregion

}

#endregion Designer generated code
