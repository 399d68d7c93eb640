/*
 * Holds one condition record of the StepInfo protocol-buffer schema as an immutable message, with
 * a nested Builder as the only way to fill it. It converts that record to and from the protobuf
 * wire format. Every scalar field keeps a value plus a private has-flag, and only flagged fields
 * are sized, written and merged. Sub-message getters return a shared default instance instead of
 * null. The Builder edits a private copy of the message and freezes it on build, so a message that
 * has been handed out never changes afterwards.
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
  /// Message TProtoStepCondition of StepInfo.proto (BTSPLUS.StepInfo), fields and numbers as its embedded descriptor gives them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoStepCondition : pb::GeneratedMessage<TProtoStepCondition, TProtoStepCondition.Builder>, ProtoInterface {
    private static readonly TProtoStepCondition defaultInstance;

    /// <summary>
    /// Field names sorted in ordinal order so that MergeFrom can BinarySearch them when an input
    /// stream reports fields by name instead of by tag number.
    /// </summary>
    private static readonly string[] _tProtoStepConditionFieldNames;

    /// <summary>
    /// Wire tags in the same order as the names array, so a name found at index i maps to the tag
    /// at index i.
    /// </summary>
    private static readonly uint[] _tProtoStepConditionFieldTags;

    /// <summary>
    /// Builds the frozen default instance and the name and tag lookup tables once, before any
    /// member of the type is used.
    /// </summary>
    static TProtoStepCondition() {
      defaultInstance = new TProtoStepCondition().MakeReadOnly();
      // Adding or renaming a field means keeping this array in ordinal order, because BinarySearch
      // with StringComparer.Ordinal returns wrong indexes on unsorted input. For example,
      // "ExtDevCondCmp" sorts before "ExtDevCondition" because 'C' (67) is below 'i' (105).
      _tProtoStepConditionFieldNames = new string[] { "ArrayNum", "ArrayType", "AutoPlcCond", "AuxID", "BmsSendSignal", "CmpData", "CmpDataF", "CmpType", "Environment", "ExpCode", "ExpCodeBuf", "ExpCodeName", "ExtDevCondCmp", "ExtDevCondSet", "ExtDevCondition", "Func", "GlobalType", "GlobalUserID", "GlobalVarID", "GroupAction", "JumpStepNo", "OperatorCondition", "RandomMax", "RandomMin", "RateTime", "RateValue", "WaterFlow", "WaterTemp",  };
      // Each tag is field number shifted left by three, OR the wire type: "ArrayNum" is field 7,
      // varint, giving 7<<3|0 = 56; "CmpDataF" is field 10, 64-bit, giving 10<<3|1 = 81;
      // "WaterFlow" is field 17, 32-bit, giving 17<<3|5 = 141.
      _tProtoStepConditionFieldTags = new uint[] { 56, 48, 210, 128, 194, 88, 81, 8, 170, 26, 18, 34, 218, 226, 202, 40, 104, 112, 120, 96, 72, 64, 189, 181, 160, 157, 141, 149,  };
      // The comparison result is discarded. Reading StepInfo.Descriptor only forces StepInfo's
      // static initialization, which sets up the descriptor and accessor table that Descriptor and
      // InternalFieldAccessors return.
      object.ReferenceEquals(global::BTSPLUS.StepInfo.Descriptor, null);
    }

    /// <summary>
    /// Private, so instances come only from the static constructor and from Builder.PrepareBuilder;
    /// outside code must go through CreateBuilder or ParseFrom.
    /// </summary>
    private TProtoStepCondition() { }

    public static TProtoStepCondition DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoStepCondition DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoStepCondition ThisMessage {
      get { return this; }
    }

    /// <summary>
    /// Schema description of this message, owned by StepInfo; reflection-style tools use it to list
    /// fields and types.
    /// </summary>
    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.StepInfo.internal__static_BTSPLUS_TProtoStepCondition__Descriptor; }
    }

    /// <summary>
    /// Accessor table, owned by StepInfo, that the base class uses for field access by descriptor
    /// rather than through the typed properties below.
    /// </summary>
    protected override pb::FieldAccess.FieldAccessorTable<TProtoStepCondition, TProtoStepCondition.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.StepInfo.internal__static_BTSPLUS_TProtoStepCondition__FieldAccessorTable; }
    }

    /// <summary>
    /// Field 1, varint. On the wire its tag is 1&lt;&lt;3|0 = 8, the value MergeFrom matches in its
    /// switch.
    /// </summary>
    public const int CmpTypeFieldNumber = 1;

    /// <summary>
    /// Presence is tracked apart from the value: with the flag true, a CmpType of 0 is still
    /// written, while with it false nothing is written whatever cmpType_ holds.
    /// </summary>
    private bool hasCmpType;

    private uint cmpType_ = 0;

    public bool HasCmpType {
      get { return hasCmpType; }
    }

    [global::System.CLSCompliant(false)]
    public uint CmpType {
      get { return cmpType_; }
    }

    /// <summary>
    /// Field 2, length-delimited, tag 2&lt;&lt;3|2 = 18: a length varint followed by the raw bytes.
    /// </summary>
    public const int ExpCodeBufFieldNumber = 2;

    private bool hasExpCodeBuf;

    /// <summary>
    /// Starts as the empty ByteString, and the Builder refuses null, so the getter never returns
    /// null.
    /// </summary>
    private pb::ByteString expCodeBuf_ = pb::ByteString.Empty;

    public bool HasExpCodeBuf {
      get { return hasExpCodeBuf; }
    }

    public pb::ByteString ExpCodeBuf {
      get { return expCodeBuf_; }
    }

    public const int ExpCodeFieldNumber = 3;

    private bool hasExpCode;

    /// <summary>
    /// Defaults to the empty string; HasExpCode tells an unset field from one set to "".
    /// </summary>
    private string expCode_ = "";

    public bool HasExpCode {
      get { return hasExpCode; }
    }

    public string ExpCode {
      get { return expCode_; }
    }

    public const int ExpCodeNameFieldNumber = 4;

    private bool hasExpCodeName;

    private string expCodeName_ = "";

    public bool HasExpCodeName {
      get { return hasExpCodeName; }
    }

    public string ExpCodeName {
      get { return expCodeName_; }
    }

    public const int FuncFieldNumber = 5;

    private bool hasFunc;

    private uint func_ = 0;

    public bool HasFunc {
      get { return hasFunc; }
    }

    [global::System.CLSCompliant(false)]
    public uint Func {
      get { return func_; }
    }

    public const int ArrayTypeFieldNumber = 6;

    private bool hasArrayType;

    private uint arrayType_ = 0;

    public bool HasArrayType {
      get { return hasArrayType; }
    }

    [global::System.CLSCompliant(false)]
    public uint ArrayType {
      get { return arrayType_; }
    }

    public const int ArrayNumFieldNumber = 7;

    private bool hasArrayNum;

    private uint arrayNum_ = 0;

    public bool HasArrayNum {
      get { return hasArrayNum; }
    }

    [global::System.CLSCompliant(false)]
    public uint ArrayNum {
      get { return arrayNum_; }
    }

    /// <summary>
    /// Field 8, enum encoded as a varint, tag 64. Numbers that TCndOperator does not define are not
    /// stored here; MergeFrom keeps them among the unknown fields instead.
    /// </summary>
    public const int OperatorConditionFieldNumber = 8;

    private bool hasOperatorCondition;

    /// <summary>
    /// Unset value is coNone, the same value ClearOperatorCondition restores.
    /// </summary>
    private global::BTSPLUS.TCndOperator operatorCondition_ = global::BTSPLUS.TCndOperator.coNone;

    public bool HasOperatorCondition {
      get { return hasOperatorCondition; }
    }

    public global::BTSPLUS.TCndOperator OperatorCondition {
      get { return operatorCondition_; }
    }

    public const int JumpStepNoFieldNumber = 9;

    private bool hasJumpStepNo;

    private uint jumpStepNo_ = 0;

    public bool HasJumpStepNo {
      get { return hasJumpStepNo; }
    }

    [global::System.CLSCompliant(false)]
    public uint JumpStepNo {
      get { return jumpStepNo_; }
    }

    /// <summary>
    /// Field 10, double, tag 10&lt;&lt;3|1 = 81. It always takes 8 bytes after the tag, whatever
    /// the value.
    /// </summary>
    public const int CmpDataFFieldNumber = 10;

    private bool hasCmpDataF;

    private double cmpDataF_ = 0D;

    public bool HasCmpDataF {
      get { return hasCmpDataF; }
    }

    public double CmpDataF {
      get { return cmpDataF_; }
    }

    /// <summary>
    /// Field 11 carries an unsigned integer next to the double CmpDataF; both have their own
    /// has-flag, so either, both or neither may be present.
    /// </summary>
    public const int CmpDataFieldNumber = 11;

    private bool hasCmpData;

    private uint cmpData_ = 0;

    public bool HasCmpData {
      get { return hasCmpData; }
    }

    [global::System.CLSCompliant(false)]
    public uint CmpData {
      get { return cmpData_; }
    }

    /// <summary>
    /// Field 12 is repeated and has no has-flag: a field counts as present only when the list holds
    /// at least one element.
    /// </summary>
    public const int GroupActionFieldNumber = 12;

    /// <summary>
    /// Mutable list while a Builder owns this instance; MakeReadOnly freezes it once the message is
    /// built.
    /// </summary>
    private pbc::PopsicleList<uint> groupAction_ = new pbc::PopsicleList<uint>();

    [global::System.CLSCompliant(false)]
    public scg::IList<uint> GroupActionList {
      // Wraps the list read-only, so callers of a built message cannot change its contents through
      // this view.
      get { return pbc::Lists.AsReadOnly(groupAction_); }
    }

    public int GroupActionCount {
      get { return groupAction_.Count; }
    }

    [global::System.CLSCompliant(false)]
    public uint GetGroupAction(int index) {
      // Index must lie between 0 and GroupActionCount - 1.
      return groupAction_[index];
    }

    public const int GlobalTypeFieldNumber = 13;

    private bool hasGlobalType;

    private uint globalType_ = 0;

    public bool HasGlobalType {
      get { return hasGlobalType; }
    }

    [global::System.CLSCompliant(false)]
    public uint GlobalType {
      get { return globalType_; }
    }

    public const int GlobalUserIDFieldNumber = 14;

    private bool hasGlobalUserID;

    private uint globalUserID_ = 0;

    public bool HasGlobalUserID {
      get { return hasGlobalUserID; }
    }

    [global::System.CLSCompliant(false)]
    public uint GlobalUserID {
      get { return globalUserID_; }
    }

    public const int GlobalVarIDFieldNumber = 15;

    private bool hasGlobalVarID;

    private uint globalVarID_ = 0;

    public bool HasGlobalVarID {
      get { return hasGlobalVarID; }
    }

    [global::System.CLSCompliant(false)]
    public uint GlobalVarID {
      get { return globalVarID_; }
    }

    /// <summary>
    /// Field 16 is the first whose tag, 16&lt;&lt;3|0 = 128, no longer fits in one varint byte, so
    /// it and every later field use a two-byte tag.
    /// </summary>
    public const int AuxIDFieldNumber = 16;

    private bool hasAuxID;

    private uint auxID_ = 0;

    public bool HasAuxID {
      get { return hasAuxID; }
    }

    [global::System.CLSCompliant(false)]
    public uint AuxID {
      get { return auxID_; }
    }

    /// <summary>
    /// Field 17, 32-bit float, tag 17&lt;&lt;3|5 = 141: two tag bytes and four value bytes, 6 bytes
    /// in all whenever it is set.
    /// </summary>
    public const int WaterFlowFieldNumber = 17;

    private bool hasWaterFlow;

    private float waterFlow_ = 0F;

    public bool HasWaterFlow {
      get { return hasWaterFlow; }
    }

    public float WaterFlow {
      get { return waterFlow_; }
    }

    public const int WaterTempFieldNumber = 18;

    private bool hasWaterTemp;

    private float waterTemp_ = 0F;

    public bool HasWaterTemp {
      get { return hasWaterTemp; }
    }

    public float WaterTemp {
      get { return waterTemp_; }
    }

    public const int RateValueFieldNumber = 19;

    private bool hasRateValue;

    private float rateValue_ = 0F;

    public bool HasRateValue {
      get { return hasRateValue; }
    }

    public float RateValue {
      get { return rateValue_; }
    }

    public const int RateTimeFieldNumber = 20;

    private bool hasRateTime;

    private uint rateTime_ = 0;

    public bool HasRateTime {
      get { return hasRateTime; }
    }

    [global::System.CLSCompliant(false)]
    public uint RateTime {
      get { return rateTime_; }
    }

    /// <summary>
    /// Field 21, embedded message, tag 21&lt;&lt;3|2 = 170: written as a length prefix followed by
    /// the nested message bytes.
    /// </summary>
    public const int EnvironmentFieldNumber = 21;

    private bool hasEnvironment;

    /// <summary>
    /// Remains null until a Builder sets or merges a value; the getter hides the null.
    /// </summary>
    private global::BTSPLUS.TProtoEnvironment environment_;

    public bool HasEnvironment {
      get { return hasEnvironment; }
    }

    public global::BTSPLUS.TProtoEnvironment Environment {
      // Returns TProtoEnvironment.DefaultInstance when unset, so callers can read nested fields
      // without a null check; HasEnvironment tells whether the value was actually present.
      get { return environment_ ?? global::BTSPLUS.TProtoEnvironment.DefaultInstance; }
    }

    public const int RandomMinFieldNumber = 22;

    private bool hasRandomMin;

    private float randomMin_ = 0F;

    public bool HasRandomMin {
      get { return hasRandomMin; }
    }

    public float RandomMin {
      get { return randomMin_; }
    }

    public const int RandomMaxFieldNumber = 23;

    private bool hasRandomMax;

    private float randomMax_ = 0F;

    public bool HasRandomMax {
      get { return hasRandomMax; }
    }

    public float RandomMax {
      get { return randomMax_; }
    }

    /// <summary>
    /// Field 24, embedded message, tag 194; like the other message fields it is null until set and
    /// read through a default-instance fallback.
    /// </summary>
    public const int BmsSendSignalFieldNumber = 24;

    private bool hasBmsSendSignal;

    private global::BTSPLUS.TProtoBmsTriggerSendSignal bmsSendSignal_;

    public bool HasBmsSendSignal {
      get { return hasBmsSendSignal; }
    }

    public global::BTSPLUS.TProtoBmsTriggerSendSignal BmsSendSignal {
      get { return bmsSendSignal_ ?? global::BTSPLUS.TProtoBmsTriggerSendSignal.DefaultInstance; }
    }

    public const int ExtDevConditionFieldNumber = 25;

    private bool hasExtDevCondition;

    private global::BTSPLUS.TProtoExtDevCondition extDevCondition_;

    public bool HasExtDevCondition {
      get { return hasExtDevCondition; }
    }

    public global::BTSPLUS.TProtoExtDevCondition ExtDevCondition {
      get { return extDevCondition_ ?? global::BTSPLUS.TProtoExtDevCondition.DefaultInstance; }
    }

    public const int AutoPlcCondFieldNumber = 26;

    private bool hasAutoPlcCond;

    private global::BTSPLUS.TProtoAutoPlcCondition autoPlcCond_;

    public bool HasAutoPlcCond {
      get { return hasAutoPlcCond; }
    }

    public global::BTSPLUS.TProtoAutoPlcCondition AutoPlcCond {
      get { return autoPlcCond_ ?? global::BTSPLUS.TProtoAutoPlcCondition.DefaultInstance; }
    }

    public const int ExtDevCondCmpFieldNumber = 27;

    private bool hasExtDevCondCmp;

    private global::BTSPLUS.TProtoExtDevCondCmp extDevCondCmp_;

    public bool HasExtDevCondCmp {
      get { return hasExtDevCondCmp; }
    }

    public global::BTSPLUS.TProtoExtDevCondCmp ExtDevCondCmp {
      get { return extDevCondCmp_ ?? global::BTSPLUS.TProtoExtDevCondCmp.DefaultInstance; }
    }

    public const int ExtDevCondSetFieldNumber = 28;

    private bool hasExtDevCondSet;

    private global::BTSPLUS.TProtoExtDevCondSet extDevCondSet_;

    public bool HasExtDevCondSet {
      get { return hasExtDevCondSet; }
    }

    public global::BTSPLUS.TProtoExtDevCondSet ExtDevCondSet {
      get { return extDevCondSet_ ?? global::BTSPLUS.TProtoExtDevCondSet.DefaultInstance; }
    }

    /// <summary>
    /// Always true: no field of this message is checked, so building and parsing never fail on
    /// missing fields.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Writes each present field in ascending field-number order, then any unknown fields that were
    /// kept from parsing, so parsing and writing again keeps data this type does not understand.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills the size cache before writing; the returned value is not used here.
      CalcSerializedSize();
      // The name passed with each write comes from the sorted names array, so the index differs
      // from the field number: field 1 uses index 7, "CmpType".
      string[] field_names = _tProtoStepConditionFieldNames;
      if (hasCmpType) {
        output.WriteUInt32(1, field_names[7], CmpType);
      }
      if (hasExpCodeBuf) {
        output.WriteBytes(2, field_names[10], ExpCodeBuf);
      }
      if (hasExpCode) {
        output.WriteString(3, field_names[9], ExpCode);
      }
      if (hasExpCodeName) {
        output.WriteString(4, field_names[11], ExpCodeName);
      }
      if (hasFunc) {
        output.WriteUInt32(5, field_names[15], Func);
      }
      if (hasArrayType) {
        output.WriteUInt32(6, field_names[1], ArrayType);
      }
      if (hasArrayNum) {
        output.WriteUInt32(7, field_names[0], ArrayNum);
      }
      if (hasOperatorCondition) {
        // Passes both the numeric and the typed enum value; the output stream chooses which to
        // use.
        output.WriteEnum(8, field_names[21], (int) OperatorCondition, OperatorCondition);
      }
      if (hasJumpStepNo) {
        output.WriteUInt32(9, field_names[20], JumpStepNo);
      }
      if (hasCmpDataF) {
        output.WriteDouble(10, field_names[6], CmpDataF);
      }
      if (hasCmpData) {
        output.WriteUInt32(11, field_names[5], CmpData);
      }
      // An empty list writes nothing. A non-empty list is written unpacked, one tag 96 before
      // every element, matching the size counted in CalcSerializedSize.
      if (groupAction_.Count > 0) {
        output.WriteUInt32Array(12, field_names[19], groupAction_);
      }
      if (hasGlobalType) {
        output.WriteUInt32(13, field_names[16], GlobalType);
      }
      if (hasGlobalUserID) {
        output.WriteUInt32(14, field_names[17], GlobalUserID);
      }
      if (hasGlobalVarID) {
        output.WriteUInt32(15, field_names[18], GlobalVarID);
      }
      if (hasAuxID) {
        output.WriteUInt32(16, field_names[3], AuxID);
      }
      if (hasWaterFlow) {
        output.WriteFloat(17, field_names[26], WaterFlow);
      }
      if (hasWaterTemp) {
        output.WriteFloat(18, field_names[27], WaterTemp);
      }
      if (hasRateValue) {
        output.WriteFloat(19, field_names[25], RateValue);
      }
      if (hasRateTime) {
        output.WriteUInt32(20, field_names[24], RateTime);
      }
      if (hasEnvironment) {
        // Uses the getter, but hasEnvironment guarantees the field was set, so the default
        // fallback is never the value written here.
        output.WriteMessage(21, field_names[8], Environment);
      }
      if (hasRandomMin) {
        output.WriteFloat(22, field_names[23], RandomMin);
      }
      if (hasRandomMax) {
        output.WriteFloat(23, field_names[22], RandomMax);
      }
      if (hasBmsSendSignal) {
        output.WriteMessage(24, field_names[4], BmsSendSignal);
      }
      if (hasExtDevCondition) {
        output.WriteMessage(25, field_names[14], ExtDevCondition);
      }
      if (hasAutoPlcCond) {
        output.WriteMessage(26, field_names[2], AutoPlcCond);
      }
      if (hasExtDevCondCmp) {
        output.WriteMessage(27, field_names[12], ExtDevCondCmp);
      }
      if (hasExtDevCondSet) {
        output.WriteMessage(28, field_names[13], ExtDevCondSet);
      }
      // Unknown fields go last, after all known fields.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// Sentinel -1 means not yet computed. Only CalcSerializedSize sets it, and nothing in this
    /// type resets it, so the result stays valid only because a message is frozen before it is
    /// sized.
    /// </summary>
    private int memoizedSerializedSize = -1;

    /// <summary>
    /// Returns the cached size when present, else computes and caches it.
    /// </summary>
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        return CalcSerializedSize();
      }
    }

    /// <summary>
    /// Adds up the exact encoded length of every present field plus the unknown fields. For
    /// example, CmpType = 5 costs 1 tag byte plus 1 value byte = 2, and a set WaterFlow costs 2 + 4
    /// = 6.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasCmpType) {
        size += pb::CodedOutputStream.ComputeUInt32Size(1, CmpType);
      }
      if (hasExpCodeBuf) {
        size += pb::CodedOutputStream.ComputeBytesSize(2, ExpCodeBuf);
      }
      if (hasExpCode) {
        size += pb::CodedOutputStream.ComputeStringSize(3, ExpCode);
      }
      if (hasExpCodeName) {
        size += pb::CodedOutputStream.ComputeStringSize(4, ExpCodeName);
      }
      if (hasFunc) {
        size += pb::CodedOutputStream.ComputeUInt32Size(5, Func);
      }
      if (hasArrayType) {
        size += pb::CodedOutputStream.ComputeUInt32Size(6, ArrayType);
      }
      if (hasArrayNum) {
        size += pb::CodedOutputStream.ComputeUInt32Size(7, ArrayNum);
      }
      if (hasOperatorCondition) {
        size += pb::CodedOutputStream.ComputeEnumSize(8, (int) OperatorCondition);
      }
      if (hasJumpStepNo) {
        size += pb::CodedOutputStream.ComputeUInt32Size(9, JumpStepNo);
      }
      if (hasCmpDataF) {
        size += pb::CodedOutputStream.ComputeDoubleSize(10, CmpDataF);
      }
      if (hasCmpData) {
        size += pb::CodedOutputStream.ComputeUInt32Size(11, CmpData);
      }
      {
        // The block scopes dataSize to the repeated field; it runs even when the list is empty and
        // then adds 0.
        int dataSize = 0;
        foreach (uint element in GroupActionList) {
          // Varint length of each value without its tag: 1 takes one byte and 300 takes two.
          dataSize += pb::CodedOutputStream.ComputeUInt32SizeNoTag(element);
        }
        size += dataSize;
        // One byte per element for tag 96, which is below 128. For the list {1, 300} the total is
        // 1 + 2 + 2 * 1 = 5 bytes.
        size += 1 * groupAction_.Count;
      }
      if (hasGlobalType) {
        size += pb::CodedOutputStream.ComputeUInt32Size(13, GlobalType);
      }
      if (hasGlobalUserID) {
        size += pb::CodedOutputStream.ComputeUInt32Size(14, GlobalUserID);
      }
      if (hasGlobalVarID) {
        size += pb::CodedOutputStream.ComputeUInt32Size(15, GlobalVarID);
      }
      if (hasAuxID) {
        size += pb::CodedOutputStream.ComputeUInt32Size(16, AuxID);
      }
      if (hasWaterFlow) {
        size += pb::CodedOutputStream.ComputeFloatSize(17, WaterFlow);
      }
      if (hasWaterTemp) {
        size += pb::CodedOutputStream.ComputeFloatSize(18, WaterTemp);
      }
      if (hasRateValue) {
        size += pb::CodedOutputStream.ComputeFloatSize(19, RateValue);
      }
      if (hasRateTime) {
        size += pb::CodedOutputStream.ComputeUInt32Size(20, RateTime);
      }
      if (hasEnvironment) {
        size += pb::CodedOutputStream.ComputeMessageSize(21, Environment);
      }
      if (hasRandomMin) {
        size += pb::CodedOutputStream.ComputeFloatSize(22, RandomMin);
      }
      if (hasRandomMax) {
        size += pb::CodedOutputStream.ComputeFloatSize(23, RandomMax);
      }
      if (hasBmsSendSignal) {
        size += pb::CodedOutputStream.ComputeMessageSize(24, BmsSendSignal);
      }
      if (hasExtDevCondition) {
        size += pb::CodedOutputStream.ComputeMessageSize(25, ExtDevCondition);
      }
      if (hasAutoPlcCond) {
        size += pb::CodedOutputStream.ComputeMessageSize(26, AutoPlcCond);
      }
      if (hasExtDevCondCmp) {
        size += pb::CodedOutputStream.ComputeMessageSize(27, ExtDevCondCmp);
      }
      if (hasExtDevCondSet) {
        size += pb::CodedOutputStream.ComputeMessageSize(28, ExtDevCondSet);
      }
      // Unknown fields are part of the output and so of its size.
      size += UnknownFields.SerializedSize;
      // Caches the total so later SerializedSize and WriteTo calls skip the walk over the fields.
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// Parses a complete message from bytes: a fresh Builder merges the input, then BuildParsed
    /// turns it into a message.
    /// </summary>
    public static TProtoStepCondition ParseFrom(pb::ByteString data) {
      // The cast is needed because the MergeFrom overload reached here returns the base builder
      // type rather than Builder.
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    /// <summary>
    /// Same as the overload above, with a registry passed on to nested message reads.
    /// </summary>
    public static TProtoStepCondition ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoStepCondition ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoStepCondition ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Reads the stream as one message, with no length prefix; use ParseDelimitedFrom when messages
    /// are written one after another.
    /// </summary>
    public static TProtoStepCondition ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoStepCondition ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TProtoStepCondition ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoStepCondition ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Reads a varint length prefix first and then only that many bytes, so a stream can carry
    /// several messages in a row.
    /// </summary>
    public static TProtoStepCondition ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static TProtoStepCondition ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Freezes the repeated list; the scalar fields have no setters on the message, so the list is
    /// the only part left to lock.
    /// </summary>
    private TProtoStepCondition MakeReadOnly() {
      groupAction_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    /// <summary>
    /// The new Builder shares this message until its first change, when PrepareBuilder copies it,
    /// so this message is never altered.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    /// <summary>
    /// Same copy-on-write start as ToBuilder, from any given message.
    /// </summary>
    public static Builder CreateBuilder(TProtoStepCondition prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoStepCondition, TProtoStepCondition.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      /// <summary>
      /// Starts from the shared default instance marked read-only; the first setter replaces it
      /// with a private copy.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// Shares the given message without copying until a change is needed; the flag keeps the
      /// shared message from being altered.
      /// </summary>
      internal Builder(TProtoStepCondition cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result may be shared with callers or the default instance, and so must be
      /// copied before any write.
      /// </summary>
      private bool resultIsReadOnly;

      /// <summary>
      /// The message being filled. Setters write its private fields directly once PrepareBuilder
      /// has made it private.
      /// </summary>
      private TProtoStepCondition result;

      /// <summary>
      /// Copy-on-write step that every mutator calls first: when result is shared it builds a fresh
      /// message, clears the flag and copies the old values in through MergeFrom.
      /// </summary>
      private TProtoStepCondition PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoStepCondition original = result;
          result = new TProtoStepCondition();
          // The flag must be cleared before MergeFrom runs, because MergeFrom calls PrepareBuilder
          // again; with the flag still set the copy would start over and never finish.
          resultIsReadOnly = false;
          // Copies every present field, the list and the unknown fields from the shared message;
          // the new instance's size cache begins at -1.
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      /// <summary>
      /// Read by the base builder whenever it must change the message, so it also forces the
      /// private copy.
      /// </summary>
      protected override TProtoStepCondition MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Drops all values by pointing back at the shared default instance instead of clearing
      /// fields one by one; the next change makes a fresh copy.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A frozen result can be shared by both builders, since each copies before writing. A result
      /// still being edited is copied into a new Builder through MergeFrom, so later edits to
      /// either builder do not reach the other.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.TProtoStepCondition.Descriptor; }
      }

      public override TProtoStepCondition DefaultInstanceForType {
        get { return TProtoStepCondition.DefaultInstance; }
      }

      /// <summary>
      /// Freezes and returns result itself, not a copy. The builder keeps its reference but marks
      /// it read-only, so after SetCmpType(1), BuildPartial, SetCmpType(2), the built message still
      /// reads 1.
      /// </summary>
      public override TProtoStepCondition BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Typed messages take the field-by-field merge below; any other message goes to the base
      /// merge, which works through descriptors.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoStepCondition) {
          return MergeFrom((TProtoStepCondition) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Copies the fields present in other onto this builder. Scalar and string fields are
      /// overwritten, the repeated list is appended, and sub-messages are merged field by field
      /// rather than replaced.
      /// </summary>
      public override Builder MergeFrom(TProtoStepCondition other) {
        // Merging the empty default changes nothing, so it returns before PrepareBuilder and
        // avoids a needless copy.
        if (other == TProtoStepCondition.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasCmpType) {
          // Goes through the property setter, which sets the has-flag as well as the value.
          CmpType = other.CmpType;
        }
        if (other.HasExpCodeBuf) {
          ExpCodeBuf = other.ExpCodeBuf;
        }
        if (other.HasExpCode) {
          ExpCode = other.ExpCode;
        }
        if (other.HasExpCodeName) {
          ExpCodeName = other.ExpCodeName;
        }
        if (other.HasFunc) {
          Func = other.Func;
        }
        if (other.HasArrayType) {
          ArrayType = other.ArrayType;
        }
        if (other.HasArrayNum) {
          ArrayNum = other.ArrayNum;
        }
        if (other.HasOperatorCondition) {
          OperatorCondition = other.OperatorCondition;
        }
        if (other.HasJumpStepNo) {
          JumpStepNo = other.JumpStepNo;
        }
        if (other.HasCmpDataF) {
          CmpDataF = other.CmpDataF;
        }
        if (other.HasCmpData) {
          CmpData = other.CmpData;
        }
        if (other.groupAction_.Count != 0) {
          // Appends rather than replaces: a list [1, 2] merged with [3] becomes [1, 2, 3].
          result.groupAction_.Add(other.groupAction_);
        }
        if (other.HasGlobalType) {
          GlobalType = other.GlobalType;
        }
        if (other.HasGlobalUserID) {
          GlobalUserID = other.GlobalUserID;
        }
        if (other.HasGlobalVarID) {
          GlobalVarID = other.GlobalVarID;
        }
        if (other.HasAuxID) {
          AuxID = other.AuxID;
        }
        if (other.HasWaterFlow) {
          WaterFlow = other.WaterFlow;
        }
        if (other.HasWaterTemp) {
          WaterTemp = other.WaterTemp;
        }
        if (other.HasRateValue) {
          RateValue = other.RateValue;
        }
        if (other.HasRateTime) {
          RateTime = other.RateTime;
        }
        if (other.HasEnvironment) {
          // Merges rather than assigns, so nested fields already set here and not set in other are
          // kept.
          MergeEnvironment(other.Environment);
        }
        if (other.HasRandomMin) {
          RandomMin = other.RandomMin;
        }
        if (other.HasRandomMax) {
          RandomMax = other.RandomMax;
        }
        if (other.HasBmsSendSignal) {
          MergeBmsSendSignal(other.BmsSendSignal);
        }
        if (other.HasExtDevCondition) {
          MergeExtDevCondition(other.ExtDevCondition);
        }
        if (other.HasAutoPlcCond) {
          MergeAutoPlcCond(other.AutoPlcCond);
        }
        if (other.HasExtDevCondCmp) {
          MergeExtDevCondCmp(other.ExtDevCondCmp);
        }
        if (other.HasExtDevCondSet) {
          MergeExtDevCondSet(other.ExtDevCondSet);
        }
        // Unknown fields from other are combined with those already held, so data this type cannot
        // read is carried through merges.
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      /// <summary>
      /// Merges with no extension registry.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tag after tag until the input ends or an end-group tag appears, filling result in
      /// place. Repeated scalars overwrite, lists append and repeated sub-messages merge, as in
      /// protobuf's rule for repeated fields.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        // Created only when the first unknown field appears, starting from the fields already
        // held, and stored back once at the end.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // Tag 0 with a name means the input stream reports fields by name; the name is turned
          // into its tag through the sorted tables, for example "CmpType" at index 7 gives 8.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoStepConditionFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoStepConditionFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              // A name missing from the table is kept as an unknown field, and the loop goes on to
              // the next field.
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // Tag 0 with no name cannot start a field, so the input is rejected.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is nested as a group; unknown fields
              // gathered so far are saved before returning early.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              // Any tag not listed in the cases below is kept among the unknown fields instead of
              // being dropped.
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              // The read reports whether a value was read, and that result becomes the has-flag.
              result.hasCmpType = input.ReadUInt32(ref result.cmpType_);
              break;
            }
            case 18: {
              result.hasExpCodeBuf = input.ReadBytes(ref result.expCodeBuf_);
              break;
            }
            case 26: {
              result.hasExpCode = input.ReadString(ref result.expCode_);
              break;
            }
            case 34: {
              result.hasExpCodeName = input.ReadString(ref result.expCodeName_);
              break;
            }
            case 40: {
              result.hasFunc = input.ReadUInt32(ref result.func_);
              break;
            }
            case 48: {
              result.hasArrayType = input.ReadUInt32(ref result.arrayType_);
              break;
            }
            case 56: {
              result.hasArrayNum = input.ReadUInt32(ref result.arrayNum_);
              break;
            }
            case 64: {
              object unknown;
              // Known enum numbers are stored and flagged as present.
              if(input.ReadEnum(ref result.operatorCondition_, out unknown)) {
                result.hasOperatorCondition = true;
              } else if(unknown is int) {
                if (unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                // An undefined enum number is kept under field 8 as a varint among the unknown
                // fields, so it is written again by WriteTo even though OperatorCondition stays
                // unset.
                unknownFields.MergeVarintField(8, (ulong)(int)unknown);
              }
              break;
            }
            case 72: {
              result.hasJumpStepNo = input.ReadUInt32(ref result.jumpStepNo_);
              break;
            }
            case 81: {
              result.hasCmpDataF = input.ReadDouble(ref result.cmpDataF_);
              break;
            }
            case 88: {
              result.hasCmpData = input.ReadUInt32(ref result.cmpData_);
              break;
            }
            // Tag 98 is field 12 in packed form, one length-prefixed run of varints; 96 is the
            // unpacked form, one varint per tag. Both append to the same list.
            case 98:
            case 96: {
              input.ReadUInt32Array(tag, field_name, result.groupAction_);
              break;
            }
            case 104: {
              result.hasGlobalType = input.ReadUInt32(ref result.globalType_);
              break;
            }
            case 112: {
              result.hasGlobalUserID = input.ReadUInt32(ref result.globalUserID_);
              break;
            }
            case 120: {
              result.hasGlobalVarID = input.ReadUInt32(ref result.globalVarID_);
              break;
            }
            case 128: {
              result.hasAuxID = input.ReadUInt32(ref result.auxID_);
              break;
            }
            case 141: {
              result.hasWaterFlow = input.ReadFloat(ref result.waterFlow_);
              break;
            }
            case 149: {
              result.hasWaterTemp = input.ReadFloat(ref result.waterTemp_);
              break;
            }
            case 157: {
              result.hasRateValue = input.ReadFloat(ref result.rateValue_);
              break;
            }
            case 160: {
              result.hasRateTime = input.ReadUInt32(ref result.rateTime_);
              break;
            }
            case 170: {
              // A fresh sub-builder first takes the value already held, so a second occurrence of
              // field 21 merges into the first rather than replacing it.
              global::BTSPLUS.TProtoEnvironment.Builder subBuilder = global::BTSPLUS.TProtoEnvironment.CreateBuilder();
              if (result.hasEnvironment) {
                subBuilder.MergeFrom(Environment);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              // The merged sub-message goes through the Environment setter, which also sets the
              // has-flag.
              Environment = subBuilder.BuildPartial();
              break;
            }
            case 181: {
              result.hasRandomMin = input.ReadFloat(ref result.randomMin_);
              break;
            }
            case 189: {
              result.hasRandomMax = input.ReadFloat(ref result.randomMax_);
              break;
            }
            case 194: {
              // Same merge-on-repeat handling as Environment, for field 24.
              global::BTSPLUS.TProtoBmsTriggerSendSignal.Builder subBuilder = global::BTSPLUS.TProtoBmsTriggerSendSignal.CreateBuilder();
              if (result.hasBmsSendSignal) {
                subBuilder.MergeFrom(BmsSendSignal);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              BmsSendSignal = subBuilder.BuildPartial();
              break;
            }
            case 202: {
              global::BTSPLUS.TProtoExtDevCondition.Builder subBuilder = global::BTSPLUS.TProtoExtDevCondition.CreateBuilder();
              if (result.hasExtDevCondition) {
                subBuilder.MergeFrom(ExtDevCondition);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              ExtDevCondition = subBuilder.BuildPartial();
              break;
            }
            case 210: {
              global::BTSPLUS.TProtoAutoPlcCondition.Builder subBuilder = global::BTSPLUS.TProtoAutoPlcCondition.CreateBuilder();
              if (result.hasAutoPlcCond) {
                subBuilder.MergeFrom(AutoPlcCond);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              AutoPlcCond = subBuilder.BuildPartial();
              break;
            }
            case 218: {
              global::BTSPLUS.TProtoExtDevCondCmp.Builder subBuilder = global::BTSPLUS.TProtoExtDevCondCmp.CreateBuilder();
              if (result.hasExtDevCondCmp) {
                subBuilder.MergeFrom(ExtDevCondCmp);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              ExtDevCondCmp = subBuilder.BuildPartial();
              break;
            }
            case 226: {
              global::BTSPLUS.TProtoExtDevCondSet.Builder subBuilder = global::BTSPLUS.TProtoExtDevCondSet.CreateBuilder();
              if (result.hasExtDevCondSet) {
                subBuilder.MergeFrom(ExtDevCondSet);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              ExtDevCondSet = subBuilder.BuildPartial();
              break;
            }
          }
        }

        // Unknown fields are stored only when at least one was met, so clean input leaves the
        // existing set as it was.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasCmpType {
        get { return result.hasCmpType; }
      }

      [global::System.CLSCompliant(false)]
      public uint CmpType {
        get { return result.CmpType; }
        set { SetCmpType(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetCmpType(uint value) {
        PrepareBuilder();
        result.hasCmpType = true;
        result.cmpType_ = value;
        return this;
      }

      /// <summary>
      /// Clears the flag and restores the default, so the field is left out of the output and equal
      /// to an unset one.
      /// </summary>
      public Builder ClearCmpType() {
        PrepareBuilder();
        result.hasCmpType = false;
        result.cmpType_ = 0;
        return this;
      }

      public bool HasExpCodeBuf {
        get { return result.hasExpCodeBuf; }
      }

      public pb::ByteString ExpCodeBuf {
        get { return result.ExpCodeBuf; }
        set { SetExpCodeBuf(value); }
      }

      /// <summary>
      /// Null is refused before PrepareBuilder, so a failed call changes nothing and makes no copy.
      /// </summary>
      public Builder SetExpCodeBuf(pb::ByteString value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasExpCodeBuf = true;
        result.expCodeBuf_ = value;
        return this;
      }

      public Builder ClearExpCodeBuf() {
        PrepareBuilder();
        result.hasExpCodeBuf = false;
        result.expCodeBuf_ = pb::ByteString.Empty;
        return this;
      }

      public bool HasExpCode {
        get { return result.hasExpCode; }
      }

      public string ExpCode {
        get { return result.ExpCode; }
        set { SetExpCode(value); }
      }

      public Builder SetExpCode(string value) {
        // Null is refused; use ClearExpCode to unset the field, since "" counts as set.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasExpCode = true;
        result.expCode_ = value;
        return this;
      }

      public Builder ClearExpCode() {
        PrepareBuilder();
        result.hasExpCode = false;
        result.expCode_ = "";
        return this;
      }

      public bool HasExpCodeName {
        get { return result.hasExpCodeName; }
      }

      public string ExpCodeName {
        get { return result.ExpCodeName; }
        set { SetExpCodeName(value); }
      }

      public Builder SetExpCodeName(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasExpCodeName = true;
        result.expCodeName_ = value;
        return this;
      }

      public Builder ClearExpCodeName() {
        PrepareBuilder();
        result.hasExpCodeName = false;
        result.expCodeName_ = "";
        return this;
      }

      public bool HasFunc {
        get { return result.hasFunc; }
      }

      [global::System.CLSCompliant(false)]
      public uint Func {
        get { return result.Func; }
        set { SetFunc(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetFunc(uint value) {
        PrepareBuilder();
        result.hasFunc = true;
        result.func_ = value;
        return this;
      }

      public Builder ClearFunc() {
        PrepareBuilder();
        result.hasFunc = false;
        result.func_ = 0;
        return this;
      }

      public bool HasArrayType {
        get { return result.hasArrayType; }
      }

      [global::System.CLSCompliant(false)]
      public uint ArrayType {
        get { return result.ArrayType; }
        set { SetArrayType(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetArrayType(uint value) {
        PrepareBuilder();
        result.hasArrayType = true;
        result.arrayType_ = value;
        return this;
      }

      public Builder ClearArrayType() {
        PrepareBuilder();
        result.hasArrayType = false;
        result.arrayType_ = 0;
        return this;
      }

      public bool HasArrayNum {
        get { return result.hasArrayNum; }
      }

      [global::System.CLSCompliant(false)]
      public uint ArrayNum {
        get { return result.ArrayNum; }
        set { SetArrayNum(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetArrayNum(uint value) {
        PrepareBuilder();
        result.hasArrayNum = true;
        result.arrayNum_ = value;
        return this;
      }

      public Builder ClearArrayNum() {
        PrepareBuilder();
        result.hasArrayNum = false;
        result.arrayNum_ = 0;
        return this;
      }

      public bool HasOperatorCondition {
        get { return result.hasOperatorCondition; }
      }

      public global::BTSPLUS.TCndOperator OperatorCondition {
        get { return result.OperatorCondition; }
        set { SetOperatorCondition(value); }
      }

      /// <summary>
      /// Any TCndOperator value is accepted without a range check.
      /// </summary>
      public Builder SetOperatorCondition(global::BTSPLUS.TCndOperator value) {
        PrepareBuilder();
        result.hasOperatorCondition = true;
        result.operatorCondition_ = value;
        return this;
      }

      public Builder ClearOperatorCondition() {
        PrepareBuilder();
        result.hasOperatorCondition = false;
        result.operatorCondition_ = global::BTSPLUS.TCndOperator.coNone;
        return this;
      }

      public bool HasJumpStepNo {
        get { return result.hasJumpStepNo; }
      }

      [global::System.CLSCompliant(false)]
      public uint JumpStepNo {
        get { return result.JumpStepNo; }
        set { SetJumpStepNo(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetJumpStepNo(uint value) {
        PrepareBuilder();
        result.hasJumpStepNo = true;
        result.jumpStepNo_ = value;
        return this;
      }

      public Builder ClearJumpStepNo() {
        PrepareBuilder();
        result.hasJumpStepNo = false;
        result.jumpStepNo_ = 0;
        return this;
      }

      public bool HasCmpDataF {
        get { return result.hasCmpDataF; }
      }

      public double CmpDataF {
        get { return result.CmpDataF; }
        set { SetCmpDataF(value); }
      }

      public Builder SetCmpDataF(double value) {
        PrepareBuilder();
        result.hasCmpDataF = true;
        result.cmpDataF_ = value;
        return this;
      }

      public Builder ClearCmpDataF() {
        PrepareBuilder();
        result.hasCmpDataF = false;
        result.cmpDataF_ = 0D;
        return this;
      }

      public bool HasCmpData {
        get { return result.hasCmpData; }
      }

      [global::System.CLSCompliant(false)]
      public uint CmpData {
        get { return result.CmpData; }
        set { SetCmpData(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetCmpData(uint value) {
        PrepareBuilder();
        result.hasCmpData = true;
        result.cmpData_ = value;
        return this;
      }

      public Builder ClearCmpData() {
        PrepareBuilder();
        result.hasCmpData = false;
        result.cmpData_ = 0;
        return this;
      }

      /// <summary>
      /// Returns the builder's own list, not a copy: adding to it changes the message being built,
      /// and PrepareBuilder runs first so a shared message is never touched.
      /// </summary>
      [global::System.CLSCompliant(false)]
      public pbc::IPopsicleList<uint> GroupActionList {
        get { return PrepareBuilder().groupAction_; }
      }

      public int GroupActionCount {
        get { return result.GroupActionCount; }
      }

      [global::System.CLSCompliant(false)]
      public uint GetGroupAction(int index) {
        return result.GetGroupAction(index);
      }

      [global::System.CLSCompliant(false)]
      public Builder SetGroupAction(int index, uint value) {
        PrepareBuilder();
        result.groupAction_[index] = value;
        return this;
      }

      [global::System.CLSCompliant(false)]
      public Builder AddGroupAction(uint value) {
        PrepareBuilder();
        result.groupAction_.Add(value);
        return this;
      }

      [global::System.CLSCompliant(false)]
      public Builder AddRangeGroupAction(scg::IEnumerable<uint> values) {
        PrepareBuilder();
        result.groupAction_.Add(values);
        return this;
      }

      /// <summary>
      /// Empties the list, which also makes the field absent on the wire.
      /// </summary>
      public Builder ClearGroupAction() {
        PrepareBuilder();
        result.groupAction_.Clear();
        return this;
      }

      public bool HasGlobalType {
        get { return result.hasGlobalType; }
      }

      [global::System.CLSCompliant(false)]
      public uint GlobalType {
        get { return result.GlobalType; }
        set { SetGlobalType(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetGlobalType(uint value) {
        PrepareBuilder();
        result.hasGlobalType = true;
        result.globalType_ = value;
        return this;
      }

      public Builder ClearGlobalType() {
        PrepareBuilder();
        result.hasGlobalType = false;
        result.globalType_ = 0;
        return this;
      }

      public bool HasGlobalUserID {
        get { return result.hasGlobalUserID; }
      }

      [global::System.CLSCompliant(false)]
      public uint GlobalUserID {
        get { return result.GlobalUserID; }
        set { SetGlobalUserID(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetGlobalUserID(uint value) {
        PrepareBuilder();
        result.hasGlobalUserID = true;
        result.globalUserID_ = value;
        return this;
      }

      public Builder ClearGlobalUserID() {
        PrepareBuilder();
        result.hasGlobalUserID = false;
        result.globalUserID_ = 0;
        return this;
      }

      public bool HasGlobalVarID {
        get { return result.hasGlobalVarID; }
      }

      [global::System.CLSCompliant(false)]
      public uint GlobalVarID {
        get { return result.GlobalVarID; }
        set { SetGlobalVarID(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetGlobalVarID(uint value) {
        PrepareBuilder();
        result.hasGlobalVarID = true;
        result.globalVarID_ = value;
        return this;
      }

      public Builder ClearGlobalVarID() {
        PrepareBuilder();
        result.hasGlobalVarID = false;
        result.globalVarID_ = 0;
        return this;
      }

      public bool HasAuxID {
        get { return result.hasAuxID; }
      }

      [global::System.CLSCompliant(false)]
      public uint AuxID {
        get { return result.AuxID; }
        set { SetAuxID(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetAuxID(uint value) {
        PrepareBuilder();
        result.hasAuxID = true;
        result.auxID_ = value;
        return this;
      }

      public Builder ClearAuxID() {
        PrepareBuilder();
        result.hasAuxID = false;
        result.auxID_ = 0;
        return this;
      }

      public bool HasWaterFlow {
        get { return result.hasWaterFlow; }
      }

      public float WaterFlow {
        get { return result.WaterFlow; }
        set { SetWaterFlow(value); }
      }

      public Builder SetWaterFlow(float value) {
        PrepareBuilder();
        result.hasWaterFlow = true;
        result.waterFlow_ = value;
        return this;
      }

      public Builder ClearWaterFlow() {
        PrepareBuilder();
        result.hasWaterFlow = false;
        result.waterFlow_ = 0F;
        return this;
      }

      public bool HasWaterTemp {
        get { return result.hasWaterTemp; }
      }

      public float WaterTemp {
        get { return result.WaterTemp; }
        set { SetWaterTemp(value); }
      }

      public Builder SetWaterTemp(float value) {
        PrepareBuilder();
        result.hasWaterTemp = true;
        result.waterTemp_ = value;
        return this;
      }

      public Builder ClearWaterTemp() {
        PrepareBuilder();
        result.hasWaterTemp = false;
        result.waterTemp_ = 0F;
        return this;
      }

      public bool HasRateValue {
        get { return result.hasRateValue; }
      }

      public float RateValue {
        get { return result.RateValue; }
        set { SetRateValue(value); }
      }

      public Builder SetRateValue(float value) {
        PrepareBuilder();
        result.hasRateValue = true;
        result.rateValue_ = value;
        return this;
      }

      public Builder ClearRateValue() {
        PrepareBuilder();
        result.hasRateValue = false;
        result.rateValue_ = 0F;
        return this;
      }

      public bool HasRateTime {
        get { return result.hasRateTime; }
      }

      [global::System.CLSCompliant(false)]
      public uint RateTime {
        get { return result.RateTime; }
        set { SetRateTime(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetRateTime(uint value) {
        PrepareBuilder();
        result.hasRateTime = true;
        result.rateTime_ = value;
        return this;
      }

      public Builder ClearRateTime() {
        PrepareBuilder();
        result.hasRateTime = false;
        result.rateTime_ = 0;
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
      /// Stores the given message itself, replacing any earlier value entirely; null is refused.
      /// </summary>
      public Builder SetEnvironment(global::BTSPLUS.TProtoEnvironment value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasEnvironment = true;
        result.environment_ = value;
        return this;
      }

      /// <summary>
      /// Builds the sub-builder at this moment and stores the result.
      /// </summary>
      public Builder SetEnvironment(global::BTSPLUS.TProtoEnvironment.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasEnvironment = true;
        result.environment_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// When a non-default value is already held, both are merged through a new sub-builder;
      /// otherwise the given value is stored as it is. Either way the field ends up present.
      /// </summary>
      public Builder MergeEnvironment(global::BTSPLUS.TProtoEnvironment value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        // The default-instance test skips a needless merge when the held value is the empty
        // default.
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
      /// Sets the field to null, not the default instance, so the getter falls back to the default
      /// and HasEnvironment reads false.
      /// </summary>
      public Builder ClearEnvironment() {
        PrepareBuilder();
        result.hasEnvironment = false;
        result.environment_ = null;
        return this;
      }

      public bool HasRandomMin {
        get { return result.hasRandomMin; }
      }

      public float RandomMin {
        get { return result.RandomMin; }
        set { SetRandomMin(value); }
      }

      public Builder SetRandomMin(float value) {
        PrepareBuilder();
        result.hasRandomMin = true;
        result.randomMin_ = value;
        return this;
      }

      public Builder ClearRandomMin() {
        PrepareBuilder();
        result.hasRandomMin = false;
        result.randomMin_ = 0F;
        return this;
      }

      public bool HasRandomMax {
        get { return result.hasRandomMax; }
      }

      public float RandomMax {
        get { return result.RandomMax; }
        set { SetRandomMax(value); }
      }

      public Builder SetRandomMax(float value) {
        PrepareBuilder();
        result.hasRandomMax = true;
        result.randomMax_ = value;
        return this;
      }

      public Builder ClearRandomMax() {
        PrepareBuilder();
        result.hasRandomMax = false;
        result.randomMax_ = 0F;
        return this;
      }

      public bool HasBmsSendSignal {
        get { return result.hasBmsSendSignal; }
      }

      public global::BTSPLUS.TProtoBmsTriggerSendSignal BmsSendSignal {
        get { return result.BmsSendSignal; }
        set { SetBmsSendSignal(value); }
      }

      public Builder SetBmsSendSignal(global::BTSPLUS.TProtoBmsTriggerSendSignal value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasBmsSendSignal = true;
        result.bmsSendSignal_ = value;
        return this;
      }

      public Builder SetBmsSendSignal(global::BTSPLUS.TProtoBmsTriggerSendSignal.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasBmsSendSignal = true;
        result.bmsSendSignal_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Same merge rule as MergeEnvironment, for field 24.
      /// </summary>
      public Builder MergeBmsSendSignal(global::BTSPLUS.TProtoBmsTriggerSendSignal value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasBmsSendSignal &&
            result.bmsSendSignal_ != global::BTSPLUS.TProtoBmsTriggerSendSignal.DefaultInstance) {
            result.bmsSendSignal_ = global::BTSPLUS.TProtoBmsTriggerSendSignal.CreateBuilder(result.bmsSendSignal_).MergeFrom(value).BuildPartial();
        } else {
          result.bmsSendSignal_ = value;
        }
        result.hasBmsSendSignal = true;
        return this;
      }

      public Builder ClearBmsSendSignal() {
        PrepareBuilder();
        result.hasBmsSendSignal = false;
        result.bmsSendSignal_ = null;
        return this;
      }

      public bool HasExtDevCondition {
        get { return result.hasExtDevCondition; }
      }

      public global::BTSPLUS.TProtoExtDevCondition ExtDevCondition {
        get { return result.ExtDevCondition; }
        set { SetExtDevCondition(value); }
      }

      public Builder SetExtDevCondition(global::BTSPLUS.TProtoExtDevCondition value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasExtDevCondition = true;
        result.extDevCondition_ = value;
        return this;
      }

      public Builder SetExtDevCondition(global::BTSPLUS.TProtoExtDevCondition.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasExtDevCondition = true;
        result.extDevCondition_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Same merge rule as MergeEnvironment, for field 25.
      /// </summary>
      public Builder MergeExtDevCondition(global::BTSPLUS.TProtoExtDevCondition value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasExtDevCondition &&
            result.extDevCondition_ != global::BTSPLUS.TProtoExtDevCondition.DefaultInstance) {
            result.extDevCondition_ = global::BTSPLUS.TProtoExtDevCondition.CreateBuilder(result.extDevCondition_).MergeFrom(value).BuildPartial();
        } else {
          result.extDevCondition_ = value;
        }
        result.hasExtDevCondition = true;
        return this;
      }

      public Builder ClearExtDevCondition() {
        PrepareBuilder();
        result.hasExtDevCondition = false;
        result.extDevCondition_ = null;
        return this;
      }

      public bool HasAutoPlcCond {
        get { return result.hasAutoPlcCond; }
      }

      public global::BTSPLUS.TProtoAutoPlcCondition AutoPlcCond {
        get { return result.AutoPlcCond; }
        set { SetAutoPlcCond(value); }
      }

      public Builder SetAutoPlcCond(global::BTSPLUS.TProtoAutoPlcCondition value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasAutoPlcCond = true;
        result.autoPlcCond_ = value;
        return this;
      }

      public Builder SetAutoPlcCond(global::BTSPLUS.TProtoAutoPlcCondition.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasAutoPlcCond = true;
        result.autoPlcCond_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Same merge rule as MergeEnvironment, for field 26.
      /// </summary>
      public Builder MergeAutoPlcCond(global::BTSPLUS.TProtoAutoPlcCondition value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasAutoPlcCond &&
            result.autoPlcCond_ != global::BTSPLUS.TProtoAutoPlcCondition.DefaultInstance) {
            result.autoPlcCond_ = global::BTSPLUS.TProtoAutoPlcCondition.CreateBuilder(result.autoPlcCond_).MergeFrom(value).BuildPartial();
        } else {
          result.autoPlcCond_ = value;
        }
        result.hasAutoPlcCond = true;
        return this;
      }

      public Builder ClearAutoPlcCond() {
        PrepareBuilder();
        result.hasAutoPlcCond = false;
        result.autoPlcCond_ = null;
        return this;
      }

      public bool HasExtDevCondCmp {
        get { return result.hasExtDevCondCmp; }
      }

      public global::BTSPLUS.TProtoExtDevCondCmp ExtDevCondCmp {
        get { return result.ExtDevCondCmp; }
        set { SetExtDevCondCmp(value); }
      }

      public Builder SetExtDevCondCmp(global::BTSPLUS.TProtoExtDevCondCmp value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasExtDevCondCmp = true;
        result.extDevCondCmp_ = value;
        return this;
      }

      public Builder SetExtDevCondCmp(global::BTSPLUS.TProtoExtDevCondCmp.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasExtDevCondCmp = true;
        result.extDevCondCmp_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Same merge rule as MergeEnvironment, for field 27.
      /// </summary>
      public Builder MergeExtDevCondCmp(global::BTSPLUS.TProtoExtDevCondCmp value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasExtDevCondCmp &&
            result.extDevCondCmp_ != global::BTSPLUS.TProtoExtDevCondCmp.DefaultInstance) {
            result.extDevCondCmp_ = global::BTSPLUS.TProtoExtDevCondCmp.CreateBuilder(result.extDevCondCmp_).MergeFrom(value).BuildPartial();
        } else {
          result.extDevCondCmp_ = value;
        }
        result.hasExtDevCondCmp = true;
        return this;
      }

      public Builder ClearExtDevCondCmp() {
        PrepareBuilder();
        result.hasExtDevCondCmp = false;
        result.extDevCondCmp_ = null;
        return this;
      }

      public bool HasExtDevCondSet {
        get { return result.hasExtDevCondSet; }
      }

      public global::BTSPLUS.TProtoExtDevCondSet ExtDevCondSet {
        get { return result.ExtDevCondSet; }
        set { SetExtDevCondSet(value); }
      }

      public Builder SetExtDevCondSet(global::BTSPLUS.TProtoExtDevCondSet value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasExtDevCondSet = true;
        result.extDevCondSet_ = value;
        return this;
      }

      public Builder SetExtDevCondSet(global::BTSPLUS.TProtoExtDevCondSet.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasExtDevCondSet = true;
        result.extDevCondSet_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Same merge rule as MergeEnvironment, for field 28, the last field of the message.
      /// </summary>
      public Builder MergeExtDevCondSet(global::BTSPLUS.TProtoExtDevCondSet value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasExtDevCondSet &&
            result.extDevCondSet_ != global::BTSPLUS.TProtoExtDevCondSet.DefaultInstance) {
            result.extDevCondSet_ = global::BTSPLUS.TProtoExtDevCondSet.CreateBuilder(result.extDevCondSet_).MergeFrom(value).BuildPartial();
        } else {
          result.extDevCondSet_ = value;
        }
        result.hasExtDevCondSet = true;
        return this;
      }

      public Builder ClearExtDevCondSet() {
        PrepareBuilder();
        result.hasExtDevCondSet = false;
        // As for the other sub-messages, null here makes the getter return the shared default
        // instance.
        result.extDevCondSet_ = null;
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
