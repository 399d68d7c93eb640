/*
 * Builds the file descriptor for the device-management, test-control and data-frame messages once,
 * when the type is first used, and stores a descriptor and a reflection accessor table for each
 * message. The static constructor decodes an embedded serialized descriptor and passes it,
 * together with five imported file descriptors, to the library. The library then calls the
 * assigner delegate, which takes each message by its position in MessageTypes and binds its field
 * names to properties. Each message class reads its pair of statics from here, so the first access
 * runs this initialization, which in turn initializes the imported files first.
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
  /// Static holder for the schema of the Plus command messages whose .proto files the project does not carry: each field is one its callers in 021/022 (and 004/028) set or read, with the type they use, numbered in the order of the message; TProtoDevItem, TProtoNoDfDev and TProtoNoDfChl name list elements the callers reach only through the list.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static partial class PlusCmd {

    #region Extension registration
    /// <summary>
    /// Declares no extensions of its own and leaves the registry unchanged; the imported files add
    /// theirs in the assigner.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Static variables
    /// <summary>
    /// Each message has a descriptor and accessor-table pair. Both stay null until the assigner in
    /// the static constructor sets them, and any outside read of one of them runs that constructor
    /// first.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TPacketGetDeviceList__Descriptor;
    /// <summary>
    /// Maps each declared field to the properties of the same name on the message and its Builder;
    /// the base message classes use it for descriptor-driven access such as reflective get, set and
    /// merge.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TPacketGetDeviceList, global::BTSPLUS.TPacketGetDeviceList.Builder> internal__static_BTSPLUS_TPacketGetDeviceList__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoDevItem__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoDevItem, global::BTSPLUS.TProtoDevItem.Builder> internal__static_BTSPLUS_TProtoDevItem__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TAbnormalDevStatus__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TAbnormalDevStatus, global::BTSPLUS.TAbnormalDevStatus.Builder> internal__static_BTSPLUS_TAbnormalDevStatus__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TRespGetDeviceList__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TRespGetDeviceList, global::BTSPLUS.TRespGetDeviceList.Builder> internal__static_BTSPLUS_TRespGetDeviceList__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TRespAbnormalDevStatus__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TRespAbnormalDevStatus, global::BTSPLUS.TRespAbnormalDevStatus.Builder> internal__static_BTSPLUS_TRespAbnormalDevStatus__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TRespUpdateDevStatus__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TRespUpdateDevStatus, global::BTSPLUS.TRespUpdateDevStatus.Builder> internal__static_BTSPLUS_TRespUpdateDevStatus__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TPacketGetDeviceInfo__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TPacketGetDeviceInfo, global::BTSPLUS.TPacketGetDeviceInfo.Builder> internal__static_BTSPLUS_TPacketGetDeviceInfo__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TRespGetDeviceInfo__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TRespGetDeviceInfo, global::BTSPLUS.TRespGetDeviceInfo.Builder> internal__static_BTSPLUS_TRespGetDeviceInfo__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TPacketSelectDev__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TPacketSelectDev, global::BTSPLUS.TPacketSelectDev.Builder> internal__static_BTSPLUS_TPacketSelectDev__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TRespSelectDev__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TRespSelectDev, global::BTSPLUS.TRespSelectDev.Builder> internal__static_BTSPLUS_TRespSelectDev__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TPacketDeleteOfflineDev__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TPacketDeleteOfflineDev, global::BTSPLUS.TPacketDeleteOfflineDev.Builder> internal__static_BTSPLUS_TPacketDeleteOfflineDev__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TRespDeleteOfflineDev__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TRespDeleteOfflineDev, global::BTSPLUS.TRespDeleteOfflineDev.Builder> internal__static_BTSPLUS_TRespDeleteOfflineDev__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TPacketClientHeart__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TPacketClientHeart, global::BTSPLUS.TPacketClientHeart.Builder> internal__static_BTSPLUS_TPacketClientHeart__FieldAccessorTable;
    /// <summary>
    /// TProtoNoDfDev and TProtoNoDfChl follow the same pattern: they get their pair here like any
    /// other message, although they appear in the descriptor only as element types.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoNoDfDev__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoNoDfDev, global::BTSPLUS.TProtoNoDfDev.Builder> internal__static_BTSPLUS_TProtoNoDfDev__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoNoDfChl__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoNoDfChl, global::BTSPLUS.TProtoNoDfChl.Builder> internal__static_BTSPLUS_TProtoNoDfChl__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TRespClientHeart__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TRespClientHeart, global::BTSPLUS.TRespClientHeart.Builder> internal__static_BTSPLUS_TRespClientHeart__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TPacketGetVersionInfo__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TPacketGetVersionInfo, global::BTSPLUS.TPacketGetVersionInfo.Builder> internal__static_BTSPLUS_TPacketGetVersionInfo__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TRespGetVersionInfo__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TRespGetVersionInfo, global::BTSPLUS.TRespGetVersionInfo.Builder> internal__static_BTSPLUS_TRespGetVersionInfo__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TStartChl__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TStartChl, global::BTSPLUS.TStartChl.Builder> internal__static_BTSPLUS_TStartChl__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TStartChlStep__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TStartChlStep, global::BTSPLUS.TStartChlStep.Builder> internal__static_BTSPLUS_TStartChlStep__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TPacketStartInfo__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TPacketStartInfo, global::BTSPLUS.TPacketStartInfo.Builder> internal__static_BTSPLUS_TPacketStartInfo__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TRespStartInfo__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TRespStartInfo, global::BTSPLUS.TRespStartInfo.Builder> internal__static_BTSPLUS_TRespStartInfo__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TPacketStart__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TPacketStart, global::BTSPLUS.TPacketStart.Builder> internal__static_BTSPLUS_TPacketStart__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TRespStart__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TRespStart, global::BTSPLUS.TRespStart.Builder> internal__static_BTSPLUS_TRespStart__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TPacketStartConfirm__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TPacketStartConfirm, global::BTSPLUS.TPacketStartConfirm.Builder> internal__static_BTSPLUS_TPacketStartConfirm__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TRespStartConfirm__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TRespStartConfirm, global::BTSPLUS.TRespStartConfirm.Builder> internal__static_BTSPLUS_TRespStartConfirm__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TPacketStop__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TPacketStop, global::BTSPLUS.TPacketStop.Builder> internal__static_BTSPLUS_TPacketStop__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TRespStop__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TRespStop, global::BTSPLUS.TRespStop.Builder> internal__static_BTSPLUS_TRespStop__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TPacketResume__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TPacketResume, global::BTSPLUS.TPacketResume.Builder> internal__static_BTSPLUS_TPacketResume__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TRespResume__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TRespResume, global::BTSPLUS.TRespResume.Builder> internal__static_BTSPLUS_TRespResume__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TPacketJump__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TPacketJump, global::BTSPLUS.TPacketJump.Builder> internal__static_BTSPLUS_TPacketJump__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TRespJump__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TRespJump, global::BTSPLUS.TRespJump.Builder> internal__static_BTSPLUS_TRespJump__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TPacketClear__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TPacketClear, global::BTSPLUS.TPacketClear.Builder> internal__static_BTSPLUS_TPacketClear__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TRespClear__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TRespClear, global::BTSPLUS.TRespClear.Builder> internal__static_BTSPLUS_TRespClear__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TPacketStepReset__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TPacketStepReset, global::BTSPLUS.TPacketStepReset.Builder> internal__static_BTSPLUS_TPacketStepReset__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TRespStepReset__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TRespStepReset, global::BTSPLUS.TRespStepReset.Builder> internal__static_BTSPLUS_TRespStepReset__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TPacketMove__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TPacketMove, global::BTSPLUS.TPacketMove.Builder> internal__static_BTSPLUS_TPacketMove__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TRespMove__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TRespMove, global::BTSPLUS.TRespMove.Builder> internal__static_BTSPLUS_TRespMove__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TPacketSetAuxMap__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TPacketSetAuxMap, global::BTSPLUS.TPacketSetAuxMap.Builder> internal__static_BTSPLUS_TPacketSetAuxMap__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TRespSetAuxMap__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TRespSetAuxMap, global::BTSPLUS.TRespSetAuxMap.Builder> internal__static_BTSPLUS_TRespSetAuxMap__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TPacketParallel__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TPacketParallel, global::BTSPLUS.TPacketParallel.Builder> internal__static_BTSPLUS_TPacketParallel__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TRespParallel__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TRespParallel, global::BTSPLUS.TRespParallel.Builder> internal__static_BTSPLUS_TRespParallel__FieldAccessorTable;
    /// <summary>
    /// Reservation messages: TProtoStepReserve and TProtoReserveOne have their own pairs, separate
    /// from the packets that carry them.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoStepReserve__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoStepReserve, global::BTSPLUS.TProtoStepReserve.Builder> internal__static_BTSPLUS_TProtoStepReserve__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TPacketReserveSet__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TPacketReserveSet, global::BTSPLUS.TPacketReserveSet.Builder> internal__static_BTSPLUS_TPacketReserveSet__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TRespReserveSet__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TRespReserveSet, global::BTSPLUS.TRespReserveSet.Builder> internal__static_BTSPLUS_TRespReserveSet__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TPacketReserveGet__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TPacketReserveGet, global::BTSPLUS.TPacketReserveGet.Builder> internal__static_BTSPLUS_TPacketReserveGet__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoReserveOne__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoReserveOne, global::BTSPLUS.TProtoReserveOne.Builder> internal__static_BTSPLUS_TProtoReserveOne__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TRespReserveGet__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TRespReserveGet, global::BTSPLUS.TRespReserveGet.Builder> internal__static_BTSPLUS_TRespReserveGet__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TPacketSetDevID__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TPacketSetDevID, global::BTSPLUS.TPacketSetDevID.Builder> internal__static_BTSPLUS_TPacketSetDevID__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TRespSetDevID__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TRespSetDevID, global::BTSPLUS.TRespSetDevID.Builder> internal__static_BTSPLUS_TRespSetDevID__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TPacketRestart__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TPacketRestart, global::BTSPLUS.TPacketRestart.Builder> internal__static_BTSPLUS_TPacketRestart__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TRespRestart__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TRespRestart, global::BTSPLUS.TRespRestart.Builder> internal__static_BTSPLUS_TRespRestart__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoLightenOne__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoLightenOne, global::BTSPLUS.TProtoLightenOne.Builder> internal__static_BTSPLUS_TProtoLightenOne__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TPacketLighten__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TPacketLighten, global::BTSPLUS.TPacketLighten.Builder> internal__static_BTSPLUS_TPacketLighten__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TRespLighten__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TRespLighten, global::BTSPLUS.TRespLighten.Builder> internal__static_BTSPLUS_TRespLighten__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoVWResetOne__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoVWResetOne, global::BTSPLUS.TProtoVWResetOne.Builder> internal__static_BTSPLUS_TProtoVWResetOne__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TPacketVoiceWarmReset__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TPacketVoiceWarmReset, global::BTSPLUS.TPacketVoiceWarmReset.Builder> internal__static_BTSPLUS_TPacketVoiceWarmReset__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TRespVoiceWarmReset__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TRespVoiceWarmReset, global::BTSPLUS.TRespVoiceWarmReset.Builder> internal__static_BTSPLUS_TRespVoiceWarmReset__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TPacketTftpFile__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TPacketTftpFile, global::BTSPLUS.TPacketTftpFile.Builder> internal__static_BTSPLUS_TPacketTftpFile__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TRespTftpFile__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TRespTftpFile, global::BTSPLUS.TRespTftpFile.Builder> internal__static_BTSPLUS_TRespTftpFile__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TPacketXwjUpdateState__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TPacketXwjUpdateState, global::BTSPLUS.TPacketXwjUpdateState.Builder> internal__static_BTSPLUS_TPacketXwjUpdateState__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TPacketRtc__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TPacketRtc, global::BTSPLUS.TPacketRtc.Builder> internal__static_BTSPLUS_TPacketRtc__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TRespRtc__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TRespRtc, global::BTSPLUS.TRespRtc.Builder> internal__static_BTSPLUS_TRespRtc__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TPacketCali__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TPacketCali, global::BTSPLUS.TPacketCali.Builder> internal__static_BTSPLUS_TPacketCali__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TRespCali__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TRespCali, global::BTSPLUS.TRespCali.Builder> internal__static_BTSPLUS_TRespCali__FieldAccessorTable;
    /// <summary>
    /// The three frame parts (main data, run info, test info) and TProtoOneDf each have a pair,
    /// assigned in that same order by the assigner.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoMainData__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoMainData, global::BTSPLUS.TProtoMainData.Builder> internal__static_BTSPLUS_TProtoMainData__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoRunInfo__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoRunInfo, global::BTSPLUS.TProtoRunInfo.Builder> internal__static_BTSPLUS_TProtoRunInfo__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoTestInfo__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoTestInfo, global::BTSPLUS.TProtoTestInfo.Builder> internal__static_BTSPLUS_TProtoTestInfo__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TProtoOneDf__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoOneDf, global::BTSPLUS.TProtoOneDf.Builder> internal__static_BTSPLUS_TProtoOneDf__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TPacketESFileInfo__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TPacketESFileInfo, global::BTSPLUS.TPacketESFileInfo.Builder> internal__static_BTSPLUS_TPacketESFileInfo__FieldAccessorTable;
    /// <summary>
    /// Last pair in the file; its message is at index 70, the final entry the assigner reads.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_BTSPLUS_TRespESFileInfo__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TRespESFileInfo, global::BTSPLUS.TRespESFileInfo.Builder> internal__static_BTSPLUS_TRespESFileInfo__FieldAccessorTable;
    #endregion
    #region Descriptor
    /// <summary>
    /// Null until the assigner has run; reading it from outside runs the static constructor first.
    /// </summary>
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static pbd::FileDescriptor descriptor;

    /// <summary>
    /// Runs once, before any static member is used: decode the bytes, build the descriptor with its
    /// dependencies, then assign every pair through the callback.
    /// </summary>
    static PlusCmd() {
      // Base64 form of the serialized descriptor, split into string pieces and joined. The message
      // order and field order inside it fix every MessageTypes index and name list below, so the
      // two must change together.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat("Cg1QbHVzQ21kLnByb3RvEgdCVFNQTFVTGg1EZXZJbmZvLnByb3RvGg9EZXZJ", 
            "bmZvODMucHJvdG8aD0F1eENobE1hcC5wcm90bxoRUGFyYWxsZWxNYXAucHJv", 
            "dG8aDlN0ZXBUeXBlLnByb3RvIhYKFFRQYWNrZXRHZXREZXZpY2VMaXN0In0K", 
            "DVRQcm90b0Rldkl0ZW0SGAoHRGV2VHlwZRgBIAEoDVIHRGV2VHlwZRIUCgVE", 
            "ZXZJRBgCIAEoDVIFRGV2SUQSGAoHVmVyc2lvbhgDIAEoDVIHVmVyc2lvbhIi", 
            "CgxPbkxpbmVTdGF0dXMYBCABKA1SDE9uTGluZVN0YXR1cyLIAQoSVEFibm9y", 
            "bWFsRGV2U3RhdHVzEhgKB0RldlR5cGUYASABKA1SB0RldlR5cGUSFAoFRGV2", 
            "SUQYAiABKA1SBURldklEEhYKBlNvY2tldBgDIAEoDVIGU29ja2V0EiIKDEFi", 
            "bm9ybWFsVHlwZRgEIAEoDVIMQWJub3JtYWxUeXBlEhQKBURldklQGAUgASgJ", 
            "UgVEZXZJUBIYCgdEZXZHdWlkGAYgASgJUgdEZXZHdWlkEhYKBlN0YXR1cxgH", 
            "IAEoDVIGU3RhdHVzIncKElRSZXNwR2V0RGV2aWNlTGlzdBIqCgREZXZzGAEg", 
            "AygLMhYuQlRTUExVUy5UUHJvdG9EZXZJdGVtUgREZXZzEjUKB0FibkRldnMY", 
            "AiADKAsyGy5CVFNQTFVTLlRBYm5vcm1hbERldlN0YXR1c1IHQWJuRGV2cyJN", 
            "ChZUUmVzcEFibm9ybWFsRGV2U3RhdHVzEjMKBlN0YXR1cxgBIAEoCzIbLkJU", 
            "U1BMVVMuVEFibm9ybWFsRGV2U3RhdHVzUgZTdGF0dXMiLgoUVFJlc3BVcGRh", 
            "dGVEZXZTdGF0dXMSFgoGU3RhdHVzGAEgASgNUgZTdGF0dXMiFgoUVFBhY2tl", 
            "dEdldERldmljZUluZm8iwAEKElRSZXNwR2V0RGV2aWNlSW5mbxIYCgdWZXJz", 
            "aW9uGAEgASgNUgdWZXJzaW9uEg4KAklQGAIgASgMUgJJUBIwCgpEZXZpY2VJ", 
            "bmZvGAMgASgLMhAuQlRTUExVUy5EZXZJbmZvUgpEZXZpY2VJbmZvEjYKDERl", 
            "dmljZUluZm84MxgEIAEoCzISLkJUU1BMVVMuRGV2SW5mbzgzUgxEZXZpY2VJ", 
            "bmZvODMSFgoGUmVtYXJrGAUgASgJUgZSZW1hcmsiEgoQVFBhY2tldFNlbGVj", 
            "dERldiIQCg5UUmVzcFNlbGVjdERldiIZChdUUGFja2V0RGVsZXRlT2ZmbGlu", 
            "ZURldiIXChVUUmVzcERlbGV0ZU9mZmxpbmVEZXYiLgoSVFBhY2tldENsaWVu", 
            "dEhlYXJ0EhgKB0NvdW50ZXIYASABKA1SB0NvdW50ZXIiXwoNVFByb3RvTm9E", 
            "ZkRldhIYCgdEZXZUeXBlGAEgASgNUgdEZXZUeXBlEhQKBURldklEGAIgASgN", 
            "UgVEZXZJRBIeCgpMYXN0RGZUaW1lGAMgASgNUgpMYXN0RGZUaW1lIo0BCg1U", 
            "UHJvdG9Ob0RmQ2hsEhgKB0RldlR5cGUYASABKA1SB0RldlR5cGUSFAoFRGV2", 
            "SUQYAiABKA1SBURldklEEhYKBlVuaXRJRBgDIAEoDVIGVW5pdElEEhQKBUNo", 
            "bElEGAQgASgNUgVDaGxJRBIeCgpMYXN0RGZUaW1lGAUgASgNUgpMYXN0RGZU", 
            "aW1lIt4DChBUUmVzcENsaWVudEhlYXJ0Eh4KCkRpc2tTdGF0dXMYASABKAVS", 
            "CkRpc2tTdGF0dXMSIgoMTWVtb3J5U3RhdHVzGAIgASgFUgxNZW1vcnlTdGF0", 
            "dXMSIgoMVGhyZWFkU3RhdHVzGAMgASgFUgxUaHJlYWRTdGF0dXMSIAoLTXlz", 
            "cWxTdGF0dXMYBCABKAVSC015c3FsU3RhdHVzEhYKBkRiUm9vdBgFIAEoCVIG", 
            "RGJSb290EiYKDkRiUm9vdEZyZWVEaXNrGAYgASgEUg5EYlJvb3RGcmVlRGlz", 
            "axIoCg9EYlJvb3RUb3RhbERpc2sYByABKARSD0RiUm9vdFRvdGFsRGlzaxIY", 
            "CgdOZGNSb290GAggASgJUgdOZGNSb290EigKD05kY1Jvb3RGcmVlRGlzaxgJ", 
            "IAEoBFIPTmRjUm9vdEZyZWVEaXNrEioKEE5kY1Jvb3RUb3RhbERpc2sYCiAB", 
            "KARSEE5kY1Jvb3RUb3RhbERpc2sSMgoITm9EZkRldnMYCyADKAsyFi5CVFNQ", 
            "TFVTLlRQcm90b05vRGZEZXZSCE5vRGZEZXZzEjIKCE5vRGZDaGxzGAwgAygL", 
            "MhYuQlRTUExVUy5UUHJvdG9Ob0RmQ2hsUghOb0RmQ2hscyJFChVUUGFja2V0", 
            "R2V0VmVyc2lvbkluZm8SFAoFQ2hsSUQYASABKA1SBUNobElEEhYKBlRlc3RJ", 
            "RBgCIAEoDVIGVGVzdElEIvsDChNUUmVzcEdldFZlcnNpb25JbmZvEhQKBUNo", 
            "bElEGAEgASgNUgVDaGxJRBIWCgZUZXN0SUQYAiABKA1SBlRlc3RJRBIcCglT", 
            "ZXJ2ZXJWZXIYAyABKAxSCVNlcnZlclZlchIiCgxDdXJTZXJ2ZXJWZXIYBCAB", 
            "KAxSDEN1clNlcnZlclZlchIWCgZad2pWZXIYBSABKAxSBlp3alZlchIUCgVa", 
            "d2pTbhgGIAEoDFIFWndqU24SFgoGR3VpZE5vGAcgASgMUgZHdWlkTm8SGgoI", 
            "R3VpZFRpbWUYCCABKAxSCEd1aWRUaW1lEiAKC0ZhY3RvcnlUaW1lGAkgASgM", 
            "UgtGYWN0b3J5VGltZRIgCgtDb3B5Q291bnRlchgKIAEoDVILQ29weUNvdW50", 
            "ZXISGAoHQ05QVGltZRgLIAEoDFIHQ05QVGltZRIgCgtDTlBMYW5ndWFnZRgM", 
            "IAEoDVILQ05QTGFuZ3VhZ2USIAoLQ05QQ29tcGF0aWIYDSABKA1SC0NOUENv", 
            "bXBhdGliEjgKC01haW5Yd2pJbmZvGA4gASgLMhYuQlRTUExVUy5UUHJvdG9Y", 
            "d2pJbmZvUgtNYWluWHdqSW5mbxI2CgpBdXhYd2pJbmZvGA8gAygLMhYuQlRT", 
            "UExVUy5UUHJvdG9Yd2pJbmZvUgpBdXhYd2pJbmZvIjkKCVRTdGFydENobBIS", 
            "CgRDaE5vGAEgASgNUgRDaE5vEhgKB0JhcmNvZGUYAiABKAxSB0JhcmNvZGUi", 
            "awoNVFN0YXJ0Q2hsU3RlcBIaCghTdGVwR3VpZBgBIAEoDFIIU3RlcEd1aWQS", 
            "JAoDQ2hzGAIgAygLMhIuQlRTUExVUy5UU3RhcnRDaGxSA0NocxIYCgdJc0V4", 
            "aXN0GAMgASgNUgdJc0V4aXN0IlwKEFRQYWNrZXRTdGFydEluZm8SEgoER3Vp", 
            "ZBgBIAEoDFIER3VpZBI0CglDaEFuZFN0ZXAYAiADKAsyFi5CVFNQTFVTLlRT", 
            "dGFydENobFN0ZXBSCUNoQW5kU3RlcCJGCg5UUmVzcFN0YXJ0SW5mbxI0CglD", 
            "aEFuZFN0ZXAYASADKAsyFi5CVFNQTFVTLlRTdGFydENobFN0ZXBSCUNoQW5k", 
            "U3RlcCIiCgxUUGFja2V0U3RhcnQSEgoER3VpZBgBIAEoDFIER3VpZCIkCgpU", 
            "UmVzcFN0YXJ0EhYKBlRlc3RJZBgBIAEoDVIGVGVzdElkIkEKE1RQYWNrZXRT", 
            "dGFydENvbmZpcm0SEgoER3VpZBgBIAEoDFIER3VpZBIWCgZUZXN0SWQYAiAB", 
            "KA1SBlRlc3RJZCIrChFUUmVzcFN0YXJ0Q29uZmlybRIWCgZUZXN0SWQYASAB", 
            "KA1SBlRlc3RJZCIhCgtUUGFja2V0U3RvcBISCgRDaE5vGAEgAygNUgRDaE5v", 
            "IgsKCVRSZXNwU3RvcCJLCg1UUGFja2V0UmVzdW1lEhIKBENoTm8YASADKA1S", 
            "BENoTm8SEgoER3VpZBgCIAEoDFIER3VpZBISCgRUeXBlGAMgASgNUgRUeXBl", 
            "Ig0KC1RSZXNwUmVzdW1lIjkKC1RQYWNrZXRKdW1wEhIKBENoTm8YASADKA1S", 
            "BENoTm8SFgoGU3RlcE5vGAIgAygNUgZTdGVwTm8iCwoJVFJlc3BKdW1wIiIK", 
            "DFRQYWNrZXRDbGVhchISCgRDaE5vGAEgAygNUgRDaE5vIgwKClRSZXNwQ2xl", 
            "YXIiOgoQVFBhY2tldFN0ZXBSZXNldBISCgRDaE5vGAEgASgNUgRDaE5vEhIK", 
            "BEd1aWQYAiABKAxSBEd1aWQiEAoOVFJlc3BTdGVwUmVzZXQi5QEKC1RQYWNr", 
            "ZXRNb3ZlEhIKBEd1aWQYASABKAxSBEd1aWQSFAoFU3JjQ2gYAiABKA1SBVNy", 
            "Y0NoEhQKBURzdENoGAMgASgNUgVEc3RDaBIeCgpTcmNEZXZUeXBlGAQgASgN", 
            "UgpTcmNEZXZUeXBlEhoKCFNyY0RldklEGAUgASgNUghTcmNEZXZJRBIcCglT", 
            "cmNVbml0SUQYBiABKA1SCVNyY1VuaXRJRBIgCgtTcmNNYXBDaGxJRBgHIAEo", 
            "DVILU3JjTWFwQ2hsSUQSGgoITW92ZVR5cGUYCCABKA1SCE1vdmVUeXBlIgsK", 
            "CVRSZXNwTW92ZSJ5ChBUUGFja2V0U2V0QXV4TWFwEh4KCklzVG90YWxNYXAY", 
            "ASABKA1SCklzVG90YWxNYXASMQoJQXV4TWFwU2V0GAIgAygLMhMuQlRTUExV", 
            "Uy5UQXV4Q2hsTWFwUglBdXhNYXBTZXQSEgoER3VpZBgDIAEoDFIER3VpZCIQ", 
            "Cg5UUmVzcFNldEF1eE1hcCJiCg9UUGFja2V0UGFyYWxsZWwSHAoJT3BlcmF0", 
            "aW9uGAEgASgNUglPcGVyYXRpb24SMQoIUGFyYWxsZWwYAiABKAsyFS5CVFNQ", 
            "TFVTLlRQYXJhbGxlbE1hcFIIUGFyYWxsZWwiQgoNVFJlc3BQYXJhbGxlbBIx", 
            "CghQYXJhbGxlbBgBIAEoCzIVLkJUU1BMVVMuVFBhcmFsbGVsTWFwUghQYXJh", 
            "bGxlbCJFChFUUHJvdG9TdGVwUmVzZXJ2ZRIWCgZTdGVwTm8YASABKA1SBlN0", 
            "ZXBObxIYCgdDeWNsZU5vGAIgASgNUgdDeWNsZU5vIs8BChFUUGFja2V0UmVz", 
            "ZXJ2ZVNldBISCgRDaE5vGAEgAygNUgRDaE5vEjwKC1N0ZXBSZXNlcnZlGAIg", 
            "ASgLMhouQlRTUExVUy5UUHJvdG9TdGVwUmVzZXJ2ZVILU3RlcFJlc2VydmUS", 
            "GAoHVGltZU91dBgDIAEoDVIHVGltZU91dBIwChNJc1ByZXNldFRpbWVSZXNl", 
            "cnZlGAQgASgNUhNJc1ByZXNldFRpbWVSZXNlcnZlEhwKCU9wZXJhdGlvbhgF", 
            "IAEoDVIJT3BlcmF0aW9uIi8KD1RSZXNwUmVzZXJ2ZVNldBIcCglPcGVyYXRp", 
            "b24YASABKA1SCU9wZXJhdGlvbiInChFUUGFja2V0UmVzZXJ2ZUdldBISCgRD", 
            "aE5vGAEgASgNUgRDaE5vIlAKEFRQcm90b1Jlc2VydmVPbmUSPAoLU3RlcFJl", 
            "c2VydmUYASABKAsyGi5CVFNQTFVTLlRQcm90b1N0ZXBSZXNlcnZlUgtTdGVw", 
            "UmVzZXJ2ZSJgCg9UUmVzcFJlc2VydmVHZXQSEgoEQ2hObxgBIAEoDVIEQ2hO", 
            "bxI5CgpPbmVSZXNlcnZlGAIgAygLMhkuQlRTUExVUy5UUHJvdG9SZXNlcnZl", 
            "T25lUgpPbmVSZXNlcnZlIi0KD1RQYWNrZXRTZXREZXZJRBIaCghOZXdEZXZJ", 
            "RBgBIAEoDVIITmV3RGV2SUQiDwoNVFJlc3BTZXREZXZJRCIQCg5UUGFja2V0", 
            "UmVzdGFydCIOCgxUUmVzcFJlc3RhcnQiPAoQVFByb3RvTGlnaHRlbk9uZRIS", 
            "CgRDaE5vGAEgASgNUgRDaE5vEhQKBVN0YXRlGAIgASgNUgVTdGF0ZSJBCg5U", 
            "UGFja2V0TGlnaHRlbhIvCgVMaWdodBgBIAMoCzIZLkJUU1BMVVMuVFByb3Rv", 
            "TGlnaHRlbk9uZVIFTGlnaHQiDgoMVFJlc3BMaWdodGVuIjwKEFRQcm90b1ZX", 
            "UmVzZXRPbmUSEgoEQ2hObxgBIAEoDVIEQ2hObxIUCgVTdGF0ZRgCIAEoDVIF", 
            "U3RhdGUiSAoVVFBhY2tldFZvaWNlV2FybVJlc2V0Ei8KBVZXU2V0GAEgAygL", 
            "MhkuQlRTUExVUy5UUHJvdG9WV1Jlc2V0T25lUgVWV1NldCIVChNUUmVzcFZv", 
            "aWNlV2FybVJlc2V0ImUKD1RQYWNrZXRUZnRwRmlsZRIaCghGaWxlVHlwZRgB", 
            "IAEoDVIIRmlsZVR5cGUSGgoIRmlsZU5hbWUYAiABKAxSCEZpbGVOYW1lEhoK", 
            "CFRmdHBQb3J0GAMgASgNUghUZnRwUG9ydCIrCg1UUmVzcFRmdHBGaWxlEhoK", 
            "CEZpbGVUeXBlGAEgASgNUghGaWxlVHlwZSJ/ChVUUGFja2V0WHdqVXBkYXRl", 
            "U3RhdGUSGgoIWHdqQ291bnQYASABKA1SCFh3akNvdW50EiIKDEN1cnJYd2pJ", 
            "bmRleBgCIAEoDVIMQ3Vyclh3akluZGV4EiYKDlByb2Nlc3NQZXJjZW50GAMg", 
            "ASgNUg5Qcm9jZXNzUGVyY2VudCKCAQoKVFBhY2tldFJ0YxIgCgtQcm9jZXNz", 
            "VHlwZRgBIAEoDVILUHJvY2Vzc1R5cGUSHAoJVGltZVN0YW1wGAIgASgNUglU", 
            "aW1lU3RhbXASGAoHUnRjVHlwZRgDIAEoDVIHUnRjVHlwZRIaCghUaW1lWm9u", 
            "ZRgEIAEoDVIIVGltZVpvbmUiCgoIVFJlc3BSdGMiHwoLVFBhY2tldENhbGkS", 
            "EAoDQnVmGAEgASgMUgNCdWYiHQoJVFJlc3BDYWxpEhAKA0J1ZhgBIAEoDFID", 
            "QnVmIrQBCg5UUHJvdG9NYWluRGF0YRIYCgdWb2x0YWdlGAEgASgCUgdWb2x0", 
            "YWdlEhgKB0N1cnJlbnQYAiABKAJSB0N1cnJlbnQSFgoGQ2hnQ2FwGAMgASgB", 
            "UgZDaGdDYXASGAoHRGNoZ0NhcBgEIAEoAVIHRGNoZ0NhcBIcCglDaGdFbmVy", 
            "Z3kYBSABKAFSCUNoZ0VuZXJneRIeCgpEY2hnRW5lcmd5GAYgASgBUgpEY2hn", 
            "RW5lcmd5IpUCCg1UUHJvdG9SdW5JbmZvEiQKDVN0ZXBTd2l0Y2hOdW0YASAB", 
            "KA1SDVN0ZXBTd2l0Y2hOdW0SHgoKQWxsUnVuVGltZRgCIAEoBFIKQWxsUnVu", 
            "VGltZRIaCghSZWFsVGltZRgDIAEoDVIIUmVhbFRpbWUSGAoHQ3ljbGVObxgE", 
            "IAEoDVIHQ3ljbGVObxIeCgpSdW5TdGVwQ250GAUgASgNUgpSdW5TdGVwQ250", 
            "EhYKBlN0ZXBObxgGIAMoDVIGU3RlcE5vEi4KCFN0ZXBUeXBlGAcgASgOMhIu", 
            "QlRTUExVUy5UU3RlcFR5cGVSCFN0ZXBUeXBlEiAKC1N0ZXBSdW5UaW1lGAgg", 
            "ASgEUgtTdGVwUnVuVGltZSIwCg5UUHJvdG9UZXN0SW5mbxIeCgpEYXRhU2Vy", 
            "aWFsGAEgASgNUgpEYXRhU2VyaWFsIqkBCgtUUHJvdG9PbmVEZhIzCghNYWlu", 
            "RGF0YRgBIAEoCzIXLkJUU1BMVVMuVFByb3RvTWFpbkRhdGFSCE1haW5EYXRh", 
            "EjAKB1J1bkluZm8YAiABKAsyFi5CVFNQTFVTLlRQcm90b1J1bkluZm9SB1J1", 
            "bkluZm8SMwoIVGVzdEluZm8YAyABKAsyFy5CVFNQTFVTLlRQcm90b1Rlc3RJ", 
            "bmZvUghUZXN0SW5mbyKxAQoRVFBhY2tldEVTRmlsZUluZm8SHAoJU3RhcnRH", 
            "dWlkGAEgASgMUglTdGFydEd1aWQSFgoGRVNGaWxlGAIgASgMUgZFU0ZpbGUS", 
            "FAoFQ3JjMzIYAyABKA1SBUNyYzMyEiQKAkRGGAQgASgLMhQuQlRTUExVUy5U", 
            "UHJvdG9PbmVEZlICREYSEgoEQ2hObxgFIAEoDVIEQ2hObxIWCgZUZXN0SUQY", 
            "BiABKA1SBlRlc3RJRCIRCg9UUmVzcEVTRmlsZUluZm9iBnByb3RvMw=="));
      // Called by the library with the finished FileDescriptor. It must store root before reading
      // Descriptor, since Descriptor only returns the stored field.
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        // MessageTypes lists the file's top-level messages in declaration order, so index 0 must
        // stay the first message; adding or reordering messages in the descriptor shifts every
        // index that follows.
        internal__static_BTSPLUS_TPacketGetDeviceList__Descriptor = Descriptor.MessageTypes[0];
        // Gets an empty name list, which fits only a message whose descriptor declares no fields;
        // the table then holds no field accessors.
        internal__static_BTSPLUS_TPacketGetDeviceList__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TPacketGetDeviceList, global::BTSPLUS.TPacketGetDeviceList.Builder>(internal__static_BTSPLUS_TPacketGetDeviceList__Descriptor,
                new string[] {  });
        // Index 1: TProtoDevItem is itself a top-level message of this file, so it has its own
        // index rather than being reached through another message.
        internal__static_BTSPLUS_TProtoDevItem__Descriptor = Descriptor.MessageTypes[1];
        // Names are bound by position: DevType to the first declared field, DevID to the second,
        // Version to the third, OnLineStatus to the fourth. Each must match a property of
        // TProtoDevItem exactly, including case, for its accessor to work.
        internal__static_BTSPLUS_TProtoDevItem__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoDevItem, global::BTSPLUS.TProtoDevItem.Builder>(internal__static_BTSPLUS_TProtoDevItem__Descriptor,
                new string[] { "DevType", "DevID", "Version", "OnLineStatus",  });
        // Index 2 has seven fields, DevType through Status.
        internal__static_BTSPLUS_TAbnormalDevStatus__Descriptor = Descriptor.MessageTypes[2];
        // Adding a field to TAbnormalDevStatus means putting its property name at the same
        // position it takes among the declared fields, or every later name binds to the wrong
        // field.
        internal__static_BTSPLUS_TAbnormalDevStatus__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TAbnormalDevStatus, global::BTSPLUS.TAbnormalDevStatus.Builder>(internal__static_BTSPLUS_TAbnormalDevStatus__Descriptor,
                new string[] { "DevType", "DevID", "Socket", "AbnormalType", "DevIP", "DevGuid", "Status",  });
        // Index 3 is the device-list reply.
        internal__static_BTSPLUS_TRespGetDeviceList__Descriptor = Descriptor.MessageTypes[3];
        // Binds Devs and AbnDevs. For any repeated field, the library derives the list, count and
        // element accessors from the base name given here.
        internal__static_BTSPLUS_TRespGetDeviceList__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TRespGetDeviceList, global::BTSPLUS.TRespGetDeviceList.Builder>(internal__static_BTSPLUS_TRespGetDeviceList__Descriptor,
                new string[] { "Devs", "AbnDevs",  });
        // Indices 4 and 5 both expose one field named Status.
        internal__static_BTSPLUS_TRespAbnormalDevStatus__Descriptor = Descriptor.MessageTypes[4];
        // The same name in two messages does not clash: each table resolves Status against the
        // properties of its own class.
        internal__static_BTSPLUS_TRespAbnormalDevStatus__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TRespAbnormalDevStatus, global::BTSPLUS.TRespAbnormalDevStatus.Builder>(internal__static_BTSPLUS_TRespAbnormalDevStatus__Descriptor,
                new string[] { "Status",  });
        internal__static_BTSPLUS_TRespUpdateDevStatus__Descriptor = Descriptor.MessageTypes[5];
        internal__static_BTSPLUS_TRespUpdateDevStatus__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TRespUpdateDevStatus, global::BTSPLUS.TRespUpdateDevStatus.Builder>(internal__static_BTSPLUS_TRespUpdateDevStatus__Descriptor,
                new string[] { "Status",  });
        // Index 6 is a request with no fields, like the other messages with empty lists below.
        internal__static_BTSPLUS_TPacketGetDeviceInfo__Descriptor = Descriptor.MessageTypes[6];
        internal__static_BTSPLUS_TPacketGetDeviceInfo__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TPacketGetDeviceInfo, global::BTSPLUS.TPacketGetDeviceInfo.Builder>(internal__static_BTSPLUS_TPacketGetDeviceInfo__Descriptor,
                new string[] {  });
        // Index 7, the device-info reply, has five fields.
        internal__static_BTSPLUS_TRespGetDeviceInfo__Descriptor = Descriptor.MessageTypes[7];
        // Fields whose types come from imported files resolve only because those files'
        // descriptors are passed as dependencies at the end of this constructor.
        internal__static_BTSPLUS_TRespGetDeviceInfo__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TRespGetDeviceInfo, global::BTSPLUS.TRespGetDeviceInfo.Builder>(internal__static_BTSPLUS_TRespGetDeviceInfo__Descriptor,
                new string[] { "Version", "IP", "DeviceInfo", "DeviceInfo83", "Remark",  });
        // Indices 8 to 11 are four messages without fields: select and delete-offline, each with
        // its reply.
        internal__static_BTSPLUS_TPacketSelectDev__Descriptor = Descriptor.MessageTypes[8];
        internal__static_BTSPLUS_TPacketSelectDev__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TPacketSelectDev, global::BTSPLUS.TPacketSelectDev.Builder>(internal__static_BTSPLUS_TPacketSelectDev__Descriptor,
                new string[] {  });
        // TRespSelectDev, index 9, gets an empty list.
        internal__static_BTSPLUS_TRespSelectDev__Descriptor = Descriptor.MessageTypes[9];
        internal__static_BTSPLUS_TRespSelectDev__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TRespSelectDev, global::BTSPLUS.TRespSelectDev.Builder>(internal__static_BTSPLUS_TRespSelectDev__Descriptor,
                new string[] {  });
        // TPacketDeleteOfflineDev, index 10, gets an empty list.
        internal__static_BTSPLUS_TPacketDeleteOfflineDev__Descriptor = Descriptor.MessageTypes[10];
        internal__static_BTSPLUS_TPacketDeleteOfflineDev__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TPacketDeleteOfflineDev, global::BTSPLUS.TPacketDeleteOfflineDev.Builder>(internal__static_BTSPLUS_TPacketDeleteOfflineDev__Descriptor,
                new string[] {  });
        // TRespDeleteOfflineDev, index 11, gets an empty list.
        internal__static_BTSPLUS_TRespDeleteOfflineDev__Descriptor = Descriptor.MessageTypes[11];
        internal__static_BTSPLUS_TRespDeleteOfflineDev__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TRespDeleteOfflineDev, global::BTSPLUS.TRespDeleteOfflineDev.Builder>(internal__static_BTSPLUS_TRespDeleteOfflineDev__Descriptor,
                new string[] {  });
        // Index 12 is the client heartbeat request.
        internal__static_BTSPLUS_TPacketClientHeart__Descriptor = Descriptor.MessageTypes[12];
        // Counter is bound to its only field.
        internal__static_BTSPLUS_TPacketClientHeart__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TPacketClientHeart, global::BTSPLUS.TPacketClientHeart.Builder>(internal__static_BTSPLUS_TPacketClientHeart__Descriptor,
                new string[] { "Counter",  });
        // Indices 13 and 14 both start with DevType and DevID.
        internal__static_BTSPLUS_TProtoNoDfDev__Descriptor = Descriptor.MessageTypes[13];
        internal__static_BTSPLUS_TProtoNoDfDev__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoNoDfDev, global::BTSPLUS.TProtoNoDfDev.Builder>(internal__static_BTSPLUS_TProtoNoDfDev__Descriptor,
                new string[] { "DevType", "DevID", "LastDfTime",  });
        // TProtoNoDfChl adds UnitID and ChlID before LastDfTime, so LastDfTime is the third name
        // in the previous table and the fifth here.
        internal__static_BTSPLUS_TProtoNoDfChl__Descriptor = Descriptor.MessageTypes[14];
        internal__static_BTSPLUS_TProtoNoDfChl__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoNoDfChl, global::BTSPLUS.TProtoNoDfChl.Builder>(internal__static_BTSPLUS_TProtoNoDfChl__Descriptor,
                new string[] { "DevType", "DevID", "UnitID", "ChlID", "LastDfTime",  });
        // Index 15 is the heartbeat reply.
        internal__static_BTSPLUS_TRespClientHeart__Descriptor = Descriptor.MessageTypes[15];
        // Twelve names. NoDfDevs and NoDfChls sit at positions 11 and 12, after the ten status and
        // disk names, matching the order of the fields in the descriptor.
        internal__static_BTSPLUS_TRespClientHeart__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TRespClientHeart, global::BTSPLUS.TRespClientHeart.Builder>(internal__static_BTSPLUS_TRespClientHeart__Descriptor,
                new string[] { "DiskStatus", "MemoryStatus", "ThreadStatus", "MysqlStatus", "DbRoot", "DbRootFreeDisk", "DbRootTotalDisk", "NdcRoot", "NdcRootFreeDisk", "NdcRootTotalDisk", "NoDfDevs", "NoDfChls",  });
        // Index 16 binds ChlID and TestID.
        internal__static_BTSPLUS_TPacketGetVersionInfo__Descriptor = Descriptor.MessageTypes[16];
        // The reply at index 17 repeats ChlID and TestID as its own first two names; each table
        // binds them to its own class.
        internal__static_BTSPLUS_TPacketGetVersionInfo__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TPacketGetVersionInfo, global::BTSPLUS.TPacketGetVersionInfo.Builder>(internal__static_BTSPLUS_TPacketGetVersionInfo__Descriptor,
                new string[] { "ChlID", "TestID",  });
        // Index 17 has fifteen names, the longest list in this file.
        internal__static_BTSPLUS_TRespGetVersionInfo__Descriptor = Descriptor.MessageTypes[17];
        // ChlID through CNPCompatib take positions 1 to 13, MainXwjInfo and AuxXwjInfo take 14 and
        // 15. A missed or extra name shifts every binding after it.
        internal__static_BTSPLUS_TRespGetVersionInfo__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TRespGetVersionInfo, global::BTSPLUS.TRespGetVersionInfo.Builder>(internal__static_BTSPLUS_TRespGetVersionInfo__Descriptor,
                new string[] { "ChlID", "TestID", "ServerVer", "CurServerVer", "ZwjVer", "ZwjSn", "GuidNo", "GuidTime", "FactoryTime", "CopyCounter", "CNPTime", "CNPLanguage", "CNPCompatib", "MainXwjInfo", "AuxXwjInfo",  });
        // TStartChl (18) and TStartChlStep (19) are declared before TPacketStartInfo (20). Order
        // of declaration does not have to follow use, because the whole file is resolved before
        // the assigner runs.
        internal__static_BTSPLUS_TStartChl__Descriptor = Descriptor.MessageTypes[18];
        // Binds ChNo and Barcode.
        internal__static_BTSPLUS_TStartChl__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TStartChl, global::BTSPLUS.TStartChl.Builder>(internal__static_BTSPLUS_TStartChl__Descriptor,
                new string[] { "ChNo", "Barcode",  });
        // Index 19 has three fields.
        internal__static_BTSPLUS_TStartChlStep__Descriptor = Descriptor.MessageTypes[19];
        // Chs is the second name, between StepGuid and IsExist.
        internal__static_BTSPLUS_TStartChlStep__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TStartChlStep, global::BTSPLUS.TStartChlStep.Builder>(internal__static_BTSPLUS_TStartChlStep__Descriptor,
                new string[] { "StepGuid", "Chs", "IsExist",  });
        // Index 20 binds Guid and ChAndStep.
        internal__static_BTSPLUS_TPacketStartInfo__Descriptor = Descriptor.MessageTypes[20];
        internal__static_BTSPLUS_TPacketStartInfo__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TPacketStartInfo, global::BTSPLUS.TPacketStartInfo.Builder>(internal__static_BTSPLUS_TPacketStartInfo__Descriptor,
                new string[] { "Guid", "ChAndStep",  });
        // Index 21 binds only ChAndStep, which is the first field of that message.
        internal__static_BTSPLUS_TRespStartInfo__Descriptor = Descriptor.MessageTypes[21];
        internal__static_BTSPLUS_TRespStartInfo__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TRespStartInfo, global::BTSPLUS.TRespStartInfo.Builder>(internal__static_BTSPLUS_TRespStartInfo__Descriptor,
                new string[] { "ChAndStep",  });
        // Indices 22 to 25 pair start requests with their replies.
        internal__static_BTSPLUS_TPacketStart__Descriptor = Descriptor.MessageTypes[22];
        // Binds Guid.
        internal__static_BTSPLUS_TPacketStart__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TPacketStart, global::BTSPLUS.TPacketStart.Builder>(internal__static_BTSPLUS_TPacketStart__Descriptor,
                new string[] { "Guid",  });
        // TRespStart, index 23.
        internal__static_BTSPLUS_TRespStart__Descriptor = Descriptor.MessageTypes[23];
        // Property names are case-sensitive: TestId here and TestID in TPacketGetVersionInfo each
        // have to match the spelling used by their own class.
        internal__static_BTSPLUS_TRespStart__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TRespStart, global::BTSPLUS.TRespStart.Builder>(internal__static_BTSPLUS_TRespStart__Descriptor,
                new string[] { "TestId",  });
        // TPacketStartConfirm, index 24.
        internal__static_BTSPLUS_TPacketStartConfirm__Descriptor = Descriptor.MessageTypes[24];
        // Guid first, TestId second, following the field order.
        internal__static_BTSPLUS_TPacketStartConfirm__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TPacketStartConfirm, global::BTSPLUS.TPacketStartConfirm.Builder>(internal__static_BTSPLUS_TPacketStartConfirm__Descriptor,
                new string[] { "Guid", "TestId",  });
        // TRespStartConfirm, index 25.
        internal__static_BTSPLUS_TRespStartConfirm__Descriptor = Descriptor.MessageTypes[25];
        // A single TestId, spelled as in TRespStart.
        internal__static_BTSPLUS_TRespStartConfirm__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TRespStartConfirm, global::BTSPLUS.TRespStartConfirm.Builder>(internal__static_BTSPLUS_TRespStartConfirm__Descriptor,
                new string[] { "TestId",  });
        // Index 26 is the stop request.
        internal__static_BTSPLUS_TPacketStop__Descriptor = Descriptor.MessageTypes[26];
        // Binds ChNo.
        internal__static_BTSPLUS_TPacketStop__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TPacketStop, global::BTSPLUS.TPacketStop.Builder>(internal__static_BTSPLUS_TPacketStop__Descriptor,
                new string[] { "ChNo",  });
        // The stop reply at 27 has no fields.
        internal__static_BTSPLUS_TRespStop__Descriptor = Descriptor.MessageTypes[27];
        internal__static_BTSPLUS_TRespStop__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TRespStop, global::BTSPLUS.TRespStop.Builder>(internal__static_BTSPLUS_TRespStop__Descriptor,
                new string[] {  });
        // Index 28 is the resume request.
        internal__static_BTSPLUS_TPacketResume__Descriptor = Descriptor.MessageTypes[28];
        // ChNo, Guid and Type, in declared field order.
        internal__static_BTSPLUS_TPacketResume__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TPacketResume, global::BTSPLUS.TPacketResume.Builder>(internal__static_BTSPLUS_TPacketResume__Descriptor,
                new string[] { "ChNo", "Guid", "Type",  });
        // The resume reply at 29 has no fields.
        internal__static_BTSPLUS_TRespResume__Descriptor = Descriptor.MessageTypes[29];
        internal__static_BTSPLUS_TRespResume__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TRespResume, global::BTSPLUS.TRespResume.Builder>(internal__static_BTSPLUS_TRespResume__Descriptor,
                new string[] {  });
        // Index 30 is the jump request.
        internal__static_BTSPLUS_TPacketJump__Descriptor = Descriptor.MessageTypes[30];
        // ChNo first, then StepNo.
        internal__static_BTSPLUS_TPacketJump__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TPacketJump, global::BTSPLUS.TPacketJump.Builder>(internal__static_BTSPLUS_TPacketJump__Descriptor,
                new string[] { "ChNo", "StepNo",  });
        // The jump reply at 31 has no fields.
        internal__static_BTSPLUS_TRespJump__Descriptor = Descriptor.MessageTypes[31];
        internal__static_BTSPLUS_TRespJump__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TRespJump, global::BTSPLUS.TRespJump.Builder>(internal__static_BTSPLUS_TRespJump__Descriptor,
                new string[] {  });
        // Indices 32 to 35 are clear and step-reset, each with an empty reply.
        internal__static_BTSPLUS_TPacketClear__Descriptor = Descriptor.MessageTypes[32];
        // Binds ChNo.
        internal__static_BTSPLUS_TPacketClear__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TPacketClear, global::BTSPLUS.TPacketClear.Builder>(internal__static_BTSPLUS_TPacketClear__Descriptor,
                new string[] { "ChNo",  });
        internal__static_BTSPLUS_TRespClear__Descriptor = Descriptor.MessageTypes[33];
        // The clear reply has no fields.
        internal__static_BTSPLUS_TRespClear__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TRespClear, global::BTSPLUS.TRespClear.Builder>(internal__static_BTSPLUS_TRespClear__Descriptor,
                new string[] {  });
        internal__static_BTSPLUS_TPacketStepReset__Descriptor = Descriptor.MessageTypes[34];
        // ChNo first, then Guid.
        internal__static_BTSPLUS_TPacketStepReset__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TPacketStepReset, global::BTSPLUS.TPacketStepReset.Builder>(internal__static_BTSPLUS_TPacketStepReset__Descriptor,
                new string[] { "ChNo", "Guid",  });
        internal__static_BTSPLUS_TRespStepReset__Descriptor = Descriptor.MessageTypes[35];
        // The step-reset reply has no fields.
        internal__static_BTSPLUS_TRespStepReset__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TRespStepReset, global::BTSPLUS.TRespStepReset.Builder>(internal__static_BTSPLUS_TRespStepReset__Descriptor,
                new string[] {  });
        // Index 36 is the move request.
        internal__static_BTSPLUS_TPacketMove__Descriptor = Descriptor.MessageTypes[36];
        // Eight names: Guid first, then the source and destination channel fields, then the four
        // source identifiers, with MoveType last at position 8.
        internal__static_BTSPLUS_TPacketMove__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TPacketMove, global::BTSPLUS.TPacketMove.Builder>(internal__static_BTSPLUS_TPacketMove__Descriptor,
                new string[] { "Guid", "SrcCh", "DstCh", "SrcDevType", "SrcDevID", "SrcUnitID", "SrcMapChlID", "MoveType",  });
        // The move reply at 37 has no fields.
        internal__static_BTSPLUS_TRespMove__Descriptor = Descriptor.MessageTypes[37];
        internal__static_BTSPLUS_TRespMove__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TRespMove, global::BTSPLUS.TRespMove.Builder>(internal__static_BTSPLUS_TRespMove__Descriptor,
                new string[] {  });
        // Index 38 binds IsTotalMap, AuxMapSet and Guid.
        internal__static_BTSPLUS_TPacketSetAuxMap__Descriptor = Descriptor.MessageTypes[38];
        // The AuxChlMap file is among the dependencies below, so fields here that are typed by its
        // messages can resolve.
        internal__static_BTSPLUS_TPacketSetAuxMap__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TPacketSetAuxMap, global::BTSPLUS.TPacketSetAuxMap.Builder>(internal__static_BTSPLUS_TPacketSetAuxMap__Descriptor,
                new string[] { "IsTotalMap", "AuxMapSet", "Guid",  });
        // The reply at 39 has no fields.
        internal__static_BTSPLUS_TRespSetAuxMap__Descriptor = Descriptor.MessageTypes[39];
        internal__static_BTSPLUS_TRespSetAuxMap__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TRespSetAuxMap, global::BTSPLUS.TRespSetAuxMap.Builder>(internal__static_BTSPLUS_TRespSetAuxMap__Descriptor,
                new string[] {  });
        // Index 40 binds Operation and Parallel.
        internal__static_BTSPLUS_TPacketParallel__Descriptor = Descriptor.MessageTypes[40];
        // A field typed by a message from the ParallelMap file resolves through that file's
        // descriptor in the dependency list.
        internal__static_BTSPLUS_TPacketParallel__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TPacketParallel, global::BTSPLUS.TPacketParallel.Builder>(internal__static_BTSPLUS_TPacketParallel__Descriptor,
                new string[] { "Operation", "Parallel",  });
        // Index 41 binds Parallel alone.
        internal__static_BTSPLUS_TRespParallel__Descriptor = Descriptor.MessageTypes[41];
        internal__static_BTSPLUS_TRespParallel__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TRespParallel, global::BTSPLUS.TRespParallel.Builder>(internal__static_BTSPLUS_TRespParallel__Descriptor,
                new string[] { "Parallel",  });
        // Index 42 binds StepNo and CycleNo.
        internal__static_BTSPLUS_TProtoStepReserve__Descriptor = Descriptor.MessageTypes[42];
        internal__static_BTSPLUS_TProtoStepReserve__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoStepReserve, global::BTSPLUS.TProtoStepReserve.Builder>(internal__static_BTSPLUS_TProtoStepReserve__Descriptor,
                new string[] { "StepNo", "CycleNo",  });
        // Index 43 has five names.
        internal__static_BTSPLUS_TPacketReserveSet__Descriptor = Descriptor.MessageTypes[43];
        // Operation is the last name here; in TRespReserveSet at index 44 it is the only name.
        internal__static_BTSPLUS_TPacketReserveSet__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TPacketReserveSet, global::BTSPLUS.TPacketReserveSet.Builder>(internal__static_BTSPLUS_TPacketReserveSet__Descriptor,
                new string[] { "ChNo", "StepReserve", "TimeOut", "IsPresetTimeReserve", "Operation",  });
        // The reply at 44.
        internal__static_BTSPLUS_TRespReserveSet__Descriptor = Descriptor.MessageTypes[44];
        internal__static_BTSPLUS_TRespReserveSet__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TRespReserveSet, global::BTSPLUS.TRespReserveSet.Builder>(internal__static_BTSPLUS_TRespReserveSet__Descriptor,
                new string[] { "Operation",  });
        // Indices 45 to 47 cover the reserve query.
        internal__static_BTSPLUS_TPacketReserveGet__Descriptor = Descriptor.MessageTypes[45];
        // TPacketReserveGet binds ChNo.
        internal__static_BTSPLUS_TPacketReserveGet__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TPacketReserveGet, global::BTSPLUS.TPacketReserveGet.Builder>(internal__static_BTSPLUS_TPacketReserveGet__Descriptor,
                new string[] { "ChNo",  });
        // TProtoReserveOne, index 46.
        internal__static_BTSPLUS_TProtoReserveOne__Descriptor = Descriptor.MessageTypes[46];
        // Binds StepReserve, also the name of the second field of TPacketReserveSet; each table
        // binds it to its own class.
        internal__static_BTSPLUS_TProtoReserveOne__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoReserveOne, global::BTSPLUS.TProtoReserveOne.Builder>(internal__static_BTSPLUS_TProtoReserveOne__Descriptor,
                new string[] { "StepReserve",  });
        // TRespReserveGet, index 47.
        internal__static_BTSPLUS_TRespReserveGet__Descriptor = Descriptor.MessageTypes[47];
        // ChNo first, then OneReserve.
        internal__static_BTSPLUS_TRespReserveGet__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TRespReserveGet, global::BTSPLUS.TRespReserveGet.Builder>(internal__static_BTSPLUS_TRespReserveGet__Descriptor,
                new string[] { "ChNo", "OneReserve",  });
        // Index 48 binds NewDevID.
        internal__static_BTSPLUS_TPacketSetDevID__Descriptor = Descriptor.MessageTypes[48];
        internal__static_BTSPLUS_TPacketSetDevID__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TPacketSetDevID, global::BTSPLUS.TPacketSetDevID.Builder>(internal__static_BTSPLUS_TPacketSetDevID__Descriptor,
                new string[] { "NewDevID",  });
        // Indices 49 to 51 (TRespSetDevID, TPacketRestart, TRespRestart) all get empty lists.
        internal__static_BTSPLUS_TRespSetDevID__Descriptor = Descriptor.MessageTypes[49];
        internal__static_BTSPLUS_TRespSetDevID__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TRespSetDevID, global::BTSPLUS.TRespSetDevID.Builder>(internal__static_BTSPLUS_TRespSetDevID__Descriptor,
                new string[] {  });
        // TPacketRestart, index 50, declares no fields.
        internal__static_BTSPLUS_TPacketRestart__Descriptor = Descriptor.MessageTypes[50];
        internal__static_BTSPLUS_TPacketRestart__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TPacketRestart, global::BTSPLUS.TPacketRestart.Builder>(internal__static_BTSPLUS_TPacketRestart__Descriptor,
                new string[] {  });
        // TRespRestart, index 51, declares no fields.
        internal__static_BTSPLUS_TRespRestart__Descriptor = Descriptor.MessageTypes[51];
        internal__static_BTSPLUS_TRespRestart__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TRespRestart, global::BTSPLUS.TRespRestart.Builder>(internal__static_BTSPLUS_TRespRestart__Descriptor,
                new string[] {  });
        // TProtoLightenOne (52) and TProtoVWResetOne (55) share the names ChNo and State.
        internal__static_BTSPLUS_TProtoLightenOne__Descriptor = Descriptor.MessageTypes[52];
        // Each table resolves ChNo and State against its own class.
        internal__static_BTSPLUS_TProtoLightenOne__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoLightenOne, global::BTSPLUS.TProtoLightenOne.Builder>(internal__static_BTSPLUS_TProtoLightenOne__Descriptor,
                new string[] { "ChNo", "State",  });
        // Index 53 binds Light.
        internal__static_BTSPLUS_TPacketLighten__Descriptor = Descriptor.MessageTypes[53];
        internal__static_BTSPLUS_TPacketLighten__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TPacketLighten, global::BTSPLUS.TPacketLighten.Builder>(internal__static_BTSPLUS_TPacketLighten__Descriptor,
                new string[] { "Light",  });
        // The reply at 54 has no fields.
        internal__static_BTSPLUS_TRespLighten__Descriptor = Descriptor.MessageTypes[54];
        internal__static_BTSPLUS_TRespLighten__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TRespLighten, global::BTSPLUS.TRespLighten.Builder>(internal__static_BTSPLUS_TRespLighten__Descriptor,
                new string[] {  });
        // Index 55.
        internal__static_BTSPLUS_TProtoVWResetOne__Descriptor = Descriptor.MessageTypes[55];
        // ChNo first, then State, in the same order as TProtoLightenOne.
        internal__static_BTSPLUS_TProtoVWResetOne__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoVWResetOne, global::BTSPLUS.TProtoVWResetOne.Builder>(internal__static_BTSPLUS_TProtoVWResetOne__Descriptor,
                new string[] { "ChNo", "State",  });
        // Index 56 binds VWSet.
        internal__static_BTSPLUS_TPacketVoiceWarmReset__Descriptor = Descriptor.MessageTypes[56];
        internal__static_BTSPLUS_TPacketVoiceWarmReset__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TPacketVoiceWarmReset, global::BTSPLUS.TPacketVoiceWarmReset.Builder>(internal__static_BTSPLUS_TPacketVoiceWarmReset__Descriptor,
                new string[] { "VWSet",  });
        // The reply at 57 has no fields.
        internal__static_BTSPLUS_TRespVoiceWarmReset__Descriptor = Descriptor.MessageTypes[57];
        internal__static_BTSPLUS_TRespVoiceWarmReset__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TRespVoiceWarmReset, global::BTSPLUS.TRespVoiceWarmReset.Builder>(internal__static_BTSPLUS_TRespVoiceWarmReset__Descriptor,
                new string[] {  });
        // Index 58 binds FileType, FileName and TftpPort.
        internal__static_BTSPLUS_TPacketTftpFile__Descriptor = Descriptor.MessageTypes[58];
        internal__static_BTSPLUS_TPacketTftpFile__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TPacketTftpFile, global::BTSPLUS.TPacketTftpFile.Builder>(internal__static_BTSPLUS_TPacketTftpFile__Descriptor,
                new string[] { "FileType", "FileName", "TftpPort",  });
        // Index 59.
        internal__static_BTSPLUS_TRespTftpFile__Descriptor = Descriptor.MessageTypes[59];
        // FileType is the only name here and the first field of its message.
        internal__static_BTSPLUS_TRespTftpFile__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TRespTftpFile, global::BTSPLUS.TRespTftpFile.Builder>(internal__static_BTSPLUS_TRespTftpFile__Descriptor,
                new string[] { "FileType",  });
        // Index 60.
        internal__static_BTSPLUS_TPacketXwjUpdateState__Descriptor = Descriptor.MessageTypes[60];
        // Three names, in order XwjCount, CurrXwjIndex, ProcessPercent.
        internal__static_BTSPLUS_TPacketXwjUpdateState__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TPacketXwjUpdateState, global::BTSPLUS.TPacketXwjUpdateState.Builder>(internal__static_BTSPLUS_TPacketXwjUpdateState__Descriptor,
                new string[] { "XwjCount", "CurrXwjIndex", "ProcessPercent",  });
        // Index 61 has four fields.
        internal__static_BTSPLUS_TPacketRtc__Descriptor = Descriptor.MessageTypes[61];
        // ProcessType, TimeStamp, RtcType and TimeZone, in declared field order.
        internal__static_BTSPLUS_TPacketRtc__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TPacketRtc, global::BTSPLUS.TPacketRtc.Builder>(internal__static_BTSPLUS_TPacketRtc__Descriptor,
                new string[] { "ProcessType", "TimeStamp", "RtcType", "TimeZone",  });
        // The reply at 62 has no fields.
        internal__static_BTSPLUS_TRespRtc__Descriptor = Descriptor.MessageTypes[62];
        internal__static_BTSPLUS_TRespRtc__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TRespRtc, global::BTSPLUS.TRespRtc.Builder>(internal__static_BTSPLUS_TRespRtc__Descriptor,
                new string[] {  });
        // Indices 63 and 64 each bind a single name, Buf.
        internal__static_BTSPLUS_TPacketCali__Descriptor = Descriptor.MessageTypes[63];
        internal__static_BTSPLUS_TPacketCali__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TPacketCali, global::BTSPLUS.TPacketCali.Builder>(internal__static_BTSPLUS_TPacketCali__Descriptor,
                new string[] { "Buf",  });
        // The calibration reply.
        internal__static_BTSPLUS_TRespCali__Descriptor = Descriptor.MessageTypes[64];
        // Buf here is bound to TRespCali's own property, separate from TPacketCali's.
        internal__static_BTSPLUS_TRespCali__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TRespCali, global::BTSPLUS.TRespCali.Builder>(internal__static_BTSPLUS_TRespCali__Descriptor,
                new string[] { "Buf",  });
        // Indices 65 to 67 are the three messages whose names match TProtoOneDf's fields at index
        // 68.
        internal__static_BTSPLUS_TProtoMainData__Descriptor = Descriptor.MessageTypes[65];
        // Six names, Voltage through DchgEnergy.
        internal__static_BTSPLUS_TProtoMainData__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoMainData, global::BTSPLUS.TProtoMainData.Builder>(internal__static_BTSPLUS_TProtoMainData__Descriptor,
                new string[] { "Voltage", "Current", "ChgCap", "DchgCap", "ChgEnergy", "DchgEnergy",  });
        // Index 66 has eight fields.
        internal__static_BTSPLUS_TProtoRunInfo__Descriptor = Descriptor.MessageTypes[66];
        // StepType is the seventh name. A field typed by the StepType file resolves through that
        // dependency.
        internal__static_BTSPLUS_TProtoRunInfo__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoRunInfo, global::BTSPLUS.TProtoRunInfo.Builder>(internal__static_BTSPLUS_TProtoRunInfo__Descriptor,
                new string[] { "StepSwitchNum", "AllRunTime", "RealTime", "CycleNo", "RunStepCnt", "StepNo", "StepType", "StepRunTime",  });
        // Index 67.
        internal__static_BTSPLUS_TProtoTestInfo__Descriptor = Descriptor.MessageTypes[67];
        // DataSerial is the only name.
        internal__static_BTSPLUS_TProtoTestInfo__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoTestInfo, global::BTSPLUS.TProtoTestInfo.Builder>(internal__static_BTSPLUS_TProtoTestInfo__Descriptor,
                new string[] { "DataSerial",  });
        // Index 68.
        internal__static_BTSPLUS_TProtoOneDf__Descriptor = Descriptor.MessageTypes[68];
        // Binds MainData, RunInfo and TestInfo, in that order.
        internal__static_BTSPLUS_TProtoOneDf__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TProtoOneDf, global::BTSPLUS.TProtoOneDf.Builder>(internal__static_BTSPLUS_TProtoOneDf__Descriptor,
                new string[] { "MainData", "RunInfo", "TestInfo",  });
        // Index 69.
        internal__static_BTSPLUS_TPacketESFileInfo__Descriptor = Descriptor.MessageTypes[69];
        // Six names; DF is the fourth.
        internal__static_BTSPLUS_TPacketESFileInfo__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TPacketESFileInfo, global::BTSPLUS.TPacketESFileInfo.Builder>(internal__static_BTSPLUS_TPacketESFileInfo__Descriptor,
                new string[] { "StartGuid", "ESFile", "Crc32", "DF", "ChNo", "TestID",  });
        // Index 70 is the last message read, so MessageTypes needs at least 71 entries; with
        // fewer, this lookup throws inside the static constructor.
        internal__static_BTSPLUS_TRespESFileInfo__Descriptor = Descriptor.MessageTypes[70];
        // The final reply has no fields.
        internal__static_BTSPLUS_TRespESFileInfo__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::BTSPLUS.TRespESFileInfo, global::BTSPLUS.TRespESFileInfo.Builder>(internal__static_BTSPLUS_TRespESFileInfo__Descriptor,
                new string[] {  });
        // The returned registry collects this file's extensions and those of every import. The
        // library re-reads the descriptor data with it.
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        // Imported files add their extensions in the same order as the dependency array below.
        global::BTSPLUS.Proto.DevInfo.RegisterAllExtensions(registry);
        global::BTSPLUS.Proto.DevInfo83.RegisterAllExtensions(registry);
        global::BTSPLUS.AuxChlMap.RegisterAllExtensions(registry);
        global::BTSPLUS.ParallelMap.RegisterAllExtensions(registry);
        global::BTSPLUS.StepType.RegisterAllExtensions(registry);
        return registry;
      };
      // The library parses the bytes, links the result to the dependency descriptors and then
      // calls the assigner. The dependencies must follow the order in which the serialized
      // descriptor lists its imports. Reading each Descriptor property runs that file's static
      // constructor first, so imported message and enum types already exist when this file's
      // fields are resolved.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          global::BTSPLUS.Proto.DevInfo.Descriptor, 
          global::BTSPLUS.Proto.DevInfo83.Descriptor, 
          global::BTSPLUS.AuxChlMap.Descriptor, 
          global::BTSPLUS.ParallelMap.Descriptor, 
          global::BTSPLUS.StepType.Descriptor, 
          }, assigner);
    }
    #endregion

  }
  #endregion

}

#endregion Designer generated code
