/*
 * Holds one RTData82 record of 25 optional numeric fields, each with a presence flag, and turns it
 * to and from the protocol-buffer wire format. The message class is only read from, while its
 * nested Builder is the only way to set values. The Builder copies on write: it shares an existing
 * instance until the first change, then works on a private copy. Parsing, merging and the setters
 * all go through PrepareBuilder before touching that copy. Writing and size counting skip every
 * field whose flag is unset, and the size is cached after the first count.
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
  /// Message RTData82 of ProtocCmd.proto (BTSCS.Proto.ProtocCmd). The project does not carry that .proto file: its fields are the ones
  /// the callers use, with their types, numbered as the descriptor in that holder records them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class RTData82 : pb::GeneratedMessage<RTData82, RTData82.Builder> {
    /// <summary>
    /// Shared empty instance with every flag false. Fresh builders start from it, and MergeFrom
    /// skips it by reference, so it must never be changed after the static constructor runs.
    /// </summary>
    private static readonly RTData82 defaultInstance;

    /// <summary>
    /// Field names in ordinal sort order rather than field-number order, because MergeFrom looks
    /// names up with Array.BinarySearch using StringComparer.Ordinal. A name added out of order
    /// would make that search miss or return the wrong slot.
    /// </summary>
    private static readonly string[] _rTData82FieldNames;

    /// <summary>
    /// Wire tags in the same order as _rTData82FieldNames, so a name found at index i maps to the
    /// tag at index i. The two arrays must be kept the same length and in step.
    /// </summary>
    private static readonly uint[] _rTData82FieldTags;

    static RTData82() {
      defaultInstance = new RTData82().MakeReadOnly();
      _rTData82FieldNames = new string[] { "AuxChlID", "CCap", "CEng", "ChlID", "CurStepRange", "Curr", "Cycle", "DCCap", "DCEng", "DataFlag", "DfSeqIDCurr", "IR", "PrtCode", "ReserveStopCycle", "ReserveStopStep", "ReserveStopType", "SeqID", "StepID", "StepType", "Temp", "TestID", "TestTime", "TotalTime", "Volt", "WorkType",  };
      // Each tag is the field number shifted left three bits, plus the wire type. For example
      // "ChlID" (index 3, field 1, varint) gives 1<<3 = 8, and "Volt" (index 23, field 14, 32-bit
      // float) gives 14<<3 | 5 = 117.
      _rTData82FieldTags = new uint[] { 16, 149, 165, 8, 176, 125, 56, 157, 173, 24, 48, 128, 88, 192, 184, 200, 40, 64, 72, 136, 32, 96, 104, 117, 80,  };
      // The comparison result is thrown away. Reading ProtocCmd.Descriptor only makes sure that
      // class's static setup has run before Descriptor or InternalFieldAccessors fetch its
      // RTData82 tables.
      object.ReferenceEquals(global::BTSCS.Proto.ProtocCmd.Descriptor, null);
    }

    /// <summary>
    /// Private, so new instances come only from the static constructor and from
    /// Builder.PrepareBuilder.
    /// </summary>
    private RTData82() { }

    /// <summary>
    /// Returns the same cached empty message on every call. Callers may compare against it by
    /// reference, as MergeFrom does.
    /// </summary>
    public static RTData82 DefaultInstance {
      get { return defaultInstance; }
    }

    public override RTData82 DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override RTData82 ThisMessage {
      get { return this; }
    }

    /// <summary>
    /// Comes from the ProtocCmd holder class rather than being built here, so it depends on that
    /// class's static setup.
    /// </summary>
    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSCS.Proto.ProtocCmd.internal__static_BTSCS_RTData82__Descriptor; }
    }

    /// <summary>
    /// Lets the base message class reach fields by descriptor, for reflection-style access, through
    /// the table that ProtocCmd keeps.
    /// </summary>
    protected override pb::FieldAccess.FieldAccessorTable<RTData82, RTData82.Builder> InternalFieldAccessors {
      get { return global::BTSCS.Proto.ProtocCmd.internal__static_BTSCS_RTData82__FieldAccessorTable; }
    }

    /// <summary>
    /// Every field below follows the same pattern: a public field-number constant, a private
    /// presence flag, and a private value that starts at zero. The getter returns the value even
    /// when the flag is false, so only the Has property tells a stored zero from an absent field.
    /// </summary>
    public const int ChlIDFieldNumber = 1;

    /// <summary>
    /// Set only by the Builder, either through its setters or through parsing, and read by WriteTo
    /// and CalcSerializedSize to decide whether the field goes on the wire.
    /// </summary>
    private bool hasChlID;

    private int chlID_ = 0;

    public bool HasChlID {
      get { return hasChlID; }
    }

    public int ChlID {
      get { return chlID_; }
    }

    public const int AuxChlIDFieldNumber = 2;

    private bool hasAuxChlID;

    private int auxChlID_ = 0;

    public bool HasAuxChlID {
      get { return hasAuxChlID; }
    }

    public int AuxChlID {
      get { return auxChlID_; }
    }

    public const int DataFlagFieldNumber = 3;

    private bool hasDataFlag;

    private int dataFlag_ = 0;

    public bool HasDataFlag {
      get { return hasDataFlag; }
    }

    public int DataFlag {
      get { return dataFlag_; }
    }

    public const int TestIDFieldNumber = 4;

    private bool hasTestID;

    /// <summary>
    /// Unsigned fields use WriteUInt32 and ReadUInt32. Their varint never carries a sign, so values
    /// up to uint.MaxValue take at most five bytes.
    /// </summary>
    private uint testID_ = 0;

    public bool HasTestID {
      get { return hasTestID; }
    }

    public uint TestID {
      get { return testID_; }
    }

    public const int SeqIDFieldNumber = 5;

    private bool hasSeqID;

    private uint seqID_ = 0;

    public bool HasSeqID {
      get { return hasSeqID; }
    }

    public uint SeqID {
      get { return seqID_; }
    }

    public const int DfSeqIDCurrFieldNumber = 6;

    private bool hasDfSeqIDCurr;

    private uint dfSeqIDCurr_ = 0;

    public bool HasDfSeqIDCurr {
      get { return hasDfSeqIDCurr; }
    }

    public uint DfSeqIDCurr {
      get { return dfSeqIDCurr_; }
    }

    public const int CycleFieldNumber = 7;

    private bool hasCycle;

    private uint cycle_ = 0;

    public bool HasCycle {
      get { return hasCycle; }
    }

    public uint Cycle {
      get { return cycle_; }
    }

    public const int StepIDFieldNumber = 8;

    private bool hasStepID;

    private int stepID_ = 0;

    public bool HasStepID {
      get { return hasStepID; }
    }

    public int StepID {
      get { return stepID_; }
    }

    public const int StepTypeFieldNumber = 9;

    private bool hasStepType;

    private int stepType_ = 0;

    public bool HasStepType {
      get { return hasStepType; }
    }

    public int StepType {
      get { return stepType_; }
    }

    public const int WorkTypeFieldNumber = 10;

    private bool hasWorkType;

    private uint workType_ = 0;

    public bool HasWorkType {
      get { return hasWorkType; }
    }

    public uint WorkType {
      get { return workType_; }
    }

    public const int PrtCodeFieldNumber = 11;

    private bool hasPrtCode;

    private uint prtCode_ = 0;

    public bool HasPrtCode {
      get { return hasPrtCode; }
    }

    public uint PrtCode {
      get { return prtCode_; }
    }

    public const int TestTimeFieldNumber = 12;

    private bool hasTestTime;

    private int testTime_ = 0;

    public bool HasTestTime {
      get { return hasTestTime; }
    }

    public int TestTime {
      get { return testTime_; }
    }

    public const int TotalTimeFieldNumber = 13;

    private bool hasTotalTime;

    private int totalTime_ = 0;

    public bool HasTotalTime {
      get { return hasTotalTime; }
    }

    public int TotalTime {
      get { return totalTime_; }
    }

    public const int VoltFieldNumber = 14;

    private bool hasVolt;

    /// <summary>
    /// Float fields travel as fixed four-byte values with wire type 5, so their size does not
    /// depend on the number stored.
    /// </summary>
    private float volt_ = 0F;

    public bool HasVolt {
      get { return hasVolt; }
    }

    public float Volt {
      get { return volt_; }
    }

    public const int CurrFieldNumber = 15;

    private bool hasCurr;

    private float curr_ = 0F;

    public bool HasCurr {
      get { return hasCurr; }
    }

    public float Curr {
      get { return curr_; }
    }

    /// <summary>
    /// From field 16 upward the tag itself no longer fits in one varint byte. For example IR's tag
    /// is 16&lt;&lt;3 = 128, which needs two bytes.
    /// </summary>
    public const int IRFieldNumber = 16;

    private bool hasIR;

    private int iR_ = 0;

    public bool HasIR {
      get { return hasIR; }
    }

    public int IR {
      get { return iR_; }
    }

    public const int TempFieldNumber = 17;

    private bool hasTemp;

    private int temp_ = 0;

    public bool HasTemp {
      get { return hasTemp; }
    }

    public int Temp {
      get { return temp_; }
    }

    public const int CCapFieldNumber = 18;

    private bool hasCCap;

    private float cCap_ = 0F;

    public bool HasCCap {
      get { return hasCCap; }
    }

    public float CCap {
      get { return cCap_; }
    }

    public const int DCCapFieldNumber = 19;

    private bool hasDCCap;

    private float dCCap_ = 0F;

    public bool HasDCCap {
      get { return hasDCCap; }
    }

    public float DCCap {
      get { return dCCap_; }
    }

    public const int CEngFieldNumber = 20;

    private bool hasCEng;

    private float cEng_ = 0F;

    public bool HasCEng {
      get { return hasCEng; }
    }

    public float CEng {
      get { return cEng_; }
    }

    public const int DCEngFieldNumber = 21;

    private bool hasDCEng;

    private float dCEng_ = 0F;

    public bool HasDCEng {
      get { return hasDCEng; }
    }

    public float DCEng {
      get { return dCEng_; }
    }

    public const int CurStepRangeFieldNumber = 22;

    private bool hasCurStepRange;

    private int curStepRange_ = 0;

    public bool HasCurStepRange {
      get { return hasCurStepRange; }
    }

    public int CurStepRange {
      get { return curStepRange_; }
    }

    public const int ReserveStopStepFieldNumber = 23;

    private bool hasReserveStopStep;

    private int reserveStopStep_ = 0;

    public bool HasReserveStopStep {
      get { return hasReserveStopStep; }
    }

    public int ReserveStopStep {
      get { return reserveStopStep_; }
    }

    public const int ReserveStopCycleFieldNumber = 24;

    private bool hasReserveStopCycle;

    private uint reserveStopCycle_ = 0;

    public bool HasReserveStopCycle {
      get { return hasReserveStopCycle; }
    }

    public uint ReserveStopCycle {
      get { return reserveStopCycle_; }
    }

    public const int ReserveStopTypeFieldNumber = 25;

    private bool hasReserveStopType;

    private int reserveStopType_ = 0;

    public bool HasReserveStopType {
      get { return hasReserveStopType; }
    }

    public int ReserveStopType {
      get { return reserveStopType_; }
    }

    /// <summary>
    /// Always true, because no field here is required. Build and BuildParsed therefore never reject
    /// a message for a missing field.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Writes each present field in ascending field-number order, then any unknown fields kept from
    /// parsing. Absent fields produce no bytes at all.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills memoizedSerializedSize before any bytes are written, so a later SerializedSize read
      // returns the cached count without walking the fields again.
      CalcSerializedSize();
      // The name handed to each write call is read from the sorted name array by index, not by
      // field number. For example field 1 (ChlID) uses index 3, and field 2 (AuxChlID) uses index
      // 0.
      string[] field_names = _rTData82FieldNames;
      // A field that was set to zero still has its flag true, so it is written. Only a cleared or
      // never-set field is left out.
      if (hasChlID) {
        output.WriteInt32(1, field_names[3], ChlID);
      }
      if (hasAuxChlID) {
        output.WriteInt32(2, field_names[0], AuxChlID);
      }
      if (hasDataFlag) {
        output.WriteInt32(3, field_names[9], DataFlag);
      }
      if (hasTestID) {
        output.WriteUInt32(4, field_names[20], TestID);
      }
      if (hasSeqID) {
        output.WriteUInt32(5, field_names[16], SeqID);
      }
      if (hasDfSeqIDCurr) {
        output.WriteUInt32(6, field_names[10], DfSeqIDCurr);
      }
      if (hasCycle) {
        output.WriteUInt32(7, field_names[6], Cycle);
      }
      if (hasStepID) {
        output.WriteInt32(8, field_names[17], StepID);
      }
      if (hasStepType) {
        output.WriteInt32(9, field_names[18], StepType);
      }
      if (hasWorkType) {
        output.WriteUInt32(10, field_names[24], WorkType);
      }
      if (hasPrtCode) {
        output.WriteUInt32(11, field_names[12], PrtCode);
      }
      if (hasTestTime) {
        output.WriteInt32(12, field_names[21], TestTime);
      }
      if (hasTotalTime) {
        output.WriteInt32(13, field_names[22], TotalTime);
      }
      if (hasVolt) {
        // Volt is written as tag 117 followed by four bytes of float data, five bytes in all.
        output.WriteFloat(14, field_names[23], Volt);
      }
      if (hasCurr) {
        output.WriteFloat(15, field_names[5], Curr);
      }
      if (hasIR) {
        output.WriteInt32(16, field_names[11], IR);
      }
      if (hasTemp) {
        output.WriteInt32(17, field_names[19], Temp);
      }
      if (hasCCap) {
        output.WriteFloat(18, field_names[1], CCap);
      }
      if (hasDCCap) {
        output.WriteFloat(19, field_names[7], DCCap);
      }
      if (hasCEng) {
        output.WriteFloat(20, field_names[2], CEng);
      }
      if (hasDCEng) {
        output.WriteFloat(21, field_names[8], DCEng);
      }
      if (hasCurStepRange) {
        output.WriteInt32(22, field_names[4], CurStepRange);
      }
      if (hasReserveStopStep) {
        output.WriteInt32(23, field_names[14], ReserveStopStep);
      }
      if (hasReserveStopCycle) {
        output.WriteUInt32(24, field_names[13], ReserveStopCycle);
      }
      if (hasReserveStopType) {
        output.WriteInt32(25, field_names[15], ReserveStopType);
      }
      // Unknown fields kept from parsing go out last and unchanged, so data for fields this class
      // does not know survives a read and a rewrite.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// The value -1 means the size has not been counted yet. Any other value is returned as is by
    /// SerializedSize and CalcSerializedSize.
    /// </summary>
    private int memoizedSerializedSize = -1;

    /// <summary>
    /// Uses the cached count when there is one. Otherwise it falls through to CalcSerializedSize,
    /// which counts and stores it.
    /// </summary>
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        return CalcSerializedSize();
      }
    }

    /// <summary>
    /// Adds the tag-plus-value byte count of every present field, then the unknown fields, and
    /// caches the total. It gives the same answer as WriteTo's output length as long as the fields
    /// do not change after the first count.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      // Starts from zero, so an instance with no fields set and no unknown fields has size 0.
      size = 0;
      if (hasChlID) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, ChlID);
      }
      if (hasAuxChlID) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, AuxChlID);
      }
      if (hasDataFlag) {
        size += pb::CodedOutputStream.ComputeInt32Size(3, DataFlag);
      }
      if (hasTestID) {
        size += pb::CodedOutputStream.ComputeUInt32Size(4, TestID);
      }
      if (hasSeqID) {
        size += pb::CodedOutputStream.ComputeUInt32Size(5, SeqID);
      }
      if (hasDfSeqIDCurr) {
        size += pb::CodedOutputStream.ComputeUInt32Size(6, DfSeqIDCurr);
      }
      if (hasCycle) {
        size += pb::CodedOutputStream.ComputeUInt32Size(7, Cycle);
      }
      if (hasStepID) {
        size += pb::CodedOutputStream.ComputeInt32Size(8, StepID);
      }
      if (hasStepType) {
        size += pb::CodedOutputStream.ComputeInt32Size(9, StepType);
      }
      if (hasWorkType) {
        size += pb::CodedOutputStream.ComputeUInt32Size(10, WorkType);
      }
      if (hasPrtCode) {
        size += pb::CodedOutputStream.ComputeUInt32Size(11, PrtCode);
      }
      if (hasTestTime) {
        size += pb::CodedOutputStream.ComputeInt32Size(12, TestTime);
      }
      if (hasTotalTime) {
        size += pb::CodedOutputStream.ComputeInt32Size(13, TotalTime);
      }
      if (hasVolt) {
        size += pb::CodedOutputStream.ComputeFloatSize(14, Volt);
      }
      if (hasCurr) {
        size += pb::CodedOutputStream.ComputeFloatSize(15, Curr);
      }
      if (hasIR) {
        size += pb::CodedOutputStream.ComputeInt32Size(16, IR);
      }
      if (hasTemp) {
        // Negative int32 values take ten bytes as varints. For example Temp = -5 costs two tag
        // bytes (136 needs two varint bytes) plus ten, for twelve bytes in all, while Temp = 5
        // costs three.
        size += pb::CodedOutputStream.ComputeInt32Size(17, Temp);
      }
      if (hasCCap) {
        size += pb::CodedOutputStream.ComputeFloatSize(18, CCap);
      }
      if (hasDCCap) {
        size += pb::CodedOutputStream.ComputeFloatSize(19, DCCap);
      }
      if (hasCEng) {
        size += pb::CodedOutputStream.ComputeFloatSize(20, CEng);
      }
      if (hasDCEng) {
        size += pb::CodedOutputStream.ComputeFloatSize(21, DCEng);
      }
      if (hasCurStepRange) {
        size += pb::CodedOutputStream.ComputeInt32Size(22, CurStepRange);
      }
      if (hasReserveStopStep) {
        size += pb::CodedOutputStream.ComputeInt32Size(23, ReserveStopStep);
      }
      if (hasReserveStopCycle) {
        size += pb::CodedOutputStream.ComputeUInt32Size(24, ReserveStopCycle);
      }
      if (hasReserveStopType) {
        size += pb::CodedOutputStream.ComputeInt32Size(25, ReserveStopType);
      }
      // Adds the size of the fields kept from unknown tags or names during parsing, so they are
      // counted as WriteTo writes them.
      size += UnknownFields.SerializedSize;
      // Caching here means the field walk happens once per instance. Later size queries return
      // this number directly.
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// All ParseFrom overloads follow one path: a fresh builder, a merge of the input into it, then
    /// BuildParsed to finish it into a message. Without a registry the stream overloads reach
    /// MergeFrom with ExtensionRegistry.Empty.
    /// </summary>
    public static RTData82 ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static RTData82 ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static RTData82 ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static RTData82 ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static RTData82 ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static RTData82 ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static RTData82 ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static RTData82 ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Reads a varint length prefix first and then only that many bytes, so several records can
    /// follow one another on the same stream.
    /// </summary>
    public static RTData82 ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static RTData82 ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Returns the same object without changing it. What keeps a built message from changing is the
    /// Builder's resultIsReadOnly flag, which forces a copy before the next edit.
    /// </summary>
    private RTData82 MakeReadOnly() {
      return this;
    }

    /// <summary>
    /// A new builder shares DefaultInstance until its first change.
    /// </summary>
    public static Builder CreateBuilder() { return new Builder(); }

    /// <summary>
    /// The returned builder shares this instance as its read-only result. The copy is made only
    /// when the builder is first changed, so this message never changes.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    /// <summary>
    /// Wraps an existing message without copying it. Builder.PrepareBuilder copies it on the first
    /// edit.
    /// </summary>
    public static Builder CreateBuilder(RTData82 prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<RTData82, RTData82.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      /// <summary>
      /// Starts from the shared empty instance, marked read-only, so that the first setter or merge
      /// makes a private copy instead of changing DefaultInstance.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// Internal, so outside code reaches it only through CreateBuilder(prototype), ToBuilder or
      /// Clone. The given message is shared, not copied, until the first edit.
      /// </summary>
      internal Builder(RTData82 cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result is shared, either with DefaultInstance, with a prototype or with a
      /// message already handed out by BuildPartial. Every change must first call PrepareBuilder,
      /// which clears this flag.
      /// </summary>
      private bool resultIsReadOnly;

      /// <summary>
      /// Either a shared instance or this builder's own copy, depending on resultIsReadOnly.
      /// Parsing writes straight into its private fields, which is only valid after PrepareBuilder.
      /// </summary>
      private RTData82 result;

      /// <summary>
      /// Copy on write. When result is shared, a new empty instance replaces it and the old values
      /// are merged in. After this call result belongs to this builder alone, so fields can be set
      /// in place.
      /// </summary>
      private RTData82 PrepareBuilder() {
        if (resultIsReadOnly) {
          RTData82 original = result;
          result = new RTData82();
          resultIsReadOnly = false;
          // The flag is cleared before the merge, so the setters MergeFrom calls do not copy
          // again. When the original is DefaultInstance the merge returns at once because of its
          // reference check.
          MergeFrom(original);
        }
        return result;
      }

      /// <summary>
      /// Always true, because the message's own IsInitialized always is.
      /// </summary>
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      /// <summary>
      /// Reading this property makes result private first, so the base class may change what it
      /// gets back.
      /// </summary>
      protected override RTData82 MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Goes back to the shared empty instance rather than clearing the fields one by one. A
      /// message already built from this builder keeps its values.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared by both builders, since either one copies before changing
      /// it. A private result has to be merged into a fresh builder, so the two builders never
      /// change the same object.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSCS.RTData82.Descriptor; }
      }

      public override RTData82 DefaultInstanceForType {
        get { return RTData82.DefaultInstance; }
      }

      /// <summary>
      /// Returns the current instance without any checks. When result is already shared, it is
      /// returned as it is.
      /// </summary>
      public override RTData82 BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        // Marks the handed-out instance as shared, so any later setter on this builder copies
        // first and the returned message keeps its values.
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// A message of another type is merged by the base class through descriptors. An RTData82
      /// takes the direct typed path below.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is RTData82) {
          return MergeFrom((RTData82) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Copies only the fields whose flags are set in other, so unset fields keep this builder's
      /// values and set ones overwrite them. For example merging {Cycle = 3} into {Cycle = 1,
      /// StepID = 2} gives {Cycle = 3, StepID = 2}.
      /// </summary>
      public override Builder MergeFrom(RTData82 other) {
        // This is a reference comparison. Merging the shared empty instance changes nothing, so it
        // returns before PrepareBuilder and the builder can go on sharing its current result.
        if (other == RTData82.DefaultInstance) return this;
        // Makes result private once, before the field loop. The setters below call PrepareBuilder
        // again, but by then it does nothing.
        PrepareBuilder();
        // Each assignment goes through the matching Set method, which sets the presence flag as
        // well. A field present with value zero is therefore copied and stays present.
        if (other.HasChlID) {
          ChlID = other.ChlID;
        }
        if (other.HasAuxChlID) {
          AuxChlID = other.AuxChlID;
        }
        if (other.HasDataFlag) {
          DataFlag = other.DataFlag;
        }
        if (other.HasTestID) {
          TestID = other.TestID;
        }
        if (other.HasSeqID) {
          SeqID = other.SeqID;
        }
        if (other.HasDfSeqIDCurr) {
          DfSeqIDCurr = other.DfSeqIDCurr;
        }
        if (other.HasCycle) {
          Cycle = other.Cycle;
        }
        if (other.HasStepID) {
          StepID = other.StepID;
        }
        if (other.HasStepType) {
          StepType = other.StepType;
        }
        if (other.HasWorkType) {
          WorkType = other.WorkType;
        }
        if (other.HasPrtCode) {
          PrtCode = other.PrtCode;
        }
        if (other.HasTestTime) {
          TestTime = other.TestTime;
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
        if (other.HasIR) {
          IR = other.IR;
        }
        if (other.HasTemp) {
          Temp = other.Temp;
        }
        if (other.HasCCap) {
          CCap = other.CCap;
        }
        if (other.HasDCCap) {
          DCCap = other.DCCap;
        }
        if (other.HasCEng) {
          CEng = other.CEng;
        }
        if (other.HasDCEng) {
          DCEng = other.DCEng;
        }
        if (other.HasCurStepRange) {
          CurStepRange = other.CurStepRange;
        }
        if (other.HasReserveStopStep) {
          ReserveStopStep = other.ReserveStopStep;
        }
        if (other.HasReserveStopCycle) {
          ReserveStopCycle = other.ReserveStopCycle;
        }
        if (other.HasReserveStopType) {
          ReserveStopType = other.ReserveStopType;
        }
        // Unknown fields of other are added to this builder's own, so nothing that was parsed into
        // other is lost by the merge.
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      /// <summary>
      /// Parsing without extensions, using the empty registry.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the input ends or an end-group tag appears, storing each known field in
      /// the private copy and keeping every other field as an unknown field. A field that repeats
      /// simply overwrites the earlier value, so the last one read wins.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        // The switch below writes straight into result's private fields, so result has to be this
        // builder's own copy before the loop starts.
        PrepareBuilder();
        // Created only when the first unrecognised field appears and seeded with the existing
        // UnknownFields. Input made only of known fields therefore builds no set.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        // ReadTag returns false at the end of input, which ends the loop normally. It may supply a
        // field name instead of a numeric tag.
        while (input.ReadTag(out tag, out field_name)) {
          // A tag of 0 together with a name means the input identified the field by name. The name
          // is mapped back to its numeric tag so that the switch below can handle both kinds of
          // input.
          if(tag == 0 && field_name != null) {
            // Needs the ordinally sorted names from the static constructor. For example "Curr" is
            // found at index 5 and becomes tag 125.
            int field_ordinal = global::System.Array.BinarySearch(_rTData82FieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _rTData82FieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              // A name that is not in the table is stored as an unknown field. The loop then goes
              // on to the next tag without reaching the switch.
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          // Each case value is a full tag, that is, the field number and the wire type together. A
          // known field number arriving with a different wire type matches no case and goes to
          // default as an unknown field.
          switch (tag) {
            // Tag 0 with no name, or a name that mapped to nothing, is never valid, and parsing
            // stops with InvalidTag.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is read as a group inside a larger one.
              // Unknown fields gathered so far are saved before returning.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // Any other tag is kept in unknownFields instead of being dropped, so WriteTo can
              // send it out again.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            // Each Read call fills the field through ref and returns whether it succeeded, and
            // that result becomes the presence flag. For example tag 8 (field 1, varint) fills
            // ChlID.
            case 8: {
              result.hasChlID = input.ReadInt32(ref result.chlID_);
              break;
            }
            case 16: {
              result.hasAuxChlID = input.ReadInt32(ref result.auxChlID_);
              break;
            }
            case 24: {
              result.hasDataFlag = input.ReadInt32(ref result.dataFlag_);
              break;
            }
            case 32: {
              result.hasTestID = input.ReadUInt32(ref result.testID_);
              break;
            }
            case 40: {
              result.hasSeqID = input.ReadUInt32(ref result.seqID_);
              break;
            }
            case 48: {
              result.hasDfSeqIDCurr = input.ReadUInt32(ref result.dfSeqIDCurr_);
              break;
            }
            case 56: {
              result.hasCycle = input.ReadUInt32(ref result.cycle_);
              break;
            }
            case 64: {
              result.hasStepID = input.ReadInt32(ref result.stepID_);
              break;
            }
            case 72: {
              result.hasStepType = input.ReadInt32(ref result.stepType_);
              break;
            }
            case 80: {
              result.hasWorkType = input.ReadUInt32(ref result.workType_);
              break;
            }
            case 88: {
              result.hasPrtCode = input.ReadUInt32(ref result.prtCode_);
              break;
            }
            case 96: {
              result.hasTestTime = input.ReadInt32(ref result.testTime_);
              break;
            }
            case 104: {
              result.hasTotalTime = input.ReadInt32(ref result.totalTime_);
              break;
            }
            // Tag 117 is field 14 with wire type 5, so Volt is read as a four-byte float and not
            // as a varint.
            case 117: {
              result.hasVolt = input.ReadFloat(ref result.volt_);
              break;
            }
            case 125: {
              result.hasCurr = input.ReadFloat(ref result.curr_);
              break;
            }
            // IR's tag 128 is 16<<3 with wire type 0, the first of the two-byte tags.
            case 128: {
              result.hasIR = input.ReadInt32(ref result.iR_);
              break;
            }
            case 136: {
              result.hasTemp = input.ReadInt32(ref result.temp_);
              break;
            }
            case 149: {
              result.hasCCap = input.ReadFloat(ref result.cCap_);
              break;
            }
            case 157: {
              result.hasDCCap = input.ReadFloat(ref result.dCCap_);
              break;
            }
            case 165: {
              result.hasCEng = input.ReadFloat(ref result.cEng_);
              break;
            }
            case 173: {
              result.hasDCEng = input.ReadFloat(ref result.dCEng_);
              break;
            }
            case 176: {
              result.hasCurStepRange = input.ReadInt32(ref result.curStepRange_);
              break;
            }
            case 184: {
              result.hasReserveStopStep = input.ReadInt32(ref result.reserveStopStep_);
              break;
            }
            case 192: {
              result.hasReserveStopCycle = input.ReadUInt32(ref result.reserveStopCycle_);
              break;
            }
            case 200: {
              result.hasReserveStopType = input.ReadInt32(ref result.reserveStopType_);
              break;
            }
          }
        }

        // Unknown fields are saved once, after the loop ends at the end of input. The end-group
        // path above does the same before it returns early.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      /// <summary>
      /// Reads the flag straight from result without copying, so checking presence never breaks the
      /// sharing.
      /// </summary>
      public bool HasChlID {
        get { return result.hasChlID; }
      }

      /// <summary>
      /// The getter reads without copying, while the setter goes through SetChlID and so through
      /// PrepareBuilder.
      /// </summary>
      public int ChlID {
        get { return result.ChlID; }
        set { SetChlID(value); }
      }

      /// <summary>
      /// Every Set method makes result private first, then sets the flag and the value together, so
      /// a value of zero still counts as present and is written.
      /// </summary>
      public Builder SetChlID(int value) {
        PrepareBuilder();
        result.hasChlID = true;
        result.chlID_ = value;
        return this;
      }

      /// <summary>
      /// Every Clear method also makes result private first. It then drops the flag and resets the
      /// value to zero, so the field is left out of WriteTo and of the size count.
      /// </summary>
      public Builder ClearChlID() {
        PrepareBuilder();
        result.hasChlID = false;
        result.chlID_ = 0;
        return this;
      }

      public bool HasAuxChlID {
        get { return result.hasAuxChlID; }
      }

      public int AuxChlID {
        get { return result.AuxChlID; }
        set { SetAuxChlID(value); }
      }

      public Builder SetAuxChlID(int value) {
        PrepareBuilder();
        result.hasAuxChlID = true;
        result.auxChlID_ = value;
        return this;
      }

      public Builder ClearAuxChlID() {
        PrepareBuilder();
        result.hasAuxChlID = false;
        result.auxChlID_ = 0;
        return this;
      }

      public bool HasDataFlag {
        get { return result.hasDataFlag; }
      }

      public int DataFlag {
        get { return result.DataFlag; }
        set { SetDataFlag(value); }
      }

      public Builder SetDataFlag(int value) {
        PrepareBuilder();
        result.hasDataFlag = true;
        result.dataFlag_ = value;
        return this;
      }

      public Builder ClearDataFlag() {
        PrepareBuilder();
        result.hasDataFlag = false;
        result.dataFlag_ = 0;
        return this;
      }

      public bool HasTestID {
        get { return result.hasTestID; }
      }

      public uint TestID {
        get { return result.TestID; }
        set { SetTestID(value); }
      }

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

      public bool HasSeqID {
        get { return result.hasSeqID; }
      }

      public uint SeqID {
        get { return result.SeqID; }
        set { SetSeqID(value); }
      }

      public Builder SetSeqID(uint value) {
        PrepareBuilder();
        result.hasSeqID = true;
        result.seqID_ = value;
        return this;
      }

      public Builder ClearSeqID() {
        PrepareBuilder();
        result.hasSeqID = false;
        result.seqID_ = 0;
        return this;
      }

      public bool HasDfSeqIDCurr {
        get { return result.hasDfSeqIDCurr; }
      }

      public uint DfSeqIDCurr {
        get { return result.DfSeqIDCurr; }
        set { SetDfSeqIDCurr(value); }
      }

      public Builder SetDfSeqIDCurr(uint value) {
        PrepareBuilder();
        result.hasDfSeqIDCurr = true;
        result.dfSeqIDCurr_ = value;
        return this;
      }

      public Builder ClearDfSeqIDCurr() {
        PrepareBuilder();
        result.hasDfSeqIDCurr = false;
        result.dfSeqIDCurr_ = 0;
        return this;
      }

      public bool HasCycle {
        get { return result.hasCycle; }
      }

      public uint Cycle {
        get { return result.Cycle; }
        set { SetCycle(value); }
      }

      /// <summary>
      /// SetCycle(0) still marks Cycle present. WriteTo then sends tag 56 and a one-byte zero, two
      /// bytes that a cleared field would not cost.
      /// </summary>
      public Builder SetCycle(uint value) {
        PrepareBuilder();
        result.hasCycle = true;
        result.cycle_ = value;
        return this;
      }

      public Builder ClearCycle() {
        PrepareBuilder();
        result.hasCycle = false;
        result.cycle_ = 0;
        return this;
      }

      public bool HasStepID {
        get { return result.hasStepID; }
      }

      public int StepID {
        get { return result.StepID; }
        set { SetStepID(value); }
      }

      public Builder SetStepID(int value) {
        PrepareBuilder();
        result.hasStepID = true;
        result.stepID_ = value;
        return this;
      }

      public Builder ClearStepID() {
        PrepareBuilder();
        result.hasStepID = false;
        result.stepID_ = 0;
        return this;
      }

      public bool HasStepType {
        get { return result.hasStepType; }
      }

      public int StepType {
        get { return result.StepType; }
        set { SetStepType(value); }
      }

      public Builder SetStepType(int value) {
        PrepareBuilder();
        result.hasStepType = true;
        result.stepType_ = value;
        return this;
      }

      public Builder ClearStepType() {
        PrepareBuilder();
        result.hasStepType = false;
        result.stepType_ = 0;
        return this;
      }

      public bool HasWorkType {
        get { return result.hasWorkType; }
      }

      public uint WorkType {
        get { return result.WorkType; }
        set { SetWorkType(value); }
      }

      public Builder SetWorkType(uint value) {
        PrepareBuilder();
        result.hasWorkType = true;
        result.workType_ = value;
        return this;
      }

      public Builder ClearWorkType() {
        PrepareBuilder();
        result.hasWorkType = false;
        result.workType_ = 0;
        return this;
      }

      public bool HasPrtCode {
        get { return result.hasPrtCode; }
      }

      public uint PrtCode {
        get { return result.PrtCode; }
        set { SetPrtCode(value); }
      }

      public Builder SetPrtCode(uint value) {
        PrepareBuilder();
        result.hasPrtCode = true;
        result.prtCode_ = value;
        return this;
      }

      public Builder ClearPrtCode() {
        PrepareBuilder();
        result.hasPrtCode = false;
        result.prtCode_ = 0;
        return this;
      }

      public bool HasTestTime {
        get { return result.hasTestTime; }
      }

      public int TestTime {
        get { return result.TestTime; }
        set { SetTestTime(value); }
      }

      public Builder SetTestTime(int value) {
        PrepareBuilder();
        result.hasTestTime = true;
        result.testTime_ = value;
        return this;
      }

      public Builder ClearTestTime() {
        PrepareBuilder();
        result.hasTestTime = false;
        result.testTime_ = 0;
        return this;
      }

      public bool HasTotalTime {
        get { return result.hasTotalTime; }
      }

      public int TotalTime {
        get { return result.TotalTime; }
        set { SetTotalTime(value); }
      }

      public Builder SetTotalTime(int value) {
        PrepareBuilder();
        result.hasTotalTime = true;
        result.totalTime_ = value;
        return this;
      }

      public Builder ClearTotalTime() {
        PrepareBuilder();
        result.hasTotalTime = false;
        result.totalTime_ = 0;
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
      /// Floats are stored as given. Any float value, zero included, costs five bytes once set.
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

      public bool HasIR {
        get { return result.hasIR; }
      }

      public int IR {
        get { return result.IR; }
        set { SetIR(value); }
      }

      public Builder SetIR(int value) {
        PrepareBuilder();
        result.hasIR = true;
        result.iR_ = value;
        return this;
      }

      public Builder ClearIR() {
        PrepareBuilder();
        result.hasIR = false;
        result.iR_ = 0;
        return this;
      }

      public bool HasTemp {
        get { return result.hasTemp; }
      }

      public int Temp {
        get { return result.Temp; }
        set { SetTemp(value); }
      }

      /// <summary>
      /// Negative values are accepted. As an int32 varint, a negative Temp costs ten value bytes on
      /// top of its two-byte tag.
      /// </summary>
      public Builder SetTemp(int value) {
        PrepareBuilder();
        result.hasTemp = true;
        result.temp_ = value;
        return this;
      }

      public Builder ClearTemp() {
        PrepareBuilder();
        result.hasTemp = false;
        result.temp_ = 0;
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

      public bool HasDCCap {
        get { return result.hasDCCap; }
      }

      public float DCCap {
        get { return result.DCCap; }
        set { SetDCCap(value); }
      }

      public Builder SetDCCap(float value) {
        PrepareBuilder();
        result.hasDCCap = true;
        result.dCCap_ = value;
        return this;
      }

      public Builder ClearDCCap() {
        PrepareBuilder();
        result.hasDCCap = false;
        result.dCCap_ = 0F;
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

      public bool HasDCEng {
        get { return result.hasDCEng; }
      }

      public float DCEng {
        get { return result.DCEng; }
        set { SetDCEng(value); }
      }

      public Builder SetDCEng(float value) {
        PrepareBuilder();
        result.hasDCEng = true;
        result.dCEng_ = value;
        return this;
      }

      public Builder ClearDCEng() {
        PrepareBuilder();
        result.hasDCEng = false;
        result.dCEng_ = 0F;
        return this;
      }

      public bool HasCurStepRange {
        get { return result.hasCurStepRange; }
      }

      public int CurStepRange {
        get { return result.CurStepRange; }
        set { SetCurStepRange(value); }
      }

      public Builder SetCurStepRange(int value) {
        PrepareBuilder();
        result.hasCurStepRange = true;
        result.curStepRange_ = value;
        return this;
      }

      public Builder ClearCurStepRange() {
        PrepareBuilder();
        result.hasCurStepRange = false;
        result.curStepRange_ = 0;
        return this;
      }

      public bool HasReserveStopStep {
        get { return result.hasReserveStopStep; }
      }

      public int ReserveStopStep {
        get { return result.ReserveStopStep; }
        set { SetReserveStopStep(value); }
      }

      public Builder SetReserveStopStep(int value) {
        PrepareBuilder();
        result.hasReserveStopStep = true;
        result.reserveStopStep_ = value;
        return this;
      }

      public Builder ClearReserveStopStep() {
        PrepareBuilder();
        result.hasReserveStopStep = false;
        result.reserveStopStep_ = 0;
        return this;
      }

      public bool HasReserveStopCycle {
        get { return result.hasReserveStopCycle; }
      }

      public uint ReserveStopCycle {
        get { return result.ReserveStopCycle; }
        set { SetReserveStopCycle(value); }
      }

      public Builder SetReserveStopCycle(uint value) {
        PrepareBuilder();
        result.hasReserveStopCycle = true;
        result.reserveStopCycle_ = value;
        return this;
      }

      public Builder ClearReserveStopCycle() {
        PrepareBuilder();
        result.hasReserveStopCycle = false;
        result.reserveStopCycle_ = 0;
        return this;
      }

      public bool HasReserveStopType {
        get { return result.hasReserveStopType; }
      }

      public int ReserveStopType {
        get { return result.ReserveStopType; }
        set { SetReserveStopType(value); }
      }

      public Builder SetReserveStopType(int value) {
        PrepareBuilder();
        result.hasReserveStopType = true;
        result.reserveStopType_ = value;
        return this;
      }

      /// <summary>
      /// The last field follows the same Set and Clear pattern. Its tag, 25&lt;&lt;3 = 200, is the
      /// largest one MergeFrom recognises.
      /// </summary>
      public Builder ClearReserveStopType() {
        PrepareBuilder();
        result.hasReserveStopType = false;
        result.reserveStopType_ = 0;
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
