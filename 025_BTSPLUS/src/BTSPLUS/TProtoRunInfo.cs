/*
 * Holds one run-status record (step switch count, total and step run times, real time, cycle
 * number, run step count, a list of step numbers and a step type) as an immutable protocol buffers
 * message, with a mutable Builder for creating and parsing it. Data enters through the Builder's
 * setters or through ParseFrom, which creates a Builder, decodes tags into the Builder's private
 * result with MergeFrom and returns it with BuildParsed. The Builder and the message share one
 * TProtoRunInfo instance: the Builder copies it on its first write while it is marked read-only,
 * and BuildPartial marks it read-only again when handing it out. WriteTo emits only fields whose
 * has-flag is set, or whose list is non-empty, in field-number order, followed by any unknown
 * fields.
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
  /// Message TProtoRunInfo of PlusCmd.proto (BTSPLUS.PlusCmd). The project does not carry that .proto file: its fields are the ones
  /// the callers use, with their types, numbered as the descriptor in that holder records them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoRunInfo : pb::GeneratedMessage<TProtoRunInfo, TProtoRunInfo.Builder>, ProtoInterface {
    /// <summary>
    /// Shared empty, read-only instance. New builders start from it, Clear returns to it, and
    /// MergeFrom compares against it by reference to skip merging an empty message.
    /// </summary>
    private static readonly TProtoRunInfo defaultInstance;

    /// <summary>
    /// Kept in ordinal sort order because MergeFrom binary-searches it by field name. Each index
    /// lines up with the same index in _tProtoRunInfoFieldTags, so the two arrays must be reordered
    /// together.
    /// </summary>
    private static readonly string[] _tProtoRunInfoFieldNames;

    /// <summary>
    /// Each tag is the field number shifted left three bits with varint wire type 0. For example,
    /// "CycleNo" at index 1 pairs with 32 = 4 &lt;&lt; 3, and "StepNo" at index 4 pairs with 48 = 6
    /// &lt;&lt; 3.
    /// </summary>
    private static readonly uint[] _tProtoRunInfoFieldTags;

    static TProtoRunInfo() {
      defaultInstance = new TProtoRunInfo().MakeReadOnly();
      _tProtoRunInfoFieldNames = new string[] { "AllRunTime", "CycleNo", "RealTime", "RunStepCnt", "StepNo", "StepRunTime", "StepSwitchNum", "StepType",  };
      _tProtoRunInfoFieldTags = new uint[] { 16, 32, 24, 40, 48, 64, 8, 56,  };
      // The comparison result is discarded. Reading PlusCmd.Descriptor makes PlusCmd's static
      // initialization run before this type's Descriptor or accessor table is used.
      object.ReferenceEquals(global::BTSPLUS.PlusCmd.Descriptor, null);
    }

    /// <summary>
    /// Instances come only from the static constructor and from Builder.PrepareBuilder, so outside
    /// code cannot make a mutable message.
    /// </summary>
    private TProtoRunInfo() { }

    public static TProtoRunInfo DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoRunInfo DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoRunInfo ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.PlusCmd.internal__static_BTSPLUS_TProtoRunInfo__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoRunInfo, TProtoRunInfo.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.PlusCmd.internal__static_BTSPLUS_TProtoRunInfo__FieldAccessorTable; }
    }

    public const int StepSwitchNumFieldNumber = 1;

    /// <summary>
    /// Presence is tracked apart from the value, so an explicit zero is still written.
    /// SetStepSwitchNum(0) makes WriteTo emit tag 8 with value 0, while a cleared field emits
    /// nothing.
    /// </summary>
    private bool hasStepSwitchNum;

    private uint stepSwitchNum_ = 0;

    public bool HasStepSwitchNum {
      get { return hasStepSwitchNum; }
    }

    [global::System.CLSCompliant(false)]
    public uint StepSwitchNum {
      get { return stepSwitchNum_; }
    }

    public const int AllRunTimeFieldNumber = 2;

    private bool hasAllRunTime;

    private ulong allRunTime_ = 0UL;

    public bool HasAllRunTime {
      get { return hasAllRunTime; }
    }

    [global::System.CLSCompliant(false)]
    public ulong AllRunTime {
      get { return allRunTime_; }
    }

    public const int RealTimeFieldNumber = 3;

    private bool hasRealTime;

    private uint realTime_ = 0;

    public bool HasRealTime {
      get { return hasRealTime; }
    }

    [global::System.CLSCompliant(false)]
    public uint RealTime {
      get { return realTime_; }
    }

    public const int CycleNoFieldNumber = 4;

    private bool hasCycleNo;

    private uint cycleNo_ = 0;

    public bool HasCycleNo {
      get { return hasCycleNo; }
    }

    [global::System.CLSCompliant(false)]
    public uint CycleNo {
      get { return cycleNo_; }
    }

    public const int RunStepCntFieldNumber = 5;

    private bool hasRunStepCnt;

    private uint runStepCnt_ = 0;

    public bool HasRunStepCnt {
      get { return hasRunStepCnt; }
    }

    [global::System.CLSCompliant(false)]
    public uint RunStepCnt {
      get { return runStepCnt_; }
    }

    public const int StepNoFieldNumber = 6;

    /// <summary>
    /// This repeated field has no has-flag; it counts as present when Count &gt; 0. MakeReadOnly
    /// freezes the list once the message is built.
    /// </summary>
    private pbc::PopsicleList<uint> stepNo_ = new pbc::PopsicleList<uint>();

    [global::System.CLSCompliant(false)]
    public scg::IList<uint> StepNoList {
      // Callers get a read-only view, so they cannot change a built message through this list.
      get { return pbc::Lists.AsReadOnly(stepNo_); }
    }

    public int StepNoCount {
      get { return stepNo_.Count; }
    }

    [global::System.CLSCompliant(false)]
    public uint GetStepNo(int index) {
      // The index must lie in 0..StepNoCount-1.
      return stepNo_[index];
    }

    public const int StepTypeFieldNumber = 7;

    private bool hasStepType;

    /// <summary>
    /// Unset or cleared, the field reads as stNoneStep, and HasStepType tells that apart from an
    /// explicit stNoneStep.
    /// </summary>
    private global::BTSPLUS.TStepType stepType_ = global::BTSPLUS.TStepType.stNoneStep;

    public bool HasStepType {
      get { return hasStepType; }
    }

    public global::BTSPLUS.TStepType StepType {
      get { return stepType_; }
    }

    public const int StepRunTimeFieldNumber = 8;

    private bool hasStepRunTime;

    private ulong stepRunTime_ = 0UL;

    public bool HasStepRunTime {
      get { return hasStepRunTime; }
    }

    [global::System.CLSCompliant(false)]
    public ulong StepRunTime {
      get { return stepRunTime_; }
    }

    /// <summary>
    /// No field is required, so any combination of set and unset fields is a complete message.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Fills the memoized size before writing. field_names is indexed by sorted position, not by
    /// field number, which is why StepSwitchNum (field 1) uses index 6.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _tProtoRunInfoFieldNames;
      if (hasStepSwitchNum) {
        output.WriteUInt32(1, field_names[6], StepSwitchNum);
      }
      if (hasAllRunTime) {
        output.WriteUInt64(2, field_names[0], AllRunTime);
      }
      if (hasRealTime) {
        output.WriteUInt32(3, field_names[2], RealTime);
      }
      if (hasCycleNo) {
        output.WriteUInt32(4, field_names[1], CycleNo);
      }
      if (hasRunStepCnt) {
        output.WriteUInt32(5, field_names[3], RunStepCnt);
      }
      if (stepNo_.Count > 0) {
        // Each element is written with its own tag 48. CalcSerializedSize counts one tag byte per
        // element to match this.
        output.WriteUInt32Array(6, field_names[4], stepNo_);
      }
      if (hasStepType) {
        output.WriteEnum(7, field_names[7], (int) StepType, StepType);
      }
      if (hasStepRunTime) {
        output.WriteUInt64(8, field_names[5], StepRunTime);
      }
      // Unknown fields kept from parsing are written back, so unrecognized data round-trips.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// A value of -1 means the size has not been computed yet. Any other value is returned without
    /// recomputing.
    /// </summary>
    private int memoizedSerializedSize = -1;

    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        return CalcSerializedSize();
      }
    }

    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasStepSwitchNum) {
        // The computed size includes both the tag byte and the varint value.
        size += pb::CodedOutputStream.ComputeUInt32Size(1, StepSwitchNum);
      }
      if (hasAllRunTime) {
        size += pb::CodedOutputStream.ComputeUInt64Size(2, AllRunTime);
      }
      if (hasRealTime) {
        size += pb::CodedOutputStream.ComputeUInt32Size(3, RealTime);
      }
      if (hasCycleNo) {
        size += pb::CodedOutputStream.ComputeUInt32Size(4, CycleNo);
      }
      if (hasRunStepCnt) {
        size += pb::CodedOutputStream.ComputeUInt32Size(5, RunStepCnt);
      }
      {
        int dataSize = 0;
        foreach (uint element in StepNoList) {
          dataSize += pb::CodedOutputStream.ComputeUInt32SizeNoTag(element);
        }
        size += dataSize;
        // Tag 48 is below 128, so it takes one byte per element. For example, StepNo [3, 200]
        // gives 1 + 2 data bytes plus 2 tag bytes, for 5 bytes in total.
        size += 1 * stepNo_.Count;
      }
      if (hasStepType) {
        size += pb::CodedOutputStream.ComputeEnumSize(7, (int) StepType);
      }
      if (hasStepRunTime) {
        size += pb::CodedOutputStream.ComputeUInt64Size(8, StepRunTime);
      }
      size += UnknownFields.SerializedSize;
      // The cache stays valid because a message reached through the public API has no setters.
      // Only the Builder changes the instance, and it works on its private result.
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// Every ParseFrom overload takes the same path: a fresh Builder, MergeFrom on the input, then
    /// BuildParsed.
    /// </summary>
    public static TProtoRunInfo ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoRunInfo ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoRunInfo ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoRunInfo ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoRunInfo ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoRunInfo ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TProtoRunInfo ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoRunInfo ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Reads a length prefix first and decodes only that many bytes, so several messages can follow
    /// one another in one stream.
    /// </summary>
    public static TProtoRunInfo ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static TProtoRunInfo ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Only the list needs freezing, because scalar fields can be changed only through the
    /// Builder's direct access to the private fields.
    /// </summary>
    private TProtoRunInfo MakeReadOnly() {
      stepNo_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    /// <summary>
    /// The new Builder shares this instance rather than copying it. Its first setter call copies
    /// the instance, so this message is never changed.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(TProtoRunInfo prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoRunInfo, TProtoRunInfo.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      /// <summary>
      /// Starts by sharing DefaultInstance as read-only, so a Builder that is built without any
      /// sets allocates nothing.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// Wraps cloneFrom without copying it. The read-only flag makes the first write copy it.
      /// </summary>
      internal Builder(TProtoRunInfo cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result is DefaultInstance, a prototype passed in, or a message already returned
      /// by BuildPartial. In each of these cases result must not be written to.
      /// </summary>
      private bool resultIsReadOnly;

      private TProtoRunInfo result;

      /// <summary>
      /// Copy-on-write: swaps in a new instance and copies the old values into it with MergeFrom.
      /// That inner MergeFrom calls PrepareBuilder again, but the flag is already false, so it does
      /// not recurse. If the original is DefaultInstance, MergeFrom returns at once.
      /// </summary>
      private TProtoRunInfo PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoRunInfo original = result;
          result = new TProtoRunInfo();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TProtoRunInfo MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Resets by pointing back at the shared default rather than clearing fields one by one.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared between both builders. A mutable one must be copied, or
      /// both builders would edit the same instance.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.TProtoRunInfo.Descriptor; }
      }

      public override TProtoRunInfo DefaultInstanceForType {
        get { return TProtoRunInfo.DefaultInstance; }
      }

      /// <summary>
      /// Repeated calls with no writes in between return the same instance. After the first call,
      /// any setter copies the instance first, so the returned message stays unchanged.
      /// </summary>
      public override TProtoRunInfo BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoRunInfo) {
          return MergeFrom((TProtoRunInfo) other);
        } else {
          // Messages of other types are merged by the base class.
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(TProtoRunInfo other) {
        // Compares by reference, so only the shared empty instance is skipped. An equal but
        // different instance is merged normally.
        if (other == TProtoRunInfo.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasStepSwitchNum) {
          StepSwitchNum = other.StepSwitchNum;
        }
        if (other.HasAllRunTime) {
          AllRunTime = other.AllRunTime;
        }
        if (other.HasRealTime) {
          RealTime = other.RealTime;
        }
        if (other.HasCycleNo) {
          CycleNo = other.CycleNo;
        }
        if (other.HasRunStepCnt) {
          RunStepCnt = other.RunStepCnt;
        }
        // Step numbers are appended, not replaced: [1, 2] merged with [3] gives [1, 2, 3]. Scalars
        // overwrite only when set in other.
        if (other.stepNo_.Count != 0) {
          result.stepNo_.Add(other.stepNo_);
        }
        if (other.HasStepType) {
          StepType = other.StepType;
        }
        if (other.HasStepRunTime) {
          StepRunTime = other.StepRunTime;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until end of input or an end-group tag. Each known tag writes straight into
      /// result's private fields.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        // Created only when the first unknown field appears. It starts from the fields already
        // present so earlier unknown data is kept.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A reader that reports a field name with tag 0 has its name turned into the matching
          // tag by binary search. Names not in the table go to unknown fields.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoRunInfoFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoRunInfoFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            case 0: {
              // Tag 0 with no field name is not a valid field.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is read as a group inside an enclosing
              // message. Unknown fields collected so far are attached before returning.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              // Unrecognized tags are kept as unknown fields rather than dropped.
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              result.hasStepSwitchNum = input.ReadUInt32(ref result.stepSwitchNum_);
              break;
            }
            case 16: {
              result.hasAllRunTime = input.ReadUInt64(ref result.allRunTime_);
              break;
            }
            case 24: {
              result.hasRealTime = input.ReadUInt32(ref result.realTime_);
              break;
            }
            case 32: {
              result.hasCycleNo = input.ReadUInt32(ref result.cycleNo_);
              break;
            }
            case 40: {
              result.hasRunStepCnt = input.ReadUInt32(ref result.runStepCnt_);
              break;
            }
            // Both encodings of field 6 fill the same list: 48 is one element per tag, and 50 = 6
            // << 3 | 2 is the length-delimited packed form.
            case 50:
            case 48: {
              input.ReadUInt32Array(tag, field_name, result.stepNo_);
              break;
            }
            case 56: {
              object unknown;
              // ReadEnum returns false for a value that TStepType does not define. An int value
              // like that is stored as unknown varint field 7, so it survives re-serialization,
              // and HasStepType stays false.
              if(input.ReadEnum(ref result.stepType_, out unknown)) {
                result.hasStepType = true;
              } else if(unknown is int) {
                if (unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                unknownFields.MergeVarintField(7, (ulong)(int)unknown);
              }
              break;
            }
            case 64: {
              result.hasStepRunTime = input.ReadUInt64(ref result.stepRunTime_);
              break;
            }
          }
        }

        // Attaches the collected unknown fields once the input ends normally.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasStepSwitchNum {
        get { return result.hasStepSwitchNum; }
      }

      [global::System.CLSCompliant(false)]
      public uint StepSwitchNum {
        get { return result.StepSwitchNum; }
        set { SetStepSwitchNum(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetStepSwitchNum(uint value) {
        // Every setter calls PrepareBuilder first, so a message already handed out by BuildPartial
        // is never changed.
        PrepareBuilder();
        result.hasStepSwitchNum = true;
        result.stepSwitchNum_ = value;
        return this;
      }

      /// <summary>
      /// Clearing restores the default and drops presence, so WriteTo skips the field.
      /// </summary>
      public Builder ClearStepSwitchNum() {
        PrepareBuilder();
        result.hasStepSwitchNum = false;
        result.stepSwitchNum_ = 0;
        return this;
      }

      public bool HasAllRunTime {
        get { return result.hasAllRunTime; }
      }

      [global::System.CLSCompliant(false)]
      public ulong AllRunTime {
        get { return result.AllRunTime; }
        set { SetAllRunTime(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetAllRunTime(ulong value) {
        PrepareBuilder();
        result.hasAllRunTime = true;
        result.allRunTime_ = value;
        return this;
      }

      public Builder ClearAllRunTime() {
        PrepareBuilder();
        result.hasAllRunTime = false;
        result.allRunTime_ = 0UL;
        return this;
      }

      public bool HasRealTime {
        get { return result.hasRealTime; }
      }

      [global::System.CLSCompliant(false)]
      public uint RealTime {
        get { return result.RealTime; }
        set { SetRealTime(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetRealTime(uint value) {
        PrepareBuilder();
        result.hasRealTime = true;
        result.realTime_ = value;
        return this;
      }

      public Builder ClearRealTime() {
        PrepareBuilder();
        result.hasRealTime = false;
        result.realTime_ = 0;
        return this;
      }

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

      public Builder ClearCycleNo() {
        PrepareBuilder();
        result.hasCycleNo = false;
        result.cycleNo_ = 0;
        return this;
      }

      public bool HasRunStepCnt {
        get { return result.hasRunStepCnt; }
      }

      [global::System.CLSCompliant(false)]
      public uint RunStepCnt {
        get { return result.RunStepCnt; }
        set { SetRunStepCnt(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetRunStepCnt(uint value) {
        PrepareBuilder();
        result.hasRunStepCnt = true;
        result.runStepCnt_ = value;
        return this;
      }

      public Builder ClearRunStepCnt() {
        PrepareBuilder();
        result.hasRunStepCnt = false;
        result.runStepCnt_ = 0;
        return this;
      }

      [global::System.CLSCompliant(false)]
      public pbc::IPopsicleList<uint> StepNoList {
        // Returns the live list of the Builder's own copy, so editing it changes the message being
        // built directly.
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
        // The index must already exist in the list. This replaces an element; it does not grow the
        // list.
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
        // Appends all values in order after any existing elements.
        result.stepNo_.Add(values);
        return this;
      }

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

      public Builder SetStepType(global::BTSPLUS.TStepType value) {
        PrepareBuilder();
        result.hasStepType = true;
        result.stepType_ = value;
        return this;
      }

      /// <summary>
      /// Restores stNoneStep and clears presence, matching a field that was never set.
      /// </summary>
      public Builder ClearStepType() {
        PrepareBuilder();
        result.hasStepType = false;
        result.stepType_ = global::BTSPLUS.TStepType.stNoneStep;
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

      /// <summary>
      /// Resets to 0UL and clears presence, so the field is left out of serialization.
      /// </summary>
      public Builder ClearStepRunTime() {
        PrepareBuilder();
        result.hasStepRunTime = false;
        result.stepRunTime_ = 0UL;
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
