/*
 * Holds a protobuf message with three optional unsigned 32-bit fields: ParamType, ParamNumber and
 * GlobalValueNum, each with its own has-flag. Messages are immutable once built, and values are
 * set through the nested Builder. The Builder shares a read-only instance until the first change,
 * then copies it into a private one. Parsing always goes through a fresh Builder: MergeFrom reads
 * tags from the input and fills the builder's instance directly, and BuildParsed returns it.
 * Writing and size calculation emit only fields whose has-flag is set, followed by any unknown
 * fields kept from parsing.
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
  /// Message TStepThrowParam of StepInfo.proto (BTSPLUS.StepInfo), fields and numbers as its embedded descriptor gives them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TStepThrowParam : pb::GeneratedMessage<TStepThrowParam, TStepThrowParam.Builder>, ProtoInterface {
    /// <summary>
    /// Shared empty instance with every has-flag false; builders start from it, and MergeFrom
    /// treats it as a no-op source by reference.
    /// </summary>
    private static readonly TStepThrowParam defaultInstance;

    /// <summary>
    /// Field names in ordinal sort order so the parser can binary-search them; each index matches
    /// the tag at the same index in _tStepThrowParamFieldTags.
    /// </summary>
    private static readonly string[] _tStepThrowParamFieldNames;

    /// <summary>
    /// Wire tags per field: the field number shifted left three bits with wire type 0 (varint).
    /// GlobalValueNum, field 3, gives 24; ParamNumber, field 2, gives 16; ParamType, field 1, gives
    /// 8.
    /// </summary>
    private static readonly uint[] _tStepThrowParamFieldTags;

    static TStepThrowParam() {
      defaultInstance = new TStepThrowParam().MakeReadOnly();
      _tStepThrowParamFieldNames = new string[] { "GlobalValueNum", "ParamNumber", "ParamType",  };
      _tStepThrowParamFieldTags = new uint[] { 24, 16, 8,  };
      // Reading StepInfo.Descriptor runs StepInfo's static initialization now, so the descriptor
      // and accessor table returned below are set up; the comparison result is discarded.
      object.ReferenceEquals(global::BTSPLUS.StepInfo.Descriptor, null);
    }

    /// <summary>
    /// Private, so instances come only from the static default and from Builder.PrepareBuilder.
    /// </summary>
    private TStepThrowParam() { }

    public static TStepThrowParam DefaultInstance {
      get { return defaultInstance; }
    }

    public override TStepThrowParam DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TStepThrowParam ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.StepInfo.internal__static_BTSPLUS_TStepThrowParam__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TStepThrowParam, TStepThrowParam.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.StepInfo.internal__static_BTSPLUS_TStepThrowParam__FieldAccessorTable; }
    }

    /// <summary>
    /// Field number 1 on the wire. Presence is decided by the has-flag, not by a nonzero value, so
    /// an explicit 0 is still written.
    /// </summary>
    public const int ParamTypeFieldNumber = 1;

    private bool hasParamType;

    private uint paramType_ = 0;

    public bool HasParamType {
      get { return hasParamType; }
    }

    [global::System.CLSCompliant(false)]
    public uint ParamType {
      get { return paramType_; }
    }

    public const int ParamNumberFieldNumber = 2;

    private bool hasParamNumber;

    private uint paramNumber_ = 0;

    public bool HasParamNumber {
      get { return hasParamNumber; }
    }

    [global::System.CLSCompliant(false)]
    public uint ParamNumber {
      get { return paramNumber_; }
    }

    public const int GlobalValueNumFieldNumber = 3;

    private bool hasGlobalValueNum;

    private uint globalValueNum_ = 0;

    public bool HasGlobalValueNum {
      get { return hasGlobalValueNum; }
    }

    [global::System.CLSCompliant(false)]
    public uint GlobalValueNum {
      get { return globalValueNum_; }
    }

    /// <summary>
    /// No field is required, so every instance, including the empty default, counts as complete.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Fields go out in field-number order, each only if its has-flag is set; CalcSerializedSize
    /// runs first so the size is cached before writing.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _tStepThrowParamFieldNames;
      if (hasParamType) {
        // field_names is sorted by name, so ParamType sits at index 2, ParamNumber at 1 and
        // GlobalValueNum at 0.
        output.WriteUInt32(1, field_names[2], ParamType);
      }
      if (hasParamNumber) {
        output.WriteUInt32(2, field_names[1], ParamNumber);
      }
      if (hasGlobalValueNum) {
        output.WriteUInt32(3, field_names[0], GlobalValueNum);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 marks the size as not yet computed; any real size is zero or more.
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
    /// Sums the tag-plus-varint sizes of the present fields and the unknown fields, then caches the
    /// total. For example, ParamType 300 alone costs one tag byte plus two varint bytes, so 3.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasParamType) {
        size += pb::CodedOutputStream.ComputeUInt32Size(1, ParamType);
      }
      if (hasParamNumber) {
        size += pb::CodedOutputStream.ComputeUInt32Size(2, ParamNumber);
      }
      if (hasGlobalValueNum) {
        size += pb::CodedOutputStream.ComputeUInt32Size(3, GlobalValueNum);
      }
      // Unknown fields count too, so a message parsed from input with unrecognised data reports
      // the full size it will write.
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// Every ParseFrom overload starts a fresh builder, merges the whole input into it and returns
    /// the parsed message; any extension registry is passed on to the merge.
    /// </summary>
    public static TStepThrowParam ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TStepThrowParam ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TStepThrowParam ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TStepThrowParam ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TStepThrowParam ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TStepThrowParam ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TStepThrowParam ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TStepThrowParam ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Reads a varint length prefix first and parses only that many bytes, so several messages can
    /// follow one another on one stream.
    /// </summary>
    public static TStepThrowParam ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static TStepThrowParam ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Nothing to freeze here: the message has no setters of its own, and read-only state is
    /// tracked by the builder's resultIsReadOnly flag.
    /// </summary>
    private TStepThrowParam MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    /// <summary>
    /// The new builder shares this instance until its first change.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(TStepThrowParam prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TStepThrowParam, TStepThrowParam.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      /// <summary>
      /// Starts on the shared default, marked read-only so the first setter copies it instead of
      /// changing the default.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      internal Builder(TStepThrowParam cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result is shared and must be copied before any change. It may be shared as the
      /// default, as a prototype, or as a message already returned by BuildPartial.
      /// </summary>
      private bool resultIsReadOnly;

      private TStepThrowParam result;

      /// <summary>
      /// Copy-on-write step called by every mutating member: when result is shared, it swaps in a
      /// new instance and merges the old values into it. resultIsReadOnly is cleared before
      /// MergeFrom, so that merge's own PrepareBuilder call does not copy again.
      /// </summary>
      private TStepThrowParam PrepareBuilder() {
        if (resultIsReadOnly) {
          TStepThrowParam original = result;
          result = new TStepThrowParam();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TStepThrowParam MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Drops any private copy and goes back to the shared default, so clearing allocates nothing.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A shared result can be shared by the clone too. A private one is copied through a fresh
      /// builder, so the two builders never change one instance.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.TStepThrowParam.Descriptor; }
      }

      public override TStepThrowParam DefaultInstanceForType {
        get { return TStepThrowParam.DefaultInstance; }
      }

      /// <summary>
      /// Returns result and marks it shared, so a later setter on this builder copies first and the
      /// returned message stays unchanged.
      /// </summary>
      public override TStepThrowParam BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Messages of other types are merged by the base class's general path.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TStepThrowParam) {
          return MergeFrom((TStepThrowParam) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(TStepThrowParam other) {
        // Reference check: merging the empty default changes nothing, so it skips even the copy.
        if (other == TStepThrowParam.DefaultInstance) return this;
        PrepareBuilder();
        // Only fields present in other overwrite; fields absent there keep this builder's values.
        if (other.HasParamType) {
          ParamType = other.ParamType;
        }
        if (other.HasParamNumber) {
          ParamNumber = other.ParamNumber;
        }
        if (other.HasGlobalValueNum) {
          GlobalValueNum = other.GlobalValueNum;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tag after tag until the input ends or an end-group tag appears, writing known fields
      /// straight into result. Unknown ones are gathered in a set seeded from the current unknown
      /// fields and stored once the loop stops.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a name comes from input that identifies fields by name. The name is
          // binary-searched in the sorted name table and mapped to its wire tag, while unmatched
          // names are kept as unknown fields.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tStepThrowParamFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tStepThrowParamFieldTags[field_ordinal];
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
              // A zero tag with no name is not a valid protobuf tag, so parsing stops with an
              // exception.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is nested as a group, so the loop
              // returns without reading further.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              // Unrecognised tags are kept rather than dropped, so writing the message again
              // reproduces them. This includes a known field number arriving with another wire
              // type, such as field 1 as tag 10.
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              // ReadUInt32 fills the field by reference, and its return value becomes the
              // has-flag; a field that appears twice keeps the later value.
              result.hasParamType = input.ReadUInt32(ref result.paramType_);
              break;
            }
            case 16: {
              result.hasParamNumber = input.ReadUInt32(ref result.paramNumber_);
              break;
            }
            case 24: {
              result.hasGlobalValueNum = input.ReadUInt32(ref result.globalValueNum_);
              break;
            }
          }
        }

        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasParamType {
        get { return result.hasParamType; }
      }

      [global::System.CLSCompliant(false)]
      public uint ParamType {
        get { return result.ParamType; }
        set { SetParamType(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetParamType(uint value) {
        PrepareBuilder();
        result.hasParamType = true;
        result.paramType_ = value;
        return this;
      }

      /// <summary>
      /// Resets both the flag and the value, so the field is omitted from output and reads back as
      /// 0.
      /// </summary>
      public Builder ClearParamType() {
        PrepareBuilder();
        result.hasParamType = false;
        result.paramType_ = 0;
        return this;
      }

      public bool HasParamNumber {
        get { return result.hasParamNumber; }
      }

      [global::System.CLSCompliant(false)]
      public uint ParamNumber {
        get { return result.ParamNumber; }
        set { SetParamNumber(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetParamNumber(uint value) {
        PrepareBuilder();
        result.hasParamNumber = true;
        result.paramNumber_ = value;
        return this;
      }

      public Builder ClearParamNumber() {
        PrepareBuilder();
        result.hasParamNumber = false;
        result.paramNumber_ = 0;
        return this;
      }

      public bool HasGlobalValueNum {
        get { return result.hasGlobalValueNum; }
      }

      [global::System.CLSCompliant(false)]
      public uint GlobalValueNum {
        get { return result.GlobalValueNum; }
        set { SetGlobalValueNum(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetGlobalValueNum(uint value) {
        PrepareBuilder();
        result.hasGlobalValueNum = true;
        result.globalValueNum_ = value;
        return this;
      }

      public Builder ClearGlobalValueNum() {
        PrepareBuilder();
        result.hasGlobalValueNum = false;
        result.globalValueNum_ = 0;
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
