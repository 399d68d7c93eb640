/*
 * Defines the Step protocol buffer message. It has three required int32 values (StepID, StepType,
 * StepIndex), a required byte blob StepData and a repeated int32 list BitMap. Every field except
 * the list has a has-flag. Instances stay unchanged once built: the nested Builder edits a private
 * copy made on its first change and hands it back frozen from BuildPartial. Parsing runs
 * CreateBuilder, then MergeFrom on a stream, which dispatches on wire tags into the result's
 * fields, then BuildParsed. WriteTo runs after CalcSerializedSize has cached the size.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
  #region Messages
  /// <summary>
  /// Message Step of Step.proto (Proto.Step), fields and numbers as its embedded descriptor gives them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  internal sealed partial class Step : pb::GeneratedMessage<Step, Step.Builder> {
    /// <summary>
    /// Shared empty, frozen instance that builders start from and that MergeFrom skips by
    /// reference.
    /// </summary>
    private static readonly Step defaultInstance;

    /// <summary>
    /// Names are sorted in ordinal order so Array.BinarySearch works ("StepID" precedes "StepIndex"
    /// because 'D' sorts before 'n'); WriteTo indexes this array by that sorted position.
    /// </summary>
    private static readonly string[] _stepFieldNames;

    /// <summary>
    /// Parallel to the names; each tag is field number times 8 plus wire type, e.g. StepID 1×8+0 =
    /// 8, StepData 5×8+2 = 42, BitMap 4×8+0 = 32.
    /// </summary>
    private static readonly uint[] _stepFieldTags;

    static Step() {
      defaultInstance = new Step().MakeReadOnly();
      _stepFieldNames = new string[] { "BitMap", "StepData", "StepID", "StepIndex", "StepType",  };
      _stepFieldTags = new uint[] { 32, 42, 8, 24, 16,  };
      // Reading the descriptor forces the Proto.Step holder's static initialization; the result is
      // discarded.
      object.ReferenceEquals(global::Proto.Step.Descriptor, null);
    }

    private Step() { }

    public static Step DefaultInstance {
      get { return defaultInstance; }
    }

    public override Step DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override Step ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::Proto.Step.internal__static_Step__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<Step, Step.Builder> InternalFieldAccessors {
      get { return global::Proto.Step.internal__static_Step__FieldAccessorTable; }
    }

    public const int StepIDFieldNumber = 1;

    /// <summary>
    /// Set only by SetStepID or a successful read, which lets an explicit 0 be told apart from an
    /// absent field.
    /// </summary>
    private bool hasStepID;

    private int stepID_ = 0;

    public bool HasStepID {
      get { return hasStepID; }
    }

    public int StepID {
      get { return stepID_; }
    }

    public const int StepTypeFieldNumber = 2;

    private bool hasStepType;

    private int stepType_ = 0;

    public bool HasStepType {
      get { return hasStepType; }
    }

    public int StepType {
      get { return stepType_; }
    }

    public const int StepIndexFieldNumber = 3;

    private bool hasStepIndex;

    private int stepIndex_ = 0;

    public bool HasStepIndex {
      get { return hasStepIndex; }
    }

    public int StepIndex {
      get { return stepIndex_; }
    }

    public const int BitMapFieldNumber = 4;

    /// <summary>
    /// A repeated field has no has-flag, so an empty list means absent; MakeReadOnly freezes this
    /// list, after which only a builder's fresh copy is changed.
    /// </summary>
    private pbc::PopsicleList<int> bitMap_ = new pbc::PopsicleList<int>();

    /// <summary>
    /// Read-only view, so holders of a built message cannot alter the list.
    /// </summary>
    public scg::IList<int> BitMapList {
      get { return pbc::Lists.AsReadOnly(bitMap_); }
    }

    public int BitMapCount {
      get { return bitMap_.Count; }
    }

    public int GetBitMap(int index) {
      return bitMap_[index];
    }

    public const int StepDataFieldNumber = 5;

    private bool hasStepData;

    private pb::ByteString stepData_ = pb::ByteString.Empty;

    public bool HasStepData {
      get { return hasStepData; }
    }

    public pb::ByteString StepData {
      get { return stepData_; }
    }

    /// <summary>
    /// StepID, StepType, StepIndex and StepData must all be set, while BitMap may be empty.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasStepID) return false;
        if (!hasStepType) return false;
        if (!hasStepIndex) return false;
        if (!hasStepData) return false;
        return true;
      }
    }

    /// <summary>
    /// Writes fields in number order 1 to 5, looking up each name by its sorted position (2
    /// "StepID", 4 "StepType", 3 "StepIndex", 0 "BitMap", 1 "StepData"); unset fields and an empty
    /// BitMap write nothing.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _stepFieldNames;
      if (hasStepID) {
        output.WriteInt32(1, field_names[2], StepID);
      }
      if (hasStepType) {
        output.WriteInt32(2, field_names[4], StepType);
      }
      if (hasStepIndex) {
        output.WriteInt32(3, field_names[3], StepIndex);
      }
      if (bitMap_.Count > 0) {
        // Elements go out one by one, each with its own tag rather than packed, which is what
        // CalcSerializedSize counts.
        output.WriteInt32Array(4, field_names[0], bitMap_);
      }
      if (hasStepData) {
        output.WriteBytes(5, field_names[1], StepData);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means not yet computed; this stays valid because a built instance is never mutated.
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
      // Each set scalar costs one tag byte plus its varint, e.g. StepID = 150 takes 1 + 2 = 3
      // bytes.
      if (hasStepID) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, StepID);
      }
      if (hasStepType) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, StepType);
      }
      if (hasStepIndex) {
        size += pb::CodedOutputStream.ComputeInt32Size(3, StepIndex);
      }
      {
        // BitMap costs each element's varint plus one tag byte per element, since tag 32 fits in
        // one byte; [1, 300] gives 1 + 2 payload bytes + 2 tag bytes = 5, and a negative element
        // takes 10 payload bytes as a sign-extended varint.
        int dataSize = 0;
        foreach (int element in BitMapList) {
          dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
        }
        size += dataSize;
        size += 1 * bitMap_.Count;
      }
      if (hasStepData) {
        // Tag, length prefix and the bytes themselves: 10 bytes of data give 1 + 1 + 10 = 12.
        size += pb::CodedOutputStream.ComputeBytesSize(5, StepData);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// Each overload fills a fresh builder and finishes with BuildParsed; only the input type and
    /// optional extension registry differ.
    /// </summary>
    public static Step ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static Step ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static Step ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static Step ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static Step ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static Step ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static Step ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static Step ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Reads a length prefix and then exactly that many bytes, so messages can be stacked in one
    /// stream.
    /// </summary>
    public static Step ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static Step ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Freezing BitMap keeps the built message unchanged; the static constructor and BuildPartial
    /// both call this.
    /// </summary>
    private Step MakeReadOnly() {
      bitMap_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(Step prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<Step, Step.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      /// <summary>
      /// Starts by sharing DefaultInstance; the read-only flag forces a copy before the first
      /// change.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      internal Builder(Step cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;

      private Step result;

      /// <summary>
      /// new Step() brings its own empty, writable list, and merging the original copies set
      /// scalars and appends its BitMap items, so the frozen original is never touched.
      /// </summary>
      private Step PrepareBuilder() {
        if (resultIsReadOnly) {
          Step original = result;
          result = new Step();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override Step MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A shared result is shared again; a private one is copied by merging, so two builders never
      /// edit the same instance.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::Step.Descriptor; }
      }

      public override Step DefaultInstanceForType {
        get { return Step.DefaultInstance; }
      }

      /// <summary>
      /// Marks result as shared again, so further edits on this builder copy it rather than change
      /// the message just returned.
      /// </summary>
      public override Step BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is Step) {
          return MergeFrom((Step) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Scalars and StepData that are set in other overwrite this builder's values, and unset ones
      /// leave them. BitMap items are appended, so merging [1, 2] into [3] gives [3, 1, 2]. Unknown
      /// fields are merged last.
      /// </summary>
      public override Builder MergeFrom(Step other) {
        if (other == Step.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasStepID) {
          StepID = other.StepID;
        }
        if (other.HasStepType) {
          StepType = other.StepType;
        }
        if (other.HasStepIndex) {
          StepIndex = other.StepIndex;
        }
        if (other.bitMap_.Count != 0) {
          result.bitMap_.Add(other.bitMap_);
        }
        if (other.HasStepData) {
          StepData = other.StepData;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Loops over tags until input ends or an end-group tag closes an enclosing group. A
      /// name-only tag 0 is mapped to its wire tag through the sorted name table. Unmatched names
      /// and unlisted tags are kept in a lazily created unknown-field set, stored back on exit.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_stepFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _stepFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          // Case order does not matter in a C# switch; default takes every unlisted tag, including
          // a known field sent with another wire type, and keeps it as unknown.
          switch (tag) {
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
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
              // ReadInt32 reports whether a value was read, and that result becomes the has-flag.
              result.hasStepID = input.ReadInt32(ref result.stepID_);
              break;
            }
            case 16: {
              result.hasStepType = input.ReadInt32(ref result.stepType_);
              break;
            }
            case 24: {
              result.hasStepIndex = input.ReadInt32(ref result.stepIndex_);
              break;
            }
            // 34 is BitMap in packed, length-delimited form and 32 the one-value-per-tag form;
            // both append, so repeated occurrences in the input add up.
            case 34:
            case 32: {
              input.ReadInt32Array(tag, field_name, result.bitMap_);
              break;
            }
            case 42: {
              // The has-flag again comes from whether the read succeeded.
              result.hasStepData = input.ReadBytes(ref result.stepData_);
              break;
            }
          }
        }

        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      /// <summary>
      /// Getters read result directly without copying; only the mutators call PrepareBuilder.
      /// </summary>
      public bool HasStepID {
        get { return result.hasStepID; }
      }

      public int StepID {
        get { return result.StepID; }
        set { SetStepID(value); }
      }

      /// <summary>
      /// Setting marks the field present even for 0, so it is written and counts toward
      /// IsInitialized.
      /// </summary>
      public Builder SetStepID(int value) {
        PrepareBuilder();
        result.hasStepID = true;
        result.stepID_ = value;
        return this;
      }

      /// <summary>
      /// Resets both value and flag, which makes the message incomplete again.
      /// </summary>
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

      public bool HasStepIndex {
        get { return result.hasStepIndex; }
      }

      public int StepIndex {
        get { return result.StepIndex; }
        set { SetStepIndex(value); }
      }

      public Builder SetStepIndex(int value) {
        PrepareBuilder();
        result.hasStepIndex = true;
        result.stepIndex_ = value;
        return this;
      }

      public Builder ClearStepIndex() {
        PrepareBuilder();
        result.hasStepIndex = false;
        result.stepIndex_ = 0;
        return this;
      }

      /// <summary>
      /// Returns the builder's live list after making it private, so edits through it go straight
      /// into the message being built.
      /// </summary>
      public pbc::IPopsicleList<int> BitMapList {
        get { return PrepareBuilder().bitMap_; }
      }

      public int BitMapCount {
        get { return result.BitMapCount; }
      }

      public int GetBitMap(int index) {
        return result.GetBitMap(index);
      }

      /// <summary>
      /// Replaces an existing item; the index must lie within 0 to BitMapCount - 1.
      /// </summary>
      public Builder SetBitMap(int index, int value) {
        PrepareBuilder();
        result.bitMap_[index] = value;
        return this;
      }

      public Builder AddBitMap(int value) {
        PrepareBuilder();
        result.bitMap_.Add(value);
        return this;
      }

      public Builder AddRangeBitMap(scg::IEnumerable<int> values) {
        PrepareBuilder();
        result.bitMap_.Add(values);
        return this;
      }

      public Builder ClearBitMap() {
        PrepareBuilder();
        result.bitMap_.Clear();
        return this;
      }

      public bool HasStepData {
        get { return result.hasStepData; }
      }

      public pb::ByteString StepData {
        get { return result.StepData; }
        set { SetStepData(value); }
      }

      /// <summary>
      /// null is rejected before any copy is made; ByteString.Empty is accepted and still sets the
      /// flag.
      /// </summary>
      public Builder SetStepData(pb::ByteString value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasStepData = true;
        result.stepData_ = value;
        return this;
      }

      /// <summary>
      /// Restores the empty default and clears the flag, so IsInitialized turns false.
      /// </summary>
      public Builder ClearStepData() {
        PrepareBuilder();
        result.hasStepData = false;
        result.stepData_ = pb::ByteString.Empty;
        return this;
      }
    }
    #endregion
  }

  #endregion

#endregion Designer generated code
