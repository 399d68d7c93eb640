/*
 * Holds an optional float RateValue (field 1) and an optional unsigned RateTime (field 2) as an
 * immutable protocol-buffer message, with a nested Builder that all construction and parsing go
 * through. Every ParseFrom overload creates a fresh Builder, merges the input into it and builds.
 * Reading from a coded stream maps each wire tag, or for name-based readers each field name, onto
 * the result's private fields and keeps anything else as unknown fields. The Builder shares its
 * result with the message it came from until the first edit, when PrepareBuilder copies it.
 * BuildPartial hands the result out and marks it shared again, so later edits cannot change a
 * message already returned.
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
  /// Message TProtoRateValueOnTime of StepInfo.proto (BTSPLUS.StepInfo), fields and numbers as its embedded descriptor gives them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoRateValueOnTime : pb::GeneratedMessage<TProtoRateValueOnTime, TProtoRateValueOnTime.Builder>, ProtoInterface {
    /// <summary>
    /// Shared empty message returned by DefaultInstance; new Builders start from it, and MergeFrom
    /// treats it as a source that changes nothing.
    /// </summary>
    private static readonly TProtoRateValueOnTime defaultInstance;

    /// <summary>
    /// Field names in ordinal sort order ("RateTime" before "RateValue") because MergeFrom looks
    /// names up with Array.BinarySearch; an unsorted array would make that lookup miss.
    /// </summary>
    private static readonly string[] _tProtoRateValueOnTimeFieldNames;

    /// <summary>
    /// Wire tags parallel to the name array: 16 is field 2 with varint wire type ((2&lt;&lt;3)|0)
    /// for RateTime, and 13 is field 1 with 32-bit wire type ((1&lt;&lt;3)|5) for RateValue.
    /// </summary>
    private static readonly uint[] _tProtoRateValueOnTimeFieldTags;

    static TProtoRateValueOnTime() {
      defaultInstance = new TProtoRateValueOnTime().MakeReadOnly();
      _tProtoRateValueOnTimeFieldNames = new string[] { "RateTime", "RateValue",  };
      _tProtoRateValueOnTimeFieldTags = new uint[] { 16, 13,  };
      // Reads the StepInfo descriptor only to make that class's static initializer run before this
      // type is used; the comparison result is discarded.
      object.ReferenceEquals(global::BTSPLUS.StepInfo.Descriptor, null);
    }

    private TProtoRateValueOnTime() { }

    public static TProtoRateValueOnTime DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoRateValueOnTime DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoRateValueOnTime ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.StepInfo.internal__static_BTSPLUS_TProtoRateValueOnTime__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoRateValueOnTime, TProtoRateValueOnTime.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.StepInfo.internal__static_BTSPLUS_TProtoRateValueOnTime__FieldAccessorTable; }
    }

    public const int RateValueFieldNumber = 1;

    /// <summary>
    /// WriteTo and CalcSerializedSize emit RateValue only when this flag is true, so an explicitly
    /// set 0 is written while an unset field is not.
    /// </summary>
    private bool hasRateValue;

    private float rateValue_ = 0F;

    public bool HasRateValue {
      get { return hasRateValue; }
    }

    public float RateValue {
      get { return rateValue_; }
    }

    public const int RateTimeFieldNumber = 2;

    private bool hasRateTime;

    private uint rateTime_ = 0;

    public bool HasRateTime {
      get { return hasRateTime; }
    }

    [global::System.CLSCompliant(false)]
    public uint RateTime {
      get { return rateTime_; }
    }

    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Sizes first so memoizedSerializedSize is filled, then writes fields in field-number order;
    /// field_names[1] is "RateValue" and field_names[0] is "RateTime" because the array is sorted
    /// by name, not by number.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _tProtoRateValueOnTimeFieldNames;
      if (hasRateValue) {
        output.WriteFloat(1, field_names[1], RateValue);
      }
      if (hasRateTime) {
        output.WriteUInt32(2, field_names[0], RateTime);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means not yet computed; the first CalcSerializedSize stores the total and later calls
    /// return it without recomputing.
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
    /// Only present fields count. Example: RateValue 1.5 costs one tag byte plus four float bytes
    /// (5), and RateTime 100 costs one tag byte plus a one-byte varint (2), giving 7 before unknown
    /// fields are added.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasRateValue) {
        size += pb::CodedOutputStream.ComputeFloatSize(1, RateValue);
      }
      if (hasRateTime) {
        size += pb::CodedOutputStream.ComputeUInt32Size(2, RateTime);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// All ParseFrom overloads follow one path: a new empty Builder, MergeFrom on the input, then
    /// BuildParsed; the extensionRegistry variants pass the registry down to the stream merge.
    /// </summary>
    public static TProtoRateValueOnTime ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoRateValueOnTime ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoRateValueOnTime ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoRateValueOnTime ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoRateValueOnTime ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoRateValueOnTime ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TProtoRateValueOnTime ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoRateValueOnTime ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Reads a length prefix first and merges only that many bytes, so several messages can be read
    /// one after another from one stream.
    /// </summary>
    public static TProtoRateValueOnTime ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static TProtoRateValueOnTime ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Returns the same instance; whether a result may still be edited is tracked by the Builder's
    /// resultIsReadOnly flag, not by the message.
    /// </summary>
    private TProtoRateValueOnTime MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(TProtoRateValueOnTime prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoRateValueOnTime, TProtoRateValueOnTime.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      /// <summary>
      /// Starts out sharing the default instance, marked read-only so the first edit copies it
      /// instead of changing the shared default.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// Shares cloneFrom without copying; PrepareBuilder copies it on the first edit, so the
      /// source message is never changed.
      /// </summary>
      internal Builder(TProtoRateValueOnTime cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;

      private TProtoRateValueOnTime result;

      /// <summary>
      /// Copy-on-write step every mutator calls first: when result is shared, it swaps in a new
      /// message and merges the old one into it. The flag is cleared before MergeFrom because
      /// MergeFrom calls PrepareBuilder again, and a still-set flag would make it copy again
      /// without end.
      /// </summary>
      private TProtoRateValueOnTime PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoRateValueOnTime original = result;
          result = new TProtoRateValueOnTime();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TProtoRateValueOnTime MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Points back at the shared default rather than zeroing fields, so messages already built
      /// from this Builder keep their values.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A shared result can simply be shared by the clone too; a result still being edited is
      /// copied by merging into a new Builder so the two builders never edit the same object.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.TProtoRateValueOnTime.Descriptor; }
      }

      public override TProtoRateValueOnTime DefaultInstanceForType {
        get { return TProtoRateValueOnTime.DefaultInstance; }
      }

      /// <summary>
      /// Hands out the current result without an initialization check and marks it shared, so a
      /// later setter on this Builder copies first and the returned message stays unchanged.
      /// </summary>
      public override TProtoRateValueOnTime BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoRateValueOnTime) {
          return MergeFrom((TProtoRateValueOnTime) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Copies only the fields other has set, so unset fields in other never overwrite values
      /// here; merging the default instance returns at once.
      /// </summary>
      public override Builder MergeFrom(TProtoRateValueOnTime other) {
        if (other == TProtoRateValueOnTime.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasRateValue) {
          RateValue = other.RateValue;
        }
        if (other.HasRateTime) {
          RateTime = other.RateTime;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the stream reports no more. A zero tag with a field name comes from a
      /// name-based reader and is mapped through the sorted name table, and an unmatched name is
      /// kept as an unknown field. A zero tag without a name throws, an end-group tag ends this
      /// message early, and any other unrecognized tag is kept as unknown. The unknown-field
      /// builder is created only when needed, seeded with the existing unknown fields, and stored
      /// back on both exits.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoRateValueOnTimeFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoRateValueOnTimeFieldTags[field_ordinal];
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
            case 13: {
              // ReadFloat fills rateValue_ in place and its return value becomes the presence
              // flag.
              result.hasRateValue = input.ReadFloat(ref result.rateValue_);
              break;
            }
            case 16: {
              result.hasRateTime = input.ReadUInt32(ref result.rateTime_);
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
      /// Builder getters read result directly without calling PrepareBuilder, so reading never
      /// triggers a copy.
      /// </summary>
      public bool HasRateValue {
        get { return result.hasRateValue; }
      }

      public float RateValue {
        get { return result.RateValue; }
        set { SetRateValue(value); }
      }

      /// <summary>
      /// Sets both the value and the presence flag, so a later WriteTo emits the field even when
      /// value is 0.
      /// </summary>
      public Builder SetRateValue(float value) {
        PrepareBuilder();
        result.hasRateValue = true;
        result.rateValue_ = value;
        return this;
      }

      /// <summary>
      /// Returns the field to the unset state: presence off and the value back to 0, the same as a
      /// message that never had it.
      /// </summary>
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
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
