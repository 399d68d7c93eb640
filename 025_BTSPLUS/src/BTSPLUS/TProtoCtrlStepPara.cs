/*
 * Holds one immutable record of 29 fields: unsigned and float scalars, a string, three nested
 * messages, and three repeated message lists. It converts the record to and from the protocol
 * buffer wire format. Reading goes through the message, while every change goes through the nested
 * Builder, which shares the default or a given message until its first write and then works on a
 * private copy. Parsing runs the Builder's stream MergeFrom, which dispatches on wire tags and
 * merges repeated nested messages instead of replacing them. WriteTo and CalcSerializedSize visit
 * fields in field-number order, emit only set scalars, set nested messages and non-empty lists,
 * and append unknown fields last.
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
  /// Message TProtoCtrlStepPara of StepInfo.proto (BTSPLUS.StepInfo), fields and numbers as its embedded descriptor gives them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoCtrlStepPara : pb::GeneratedMessage<TProtoCtrlStepPara, TProtoCtrlStepPara.Builder>, ProtoInterface {
    /// <summary>
    /// Shared empty, read-only instance whose lists were frozen by MakeReadOnly. Builders start
    /// from it, and MergeFrom compares against it to skip a merge that would add nothing.
    /// </summary>
    private static readonly TProtoCtrlStepPara defaultInstance;

    /// <summary>
    /// Names are sorted ordinally so the name-based lookup can binary-search them. WriteTo reaches
    /// into this table by position: index 2 is CtrlType and index 19 is SyncTime. Inserting a name
    /// therefore shifts every later index used there.
    /// </summary>
    private static readonly string[] _tProtoCtrlStepParaFieldNames;

    /// <summary>
    /// The tag at position i belongs to the name at position i, and each tag is the field number
    /// &lt;&lt; 3 | the wire type. CtrlType is 1 &lt;&lt; 3 | 0 = 8 (varint). VaccuumVar is 3
    /// &lt;&lt; 3 | 5 = 29 (fixed 32-bit float). Environment is 21 &lt;&lt; 3 | 2 = 170
    /// (length-delimited message).
    /// </summary>
    private static readonly uint[] _tProtoCtrlStepParaFieldTags;

    static TProtoCtrlStepPara() {
      defaultInstance = new TProtoCtrlStepPara().MakeReadOnly();
      _tProtoCtrlStepParaFieldNames = new string[] { "BmsData", "CanDbcCount", "CtrlType", "Environment", "ExtDevCtrlBlock", "ExtDevCtrlData", "Flow", "HumidityVar", "LeakVar", "ModeOpenClose", "OcvMaxTestCount", "OcvMode", "PolarStatus", "PressVar", "PressureSensorCtrl", "Rs485BinData", "Rs485DbcCount", "SmbusBin", "SmbusPath", "SyncTime", "TempVar", "Thickness", "VaccuumVar", "VacuumMethod", "VacuumN2TriggerValue", "VacuumType", "ValveCloseTime", "ValveOpenTime", "Voc",  };
      _tProtoCtrlStepParaFieldTags = new uint[] { 178, 200, 8, 170, 234, 226, 125, 109, 69, 88, 144, 136, 96, 77, 152, 186, 208, 194, 218, 16, 85, 112, 29, 32, 160, 40, 56, 48, 133,  };
      // Touching StepInfo.Descriptor runs that type's static setup, so the descriptor and accessor
      // table below are ready on first use. The comparison result is not used.
      object.ReferenceEquals(global::BTSPLUS.StepInfo.Descriptor, null);
    }

    private TProtoCtrlStepPara() { }

    public static TProtoCtrlStepPara DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoCtrlStepPara DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoCtrlStepPara ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.StepInfo.internal__static_BTSPLUS_TProtoCtrlStepPara__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoCtrlStepPara, TProtoCtrlStepPara.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.StepInfo.internal__static_BTSPLUS_TProtoCtrlStepPara__FieldAccessorTable; }
    }

    public const int CtrlTypeFieldNumber = 1;

    /// <summary>
    /// Every scalar field pairs a presence flag with a value. The flag, not the value, decides
    /// whether the field is written, so a 0 set on purpose is still sent.
    /// </summary>
    private bool hasCtrlType;

    private uint ctrlType_ = 0;

    public bool HasCtrlType {
      get { return hasCtrlType; }
    }

    [global::System.CLSCompliant(false)]
    public uint CtrlType {
      get { return ctrlType_; }
    }

    public const int SyncTimeFieldNumber = 2;

    private bool hasSyncTime;

    private uint syncTime_ = 0;

    public bool HasSyncTime {
      get { return hasSyncTime; }
    }

    [global::System.CLSCompliant(false)]
    public uint SyncTime {
      get { return syncTime_; }
    }

    public const int VaccuumVarFieldNumber = 3;

    private bool hasVaccuumVar;

    /// <summary>
    /// Float fields default to 0F and travel as fixed four-byte values rather than varints, so
    /// their size does not depend on the value.
    /// </summary>
    private float vaccuumVar_ = 0F;

    public bool HasVaccuumVar {
      get { return hasVaccuumVar; }
    }

    public float VaccuumVar {
      get { return vaccuumVar_; }
    }

    public const int VacuumMethodFieldNumber = 4;

    private bool hasVacuumMethod;

    private uint vacuumMethod_ = 0;

    public bool HasVacuumMethod {
      get { return hasVacuumMethod; }
    }

    [global::System.CLSCompliant(false)]
    public uint VacuumMethod {
      get { return vacuumMethod_; }
    }

    public const int VacuumTypeFieldNumber = 5;

    private bool hasVacuumType;

    private uint vacuumType_ = 0;

    public bool HasVacuumType {
      get { return hasVacuumType; }
    }

    [global::System.CLSCompliant(false)]
    public uint VacuumType {
      get { return vacuumType_; }
    }

    public const int ValveOpenTimeFieldNumber = 6;

    private bool hasValveOpenTime;

    private uint valveOpenTime_ = 0;

    public bool HasValveOpenTime {
      get { return hasValveOpenTime; }
    }

    [global::System.CLSCompliant(false)]
    public uint ValveOpenTime {
      get { return valveOpenTime_; }
    }

    public const int ValveCloseTimeFieldNumber = 7;

    private bool hasValveCloseTime;

    private uint valveCloseTime_ = 0;

    public bool HasValveCloseTime {
      get { return hasValveCloseTime; }
    }

    [global::System.CLSCompliant(false)]
    public uint ValveCloseTime {
      get { return valveCloseTime_; }
    }

    public const int LeakVarFieldNumber = 8;

    private bool hasLeakVar;

    private float leakVar_ = 0F;

    public bool HasLeakVar {
      get { return hasLeakVar; }
    }

    public float LeakVar {
      get { return leakVar_; }
    }

    public const int PressVarFieldNumber = 9;

    private bool hasPressVar;

    private float pressVar_ = 0F;

    public bool HasPressVar {
      get { return hasPressVar; }
    }

    public float PressVar {
      get { return pressVar_; }
    }

    public const int TempVarFieldNumber = 10;

    private bool hasTempVar;

    private float tempVar_ = 0F;

    public bool HasTempVar {
      get { return hasTempVar; }
    }

    public float TempVar {
      get { return tempVar_; }
    }

    public const int ModeOpenCloseFieldNumber = 11;

    private bool hasModeOpenClose;

    private uint modeOpenClose_ = 0;

    public bool HasModeOpenClose {
      get { return hasModeOpenClose; }
    }

    [global::System.CLSCompliant(false)]
    public uint ModeOpenClose {
      get { return modeOpenClose_; }
    }

    public const int PolarStatusFieldNumber = 12;

    private bool hasPolarStatus;

    private uint polarStatus_ = 0;

    public bool HasPolarStatus {
      get { return hasPolarStatus; }
    }

    [global::System.CLSCompliant(false)]
    public uint PolarStatus {
      get { return polarStatus_; }
    }

    public const int HumidityVarFieldNumber = 13;

    private bool hasHumidityVar;

    private float humidityVar_ = 0F;

    public bool HasHumidityVar {
      get { return hasHumidityVar; }
    }

    public float HumidityVar {
      get { return humidityVar_; }
    }

    public const int ThicknessFieldNumber = 14;

    private bool hasThickness;

    private uint thickness_ = 0;

    public bool HasThickness {
      get { return hasThickness; }
    }

    [global::System.CLSCompliant(false)]
    public uint Thickness {
      get { return thickness_; }
    }

    public const int FlowFieldNumber = 15;

    private bool hasFlow;

    private float flow_ = 0F;

    public bool HasFlow {
      get { return hasFlow; }
    }

    public float Flow {
      get { return flow_; }
    }

    public const int VocFieldNumber = 16;

    private bool hasVoc;

    private float voc_ = 0F;

    public bool HasVoc {
      get { return hasVoc; }
    }

    public float Voc {
      get { return voc_; }
    }

    public const int OcvModeFieldNumber = 17;

    private bool hasOcvMode;

    private uint ocvMode_ = 0;

    public bool HasOcvMode {
      get { return hasOcvMode; }
    }

    [global::System.CLSCompliant(false)]
    public uint OcvMode {
      get { return ocvMode_; }
    }

    public const int OcvMaxTestCountFieldNumber = 18;

    private bool hasOcvMaxTestCount;

    private uint ocvMaxTestCount_ = 0;

    public bool HasOcvMaxTestCount {
      get { return hasOcvMaxTestCount; }
    }

    [global::System.CLSCompliant(false)]
    public uint OcvMaxTestCount {
      get { return ocvMaxTestCount_; }
    }

    public const int PressureSensorCtrlFieldNumber = 19;

    private bool hasPressureSensorCtrl;

    private uint pressureSensorCtrl_ = 0;

    public bool HasPressureSensorCtrl {
      get { return hasPressureSensorCtrl; }
    }

    [global::System.CLSCompliant(false)]
    public uint PressureSensorCtrl {
      get { return pressureSensorCtrl_; }
    }

    public const int VacuumN2TriggerValueFieldNumber = 20;

    private bool hasVacuumN2TriggerValue;

    private uint vacuumN2TriggerValue_ = 0;

    public bool HasVacuumN2TriggerValue {
      get { return hasVacuumN2TriggerValue; }
    }

    [global::System.CLSCompliant(false)]
    public uint VacuumN2TriggerValue {
      get { return vacuumN2TriggerValue_; }
    }

    public const int EnvironmentFieldNumber = 21;

    private bool hasEnvironment;

    /// <summary>
    /// Stays null until it is set or parsed. The Environment getter substitutes the default
    /// instance, so readers never receive null.
    /// </summary>
    private global::BTSPLUS.TProtoEnvironment environment_;

    public bool HasEnvironment {
      get { return hasEnvironment; }
    }

    public global::BTSPLUS.TProtoEnvironment Environment {
      get { return environment_ ?? global::BTSPLUS.TProtoEnvironment.DefaultInstance; }
    }

    public const int BmsDataFieldNumber = 22;

    /// <summary>
    /// Repeated field backed by a list that MakeReadOnly freezes once the message is built. The
    /// message exposes it only through a read-only wrapper, a count, and an indexer.
    /// </summary>
    private pbc::PopsicleList<global::BTSPLUS.DBCItem> bmsData_ = new pbc::PopsicleList<global::BTSPLUS.DBCItem>();

    public scg::IList<global::BTSPLUS.DBCItem> BmsDataList {
      get { return pbc::Lists.AsReadOnly(bmsData_); }
    }

    public int BmsDataCount {
      get { return bmsData_.Count; }
    }

    public global::BTSPLUS.DBCItem GetBmsData(int index) {
      return bmsData_[index];
    }

    public const int Rs485BinDataFieldNumber = 23;

    private pbc::PopsicleList<global::BTSPLUS.DBCItem> rs485BinData_ = new pbc::PopsicleList<global::BTSPLUS.DBCItem>();

    public scg::IList<global::BTSPLUS.DBCItem> Rs485BinDataList {
      get { return pbc::Lists.AsReadOnly(rs485BinData_); }
    }

    public int Rs485BinDataCount {
      get { return rs485BinData_.Count; }
    }

    public global::BTSPLUS.DBCItem GetRs485BinData(int index) {
      return rs485BinData_[index];
    }

    public const int SmbusBinFieldNumber = 24;

    private pbc::PopsicleList<global::BTSPLUS.SmbusItem> smbusBin_ = new pbc::PopsicleList<global::BTSPLUS.SmbusItem>();

    public scg::IList<global::BTSPLUS.SmbusItem> SmbusBinList {
      get { return pbc::Lists.AsReadOnly(smbusBin_); }
    }

    public int SmbusBinCount {
      get { return smbusBin_.Count; }
    }

    public global::BTSPLUS.SmbusItem GetSmbusBin(int index) {
      return smbusBin_[index];
    }

    public const int CanDbcCountFieldNumber = 25;

    private bool hasCanDbcCount;

    private uint canDbcCount_ = 0;

    public bool HasCanDbcCount {
      get { return hasCanDbcCount; }
    }

    [global::System.CLSCompliant(false)]
    public uint CanDbcCount {
      get { return canDbcCount_; }
    }

    public const int Rs485DbcCountFieldNumber = 26;

    private bool hasRs485DbcCount;

    private uint rs485DbcCount_ = 0;

    public bool HasRs485DbcCount {
      get { return hasRs485DbcCount; }
    }

    [global::System.CLSCompliant(false)]
    public uint Rs485DbcCount {
      get { return rs485DbcCount_; }
    }

    public const int SmbusPathFieldNumber = 27;

    private bool hasSmbusPath;

    /// <summary>
    /// Starts as an empty string, so SmbusPath reads as "" when HasSmbusPath is false.
    /// </summary>
    private string smbusPath_ = "";

    public bool HasSmbusPath {
      get { return hasSmbusPath; }
    }

    public string SmbusPath {
      get { return smbusPath_; }
    }

    public const int ExtDevCtrlDataFieldNumber = 28;

    private bool hasExtDevCtrlData;

    private global::BTSPLUS.TProtoExtDevCtrlData extDevCtrlData_;

    public bool HasExtDevCtrlData {
      get { return hasExtDevCtrlData; }
    }

    public global::BTSPLUS.TProtoExtDevCtrlData ExtDevCtrlData {
      // Same null-to-default substitution as Environment, so the getter always returns an
      // instance.
      get { return extDevCtrlData_ ?? global::BTSPLUS.TProtoExtDevCtrlData.DefaultInstance; }
    }

    public const int ExtDevCtrlBlockFieldNumber = 29;

    private bool hasExtDevCtrlBlock;

    private global::BTSPLUS.TProtoExtDevCtrlBlock extDevCtrlBlock_;

    public bool HasExtDevCtrlBlock {
      get { return hasExtDevCtrlBlock; }
    }

    public global::BTSPLUS.TProtoExtDevCtrlBlock ExtDevCtrlBlock {
      get { return extDevCtrlBlock_ ?? global::BTSPLUS.TProtoExtDevCtrlBlock.DefaultInstance; }
    }

    /// <summary>
    /// Always true, so the build and parse paths never reject a message over a missing field.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Writes the set fields in field-number order. Each call therefore picks its name from the
    /// sorted table by position: field 3, VaccuumVar, uses field_names[22], and field 29,
    /// ExtDevCtrlBlock, uses field_names[4].
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills the size cache before writing, so a later SerializedSize read on this instance does
      // no further work.
      CalcSerializedSize();
      string[] field_names = _tProtoCtrlStepParaFieldNames;
      if (hasCtrlType) {
        output.WriteUInt32(1, field_names[2], CtrlType);
      }
      if (hasSyncTime) {
        output.WriteUInt32(2, field_names[19], SyncTime);
      }
      if (hasVaccuumVar) {
        output.WriteFloat(3, field_names[22], VaccuumVar);
      }
      if (hasVacuumMethod) {
        output.WriteUInt32(4, field_names[23], VacuumMethod);
      }
      if (hasVacuumType) {
        output.WriteUInt32(5, field_names[25], VacuumType);
      }
      if (hasValveOpenTime) {
        output.WriteUInt32(6, field_names[27], ValveOpenTime);
      }
      if (hasValveCloseTime) {
        output.WriteUInt32(7, field_names[26], ValveCloseTime);
      }
      if (hasLeakVar) {
        output.WriteFloat(8, field_names[8], LeakVar);
      }
      if (hasPressVar) {
        output.WriteFloat(9, field_names[13], PressVar);
      }
      if (hasTempVar) {
        output.WriteFloat(10, field_names[20], TempVar);
      }
      if (hasModeOpenClose) {
        output.WriteUInt32(11, field_names[9], ModeOpenClose);
      }
      if (hasPolarStatus) {
        output.WriteUInt32(12, field_names[12], PolarStatus);
      }
      if (hasHumidityVar) {
        output.WriteFloat(13, field_names[7], HumidityVar);
      }
      if (hasThickness) {
        output.WriteUInt32(14, field_names[21], Thickness);
      }
      if (hasFlow) {
        output.WriteFloat(15, field_names[6], Flow);
      }
      if (hasVoc) {
        output.WriteFloat(16, field_names[28], Voc);
      }
      if (hasOcvMode) {
        output.WriteUInt32(17, field_names[11], OcvMode);
      }
      if (hasOcvMaxTestCount) {
        output.WriteUInt32(18, field_names[10], OcvMaxTestCount);
      }
      if (hasPressureSensorCtrl) {
        output.WriteUInt32(19, field_names[14], PressureSensorCtrl);
      }
      if (hasVacuumN2TriggerValue) {
        output.WriteUInt32(20, field_names[24], VacuumN2TriggerValue);
      }
      if (hasEnvironment) {
        // A nested message is written only when its flag is set. An Environment that was cleared
        // therefore sends nothing, even though the getter still returns the default.
        output.WriteMessage(21, field_names[3], Environment);
      }
      // A list field is written only when it holds items, and WriteMessageArray emits one tagged,
      // length-prefixed entry per item.
      if (bmsData_.Count > 0) {
        output.WriteMessageArray(22, field_names[0], bmsData_);
      }
      if (rs485BinData_.Count > 0) {
        output.WriteMessageArray(23, field_names[15], rs485BinData_);
      }
      if (smbusBin_.Count > 0) {
        output.WriteMessageArray(24, field_names[17], smbusBin_);
      }
      if (hasCanDbcCount) {
        output.WriteUInt32(25, field_names[1], CanDbcCount);
      }
      if (hasRs485DbcCount) {
        output.WriteUInt32(26, field_names[16], Rs485DbcCount);
      }
      if (hasSmbusPath) {
        output.WriteString(27, field_names[18], SmbusPath);
      }
      if (hasExtDevCtrlData) {
        output.WriteMessage(28, field_names[5], ExtDevCtrlData);
      }
      if (hasExtDevCtrlBlock) {
        output.WriteMessage(29, field_names[4], ExtDevCtrlBlock);
      }
      // Unknown fields kept from parsing are written last, after every known field.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 marks a size not yet computed. It is set once per instance, which matches a message that
    /// no longer changes after it is built.
    /// </summary>
    private int memoizedSerializedSize = -1;

    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        return CalcSerializedSize();
      }
    }

    /// <summary>
    /// Sums the tag and payload sizes of everything WriteTo would write, then caches the total.
    /// Tags below 128 take one byte and larger ones take two. TempVar (field 10, tag 85) costs 1 +
    /// 4 = 5 bytes, Voc (field 16, tag 133) costs 2 + 4 = 6, and CtrlType = 1 costs 1 + 1 = 2.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasCtrlType) {
        size += pb::CodedOutputStream.ComputeUInt32Size(1, CtrlType);
      }
      if (hasSyncTime) {
        size += pb::CodedOutputStream.ComputeUInt32Size(2, SyncTime);
      }
      if (hasVaccuumVar) {
        size += pb::CodedOutputStream.ComputeFloatSize(3, VaccuumVar);
      }
      if (hasVacuumMethod) {
        size += pb::CodedOutputStream.ComputeUInt32Size(4, VacuumMethod);
      }
      if (hasVacuumType) {
        size += pb::CodedOutputStream.ComputeUInt32Size(5, VacuumType);
      }
      if (hasValveOpenTime) {
        size += pb::CodedOutputStream.ComputeUInt32Size(6, ValveOpenTime);
      }
      if (hasValveCloseTime) {
        size += pb::CodedOutputStream.ComputeUInt32Size(7, ValveCloseTime);
      }
      if (hasLeakVar) {
        size += pb::CodedOutputStream.ComputeFloatSize(8, LeakVar);
      }
      if (hasPressVar) {
        size += pb::CodedOutputStream.ComputeFloatSize(9, PressVar);
      }
      if (hasTempVar) {
        size += pb::CodedOutputStream.ComputeFloatSize(10, TempVar);
      }
      if (hasModeOpenClose) {
        size += pb::CodedOutputStream.ComputeUInt32Size(11, ModeOpenClose);
      }
      if (hasPolarStatus) {
        size += pb::CodedOutputStream.ComputeUInt32Size(12, PolarStatus);
      }
      if (hasHumidityVar) {
        size += pb::CodedOutputStream.ComputeFloatSize(13, HumidityVar);
      }
      if (hasThickness) {
        size += pb::CodedOutputStream.ComputeUInt32Size(14, Thickness);
      }
      if (hasFlow) {
        size += pb::CodedOutputStream.ComputeFloatSize(15, Flow);
      }
      if (hasVoc) {
        size += pb::CodedOutputStream.ComputeFloatSize(16, Voc);
      }
      if (hasOcvMode) {
        size += pb::CodedOutputStream.ComputeUInt32Size(17, OcvMode);
      }
      if (hasOcvMaxTestCount) {
        size += pb::CodedOutputStream.ComputeUInt32Size(18, OcvMaxTestCount);
      }
      if (hasPressureSensorCtrl) {
        size += pb::CodedOutputStream.ComputeUInt32Size(19, PressureSensorCtrl);
      }
      if (hasVacuumN2TriggerValue) {
        size += pb::CodedOutputStream.ComputeUInt32Size(20, VacuumN2TriggerValue);
      }
      if (hasEnvironment) {
        // A nested message costs its tag, a length prefix, and its own SerializedSize.
        size += pb::CodedOutputStream.ComputeMessageSize(21, Environment);
      }
      // Each list item adds its own tag, length prefix and body. An empty list adds nothing,
      // matching the count checks in WriteTo.
      foreach (global::BTSPLUS.DBCItem element in BmsDataList) {
        size += pb::CodedOutputStream.ComputeMessageSize(22, element);
      }
      foreach (global::BTSPLUS.DBCItem element in Rs485BinDataList) {
        size += pb::CodedOutputStream.ComputeMessageSize(23, element);
      }
      foreach (global::BTSPLUS.SmbusItem element in SmbusBinList) {
        size += pb::CodedOutputStream.ComputeMessageSize(24, element);
      }
      if (hasCanDbcCount) {
        size += pb::CodedOutputStream.ComputeUInt32Size(25, CanDbcCount);
      }
      if (hasRs485DbcCount) {
        size += pb::CodedOutputStream.ComputeUInt32Size(26, Rs485DbcCount);
      }
      if (hasSmbusPath) {
        size += pb::CodedOutputStream.ComputeStringSize(27, SmbusPath);
      }
      if (hasExtDevCtrlData) {
        size += pb::CodedOutputStream.ComputeMessageSize(28, ExtDevCtrlData);
      }
      if (hasExtDevCtrlBlock) {
        size += pb::CodedOutputStream.ComputeMessageSize(29, ExtDevCtrlBlock);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// Every ParseFrom overload uses a fresh Builder, merges the whole input, and returns
    /// BuildParsed's message. The registry variants pass the ExtensionRegistry on to unknown-field
    /// handling.
    /// </summary>
    public static TProtoCtrlStepPara ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoCtrlStepPara ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoCtrlStepPara ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoCtrlStepPara ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoCtrlStepPara ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoCtrlStepPara ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TProtoCtrlStepPara ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoCtrlStepPara ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// The delimited variants first read a length prefix, so consecutive messages can be read from
    /// one stream.
    /// </summary>
    public static TProtoCtrlStepPara ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static TProtoCtrlStepPara ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Freezes the three lists, so the built message's items can no longer be added, removed or
    /// replaced, even through a Builder that shared the lists before.
    /// </summary>
    private TProtoCtrlStepPara MakeReadOnly() {
      bmsData_.MakeReadOnly();
      rs485BinData_.MakeReadOnly();
      smbusBin_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(TProtoCtrlStepPara prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoCtrlStepPara, TProtoCtrlStepPara.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      /// <summary>
      /// Starts on the shared default and marks it read-only, so nothing is allocated until the
      /// first change.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// Wraps an existing message without copying. The read-only flag makes the first change copy
      /// it, so cloneFrom is never modified.
      /// </summary>
      internal Builder(TProtoCtrlStepPara cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result may be visible outside this Builder: the default, a wrapped prototype,
      /// or a message already returned by BuildPartial.
      /// </summary>
      private bool resultIsReadOnly;

      private TProtoCtrlStepPara result;

      /// <summary>
      /// Copy-on-write step. When result is shared, it is replaced by a new private instance
      /// carrying the same set fields and list items, and the instance that may be changed is
      /// returned.
      /// </summary>
      private TProtoCtrlStepPara PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoCtrlStepPara original = result;
          result = new TProtoCtrlStepPara();
          // The flag has to flip before MergeFrom, which itself calls PrepareBuilder. Otherwise
          // that inner call would copy again and recurse without end.
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TProtoCtrlStepPara MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Drops all content by pointing back at the shared default. The next change allocates a
      /// fresh private copy.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared by both builders because each copies before writing. A
      /// private result is merged into a new Builder so the two evolve separately.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.TProtoCtrlStepPara.Descriptor; }
      }

      public override TProtoCtrlStepPara DefaultInstanceForType {
        get { return TProtoCtrlStepPara.DefaultInstance; }
      }

      /// <summary>
      /// Marks result read-only and freezes its lists through MakeReadOnly. Later changes on this
      /// Builder then copy first, and the returned message stays fixed.
      /// </summary>
      public override TProtoCtrlStepPara BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoCtrlStepPara) {
          return MergeFrom((TProtoCtrlStepPara) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Scalars and the string that are set on other overwrite values here, and unset ones leave
      /// them alone. Nested messages and lists are combined rather than replaced, and unknown
      /// fields are merged.
      /// </summary>
      public override Builder MergeFrom(TProtoCtrlStepPara other) {
        if (other == TProtoCtrlStepPara.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasCtrlType) {
          CtrlType = other.CtrlType;
        }
        if (other.HasSyncTime) {
          SyncTime = other.SyncTime;
        }
        if (other.HasVaccuumVar) {
          VaccuumVar = other.VaccuumVar;
        }
        if (other.HasVacuumMethod) {
          VacuumMethod = other.VacuumMethod;
        }
        if (other.HasVacuumType) {
          VacuumType = other.VacuumType;
        }
        if (other.HasValveOpenTime) {
          ValveOpenTime = other.ValveOpenTime;
        }
        if (other.HasValveCloseTime) {
          ValveCloseTime = other.ValveCloseTime;
        }
        if (other.HasLeakVar) {
          LeakVar = other.LeakVar;
        }
        if (other.HasPressVar) {
          PressVar = other.PressVar;
        }
        if (other.HasTempVar) {
          TempVar = other.TempVar;
        }
        if (other.HasModeOpenClose) {
          ModeOpenClose = other.ModeOpenClose;
        }
        if (other.HasPolarStatus) {
          PolarStatus = other.PolarStatus;
        }
        if (other.HasHumidityVar) {
          HumidityVar = other.HumidityVar;
        }
        if (other.HasThickness) {
          Thickness = other.Thickness;
        }
        if (other.HasFlow) {
          Flow = other.Flow;
        }
        if (other.HasVoc) {
          Voc = other.Voc;
        }
        if (other.HasOcvMode) {
          OcvMode = other.OcvMode;
        }
        if (other.HasOcvMaxTestCount) {
          OcvMaxTestCount = other.OcvMaxTestCount;
        }
        if (other.HasPressureSensorCtrl) {
          PressureSensorCtrl = other.PressureSensorCtrl;
        }
        if (other.HasVacuumN2TriggerValue) {
          VacuumN2TriggerValue = other.VacuumN2TriggerValue;
        }
        if (other.HasEnvironment) {
          // Merges field by field through MergeEnvironment, so fields of the current Environment
          // that other does not set are kept.
          MergeEnvironment(other.Environment);
        }
        // Lists are appended, not replaced. A builder holding 2 BmsData items that merges a
        // message with 3 ends up with 5, in that order.
        if (other.bmsData_.Count != 0) {
          result.bmsData_.Add(other.bmsData_);
        }
        if (other.rs485BinData_.Count != 0) {
          result.rs485BinData_.Add(other.rs485BinData_);
        }
        if (other.smbusBin_.Count != 0) {
          result.smbusBin_.Add(other.smbusBin_);
        }
        if (other.HasCanDbcCount) {
          CanDbcCount = other.CanDbcCount;
        }
        if (other.HasRs485DbcCount) {
          Rs485DbcCount = other.Rs485DbcCount;
        }
        if (other.HasSmbusPath) {
          SmbusPath = other.SmbusPath;
        }
        if (other.HasExtDevCtrlData) {
          MergeExtDevCtrlData(other.ExtDevCtrlData);
        }
        if (other.HasExtDevCtrlBlock) {
          MergeExtDevCtrlBlock(other.ExtDevCtrlBlock);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the stream reports none left, writing each known field straight into
      /// result, which PrepareBuilder has made private. The unknown-field builder is created only
      /// when the first unknown field shows up.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag that carries a name is resolved through the sorted tables. For example,
          // "Voc" is found at position 28 and becomes tag 133. Unlisted names are stored as
          // unknown fields.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoCtrlStepParaFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoCtrlStepParaFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // Tag 0 without a name is not a valid field tag, so parsing aborts with an exception.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag closes an enclosing group. Parsing of this message returns here,
              // after saving any collected unknown fields.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // Any unmatched tag is kept as an unknown field. That includes a known number
              // arriving with another wire type, such as field 1 sent as tag 10.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              // ReadUInt32 stores the value and returns whether it read one, and that becomes the
              // presence flag. A field that repeats in the input keeps its last value.
              result.hasCtrlType = input.ReadUInt32(ref result.ctrlType_);
              break;
            }
            case 16: {
              result.hasSyncTime = input.ReadUInt32(ref result.syncTime_);
              break;
            }
            case 29: {
              // Tags 29, 69, 77, 85, 109, 125 and 133 all carry wire type 5, so ReadFloat consumes
              // a fixed four-byte value for each.
              result.hasVaccuumVar = input.ReadFloat(ref result.vaccuumVar_);
              break;
            }
            case 32: {
              result.hasVacuumMethod = input.ReadUInt32(ref result.vacuumMethod_);
              break;
            }
            case 40: {
              result.hasVacuumType = input.ReadUInt32(ref result.vacuumType_);
              break;
            }
            case 48: {
              result.hasValveOpenTime = input.ReadUInt32(ref result.valveOpenTime_);
              break;
            }
            case 56: {
              result.hasValveCloseTime = input.ReadUInt32(ref result.valveCloseTime_);
              break;
            }
            case 69: {
              result.hasLeakVar = input.ReadFloat(ref result.leakVar_);
              break;
            }
            case 77: {
              result.hasPressVar = input.ReadFloat(ref result.pressVar_);
              break;
            }
            case 85: {
              result.hasTempVar = input.ReadFloat(ref result.tempVar_);
              break;
            }
            case 88: {
              result.hasModeOpenClose = input.ReadUInt32(ref result.modeOpenClose_);
              break;
            }
            case 96: {
              result.hasPolarStatus = input.ReadUInt32(ref result.polarStatus_);
              break;
            }
            case 109: {
              result.hasHumidityVar = input.ReadFloat(ref result.humidityVar_);
              break;
            }
            case 112: {
              result.hasThickness = input.ReadUInt32(ref result.thickness_);
              break;
            }
            case 125: {
              result.hasFlow = input.ReadFloat(ref result.flow_);
              break;
            }
            case 133: {
              result.hasVoc = input.ReadFloat(ref result.voc_);
              break;
            }
            case 136: {
              result.hasOcvMode = input.ReadUInt32(ref result.ocvMode_);
              break;
            }
            case 144: {
              result.hasOcvMaxTestCount = input.ReadUInt32(ref result.ocvMaxTestCount_);
              break;
            }
            case 152: {
              result.hasPressureSensorCtrl = input.ReadUInt32(ref result.pressureSensorCtrl_);
              break;
            }
            case 160: {
              result.hasVacuumN2TriggerValue = input.ReadUInt32(ref result.vacuumN2TriggerValue_);
              break;
            }
            case 170: {
              // When Environment appears more than once, the sub-builder starts from the value
              // already held. Each occurrence therefore merges into the earlier one instead of
              // replacing it.
              global::BTSPLUS.TProtoEnvironment.Builder subBuilder = global::BTSPLUS.TProtoEnvironment.CreateBuilder();
              if (result.hasEnvironment) {
                subBuilder.MergeFrom(Environment);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              // Goes through the Environment setter, which also sets hasEnvironment.
              Environment = subBuilder.BuildPartial();
              break;
            }
            case 178: {
              // ReadMessageArray appends parsed DBCItem entries to the existing list, so items
              // already present from an earlier merge are kept.
              input.ReadMessageArray(tag, field_name, result.bmsData_, global::BTSPLUS.DBCItem.DefaultInstance, extensionRegistry);
              break;
            }
            case 186: {
              input.ReadMessageArray(tag, field_name, result.rs485BinData_, global::BTSPLUS.DBCItem.DefaultInstance, extensionRegistry);
              break;
            }
            case 194: {
              input.ReadMessageArray(tag, field_name, result.smbusBin_, global::BTSPLUS.SmbusItem.DefaultInstance, extensionRegistry);
              break;
            }
            case 200: {
              result.hasCanDbcCount = input.ReadUInt32(ref result.canDbcCount_);
              break;
            }
            case 208: {
              result.hasRs485DbcCount = input.ReadUInt32(ref result.rs485DbcCount_);
              break;
            }
            case 218: {
              // Only the string is stored; presence comes from ReadString's return value, as with
              // the numeric fields.
              result.hasSmbusPath = input.ReadString(ref result.smbusPath_);
              break;
            }
            case 226: {
              // Same merge-on-repeat handling as Environment, applied to ExtDevCtrlData and,
              // below, to ExtDevCtrlBlock.
              global::BTSPLUS.TProtoExtDevCtrlData.Builder subBuilder = global::BTSPLUS.TProtoExtDevCtrlData.CreateBuilder();
              if (result.hasExtDevCtrlData) {
                subBuilder.MergeFrom(ExtDevCtrlData);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              ExtDevCtrlData = subBuilder.BuildPartial();
              break;
            }
            case 234: {
              global::BTSPLUS.TProtoExtDevCtrlBlock.Builder subBuilder = global::BTSPLUS.TProtoExtDevCtrlBlock.CreateBuilder();
              if (result.hasExtDevCtrlBlock) {
                subBuilder.MergeFrom(ExtDevCtrlBlock);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              ExtDevCtrlBlock = subBuilder.BuildPartial();
              break;
            }
          }
        }

        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasCtrlType {
        get { return result.hasCtrlType; }
      }

      [global::System.CLSCompliant(false)]
      public uint CtrlType {
        // The Builder's getters read result directly without calling PrepareBuilder, so reading
        // never triggers a copy.
        get { return result.CtrlType; }
        set { SetCtrlType(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetCtrlType(uint value) {
        // Every scalar setter makes result private first, then sets the flag and the value
        // together so they cannot disagree.
        PrepareBuilder();
        result.hasCtrlType = true;
        result.ctrlType_ = value;
        return this;
      }

      /// <summary>
      /// Clearing turns the flag off and restores the default 0, so the field is left out of the
      /// next write.
      /// </summary>
      public Builder ClearCtrlType() {
        PrepareBuilder();
        result.hasCtrlType = false;
        result.ctrlType_ = 0;
        return this;
      }

      public bool HasSyncTime {
        get { return result.hasSyncTime; }
      }

      [global::System.CLSCompliant(false)]
      public uint SyncTime {
        get { return result.SyncTime; }
        set { SetSyncTime(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetSyncTime(uint value) {
        PrepareBuilder();
        result.hasSyncTime = true;
        result.syncTime_ = value;
        return this;
      }

      public Builder ClearSyncTime() {
        PrepareBuilder();
        result.hasSyncTime = false;
        result.syncTime_ = 0;
        return this;
      }

      public bool HasVaccuumVar {
        get { return result.hasVaccuumVar; }
      }

      public float VaccuumVar {
        get { return result.VaccuumVar; }
        set { SetVaccuumVar(value); }
      }

      /// <summary>
      /// Float setters accept any value, and NaN and infinities are stored as given.
      /// </summary>
      public Builder SetVaccuumVar(float value) {
        PrepareBuilder();
        result.hasVaccuumVar = true;
        result.vaccuumVar_ = value;
        return this;
      }

      /// <summary>
      /// Restores 0F with the flag off, matching a message in which VaccuumVar was never set.
      /// </summary>
      public Builder ClearVaccuumVar() {
        PrepareBuilder();
        result.hasVaccuumVar = false;
        result.vaccuumVar_ = 0F;
        return this;
      }

      public bool HasVacuumMethod {
        get { return result.hasVacuumMethod; }
      }

      [global::System.CLSCompliant(false)]
      public uint VacuumMethod {
        get { return result.VacuumMethod; }
        set { SetVacuumMethod(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetVacuumMethod(uint value) {
        PrepareBuilder();
        result.hasVacuumMethod = true;
        result.vacuumMethod_ = value;
        return this;
      }

      public Builder ClearVacuumMethod() {
        PrepareBuilder();
        result.hasVacuumMethod = false;
        result.vacuumMethod_ = 0;
        return this;
      }

      public bool HasVacuumType {
        get { return result.hasVacuumType; }
      }

      [global::System.CLSCompliant(false)]
      public uint VacuumType {
        get { return result.VacuumType; }
        set { SetVacuumType(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetVacuumType(uint value) {
        PrepareBuilder();
        result.hasVacuumType = true;
        result.vacuumType_ = value;
        return this;
      }

      public Builder ClearVacuumType() {
        PrepareBuilder();
        result.hasVacuumType = false;
        result.vacuumType_ = 0;
        return this;
      }

      public bool HasValveOpenTime {
        get { return result.hasValveOpenTime; }
      }

      [global::System.CLSCompliant(false)]
      public uint ValveOpenTime {
        get { return result.ValveOpenTime; }
        set { SetValveOpenTime(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetValveOpenTime(uint value) {
        PrepareBuilder();
        result.hasValveOpenTime = true;
        result.valveOpenTime_ = value;
        return this;
      }

      public Builder ClearValveOpenTime() {
        PrepareBuilder();
        result.hasValveOpenTime = false;
        result.valveOpenTime_ = 0;
        return this;
      }

      public bool HasValveCloseTime {
        get { return result.hasValveCloseTime; }
      }

      [global::System.CLSCompliant(false)]
      public uint ValveCloseTime {
        get { return result.ValveCloseTime; }
        set { SetValveCloseTime(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetValveCloseTime(uint value) {
        PrepareBuilder();
        result.hasValveCloseTime = true;
        result.valveCloseTime_ = value;
        return this;
      }

      public Builder ClearValveCloseTime() {
        PrepareBuilder();
        result.hasValveCloseTime = false;
        result.valveCloseTime_ = 0;
        return this;
      }

      public bool HasLeakVar {
        get { return result.hasLeakVar; }
      }

      public float LeakVar {
        get { return result.LeakVar; }
        set { SetLeakVar(value); }
      }

      public Builder SetLeakVar(float value) {
        PrepareBuilder();
        result.hasLeakVar = true;
        result.leakVar_ = value;
        return this;
      }

      public Builder ClearLeakVar() {
        PrepareBuilder();
        result.hasLeakVar = false;
        result.leakVar_ = 0F;
        return this;
      }

      public bool HasPressVar {
        get { return result.hasPressVar; }
      }

      public float PressVar {
        get { return result.PressVar; }
        set { SetPressVar(value); }
      }

      public Builder SetPressVar(float value) {
        PrepareBuilder();
        result.hasPressVar = true;
        result.pressVar_ = value;
        return this;
      }

      public Builder ClearPressVar() {
        PrepareBuilder();
        result.hasPressVar = false;
        result.pressVar_ = 0F;
        return this;
      }

      public bool HasTempVar {
        get { return result.hasTempVar; }
      }

      public float TempVar {
        get { return result.TempVar; }
        set { SetTempVar(value); }
      }

      /// <summary>
      /// Like the other setters, a call on a Builder that has already built once copies the result
      /// before writing, so the earlier message keeps its TempVar.
      /// </summary>
      public Builder SetTempVar(float value) {
        PrepareBuilder();
        result.hasTempVar = true;
        result.tempVar_ = value;
        return this;
      }

      public Builder ClearTempVar() {
        PrepareBuilder();
        result.hasTempVar = false;
        result.tempVar_ = 0F;
        return this;
      }

      public bool HasModeOpenClose {
        get { return result.hasModeOpenClose; }
      }

      [global::System.CLSCompliant(false)]
      public uint ModeOpenClose {
        get { return result.ModeOpenClose; }
        set { SetModeOpenClose(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetModeOpenClose(uint value) {
        PrepareBuilder();
        result.hasModeOpenClose = true;
        result.modeOpenClose_ = value;
        return this;
      }

      public Builder ClearModeOpenClose() {
        PrepareBuilder();
        result.hasModeOpenClose = false;
        result.modeOpenClose_ = 0;
        return this;
      }

      public bool HasPolarStatus {
        get { return result.hasPolarStatus; }
      }

      [global::System.CLSCompliant(false)]
      public uint PolarStatus {
        get { return result.PolarStatus; }
        set { SetPolarStatus(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetPolarStatus(uint value) {
        PrepareBuilder();
        result.hasPolarStatus = true;
        result.polarStatus_ = value;
        return this;
      }

      public Builder ClearPolarStatus() {
        PrepareBuilder();
        result.hasPolarStatus = false;
        result.polarStatus_ = 0;
        return this;
      }

      public bool HasHumidityVar {
        get { return result.hasHumidityVar; }
      }

      public float HumidityVar {
        get { return result.HumidityVar; }
        set { SetHumidityVar(value); }
      }

      public Builder SetHumidityVar(float value) {
        PrepareBuilder();
        result.hasHumidityVar = true;
        result.humidityVar_ = value;
        return this;
      }

      public Builder ClearHumidityVar() {
        PrepareBuilder();
        result.hasHumidityVar = false;
        result.humidityVar_ = 0F;
        return this;
      }

      public bool HasThickness {
        get { return result.hasThickness; }
      }

      [global::System.CLSCompliant(false)]
      public uint Thickness {
        get { return result.Thickness; }
        set { SetThickness(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetThickness(uint value) {
        PrepareBuilder();
        result.hasThickness = true;
        result.thickness_ = value;
        return this;
      }

      public Builder ClearThickness() {
        PrepareBuilder();
        result.hasThickness = false;
        result.thickness_ = 0;
        return this;
      }

      public bool HasFlow {
        get { return result.hasFlow; }
      }

      public float Flow {
        get { return result.Flow; }
        set { SetFlow(value); }
      }

      public Builder SetFlow(float value) {
        PrepareBuilder();
        result.hasFlow = true;
        result.flow_ = value;
        return this;
      }

      public Builder ClearFlow() {
        PrepareBuilder();
        result.hasFlow = false;
        result.flow_ = 0F;
        return this;
      }

      public bool HasVoc {
        get { return result.hasVoc; }
      }

      public float Voc {
        get { return result.Voc; }
        set { SetVoc(value); }
      }

      /// <summary>
      /// Voc is field 16, so writing it needs a two-byte tag, one byte more than the float fields
      /// numbered below 16.
      /// </summary>
      public Builder SetVoc(float value) {
        PrepareBuilder();
        result.hasVoc = true;
        result.voc_ = value;
        return this;
      }

      public Builder ClearVoc() {
        PrepareBuilder();
        result.hasVoc = false;
        result.voc_ = 0F;
        return this;
      }

      public bool HasOcvMode {
        get { return result.hasOcvMode; }
      }

      [global::System.CLSCompliant(false)]
      public uint OcvMode {
        get { return result.OcvMode; }
        set { SetOcvMode(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetOcvMode(uint value) {
        PrepareBuilder();
        result.hasOcvMode = true;
        result.ocvMode_ = value;
        return this;
      }

      public Builder ClearOcvMode() {
        PrepareBuilder();
        result.hasOcvMode = false;
        result.ocvMode_ = 0;
        return this;
      }

      public bool HasOcvMaxTestCount {
        get { return result.hasOcvMaxTestCount; }
      }

      [global::System.CLSCompliant(false)]
      public uint OcvMaxTestCount {
        get { return result.OcvMaxTestCount; }
        set { SetOcvMaxTestCount(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetOcvMaxTestCount(uint value) {
        PrepareBuilder();
        result.hasOcvMaxTestCount = true;
        result.ocvMaxTestCount_ = value;
        return this;
      }

      public Builder ClearOcvMaxTestCount() {
        PrepareBuilder();
        result.hasOcvMaxTestCount = false;
        result.ocvMaxTestCount_ = 0;
        return this;
      }

      public bool HasPressureSensorCtrl {
        get { return result.hasPressureSensorCtrl; }
      }

      [global::System.CLSCompliant(false)]
      public uint PressureSensorCtrl {
        get { return result.PressureSensorCtrl; }
        set { SetPressureSensorCtrl(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetPressureSensorCtrl(uint value) {
        PrepareBuilder();
        result.hasPressureSensorCtrl = true;
        result.pressureSensorCtrl_ = value;
        return this;
      }

      public Builder ClearPressureSensorCtrl() {
        PrepareBuilder();
        result.hasPressureSensorCtrl = false;
        result.pressureSensorCtrl_ = 0;
        return this;
      }

      public bool HasVacuumN2TriggerValue {
        get { return result.hasVacuumN2TriggerValue; }
      }

      [global::System.CLSCompliant(false)]
      public uint VacuumN2TriggerValue {
        get { return result.VacuumN2TriggerValue; }
        set { SetVacuumN2TriggerValue(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetVacuumN2TriggerValue(uint value) {
        // Any unsigned value is stored. The written size grows with the value, from 1 varint byte
        // for 0–127 up to 5 bytes for the largest.
        PrepareBuilder();
        result.hasVacuumN2TriggerValue = true;
        result.vacuumN2TriggerValue_ = value;
        return this;
      }

      public Builder ClearVacuumN2TriggerValue() {
        PrepareBuilder();
        result.hasVacuumN2TriggerValue = false;
        result.vacuumN2TriggerValue_ = 0;
        return this;
      }

      public bool HasEnvironment {
        get { return result.hasEnvironment; }
      }

      public global::BTSPLUS.TProtoEnvironment Environment {
        get { return result.Environment; }
        set { SetEnvironment(value); }
      }

      /// <summary>
      /// Replaces the whole nested message. Compare MergeEnvironment, which combines it field by
      /// field with the current one.
      /// </summary>
      public Builder SetEnvironment(global::BTSPLUS.TProtoEnvironment value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasEnvironment = true;
        result.environment_ = value;
        return this;
      }

      /// <summary>
      /// The builder is built at this point, so later changes to builderForValue do not reach this
      /// message.
      /// </summary>
      public Builder SetEnvironment(global::BTSPLUS.TProtoEnvironment.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasEnvironment = true;
        result.environment_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Combines value into the current Environment when one is held, fields of value taking
      /// precedence. Otherwise it stores value itself.
      /// </summary>
      public Builder MergeEnvironment(global::BTSPLUS.TProtoEnvironment value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        // A held default instance has nothing to keep, so in that case value is stored directly
        // rather than merged.
        if (result.hasEnvironment &&
            result.environment_ != global::BTSPLUS.TProtoEnvironment.DefaultInstance) {
            result.environment_ = global::BTSPLUS.TProtoEnvironment.CreateBuilder(result.environment_).MergeFrom(value).BuildPartial();
        } else {
          result.environment_ = value;
        }
        result.hasEnvironment = true;
        return this;
      }

      /// <summary>
      /// Sets the field back to null with the flag off. The getter then reports the default again,
      /// and WriteTo skips the field.
      /// </summary>
      public Builder ClearEnvironment() {
        PrepareBuilder();
        result.hasEnvironment = false;
        result.environment_ = null;
        return this;
      }

      /// <summary>
      /// Calls PrepareBuilder before returning, so the list belongs to this Builder's private
      /// result rather than to a shared or built message, and edits made through it land in the
      /// Builder.
      /// </summary>
      public pbc::IPopsicleList<global::BTSPLUS.DBCItem> BmsDataList {
        get { return PrepareBuilder().bmsData_; }
      }

      public int BmsDataCount {
        // Reads from result without copying it, so asking for a count is cheap even when result is
        // still shared.
        get { return result.BmsDataCount; }
      }

      public global::BTSPLUS.DBCItem GetBmsData(int index) {
        return result.GetBmsData(index);
      }

      /// <summary>
      /// Replaces the item at index in place. Null values are refused before anything changes.
      /// </summary>
      public Builder SetBmsData(int index, global::BTSPLUS.DBCItem value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.bmsData_[index] = value;
        return this;
      }

      /// <summary>
      /// The item is built from builderForValue when this is called, so later changes to that
      /// builder are not seen.
      /// </summary>
      public Builder SetBmsData(int index, global::BTSPLUS.DBCItem.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.bmsData_[index] = builderForValue.Build();
        return this;
      }

      public Builder AddBmsData(global::BTSPLUS.DBCItem value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.bmsData_.Add(value);
        return this;
      }

      public Builder AddBmsData(global::BTSPLUS.DBCItem.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.bmsData_.Add(builderForValue.Build());
        return this;
      }

      /// <summary>
      /// Appends every item of values in order after the existing ones.
      /// </summary>
      public Builder AddRangeBmsData(scg::IEnumerable<global::BTSPLUS.DBCItem> values) {
        PrepareBuilder();
        result.bmsData_.Add(values);
        return this;
      }

      /// <summary>
      /// Empties the list. Lists have no presence flag, so an empty list is simply not written.
      /// </summary>
      public Builder ClearBmsData() {
        PrepareBuilder();
        result.bmsData_.Clear();
        return this;
      }

      /// <summary>
      /// Same private-copy rule as BmsDataList, applied to the Rs485BinData list.
      /// </summary>
      public pbc::IPopsicleList<global::BTSPLUS.DBCItem> Rs485BinDataList {
        get { return PrepareBuilder().rs485BinData_; }
      }

      public int Rs485BinDataCount {
        get { return result.Rs485BinDataCount; }
      }

      public global::BTSPLUS.DBCItem GetRs485BinData(int index) {
        return result.GetRs485BinData(index);
      }

      /// <summary>
      /// Replaces one Rs485BinData item in place after rejecting null.
      /// </summary>
      public Builder SetRs485BinData(int index, global::BTSPLUS.DBCItem value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.rs485BinData_[index] = value;
        return this;
      }

      public Builder SetRs485BinData(int index, global::BTSPLUS.DBCItem.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.rs485BinData_[index] = builderForValue.Build();
        return this;
      }

      public Builder AddRs485BinData(global::BTSPLUS.DBCItem value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.rs485BinData_.Add(value);
        return this;
      }

      public Builder AddRs485BinData(global::BTSPLUS.DBCItem.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.rs485BinData_.Add(builderForValue.Build());
        return this;
      }

      /// <summary>
      /// Appends all values after the current Rs485BinData items, keeping their order.
      /// </summary>
      public Builder AddRangeRs485BinData(scg::IEnumerable<global::BTSPLUS.DBCItem> values) {
        PrepareBuilder();
        result.rs485BinData_.Add(values);
        return this;
      }

      public Builder ClearRs485BinData() {
        PrepareBuilder();
        result.rs485BinData_.Clear();
        return this;
      }

      /// <summary>
      /// Prepares a private copy before returning the SmbusBin list, so writes through it reach
      /// only this Builder.
      /// </summary>
      public pbc::IPopsicleList<global::BTSPLUS.SmbusItem> SmbusBinList {
        get { return PrepareBuilder().smbusBin_; }
      }

      public int SmbusBinCount {
        get { return result.SmbusBinCount; }
      }

      public global::BTSPLUS.SmbusItem GetSmbusBin(int index) {
        return result.GetSmbusBin(index);
      }

      /// <summary>
      /// Replaces one SmbusItem after rejecting null and making result private.
      /// </summary>
      public Builder SetSmbusBin(int index, global::BTSPLUS.SmbusItem value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.smbusBin_[index] = value;
        return this;
      }

      public Builder SetSmbusBin(int index, global::BTSPLUS.SmbusItem.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.smbusBin_[index] = builderForValue.Build();
        return this;
      }

      public Builder AddSmbusBin(global::BTSPLUS.SmbusItem value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.smbusBin_.Add(value);
        return this;
      }

      public Builder AddSmbusBin(global::BTSPLUS.SmbusItem.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.smbusBin_.Add(builderForValue.Build());
        return this;
      }

      public Builder AddRangeSmbusBin(scg::IEnumerable<global::BTSPLUS.SmbusItem> values) {
        PrepareBuilder();
        result.smbusBin_.Add(values);
        return this;
      }

      /// <summary>
      /// Empties SmbusBin. Since it has no flag, this alone removes the field from the output.
      /// </summary>
      public Builder ClearSmbusBin() {
        PrepareBuilder();
        result.smbusBin_.Clear();
        return this;
      }

      public bool HasCanDbcCount {
        get { return result.hasCanDbcCount; }
      }

      [global::System.CLSCompliant(false)]
      public uint CanDbcCount {
        get { return result.CanDbcCount; }
        set { SetCanDbcCount(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetCanDbcCount(uint value) {
        PrepareBuilder();
        result.hasCanDbcCount = true;
        result.canDbcCount_ = value;
        return this;
      }

      public Builder ClearCanDbcCount() {
        PrepareBuilder();
        result.hasCanDbcCount = false;
        result.canDbcCount_ = 0;
        return this;
      }

      public bool HasRs485DbcCount {
        get { return result.hasRs485DbcCount; }
      }

      [global::System.CLSCompliant(false)]
      public uint Rs485DbcCount {
        get { return result.Rs485DbcCount; }
        set { SetRs485DbcCount(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetRs485DbcCount(uint value) {
        PrepareBuilder();
        result.hasRs485DbcCount = true;
        result.rs485DbcCount_ = value;
        return this;
      }

      public Builder ClearRs485DbcCount() {
        PrepareBuilder();
        result.hasRs485DbcCount = false;
        result.rs485DbcCount_ = 0;
        return this;
      }

      public bool HasSmbusPath {
        get { return result.hasSmbusPath; }
      }

      public string SmbusPath {
        get { return result.SmbusPath; }
        set { SetSmbusPath(value); }
      }

      /// <summary>
      /// A null string is refused before PrepareBuilder runs, so the Builder stays untouched on
      /// failure. An empty string is accepted and still counts as set.
      /// </summary>
      public Builder SetSmbusPath(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasSmbusPath = true;
        result.smbusPath_ = value;
        return this;
      }

      /// <summary>
      /// Restores "" with the flag off, so the path is left out of the next write.
      /// </summary>
      public Builder ClearSmbusPath() {
        PrepareBuilder();
        result.hasSmbusPath = false;
        result.smbusPath_ = "";
        return this;
      }

      public bool HasExtDevCtrlData {
        get { return result.hasExtDevCtrlData; }
      }

      public global::BTSPLUS.TProtoExtDevCtrlData ExtDevCtrlData {
        get { return result.ExtDevCtrlData; }
        set { SetExtDevCtrlData(value); }
      }

      /// <summary>
      /// Replaces the whole ExtDevCtrlData message after rejecting null.
      /// </summary>
      public Builder SetExtDevCtrlData(global::BTSPLUS.TProtoExtDevCtrlData value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasExtDevCtrlData = true;
        result.extDevCtrlData_ = value;
        return this;
      }

      /// <summary>
      /// Builds builderForValue immediately, so later edits to that builder do not affect this
      /// field.
      /// </summary>
      public Builder SetExtDevCtrlData(global::BTSPLUS.TProtoExtDevCtrlData.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasExtDevCtrlData = true;
        result.extDevCtrlData_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Merges value into a held, non-default ExtDevCtrlData, with value's set fields winning.
      /// Otherwise value is stored as given.
      /// </summary>
      public Builder MergeExtDevCtrlData(global::BTSPLUS.TProtoExtDevCtrlData value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasExtDevCtrlData &&
            result.extDevCtrlData_ != global::BTSPLUS.TProtoExtDevCtrlData.DefaultInstance) {
            result.extDevCtrlData_ = global::BTSPLUS.TProtoExtDevCtrlData.CreateBuilder(result.extDevCtrlData_).MergeFrom(value).BuildPartial();
        } else {
          result.extDevCtrlData_ = value;
        }
        result.hasExtDevCtrlData = true;
        return this;
      }

      /// <summary>
      /// Nulls the field and clears the flag. The getter then returns the default, and WriteTo
      /// omits field 28.
      /// </summary>
      public Builder ClearExtDevCtrlData() {
        PrepareBuilder();
        result.hasExtDevCtrlData = false;
        result.extDevCtrlData_ = null;
        return this;
      }

      public bool HasExtDevCtrlBlock {
        get { return result.hasExtDevCtrlBlock; }
      }

      public global::BTSPLUS.TProtoExtDevCtrlBlock ExtDevCtrlBlock {
        get { return result.ExtDevCtrlBlock; }
        set { SetExtDevCtrlBlock(value); }
      }

      /// <summary>
      /// Replaces the whole ExtDevCtrlBlock message after rejecting null.
      /// </summary>
      public Builder SetExtDevCtrlBlock(global::BTSPLUS.TProtoExtDevCtrlBlock value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasExtDevCtrlBlock = true;
        result.extDevCtrlBlock_ = value;
        return this;
      }

      public Builder SetExtDevCtrlBlock(global::BTSPLUS.TProtoExtDevCtrlBlock.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasExtDevCtrlBlock = true;
        result.extDevCtrlBlock_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Combines value into a held, non-default ExtDevCtrlBlock. When nothing useful is held,
      /// value replaces it outright.
      /// </summary>
      public Builder MergeExtDevCtrlBlock(global::BTSPLUS.TProtoExtDevCtrlBlock value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasExtDevCtrlBlock &&
            result.extDevCtrlBlock_ != global::BTSPLUS.TProtoExtDevCtrlBlock.DefaultInstance) {
            result.extDevCtrlBlock_ = global::BTSPLUS.TProtoExtDevCtrlBlock.CreateBuilder(result.extDevCtrlBlock_).MergeFrom(value).BuildPartial();
        } else {
          result.extDevCtrlBlock_ = value;
        }
        result.hasExtDevCtrlBlock = true;
        return this;
      }

      /// <summary>
      /// Nulls the field and clears the flag. The getter then returns the default, and WriteTo
      /// omits field 29.
      /// </summary>
      public Builder ClearExtDevCtrlBlock() {
        PrepareBuilder();
        result.hasExtDevCtrlBlock = false;
        result.extDevCtrlBlock_ = null;
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
