/*
 * Holds one set of readings as an immutable protocol-buffers message. It carries cycle and step
 * numbers, TStepType and TChStatus enums, Voltage and Current, capacities, energies, run times and
 * several Reserve and flag values, plus two repeated lists. A built instance never changes: all
 * edits go through the nested Builder, which copies the message on its first change and freezes it
 * again in BuildPartial. Parsing runs ParseFrom → Builder.MergeFrom(input) → BuildParsed, routing
 * each wire tag to its field and keeping unrecognised tags and out-of-range enum values as unknown
 * fields. WriteTo emits set fields in field-number order, then the unknown fields, using a cached
 * size.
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
  /// Message TProtoMainRt of RtData.proto (BTSPLUS.RtData), fields and numbers as its embedded descriptor gives them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoMainRt : pb::GeneratedMessage<TProtoMainRt, TProtoMainRt.Builder>, ProtoInterface {
    /// <summary>
    /// Shared, frozen, empty message: every presence flag is false and both lists are empty and
    /// read-only. It is returned by DefaultInstance and is the starting point of every new Builder,
    /// which is why builders copy before writing instead of changing it.
    /// </summary>
    private static readonly TProtoMainRt defaultInstance;

    /// <summary>
    /// Kept in ordinal string order because Builder.MergeFrom finds names with Array.BinarySearch
    /// (uppercase sorts before lowercase, so "ChConnect" &lt; "ChStatus" &lt; "ChgCap"). WriteTo
    /// also picks names by position, so inserting or reordering entries breaks both users.
    /// </summary>
    private static readonly string[] _tProtoMainRtFieldNames;

    /// <summary>
    /// Parallel to the name table, so index i is the tag of name i. Each tag is field number × 8
    /// plus wire type, e.g. ChConnect → 24×8+0 = 192 and Voltage → 7×8+5 = 61.
    /// </summary>
    private static readonly uint[] _tProtoMainRtFieldTags;

    /// <summary>
    /// Runs once before the type is first used: freezes the default instance and fills the name and
    /// tag tables that MergeFrom and WriteTo read.
    /// </summary>
    static TProtoMainRt() {
      defaultInstance = new TProtoMainRt().MakeReadOnly();
      _tProtoMainRtFieldNames = new string[] { "ChConnect", "ChStatus", "ChgCap", "ChgEnergy", "CurRange", "Current", "CycleNo", "DchgCap", "DchgEEnergy", "ForbidResume", "IsCali", "LogInfo", "LogValue", "ReserveCycle", "ReserveStepNo", "ReserveTime", "ReserveTimeOut", "ReserveType", "StepNo", "StepRunTime", "StepType", "TestID", "TotalCap", "TotalEng", "TotolRunTime", "VoiceLightState", "Voltage",  };
      _tProtoMainRtFieldTags = new uint[] { 192, 40, 73, 89, 109, 69, 16, 81, 97, 200, 208, 112, 189, 144, 136, 168, 176, 152, 24, 48, 32, 128, 217, 225, 120, 160, 61,  };
      // Reading RtData.Descriptor makes RtData's type initializer run, so the descriptor and
      // accessor table returned by Descriptor and InternalFieldAccessors exist before they are
      // asked for; the comparison result is discarded.
      object.ReferenceEquals(global::BTSPLUS.RtData.Descriptor, null);
    }

    /// <summary>
    /// Private, so new instances come only from the static constructor and Builder.PrepareBuilder.
    /// </summary>
    private TProtoMainRt() { }

    public static TProtoMainRt DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoMainRt DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoMainRt ThisMessage {
      get { return this; }
    }

    /// <summary>
    /// Taken from RtData, whose initialization the static constructor has already forced.
    /// </summary>
    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.RtData.internal__static_BTSPLUS_TProtoMainRt__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoMainRt, TProtoMainRt.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.RtData.internal__static_BTSPLUS_TProtoMainRt__FieldAccessorTable; }
    }

    /// <summary>
    /// On the wire this field's tag is 16 (2×8, varint), the case in Builder.MergeFrom that fills
    /// cycleNo_.
    /// </summary>
    public const int CycleNoFieldNumber = 2;

    /// <summary>
    /// Presence is tracked apart from the value, so an explicit 0 differs from an unset field; only
    /// fields whose flag is true are written, sized or merged.
    /// </summary>
    private bool hasCycleNo;

    private uint cycleNo_ = 0;

    public bool HasCycleNo {
      get { return hasCycleNo; }
    }

    [global::System.CLSCompliant(false)]
    public uint CycleNo {
      get { return cycleNo_; }
    }

    public const int StepNoFieldNumber = 3;

    /// <summary>
    /// PopsicleList stays writable while a Builder owns the message and is frozen by MakeReadOnly,
    /// after which this list can no longer change.
    /// </summary>
    private pbc::PopsicleList<uint> stepNo_ = new pbc::PopsicleList<uint>();

    [global::System.CLSCompliant(false)]
    public scg::IList<uint> StepNoList {
      // Hands out a read-only wrapper, so code holding a built message can't add elements; changes
      // go through Builder.StepNoList or AddStepNo.
      get { return pbc::Lists.AsReadOnly(stepNo_); }
    }

    public int StepNoCount {
      get { return stepNo_.Count; }
    }

    [global::System.CLSCompliant(false)]
    public uint GetStepNo(int index) {
      return stepNo_[index];
    }

    public const int StepTypeFieldNumber = 4;

    private bool hasStepType;

    /// <summary>
    /// An unset field reports stNoneStep; ClearStepType restores this value.
    /// </summary>
    private global::BTSPLUS.TStepType stepType_ = global::BTSPLUS.TStepType.stNoneStep;

    public bool HasStepType {
      get { return hasStepType; }
    }

    public global::BTSPLUS.TStepType StepType {
      get { return stepType_; }
    }

    public const int ChStatusFieldNumber = 5;

    private bool hasChStatus;

    /// <summary>
    /// An unset field reports esIdle; ClearChStatus restores this value.
    /// </summary>
    private global::BTSPLUS.TChStatus chStatus_ = global::BTSPLUS.TChStatus.esIdle;

    public bool HasChStatus {
      get { return hasChStatus; }
    }

    public global::BTSPLUS.TChStatus ChStatus {
      get { return chStatus_; }
    }

    public const int StepRunTimeFieldNumber = 6;

    private bool hasStepRunTime;

    /// <summary>
    /// Sent as a varint (tag 48), so small run times take fewer bytes than large ones.
    /// </summary>
    private ulong stepRunTime_ = 0UL;

    public bool HasStepRunTime {
      get { return hasStepRunTime; }
    }

    [global::System.CLSCompliant(false)]
    public ulong StepRunTime {
      get { return stepRunTime_; }
    }

    public const int VoltageFieldNumber = 7;

    private bool hasVoltage;

    /// <summary>
    /// Sent as a fixed 4-byte float (wire type 5), so its encoded size never depends on the value.
    /// </summary>
    private float voltage_ = 0F;

    public bool HasVoltage {
      get { return hasVoltage; }
    }

    public float Voltage {
      get { return voltage_; }
    }

    public const int CurrentFieldNumber = 8;

    private bool hasCurrent;

    private float current_ = 0F;

    public bool HasCurrent {
      get { return hasCurrent; }
    }

    public float Current {
      get { return current_; }
    }

    public const int ChgCapFieldNumber = 9;

    private bool hasChgCap;

    /// <summary>
    /// Doubles use a fixed 8 bytes (wire type 1); ChgCap's tag is 9×8+1 = 73.
    /// </summary>
    private double chgCap_ = 0D;

    public bool HasChgCap {
      get { return hasChgCap; }
    }

    public double ChgCap {
      get { return chgCap_; }
    }

    public const int DchgCapFieldNumber = 10;

    private bool hasDchgCap;

    private double dchgCap_ = 0D;

    public bool HasDchgCap {
      get { return hasDchgCap; }
    }

    public double DchgCap {
      get { return dchgCap_; }
    }

    public const int ChgEnergyFieldNumber = 11;

    private bool hasChgEnergy;

    private double chgEnergy_ = 0D;

    public bool HasChgEnergy {
      get { return hasChgEnergy; }
    }

    public double ChgEnergy {
      get { return chgEnergy_; }
    }

    public const int DchgEEnergyFieldNumber = 12;

    private bool hasDchgEEnergy;

    private double dchgEEnergy_ = 0D;

    public bool HasDchgEEnergy {
      get { return hasDchgEEnergy; }
    }

    public double DchgEEnergy {
      get { return dchgEEnergy_; }
    }

    public const int CurRangeFieldNumber = 13;

    private bool hasCurRange;

    private float curRange_ = 0F;

    public bool HasCurRange {
      get { return hasCurRange; }
    }

    public float CurRange {
      get { return curRange_; }
    }

    public const int LogInfoFieldNumber = 14;

    private bool hasLogInfo;

    /// <summary>
    /// Varint on the wire with tag 112 (14×8); values below 128 take one byte.
    /// </summary>
    private uint logInfo_ = 0;

    public bool HasLogInfo {
      get { return hasLogInfo; }
    }

    [global::System.CLSCompliant(false)]
    public uint LogInfo {
      get { return logInfo_; }
    }

    public const int TotolRunTimeFieldNumber = 15;

    private bool hasTotolRunTime;

    /// <summary>
    /// Second 64-bit varint field, tag 120 (15×8).
    /// </summary>
    private ulong totolRunTime_ = 0UL;

    public bool HasTotolRunTime {
      get { return hasTotolRunTime; }
    }

    [global::System.CLSCompliant(false)]
    public ulong TotolRunTime {
      get { return totolRunTime_; }
    }

    public const int TestIDFieldNumber = 16;

    private bool hasTestID;

    /// <summary>
    /// From field 16 onward every tag exceeds 127, so each needs a two-byte varint tag on the wire
    /// (TestID: 128).
    /// </summary>
    private uint testID_ = 0;

    public bool HasTestID {
      get { return hasTestID; }
    }

    [global::System.CLSCompliant(false)]
    public uint TestID {
      get { return testID_; }
    }

    public const int ReserveStepNoFieldNumber = 17;

    private bool hasReserveStepNo;

    private uint reserveStepNo_ = 0;

    public bool HasReserveStepNo {
      get { return hasReserveStepNo; }
    }

    [global::System.CLSCompliant(false)]
    public uint ReserveStepNo {
      get { return reserveStepNo_; }
    }

    public const int ReserveCycleFieldNumber = 18;

    private bool hasReserveCycle;

    private uint reserveCycle_ = 0;

    public bool HasReserveCycle {
      get { return hasReserveCycle; }
    }

    [global::System.CLSCompliant(false)]
    public uint ReserveCycle {
      get { return reserveCycle_; }
    }

    public const int ReserveTypeFieldNumber = 19;

    private bool hasReserveType;

    private uint reserveType_ = 0;

    public bool HasReserveType {
      get { return hasReserveType; }
    }

    [global::System.CLSCompliant(false)]
    public uint ReserveType {
      get { return reserveType_; }
    }

    public const int VoiceLightStateFieldNumber = 20;

    private bool hasVoiceLightState;

    private uint voiceLightState_ = 0;

    public bool HasVoiceLightState {
      get { return hasVoiceLightState; }
    }

    [global::System.CLSCompliant(false)]
    public uint VoiceLightState {
      get { return voiceLightState_; }
    }

    public const int ReserveTimeFieldNumber = 21;

    private bool hasReserveTime;

    private uint reserveTime_ = 0;

    public bool HasReserveTime {
      get { return hasReserveTime; }
    }

    [global::System.CLSCompliant(false)]
    public uint ReserveTime {
      get { return reserveTime_; }
    }

    public const int ReserveTimeOutFieldNumber = 22;

    private bool hasReserveTimeOut;

    private uint reserveTimeOut_ = 0;

    public bool HasReserveTimeOut {
      get { return hasReserveTimeOut; }
    }

    [global::System.CLSCompliant(false)]
    public uint ReserveTimeOut {
      get { return reserveTimeOut_; }
    }

    public const int LogValueFieldNumber = 23;

    /// <summary>
    /// Second repeated list. MergeFrom accepts its floats either as one length-prefixed block or as
    /// separate tagged elements.
    /// </summary>
    private pbc::PopsicleList<float> logValue_ = new pbc::PopsicleList<float>();

    public scg::IList<float> LogValueList {
      get { return pbc::Lists.AsReadOnly(logValue_); }
    }

    public int LogValueCount {
      get { return logValue_.Count; }
    }

    /// <summary>
    /// Index must lie in 0..LogValueCount-1.
    /// </summary>
    public float GetLogValue(int index) {
      return logValue_[index];
    }

    /// <summary>
    /// Tag 192 (24×8, varint); stored as a plain uint, not a bool.
    /// </summary>
    public const int ChConnectFieldNumber = 24;

    private bool hasChConnect;

    private uint chConnect_ = 0;

    public bool HasChConnect {
      get { return hasChConnect; }
    }

    [global::System.CLSCompliant(false)]
    public uint ChConnect {
      get { return chConnect_; }
    }

    public const int ForbidResumeFieldNumber = 25;

    private bool hasForbidResume;

    private uint forbidResume_ = 0;

    public bool HasForbidResume {
      get { return hasForbidResume; }
    }

    [global::System.CLSCompliant(false)]
    public uint ForbidResume {
      get { return forbidResume_; }
    }

    /// <summary>
    /// Tag 208 (26×8, varint); any uint value is kept as given.
    /// </summary>
    public const int IsCaliFieldNumber = 26;

    private bool hasIsCali;

    private uint isCali_ = 0;

    public bool HasIsCali {
      get { return hasIsCali; }
    }

    [global::System.CLSCompliant(false)]
    public uint IsCali {
      get { return isCali_; }
    }

    /// <summary>
    /// Tag 217 = 27×8+1, a fixed 8-byte double.
    /// </summary>
    public const int TotalCapFieldNumber = 27;

    private bool hasTotalCap;

    private double totalCap_ = 0D;

    public bool HasTotalCap {
      get { return hasTotalCap; }
    }

    public double TotalCap {
      get { return totalCap_; }
    }

    public const int TotalEngFieldNumber = 28;

    private bool hasTotalEng;

    private double totalEng_ = 0D;

    public bool HasTotalEng {
      get { return hasTotalEng; }
    }

    public double TotalEng {
      get { return totalEng_; }
    }

    /// <summary>
    /// No field is required, so every instance, even an empty one, reports itself initialized.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Writes each set scalar and each non-empty list in ascending field number, then any unknown
    /// fields kept from parsing. The name passed beside each number comes from the sorted name
    /// table by position, e.g. index 6 is "CycleNo" and index 26 is "Voltage", for output streams
    /// that key fields by name.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills memoizedSerializedSize before any bytes are written.
      CalcSerializedSize();
      string[] field_names = _tProtoMainRtFieldNames;
      if (hasCycleNo) {
        output.WriteUInt32(2, field_names[6], CycleNo);
      }
      if (stepNo_.Count > 0) {
        // CalcSerializedSize counts one tag byte per element and no length prefix for this list,
        // matching elements written one by one under tag 24.
        output.WriteUInt32Array(3, field_names[18], stepNo_);
      }
      if (hasStepType) {
        // The enum goes out as its integer value, with the enum value itself passed alongside.
        output.WriteEnum(4, field_names[20], (int) StepType, StepType);
      }
      if (hasChStatus) {
        output.WriteEnum(5, field_names[1], (int) ChStatus, ChStatus);
      }
      if (hasStepRunTime) {
        output.WriteUInt64(6, field_names[19], StepRunTime);
      }
      if (hasVoltage) {
        output.WriteFloat(7, field_names[26], Voltage);
      }
      if (hasCurrent) {
        output.WriteFloat(8, field_names[5], Current);
      }
      if (hasChgCap) {
        output.WriteDouble(9, field_names[2], ChgCap);
      }
      if (hasDchgCap) {
        output.WriteDouble(10, field_names[7], DchgCap);
      }
      if (hasChgEnergy) {
        output.WriteDouble(11, field_names[3], ChgEnergy);
      }
      if (hasDchgEEnergy) {
        output.WriteDouble(12, field_names[8], DchgEEnergy);
      }
      if (hasCurRange) {
        output.WriteFloat(13, field_names[4], CurRange);
      }
      if (hasLogInfo) {
        output.WriteUInt32(14, field_names[11], LogInfo);
      }
      if (hasTotolRunTime) {
        output.WriteUInt64(15, field_names[24], TotolRunTime);
      }
      if (hasTestID) {
        output.WriteUInt32(16, field_names[21], TestID);
      }
      if (hasReserveStepNo) {
        output.WriteUInt32(17, field_names[14], ReserveStepNo);
      }
      if (hasReserveCycle) {
        output.WriteUInt32(18, field_names[13], ReserveCycle);
      }
      if (hasReserveType) {
        output.WriteUInt32(19, field_names[17], ReserveType);
      }
      if (hasVoiceLightState) {
        output.WriteUInt32(20, field_names[25], VoiceLightState);
      }
      if (hasReserveTime) {
        output.WriteUInt32(21, field_names[15], ReserveTime);
      }
      if (hasReserveTimeOut) {
        output.WriteUInt32(22, field_names[16], ReserveTimeOut);
      }
      if (logValue_.Count > 0) {
        // CalcSerializedSize counts a 2-byte tag plus 4 data bytes per element, with no length
        // prefix.
        output.WriteFloatArray(23, field_names[12], logValue_);
      }
      if (hasChConnect) {
        output.WriteUInt32(24, field_names[0], ChConnect);
      }
      if (hasForbidResume) {
        output.WriteUInt32(25, field_names[9], ForbidResume);
      }
      if (hasIsCali) {
        output.WriteUInt32(26, field_names[10], IsCali);
      }
      if (hasTotalCap) {
        output.WriteDouble(27, field_names[22], TotalCap);
      }
      if (hasTotalEng) {
        output.WriteDouble(28, field_names[23], TotalEng);
      }
      // Unknown fields go last, including enum numbers that were outside TStepType or TChStatus
      // when parsed, so they survive a parse-and-write round trip.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means not yet computed; any other value is the cached encoded size in bytes.
    /// </summary>
    private int memoizedSerializedSize = -1;

    /// <summary>
    /// Returns the cached size when present, otherwise computes and caches it.
    /// </summary>
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        return CalcSerializedSize();
      }
    }

    /// <summary>
    /// Adds tag plus value bytes for every set field and for each list element, then the unknown
    /// fields, and stores the total. Nothing in this class resets the cache, so the stored size
    /// matches the content only because built instances are frozen.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasCycleNo) {
        size += pb::CodedOutputStream.ComputeUInt32Size(2, CycleNo);
      }
      {
        // Per-element varint sizes plus one tag byte each, since tag 24 fits in one byte; e.g.
        // StepNo [1, 300] gives 1 + 2 data bytes and 2 tag bytes, 5 in total. An empty list adds
        // 0.
        int dataSize = 0;
        foreach (uint element in StepNoList) {
          dataSize += pb::CodedOutputStream.ComputeUInt32SizeNoTag(element);
        }
        size += dataSize;
        size += 1 * stepNo_.Count;
      }
      if (hasStepType) {
        size += pb::CodedOutputStream.ComputeEnumSize(4, (int) StepType);
      }
      if (hasChStatus) {
        size += pb::CodedOutputStream.ComputeEnumSize(5, (int) ChStatus);
      }
      if (hasStepRunTime) {
        size += pb::CodedOutputStream.ComputeUInt64Size(6, StepRunTime);
      }
      if (hasVoltage) {
        // Any float costs 5 bytes here: one tag byte (61) and 4 value bytes.
        size += pb::CodedOutputStream.ComputeFloatSize(7, Voltage);
      }
      if (hasCurrent) {
        size += pb::CodedOutputStream.ComputeFloatSize(8, Current);
      }
      if (hasChgCap) {
        // Any double costs 9 bytes here: one tag byte (73) and 8 value bytes.
        size += pb::CodedOutputStream.ComputeDoubleSize(9, ChgCap);
      }
      if (hasDchgCap) {
        size += pb::CodedOutputStream.ComputeDoubleSize(10, DchgCap);
      }
      if (hasChgEnergy) {
        size += pb::CodedOutputStream.ComputeDoubleSize(11, ChgEnergy);
      }
      if (hasDchgEEnergy) {
        size += pb::CodedOutputStream.ComputeDoubleSize(12, DchgEEnergy);
      }
      if (hasCurRange) {
        size += pb::CodedOutputStream.ComputeFloatSize(13, CurRange);
      }
      if (hasLogInfo) {
        size += pb::CodedOutputStream.ComputeUInt32Size(14, LogInfo);
      }
      if (hasTotolRunTime) {
        size += pb::CodedOutputStream.ComputeUInt64Size(15, TotolRunTime);
      }
      if (hasTestID) {
        // Fields from 16 up cost two tag bytes, e.g. TestID = 5 gives 2 + 1 = 3 bytes.
        size += pb::CodedOutputStream.ComputeUInt32Size(16, TestID);
      }
      if (hasReserveStepNo) {
        size += pb::CodedOutputStream.ComputeUInt32Size(17, ReserveStepNo);
      }
      if (hasReserveCycle) {
        size += pb::CodedOutputStream.ComputeUInt32Size(18, ReserveCycle);
      }
      if (hasReserveType) {
        size += pb::CodedOutputStream.ComputeUInt32Size(19, ReserveType);
      }
      if (hasVoiceLightState) {
        size += pb::CodedOutputStream.ComputeUInt32Size(20, VoiceLightState);
      }
      if (hasReserveTime) {
        size += pb::CodedOutputStream.ComputeUInt32Size(21, ReserveTime);
      }
      if (hasReserveTimeOut) {
        size += pb::CodedOutputStream.ComputeUInt32Size(22, ReserveTimeOut);
      }
      {
        // Each float is 4 bytes and each needs a two-byte tag, because tag 189 (23×8+5) is above
        // 127; e.g. three values give 12 + 6 = 18 bytes, and an empty list adds 0.
        int dataSize = 0;
        dataSize = 4 * logValue_.Count;
        size += dataSize;
        size += 2 * logValue_.Count;
      }
      if (hasChConnect) {
        size += pb::CodedOutputStream.ComputeUInt32Size(24, ChConnect);
      }
      if (hasForbidResume) {
        size += pb::CodedOutputStream.ComputeUInt32Size(25, ForbidResume);
      }
      if (hasIsCali) {
        size += pb::CodedOutputStream.ComputeUInt32Size(26, IsCali);
      }
      if (hasTotalCap) {
        size += pb::CodedOutputStream.ComputeDoubleSize(27, TotalCap);
      }
      if (hasTotalEng) {
        size += pb::CodedOutputStream.ComputeDoubleSize(28, TotalEng);
      }
      // Unknown fields are counted too, so the total matches what WriteTo emits.
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// Parses a whole buffer into a new builder, then freezes the result with BuildParsed. All
    /// overloads take this path and differ only in input type and whether an extension registry is
    /// passed.
    /// </summary>
    public static TProtoMainRt ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoMainRt ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoMainRt ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoMainRt ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoMainRt ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoMainRt ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TProtoMainRt ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoMainRt ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Reads a varint length prefix first and then only that many bytes, so several messages can
    /// follow one another in one stream.
    /// </summary>
    public static TProtoMainRt ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static TProtoMainRt ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Freezes both repeated lists and returns this. The message has no setters, so once the lists
    /// are frozen the instance cannot change; BuildPartial relies on this before handing result
    /// out.
    /// </summary>
    private TProtoMainRt MakeReadOnly() {
      stepNo_.MakeReadOnly();
      logValue_.MakeReadOnly();
      return this;
    }

    /// <summary>
    /// A new builder starts from the shared default instance.
    /// </summary>
    public static Builder CreateBuilder() { return new Builder(); }

    /// <summary>
    /// The builder shares this instance and copies it only on its first change, so this message is
    /// left as it is.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    /// <summary>
    /// Same sharing as ToBuilder: the prototype is copied only when the builder first changes
    /// something.
    /// </summary>
    public static Builder CreateBuilder(TProtoMainRt prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoMainRt, TProtoMainRt.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      /// <summary>
      /// Starts from the shared default, marked read-only, so the first change copies it instead of
      /// altering DefaultInstance.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// Shares cloneFrom until the first change; used by CreateBuilder(prototype) and Clone.
      /// </summary>
      internal Builder(TProtoMainRt cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result is shared with a frozen message: the default, a prototype, or one
      /// already returned by BuildPartial. Every mutating method calls PrepareBuilder first, so
      /// such a message is never altered.
      /// </summary>
      private bool resultIsReadOnly;

      /// <summary>
      /// The message being filled; scalar and list setters write its private fields directly.
      /// </summary>
      private TProtoMainRt result;

      /// <summary>
      /// Copy-on-write step. When result is shared, it swaps in a fresh instance and merges the old
      /// one into it, copying set scalars and list items; later calls return that same private
      /// instance without copying again.
      /// </summary>
      private TProtoMainRt PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoMainRt original = result;
          result = new TProtoMainRt();
          resultIsReadOnly = false;
          // Must follow clearing resultIsReadOnly. MergeFrom and its setters call PrepareBuilder
          // again, and with the flag still true each call would start another copy and recurse
          // without end.
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      /// <summary>
      /// The base builder reaches the message through here, so descriptor-based edits also trigger
      /// the copy first.
      /// </summary>
      protected override TProtoMainRt MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Drops every change by pointing back at the default instance; nothing is copied until the
      /// next change.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A shared frozen result can simply be shared again. A private result is copied by merging
      /// into a fresh builder, so the two builders never alter the same instance.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.TProtoMainRt.Descriptor; }
      }

      public override TProtoMainRt DefaultInstanceForType {
        get { return TProtoMainRt.DefaultInstance; }
      }

      /// <summary>
      /// Freezes result and marks it shared, so a later change on this builder copies it first and
      /// the returned message stays fixed. Calling it twice with no change in between returns the
      /// same instance.
      /// </summary>
      public override TProtoMainRt BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// A message of this type takes the typed path below; any other message goes to the base
      /// class merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoMainRt) {
          return MergeFrom((TProtoMainRt) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Overwrites a scalar only when other has it set, and appends repeated items instead of
      /// replacing them, e.g. merging StepNo [4] into [1, 2] gives [1, 2, 4]. Merging the default
      /// instance returns at once, without copying result.
      /// </summary>
      public override Builder MergeFrom(TProtoMainRt other) {
        // A plain reference check: only the shared default instance itself takes this shortcut.
        if (other == TProtoMainRt.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasCycleNo) {
          CycleNo = other.CycleNo;
        }
        // Appends other's elements after the existing ones.
        if (other.stepNo_.Count != 0) {
          result.stepNo_.Add(other.stepNo_);
        }
        if (other.HasStepType) {
          StepType = other.StepType;
        }
        if (other.HasChStatus) {
          ChStatus = other.ChStatus;
        }
        if (other.HasStepRunTime) {
          StepRunTime = other.StepRunTime;
        }
        if (other.HasVoltage) {
          Voltage = other.Voltage;
        }
        if (other.HasCurrent) {
          Current = other.Current;
        }
        if (other.HasChgCap) {
          ChgCap = other.ChgCap;
        }
        if (other.HasDchgCap) {
          DchgCap = other.DchgCap;
        }
        if (other.HasChgEnergy) {
          ChgEnergy = other.ChgEnergy;
        }
        if (other.HasDchgEEnergy) {
          DchgEEnergy = other.DchgEEnergy;
        }
        if (other.HasCurRange) {
          CurRange = other.CurRange;
        }
        if (other.HasLogInfo) {
          LogInfo = other.LogInfo;
        }
        if (other.HasTotolRunTime) {
          TotolRunTime = other.TotolRunTime;
        }
        if (other.HasTestID) {
          TestID = other.TestID;
        }
        if (other.HasReserveStepNo) {
          ReserveStepNo = other.ReserveStepNo;
        }
        if (other.HasReserveCycle) {
          ReserveCycle = other.ReserveCycle;
        }
        if (other.HasReserveType) {
          ReserveType = other.ReserveType;
        }
        if (other.HasVoiceLightState) {
          VoiceLightState = other.VoiceLightState;
        }
        if (other.HasReserveTime) {
          ReserveTime = other.ReserveTime;
        }
        if (other.HasReserveTimeOut) {
          ReserveTimeOut = other.ReserveTimeOut;
        }
        if (other.logValue_.Count != 0) {
          result.logValue_.Add(other.logValue_);
        }
        if (other.HasChConnect) {
          ChConnect = other.ChConnect;
        }
        if (other.HasForbidResume) {
          ForbidResume = other.ForbidResume;
        }
        if (other.HasIsCali) {
          IsCali = other.IsCali;
        }
        if (other.HasTotalCap) {
          TotalCap = other.TotalCap;
        }
        if (other.HasTotalEng) {
          TotalEng = other.TotalEng;
        }
        // Unknown fields from other are merged as well, so values this class didn't recognise
        // survive the merge.
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        // Without a registry, no extensions are recognised.
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the input ends or an end-group tag appears, routing each one to its
      /// field. Unrecognised tags go to an unknown-field builder that is created only when first
      /// needed, seeded from the current UnknownFields, and assigned back at the end only if it was
      /// created.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a non-null name means the input identified the field by name. The
          // sorted name table maps it to its tag, e.g. "Voltage" → index 26 → 61, and the switch
          // below handles it as if that tag had been read.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoMainRtFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoMainRtFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              // A name not in the table is stored with the unknown fields and the loop moves on.
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            case 0: {
              // A zero tag with no name can't identify any field, so parsing stops with an
              // exception.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is read as a nested group; unknown
              // fields gathered so far are saved before returning.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              // Any other unrecognised tag is kept rather than dropped, so it is written back out
              // by WriteTo.
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 16: {
              // The read result becomes the presence flag, so HasCycleNo is true only after a
              // value was actually read.
              result.hasCycleNo = input.ReadUInt32(ref result.cycleNo_);
              break;
            }
            // 26 is field 3 as a length-prefixed block (3×8+2) and 24 is a single element with its
            // own tag (3×8+0). Both append to stepNo_, so repeated occurrences in the input add
            // up.
            case 26:
            case 24: {
              input.ReadUInt32Array(tag, field_name, result.stepNo_);
              break;
            }
            case 32: {
              object unknown;
              // When the number isn't a TStepType member, ReadEnum returns false with the raw
              // number in unknown.
              if(input.ReadEnum(ref result.stepType_, out unknown)) {
                result.hasStepType = true;
              } else if(unknown is int) {
                if (unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                // The raw number is kept as varint field 4 among the unknown fields, so it is
                // written back later while StepType and HasStepType stay unchanged; e.g. an
                // unlisted value 99 reads back later as unknown field 4 = 99.
                unknownFields.MergeVarintField(4, (ulong)(int)unknown);
              }
              break;
            }
            case 40: {
              object unknown;
              if(input.ReadEnum(ref result.chStatus_, out unknown)) {
                result.hasChStatus = true;
              } else if(unknown is int) {
                if (unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                // Same handling for TChStatus: an unrecognised status is kept as unknown varint
                // field 5.
                unknownFields.MergeVarintField(5, (ulong)(int)unknown);
              }
              break;
            }
            case 48: {
              result.hasStepRunTime = input.ReadUInt64(ref result.stepRunTime_);
              break;
            }
            case 61: {
              // Tag 61 = 7×8+5: a fixed 4-byte float.
              result.hasVoltage = input.ReadFloat(ref result.voltage_);
              break;
            }
            case 69: {
              result.hasCurrent = input.ReadFloat(ref result.current_);
              break;
            }
            case 73: {
              // Tag 73 = 9×8+1: a fixed 8-byte double; 81, 89, 97, 217 and 225 follow the same
              // pattern for fields 10, 11, 12, 27 and 28.
              result.hasChgCap = input.ReadDouble(ref result.chgCap_);
              break;
            }
            case 81: {
              result.hasDchgCap = input.ReadDouble(ref result.dchgCap_);
              break;
            }
            case 89: {
              result.hasChgEnergy = input.ReadDouble(ref result.chgEnergy_);
              break;
            }
            case 97: {
              result.hasDchgEEnergy = input.ReadDouble(ref result.dchgEEnergy_);
              break;
            }
            case 109: {
              result.hasCurRange = input.ReadFloat(ref result.curRange_);
              break;
            }
            case 112: {
              result.hasLogInfo = input.ReadUInt32(ref result.logInfo_);
              break;
            }
            case 120: {
              result.hasTotolRunTime = input.ReadUInt64(ref result.totolRunTime_);
              break;
            }
            case 128: {
              // The switch compares the decoded tag value; on the wire 128 (16×8) takes two bytes.
              result.hasTestID = input.ReadUInt32(ref result.testID_);
              break;
            }
            case 136: {
              result.hasReserveStepNo = input.ReadUInt32(ref result.reserveStepNo_);
              break;
            }
            case 144: {
              result.hasReserveCycle = input.ReadUInt32(ref result.reserveCycle_);
              break;
            }
            case 152: {
              result.hasReserveType = input.ReadUInt32(ref result.reserveType_);
              break;
            }
            case 160: {
              result.hasVoiceLightState = input.ReadUInt32(ref result.voiceLightState_);
              break;
            }
            case 168: {
              result.hasReserveTime = input.ReadUInt32(ref result.reserveTime_);
              break;
            }
            case 176: {
              result.hasReserveTimeOut = input.ReadUInt32(ref result.reserveTimeOut_);
              break;
            }
            // 186 is field 23 as a length-prefixed block (23×8+2) and 189 a single fixed 4-byte
            // float (23×8+5); both append to logValue_.
            case 186:
            case 189: {
              input.ReadFloatArray(tag, field_name, result.logValue_);
              break;
            }
            case 192: {
              result.hasChConnect = input.ReadUInt32(ref result.chConnect_);
              break;
            }
            case 200: {
              result.hasForbidResume = input.ReadUInt32(ref result.forbidResume_);
              break;
            }
            case 208: {
              result.hasIsCali = input.ReadUInt32(ref result.isCali_);
              break;
            }
            case 217: {
              result.hasTotalCap = input.ReadDouble(ref result.totalCap_);
              break;
            }
            case 225: {
              result.hasTotalEng = input.ReadDouble(ref result.totalEng_);
              break;
            }
          }
        }

        // Saves unknown fields only if any were found, leaving UnknownFields as it was otherwise.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      /// <summary>
      /// Reads result directly, without PrepareBuilder, so queries never force a copy.
      /// </summary>
      public bool HasCycleNo {
        get { return result.hasCycleNo; }
      }

      [global::System.CLSCompliant(false)]
      public uint CycleNo {
        get { return result.CycleNo; }
        set { SetCycleNo(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetCycleNo(uint value) {
        PrepareBuilder();
        result.hasCycleNo = true;
        result.cycleNo_ = value;
        return this;
      }

      /// <summary>
      /// Resets both flag and value, so the field is left out on write and reads back as 0.
      /// </summary>
      public Builder ClearCycleNo() {
        PrepareBuilder();
        result.hasCycleNo = false;
        result.cycleNo_ = 0;
        return this;
      }

      /// <summary>
      /// Returns the live, writable list after forcing a private copy. Edits through it change this
      /// builder's message directly; once BuildPartial runs, the same list object is frozen.
      /// </summary>
      [global::System.CLSCompliant(false)]
      public pbc::IPopsicleList<uint> StepNoList {
        get { return PrepareBuilder().stepNo_; }
      }

      public int StepNoCount {
        get { return result.StepNoCount; }
      }

      [global::System.CLSCompliant(false)]
      public uint GetStepNo(int index) {
        return result.GetStepNo(index);
      }

      [global::System.CLSCompliant(false)]
      public Builder SetStepNo(int index, uint value) {
        PrepareBuilder();
        result.stepNo_[index] = value;
        return this;
      }

      [global::System.CLSCompliant(false)]
      public Builder AddStepNo(uint value) {
        PrepareBuilder();
        result.stepNo_.Add(value);
        return this;
      }

      [global::System.CLSCompliant(false)]
      public Builder AddRangeStepNo(scg::IEnumerable<uint> values) {
        PrepareBuilder();
        result.stepNo_.Add(values);
        return this;
      }

      /// <summary>
      /// Empties the list, so WriteTo skips field 3 and its size contribution becomes 0.
      /// </summary>
      public Builder ClearStepNo() {
        PrepareBuilder();
        result.stepNo_.Clear();
        return this;
      }

      public bool HasStepType {
        get { return result.hasStepType; }
      }

      public global::BTSPLUS.TStepType StepType {
        get { return result.StepType; }
        set { SetStepType(value); }
      }

      /// <summary>
      /// Setting stNoneStep still marks the field present, unlike ClearStepType.
      /// </summary>
      public Builder SetStepType(global::BTSPLUS.TStepType value) {
        PrepareBuilder();
        result.hasStepType = true;
        result.stepType_ = value;
        return this;
      }

      /// <summary>
      /// Restores stNoneStep, the same value an unset field reports.
      /// </summary>
      public Builder ClearStepType() {
        PrepareBuilder();
        result.hasStepType = false;
        result.stepType_ = global::BTSPLUS.TStepType.stNoneStep;
        return this;
      }

      public bool HasChStatus {
        get { return result.hasChStatus; }
      }

      public global::BTSPLUS.TChStatus ChStatus {
        get { return result.ChStatus; }
        set { SetChStatus(value); }
      }

      /// <summary>
      /// Setting esIdle still marks the field present, unlike ClearChStatus.
      /// </summary>
      public Builder SetChStatus(global::BTSPLUS.TChStatus value) {
        PrepareBuilder();
        result.hasChStatus = true;
        result.chStatus_ = value;
        return this;
      }

      /// <summary>
      /// Restores esIdle, the same value an unset field reports.
      /// </summary>
      public Builder ClearChStatus() {
        PrepareBuilder();
        result.hasChStatus = false;
        result.chStatus_ = global::BTSPLUS.TChStatus.esIdle;
        return this;
      }

      public bool HasStepRunTime {
        get { return result.hasStepRunTime; }
      }

      [global::System.CLSCompliant(false)]
      public ulong StepRunTime {
        get { return result.StepRunTime; }
        set { SetStepRunTime(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetStepRunTime(ulong value) {
        PrepareBuilder();
        result.hasStepRunTime = true;
        result.stepRunTime_ = value;
        return this;
      }

      public Builder ClearStepRunTime() {
        PrepareBuilder();
        result.hasStepRunTime = false;
        result.stepRunTime_ = 0UL;
        return this;
      }

      public bool HasVoltage {
        get { return result.hasVoltage; }
      }

      public float Voltage {
        get { return result.Voltage; }
        set { SetVoltage(value); }
      }

      /// <summary>
      /// Any float, including NaN, is stored as given and later written as 4 bytes.
      /// </summary>
      public Builder SetVoltage(float value) {
        PrepareBuilder();
        result.hasVoltage = true;
        result.voltage_ = value;
        return this;
      }

      public Builder ClearVoltage() {
        PrepareBuilder();
        result.hasVoltage = false;
        result.voltage_ = 0F;
        return this;
      }

      public bool HasCurrent {
        get { return result.hasCurrent; }
      }

      public float Current {
        get { return result.Current; }
        set { SetCurrent(value); }
      }

      public Builder SetCurrent(float value) {
        PrepareBuilder();
        result.hasCurrent = true;
        result.current_ = value;
        return this;
      }

      public Builder ClearCurrent() {
        PrepareBuilder();
        result.hasCurrent = false;
        result.current_ = 0F;
        return this;
      }

      public bool HasChgCap {
        get { return result.hasChgCap; }
      }

      public double ChgCap {
        get { return result.ChgCap; }
        set { SetChgCap(value); }
      }

      /// <summary>
      /// Any double is stored as given and later written as 8 bytes.
      /// </summary>
      public Builder SetChgCap(double value) {
        PrepareBuilder();
        result.hasChgCap = true;
        result.chgCap_ = value;
        return this;
      }

      public Builder ClearChgCap() {
        PrepareBuilder();
        result.hasChgCap = false;
        result.chgCap_ = 0D;
        return this;
      }

      public bool HasDchgCap {
        get { return result.hasDchgCap; }
      }

      public double DchgCap {
        get { return result.DchgCap; }
        set { SetDchgCap(value); }
      }

      public Builder SetDchgCap(double value) {
        PrepareBuilder();
        result.hasDchgCap = true;
        result.dchgCap_ = value;
        return this;
      }

      public Builder ClearDchgCap() {
        PrepareBuilder();
        result.hasDchgCap = false;
        result.dchgCap_ = 0D;
        return this;
      }

      public bool HasChgEnergy {
        get { return result.hasChgEnergy; }
      }

      public double ChgEnergy {
        get { return result.ChgEnergy; }
        set { SetChgEnergy(value); }
      }

      public Builder SetChgEnergy(double value) {
        PrepareBuilder();
        result.hasChgEnergy = true;
        result.chgEnergy_ = value;
        return this;
      }

      public Builder ClearChgEnergy() {
        PrepareBuilder();
        result.hasChgEnergy = false;
        result.chgEnergy_ = 0D;
        return this;
      }

      public bool HasDchgEEnergy {
        get { return result.hasDchgEEnergy; }
      }

      public double DchgEEnergy {
        get { return result.DchgEEnergy; }
        set { SetDchgEEnergy(value); }
      }

      public Builder SetDchgEEnergy(double value) {
        PrepareBuilder();
        result.hasDchgEEnergy = true;
        result.dchgEEnergy_ = value;
        return this;
      }

      public Builder ClearDchgEEnergy() {
        PrepareBuilder();
        result.hasDchgEEnergy = false;
        result.dchgEEnergy_ = 0D;
        return this;
      }

      public bool HasCurRange {
        get { return result.hasCurRange; }
      }

      public float CurRange {
        get { return result.CurRange; }
        set { SetCurRange(value); }
      }

      public Builder SetCurRange(float value) {
        PrepareBuilder();
        result.hasCurRange = true;
        result.curRange_ = value;
        return this;
      }

      public Builder ClearCurRange() {
        PrepareBuilder();
        result.hasCurRange = false;
        result.curRange_ = 0F;
        return this;
      }

      public bool HasLogInfo {
        get { return result.hasLogInfo; }
      }

      [global::System.CLSCompliant(false)]
      public uint LogInfo {
        get { return result.LogInfo; }
        set { SetLogInfo(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetLogInfo(uint value) {
        PrepareBuilder();
        result.hasLogInfo = true;
        result.logInfo_ = value;
        return this;
      }

      public Builder ClearLogInfo() {
        PrepareBuilder();
        result.hasLogInfo = false;
        result.logInfo_ = 0;
        return this;
      }

      public bool HasTotolRunTime {
        get { return result.hasTotolRunTime; }
      }

      [global::System.CLSCompliant(false)]
      public ulong TotolRunTime {
        get { return result.TotolRunTime; }
        set { SetTotolRunTime(value); }
      }

      /// <summary>
      /// The full 64-bit range is accepted; the varint grows to as many as 10 bytes for the largest
      /// values.
      /// </summary>
      [global::System.CLSCompliant(false)]
      public Builder SetTotolRunTime(ulong value) {
        PrepareBuilder();
        result.hasTotolRunTime = true;
        result.totolRunTime_ = value;
        return this;
      }

      public Builder ClearTotolRunTime() {
        PrepareBuilder();
        result.hasTotolRunTime = false;
        result.totolRunTime_ = 0UL;
        return this;
      }

      public bool HasTestID {
        get { return result.hasTestID; }
      }

      [global::System.CLSCompliant(false)]
      public uint TestID {
        get { return result.TestID; }
        set { SetTestID(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetTestID(uint value) {
        PrepareBuilder();
        result.hasTestID = true;
        result.testID_ = value;
        return this;
      }

      public Builder ClearTestID() {
        PrepareBuilder();
        result.hasTestID = false;
        result.testID_ = 0;
        return this;
      }

      public bool HasReserveStepNo {
        get { return result.hasReserveStepNo; }
      }

      [global::System.CLSCompliant(false)]
      public uint ReserveStepNo {
        get { return result.ReserveStepNo; }
        set { SetReserveStepNo(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetReserveStepNo(uint value) {
        PrepareBuilder();
        result.hasReserveStepNo = true;
        result.reserveStepNo_ = value;
        return this;
      }

      public Builder ClearReserveStepNo() {
        PrepareBuilder();
        result.hasReserveStepNo = false;
        result.reserveStepNo_ = 0;
        return this;
      }

      public bool HasReserveCycle {
        get { return result.hasReserveCycle; }
      }

      [global::System.CLSCompliant(false)]
      public uint ReserveCycle {
        get { return result.ReserveCycle; }
        set { SetReserveCycle(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetReserveCycle(uint value) {
        PrepareBuilder();
        result.hasReserveCycle = true;
        result.reserveCycle_ = value;
        return this;
      }

      public Builder ClearReserveCycle() {
        PrepareBuilder();
        result.hasReserveCycle = false;
        result.reserveCycle_ = 0;
        return this;
      }

      public bool HasReserveType {
        get { return result.hasReserveType; }
      }

      [global::System.CLSCompliant(false)]
      public uint ReserveType {
        get { return result.ReserveType; }
        set { SetReserveType(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetReserveType(uint value) {
        PrepareBuilder();
        result.hasReserveType = true;
        result.reserveType_ = value;
        return this;
      }

      public Builder ClearReserveType() {
        PrepareBuilder();
        result.hasReserveType = false;
        result.reserveType_ = 0;
        return this;
      }

      public bool HasVoiceLightState {
        get { return result.hasVoiceLightState; }
      }

      [global::System.CLSCompliant(false)]
      public uint VoiceLightState {
        get { return result.VoiceLightState; }
        set { SetVoiceLightState(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetVoiceLightState(uint value) {
        PrepareBuilder();
        result.hasVoiceLightState = true;
        result.voiceLightState_ = value;
        return this;
      }

      public Builder ClearVoiceLightState() {
        PrepareBuilder();
        result.hasVoiceLightState = false;
        result.voiceLightState_ = 0;
        return this;
      }

      public bool HasReserveTime {
        get { return result.hasReserveTime; }
      }

      [global::System.CLSCompliant(false)]
      public uint ReserveTime {
        get { return result.ReserveTime; }
        set { SetReserveTime(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetReserveTime(uint value) {
        PrepareBuilder();
        result.hasReserveTime = true;
        result.reserveTime_ = value;
        return this;
      }

      public Builder ClearReserveTime() {
        PrepareBuilder();
        result.hasReserveTime = false;
        result.reserveTime_ = 0;
        return this;
      }

      public bool HasReserveTimeOut {
        get { return result.hasReserveTimeOut; }
      }

      [global::System.CLSCompliant(false)]
      public uint ReserveTimeOut {
        get { return result.ReserveTimeOut; }
        set { SetReserveTimeOut(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetReserveTimeOut(uint value) {
        PrepareBuilder();
        result.hasReserveTimeOut = true;
        result.reserveTimeOut_ = value;
        return this;
      }

      public Builder ClearReserveTimeOut() {
        PrepareBuilder();
        result.hasReserveTimeOut = false;
        result.reserveTimeOut_ = 0;
        return this;
      }

      /// <summary>
      /// Same as StepNoList: forces a private copy and exposes the live list, which BuildPartial
      /// later freezes.
      /// </summary>
      public pbc::IPopsicleList<float> LogValueList {
        get { return PrepareBuilder().logValue_; }
      }

      public int LogValueCount {
        get { return result.LogValueCount; }
      }

      public float GetLogValue(int index) {
        return result.GetLogValue(index);
      }

      /// <summary>
      /// Replaces an existing float only; index must lie in 0..LogValueCount-1.
      /// </summary>
      public Builder SetLogValue(int index, float value) {
        PrepareBuilder();
        result.logValue_[index] = value;
        return this;
      }

      public Builder AddLogValue(float value) {
        PrepareBuilder();
        result.logValue_.Add(value);
        return this;
      }

      /// <summary>
      /// Appends the values in enumeration order after the existing elements.
      /// </summary>
      public Builder AddRangeLogValue(scg::IEnumerable<float> values) {
        PrepareBuilder();
        result.logValue_.Add(values);
        return this;
      }

      /// <summary>
      /// Empties the list, so WriteTo skips field 23 and its size contribution becomes 0.
      /// </summary>
      public Builder ClearLogValue() {
        PrepareBuilder();
        result.logValue_.Clear();
        return this;
      }

      public bool HasChConnect {
        get { return result.hasChConnect; }
      }

      [global::System.CLSCompliant(false)]
      public uint ChConnect {
        get { return result.ChConnect; }
        set { SetChConnect(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetChConnect(uint value) {
        PrepareBuilder();
        result.hasChConnect = true;
        result.chConnect_ = value;
        return this;
      }

      public Builder ClearChConnect() {
        PrepareBuilder();
        result.hasChConnect = false;
        result.chConnect_ = 0;
        return this;
      }

      public bool HasForbidResume {
        get { return result.hasForbidResume; }
      }

      [global::System.CLSCompliant(false)]
      public uint ForbidResume {
        get { return result.ForbidResume; }
        set { SetForbidResume(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetForbidResume(uint value) {
        PrepareBuilder();
        result.hasForbidResume = true;
        result.forbidResume_ = value;
        return this;
      }

      public Builder ClearForbidResume() {
        PrepareBuilder();
        result.hasForbidResume = false;
        result.forbidResume_ = 0;
        return this;
      }

      public bool HasIsCali {
        get { return result.hasIsCali; }
      }

      [global::System.CLSCompliant(false)]
      public uint IsCali {
        get { return result.IsCali; }
        set { SetIsCali(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetIsCali(uint value) {
        PrepareBuilder();
        result.hasIsCali = true;
        result.isCali_ = value;
        return this;
      }

      public Builder ClearIsCali() {
        PrepareBuilder();
        result.hasIsCali = false;
        result.isCali_ = 0;
        return this;
      }

      public bool HasTotalCap {
        get { return result.hasTotalCap; }
      }

      public double TotalCap {
        get { return result.TotalCap; }
        set { SetTotalCap(value); }
      }

      /// <summary>
      /// Presence is set even for 0, so the field is still written.
      /// </summary>
      public Builder SetTotalCap(double value) {
        PrepareBuilder();
        result.hasTotalCap = true;
        result.totalCap_ = value;
        return this;
      }

      public Builder ClearTotalCap() {
        PrepareBuilder();
        result.hasTotalCap = false;
        result.totalCap_ = 0D;
        return this;
      }

      public bool HasTotalEng {
        get { return result.hasTotalEng; }
      }

      public double TotalEng {
        get { return result.TotalEng; }
        set { SetTotalEng(value); }
      }

      /// <summary>
      /// Presence is set even for 0, so the field is still written.
      /// </summary>
      public Builder SetTotalEng(double value) {
        PrepareBuilder();
        result.hasTotalEng = true;
        result.totalEng_ = value;
        return this;
      }

      /// <summary>
      /// Last field: resets flag and value, leaving TotalEng out on write.
      /// </summary>
      public Builder ClearTotalEng() {
        PrepareBuilder();
        result.hasTotalEng = false;
        result.totalEng_ = 0D;
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
