/*
 * Defines ProtocHisContinueMap, an immutable protocol buffer message with 34 fields: integer
 * device and unit identifiers, a repeated list of StartChlMap entries, byte strings, text, 64-bit
 * times, float and double measurements and unsigned counters, together with its mutable Builder. A
 * Builder reads tags into a private working instance, BuildParsed checks the 21 required fields
 * and freezes it, and WriteTo emits the set fields in field-number order after CalcSerializedSize
 * has cached the byte count. The Builder shares frozen instances and copies only on its first
 * change, so a built message never changes afterward.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace BTSCS {
  #region Messages
  /// <summary>
  /// Message ProtocHisContinueMap of ProtocHisContinueMap.proto (BTSCS.Proto.ProtocHisContinueMap), fields and numbers as its embedded descriptor gives them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class ProtocHisContinueMap : pb::GeneratedMessage<ProtocHisContinueMap, ProtocHisContinueMap.Builder>, ProtoInterface {
    /// <summary>
    /// Frozen, empty instance that new and cleared Builders start from; the typed MergeFrom
    /// compares against it by reference and skips it.
    /// </summary>
    private static readonly ProtocHisContinueMap defaultInstance;

    /// <summary>
    /// The 34 field names in ordinal sort order, so upper case sorts before lower case ("CCap" and
    /// "CEng" come before "ChlMap"); Array.BinarySearch in MergeFrom depends on this order, and
    /// WriteTo uses fixed indices into it.
    /// </summary>
    private static readonly string[] _protocHisContinueMapFieldNames;

    /// <summary>
    /// Wire tags parallel to the sorted names, each (field number &lt;&lt; 3) | wire type:
    /// BatteryMass is (6 &lt;&lt; 3) | 1 = 49 for an 8-byte double, Volt is (13 &lt;&lt; 3) | 5 =
    /// 109 for a 4-byte float, LastFreeSeqID is (34 &lt;&lt; 3) | 0 = 272 for a varint.
    /// </summary>
    private static readonly uint[] _protocHisContinueMapFieldTags;

    /// <summary>
    /// Runs once before first use: builds the frozen default instance and the two lookup tables
    /// used when fields arrive by name.
    /// </summary>
    static ProtocHisContinueMap() {
      defaultInstance = new ProtocHisContinueMap().MakeReadOnly();
      _protocHisContinueMapFieldNames = new string[] { "BarCode", "BatteryMass", "CCap", "CEng", "ChlMap", "Creator", "Curr", "DCap", "DEng", "DevID", "DevType", "Guid", "HisChlID", "HisDevID", "HisMaxSeqID", "HisTestID", "HisUnitID", "LastCycleID", "LastFreeSeqID", "LastLogSeqID", "LastRunIndex", "LastSeqID", "LastStepIndex", "Remark", "Sn", "StepName", "StepTime", "TestName", "TestSn", "TotalCap", "TotalEng", "TotalTime", "UnitID", "Volt",  };
      _protocHisContinueMapFieldTags = new uint[] { 194, 49, 125, 141, 34, 58, 117, 133, 149, 16, 8, 42, 168, 152, 184, 176, 160, 240, 272, 264, 256, 232, 248, 74, 66, 202, 88, 210, 82, 221, 229, 96, 24, 109,  };
      // Reads the file descriptor so its static setup runs now; the comparison result is
      // discarded.
      object.ReferenceEquals(global::BTSCS.Proto.ProtocHisContinueMap.Descriptor, null);
    }

    /// <summary>
    /// Private, so instances only come from the default instance or from a Builder.
    /// </summary>
    private ProtocHisContinueMap() { }

    public static ProtocHisContinueMap DefaultInstance {
      get { return defaultInstance; }
    }

    public override ProtocHisContinueMap DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override ProtocHisContinueMap ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSCS.Proto.ProtocHisContinueMap.internal__static_BTSCS_ProtocHisContinueMap__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<ProtocHisContinueMap, ProtocHisContinueMap.Builder> InternalFieldAccessors {
      get { return global::BTSCS.Proto.ProtocHisContinueMap.internal__static_BTSCS_ProtocHisContinueMap__FieldAccessorTable; }
    }

    #region Nested types
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static partial class Types {
      public enum ClsCmd {
        CLS_CMD = 238,
      }

    }
    #endregion

    /// <summary>
    /// DevType, field 1, is one of the 21 required fields checked by IsInitialized.
    /// </summary>
    public const int DevTypeFieldNumber = 1;

    /// <summary>
    /// Each scalar has a presence flag beside its value, so a value equal to the default is still
    /// written when it was set explicitly.
    /// </summary>
    private bool hasDevType;

    private int devType_ = 0;

    public bool HasDevType {
      get { return hasDevType; }
    }

    public int DevType {
      get { return devType_; }
    }

    public const int DevIDFieldNumber = 2;

    private bool hasDevID;

    private int devID_ = 0;

    public bool HasDevID {
      get { return hasDevID; }
    }

    public int DevID {
      get { return devID_; }
    }

    /// <summary>
    /// UnitID, field 3, is optional: written when set, ignored by IsInitialized.
    /// </summary>
    public const int UnitIDFieldNumber = 3;

    private bool hasUnitID;

    private int unitID_ = 0;

    public bool HasUnitID {
      get { return hasUnitID; }
    }

    public int UnitID {
      get { return unitID_; }
    }

    /// <summary>
    /// ChlMap, field 4, is repeated; on the wire each element is a separate length-delimited entry
    /// with tag 34.
    /// </summary>
    public const int ChlMapFieldNumber = 4;

    /// <summary>
    /// Frozen by MakeReadOnly when the message is built; parsing and merging append to it.
    /// </summary>
    private pbc::PopsicleList<global::StartChlMap> chlMap_ = new pbc::PopsicleList<global::StartChlMap>();

    /// <summary>
    /// Read-only view of the list; edits go through Builder.ChlMapList.
    /// </summary>
    public scg::IList<global::StartChlMap> ChlMapList {
      get { return pbc::Lists.AsReadOnly(chlMap_); }
    }

    public int ChlMapCount {
      get { return chlMap_.Count; }
    }

    /// <summary>
    /// Plain list index; index must lie between 0 and ChlMapCount - 1.
    /// </summary>
    public global::StartChlMap GetChlMap(int index) {
      return chlMap_[index];
    }

    /// <summary>
    /// Guid, field 5, holds raw bytes and is required.
    /// </summary>
    public const int GuidFieldNumber = 5;

    private bool hasGuid;

    /// <summary>
    /// Starts as ByteString.Empty rather than null, so reading an unset Guid never yields null.
    /// </summary>
    private pb::ByteString guid_ = pb::ByteString.Empty;

    public bool HasGuid {
      get { return hasGuid; }
    }

    public pb::ByteString Guid {
      get { return guid_; }
    }

    /// <summary>
    /// BatteryMass, field 6, is a double with wire type 1: always 8 value bytes whatever the
    /// number.
    /// </summary>
    public const int BatteryMassFieldNumber = 6;

    private bool hasBatteryMass;

    private double batteryMass_ = 0D;

    public bool HasBatteryMass {
      get { return hasBatteryMass; }
    }

    public double BatteryMass {
      get { return batteryMass_; }
    }

    /// <summary>
    /// Creator, Sn, Remark and TestSn (fields 7 to 10) are required text fields; on the wire they
    /// are a length prefix followed by UTF-8 bytes.
    /// </summary>
    public const int CreatorFieldNumber = 7;

    private bool hasCreator;

    private string creator_ = "";

    public bool HasCreator {
      get { return hasCreator; }
    }

    public string Creator {
      get { return creator_; }
    }

    public const int SnFieldNumber = 8;

    private bool hasSn;

    private string sn_ = "";

    public bool HasSn {
      get { return hasSn; }
    }

    public string Sn {
      get { return sn_; }
    }

    public const int RemarkFieldNumber = 9;

    private bool hasRemark;

    private string remark_ = "";

    public bool HasRemark {
      get { return hasRemark; }
    }

    public string Remark {
      get { return remark_; }
    }

    public const int TestSnFieldNumber = 10;

    private bool hasTestSn;

    private string testSn_ = "";

    public bool HasTestSn {
      get { return hasTestSn; }
    }

    public string TestSn {
      get { return testSn_; }
    }

    /// <summary>
    /// StepTime and TotalTime (fields 11 and 12) are required unsigned 64-bit varints.
    /// </summary>
    public const int StepTimeFieldNumber = 11;

    private bool hasStepTime;

    private ulong stepTime_ = 0UL;

    public bool HasStepTime {
      get { return hasStepTime; }
    }

    /// <summary>
    /// ulong is outside the Common Language Specification, so the property is marked non-compliant.
    /// </summary>
    [global::System.CLSCompliant(false)]
    public ulong StepTime {
      get { return stepTime_; }
    }

    public const int TotalTimeFieldNumber = 12;

    private bool hasTotalTime;

    private ulong totalTime_ = 0UL;

    public bool HasTotalTime {
      get { return hasTotalTime; }
    }

    [global::System.CLSCompliant(false)]
    public ulong TotalTime {
      get { return totalTime_; }
    }

    /// <summary>
    /// Volt, Curr, CCap, DCap, CEng and DEng (fields 13 to 18) are required floats with wire type
    /// 5: always 4 value bytes.
    /// </summary>
    public const int VoltFieldNumber = 13;

    private bool hasVolt;

    private float volt_ = 0F;

    public bool HasVolt {
      get { return hasVolt; }
    }

    public float Volt {
      get { return volt_; }
    }

    public const int CurrFieldNumber = 14;

    private bool hasCurr;

    private float curr_ = 0F;

    public bool HasCurr {
      get { return hasCurr; }
    }

    public float Curr {
      get { return curr_; }
    }

    public const int CCapFieldNumber = 15;

    private bool hasCCap;

    private float cCap_ = 0F;

    public bool HasCCap {
      get { return hasCCap; }
    }

    public float CCap {
      get { return cCap_; }
    }

    /// <summary>
    /// DCap is field 16, the first whose tag needs two varint bytes, since 16 &lt;&lt; 3 = 128 no
    /// longer fits in 7 bits.
    /// </summary>
    public const int DCapFieldNumber = 16;

    private bool hasDCap;

    private float dCap_ = 0F;

    public bool HasDCap {
      get { return hasDCap; }
    }

    public float DCap {
      get { return dCap_; }
    }

    public const int CEngFieldNumber = 17;

    private bool hasCEng;

    private float cEng_ = 0F;

    public bool HasCEng {
      get { return hasCEng; }
    }

    public float CEng {
      get { return cEng_; }
    }

    public const int DEngFieldNumber = 18;

    private bool hasDEng;

    private float dEng_ = 0F;

    public bool HasDEng {
      get { return hasDEng; }
    }

    public float DEng {
      get { return dEng_; }
    }

    /// <summary>
    /// HisDevID, HisUnitID and HisChlID (fields 19 to 21) are required signed int32 fields, each
    /// with a two-byte tag.
    /// </summary>
    public const int HisDevIDFieldNumber = 19;

    private bool hasHisDevID;

    private int hisDevID_ = 0;

    public bool HasHisDevID {
      get { return hasHisDevID; }
    }

    public int HisDevID {
      get { return hisDevID_; }
    }

    public const int HisUnitIDFieldNumber = 20;

    private bool hasHisUnitID;

    private int hisUnitID_ = 0;

    public bool HasHisUnitID {
      get { return hasHisUnitID; }
    }

    public int HisUnitID {
      get { return hisUnitID_; }
    }

    public const int HisChlIDFieldNumber = 21;

    private bool hasHisChlID;

    private int hisChlID_ = 0;

    public bool HasHisChlID {
      get { return hasHisChlID; }
    }

    public int HisChlID {
      get { return hisChlID_; }
    }

    /// <summary>
    /// HisTestID and HisMaxSeqID (fields 22 and 23) are required uint32 varints; unlike int32 they
    /// are never sign-extended, so 4294967295 costs 5 value bytes, not 10.
    /// </summary>
    public const int HisTestIDFieldNumber = 22;

    private bool hasHisTestID;

    private uint hisTestID_ = 0;

    public bool HasHisTestID {
      get { return hasHisTestID; }
    }

    [global::System.CLSCompliant(false)]
    public uint HisTestID {
      get { return hisTestID_; }
    }

    public const int HisMaxSeqIDFieldNumber = 23;

    private bool hasHisMaxSeqID;

    private uint hisMaxSeqID_ = 0;

    public bool HasHisMaxSeqID {
      get { return hasHisMaxSeqID; }
    }

    [global::System.CLSCompliant(false)]
    public uint HisMaxSeqID {
      get { return hisMaxSeqID_; }
    }

    /// <summary>
    /// BarCode, StepName and TestName (fields 24 to 26) are optional byte strings.
    /// </summary>
    public const int BarCodeFieldNumber = 24;

    private bool hasBarCode;

    private pb::ByteString barCode_ = pb::ByteString.Empty;

    public bool HasBarCode {
      get { return hasBarCode; }
    }

    public pb::ByteString BarCode {
      get { return barCode_; }
    }

    public const int StepNameFieldNumber = 25;

    private bool hasStepName;

    private pb::ByteString stepName_ = pb::ByteString.Empty;

    public bool HasStepName {
      get { return hasStepName; }
    }

    public pb::ByteString StepName {
      get { return stepName_; }
    }

    public const int TestNameFieldNumber = 26;

    private bool hasTestName;

    private pb::ByteString testName_ = pb::ByteString.Empty;

    public bool HasTestName {
      get { return hasTestName; }
    }

    public pb::ByteString TestName {
      get { return testName_; }
    }

    /// <summary>
    /// TotalCap and TotalEng (fields 27 and 28) are optional floats.
    /// </summary>
    public const int TotalCapFieldNumber = 27;

    private bool hasTotalCap;

    private float totalCap_ = 0F;

    public bool HasTotalCap {
      get { return hasTotalCap; }
    }

    public float TotalCap {
      get { return totalCap_; }
    }

    public const int TotalEngFieldNumber = 28;

    private bool hasTotalEng;

    private float totalEng_ = 0F;

    public bool HasTotalEng {
      get { return hasTotalEng; }
    }

    public float TotalEng {
      get { return totalEng_; }
    }

    /// <summary>
    /// LastSeqID through LastFreeSeqID (fields 29 to 34) are optional uint32 varints.
    /// </summary>
    public const int LastSeqIDFieldNumber = 29;

    private bool hasLastSeqID;

    private uint lastSeqID_ = 0;

    public bool HasLastSeqID {
      get { return hasLastSeqID; }
    }

    [global::System.CLSCompliant(false)]
    public uint LastSeqID {
      get { return lastSeqID_; }
    }

    public const int LastCycleIDFieldNumber = 30;

    private bool hasLastCycleID;

    private uint lastCycleID_ = 0;

    public bool HasLastCycleID {
      get { return hasLastCycleID; }
    }

    [global::System.CLSCompliant(false)]
    public uint LastCycleID {
      get { return lastCycleID_; }
    }

    public const int LastStepIndexFieldNumber = 31;

    private bool hasLastStepIndex;

    private uint lastStepIndex_ = 0;

    public bool HasLastStepIndex {
      get { return hasLastStepIndex; }
    }

    [global::System.CLSCompliant(false)]
    public uint LastStepIndex {
      get { return lastStepIndex_; }
    }

    public const int LastRunIndexFieldNumber = 32;

    private bool hasLastRunIndex;

    private uint lastRunIndex_ = 0;

    public bool HasLastRunIndex {
      get { return hasLastRunIndex; }
    }

    [global::System.CLSCompliant(false)]
    public uint LastRunIndex {
      get { return lastRunIndex_; }
    }

    public const int LastLogSeqIDFieldNumber = 33;

    private bool hasLastLogSeqID;

    private uint lastLogSeqID_ = 0;

    public bool HasLastLogSeqID {
      get { return hasLastLogSeqID; }
    }

    [global::System.CLSCompliant(false)]
    public uint LastLogSeqID {
      get { return lastLogSeqID_; }
    }

    public const int LastFreeSeqIDFieldNumber = 34;

    private bool hasLastFreeSeqID;

    private uint lastFreeSeqID_ = 0;

    public bool HasLastFreeSeqID {
      get { return hasLastFreeSeqID; }
    }

    [global::System.CLSCompliant(false)]
    public uint LastFreeSeqID {
      get { return lastFreeSeqID_; }
    }

    /// <summary>
    /// Demands only the 21 required scalars: UnitID, ChlMap, BarCode, StepName, TestName, TotalCap,
    /// TotalEng and the six Last counters may be missing. The parse paths end in BuildParsed, which
    /// checks this.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasDevType) return false;
        if (!hasDevID) return false;
        if (!hasGuid) return false;
        if (!hasBatteryMass) return false;
        if (!hasCreator) return false;
        if (!hasSn) return false;
        if (!hasRemark) return false;
        if (!hasTestSn) return false;
        if (!hasStepTime) return false;
        if (!hasTotalTime) return false;
        if (!hasVolt) return false;
        if (!hasCurr) return false;
        if (!hasCCap) return false;
        if (!hasDCap) return false;
        if (!hasCEng) return false;
        if (!hasDEng) return false;
        if (!hasHisDevID) return false;
        if (!hasHisUnitID) return false;
        if (!hasHisChlID) return false;
        if (!hasHisTestID) return false;
        if (!hasHisMaxSeqID) return false;
        return true;
      }
    }

    /// <summary>
    /// Writes set fields in field-number order 1 to 34, then unknown fields kept from parsing.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills the size caches, including those of nested messages, before anything is written; the
      // returned number is not needed here.
      CalcSerializedSize();
      // Indices point into the sorted name table, e.g. field_names[10] is "DevType" and
      // field_names[32] is "UnitID"; the name is passed with the number for outputs that write
      // field names.
      string[] field_names = _protocHisContinueMapFieldNames;
      if (hasDevType) {
        output.WriteInt32(1, field_names[10], DevType);
      }
      if (hasDevID) {
        output.WriteInt32(2, field_names[9], DevID);
      }
      if (hasUnitID) {
        output.WriteInt32(3, field_names[32], UnitID);
      }
      // The repeated list sits between UnitID and Guid because output follows field numbers; an
      // empty list writes nothing.
      if (chlMap_.Count > 0) {
        output.WriteMessageArray(4, field_names[4], chlMap_);
      }
      if (hasGuid) {
        output.WriteBytes(5, field_names[11], Guid);
      }
      if (hasBatteryMass) {
        output.WriteDouble(6, field_names[1], BatteryMass);
      }
      if (hasCreator) {
        output.WriteString(7, field_names[5], Creator);
      }
      if (hasSn) {
        output.WriteString(8, field_names[24], Sn);
      }
      if (hasRemark) {
        output.WriteString(9, field_names[23], Remark);
      }
      if (hasTestSn) {
        output.WriteString(10, field_names[28], TestSn);
      }
      if (hasStepTime) {
        output.WriteUInt64(11, field_names[26], StepTime);
      }
      if (hasTotalTime) {
        output.WriteUInt64(12, field_names[31], TotalTime);
      }
      if (hasVolt) {
        output.WriteFloat(13, field_names[33], Volt);
      }
      if (hasCurr) {
        output.WriteFloat(14, field_names[6], Curr);
      }
      if (hasCCap) {
        output.WriteFloat(15, field_names[2], CCap);
      }
      if (hasDCap) {
        output.WriteFloat(16, field_names[7], DCap);
      }
      if (hasCEng) {
        output.WriteFloat(17, field_names[3], CEng);
      }
      if (hasDEng) {
        output.WriteFloat(18, field_names[8], DEng);
      }
      if (hasHisDevID) {
        output.WriteInt32(19, field_names[13], HisDevID);
      }
      if (hasHisUnitID) {
        output.WriteInt32(20, field_names[16], HisUnitID);
      }
      if (hasHisChlID) {
        output.WriteInt32(21, field_names[12], HisChlID);
      }
      if (hasHisTestID) {
        output.WriteUInt32(22, field_names[15], HisTestID);
      }
      if (hasHisMaxSeqID) {
        output.WriteUInt32(23, field_names[14], HisMaxSeqID);
      }
      if (hasBarCode) {
        output.WriteBytes(24, field_names[0], BarCode);
      }
      if (hasStepName) {
        output.WriteBytes(25, field_names[25], StepName);
      }
      if (hasTestName) {
        output.WriteBytes(26, field_names[27], TestName);
      }
      if (hasTotalCap) {
        output.WriteFloat(27, field_names[29], TotalCap);
      }
      if (hasTotalEng) {
        output.WriteFloat(28, field_names[30], TotalEng);
      }
      if (hasLastSeqID) {
        output.WriteUInt32(29, field_names[21], LastSeqID);
      }
      if (hasLastCycleID) {
        output.WriteUInt32(30, field_names[17], LastCycleID);
      }
      if (hasLastStepIndex) {
        output.WriteUInt32(31, field_names[22], LastStepIndex);
      }
      if (hasLastRunIndex) {
        output.WriteUInt32(32, field_names[20], LastRunIndex);
      }
      if (hasLastLogSeqID) {
        output.WriteUInt32(33, field_names[19], LastLogSeqID);
      }
      if (hasLastFreeSeqID) {
        output.WriteUInt32(34, field_names[18], LastFreeSeqID);
      }
      // Unknown fields preserved from parsing are written back unchanged at the end.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means not yet computed; any other value is the cached byte count.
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
    /// Sums the encoded size of every set field and caches it. Example with DevType = 3, Volt set
    /// and Creator = "abc": 1 + 1 for DevType, 1 + 4 for Volt, and 1 + 1 + 3 for Creator (tag,
    /// length, bytes), 12 bytes in all. The cache is only written here, which holds because a built
    /// message does not change.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasDevType) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, DevType);
      }
      if (hasDevID) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, DevID);
      }
      if (hasUnitID) {
        size += pb::CodedOutputStream.ComputeInt32Size(3, UnitID);
      }
      // Each element adds a tag byte, a length prefix and its own size, e.g. a 10-byte StartChlMap
      // costs 1 + 1 + 10 = 12.
      foreach (global::StartChlMap element in ChlMapList) {
        size += pb::CodedOutputStream.ComputeMessageSize(4, element);
      }
      if (hasGuid) {
        size += pb::CodedOutputStream.ComputeBytesSize(5, Guid);
      }
      if (hasBatteryMass) {
        // A double always costs 1 tag byte + 8 value bytes = 9.
        size += pb::CodedOutputStream.ComputeDoubleSize(6, BatteryMass);
      }
      if (hasCreator) {
        size += pb::CodedOutputStream.ComputeStringSize(7, Creator);
      }
      if (hasSn) {
        size += pb::CodedOutputStream.ComputeStringSize(8, Sn);
      }
      if (hasRemark) {
        size += pb::CodedOutputStream.ComputeStringSize(9, Remark);
      }
      if (hasTestSn) {
        size += pb::CodedOutputStream.ComputeStringSize(10, TestSn);
      }
      if (hasStepTime) {
        // A uint64 costs its varint length: 1000 needs two 7-bit groups, so ComputeUInt64Size(11,
        // 1000) = 1 + 2 = 3.
        size += pb::CodedOutputStream.ComputeUInt64Size(11, StepTime);
      }
      if (hasTotalTime) {
        size += pb::CodedOutputStream.ComputeUInt64Size(12, TotalTime);
      }
      if (hasVolt) {
        // A float field with a one-byte tag always costs 1 + 4 = 5.
        size += pb::CodedOutputStream.ComputeFloatSize(13, Volt);
      }
      if (hasCurr) {
        size += pb::CodedOutputStream.ComputeFloatSize(14, Curr);
      }
      if (hasCCap) {
        size += pb::CodedOutputStream.ComputeFloatSize(15, CCap);
      }
      // From field 16 on the tag takes two bytes, so DCap costs 2 + 4 = 6.
      if (hasDCap) {
        size += pb::CodedOutputStream.ComputeFloatSize(16, DCap);
      }
      if (hasCEng) {
        size += pb::CodedOutputStream.ComputeFloatSize(17, CEng);
      }
      if (hasDEng) {
        size += pb::CodedOutputStream.ComputeFloatSize(18, DEng);
      }
      if (hasHisDevID) {
        // HisDevID = -1 costs 2 tag bytes + 10 value bytes = 12, since negative int32 values are
        // sign-extended to 64 bits.
        size += pb::CodedOutputStream.ComputeInt32Size(19, HisDevID);
      }
      if (hasHisUnitID) {
        size += pb::CodedOutputStream.ComputeInt32Size(20, HisUnitID);
      }
      if (hasHisChlID) {
        size += pb::CodedOutputStream.ComputeInt32Size(21, HisChlID);
      }
      if (hasHisTestID) {
        size += pb::CodedOutputStream.ComputeUInt32Size(22, HisTestID);
      }
      if (hasHisMaxSeqID) {
        size += pb::CodedOutputStream.ComputeUInt32Size(23, HisMaxSeqID);
      }
      if (hasBarCode) {
        size += pb::CodedOutputStream.ComputeBytesSize(24, BarCode);
      }
      if (hasStepName) {
        size += pb::CodedOutputStream.ComputeBytesSize(25, StepName);
      }
      if (hasTestName) {
        size += pb::CodedOutputStream.ComputeBytesSize(26, TestName);
      }
      if (hasTotalCap) {
        size += pb::CodedOutputStream.ComputeFloatSize(27, TotalCap);
      }
      if (hasTotalEng) {
        size += pb::CodedOutputStream.ComputeFloatSize(28, TotalEng);
      }
      if (hasLastSeqID) {
        size += pb::CodedOutputStream.ComputeUInt32Size(29, LastSeqID);
      }
      if (hasLastCycleID) {
        size += pb::CodedOutputStream.ComputeUInt32Size(30, LastCycleID);
      }
      if (hasLastStepIndex) {
        size += pb::CodedOutputStream.ComputeUInt32Size(31, LastStepIndex);
      }
      if (hasLastRunIndex) {
        size += pb::CodedOutputStream.ComputeUInt32Size(32, LastRunIndex);
      }
      if (hasLastLogSeqID) {
        size += pb::CodedOutputStream.ComputeUInt32Size(33, LastLogSeqID);
      }
      if (hasLastFreeSeqID) {
        size += pb::CodedOutputStream.ComputeUInt32Size(34, LastFreeSeqID);
      }
      // Adds the bytes of unknown fields so the total matches what WriteTo emits.
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// Every ParseFrom overload creates a fresh Builder, merges the whole input and calls
    /// BuildParsed, so input lacking any of the 21 required fields makes the parse fail rather than
    /// return a partial message.
    /// </summary>
    public static ProtocHisContinueMap ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static ProtocHisContinueMap ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static ProtocHisContinueMap ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static ProtocHisContinueMap ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static ProtocHisContinueMap ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static ProtocHisContinueMap ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static ProtocHisContinueMap ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static ProtocHisContinueMap ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Delimited form: reads a varint length first and then only that many bytes, so several
    /// messages can follow one another in one stream.
    /// </summary>
    public static ProtocHisContinueMap ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static ProtocHisContinueMap ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Only the repeated list needs freezing; scalars, strings and byte strings cannot be changed
    /// from outside this class.
    /// </summary>
    private ProtocHisContinueMap MakeReadOnly() {
      chlMap_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    /// <summary>
    /// The new Builder shares this frozen instance and copies it only on its first change.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(ProtocHisContinueMap prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<ProtocHisContinueMap, ProtocHisContinueMap.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      /// <summary>
      /// Starts on the shared default instance, marked read-only so the first change makes a
      /// private copy.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      internal Builder(ProtocHisContinueMap cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result may be shared (the default instance, a prototype or a message already
      /// built); every mutator goes through PrepareBuilder before writing.
      /// </summary>
      private bool resultIsReadOnly;

      private ProtocHisContinueMap result;

      /// <summary>
      /// Copy on write: when result is shared, swaps in a new empty message and merges the old one
      /// into it. The flag is cleared before MergeFrom runs, because MergeFrom calls PrepareBuilder
      /// again and would otherwise loop back here without end.
      /// </summary>
      private ProtocHisContinueMap PrepareBuilder() {
        if (resultIsReadOnly) {
          ProtocHisContinueMap original = result;
          result = new ProtocHisContinueMap();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override ProtocHisContinueMap MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Resets to the shared default instance; nothing is copied until the next change.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A shared result is simply shared again; a private, changing one is copied by merging, so
      /// the clone and this builder do not affect each other afterward.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSCS.ProtocHisContinueMap.Descriptor; }
      }

      public override ProtocHisContinueMap DefaultInstanceForType {
        get { return ProtocHisContinueMap.DefaultInstance; }
      }

      /// <summary>
      /// Freezes the working instance and marks it shared, so later edits copy it first and the
      /// returned message stays as it is; a second call without edits returns the same object.
      /// </summary>
      public override ProtocHisContinueMap BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Messages of this type take the typed merge below; any other message goes through the base
      /// class merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is ProtocHisContinueMap) {
          return MergeFrom((ProtocHisContinueMap) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Each field set in other overwrites this builder's value through the public setters; fields
      /// unset in other leave this builder's values alone. Example: this has DevID 7 and Volt 3.2,
      /// other has only DevID 9, so the result has DevID 9 and Volt 3.2.
      /// </summary>
      public override Builder MergeFrom(ProtocHisContinueMap other) {
        // Reference check against the default instance: the empty message adds nothing, so no copy
        // is made.
        if (other == ProtocHisContinueMap.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasDevType) {
          DevType = other.DevType;
        }
        if (other.HasDevID) {
          DevID = other.DevID;
        }
        if (other.HasUnitID) {
          UnitID = other.UnitID;
        }
        // Lists append instead of replacing: ChlMap [a] merged with [b, c] gives [a, b, c].
        if (other.chlMap_.Count != 0) {
          result.chlMap_.Add(other.chlMap_);
        }
        // ByteString values cannot change once made, so the same object is stored in both
        // messages.
        if (other.HasGuid) {
          Guid = other.Guid;
        }
        if (other.HasBatteryMass) {
          BatteryMass = other.BatteryMass;
        }
        if (other.HasCreator) {
          Creator = other.Creator;
        }
        if (other.HasSn) {
          Sn = other.Sn;
        }
        if (other.HasRemark) {
          Remark = other.Remark;
        }
        if (other.HasTestSn) {
          TestSn = other.TestSn;
        }
        if (other.HasStepTime) {
          StepTime = other.StepTime;
        }
        if (other.HasTotalTime) {
          TotalTime = other.TotalTime;
        }
        if (other.HasVolt) {
          Volt = other.Volt;
        }
        if (other.HasCurr) {
          Curr = other.Curr;
        }
        if (other.HasCCap) {
          CCap = other.CCap;
        }
        if (other.HasDCap) {
          DCap = other.DCap;
        }
        if (other.HasCEng) {
          CEng = other.CEng;
        }
        if (other.HasDEng) {
          DEng = other.DEng;
        }
        if (other.HasHisDevID) {
          HisDevID = other.HisDevID;
        }
        if (other.HasHisUnitID) {
          HisUnitID = other.HisUnitID;
        }
        if (other.HasHisChlID) {
          HisChlID = other.HisChlID;
        }
        if (other.HasHisTestID) {
          HisTestID = other.HisTestID;
        }
        if (other.HasHisMaxSeqID) {
          HisMaxSeqID = other.HisMaxSeqID;
        }
        if (other.HasBarCode) {
          BarCode = other.BarCode;
        }
        if (other.HasStepName) {
          StepName = other.StepName;
        }
        if (other.HasTestName) {
          TestName = other.TestName;
        }
        if (other.HasTotalCap) {
          TotalCap = other.TotalCap;
        }
        if (other.HasTotalEng) {
          TotalEng = other.TotalEng;
        }
        if (other.HasLastSeqID) {
          LastSeqID = other.LastSeqID;
        }
        if (other.HasLastCycleID) {
          LastCycleID = other.LastCycleID;
        }
        if (other.HasLastStepIndex) {
          LastStepIndex = other.LastStepIndex;
        }
        if (other.HasLastRunIndex) {
          LastRunIndex = other.LastRunIndex;
        }
        if (other.HasLastLogSeqID) {
          LastLogSeqID = other.LastLogSeqID;
        }
        if (other.HasLastFreeSeqID) {
          LastFreeSeqID = other.LastFreeSeqID;
        }
        // Unknown fields from other are merged into this builder's set.
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the input ends or an end-group tag appears, storing known fields straight
      /// into the working instance and collecting others in an unknown-field builder created only
      /// when first needed.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a name comes from an input that names its fields; the name is looked
          // up in the sorted table and replaced by its numeric tag, or kept as an unknown field if
          // not found.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_protocHisContinueMapFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _protocHisContinueMapFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          // Tag 0 without a name is invalid and throws. The default label comes first, but C#
          // matches labels by value, so the 34 known tags still reach their own cases.
          switch (tag) {
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is nested as a group; collected unknown
              // fields are committed before returning.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              // Each Read call stores the value by reference and returns whether it read one,
              // which becomes the presence flag; a repeated tag for the same scalar overwrites the
              // earlier value.
              result.hasDevType = input.ReadInt32(ref result.devType_);
              break;
            }
            case 16: {
              result.hasDevID = input.ReadInt32(ref result.devID_);
              break;
            }
            case 24: {
              result.hasUnitID = input.ReadInt32(ref result.unitID_);
              break;
            }
            case 34: {
              // Reads StartChlMap elements using its default instance as the prototype and appends
              // them to the list.
              input.ReadMessageArray(tag, field_name, result.chlMap_, global::StartChlMap.DefaultInstance, extensionRegistry);
              break;
            }
            case 42: {
              // Guid is read as a length prefix followed by that many raw bytes.
              result.hasGuid = input.ReadBytes(ref result.guid_);
              break;
            }
            case 49: {
              // Tag 49 carries a fixed 8-byte double, read without any varint decoding.
              result.hasBatteryMass = input.ReadDouble(ref result.batteryMass_);
              break;
            }
            case 58: {
              // Text arrives as a length prefix followed by UTF-8 bytes and is stored as a string.
              result.hasCreator = input.ReadString(ref result.creator_);
              break;
            }
            case 66: {
              result.hasSn = input.ReadString(ref result.sn_);
              break;
            }
            case 74: {
              result.hasRemark = input.ReadString(ref result.remark_);
              break;
            }
            case 82: {
              result.hasTestSn = input.ReadString(ref result.testSn_);
              break;
            }
            case 88: {
              // Tag 88 carries an unsigned varint of up to 10 bytes.
              result.hasStepTime = input.ReadUInt64(ref result.stepTime_);
              break;
            }
            case 96: {
              result.hasTotalTime = input.ReadUInt64(ref result.totalTime_);
              break;
            }
            case 109: {
              // Tag 109 carries a fixed 4-byte float.
              result.hasVolt = input.ReadFloat(ref result.volt_);
              break;
            }
            case 117: {
              result.hasCurr = input.ReadFloat(ref result.curr_);
              break;
            }
            case 125: {
              result.hasCCap = input.ReadFloat(ref result.cCap_);
              break;
            }
            case 133: {
              result.hasDCap = input.ReadFloat(ref result.dCap_);
              break;
            }
            case 141: {
              result.hasCEng = input.ReadFloat(ref result.cEng_);
              break;
            }
            case 149: {
              result.hasDEng = input.ReadFloat(ref result.dEng_);
              break;
            }
            case 152: {
              // From here on tags exceed 127 and arrive as two varint bytes, but ReadTag has
              // already decoded them to plain numbers such as 152.
              result.hasHisDevID = input.ReadInt32(ref result.hisDevID_);
              break;
            }
            case 160: {
              result.hasHisUnitID = input.ReadInt32(ref result.hisUnitID_);
              break;
            }
            case 168: {
              result.hasHisChlID = input.ReadInt32(ref result.hisChlID_);
              break;
            }
            case 176: {
              result.hasHisTestID = input.ReadUInt32(ref result.hisTestID_);
              break;
            }
            case 184: {
              result.hasHisMaxSeqID = input.ReadUInt32(ref result.hisMaxSeqID_);
              break;
            }
            case 194: {
              result.hasBarCode = input.ReadBytes(ref result.barCode_);
              break;
            }
            case 202: {
              result.hasStepName = input.ReadBytes(ref result.stepName_);
              break;
            }
            case 210: {
              result.hasTestName = input.ReadBytes(ref result.testName_);
              break;
            }
            case 221: {
              result.hasTotalCap = input.ReadFloat(ref result.totalCap_);
              break;
            }
            case 229: {
              result.hasTotalEng = input.ReadFloat(ref result.totalEng_);
              break;
            }
            case 232: {
              result.hasLastSeqID = input.ReadUInt32(ref result.lastSeqID_);
              break;
            }
            case 240: {
              result.hasLastCycleID = input.ReadUInt32(ref result.lastCycleID_);
              break;
            }
            case 248: {
              result.hasLastStepIndex = input.ReadUInt32(ref result.lastStepIndex_);
              break;
            }
            case 256: {
              result.hasLastRunIndex = input.ReadUInt32(ref result.lastRunIndex_);
              break;
            }
            case 264: {
              result.hasLastLogSeqID = input.ReadUInt32(ref result.lastLogSeqID_);
              break;
            }
            case 272: {
              result.hasLastFreeSeqID = input.ReadUInt32(ref result.lastFreeSeqID_);
              break;
            }
          }
        }

        // Commits unknown fields only if any were seen, so a parse with none keeps the existing
        // set.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasDevType {
        get { return result.hasDevType; }
      }

      public int DevType {
        get { return result.DevType; }
        set { SetDevType(value); }
      }

      /// <summary>
      /// Copies first if shared, then sets the flag and the value; returns the builder so calls can
      /// be chained.
      /// </summary>
      public Builder SetDevType(int value) {
        PrepareBuilder();
        result.hasDevType = true;
        result.devType_ = value;
        return this;
      }

      /// <summary>
      /// Resets both the flag and the value, so the field is skipped on write and reads back as 0;
      /// as a required field it also makes IsInitialized false until set again.
      /// </summary>
      public Builder ClearDevType() {
        PrepareBuilder();
        result.hasDevType = false;
        result.devType_ = 0;
        return this;
      }

      public bool HasDevID {
        get { return result.hasDevID; }
      }

      public int DevID {
        get { return result.DevID; }
        set { SetDevID(value); }
      }

      public Builder SetDevID(int value) {
        PrepareBuilder();
        result.hasDevID = true;
        result.devID_ = value;
        return this;
      }

      public Builder ClearDevID() {
        PrepareBuilder();
        result.hasDevID = false;
        result.devID_ = 0;
        return this;
      }

      public bool HasUnitID {
        get { return result.hasUnitID; }
      }

      public int UnitID {
        get { return result.UnitID; }
        set { SetUnitID(value); }
      }

      public Builder SetUnitID(int value) {
        PrepareBuilder();
        result.hasUnitID = true;
        result.unitID_ = value;
        return this;
      }

      public Builder ClearUnitID() {
        PrepareBuilder();
        result.hasUnitID = false;
        result.unitID_ = 0;
        return this;
      }

      /// <summary>
      /// Returns the live list of the private working instance, not a view: edits change the
      /// message being built, and a reference kept past BuildPartial points at the now frozen list.
      /// </summary>
      public pbc::IPopsicleList<global::StartChlMap> ChlMapList {
        get { return PrepareBuilder().chlMap_; }
      }

      public int ChlMapCount {
        get { return result.ChlMapCount; }
      }

      public global::StartChlMap GetChlMap(int index) {
        return result.GetChlMap(index);
      }

      /// <summary>
      /// Replaces an existing element at index; a null value is rejected before any copy is made.
      /// </summary>
      public Builder SetChlMap(int index, global::StartChlMap value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.chlMap_[index] = value;
        return this;
      }

      /// <summary>
      /// Calls Build on the nested builder, so a finished message is stored rather than the builder
      /// itself.
      /// </summary>
      public Builder SetChlMap(int index, global::StartChlMap.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.chlMap_[index] = builderForValue.Build();
        return this;
      }

      public Builder AddChlMap(global::StartChlMap value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.chlMap_.Add(value);
        return this;
      }

      public Builder AddChlMap(global::StartChlMap.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.chlMap_.Add(builderForValue.Build());
        return this;
      }

      /// <summary>
      /// Appends all values in order after the existing elements.
      /// </summary>
      public Builder AddRangeChlMap(scg::IEnumerable<global::StartChlMap> values) {
        PrepareBuilder();
        result.chlMap_.Add(values);
        return this;
      }

      /// <summary>
      /// Empties the private copy's list; a shared instance is copied first, so messages already
      /// built keep their elements.
      /// </summary>
      public Builder ClearChlMap() {
        PrepareBuilder();
        result.chlMap_.Clear();
        return this;
      }

      public bool HasGuid {
        get { return result.hasGuid; }
      }

      public pb::ByteString Guid {
        get { return result.Guid; }
        set { SetGuid(value); }
      }

      /// <summary>
      /// A null ByteString is rejected before the copy, so Guid is never null; an empty one is
      /// accepted and counts as set.
      /// </summary>
      public Builder SetGuid(pb::ByteString value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasGuid = true;
        result.guid_ = value;
        return this;
      }

      /// <summary>
      /// Resets to ByteString.Empty with the flag cleared; Guid is required, so the builder then
      /// fails IsInitialized until it is set again.
      /// </summary>
      public Builder ClearGuid() {
        PrepareBuilder();
        result.hasGuid = false;
        result.guid_ = pb::ByteString.Empty;
        return this;
      }

      public bool HasBatteryMass {
        get { return result.hasBatteryMass; }
      }

      public double BatteryMass {
        get { return result.BatteryMass; }
        set { SetBatteryMass(value); }
      }

      /// <summary>
      /// Doubles need no null check; any value, including 0, marks the field as set.
      /// </summary>
      public Builder SetBatteryMass(double value) {
        PrepareBuilder();
        result.hasBatteryMass = true;
        result.batteryMass_ = value;
        return this;
      }

      public Builder ClearBatteryMass() {
        PrepareBuilder();
        result.hasBatteryMass = false;
        result.batteryMass_ = 0D;
        return this;
      }

      public bool HasCreator {
        get { return result.hasCreator; }
      }

      public string Creator {
        get { return result.Creator; }
        set { SetCreator(value); }
      }

      /// <summary>
      /// A null string is rejected before the copy, so Creator is never null and WriteString always
      /// has a value to encode.
      /// </summary>
      public Builder SetCreator(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasCreator = true;
        result.creator_ = value;
        return this;
      }

      /// <summary>
      /// Clears a required field, so IsInitialized stays false until SetCreator is called again.
      /// </summary>
      public Builder ClearCreator() {
        PrepareBuilder();
        result.hasCreator = false;
        result.creator_ = "";
        return this;
      }

      public bool HasSn {
        get { return result.hasSn; }
      }

      public string Sn {
        get { return result.Sn; }
        set { SetSn(value); }
      }

      /// <summary>
      /// Same rule as Creator: null is rejected, and any other string, however short, counts as
      /// set.
      /// </summary>
      public Builder SetSn(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasSn = true;
        result.sn_ = value;
        return this;
      }

      public Builder ClearSn() {
        PrepareBuilder();
        result.hasSn = false;
        result.sn_ = "";
        return this;
      }

      public bool HasRemark {
        get { return result.hasRemark; }
      }

      public string Remark {
        get { return result.Remark; }
        set { SetRemark(value); }
      }

      public Builder SetRemark(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasRemark = true;
        result.remark_ = value;
        return this;
      }

      public Builder ClearRemark() {
        PrepareBuilder();
        result.hasRemark = false;
        result.remark_ = "";
        return this;
      }

      public bool HasTestSn {
        get { return result.hasTestSn; }
      }

      public string TestSn {
        get { return result.TestSn; }
        set { SetTestSn(value); }
      }

      public Builder SetTestSn(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasTestSn = true;
        result.testSn_ = value;
        return this;
      }

      public Builder ClearTestSn() {
        PrepareBuilder();
        result.hasTestSn = false;
        result.testSn_ = "";
        return this;
      }

      public bool HasStepTime {
        get { return result.hasStepTime; }
      }

      [global::System.CLSCompliant(false)]
      public ulong StepTime {
        get { return result.StepTime; }
        set { SetStepTime(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetStepTime(ulong value) {
        PrepareBuilder();
        result.hasStepTime = true;
        result.stepTime_ = value;
        return this;
      }

      /// <summary>
      /// Resets to 0 with the flag cleared; as a required field, StepTime must be set again before
      /// Build succeeds.
      /// </summary>
      public Builder ClearStepTime() {
        PrepareBuilder();
        result.hasStepTime = false;
        result.stepTime_ = 0UL;
        return this;
      }

      public bool HasTotalTime {
        get { return result.hasTotalTime; }
      }

      [global::System.CLSCompliant(false)]
      public ulong TotalTime {
        get { return result.TotalTime; }
        set { SetTotalTime(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetTotalTime(ulong value) {
        PrepareBuilder();
        result.hasTotalTime = true;
        result.totalTime_ = value;
        return this;
      }

      public Builder ClearTotalTime() {
        PrepareBuilder();
        result.hasTotalTime = false;
        result.totalTime_ = 0UL;
        return this;
      }

      public bool HasVolt {
        get { return result.hasVolt; }
      }

      public float Volt {
        get { return result.Volt; }
        set { SetVolt(value); }
      }

      /// <summary>
      /// Floats are stored as given; with the flag set the field always costs 5 bytes on the wire.
      /// </summary>
      public Builder SetVolt(float value) {
        PrepareBuilder();
        result.hasVolt = true;
        result.volt_ = value;
        return this;
      }

      public Builder ClearVolt() {
        PrepareBuilder();
        result.hasVolt = false;
        result.volt_ = 0F;
        return this;
      }

      public bool HasCurr {
        get { return result.hasCurr; }
      }

      public float Curr {
        get { return result.Curr; }
        set { SetCurr(value); }
      }

      public Builder SetCurr(float value) {
        PrepareBuilder();
        result.hasCurr = true;
        result.curr_ = value;
        return this;
      }

      public Builder ClearCurr() {
        PrepareBuilder();
        result.hasCurr = false;
        result.curr_ = 0F;
        return this;
      }

      public bool HasCCap {
        get { return result.hasCCap; }
      }

      public float CCap {
        get { return result.CCap; }
        set { SetCCap(value); }
      }

      public Builder SetCCap(float value) {
        PrepareBuilder();
        result.hasCCap = true;
        result.cCap_ = value;
        return this;
      }

      public Builder ClearCCap() {
        PrepareBuilder();
        result.hasCCap = false;
        result.cCap_ = 0F;
        return this;
      }

      public bool HasDCap {
        get { return result.hasDCap; }
      }

      public float DCap {
        get { return result.DCap; }
        set { SetDCap(value); }
      }

      public Builder SetDCap(float value) {
        PrepareBuilder();
        result.hasDCap = true;
        result.dCap_ = value;
        return this;
      }

      public Builder ClearDCap() {
        PrepareBuilder();
        result.hasDCap = false;
        result.dCap_ = 0F;
        return this;
      }

      public bool HasCEng {
        get { return result.hasCEng; }
      }

      public float CEng {
        get { return result.CEng; }
        set { SetCEng(value); }
      }

      public Builder SetCEng(float value) {
        PrepareBuilder();
        result.hasCEng = true;
        result.cEng_ = value;
        return this;
      }

      public Builder ClearCEng() {
        PrepareBuilder();
        result.hasCEng = false;
        result.cEng_ = 0F;
        return this;
      }

      public bool HasDEng {
        get { return result.hasDEng; }
      }

      public float DEng {
        get { return result.DEng; }
        set { SetDEng(value); }
      }

      public Builder SetDEng(float value) {
        PrepareBuilder();
        result.hasDEng = true;
        result.dEng_ = value;
        return this;
      }

      public Builder ClearDEng() {
        PrepareBuilder();
        result.hasDEng = false;
        result.dEng_ = 0F;
        return this;
      }

      public bool HasHisDevID {
        get { return result.hasHisDevID; }
      }

      public int HisDevID {
        get { return result.HisDevID; }
        set { SetHisDevID(value); }
      }

      /// <summary>
      /// Any int32 is accepted, but negative values cost 10 value bytes on the wire.
      /// </summary>
      public Builder SetHisDevID(int value) {
        PrepareBuilder();
        result.hasHisDevID = true;
        result.hisDevID_ = value;
        return this;
      }

      public Builder ClearHisDevID() {
        PrepareBuilder();
        result.hasHisDevID = false;
        result.hisDevID_ = 0;
        return this;
      }

      public bool HasHisUnitID {
        get { return result.hasHisUnitID; }
      }

      public int HisUnitID {
        get { return result.HisUnitID; }
        set { SetHisUnitID(value); }
      }

      public Builder SetHisUnitID(int value) {
        PrepareBuilder();
        result.hasHisUnitID = true;
        result.hisUnitID_ = value;
        return this;
      }

      public Builder ClearHisUnitID() {
        PrepareBuilder();
        result.hasHisUnitID = false;
        result.hisUnitID_ = 0;
        return this;
      }

      public bool HasHisChlID {
        get { return result.hasHisChlID; }
      }

      public int HisChlID {
        get { return result.HisChlID; }
        set { SetHisChlID(value); }
      }

      public Builder SetHisChlID(int value) {
        PrepareBuilder();
        result.hasHisChlID = true;
        result.hisChlID_ = value;
        return this;
      }

      public Builder ClearHisChlID() {
        PrepareBuilder();
        result.hasHisChlID = false;
        result.hisChlID_ = 0;
        return this;
      }

      public bool HasHisTestID {
        get { return result.hasHisTestID; }
      }

      [global::System.CLSCompliant(false)]
      public uint HisTestID {
        get { return result.HisTestID; }
        set { SetHisTestID(value); }
      }

      /// <summary>
      /// uint is outside the Common Language Specification, so the setter is marked non-compliant.
      /// </summary>
      [global::System.CLSCompliant(false)]
      public Builder SetHisTestID(uint value) {
        PrepareBuilder();
        result.hasHisTestID = true;
        result.hisTestID_ = value;
        return this;
      }

      /// <summary>
      /// Clears a required field, so the builder fails IsInitialized until HisTestID is set again.
      /// </summary>
      public Builder ClearHisTestID() {
        PrepareBuilder();
        result.hasHisTestID = false;
        result.hisTestID_ = 0;
        return this;
      }

      public bool HasHisMaxSeqID {
        get { return result.hasHisMaxSeqID; }
      }

      [global::System.CLSCompliant(false)]
      public uint HisMaxSeqID {
        get { return result.HisMaxSeqID; }
        set { SetHisMaxSeqID(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetHisMaxSeqID(uint value) {
        PrepareBuilder();
        result.hasHisMaxSeqID = true;
        result.hisMaxSeqID_ = value;
        return this;
      }

      public Builder ClearHisMaxSeqID() {
        PrepareBuilder();
        result.hasHisMaxSeqID = false;
        result.hisMaxSeqID_ = 0;
        return this;
      }

      public bool HasBarCode {
        get { return result.hasBarCode; }
      }

      public pb::ByteString BarCode {
        get { return result.BarCode; }
        set { SetBarCode(value); }
      }

      /// <summary>
      /// A null ByteString is rejected before the copy; BarCode is optional, so leaving it unset is
      /// valid.
      /// </summary>
      public Builder SetBarCode(pb::ByteString value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasBarCode = true;
        result.barCode_ = value;
        return this;
      }

      /// <summary>
      /// Clearing this optional field only drops it from the output; IsInitialized is not affected.
      /// </summary>
      public Builder ClearBarCode() {
        PrepareBuilder();
        result.hasBarCode = false;
        result.barCode_ = pb::ByteString.Empty;
        return this;
      }

      public bool HasStepName {
        get { return result.hasStepName; }
      }

      public pb::ByteString StepName {
        get { return result.StepName; }
        set { SetStepName(value); }
      }

      public Builder SetStepName(pb::ByteString value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasStepName = true;
        result.stepName_ = value;
        return this;
      }

      public Builder ClearStepName() {
        PrepareBuilder();
        result.hasStepName = false;
        result.stepName_ = pb::ByteString.Empty;
        return this;
      }

      public bool HasTestName {
        get { return result.hasTestName; }
      }

      public pb::ByteString TestName {
        get { return result.TestName; }
        set { SetTestName(value); }
      }

      public Builder SetTestName(pb::ByteString value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasTestName = true;
        result.testName_ = value;
        return this;
      }

      public Builder ClearTestName() {
        PrepareBuilder();
        result.hasTestName = false;
        result.testName_ = pb::ByteString.Empty;
        return this;
      }

      public bool HasTotalCap {
        get { return result.hasTotalCap; }
      }

      public float TotalCap {
        get { return result.TotalCap; }
        set { SetTotalCap(value); }
      }

      /// <summary>
      /// Optional float: once set it adds 6 bytes (2-byte tag + 4 value bytes) to the message.
      /// </summary>
      public Builder SetTotalCap(float value) {
        PrepareBuilder();
        result.hasTotalCap = true;
        result.totalCap_ = value;
        return this;
      }

      public Builder ClearTotalCap() {
        PrepareBuilder();
        result.hasTotalCap = false;
        result.totalCap_ = 0F;
        return this;
      }

      public bool HasTotalEng {
        get { return result.hasTotalEng; }
      }

      public float TotalEng {
        get { return result.TotalEng; }
        set { SetTotalEng(value); }
      }

      public Builder SetTotalEng(float value) {
        PrepareBuilder();
        result.hasTotalEng = true;
        result.totalEng_ = value;
        return this;
      }

      public Builder ClearTotalEng() {
        PrepareBuilder();
        result.hasTotalEng = false;
        result.totalEng_ = 0F;
        return this;
      }

      public bool HasLastSeqID {
        get { return result.hasLastSeqID; }
      }

      [global::System.CLSCompliant(false)]
      public uint LastSeqID {
        get { return result.LastSeqID; }
        set { SetLastSeqID(value); }
      }

      /// <summary>
      /// Optional counter: 0 still counts as set and costs 2 tag bytes + 1 value byte = 3.
      /// </summary>
      [global::System.CLSCompliant(false)]
      public Builder SetLastSeqID(uint value) {
        PrepareBuilder();
        result.hasLastSeqID = true;
        result.lastSeqID_ = value;
        return this;
      }

      /// <summary>
      /// Drops the counter from the output; it reads back as 0 but HasLastSeqID becomes false.
      /// </summary>
      public Builder ClearLastSeqID() {
        PrepareBuilder();
        result.hasLastSeqID = false;
        result.lastSeqID_ = 0;
        return this;
      }

      public bool HasLastCycleID {
        get { return result.hasLastCycleID; }
      }

      [global::System.CLSCompliant(false)]
      public uint LastCycleID {
        get { return result.LastCycleID; }
        set { SetLastCycleID(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetLastCycleID(uint value) {
        PrepareBuilder();
        result.hasLastCycleID = true;
        result.lastCycleID_ = value;
        return this;
      }

      public Builder ClearLastCycleID() {
        PrepareBuilder();
        result.hasLastCycleID = false;
        result.lastCycleID_ = 0;
        return this;
      }

      public bool HasLastStepIndex {
        get { return result.hasLastStepIndex; }
      }

      [global::System.CLSCompliant(false)]
      public uint LastStepIndex {
        get { return result.LastStepIndex; }
        set { SetLastStepIndex(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetLastStepIndex(uint value) {
        PrepareBuilder();
        result.hasLastStepIndex = true;
        result.lastStepIndex_ = value;
        return this;
      }

      public Builder ClearLastStepIndex() {
        PrepareBuilder();
        result.hasLastStepIndex = false;
        result.lastStepIndex_ = 0;
        return this;
      }

      public bool HasLastRunIndex {
        get { return result.hasLastRunIndex; }
      }

      [global::System.CLSCompliant(false)]
      public uint LastRunIndex {
        get { return result.LastRunIndex; }
        set { SetLastRunIndex(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetLastRunIndex(uint value) {
        PrepareBuilder();
        result.hasLastRunIndex = true;
        result.lastRunIndex_ = value;
        return this;
      }

      public Builder ClearLastRunIndex() {
        PrepareBuilder();
        result.hasLastRunIndex = false;
        result.lastRunIndex_ = 0;
        return this;
      }

      public bool HasLastLogSeqID {
        get { return result.hasLastLogSeqID; }
      }

      [global::System.CLSCompliant(false)]
      public uint LastLogSeqID {
        get { return result.LastLogSeqID; }
        set { SetLastLogSeqID(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetLastLogSeqID(uint value) {
        PrepareBuilder();
        result.hasLastLogSeqID = true;
        result.lastLogSeqID_ = value;
        return this;
      }

      public Builder ClearLastLogSeqID() {
        PrepareBuilder();
        result.hasLastLogSeqID = false;
        result.lastLogSeqID_ = 0;
        return this;
      }

      public bool HasLastFreeSeqID {
        get { return result.hasLastFreeSeqID; }
      }

      [global::System.CLSCompliant(false)]
      public uint LastFreeSeqID {
        get { return result.LastFreeSeqID; }
        set { SetLastFreeSeqID(value); }
      }

      /// <summary>
      /// The highest field number, 34, has tag 272, which still fits in two varint bytes.
      /// </summary>
      [global::System.CLSCompliant(false)]
      public Builder SetLastFreeSeqID(uint value) {
        PrepareBuilder();
        result.hasLastFreeSeqID = true;
        result.lastFreeSeqID_ = value;
        return this;
      }

      /// <summary>
      /// Clears the last optional counter; like the other Last fields it has no effect on
      /// IsInitialized.
      /// </summary>
      public Builder ClearLastFreeSeqID() {
        PrepareBuilder();
        result.hasLastFreeSeqID = false;
        result.lastFreeSeqID_ = 0;
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
