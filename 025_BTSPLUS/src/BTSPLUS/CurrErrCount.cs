/*
 * Immutable message with two optional int32 values, ErrCount (field 1) and ErrRange (field 2),
 * plus a nested Builder that is the only way to set them. Parsing goes from static ParseFrom to a
 * new Builder, whose MergeFrom reads tags into the builder's private result, and BuildParsed then
 * hands that result out. The builder shares a read-only instance until the first change, when
 * PrepareBuilder copies it, so a message once built is not changed by later builder calls. Each
 * value carries a has-flag, and only flagged values are written or counted in the size.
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
  /// Message CurrErrCount of StepInfo.proto (BTSPLUS.StepInfo), fields and numbers as its embedded descriptor gives them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class CurrErrCount : pb::GeneratedMessage<CurrErrCount, CurrErrCount.Builder>, ProtoInterface {
    /// <summary>
    /// Shared empty message behind DefaultInstance. Builders start from it, and
    /// MergeFrom(CurrErrCount) recognises it by reference as nothing to merge.
    /// </summary>
    private static readonly CurrErrCount defaultInstance;

    /// <summary>
    /// Names must stay sorted ordinally because MergeFrom binary-searches a name read from
    /// name-based input, and entry i pairs with _currErrCountFieldTags[i].
    /// </summary>
    private static readonly string[] _currErrCountFieldNames;

    private static readonly uint[] _currErrCountFieldTags;

    static CurrErrCount() {
      defaultInstance = new CurrErrCount().MakeReadOnly();
      _currErrCountFieldNames = new string[] { "ErrCount", "ErrRange",  };
      // Each tag is the field number shifted left three bits plus wire type 0 (varint), so field 1
      // gives 8 and field 2 gives 16, matching the cases in MergeFrom.
      _currErrCountFieldTags = new uint[] { 8, 16,  };
      // Reads StepInfo.Descriptor only to force StepInfo's static constructor to run, so the
      // descriptor and accessor table returned by Descriptor and InternalFieldAccessors exist; the
      // comparison result is discarded.
      object.ReferenceEquals(global::BTSPLUS.StepInfo.Descriptor, null);
    }

    private CurrErrCount() { }

    public static CurrErrCount DefaultInstance {
      get { return defaultInstance; }
    }

    public override CurrErrCount DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override CurrErrCount ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.StepInfo.internal__static_BTSPLUS_CurrErrCount__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<CurrErrCount, CurrErrCount.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.StepInfo.internal__static_BTSPLUS_CurrErrCount__FieldAccessorTable; }
    }

    public const int ErrCountFieldNumber = 1;

    /// <summary>
    /// Records whether ErrCount was set or parsed, so an explicit 0 is still written while an unset
    /// field is left out.
    /// </summary>
    private bool hasErrCount;

    private int errCount_ = 0;

    public bool HasErrCount {
      get { return hasErrCount; }
    }

    public int ErrCount {
      get { return errCount_; }
    }

    public const int ErrRangeFieldNumber = 2;

    private bool hasErrRange;

    private int errRange_ = 0;

    public bool HasErrRange {
      get { return hasErrRange; }
    }

    public int ErrRange {
      get { return errRange_; }
    }

    /// <summary>
    /// No field is required, so the base builder's initialization check always passes.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills the memoized size before any bytes are written; fields then follow in field-number
      // order.
      CalcSerializedSize();
      string[] field_names = _currErrCountFieldNames;
      if (hasErrCount) {
        output.WriteInt32(1, field_names[0], ErrCount);
      }
      if (hasErrRange) {
        output.WriteInt32(2, field_names[1], ErrRange);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 marks the size as not yet computed; the first CalcSerializedSize call stores the sum here
    /// and later calls return it.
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
      if (hasErrCount) {
        // Example: ErrCount 1 costs 2 bytes (tag 8 plus one varint byte), 300 costs 3, and -1
        // costs 11, because a negative int32 is sign-extended to a ten-byte varint.
        size += pb::CodedOutputStream.ComputeInt32Size(1, ErrCount);
      }
      if (hasErrRange) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, ErrRange);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// Every ParseFrom overload runs a fresh builder and BuildParsed. Bytes that carry neither
    /// field give an instance with both has-flags false, and a zero tag makes MergeFrom throw.
    /// </summary>
    public static CurrErrCount ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static CurrErrCount ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static CurrErrCount ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static CurrErrCount ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static CurrErrCount ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static CurrErrCount ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static CurrErrCount ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static CurrErrCount ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Reads a varint length prefix and then only that many bytes, so several messages can be read
    /// one after another from one stream.
    /// </summary>
    public static CurrErrCount ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static CurrErrCount ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    private CurrErrCount MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(CurrErrCount prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<CurrErrCount, CurrErrCount.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      /// <summary>
      /// Shares the default instance without copying it; because resultIsReadOnly is true, the
      /// first setter copies it first. The prototype constructor below shares its argument the same
      /// way.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      internal Builder(CurrErrCount cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;

      private CurrErrCount result;

      /// <summary>
      /// Copy-on-write step: a shared result is replaced by a new instance and the old values are
      /// merged into it before any change. resultIsReadOnly is cleared before MergeFrom, because
      /// MergeFrom calls PrepareBuilder itself and would otherwise recurse without end.
      /// </summary>
      private CurrErrCount PrepareBuilder() {
        if (resultIsReadOnly) {
          CurrErrCount original = result;
          result = new CurrErrCount();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override CurrErrCount MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A shared result is shared again by the clone, while a result being edited is copied
      /// through MergeFrom, so the two builders never see each other's changes.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.CurrErrCount.Descriptor; }
      }

      public override CurrErrCount DefaultInstanceForType {
        get { return CurrErrCount.DefaultInstance; }
      }

      /// <summary>
      /// Hands out result and marks it shared, so a later setter on this builder copies it instead
      /// of changing the message just returned. A second call returns the same instance.
      /// </summary>
      public override CurrErrCount BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is CurrErrCount) {
          return MergeFrom((CurrErrCount) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(CurrErrCount other) {
        // Merging the default instance changes nothing and avoids copying a shared result. Only
        // fields flagged in other overwrite values here; unset fields keep the current values.
        if (other == CurrErrCount.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasErrCount) {
          ErrCount = other.ErrCount;
        }
        if (other.HasErrRange) {
          ErrRange = other.ErrRange;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until ReadTag returns false and stores known fields straight into result. Other
      /// fields go to an unknown-field builder that is made only when first needed and is seeded
      /// with the current unknown fields. A field seen twice keeps its last value.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // Tag 0 with a name comes from input that names its fields. The name is looked up and
          // turned into its tag, so "ErrRange" at index 1 becomes 16, and a name not found is kept
          // as an unknown field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_currErrCountFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _currErrCountFieldTags[field_ordinal];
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
              // A zero tag without a name aborts the parse with an exception, and values read
              // before it stay in this builder.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is read as a group, and the unknown
              // fields gathered so far are stored before returning.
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
              result.hasErrCount = input.ReadInt32(ref result.errCount_);
              break;
            }
            case 16: {
              result.hasErrRange = input.ReadInt32(ref result.errRange_);
              break;
            }
          }
        }

        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasErrCount {
        get { return result.hasErrCount; }
      }

      public int ErrCount {
        get { return result.ErrCount; }
        set { SetErrCount(value); }
      }

      public Builder SetErrCount(int value) {
        PrepareBuilder();
        result.hasErrCount = true;
        result.errCount_ = value;
        return this;
      }

      /// <summary>
      /// Returns the field to the unset state, flag false and value 0, so it is left out of output
      /// and size.
      /// </summary>
      public Builder ClearErrCount() {
        PrepareBuilder();
        result.hasErrCount = false;
        result.errCount_ = 0;
        return this;
      }

      public bool HasErrRange {
        get { return result.hasErrRange; }
      }

      public int ErrRange {
        get { return result.ErrRange; }
        set { SetErrRange(value); }
      }

      public Builder SetErrRange(int value) {
        PrepareBuilder();
        result.hasErrRange = true;
        result.errRange_ = value;
        return this;
      }

      public Builder ClearErrRange() {
        PrepareBuilder();
        result.hasErrRange = false;
        result.errRange_ = 0;
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
