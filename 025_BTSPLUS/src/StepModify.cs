/*
 * Holds a message with seven required scalar fields (two int IDs, four byte strings, an int mass)
 * plus a repeated list of Step messages, and converts it to and from protocol buffer wire bytes.
 * Apart from the shared default, instances come only from the nested Builder, which edits a
 * private StepModify copy-on-write and hands it out frozen from BuildPartial. Parsing goes through
 * that same Builder: input is merged, then built. Serialization writes fields in number order 1 to
 * 8, each only when its has-flag is set, then appends any unknown fields kept from parsing. A
 * sorted field-name table and a parallel tag table let input keyed by name be mapped to the
 * numeric tags that binary input uses.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
  #region Messages
  /// <summary>
  /// Message StepModify of StepModify.proto (Proto.StepModify), fields and numbers as its embedded descriptor gives them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  internal sealed partial class StepModify : pb::GeneratedMessage<StepModify, StepModify.Builder> {
    /// <summary>
    /// Shared empty, read-only instance; Builders start from it and MergeFrom treats it as a no-op
    /// source, so it must never be mutated.
    /// </summary>
    private static readonly StepModify defaultInstance;

    /// <summary>
    /// Field names in ordinal sort order; MergeFrom finds them with Array.BinarySearch, so any
    /// reordering breaks lookup, and WriteTo indexes into it by position (ModifyStepID sits at
    /// index 4, not 0).
    /// </summary>
    private static readonly string[] _stepModifyFieldNames;

    /// <summary>
    /// Wire tags in the same order as the name table, each being field number times eight plus wire
    /// type: BatchNo is field 7, length-delimited type 2, so 7*8+2 = 58; BatteryMass is field 8,
    /// varint type 0, giving 64.
    /// </summary>
    private static readonly uint[] _stepModifyFieldTags;

    static StepModify() {
      // Freezes the default's Step list, so the shared empty instance cannot gain steps.
      defaultInstance = new StepModify().MakeReadOnly();
      _stepModifyFieldNames = new string[] { "BatchNo", "BatteryMass", "Creator", "ModifySeqID", "ModifyStepID", "Remark", "RemarkEx", "StepInfo",  };
      _stepModifyFieldTags = new uint[] { 58, 64, 34, 16, 8, 42, 50, 26,  };
      // Reads the Descriptor of Proto.StepModify only so that class's static initialization runs
      // now; the comparison result is discarded.
      object.ReferenceEquals(global::Proto.StepModify.Descriptor, null);
    }

    /// <summary>
    /// Private, so outside code obtains instances only via DefaultInstance, parsing or a Builder.
    /// </summary>
    private StepModify() { }

    public static StepModify DefaultInstance {
      get { return defaultInstance; }
    }

    public override StepModify DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override StepModify ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::Proto.StepModify.internal__static_StepModify__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<StepModify, StepModify.Builder> InternalFieldAccessors {
      get { return global::Proto.StepModify.internal__static_StepModify__FieldAccessorTable; }
    }

    public const int ModifyStepIDFieldNumber = 1;

    private bool hasModifyStepID;

    private int modifyStepID_ = 0;

    public bool HasModifyStepID {
      get { return hasModifyStepID; }
    }

    /// <summary>
    /// Returns 0 when unset; HasModifyStepID tells an unset field from an explicit zero.
    /// </summary>
    public int ModifyStepID {
      get { return modifyStepID_; }
    }

    public const int ModifySeqIDFieldNumber = 2;

    private bool hasModifySeqID;

    private int modifySeqID_ = 0;

    public bool HasModifySeqID {
      get { return hasModifySeqID; }
    }

    public int ModifySeqID {
      get { return modifySeqID_; }
    }

    public const int StepInfoFieldNumber = 3;

    /// <summary>
    /// Backing list for field 3; it stays appendable while a Builder owns this instance and is
    /// frozen by MakeReadOnly once built.
    /// </summary>
    private pbc::PopsicleList<global::Step> stepInfo_ = new pbc::PopsicleList<global::Step>();

    public scg::IList<global::Step> StepInfoList {
      // Wraps the list read-only, so callers of a built message cannot change the steps through
      // this view.
      get { return pbc::Lists.AsReadOnly(stepInfo_); }
    }

    public int StepInfoCount {
      get { return stepInfo_.Count; }
    }

    public global::Step GetStepInfo(int index) {
      return stepInfo_[index];
    }

    public const int CreatorFieldNumber = 4;

    private bool hasCreator;

    /// <summary>
    /// Starts as the empty byte string, so an unset field reads as zero length rather than null;
    /// HasCreator tells unset from explicitly empty.
    /// </summary>
    private pb::ByteString creator_ = pb::ByteString.Empty;

    public bool HasCreator {
      get { return hasCreator; }
    }

    public pb::ByteString Creator {
      get { return creator_; }
    }

    public const int RemarkFieldNumber = 5;

    private bool hasRemark;

    private pb::ByteString remark_ = pb::ByteString.Empty;

    public bool HasRemark {
      get { return hasRemark; }
    }

    public pb::ByteString Remark {
      get { return remark_; }
    }

    public const int RemarkExFieldNumber = 6;

    private bool hasRemarkEx;

    private pb::ByteString remarkEx_ = pb::ByteString.Empty;

    public bool HasRemarkEx {
      get { return hasRemarkEx; }
    }

    public pb::ByteString RemarkEx {
      get { return remarkEx_; }
    }

    public const int BatchNoFieldNumber = 7;

    private bool hasBatchNo;

    private pb::ByteString batchNo_ = pb::ByteString.Empty;

    public bool HasBatchNo {
      get { return hasBatchNo; }
    }

    public pb::ByteString BatchNo {
      get { return batchNo_; }
    }

    public const int BatteryMassFieldNumber = 8;

    private bool hasBatteryMass;

    private int batteryMass_ = 0;

    public bool HasBatteryMass {
      get { return hasBatteryMass; }
    }

    public int BatteryMass {
      get { return batteryMass_; }
    }

    /// <summary>
    /// Every scalar field is required: a message missing any one, or holding a Step that is itself
    /// incomplete, reports false, while an empty Step list is still acceptable.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasModifyStepID) return false;
        if (!hasModifySeqID) return false;
        if (!hasCreator) return false;
        if (!hasRemark) return false;
        if (!hasRemarkEx) return false;
        if (!hasBatchNo) return false;
        if (!hasBatteryMass) return false;
        foreach (global::Step element in StepInfoList) {
          if (!element.IsInitialized) return false;
        }
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills the size cache before any bytes go out, so later SerializedSize queries on this
      // instance return the stored value.
      CalcSerializedSize();
      string[] field_names = _stepModifyFieldNames;
      if (hasModifyStepID) {
        // Names come from the sorted table by position, so each index here must match that field's
        // slot there, e.g. 4 for ModifyStepID and 0 for BatchNo.
        output.WriteInt32(1, field_names[4], ModifyStepID);
      }
      if (hasModifySeqID) {
        output.WriteInt32(2, field_names[3], ModifySeqID);
      }
      // An empty repeated field writes nothing at all, unlike a set scalar, which is written even
      // when zero or empty.
      if (stepInfo_.Count > 0) {
        output.WriteMessageArray(3, field_names[7], stepInfo_);
      }
      if (hasCreator) {
        output.WriteBytes(4, field_names[2], Creator);
      }
      if (hasRemark) {
        output.WriteBytes(5, field_names[5], Remark);
      }
      if (hasRemarkEx) {
        output.WriteBytes(6, field_names[6], RemarkEx);
      }
      if (hasBatchNo) {
        output.WriteBytes(7, field_names[0], BatchNo);
      }
      if (hasBatteryMass) {
        output.WriteInt32(8, field_names[1], BatteryMass);
      }
      // Unknown fields kept from parsing go last, so a parsed and rewritten message keeps data
      // this type has no field for.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 marks the size as not yet computed; once a real size (zero or more) is stored, it is
    /// returned without looking at the fields again.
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
    /// Sums per-field sizes with the same has-flags WriteTo uses, so the two must change together.
    /// Example: ModifyStepID 5 costs one tag byte plus one varint byte, 2 in all; a negative int32
    /// is sign-extended to ten varint bytes, so -1 costs 11.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasModifyStepID) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, ModifyStepID);
      }
      if (hasModifySeqID) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, ModifySeqID);
      }
      foreach (global::Step element in StepInfoList) {
        // Each Step costs its tag byte, a varint length and the Step's own serialized size.
        size += pb::CodedOutputStream.ComputeMessageSize(3, element);
      }
      if (hasCreator) {
        // Bytes fields cost tag, length prefix and payload: a 3-byte Creator adds 1 + 1 + 3 = 5.
        size += pb::CodedOutputStream.ComputeBytesSize(4, Creator);
      }
      if (hasRemark) {
        size += pb::CodedOutputStream.ComputeBytesSize(5, Remark);
      }
      if (hasRemarkEx) {
        size += pb::CodedOutputStream.ComputeBytesSize(6, RemarkEx);
      }
      if (hasBatchNo) {
        size += pb::CodedOutputStream.ComputeBytesSize(7, BatchNo);
      }
      if (hasBatteryMass) {
        size += pb::CodedOutputStream.ComputeInt32Size(8, BatteryMass);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    public static StepModify ParseFrom(pb::ByteString data) {
      // Every parse overload takes the same path: a fresh Builder merges the input, and
      // BuildParsed produces the message from it.
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static StepModify ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static StepModify ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static StepModify ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static StepModify ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static StepModify ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static StepModify ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static StepModify ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static StepModify ParseDelimitedFrom(global::System.IO.Stream input) {
      // Reads a varint length prefix first and then only that many bytes, so several messages can
      // follow one another on one stream.
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static StepModify ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Freezes the only mutable part, the Step list; scalar fields need no freezing because the
    /// message exposes only getters.
    /// </summary>
    private StepModify MakeReadOnly() {
      stepInfo_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    /// <summary>
    /// The new Builder shares this instance until its first edit, which then copies it.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(StepModify prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<StepModify, StepModify.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      /// <summary>
      /// Points at the shared default and flags it read-only, so the first edit copies it rather
      /// than changing it.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      internal Builder(StepModify cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result is shared with a caller or is the default; every mutator checks it
      /// through PrepareBuilder before writing.
      /// </summary>
      private bool resultIsReadOnly;

      private StepModify result;

      /// <summary>
      /// Copy-on-write step: replaces a read-only result with a fresh instance and merges the old
      /// values into it. The flag is cleared before MergeFrom because MergeFrom itself calls
      /// PrepareBuilder; in the other order it would recurse without end.
      /// </summary>
      private StepModify PrepareBuilder() {
        if (resultIsReadOnly) {
          StepModify original = result;
          result = new StepModify();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override StepModify MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Drops all edits by pointing back at the shared default instead of clearing fields one by
      /// one.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared by both builders, since either copies before writing; a
      /// mutable one must be copied so the two builders do not edit the same instance.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::StepModify.Descriptor; }
      }

      public override StepModify DefaultInstanceForType {
        get { return StepModify.DefaultInstance; }
      }

      /// <summary>
      /// Hands out result and marks it read-only, so a later edit on this Builder copies first and
      /// the returned message never changes; calling it twice without edits returns the same
      /// instance. No IsInitialized check is made here.
      /// </summary>
      public override StepModify BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is StepModify) {
          return MergeFrom((StepModify) other);
        } else {
          // Messages of any other type are handed to the base class merge.
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(StepModify other) {
        // Reference check: merging the shared default would change nothing, so it returns before
        // PrepareBuilder makes a needless copy.
        if (other == StepModify.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasModifyStepID) {
          ModifyStepID = other.ModifyStepID;
        }
        if (other.HasModifySeqID) {
          ModifySeqID = other.ModifySeqID;
        }
        // Repeated steps are appended, not replaced: a builder holding 1 step merged with a
        // message holding 2 ends with 3, whereas each set scalar from other overwrites this
        // builder's value.
        if (other.stepInfo_.Count != 0) {
          result.stepInfo_.Add(other.stepInfo_);
        }
        if (other.HasCreator) {
          Creator = other.Creator;
        }
        if (other.HasRemark) {
          Remark = other.Remark;
        }
        if (other.HasRemarkEx) {
          RemarkEx = other.RemarkEx;
        }
        if (other.HasBatchNo) {
          BatchNo = other.BatchNo;
        }
        if (other.HasBatteryMass) {
          BatteryMass = other.BatteryMass;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        // Built lazily, starting from the unknown fields already held, so a parse that meets no
        // unknown tags leaves them untouched.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // Tag 0 with a name means the input keys fields by name; the name is looked up in the
          // sorted table and, if found, swapped for its numeric tag, so the switch below handles
          // both kinds of input.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_stepModifyFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _stepModifyFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              // Unknown names are kept as unknown fields and skip the switch, which would
              // otherwise reject tag 0.
              continue;
            }
          }
          switch (tag) {
            case 0: {
              // A zero tag with no name is not a valid field and aborts the parse.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag closes this message's fields; the unknown fields gathered so far
              // are stored before returning.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              // Tags for field numbers this message lacks, or with an unexpected wire type, are
              // preserved rather than dropped.
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              // Each scalar read writes straight into the result's field and sets its has-flag
              // from the read's success; a repeated tag simply overwrites, so the last occurrence
              // wins.
              result.hasModifyStepID = input.ReadInt32(ref result.modifyStepID_);
              break;
            }
            case 16: {
              result.hasModifySeqID = input.ReadInt32(ref result.modifySeqID_);
              break;
            }
            case 26: {
              // Appends to the existing list rather than replacing it, so steps from several
              // occurrences of field 3 accumulate.
              input.ReadMessageArray(tag, field_name, result.stepInfo_, global::Step.DefaultInstance, extensionRegistry);
              break;
            }
            case 34: {
              result.hasCreator = input.ReadBytes(ref result.creator_);
              break;
            }
            case 42: {
              result.hasRemark = input.ReadBytes(ref result.remark_);
              break;
            }
            case 50: {
              result.hasRemarkEx = input.ReadBytes(ref result.remarkEx_);
              break;
            }
            case 58: {
              result.hasBatchNo = input.ReadBytes(ref result.batchNo_);
              break;
            }
            case 64: {
              result.hasBatteryMass = input.ReadInt32(ref result.batteryMass_);
              break;
            }
          }
        }

        // Stores unknown fields only if any were met; running out of tags is the normal exit.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasModifyStepID {
        get { return result.hasModifyStepID; }
      }

      public int ModifyStepID {
        get { return result.ModifyStepID; }
        set { SetModifyStepID(value); }
      }

      public Builder SetModifyStepID(int value) {
        PrepareBuilder();
        // The has-flag is set even for 0, so an explicit zero is written out and satisfies
        // IsInitialized.
        result.hasModifyStepID = true;
        result.modifyStepID_ = value;
        return this;
      }

      public Builder ClearModifyStepID() {
        PrepareBuilder();
        result.hasModifyStepID = false;
        result.modifyStepID_ = 0;
        return this;
      }

      public bool HasModifySeqID {
        get { return result.hasModifySeqID; }
      }

      public int ModifySeqID {
        get { return result.ModifySeqID; }
        set { SetModifySeqID(value); }
      }

      public Builder SetModifySeqID(int value) {
        PrepareBuilder();
        result.hasModifySeqID = true;
        result.modifySeqID_ = value;
        return this;
      }

      public Builder ClearModifySeqID() {
        PrepareBuilder();
        result.hasModifySeqID = false;
        result.modifySeqID_ = 0;
        return this;
      }

      public pbc::IPopsicleList<global::Step> StepInfoList {
        // Calls PrepareBuilder even for a read, because it returns the live mutable list that the
        // caller may change directly.
        get { return PrepareBuilder().stepInfo_; }
      }

      public int StepInfoCount {
        // Reads without copying, so asking for the count on an untouched builder does not trigger
        // a copy.
        get { return result.StepInfoCount; }
      }

      public global::Step GetStepInfo(int index) {
        return result.GetStepInfo(index);
      }

      public Builder SetStepInfo(int index, global::Step value) {
        // Null is rejected before PrepareBuilder, so a failed call leaves a shared result
        // uncopied.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.stepInfo_[index] = value;
        return this;
      }

      public Builder SetStepInfo(int index, global::Step.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        // The nested builder is built at once, so later edits to builderForValue do not reach the
        // stored Step.
        result.stepInfo_[index] = builderForValue.Build();
        return this;
      }

      public Builder AddStepInfo(global::Step value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.stepInfo_.Add(value);
        return this;
      }

      public Builder AddStepInfo(global::Step.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.stepInfo_.Add(builderForValue.Build());
        return this;
      }

      public Builder AddRangeStepInfo(scg::IEnumerable<global::Step> values) {
        PrepareBuilder();
        // Appends all values at the end in order; existing steps stay.
        result.stepInfo_.Add(values);
        return this;
      }

      public Builder ClearStepInfo() {
        PrepareBuilder();
        result.stepInfo_.Clear();
        return this;
      }

      public bool HasCreator {
        get { return result.hasCreator; }
      }

      public pb::ByteString Creator {
        get { return result.Creator; }
        set { SetCreator(value); }
      }

      public Builder SetCreator(pb::ByteString value) {
        // Null is rejected; to unset the field use ClearCreator, which also restores the empty
        // byte string.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasCreator = true;
        result.creator_ = value;
        return this;
      }

      public Builder ClearCreator() {
        // Clearing any required field makes IsInitialized false until that field is set again.
        PrepareBuilder();
        result.hasCreator = false;
        result.creator_ = pb::ByteString.Empty;
        return this;
      }

      public bool HasRemark {
        get { return result.hasRemark; }
      }

      public pb::ByteString Remark {
        get { return result.Remark; }
        set { SetRemark(value); }
      }

      public Builder SetRemark(pb::ByteString value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasRemark = true;
        result.remark_ = value;
        return this;
      }

      public Builder ClearRemark() {
        PrepareBuilder();
        result.hasRemark = false;
        result.remark_ = pb::ByteString.Empty;
        return this;
      }

      public bool HasRemarkEx {
        get { return result.hasRemarkEx; }
      }

      public pb::ByteString RemarkEx {
        get { return result.RemarkEx; }
        set { SetRemarkEx(value); }
      }

      public Builder SetRemarkEx(pb::ByteString value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasRemarkEx = true;
        result.remarkEx_ = value;
        return this;
      }

      public Builder ClearRemarkEx() {
        PrepareBuilder();
        result.hasRemarkEx = false;
        result.remarkEx_ = pb::ByteString.Empty;
        return this;
      }

      public bool HasBatchNo {
        get { return result.hasBatchNo; }
      }

      public pb::ByteString BatchNo {
        get { return result.BatchNo; }
        set { SetBatchNo(value); }
      }

      public Builder SetBatchNo(pb::ByteString value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasBatchNo = true;
        result.batchNo_ = value;
        return this;
      }

      public Builder ClearBatchNo() {
        PrepareBuilder();
        result.hasBatchNo = false;
        result.batchNo_ = pb::ByteString.Empty;
        return this;
      }

      public bool HasBatteryMass {
        get { return result.hasBatteryMass; }
      }

      public int BatteryMass {
        get { return result.BatteryMass; }
        set { SetBatteryMass(value); }
      }

      public Builder SetBatteryMass(int value) {
        // Any int is accepted, including negatives, which cost eleven bytes on the wire as
        // computed in CalcSerializedSize.
        PrepareBuilder();
        result.hasBatteryMass = true;
        result.batteryMass_ = value;
        return this;
      }

      public Builder ClearBatteryMass() {
        PrepareBuilder();
        result.hasBatteryMass = false;
        result.batteryMass_ = 0;
        return this;
      }
    }
    #endregion
  }

  #endregion

#endregion Designer generated code
