/*
 * Defines the immutable protocol-buffers message for a step's settings: wrapped float and uint32
 * values, plain uint32 counters, nested setting messages and four repeated lists, each singular
 * field paired with a has-flag. A nested Builder produces instances copy-on-write, starting from a
 * shared read-only message and copying it into a private one on the first change; BuildPartial
 * freezes the lists and hands the message out. Parsing feeds tags into Builder.MergeFrom, where a
 * repeated singular sub-message is merged into the value already held and list entries are
 * appended. WriteTo and CalcSerializedSize visit set fields in ascending field number, then
 * unknown fields kept from parsing.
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
  /// Message TProtoStepSet of StepInfo.proto (BTSPLUS.StepInfo), fields and numbers as its embedded descriptor gives them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoStepSet : pb::GeneratedMessage<TProtoStepSet, TProtoStepSet.Builder>, ProtoInterface {
    /// <summary>
    /// Shared instance with every flag false and all four lists empty and frozen; builders begin
    /// from it and MergeFrom skips it.
    /// </summary>
    private static readonly TProtoStepSet defaultInstance;

    /// <summary>
    /// Names are in ordinal order for binary search, so uppercase sorts before lowercase: "CRate"
    /// precedes "ChangeCVPre", and "PowExpCdtCode" precedes "Power". Adding a field means inserting
    /// it at its sorted position and putting its tag at the same index.
    /// </summary>
    private static readonly string[] _tProtoStepSetFieldNames;

    /// <summary>
    /// Each tag is field number shifted left three bits, ORed with 2 for messages and lists or 0
    /// for uint32: AuxVol field 12 gives 98, CycleStartNo field 9 gives 72, ChangeCVPre field 32
    /// gives 258.
    /// </summary>
    private static readonly uint[] _tProtoStepSetFieldTags;

    static TProtoStepSet() {
      defaultInstance = new TProtoStepSet().MakeReadOnly();
      _tProtoStepSetFieldNames = new string[] { "AuxVol", "BmsLimit", "BusCommTime", "CRate", "ChangeCVPre", "CtrlPara", "CurExpCdtCode", "CurRange", "Current", "CycleLoopCnt", "CycleStartNo", "Environment", "FollowParam", "IsSplitCCCVC", "JempStepNo", "PowExpCdtCode", "Power", "PresetReserveTimePause", "Pressure", "Pulse", "Resistance", "SignalLimit", "Sim", "StepMinDuration", "SwitchAuxElectrode", "TempFollow", "VolExpCdtCode", "Voltage", "WaterCooler",  };
      _tProtoStepSetFieldTags = new uint[] { 98, 194, 242, 210, 258, 146, 138, 42, 10, 80, 72, 218, 186, 154, 88, 226, 26, 162, 58, 114, 34, 234, 122, 250, 170, 202, 130, 18, 178,  };
      // Touching StepInfo.Descriptor runs that type's static initializer, so the descriptor and
      // accessor table returned below exist before first use.
      object.ReferenceEquals(global::BTSPLUS.StepInfo.Descriptor, null);
    }

    /// <summary>
    /// Private so instances come only from the static initializer or a Builder.
    /// </summary>
    private TProtoStepSet() { }

    public static TProtoStepSet DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoStepSet DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoStepSet ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.StepInfo.internal__static_BTSPLUS_TProtoStepSet__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoStepSet, TProtoStepSet.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.StepInfo.internal__static_BTSPLUS_TProtoStepSet__FieldAccessorTable; }
    }

    /// <summary>
    /// Field numbers 6, 8 and 13 belong to no field of this message; data a sender puts under them
    /// is kept as unknown fields and written back out.
    /// </summary>
    public const int CurrentFieldNumber = 1;

    /// <summary>
    /// The only way to tell an unset Current from one set to an empty FloatValue, since the getter
    /// returns a default in both cases.
    /// </summary>
    private bool hasCurrent;

    /// <summary>
    /// Stays null until a setter or merge stores a value, and goes back to null on ClearCurrent.
    /// </summary>
    private global::google.protobuf.FloatValue current_;

    public bool HasCurrent {
      get { return hasCurrent; }
    }

    public global::google.protobuf.FloatValue Current {
      // Substitutes the shared default for null, so readers never get null; check HasCurrent
      // before trusting the value.
      get { return current_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    /// <summary>
    /// Voltage has the same shape as Current: a FloatValue wrapper with a has-flag, written only
    /// when set.
    /// </summary>
    public const int VoltageFieldNumber = 2;

    private bool hasVoltage;

    private global::google.protobuf.FloatValue voltage_;

    public bool HasVoltage {
      get { return hasVoltage; }
    }

    public global::google.protobuf.FloatValue Voltage {
      get { return voltage_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    /// <summary>
    /// Power (field 3) keeps the same null-until-set storage and default-substituting getter as
    /// Current.
    /// </summary>
    public const int PowerFieldNumber = 3;

    private bool hasPower;

    private global::google.protobuf.FloatValue power_;

    public bool HasPower {
      get { return hasPower; }
    }

    public global::google.protobuf.FloatValue Power {
      get { return power_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    /// <summary>
    /// Resistance is field 4; its wire tag is 4&lt;&lt;3|2 = 34.
    /// </summary>
    public const int ResistanceFieldNumber = 4;

    private bool hasResistance;

    private global::google.protobuf.FloatValue resistance_;

    public bool HasResistance {
      get { return hasResistance; }
    }

    public global::google.protobuf.FloatValue Resistance {
      get { return resistance_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    /// <summary>
    /// CurRange is field 5, tag 42, and like the other wrappers reads as the default when unset.
    /// </summary>
    public const int CurRangeFieldNumber = 5;

    private bool hasCurRange;

    private global::google.protobuf.FloatValue curRange_;

    public bool HasCurRange {
      get { return hasCurRange; }
    }

    public global::google.protobuf.FloatValue CurRange {
      get { return curRange_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    /// <summary>
    /// Pressure is field 7, tag 58.
    /// </summary>
    public const int PressureFieldNumber = 7;

    private bool hasPressure;

    private global::google.protobuf.FloatValue pressure_;

    public bool HasPressure {
      get { return hasPressure; }
    }

    public global::google.protobuf.FloatValue Pressure {
      get { return pressure_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    /// <summary>
    /// A plain uint32 rather than a wrapper: the value itself defaults to 0 and hasCycleStartNo
    /// records whether 0 was set or the field is absent.
    /// </summary>
    public const int CycleStartNoFieldNumber = 9;

    private bool hasCycleStartNo;

    private uint cycleStartNo_ = 0;

    public bool HasCycleStartNo {
      get { return hasCycleStartNo; }
    }

    [global::System.CLSCompliant(false)]
    public uint CycleStartNo {
      get { return cycleStartNo_; }
    }

    /// <summary>
    /// CycleLoopCnt is field 10, written as a varint under tag 80.
    /// </summary>
    public const int CycleLoopCntFieldNumber = 10;

    private bool hasCycleLoopCnt;

    private uint cycleLoopCnt_ = 0;

    public bool HasCycleLoopCnt {
      get { return hasCycleLoopCnt; }
    }

    [global::System.CLSCompliant(false)]
    public uint CycleLoopCnt {
      get { return cycleLoopCnt_; }
    }

    /// <summary>
    /// JempStepNo is field 11, tag 88; like the other two counters it is read and written as a
    /// uint32 varint.
    /// </summary>
    public const int JempStepNoFieldNumber = 11;

    private bool hasJempStepNo;

    private uint jempStepNo_ = 0;

    public bool HasJempStepNo {
      get { return hasJempStepNo; }
    }

    [global::System.CLSCompliant(false)]
    public uint JempStepNo {
      get { return jempStepNo_; }
    }

    /// <summary>
    /// AuxVol is field 12, tag 98, another FloatValue wrapper.
    /// </summary>
    public const int AuxVolFieldNumber = 12;

    private bool hasAuxVol;

    private global::google.protobuf.FloatValue auxVol_;

    public bool HasAuxVol {
      get { return hasAuxVol; }
    }

    public global::google.protobuf.FloatValue AuxVol {
      get { return auxVol_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    /// <summary>
    /// From here several fields hold messages of this project's own types; their getters fall back
    /// to each type's DefaultInstance.
    /// </summary>
    public const int PulseFieldNumber = 14;

    private bool hasPulse;

    private global::BTSPLUS.TProtoPulseSet pulse_;

    public bool HasPulse {
      get { return hasPulse; }
    }

    public global::BTSPLUS.TProtoPulseSet Pulse {
      get { return pulse_ ?? global::BTSPLUS.TProtoPulseSet.DefaultInstance; }
    }

    /// <summary>
    /// Sim is field 15, tag 122.
    /// </summary>
    public const int SimFieldNumber = 15;

    private bool hasSim;

    private global::BTSPLUS.TProtoSimSet sim_;

    public bool HasSim {
      get { return hasSim; }
    }

    public global::BTSPLUS.TProtoSimSet Sim {
      get { return sim_ ?? global::BTSPLUS.TProtoSimSet.DefaultInstance; }
    }

    /// <summary>
    /// Fields 16, 17 and 28 all hold a TProtoExpressionLimit, kept apart only by field number.
    /// </summary>
    public const int VolExpCdtCodeFieldNumber = 16;

    private bool hasVolExpCdtCode;

    private global::BTSPLUS.TProtoExpressionLimit volExpCdtCode_;

    public bool HasVolExpCdtCode {
      get { return hasVolExpCdtCode; }
    }

    public global::BTSPLUS.TProtoExpressionLimit VolExpCdtCode {
      get { return volExpCdtCode_ ?? global::BTSPLUS.TProtoExpressionLimit.DefaultInstance; }
    }

    public const int CurExpCdtCodeFieldNumber = 17;

    private bool hasCurExpCdtCode;

    private global::BTSPLUS.TProtoExpressionLimit curExpCdtCode_;

    public bool HasCurExpCdtCode {
      get { return hasCurExpCdtCode; }
    }

    public global::BTSPLUS.TProtoExpressionLimit CurExpCdtCode {
      get { return curExpCdtCode_ ?? global::BTSPLUS.TProtoExpressionLimit.DefaultInstance; }
    }

    /// <summary>
    /// CtrlPara is field 18, tag 146, holding a TProtoCtrlStepPara.
    /// </summary>
    public const int CtrlParaFieldNumber = 18;

    private bool hasCtrlPara;

    private global::BTSPLUS.TProtoCtrlStepPara ctrlPara_;

    public bool HasCtrlPara {
      get { return hasCtrlPara; }
    }

    public global::BTSPLUS.TProtoCtrlStepPara CtrlPara {
      get { return ctrlPara_ ?? global::BTSPLUS.TProtoCtrlStepPara.DefaultInstance; }
    }

    /// <summary>
    /// A UInt32Value wrapper, so an explicit 0 sent by a peer is kept and re-sent, since it lives
    /// inside the wrapper message and hasIsSplitCCCVC is set.
    /// </summary>
    public const int IsSplitCCCVCFieldNumber = 19;

    private bool hasIsSplitCCCVC;

    private global::google.protobuf.UInt32Value isSplitCCCVC_;

    public bool HasIsSplitCCCVC {
      get { return hasIsSplitCCCVC; }
    }

    public global::google.protobuf.UInt32Value IsSplitCCCVC {
      get { return isSplitCCCVC_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    /// <summary>
    /// PresetReserveTimePause is field 20, tag 162, a FloatValue wrapper.
    /// </summary>
    public const int PresetReserveTimePauseFieldNumber = 20;

    private bool hasPresetReserveTimePause;

    private global::google.protobuf.FloatValue presetReserveTimePause_;

    public bool HasPresetReserveTimePause {
      get { return hasPresetReserveTimePause; }
    }

    public global::google.protobuf.FloatValue PresetReserveTimePause {
      get { return presetReserveTimePause_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    /// <summary>
    /// SwitchAuxElectrode is field 21, tag 170, a UInt32Value wrapper like IsSplitCCCVC.
    /// </summary>
    public const int SwitchAuxElectrodeFieldNumber = 21;

    private bool hasSwitchAuxElectrode;

    private global::google.protobuf.UInt32Value switchAuxElectrode_;

    public bool HasSwitchAuxElectrode {
      get { return hasSwitchAuxElectrode; }
    }

    public global::google.protobuf.UInt32Value SwitchAuxElectrode {
      get { return switchAuxElectrode_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    /// <summary>
    /// WaterCooler is field 22, tag 178.
    /// </summary>
    public const int WaterCoolerFieldNumber = 22;

    private bool hasWaterCooler;

    private global::BTSPLUS.TProtoWaterCooler waterCooler_;

    public bool HasWaterCooler {
      get { return hasWaterCooler; }
    }

    public global::BTSPLUS.TProtoWaterCooler WaterCooler {
      get { return waterCooler_ ?? global::BTSPLUS.TProtoWaterCooler.DefaultInstance; }
    }

    /// <summary>
    /// FollowParam is field 23, tag 186.
    /// </summary>
    public const int FollowParamFieldNumber = 23;

    private bool hasFollowParam;

    private global::BTSPLUS.TProtoFollowParam followParam_;

    public bool HasFollowParam {
      get { return hasFollowParam; }
    }

    public global::BTSPLUS.TProtoFollowParam FollowParam {
      get { return followParam_ ?? global::BTSPLUS.TProtoFollowParam.DefaultInstance; }
    }

    /// <summary>
    /// A repeated field, with no has-flag: an empty list means absent, and WriteTo skips it.
    /// </summary>
    public const int BmsLimitFieldNumber = 24;

    /// <summary>
    /// Created once here and never reassigned; MakeReadOnly freezes it when the message is built,
    /// and builders change it only on their private copy.
    /// </summary>
    private pbc::PopsicleList<global::BTSPLUS.TProtoBmsLimit> bmsLimit_ = new pbc::PopsicleList<global::BTSPLUS.TProtoBmsLimit>();

    public scg::IList<global::BTSPLUS.TProtoBmsLimit> BmsLimitList {
      // Returns a read-only view, so callers of a built message cannot add to or remove from the
      // list.
      get { return pbc::Lists.AsReadOnly(bmsLimit_); }
    }

    public int BmsLimitCount {
      get { return bmsLimit_.Count; }
    }

    /// <summary>
    /// Reads straight from the list; an index outside 0..BmsLimitCount-1 makes the list's indexer
    /// throw.
    /// </summary>
    public global::BTSPLUS.TProtoBmsLimit GetBmsLimit(int index) {
      return bmsLimit_[index];
    }

    /// <summary>
    /// TempFollow is field 25, tag 202, a repeated TProtoTempFollow.
    /// </summary>
    public const int TempFollowFieldNumber = 25;

    private pbc::PopsicleList<global::BTSPLUS.TProtoTempFollow> tempFollow_ = new pbc::PopsicleList<global::BTSPLUS.TProtoTempFollow>();

    public scg::IList<global::BTSPLUS.TProtoTempFollow> TempFollowList {
      get { return pbc::Lists.AsReadOnly(tempFollow_); }
    }

    public int TempFollowCount {
      get { return tempFollow_.Count; }
    }

    public global::BTSPLUS.TProtoTempFollow GetTempFollow(int index) {
      return tempFollow_[index];
    }

    /// <summary>
    /// CRate is field 26, tag 210, a FloatValue wrapper.
    /// </summary>
    public const int CRateFieldNumber = 26;

    private bool hasCRate;

    private global::google.protobuf.FloatValue cRate_;

    public bool HasCRate {
      get { return hasCRate; }
    }

    public global::google.protobuf.FloatValue CRate {
      get { return cRate_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    /// <summary>
    /// Environment is field 27, tag 218.
    /// </summary>
    public const int EnvironmentFieldNumber = 27;

    private bool hasEnvironment;

    private global::BTSPLUS.TProtoEnvironment environment_;

    public bool HasEnvironment {
      get { return hasEnvironment; }
    }

    public global::BTSPLUS.TProtoEnvironment Environment {
      get { return environment_ ?? global::BTSPLUS.TProtoEnvironment.DefaultInstance; }
    }

    /// <summary>
    /// PowExpCdtCode is field 28, tag 226, the third TProtoExpressionLimit field.
    /// </summary>
    public const int PowExpCdtCodeFieldNumber = 28;

    private bool hasPowExpCdtCode;

    private global::BTSPLUS.TProtoExpressionLimit powExpCdtCode_;

    public bool HasPowExpCdtCode {
      get { return hasPowExpCdtCode; }
    }

    public global::BTSPLUS.TProtoExpressionLimit PowExpCdtCode {
      get { return powExpCdtCode_ ?? global::BTSPLUS.TProtoExpressionLimit.DefaultInstance; }
    }

    /// <summary>
    /// SignalLimit is field 29, tag 234, a repeated TProtoBmsChgDchgSignalLimit.
    /// </summary>
    public const int SignalLimitFieldNumber = 29;

    private pbc::PopsicleList<global::BTSPLUS.TProtoBmsChgDchgSignalLimit> signalLimit_ = new pbc::PopsicleList<global::BTSPLUS.TProtoBmsChgDchgSignalLimit>();

    public scg::IList<global::BTSPLUS.TProtoBmsChgDchgSignalLimit> SignalLimitList {
      get { return pbc::Lists.AsReadOnly(signalLimit_); }
    }

    public int SignalLimitCount {
      get { return signalLimit_.Count; }
    }

    public global::BTSPLUS.TProtoBmsChgDchgSignalLimit GetSignalLimit(int index) {
      return signalLimit_[index];
    }

    /// <summary>
    /// BusCommTime is field 30, tag 242, a repeated TProtoBMSCommTime.
    /// </summary>
    public const int BusCommTimeFieldNumber = 30;

    private pbc::PopsicleList<global::BTSPLUS.TProtoBMSCommTime> busCommTime_ = new pbc::PopsicleList<global::BTSPLUS.TProtoBMSCommTime>();

    public scg::IList<global::BTSPLUS.TProtoBMSCommTime> BusCommTimeList {
      get { return pbc::Lists.AsReadOnly(busCommTime_); }
    }

    public int BusCommTimeCount {
      get { return busCommTime_.Count; }
    }

    public global::BTSPLUS.TProtoBMSCommTime GetBusCommTime(int index) {
      return busCommTime_[index];
    }

    /// <summary>
    /// StepMinDuration is field 31, tag 250.
    /// </summary>
    public const int StepMinDurationFieldNumber = 31;

    private bool hasStepMinDuration;

    private global::BTSPLUS.TProtoStepMinDuration stepMinDuration_;

    public bool HasStepMinDuration {
      get { return hasStepMinDuration; }
    }

    public global::BTSPLUS.TProtoStepMinDuration StepMinDuration {
      get { return stepMinDuration_ ?? global::BTSPLUS.TProtoStepMinDuration.DefaultInstance; }
    }

    /// <summary>
    /// ChangeCVPre is field 32, whose tag 258 is the first in this message too large for a one-byte
    /// varint.
    /// </summary>
    public const int ChangeCVPreFieldNumber = 32;

    private bool hasChangeCVPre;

    private global::google.protobuf.FloatValue changeCVPre_;

    public bool HasChangeCVPre {
      get { return hasChangeCVPre; }
    }

    public global::google.protobuf.FloatValue ChangeCVPre {
      get { return changeCVPre_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    /// <summary>
    /// No field is required, so this is true without checking the nested messages or list elements.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Writes set fields in ascending field number, repeated lists element by element under their
    /// tag, and preserved unknown fields last, so a parse-then-write round trip keeps data this
    /// type does not know.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills the size memo before writing; the returned value is not used here.
      CalcSerializedSize();
      string[] field_names = _tProtoStepSetFieldNames;
      if (hasCurrent) {
        // The name index comes from the sorted name array: index 8 is "Current", 27 is "Voltage",
        // 16 is "Power".
        output.WriteMessage(1, field_names[8], Current);
      }
      if (hasVoltage) {
        output.WriteMessage(2, field_names[27], Voltage);
      }
      if (hasPower) {
        output.WriteMessage(3, field_names[16], Power);
      }
      if (hasResistance) {
        output.WriteMessage(4, field_names[20], Resistance);
      }
      if (hasCurRange) {
        output.WriteMessage(5, field_names[7], CurRange);
      }
      if (hasPressure) {
        output.WriteMessage(7, field_names[18], Pressure);
      }
      if (hasCycleStartNo) {
        // CycleStartNo is written as a varint, index 10 in the name array.
        output.WriteUInt32(9, field_names[10], CycleStartNo);
      }
      if (hasCycleLoopCnt) {
        output.WriteUInt32(10, field_names[9], CycleLoopCnt);
      }
      if (hasJempStepNo) {
        output.WriteUInt32(11, field_names[14], JempStepNo);
      }
      if (hasAuxVol) {
        // Index 0 of the sorted names is "AuxVol".
        output.WriteMessage(12, field_names[0], AuxVol);
      }
      if (hasPulse) {
        output.WriteMessage(14, field_names[19], Pulse);
      }
      if (hasSim) {
        output.WriteMessage(15, field_names[22], Sim);
      }
      if (hasVolExpCdtCode) {
        output.WriteMessage(16, field_names[26], VolExpCdtCode);
      }
      if (hasCurExpCdtCode) {
        output.WriteMessage(17, field_names[6], CurExpCdtCode);
      }
      if (hasCtrlPara) {
        output.WriteMessage(18, field_names[5], CtrlPara);
      }
      if (hasIsSplitCCCVC) {
        output.WriteMessage(19, field_names[13], IsSplitCCCVC);
      }
      if (hasPresetReserveTimePause) {
        output.WriteMessage(20, field_names[17], PresetReserveTimePause);
      }
      if (hasSwitchAuxElectrode) {
        output.WriteMessage(21, field_names[24], SwitchAuxElectrode);
      }
      if (hasWaterCooler) {
        output.WriteMessage(22, field_names[28], WaterCooler);
      }
      if (hasFollowParam) {
        output.WriteMessage(23, field_names[12], FollowParam);
      }
      // Lists are written only when they have elements; each element gets its own tag and length
      // prefix.
      if (bmsLimit_.Count > 0) {
        output.WriteMessageArray(24, field_names[1], bmsLimit_);
      }
      if (tempFollow_.Count > 0) {
        output.WriteMessageArray(25, field_names[25], tempFollow_);
      }
      if (hasCRate) {
        output.WriteMessage(26, field_names[3], CRate);
      }
      if (hasEnvironment) {
        output.WriteMessage(27, field_names[11], Environment);
      }
      if (hasPowExpCdtCode) {
        output.WriteMessage(28, field_names[15], PowExpCdtCode);
      }
      // Index 21 of the sorted names is "SignalLimit", index 2 "BusCommTime".
      if (signalLimit_.Count > 0) {
        output.WriteMessageArray(29, field_names[21], signalLimit_);
      }
      if (busCommTime_.Count > 0) {
        output.WriteMessageArray(30, field_names[2], busCommTime_);
      }
      if (hasStepMinDuration) {
        output.WriteMessage(31, field_names[23], StepMinDuration);
      }
      if (hasChangeCVPre) {
        // Index 4 of the sorted names is "ChangeCVPre".
        output.WriteMessage(32, field_names[4], ChangeCVPre);
      }
      // Unknown fields always go last, after every known field.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means not yet computed; once set it is reused, which relies on the message no longer
    /// changing after it is built.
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
    /// Adds tag, length prefix and body for each set field. For example, with only Current set to a
    /// FloatValue whose own size is 5 bytes, field 1 costs 1 tag byte + 1 length byte + 5 = 7, and
    /// with no unknown fields 7 is cached.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasCurrent) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, Current);
      }
      if (hasVoltage) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, Voltage);
      }
      if (hasPower) {
        size += pb::CodedOutputStream.ComputeMessageSize(3, Power);
      }
      if (hasResistance) {
        size += pb::CodedOutputStream.ComputeMessageSize(4, Resistance);
      }
      if (hasCurRange) {
        size += pb::CodedOutputStream.ComputeMessageSize(5, CurRange);
      }
      if (hasPressure) {
        size += pb::CodedOutputStream.ComputeMessageSize(7, Pressure);
      }
      // The counters cost their tag byte plus a varint: a CycleStartNo of 300 takes 1 + 2 = 3
      // bytes.
      if (hasCycleStartNo) {
        size += pb::CodedOutputStream.ComputeUInt32Size(9, CycleStartNo);
      }
      if (hasCycleLoopCnt) {
        size += pb::CodedOutputStream.ComputeUInt32Size(10, CycleLoopCnt);
      }
      if (hasJempStepNo) {
        size += pb::CodedOutputStream.ComputeUInt32Size(11, JempStepNo);
      }
      if (hasAuxVol) {
        size += pb::CodedOutputStream.ComputeMessageSize(12, AuxVol);
      }
      if (hasPulse) {
        size += pb::CodedOutputStream.ComputeMessageSize(14, Pulse);
      }
      if (hasSim) {
        size += pb::CodedOutputStream.ComputeMessageSize(15, Sim);
      }
      if (hasVolExpCdtCode) {
        size += pb::CodedOutputStream.ComputeMessageSize(16, VolExpCdtCode);
      }
      if (hasCurExpCdtCode) {
        size += pb::CodedOutputStream.ComputeMessageSize(17, CurExpCdtCode);
      }
      if (hasCtrlPara) {
        size += pb::CodedOutputStream.ComputeMessageSize(18, CtrlPara);
      }
      if (hasIsSplitCCCVC) {
        size += pb::CodedOutputStream.ComputeMessageSize(19, IsSplitCCCVC);
      }
      if (hasPresetReserveTimePause) {
        size += pb::CodedOutputStream.ComputeMessageSize(20, PresetReserveTimePause);
      }
      if (hasSwitchAuxElectrode) {
        size += pb::CodedOutputStream.ComputeMessageSize(21, SwitchAuxElectrode);
      }
      if (hasWaterCooler) {
        size += pb::CodedOutputStream.ComputeMessageSize(22, WaterCooler);
      }
      if (hasFollowParam) {
        size += pb::CodedOutputStream.ComputeMessageSize(23, FollowParam);
      }
      // Each list element pays its own tag and length: field 24 needs a two-byte tag since 194
      // exceeds 127, so an element whose body is 10 bytes costs 2 + 1 + 10 = 13.
      foreach (global::BTSPLUS.TProtoBmsLimit element in BmsLimitList) {
        size += pb::CodedOutputStream.ComputeMessageSize(24, element);
      }
      foreach (global::BTSPLUS.TProtoTempFollow element in TempFollowList) {
        size += pb::CodedOutputStream.ComputeMessageSize(25, element);
      }
      if (hasCRate) {
        size += pb::CodedOutputStream.ComputeMessageSize(26, CRate);
      }
      if (hasEnvironment) {
        size += pb::CodedOutputStream.ComputeMessageSize(27, Environment);
      }
      if (hasPowExpCdtCode) {
        size += pb::CodedOutputStream.ComputeMessageSize(28, PowExpCdtCode);
      }
      // SignalLimit (29) and BusCommTime (30) also have two-byte tags, 234 and 242.
      foreach (global::BTSPLUS.TProtoBmsChgDchgSignalLimit element in SignalLimitList) {
        size += pb::CodedOutputStream.ComputeMessageSize(29, element);
      }
      foreach (global::BTSPLUS.TProtoBMSCommTime element in BusCommTimeList) {
        size += pb::CodedOutputStream.ComputeMessageSize(30, element);
      }
      if (hasStepMinDuration) {
        size += pb::CodedOutputStream.ComputeMessageSize(31, StepMinDuration);
      }
      // ChangeCVPre's tag 258 also takes two varint bytes.
      if (hasChangeCVPre) {
        size += pb::CodedOutputStream.ComputeMessageSize(32, ChangeCVPre);
      }
      // Unknown fields are counted too, matching their write at the end of WriteTo.
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// Each ParseFrom overload merges the input into a new Builder and then calls BuildParsed; the
    /// cast restores the concrete Builder type lost by the inherited MergeFrom.
    /// </summary>
    public static TProtoStepSet ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoStepSet ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      // An extension registry passed here is handed down to every nested message read during the
      // parse.
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoStepSet ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoStepSet ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoStepSet ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoStepSet ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TProtoStepSet ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoStepSet ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Reads a varint length prefix and then exactly that many bytes, so several delimited messages
    /// can follow one another in a stream.
    /// </summary>
    public static TProtoStepSet ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static TProtoStepSet ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Freezes the four lists so a built message cannot change; called from the static initializer
    /// and from BuildPartial, and returns this so it can be chained.
    /// </summary>
    private TProtoStepSet MakeReadOnly() {
      bmsLimit_.MakeReadOnly();
      tempFollow_.MakeReadOnly();
      signalLimit_.MakeReadOnly();
      busCommTime_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    /// <summary>
    /// The new builder shares this message until its first change, then copies; the original is
    /// left as it was.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    /// <summary>
    /// Same as ToBuilder, for a prototype passed in.
    /// </summary>
    public static Builder CreateBuilder(TProtoStepSet prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoStepSet, TProtoStepSet.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      /// <summary>
      /// Starts on the shared default, flagged read-only, so nothing is allocated until the first
      /// change.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      internal Builder(TProtoStepSet cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result may be seen outside this builder; every mutating path checks it through
      /// PrepareBuilder.
      /// </summary>
      private bool resultIsReadOnly;

      /// <summary>
      /// The message under construction: shared while read-only, owned by this builder once
      /// PrepareBuilder has copied it.
      /// </summary>
      private TProtoStepSet result;

      /// <summary>
      /// Copy-on-write: replaces a shared result with a new message that has empty, writable lists,
      /// then copies every set field and list element across. The flag is cleared before MergeFrom
      /// because MergeFrom calls PrepareBuilder again and would otherwise recurse without end.
      /// </summary>
      private TProtoStepSet PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoStepSet original = result;
          result = new TProtoStepSet();
          resultIsReadOnly = false;
          // When original is the default instance this returns at once, leaving an empty new
          // message.
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      /// <summary>
      /// The base class reaches the message through this, so any base-class change also goes
      /// through copy-on-write.
      /// </summary>
      protected override TProtoStepSet MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Points back at the shared default instead of clearing fields and lists in place, which
      /// would alter a message already built from this builder.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A shared read-only result can back both builders; a private one is copied so the two
      /// builders do not see each other's edits.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.TProtoStepSet.Descriptor; }
      }

      public override TProtoStepSet DefaultInstanceForType {
        get { return TProtoStepSet.DefaultInstance; }
      }

      /// <summary>
      /// Freezes the lists and hands out result; later edits on this builder first copy, so the
      /// returned message stays as it was.
      /// </summary>
      public override TProtoStepSet BuildPartial() {
        // A builder that has not changed since the last build returns the same instance again
        // without freezing anything.
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// A message of another type goes to the base class MergeFrom rather than the typed
      /// field-by-field path below.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoStepSet) {
          return MergeFrom((TProtoStepSet) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(TProtoStepSet other) {
        // The default instance has nothing set and empty lists, so merging it changes nothing and
        // skips the copy.
        if (other == TProtoStepSet.DefaultInstance) return this;
        PrepareBuilder();
        // Singular sub-messages are merged through the Merge methods, not replaced, so fields set
        // only in this builder's Current survive.
        if (other.HasCurrent) {
          MergeCurrent(other.Current);
        }
        if (other.HasVoltage) {
          MergeVoltage(other.Voltage);
        }
        if (other.HasPower) {
          MergePower(other.Power);
        }
        if (other.HasResistance) {
          MergeResistance(other.Resistance);
        }
        if (other.HasCurRange) {
          MergeCurRange(other.CurRange);
        }
        if (other.HasPressure) {
          MergePressure(other.Pressure);
        }
        if (other.HasCycleStartNo) {
          // Plain uint32 fields are overwritten when set in other; an unset one in other leaves
          // this builder's value alone.
          CycleStartNo = other.CycleStartNo;
        }
        if (other.HasCycleLoopCnt) {
          CycleLoopCnt = other.CycleLoopCnt;
        }
        if (other.HasJempStepNo) {
          JempStepNo = other.JempStepNo;
        }
        if (other.HasAuxVol) {
          MergeAuxVol(other.AuxVol);
        }
        if (other.HasPulse) {
          MergePulse(other.Pulse);
        }
        if (other.HasSim) {
          MergeSim(other.Sim);
        }
        if (other.HasVolExpCdtCode) {
          MergeVolExpCdtCode(other.VolExpCdtCode);
        }
        if (other.HasCurExpCdtCode) {
          MergeCurExpCdtCode(other.CurExpCdtCode);
        }
        if (other.HasCtrlPara) {
          MergeCtrlPara(other.CtrlPara);
        }
        if (other.HasIsSplitCCCVC) {
          MergeIsSplitCCCVC(other.IsSplitCCCVC);
        }
        if (other.HasPresetReserveTimePause) {
          MergePresetReserveTimePause(other.PresetReserveTimePause);
        }
        if (other.HasSwitchAuxElectrode) {
          MergeSwitchAuxElectrode(other.SwitchAuxElectrode);
        }
        if (other.HasWaterCooler) {
          MergeWaterCooler(other.WaterCooler);
        }
        if (other.HasFollowParam) {
          MergeFollowParam(other.FollowParam);
        }
        // Repeated fields are appended, not replaced: two BmsLimit entries here and three in other
        // give five, in that order.
        if (other.bmsLimit_.Count != 0) {
          result.bmsLimit_.Add(other.bmsLimit_);
        }
        if (other.tempFollow_.Count != 0) {
          result.tempFollow_.Add(other.tempFollow_);
        }
        if (other.HasCRate) {
          MergeCRate(other.CRate);
        }
        if (other.HasEnvironment) {
          MergeEnvironment(other.Environment);
        }
        if (other.HasPowExpCdtCode) {
          MergePowExpCdtCode(other.PowExpCdtCode);
        }
        if (other.signalLimit_.Count != 0) {
          result.signalLimit_.Add(other.signalLimit_);
        }
        if (other.busCommTime_.Count != 0) {
          result.busCommTime_.Add(other.busCommTime_);
        }
        if (other.HasStepMinDuration) {
          MergeStepMinDuration(other.StepMinDuration);
        }
        if (other.HasChangeCVPre) {
          MergeChangeCVPre(other.ChangeCVPre);
        }
        // Unknown fields from other are combined with this builder's own.
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tag after tag until the input ends or an end-group tag closes this message; results
      /// go into result, which PrepareBuilder has just made private.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        // Created only when the first unknown field appears, seeded from the existing
        // UnknownFields so earlier ones are kept.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // Inputs that name fields instead of numbering them report tag 0 plus the name; a known
          // name is swapped for its wire tag and handled by the switch below.
          if(tag == 0 && field_name != null) {
            // Valid only because _tProtoStepSetFieldNames is sorted with the same ordinal
            // comparer; a negative result means the name is unknown.
            int field_ordinal = global::System.Array.BinarySearch(_tProtoStepSetFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoStepSetFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              // The unknown named field has been consumed, so the loop moves on to the next tag.
              continue;
            }
          }
          switch (tag) {
            case 0: {
              // Tag 0 without a name cannot be valid on the wire, so the parse fails.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag means this message was read as a group inside another message;
              // pending unknown fields are committed and control returns to the caller.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              // Unrecognised tags, including field numbers 6, 8 and 13, are kept as unknown fields
              // and are written back by WriteTo.
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            // Tag 10 is field 1 with wire type 2. If Current is already set, the new bytes are
            // merged into a copy of it, so a field sent twice combines both parts instead of
            // keeping only the last.
            case 10: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasCurrent) {
                subBuilder.MergeFrom(Current);
              }
              // Reads the length prefix and fills subBuilder from exactly that many bytes.
              input.ReadMessage(subBuilder, extensionRegistry);
              // Assigning through the property goes through SetCurrent, which also sets
              // hasCurrent.
              Current = subBuilder.BuildPartial();
              break;
            }
            // Tag 18 = 2<<3|2 for Voltage, handled like Current.
            case 18: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasVoltage) {
                subBuilder.MergeFrom(Voltage);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              Voltage = subBuilder.BuildPartial();
              break;
            }
            // Tag 26 is field 3, Power.
            case 26: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasPower) {
                subBuilder.MergeFrom(Power);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              Power = subBuilder.BuildPartial();
              break;
            }
            // Tag 34 is field 4, Resistance.
            case 34: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasResistance) {
                subBuilder.MergeFrom(Resistance);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              Resistance = subBuilder.BuildPartial();
              break;
            }
            // Tag 42 is field 5, CurRange.
            case 42: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasCurRange) {
                subBuilder.MergeFrom(CurRange);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              CurRange = subBuilder.BuildPartial();
              break;
            }
            // Tag 58 is field 7, Pressure.
            case 58: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasPressure) {
                subBuilder.MergeFrom(Pressure);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              Pressure = subBuilder.BuildPartial();
              break;
            }
            // Tag 72 = 9<<3|0, a varint.
            case 72: {
              // ReadUInt32 writes straight into the field and returns whether a value was read,
              // which becomes the has flag; a repeated tag 72 keeps the last value.
              result.hasCycleStartNo = input.ReadUInt32(ref result.cycleStartNo_);
              break;
            }
            // Tag 80 is field 10, CycleLoopCnt.
            case 80: {
              result.hasCycleLoopCnt = input.ReadUInt32(ref result.cycleLoopCnt_);
              break;
            }
            // Tag 88 is field 11, JempStepNo.
            case 88: {
              result.hasJempStepNo = input.ReadUInt32(ref result.jempStepNo_);
              break;
            }
            // Tag 98 is field 12, AuxVol.
            case 98: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasAuxVol) {
                subBuilder.MergeFrom(AuxVol);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              AuxVol = subBuilder.BuildPartial();
              break;
            }
            // Tag 114 = 14<<3|2, Pulse; an existing Pulse is merged with the incoming one, not
            // replaced.
            case 114: {
              global::BTSPLUS.TProtoPulseSet.Builder subBuilder = global::BTSPLUS.TProtoPulseSet.CreateBuilder();
              if (result.hasPulse) {
                subBuilder.MergeFrom(Pulse);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              Pulse = subBuilder.BuildPartial();
              break;
            }
            // Tag 122 is field 15, Sim.
            case 122: {
              global::BTSPLUS.TProtoSimSet.Builder subBuilder = global::BTSPLUS.TProtoSimSet.CreateBuilder();
              if (result.hasSim) {
                subBuilder.MergeFrom(Sim);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              Sim = subBuilder.BuildPartial();
              break;
            }
            // Tags 130 and 138 are fields 16 and 17, both read as TProtoExpressionLimit.
            case 130: {
              global::BTSPLUS.TProtoExpressionLimit.Builder subBuilder = global::BTSPLUS.TProtoExpressionLimit.CreateBuilder();
              if (result.hasVolExpCdtCode) {
                subBuilder.MergeFrom(VolExpCdtCode);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              VolExpCdtCode = subBuilder.BuildPartial();
              break;
            }
            case 138: {
              global::BTSPLUS.TProtoExpressionLimit.Builder subBuilder = global::BTSPLUS.TProtoExpressionLimit.CreateBuilder();
              if (result.hasCurExpCdtCode) {
                subBuilder.MergeFrom(CurExpCdtCode);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              CurExpCdtCode = subBuilder.BuildPartial();
              break;
            }
            // Tag 146 is field 18, CtrlPara.
            case 146: {
              global::BTSPLUS.TProtoCtrlStepPara.Builder subBuilder = global::BTSPLUS.TProtoCtrlStepPara.CreateBuilder();
              if (result.hasCtrlPara) {
                subBuilder.MergeFrom(CtrlPara);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              CtrlPara = subBuilder.BuildPartial();
              break;
            }
            // Tag 154 is field 19, a UInt32Value.
            case 154: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasIsSplitCCCVC) {
                subBuilder.MergeFrom(IsSplitCCCVC);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              IsSplitCCCVC = subBuilder.BuildPartial();
              break;
            }
            // Tag 162 is field 20, PresetReserveTimePause.
            case 162: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasPresetReserveTimePause) {
                subBuilder.MergeFrom(PresetReserveTimePause);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              PresetReserveTimePause = subBuilder.BuildPartial();
              break;
            }
            // Tag 170 is field 21, SwitchAuxElectrode.
            case 170: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasSwitchAuxElectrode) {
                subBuilder.MergeFrom(SwitchAuxElectrode);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              SwitchAuxElectrode = subBuilder.BuildPartial();
              break;
            }
            // Tag 178 is field 22, WaterCooler.
            case 178: {
              global::BTSPLUS.TProtoWaterCooler.Builder subBuilder = global::BTSPLUS.TProtoWaterCooler.CreateBuilder();
              if (result.hasWaterCooler) {
                subBuilder.MergeFrom(WaterCooler);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              WaterCooler = subBuilder.BuildPartial();
              break;
            }
            // Tag 186 is field 23, FollowParam.
            case 186: {
              global::BTSPLUS.TProtoFollowParam.Builder subBuilder = global::BTSPLUS.TProtoFollowParam.CreateBuilder();
              if (result.hasFollowParam) {
                subBuilder.MergeFrom(FollowParam);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              FollowParam = subBuilder.BuildPartial();
              break;
            }
            // Tag 194 = 24<<3|2; ReadMessageArray parses elements of the list, using
            // DefaultInstance as the template for each, and appends them after any already
            // present.
            case 194: {
              input.ReadMessageArray(tag, field_name, result.bmsLimit_, global::BTSPLUS.TProtoBmsLimit.DefaultInstance, extensionRegistry);
              break;
            }
            // Tag 202 is field 25; new TempFollow elements are appended in order of arrival.
            case 202: {
              input.ReadMessageArray(tag, field_name, result.tempFollow_, global::BTSPLUS.TProtoTempFollow.DefaultInstance, extensionRegistry);
              break;
            }
            // Tag 210 is field 26, CRate.
            case 210: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasCRate) {
                subBuilder.MergeFrom(CRate);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              CRate = subBuilder.BuildPartial();
              break;
            }
            // Tag 218 is field 27, Environment.
            case 218: {
              global::BTSPLUS.TProtoEnvironment.Builder subBuilder = global::BTSPLUS.TProtoEnvironment.CreateBuilder();
              if (result.hasEnvironment) {
                subBuilder.MergeFrom(Environment);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              Environment = subBuilder.BuildPartial();
              break;
            }
            // Tag 226 is field 28, PowExpCdtCode.
            case 226: {
              global::BTSPLUS.TProtoExpressionLimit.Builder subBuilder = global::BTSPLUS.TProtoExpressionLimit.CreateBuilder();
              if (result.hasPowExpCdtCode) {
                subBuilder.MergeFrom(PowExpCdtCode);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              PowExpCdtCode = subBuilder.BuildPartial();
              break;
            }
            // Tags 234 and 242 are fields 29 and 30; both append to their lists the same way as
            // BmsLimit.
            case 234: {
              input.ReadMessageArray(tag, field_name, result.signalLimit_, global::BTSPLUS.TProtoBmsChgDchgSignalLimit.DefaultInstance, extensionRegistry);
              break;
            }
            case 242: {
              input.ReadMessageArray(tag, field_name, result.busCommTime_, global::BTSPLUS.TProtoBMSCommTime.DefaultInstance, extensionRegistry);
              break;
            }
            // Tag 250 is field 31, StepMinDuration.
            case 250: {
              global::BTSPLUS.TProtoStepMinDuration.Builder subBuilder = global::BTSPLUS.TProtoStepMinDuration.CreateBuilder();
              if (result.hasStepMinDuration) {
                subBuilder.MergeFrom(StepMinDuration);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              StepMinDuration = subBuilder.BuildPartial();
              break;
            }
            // Tag 258 = 32<<3|2, ChangeCVPre, which arrives as a two-byte varint tag.
            case 258: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasChangeCVPre) {
                subBuilder.MergeFrom(ChangeCVPre);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              ChangeCVPre = subBuilder.BuildPartial();
              break;
            }
          }
        }

        // Commits collected unknown fields once the input is exhausted; with none seen the
        // existing set stays as it was.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      /// <summary>
      /// Reads result directly, without PrepareBuilder, so querying a flag never triggers a copy.
      /// </summary>
      public bool HasCurrent {
        get { return result.hasCurrent; }
      }

      public global::google.protobuf.FloatValue Current {
        get { return result.Current; }
        set { SetCurrent(value); }
      }

      /// <summary>
      /// The null check runs before PrepareBuilder, so a rejected call leaves the builder
      /// untouched; the value replaces any previous Current outright, unlike MergeCurrent.
      /// </summary>
      public Builder SetCurrent(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasCurrent = true;
        result.current_ = value;
        return this;
      }

      /// <summary>
      /// Stores the message built from builderForValue at the time of this call.
      /// </summary>
      public Builder SetCurrent(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasCurrent = true;
        result.current_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// If a non-default Current is already held, value is merged into a copy of it, so fields set
      /// in value win and the others keep their old content; otherwise value is stored as is.
      /// Either way hasCurrent ends up true.
      /// </summary>
      public Builder MergeCurrent(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasCurrent &&
            result.current_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.current_ = global::google.protobuf.FloatValue.CreateBuilder(result.current_).MergeFrom(value).BuildPartial();
        } else {
          result.current_ = value;
        }
        result.hasCurrent = true;
        return this;
      }

      /// <summary>
      /// Sets the field back to null and clears the flag; the getter then returns the default again
      /// and WriteTo skips field 1.
      /// </summary>
      public Builder ClearCurrent() {
        PrepareBuilder();
        result.hasCurrent = false;
        result.current_ = null;
        return this;
      }

      public bool HasVoltage {
        get { return result.hasVoltage; }
      }

      public global::google.protobuf.FloatValue Voltage {
        get { return result.Voltage; }
        set { SetVoltage(value); }
      }

      /// <summary>
      /// Overwrites Voltage entirely; use MergeVoltage to keep parts of an existing value.
      /// </summary>
      public Builder SetVoltage(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasVoltage = true;
        result.voltage_ = value;
        return this;
      }

      public Builder SetVoltage(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasVoltage = true;
        result.voltage_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Merges into a non-default existing Voltage, otherwise stores value directly; a null value
      /// is rejected before any change.
      /// </summary>
      public Builder MergeVoltage(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasVoltage &&
            result.voltage_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.voltage_ = global::google.protobuf.FloatValue.CreateBuilder(result.voltage_).MergeFrom(value).BuildPartial();
        } else {
          result.voltage_ = value;
        }
        result.hasVoltage = true;
        return this;
      }

      public Builder ClearVoltage() {
        PrepareBuilder();
        result.hasVoltage = false;
        result.voltage_ = null;
        return this;
      }

      public bool HasPower {
        get { return result.hasPower; }
      }

      public global::google.protobuf.FloatValue Power {
        get { return result.Power; }
        set { SetPower(value); }
      }

      /// <summary>
      /// Replaces Power outright and marks it present.
      /// </summary>
      public Builder SetPower(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasPower = true;
        result.power_ = value;
        return this;
      }

      public Builder SetPower(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasPower = true;
        result.power_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Power merge: combines with an existing non-default value, otherwise stores the argument.
      /// </summary>
      public Builder MergePower(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasPower &&
            result.power_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.power_ = global::google.protobuf.FloatValue.CreateBuilder(result.power_).MergeFrom(value).BuildPartial();
        } else {
          result.power_ = value;
        }
        result.hasPower = true;
        return this;
      }

      public Builder ClearPower() {
        PrepareBuilder();
        result.hasPower = false;
        result.power_ = null;
        return this;
      }

      public bool HasResistance {
        get { return result.hasResistance; }
      }

      public global::google.protobuf.FloatValue Resistance {
        get { return result.Resistance; }
        set { SetResistance(value); }
      }

      /// <summary>
      /// Replaces Resistance and sets its flag; null is rejected first.
      /// </summary>
      public Builder SetResistance(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasResistance = true;
        result.resistance_ = value;
        return this;
      }

      public Builder SetResistance(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasResistance = true;
        result.resistance_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Resistance merge follows the same rule as MergeCurrent.
      /// </summary>
      public Builder MergeResistance(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasResistance &&
            result.resistance_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.resistance_ = global::google.protobuf.FloatValue.CreateBuilder(result.resistance_).MergeFrom(value).BuildPartial();
        } else {
          result.resistance_ = value;
        }
        result.hasResistance = true;
        return this;
      }

      public Builder ClearResistance() {
        PrepareBuilder();
        result.hasResistance = false;
        result.resistance_ = null;
        return this;
      }

      public bool HasCurRange {
        get { return result.hasCurRange; }
      }

      public global::google.protobuf.FloatValue CurRange {
        get { return result.CurRange; }
        set { SetCurRange(value); }
      }

      /// <summary>
      /// Replaces CurRange outright.
      /// </summary>
      public Builder SetCurRange(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasCurRange = true;
        result.curRange_ = value;
        return this;
      }

      public Builder SetCurRange(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasCurRange = true;
        result.curRange_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// CurRange is merged into an existing non-default value, otherwise stored as given.
      /// </summary>
      public Builder MergeCurRange(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasCurRange &&
            result.curRange_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.curRange_ = global::google.protobuf.FloatValue.CreateBuilder(result.curRange_).MergeFrom(value).BuildPartial();
        } else {
          result.curRange_ = value;
        }
        result.hasCurRange = true;
        return this;
      }

      public Builder ClearCurRange() {
        PrepareBuilder();
        result.hasCurRange = false;
        result.curRange_ = null;
        return this;
      }

      public bool HasPressure {
        get { return result.hasPressure; }
      }

      public global::google.protobuf.FloatValue Pressure {
        get { return result.Pressure; }
        set { SetPressure(value); }
      }

      /// <summary>
      /// Replaces Pressure outright.
      /// </summary>
      public Builder SetPressure(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasPressure = true;
        result.pressure_ = value;
        return this;
      }

      public Builder SetPressure(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasPressure = true;
        result.pressure_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Pressure is merged or stored by the same rule as the other wrappers.
      /// </summary>
      public Builder MergePressure(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasPressure &&
            result.pressure_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.pressure_ = global::google.protobuf.FloatValue.CreateBuilder(result.pressure_).MergeFrom(value).BuildPartial();
        } else {
          result.pressure_ = value;
        }
        result.hasPressure = true;
        return this;
      }

      public Builder ClearPressure() {
        PrepareBuilder();
        result.hasPressure = false;
        result.pressure_ = null;
        return this;
      }

      public bool HasCycleStartNo {
        get { return result.hasCycleStartNo; }
      }

      [global::System.CLSCompliant(false)]
      public uint CycleStartNo {
        get { return result.CycleStartNo; }
        set { SetCycleStartNo(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetCycleStartNo(uint value) {
        PrepareBuilder();
        result.hasCycleStartNo = true;
        result.cycleStartNo_ = value;
        return this;
      }

      /// <summary>
      /// Resets the flag and the value, so CycleStartNo reads 0 again and field 9 is skipped on
      /// write.
      /// </summary>
      public Builder ClearCycleStartNo() {
        PrepareBuilder();
        result.hasCycleStartNo = false;
        result.cycleStartNo_ = 0;
        return this;
      }

      public bool HasCycleLoopCnt {
        get { return result.hasCycleLoopCnt; }
      }

      [global::System.CLSCompliant(false)]
      public uint CycleLoopCnt {
        get { return result.CycleLoopCnt; }
        set { SetCycleLoopCnt(value); }
      }

      /// <summary>
      /// Stores the loop count and marks it present.
      /// </summary>
      [global::System.CLSCompliant(false)]
      public Builder SetCycleLoopCnt(uint value) {
        PrepareBuilder();
        result.hasCycleLoopCnt = true;
        result.cycleLoopCnt_ = value;
        return this;
      }

      /// <summary>
      /// Returns CycleLoopCnt to 0 and unset.
      /// </summary>
      public Builder ClearCycleLoopCnt() {
        PrepareBuilder();
        result.hasCycleLoopCnt = false;
        result.cycleLoopCnt_ = 0;
        return this;
      }

      public bool HasJempStepNo {
        get { return result.hasJempStepNo; }
      }

      [global::System.CLSCompliant(false)]
      public uint JempStepNo {
        get { return result.JempStepNo; }
        set { SetJempStepNo(value); }
      }

      /// <summary>
      /// Stores the JempStepNo value and marks it present; there is no merge variant for the scalar
      /// counters.
      /// </summary>
      [global::System.CLSCompliant(false)]
      public Builder SetJempStepNo(uint value) {
        PrepareBuilder();
        result.hasJempStepNo = true;
        result.jempStepNo_ = value;
        return this;
      }

      /// <summary>
      /// Returns JempStepNo to 0 and unset.
      /// </summary>
      public Builder ClearJempStepNo() {
        PrepareBuilder();
        result.hasJempStepNo = false;
        result.jempStepNo_ = 0;
        return this;
      }

      public bool HasAuxVol {
        get { return result.hasAuxVol; }
      }

      public global::google.protobuf.FloatValue AuxVol {
        get { return result.AuxVol; }
        set { SetAuxVol(value); }
      }

      /// <summary>
      /// Replaces AuxVol outright.
      /// </summary>
      public Builder SetAuxVol(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasAuxVol = true;
        result.auxVol_ = value;
        return this;
      }

      public Builder SetAuxVol(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasAuxVol = true;
        result.auxVol_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// AuxVol is merged into an existing non-default value, otherwise stored as given.
      /// </summary>
      public Builder MergeAuxVol(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasAuxVol &&
            result.auxVol_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.auxVol_ = global::google.protobuf.FloatValue.CreateBuilder(result.auxVol_).MergeFrom(value).BuildPartial();
        } else {
          result.auxVol_ = value;
        }
        result.hasAuxVol = true;
        return this;
      }

      public Builder ClearAuxVol() {
        PrepareBuilder();
        result.hasAuxVol = false;
        result.auxVol_ = null;
        return this;
      }

      public bool HasPulse {
        get { return result.hasPulse; }
      }

      public global::BTSPLUS.TProtoPulseSet Pulse {
        get { return result.Pulse; }
        set { SetPulse(value); }
      }

      /// <summary>
      /// Replaces Pulse with a TProtoPulseSet; null is rejected before any change.
      /// </summary>
      public Builder SetPulse(global::BTSPLUS.TProtoPulseSet value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasPulse = true;
        result.pulse_ = value;
        return this;
      }

      public Builder SetPulse(global::BTSPLUS.TProtoPulseSet.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasPulse = true;
        result.pulse_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Combines with an existing non-default Pulse through TProtoPulseSet's own builder;
      /// otherwise value is stored directly.
      /// </summary>
      public Builder MergePulse(global::BTSPLUS.TProtoPulseSet value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasPulse &&
            result.pulse_ != global::BTSPLUS.TProtoPulseSet.DefaultInstance) {
            result.pulse_ = global::BTSPLUS.TProtoPulseSet.CreateBuilder(result.pulse_).MergeFrom(value).BuildPartial();
        } else {
          result.pulse_ = value;
        }
        result.hasPulse = true;
        return this;
      }

      /// <summary>
      /// Sets Pulse back to null; the getter then returns TProtoPulseSet.DefaultInstance.
      /// </summary>
      public Builder ClearPulse() {
        PrepareBuilder();
        result.hasPulse = false;
        result.pulse_ = null;
        return this;
      }

      public bool HasSim {
        get { return result.hasSim; }
      }

      public global::BTSPLUS.TProtoSimSet Sim {
        get { return result.Sim; }
        set { SetSim(value); }
      }

      /// <summary>
      /// Replaces Sim outright.
      /// </summary>
      public Builder SetSim(global::BTSPLUS.TProtoSimSet value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasSim = true;
        result.sim_ = value;
        return this;
      }

      public Builder SetSim(global::BTSPLUS.TProtoSimSet.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasSim = true;
        result.sim_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Sim is merged by TProtoSimSet's builder when a non-default value is present.
      /// </summary>
      public Builder MergeSim(global::BTSPLUS.TProtoSimSet value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasSim &&
            result.sim_ != global::BTSPLUS.TProtoSimSet.DefaultInstance) {
            result.sim_ = global::BTSPLUS.TProtoSimSet.CreateBuilder(result.sim_).MergeFrom(value).BuildPartial();
        } else {
          result.sim_ = value;
        }
        result.hasSim = true;
        return this;
      }

      public Builder ClearSim() {
        PrepareBuilder();
        result.hasSim = false;
        result.sim_ = null;
        return this;
      }

      public bool HasVolExpCdtCode {
        get { return result.hasVolExpCdtCode; }
      }

      public global::BTSPLUS.TProtoExpressionLimit VolExpCdtCode {
        get { return result.VolExpCdtCode; }
        set { SetVolExpCdtCode(value); }
      }

      /// <summary>
      /// Replaces the voltage expression limit held in field 16.
      /// </summary>
      public Builder SetVolExpCdtCode(global::BTSPLUS.TProtoExpressionLimit value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasVolExpCdtCode = true;
        result.volExpCdtCode_ = value;
        return this;
      }

      public Builder SetVolExpCdtCode(global::BTSPLUS.TProtoExpressionLimit.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasVolExpCdtCode = true;
        result.volExpCdtCode_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Merges into an existing non-default TProtoExpressionLimit in field 16, otherwise stores
      /// value.
      /// </summary>
      public Builder MergeVolExpCdtCode(global::BTSPLUS.TProtoExpressionLimit value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasVolExpCdtCode &&
            result.volExpCdtCode_ != global::BTSPLUS.TProtoExpressionLimit.DefaultInstance) {
            result.volExpCdtCode_ = global::BTSPLUS.TProtoExpressionLimit.CreateBuilder(result.volExpCdtCode_).MergeFrom(value).BuildPartial();
        } else {
          result.volExpCdtCode_ = value;
        }
        result.hasVolExpCdtCode = true;
        return this;
      }

      public Builder ClearVolExpCdtCode() {
        PrepareBuilder();
        result.hasVolExpCdtCode = false;
        result.volExpCdtCode_ = null;
        return this;
      }

      public bool HasCurExpCdtCode {
        get { return result.hasCurExpCdtCode; }
      }

      public global::BTSPLUS.TProtoExpressionLimit CurExpCdtCode {
        get { return result.CurExpCdtCode; }
        set { SetCurExpCdtCode(value); }
      }

      /// <summary>
      /// Replaces the limit in field 17, independent of fields 16 and 28 although they share a
      /// type.
      /// </summary>
      public Builder SetCurExpCdtCode(global::BTSPLUS.TProtoExpressionLimit value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasCurExpCdtCode = true;
        result.curExpCdtCode_ = value;
        return this;
      }

      public Builder SetCurExpCdtCode(global::BTSPLUS.TProtoExpressionLimit.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasCurExpCdtCode = true;
        result.curExpCdtCode_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Merge rule for field 17, matching MergeVolExpCdtCode.
      /// </summary>
      public Builder MergeCurExpCdtCode(global::BTSPLUS.TProtoExpressionLimit value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasCurExpCdtCode &&
            result.curExpCdtCode_ != global::BTSPLUS.TProtoExpressionLimit.DefaultInstance) {
            result.curExpCdtCode_ = global::BTSPLUS.TProtoExpressionLimit.CreateBuilder(result.curExpCdtCode_).MergeFrom(value).BuildPartial();
        } else {
          result.curExpCdtCode_ = value;
        }
        result.hasCurExpCdtCode = true;
        return this;
      }

      public Builder ClearCurExpCdtCode() {
        PrepareBuilder();
        result.hasCurExpCdtCode = false;
        result.curExpCdtCode_ = null;
        return this;
      }

      public bool HasCtrlPara {
        get { return result.hasCtrlPara; }
      }

      public global::BTSPLUS.TProtoCtrlStepPara CtrlPara {
        get { return result.CtrlPara; }
        set { SetCtrlPara(value); }
      }

      /// <summary>
      /// Replaces CtrlPara outright.
      /// </summary>
      public Builder SetCtrlPara(global::BTSPLUS.TProtoCtrlStepPara value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasCtrlPara = true;
        result.ctrlPara_ = value;
        return this;
      }

      public Builder SetCtrlPara(global::BTSPLUS.TProtoCtrlStepPara.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasCtrlPara = true;
        result.ctrlPara_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// CtrlPara is merged into an existing non-default value, otherwise stored directly.
      /// </summary>
      public Builder MergeCtrlPara(global::BTSPLUS.TProtoCtrlStepPara value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasCtrlPara &&
            result.ctrlPara_ != global::BTSPLUS.TProtoCtrlStepPara.DefaultInstance) {
            result.ctrlPara_ = global::BTSPLUS.TProtoCtrlStepPara.CreateBuilder(result.ctrlPara_).MergeFrom(value).BuildPartial();
        } else {
          result.ctrlPara_ = value;
        }
        result.hasCtrlPara = true;
        return this;
      }

      public Builder ClearCtrlPara() {
        PrepareBuilder();
        result.hasCtrlPara = false;
        result.ctrlPara_ = null;
        return this;
      }

      public bool HasIsSplitCCCVC {
        get { return result.hasIsSplitCCCVC; }
      }

      public global::google.protobuf.UInt32Value IsSplitCCCVC {
        get { return result.IsSplitCCCVC; }
        set { SetIsSplitCCCVC(value); }
      }

      /// <summary>
      /// Replaces the IsSplitCCCVC wrapper; a wrapper holding 0 still counts as present.
      /// </summary>
      public Builder SetIsSplitCCCVC(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasIsSplitCCCVC = true;
        result.isSplitCCCVC_ = value;
        return this;
      }

      public Builder SetIsSplitCCCVC(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasIsSplitCCCVC = true;
        result.isSplitCCCVC_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Merging two UInt32Value wrappers leaves the incoming inner value in place when it is set.
      /// </summary>
      public Builder MergeIsSplitCCCVC(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasIsSplitCCCVC &&
            result.isSplitCCCVC_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.isSplitCCCVC_ = global::google.protobuf.UInt32Value.CreateBuilder(result.isSplitCCCVC_).MergeFrom(value).BuildPartial();
        } else {
          result.isSplitCCCVC_ = value;
        }
        result.hasIsSplitCCCVC = true;
        return this;
      }

      public Builder ClearIsSplitCCCVC() {
        PrepareBuilder();
        result.hasIsSplitCCCVC = false;
        result.isSplitCCCVC_ = null;
        return this;
      }

      public bool HasPresetReserveTimePause {
        get { return result.hasPresetReserveTimePause; }
      }

      public global::google.protobuf.FloatValue PresetReserveTimePause {
        get { return result.PresetReserveTimePause; }
        set { SetPresetReserveTimePause(value); }
      }

      /// <summary>
      /// Replaces PresetReserveTimePause outright.
      /// </summary>
      public Builder SetPresetReserveTimePause(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasPresetReserveTimePause = true;
        result.presetReserveTimePause_ = value;
        return this;
      }

      public Builder SetPresetReserveTimePause(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasPresetReserveTimePause = true;
        result.presetReserveTimePause_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Merges into an existing non-default PresetReserveTimePause, otherwise stores value.
      /// </summary>
      public Builder MergePresetReserveTimePause(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasPresetReserveTimePause &&
            result.presetReserveTimePause_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.presetReserveTimePause_ = global::google.protobuf.FloatValue.CreateBuilder(result.presetReserveTimePause_).MergeFrom(value).BuildPartial();
        } else {
          result.presetReserveTimePause_ = value;
        }
        result.hasPresetReserveTimePause = true;
        return this;
      }

      public Builder ClearPresetReserveTimePause() {
        PrepareBuilder();
        result.hasPresetReserveTimePause = false;
        result.presetReserveTimePause_ = null;
        return this;
      }

      public bool HasSwitchAuxElectrode {
        get { return result.hasSwitchAuxElectrode; }
      }

      public global::google.protobuf.UInt32Value SwitchAuxElectrode {
        get { return result.SwitchAuxElectrode; }
        set { SetSwitchAuxElectrode(value); }
      }

      /// <summary>
      /// Replaces SwitchAuxElectrode outright.
      /// </summary>
      public Builder SetSwitchAuxElectrode(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasSwitchAuxElectrode = true;
        result.switchAuxElectrode_ = value;
        return this;
      }

      public Builder SetSwitchAuxElectrode(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasSwitchAuxElectrode = true;
        result.switchAuxElectrode_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Merge rule for SwitchAuxElectrode, as for IsSplitCCCVC.
      /// </summary>
      public Builder MergeSwitchAuxElectrode(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasSwitchAuxElectrode &&
            result.switchAuxElectrode_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.switchAuxElectrode_ = global::google.protobuf.UInt32Value.CreateBuilder(result.switchAuxElectrode_).MergeFrom(value).BuildPartial();
        } else {
          result.switchAuxElectrode_ = value;
        }
        result.hasSwitchAuxElectrode = true;
        return this;
      }

      public Builder ClearSwitchAuxElectrode() {
        PrepareBuilder();
        result.hasSwitchAuxElectrode = false;
        result.switchAuxElectrode_ = null;
        return this;
      }

      public bool HasWaterCooler {
        get { return result.hasWaterCooler; }
      }

      public global::BTSPLUS.TProtoWaterCooler WaterCooler {
        get { return result.WaterCooler; }
        set { SetWaterCooler(value); }
      }

      /// <summary>
      /// Replaces WaterCooler outright.
      /// </summary>
      public Builder SetWaterCooler(global::BTSPLUS.TProtoWaterCooler value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasWaterCooler = true;
        result.waterCooler_ = value;
        return this;
      }

      public Builder SetWaterCooler(global::BTSPLUS.TProtoWaterCooler.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasWaterCooler = true;
        result.waterCooler_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// WaterCooler is merged through its own builder when a non-default value is held.
      /// </summary>
      public Builder MergeWaterCooler(global::BTSPLUS.TProtoWaterCooler value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasWaterCooler &&
            result.waterCooler_ != global::BTSPLUS.TProtoWaterCooler.DefaultInstance) {
            result.waterCooler_ = global::BTSPLUS.TProtoWaterCooler.CreateBuilder(result.waterCooler_).MergeFrom(value).BuildPartial();
        } else {
          result.waterCooler_ = value;
        }
        result.hasWaterCooler = true;
        return this;
      }

      public Builder ClearWaterCooler() {
        PrepareBuilder();
        result.hasWaterCooler = false;
        result.waterCooler_ = null;
        return this;
      }

      public bool HasFollowParam {
        get { return result.hasFollowParam; }
      }

      public global::BTSPLUS.TProtoFollowParam FollowParam {
        get { return result.FollowParam; }
        set { SetFollowParam(value); }
      }

      /// <summary>
      /// Replaces FollowParam outright.
      /// </summary>
      public Builder SetFollowParam(global::BTSPLUS.TProtoFollowParam value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasFollowParam = true;
        result.followParam_ = value;
        return this;
      }

      public Builder SetFollowParam(global::BTSPLUS.TProtoFollowParam.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasFollowParam = true;
        result.followParam_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// FollowParam is merged or stored by the same rule as the other nested messages.
      /// </summary>
      public Builder MergeFollowParam(global::BTSPLUS.TProtoFollowParam value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasFollowParam &&
            result.followParam_ != global::BTSPLUS.TProtoFollowParam.DefaultInstance) {
            result.followParam_ = global::BTSPLUS.TProtoFollowParam.CreateBuilder(result.followParam_).MergeFrom(value).BuildPartial();
        } else {
          result.followParam_ = value;
        }
        result.hasFollowParam = true;
        return this;
      }

      public Builder ClearFollowParam() {
        PrepareBuilder();
        result.hasFollowParam = false;
        result.followParam_ = null;
        return this;
      }

      /// <summary>
      /// Calls PrepareBuilder and returns the live private list, so changes made through it go
      /// straight into the message being built.
      /// </summary>
      public pbc::IPopsicleList<global::BTSPLUS.TProtoBmsLimit> BmsLimitList {
        get { return PrepareBuilder().bmsLimit_; }
      }

      /// <summary>
      /// Reads result without PrepareBuilder, so counting never forces a copy.
      /// </summary>
      public int BmsLimitCount {
        get { return result.BmsLimitCount; }
      }

      public global::BTSPLUS.TProtoBmsLimit GetBmsLimit(int index) {
        return result.GetBmsLimit(index);
      }

      /// <summary>
      /// Replaces the element at index, which must lie in 0..BmsLimitCount-1 or the list's indexer
      /// throws; null is rejected first.
      /// </summary>
      public Builder SetBmsLimit(int index, global::BTSPLUS.TProtoBmsLimit value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.bmsLimit_[index] = value;
        return this;
      }

      public Builder SetBmsLimit(int index, global::BTSPLUS.TProtoBmsLimit.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.bmsLimit_[index] = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Appends one element at the end; the order of additions is the order written.
      /// </summary>
      public Builder AddBmsLimit(global::BTSPLUS.TProtoBmsLimit value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.bmsLimit_.Add(value);
        return this;
      }

      public Builder AddBmsLimit(global::BTSPLUS.TProtoBmsLimit.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.bmsLimit_.Add(builderForValue.Build());
        return this;
      }

      /// <summary>
      /// Appends every element of values in enumeration order, after the existing ones.
      /// </summary>
      public Builder AddRangeBmsLimit(scg::IEnumerable<global::BTSPLUS.TProtoBmsLimit> values) {
        PrepareBuilder();
        result.bmsLimit_.Add(values);
        return this;
      }

      /// <summary>
      /// Empties only this builder's private list; messages already built keep their frozen lists.
      /// </summary>
      public Builder ClearBmsLimit() {
        PrepareBuilder();
        result.bmsLimit_.Clear();
        return this;
      }

      /// <summary>
      /// Returns the live private TempFollow list after PrepareBuilder.
      /// </summary>
      public pbc::IPopsicleList<global::BTSPLUS.TProtoTempFollow> TempFollowList {
        get { return PrepareBuilder().tempFollow_; }
      }

      public int TempFollowCount {
        get { return result.TempFollowCount; }
      }

      public global::BTSPLUS.TProtoTempFollow GetTempFollow(int index) {
        return result.GetTempFollow(index);
      }

      /// <summary>
      /// Replaces the TempFollow at index, which must be within the current count.
      /// </summary>
      public Builder SetTempFollow(int index, global::BTSPLUS.TProtoTempFollow value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.tempFollow_[index] = value;
        return this;
      }

      public Builder SetTempFollow(int index, global::BTSPLUS.TProtoTempFollow.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.tempFollow_[index] = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Appends one TempFollow at the end.
      /// </summary>
      public Builder AddTempFollow(global::BTSPLUS.TProtoTempFollow value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.tempFollow_.Add(value);
        return this;
      }

      public Builder AddTempFollow(global::BTSPLUS.TProtoTempFollow.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.tempFollow_.Add(builderForValue.Build());
        return this;
      }

      /// <summary>
      /// Appends all of values in order.
      /// </summary>
      public Builder AddRangeTempFollow(scg::IEnumerable<global::BTSPLUS.TProtoTempFollow> values) {
        PrepareBuilder();
        result.tempFollow_.Add(values);
        return this;
      }

      /// <summary>
      /// Empties this builder's private TempFollow list.
      /// </summary>
      public Builder ClearTempFollow() {
        PrepareBuilder();
        result.tempFollow_.Clear();
        return this;
      }

      public bool HasCRate {
        get { return result.hasCRate; }
      }

      public global::google.protobuf.FloatValue CRate {
        get { return result.CRate; }
        set { SetCRate(value); }
      }

      /// <summary>
      /// Replaces CRate outright.
      /// </summary>
      public Builder SetCRate(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasCRate = true;
        result.cRate_ = value;
        return this;
      }

      public Builder SetCRate(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasCRate = true;
        result.cRate_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// CRate is merged into an existing non-default value, otherwise stored as given.
      /// </summary>
      public Builder MergeCRate(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasCRate &&
            result.cRate_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.cRate_ = global::google.protobuf.FloatValue.CreateBuilder(result.cRate_).MergeFrom(value).BuildPartial();
        } else {
          result.cRate_ = value;
        }
        result.hasCRate = true;
        return this;
      }

      public Builder ClearCRate() {
        PrepareBuilder();
        result.hasCRate = false;
        result.cRate_ = null;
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
      /// Replaces Environment outright.
      /// </summary>
      public Builder SetEnvironment(global::BTSPLUS.TProtoEnvironment value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasEnvironment = true;
        result.environment_ = value;
        return this;
      }

      public Builder SetEnvironment(global::BTSPLUS.TProtoEnvironment.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasEnvironment = true;
        result.environment_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Environment is merged through TProtoEnvironment's builder when a non-default value is
      /// held.
      /// </summary>
      public Builder MergeEnvironment(global::BTSPLUS.TProtoEnvironment value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasEnvironment &&
            result.environment_ != global::BTSPLUS.TProtoEnvironment.DefaultInstance) {
            result.environment_ = global::BTSPLUS.TProtoEnvironment.CreateBuilder(result.environment_).MergeFrom(value).BuildPartial();
        } else {
          result.environment_ = value;
        }
        result.hasEnvironment = true;
        return this;
      }

      public Builder ClearEnvironment() {
        PrepareBuilder();
        result.hasEnvironment = false;
        result.environment_ = null;
        return this;
      }

      public bool HasPowExpCdtCode {
        get { return result.hasPowExpCdtCode; }
      }

      public global::BTSPLUS.TProtoExpressionLimit PowExpCdtCode {
        get { return result.PowExpCdtCode; }
        set { SetPowExpCdtCode(value); }
      }

      /// <summary>
      /// Replaces the power expression limit in field 28.
      /// </summary>
      public Builder SetPowExpCdtCode(global::BTSPLUS.TProtoExpressionLimit value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasPowExpCdtCode = true;
        result.powExpCdtCode_ = value;
        return this;
      }

      public Builder SetPowExpCdtCode(global::BTSPLUS.TProtoExpressionLimit.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasPowExpCdtCode = true;
        result.powExpCdtCode_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Merge rule for field 28, the same as for fields 16 and 17.
      /// </summary>
      public Builder MergePowExpCdtCode(global::BTSPLUS.TProtoExpressionLimit value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasPowExpCdtCode &&
            result.powExpCdtCode_ != global::BTSPLUS.TProtoExpressionLimit.DefaultInstance) {
            result.powExpCdtCode_ = global::BTSPLUS.TProtoExpressionLimit.CreateBuilder(result.powExpCdtCode_).MergeFrom(value).BuildPartial();
        } else {
          result.powExpCdtCode_ = value;
        }
        result.hasPowExpCdtCode = true;
        return this;
      }

      public Builder ClearPowExpCdtCode() {
        PrepareBuilder();
        result.hasPowExpCdtCode = false;
        result.powExpCdtCode_ = null;
        return this;
      }

      /// <summary>
      /// Returns the live private SignalLimit list after PrepareBuilder.
      /// </summary>
      public pbc::IPopsicleList<global::BTSPLUS.TProtoBmsChgDchgSignalLimit> SignalLimitList {
        get { return PrepareBuilder().signalLimit_; }
      }

      public int SignalLimitCount {
        get { return result.SignalLimitCount; }
      }

      public global::BTSPLUS.TProtoBmsChgDchgSignalLimit GetSignalLimit(int index) {
        return result.GetSignalLimit(index);
      }

      /// <summary>
      /// Replaces the SignalLimit at index, which must be within the current count.
      /// </summary>
      public Builder SetSignalLimit(int index, global::BTSPLUS.TProtoBmsChgDchgSignalLimit value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.signalLimit_[index] = value;
        return this;
      }

      public Builder SetSignalLimit(int index, global::BTSPLUS.TProtoBmsChgDchgSignalLimit.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.signalLimit_[index] = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Appends one SignalLimit at the end.
      /// </summary>
      public Builder AddSignalLimit(global::BTSPLUS.TProtoBmsChgDchgSignalLimit value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.signalLimit_.Add(value);
        return this;
      }

      public Builder AddSignalLimit(global::BTSPLUS.TProtoBmsChgDchgSignalLimit.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.signalLimit_.Add(builderForValue.Build());
        return this;
      }

      /// <summary>
      /// Appends all of values in order.
      /// </summary>
      public Builder AddRangeSignalLimit(scg::IEnumerable<global::BTSPLUS.TProtoBmsChgDchgSignalLimit> values) {
        PrepareBuilder();
        result.signalLimit_.Add(values);
        return this;
      }

      /// <summary>
      /// Empties only this builder's private SignalLimit list.
      /// </summary>
      public Builder ClearSignalLimit() {
        PrepareBuilder();
        result.signalLimit_.Clear();
        return this;
      }

      /// <summary>
      /// Returns the live private BusCommTime list after PrepareBuilder.
      /// </summary>
      public pbc::IPopsicleList<global::BTSPLUS.TProtoBMSCommTime> BusCommTimeList {
        get { return PrepareBuilder().busCommTime_; }
      }

      public int BusCommTimeCount {
        get { return result.BusCommTimeCount; }
      }

      public global::BTSPLUS.TProtoBMSCommTime GetBusCommTime(int index) {
        return result.GetBusCommTime(index);
      }

      /// <summary>
      /// Replaces the BusCommTime at index, which must be within the current count.
      /// </summary>
      public Builder SetBusCommTime(int index, global::BTSPLUS.TProtoBMSCommTime value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.busCommTime_[index] = value;
        return this;
      }

      public Builder SetBusCommTime(int index, global::BTSPLUS.TProtoBMSCommTime.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.busCommTime_[index] = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Appends one BusCommTime at the end.
      /// </summary>
      public Builder AddBusCommTime(global::BTSPLUS.TProtoBMSCommTime value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.busCommTime_.Add(value);
        return this;
      }

      public Builder AddBusCommTime(global::BTSPLUS.TProtoBMSCommTime.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.busCommTime_.Add(builderForValue.Build());
        return this;
      }

      /// <summary>
      /// Appends all of values in order.
      /// </summary>
      public Builder AddRangeBusCommTime(scg::IEnumerable<global::BTSPLUS.TProtoBMSCommTime> values) {
        PrepareBuilder();
        result.busCommTime_.Add(values);
        return this;
      }

      /// <summary>
      /// Empties only this builder's private BusCommTime list.
      /// </summary>
      public Builder ClearBusCommTime() {
        PrepareBuilder();
        result.busCommTime_.Clear();
        return this;
      }

      public bool HasStepMinDuration {
        get { return result.hasStepMinDuration; }
      }

      public global::BTSPLUS.TProtoStepMinDuration StepMinDuration {
        get { return result.StepMinDuration; }
        set { SetStepMinDuration(value); }
      }

      /// <summary>
      /// Replaces StepMinDuration outright.
      /// </summary>
      public Builder SetStepMinDuration(global::BTSPLUS.TProtoStepMinDuration value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasStepMinDuration = true;
        result.stepMinDuration_ = value;
        return this;
      }

      public Builder SetStepMinDuration(global::BTSPLUS.TProtoStepMinDuration.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasStepMinDuration = true;
        result.stepMinDuration_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// StepMinDuration is merged into an existing non-default value, otherwise stored directly.
      /// </summary>
      public Builder MergeStepMinDuration(global::BTSPLUS.TProtoStepMinDuration value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasStepMinDuration &&
            result.stepMinDuration_ != global::BTSPLUS.TProtoStepMinDuration.DefaultInstance) {
            result.stepMinDuration_ = global::BTSPLUS.TProtoStepMinDuration.CreateBuilder(result.stepMinDuration_).MergeFrom(value).BuildPartial();
        } else {
          result.stepMinDuration_ = value;
        }
        result.hasStepMinDuration = true;
        return this;
      }

      public Builder ClearStepMinDuration() {
        PrepareBuilder();
        result.hasStepMinDuration = false;
        result.stepMinDuration_ = null;
        return this;
      }

      public bool HasChangeCVPre {
        get { return result.hasChangeCVPre; }
      }

      public global::google.protobuf.FloatValue ChangeCVPre {
        get { return result.ChangeCVPre; }
        set { SetChangeCVPre(value); }
      }

      /// <summary>
      /// Replaces ChangeCVPre outright; null is rejected first.
      /// </summary>
      public Builder SetChangeCVPre(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasChangeCVPre = true;
        result.changeCVPre_ = value;
        return this;
      }

      public Builder SetChangeCVPre(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasChangeCVPre = true;
        result.changeCVPre_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// ChangeCVPre is merged into an existing non-default FloatValue, otherwise stored as given;
      /// hasChangeCVPre is true afterwards either way.
      /// </summary>
      public Builder MergeChangeCVPre(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasChangeCVPre &&
            result.changeCVPre_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.changeCVPre_ = global::google.protobuf.FloatValue.CreateBuilder(result.changeCVPre_).MergeFrom(value).BuildPartial();
        } else {
          result.changeCVPre_ = value;
        }
        result.hasChangeCVPre = true;
        return this;
      }

      /// <summary>
      /// Sets ChangeCVPre back to null and clears its flag, so field 32 is no longer written and
      /// the getter returns the default.
      /// </summary>
      public Builder ClearChangeCVPre() {
        PrepareBuilder();
        result.hasChangeCVPre = false;
        result.changeCVPre_ = null;
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
