/*
 * Holds an immutable message with two optional unsigned integer fields, Type (field 1) and SimAsDC
 * (field 2), and moves it to and from the protocol buffer wire format. The nested Builder gathers
 * values on a private copy of the message, made on the first change, and returns it through
 * BuildPartial or the static parse methods. Each field's has-flag decides whether it is sized,
 * written or merged, so a field set to 0 is still emitted while an unset one is not. Input fields
 * that are not recognized are kept in UnknownFields and written back after the known ones.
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
  /// Message TCycleStatistics of StepInfo.proto (BTSPLUS.StepInfo), fields and numbers as its embedded descriptor gives them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TCycleStatistics : pb::GeneratedMessage<TCycleStatistics, TCycleStatistics.Builder>, ProtoInterface {
    private static readonly TCycleStatistics defaultInstance;

    /// <summary>
    /// Names are kept in ordinal order ("SimAsDC" before "Type") so that BinarySearch works on
    /// them; WriteTo therefore reads Type's name from index 1 and SimAsDC's from index 0.
    /// </summary>
    private static readonly string[] _tCycleStatisticsFieldNames;

    /// <summary>
    /// Tags match the names by position: SimAsDC is field 2 as a varint, 2&lt;&lt;3 = 16, and Type
    /// is field 1, 1&lt;&lt;3 = 8.
    /// </summary>
    private static readonly uint[] _tCycleStatisticsFieldTags;

    static TCycleStatistics() {
      defaultInstance = new TCycleStatistics().MakeReadOnly();
      _tCycleStatisticsFieldNames = new string[] { "SimAsDC", "Type",  };
      _tCycleStatisticsFieldTags = new uint[] { 16, 8,  };
      // Reading StepInfo.Descriptor runs StepInfo's static initialization when this class
      // initializes; the result of the comparison is discarded.
      object.ReferenceEquals(global::BTSPLUS.StepInfo.Descriptor, null);
    }

    private TCycleStatistics() { }

    public static TCycleStatistics DefaultInstance {
      get { return defaultInstance; }
    }

    public override TCycleStatistics DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TCycleStatistics ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.StepInfo.internal__static_BTSPLUS_TCycleStatistics__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TCycleStatistics, TCycleStatistics.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.StepInfo.internal__static_BTSPLUS_TCycleStatistics__FieldAccessorTable; }
    }

    public const int TypeFieldNumber = 1;

    /// <summary>
    /// The parser sets this from the ReadUInt32 result, and SetType sets it to true even when the
    /// value is 0.
    /// </summary>
    private bool hasType;

    private uint type_ = 0;

    public bool HasType {
      get { return hasType; }
    }

    [global::System.CLSCompliant(false)]
    public uint Type {
      get { return type_; }
    }

    public const int SimAsDCFieldNumber = 2;

    private bool hasSimAsDC;

    private uint simAsDC_ = 0;

    public bool HasSimAsDC {
      get { return hasSimAsDC; }
    }

    [global::System.CLSCompliant(false)]
    public uint SimAsDC {
      get { return simAsDC_; }
    }

    /// <summary>
    /// No field is required, so this is always true.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Computes and stores the size before writing.
      CalcSerializedSize();
      string[] field_names = _tCycleStatisticsFieldNames;
      if (hasType) {
        // For example, Type 300 writes tag byte 8 and then the two-byte varint for 300, three
        // bytes in all.
        output.WriteUInt32(1, field_names[1], Type);
      }
      if (hasSimAsDC) {
        output.WriteUInt32(2, field_names[0], SimAsDC);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means the size is not computed yet.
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
    /// Adds each flagged field's encoded length plus the unknown fields, then memoizes the total.
    /// With Type 300 and SimAsDC 1 that is 3 + 2 = 5 bytes.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasType) {
        size += pb::CodedOutputStream.ComputeUInt32Size(1, Type);
      }
      if (hasSimAsDC) {
        size += pb::CodedOutputStream.ComputeUInt32Size(2, SimAsDC);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    public static TCycleStatistics ParseFrom(pb::ByteString data) {
      // Every parse goes through a fresh Builder that merges the input and returns the message
      // from BuildParsed.
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TCycleStatistics ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TCycleStatistics ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TCycleStatistics ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TCycleStatistics ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TCycleStatistics ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TCycleStatistics ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TCycleStatistics ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TCycleStatistics ParseDelimitedFrom(global::System.IO.Stream input) {
      // Reads a varint length prefix and parses only that many bytes.
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static TCycleStatistics ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    private TCycleStatistics MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(TCycleStatistics prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TCycleStatistics, TCycleStatistics.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      public Builder() {
        // Shares the default instance until PrepareBuilder makes a private copy.
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      internal Builder(TCycleStatistics cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;

      private TCycleStatistics result;

      /// <summary>
      /// If result is shared, it is replaced by a new message and the old values are merged in; the
      /// flag is cleared first, so the nested MergeFrom does not copy again.
      /// </summary>
      private TCycleStatistics PrepareBuilder() {
        if (resultIsReadOnly) {
          TCycleStatistics original = result;
          result = new TCycleStatistics();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TCycleStatistics MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Resets by sharing the default instance again rather than clearing each field.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result is shared; a writable one is copied by merging, so the two builders do
      /// not affect each other.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.TCycleStatistics.Descriptor; }
      }

      public override TCycleStatistics DefaultInstanceForType {
        get { return TCycleStatistics.DefaultInstance; }
      }

      /// <summary>
      /// After this, the builder treats the returned message as shared, so later setters copy it
      /// first instead of changing it.
      /// </summary>
      public override TCycleStatistics BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TCycleStatistics) {
          return MergeFrom((TCycleStatistics) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(TCycleStatistics other) {
        // Skips the default instance by reference; otherwise only flagged fields of other
        // overwrite values here.
        if (other == TCycleStatistics.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasType) {
          Type = other.Type;
        }
        if (other.HasSimAsDC) {
          SimAsDC = other.SimAsDC;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag that comes with a name is resolved through the sorted name table, so "Type"
          // becomes tag 8; unmatched names go to unknown fields.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tCycleStatisticsFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tCycleStatisticsFieldTags[field_ordinal];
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
              // Tag 0 without a name is rejected.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag returns control to the enclosing message after saving any unknown
              // fields.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // Unrecognized tags are kept, so writing the message again reproduces them.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              // The bool result of ReadUInt32 becomes the has-flag; if the tag repeats, the last
              // value wins.
              result.hasType = input.ReadUInt32(ref result.type_);
              break;
            }
            case 16: {
              result.hasSimAsDC = input.ReadUInt32(ref result.simAsDC_);
              break;
            }
          }
        }

        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasType {
        get { return result.hasType; }
      }

      [global::System.CLSCompliant(false)]
      public uint Type {
        get { return result.Type; }
        set { SetType(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetType(uint value) {
        PrepareBuilder();
        // Setting the flag makes the field serialized even when the value is 0.
        result.hasType = true;
        result.type_ = value;
        return this;
      }

      public Builder ClearType() {
        PrepareBuilder();
        // Resets both the flag and the value, so Type reads 0 and is no longer written.
        result.hasType = false;
        result.type_ = 0;
        return this;
      }

      public bool HasSimAsDC {
        get { return result.hasSimAsDC; }
      }

      [global::System.CLSCompliant(false)]
      public uint SimAsDC {
        get { return result.SimAsDC; }
        set { SetSimAsDC(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetSimAsDC(uint value) {
        PrepareBuilder();
        result.hasSimAsDC = true;
        result.simAsDC_ = value;
        return this;
      }

      public Builder ClearSimAsDC() {
        PrepareBuilder();
        result.hasSimAsDC = false;
        result.simAsDC_ = 0;
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
