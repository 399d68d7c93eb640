/*
 * Holds two optional single-precision floats, Value (field 1) and Time (field 2), and converts
 * them to and from the protobuf wire format. A built message is read-only. The nested Builder
 * copies a shared instance on its first change and freezes its result in BuildPartial. ParseFrom
 * variants pass input through a Builder whose MergeFrom loop assigns known tags and keeps unknown
 * ones, which WriteTo writes back after the two fields. The serialized size is computed once and
 * memoized for later reads.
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
  /// Message TProtoPrtVoltDrop of StepInfo.proto (BTSPLUS.StepInfo), fields and numbers as its embedded descriptor gives them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoPrtVoltDrop : pb::GeneratedMessage<TProtoPrtVoltDrop, TProtoPrtVoltDrop.Builder>, ProtoInterface {
    /// <summary>
    /// The one empty, read-only instance. Builders start from it, and MergeFrom skips it by
    /// reference comparison.
    /// </summary>
    private static readonly TProtoPrtVoltDrop defaultInstance;

    private static readonly string[] _tProtoPrtVoltDropFieldNames;

    private static readonly uint[] _tProtoPrtVoltDropFieldTags;

    static TProtoPrtVoltDrop() {
      defaultInstance = new TProtoPrtVoltDrop().MakeReadOnly();
      // The names are in ordinal order for the BinarySearch in MergeFrom, and each tag sits at the
      // same index as its name. Both floats use wire type 5 (fixed 32-bit), so Time is 2<<3|5 = 21
      // and Value is 1<<3|5 = 13.
      _tProtoPrtVoltDropFieldNames = new string[] { "Time", "Value",  };
      _tProtoPrtVoltDropFieldTags = new uint[] { 21, 13,  };
      // Reading StepInfo.Descriptor runs that class's static initialization, so the descriptor and
      // accessor table exist before Descriptor or InternalFieldAccessors return them.
      object.ReferenceEquals(global::BTSPLUS.StepInfo.Descriptor, null);
    }

    private TProtoPrtVoltDrop() { }

    public static TProtoPrtVoltDrop DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoPrtVoltDrop DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoPrtVoltDrop ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.StepInfo.internal__static_BTSPLUS_TProtoPrtVoltDrop__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoPrtVoltDrop, TProtoPrtVoltDrop.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.StepInfo.internal__static_BTSPLUS_TProtoPrtVoltDrop__FieldAccessorTable; }
    }

    public const int ValueFieldNumber = 1;

    /// <summary>
    /// The presence flag decides output. A Value of 0 is sent only when it was set explicitly; an
    /// unset Value reads as 0 and is left out.
    /// </summary>
    private bool hasValue;

    private float value_ = 0F;

    public bool HasValue {
      get { return hasValue; }
    }

    public float Value {
      get { return value_; }
    }

    public const int TimeFieldNumber = 2;

    private bool hasTime;

    private float time_ = 0F;

    public bool HasTime {
      get { return hasTime; }
    }

    public float Time {
      get { return time_; }
    }

    /// <summary>
    /// No field is required, so every instance counts as initialized and parsing never fails for a
    /// missing field.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _tProtoPrtVoltDropFieldNames;
      if (hasValue) {
        // field_names[1] is "Value" because the table is sorted. Value is written before Time
        // because fields go out in field-number order.
        output.WriteFloat(1, field_names[1], Value);
      }
      if (hasTime) {
        output.WriteFloat(2, field_names[0], Time);
      }
      // Unknown fields kept from parsing are written last, so they survive a round trip.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// A value of -1 means the size is not computed yet; a real size is never negative.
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
    /// Each present float costs 1 tag byte plus 4 fixed bytes. A message with both fields set and
    /// no unknown fields is therefore 10 bytes, and one with neither set is 0.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasValue) {
        size += pb::CodedOutputStream.ComputeFloatSize(1, Value);
      }
      if (hasTime) {
        size += pb::CodedOutputStream.ComputeFloatSize(2, Time);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// Each ParseFrom overload merges the input into a fresh Builder and returns the result of
    /// BuildParsed. Delimited variants first read a length prefix.
    /// </summary>
    public static TProtoPrtVoltDrop ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoPrtVoltDrop ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoPrtVoltDrop ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoPrtVoltDrop ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoPrtVoltDrop ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoPrtVoltDrop ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TProtoPrtVoltDrop ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoPrtVoltDrop ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TProtoPrtVoltDrop ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static TProtoPrtVoltDrop ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// There is no repeated field to freeze, and the message has no setters of its own, so
    /// returning itself is enough.
    /// </summary>
    private TProtoPrtVoltDrop MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    /// <summary>
    /// The new builder shares this instance until its first change.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(TProtoPrtVoltDrop prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoPrtVoltDrop, TProtoPrtVoltDrop.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      internal Builder(TProtoPrtVoltDrop cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// When this is true, result may be shared (the default instance, a prototype or a built
      /// message) and must be copied before any change.
      /// </summary>
      private bool resultIsReadOnly;

      private TProtoPrtVoltDrop result;

      /// <summary>
      /// Copy-on-write step called by every mutator. The flag is cleared before
      /// MergeFrom(original), because MergeFrom calls PrepareBuilder again and would otherwise
      /// recurse without end.
      /// </summary>
      private TProtoPrtVoltDrop PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoPrtVoltDrop original = result;
          result = new TProtoPrtVoltDrop();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TProtoPrtVoltDrop MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// The result is replaced rather than changed, because a message already returned by
      /// BuildPartial must stay as it is.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared by both builders. A mutable one is copied so the two
      /// builders never change the same object.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.TProtoPrtVoltDrop.Descriptor; }
      }

      public override TProtoPrtVoltDrop DefaultInstanceForType {
        get { return TProtoPrtVoltDrop.DefaultInstance; }
      }

      /// <summary>
      /// Freezes and returns result. A later change through this builder works on a copy, so the
      /// returned message stays unchanged.
      /// </summary>
      public override TProtoPrtVoltDrop BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoPrtVoltDrop) {
          return MergeFrom((TProtoPrtVoltDrop) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Fields present in other overwrite ours, absent ones leave ours as they are, and unknown
      /// fields are combined.
      /// </summary>
      public override Builder MergeFrom(TProtoPrtVoltDrop other) {
        if (other == TProtoPrtVoltDrop.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasValue) {
          Value = other.Value;
        }
        if (other.HasTime) {
          Time = other.Time;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the end of input. Names are mapped to tags through the sorted tables, tag
      /// 0 without a known name throws, an end-group tag stops reading, and other unknown tags are
      /// kept in a lazily created set seeded from the existing unknown fields.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoPrtVoltDropFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoPrtVoltDropFieldTags[field_ordinal];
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
              // ReadFloat reads 4 fixed bytes and returns whether it did, which becomes the
              // presence flag. If the tag repeats, the last value wins.
              result.hasValue = input.ReadFloat(ref result.value_);
              break;
            }
            case 21: {
              result.hasTime = input.ReadFloat(ref result.time_);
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
      /// The builder's getters read result directly, so they never force a copy.
      /// </summary>
      public bool HasValue {
        get { return result.hasValue; }
      }

      public float Value {
        get { return result.Value; }
        set { SetValue(value); }
      }

      /// <summary>
      /// Copies a shared result first, then marks field 1 present even when the value is 0.
      /// </summary>
      public Builder SetValue(float value) {
        PrepareBuilder();
        result.hasValue = true;
        result.value_ = value;
        return this;
      }

      /// <summary>
      /// Resets both the flag and the value, so the field is left out of the output.
      /// </summary>
      public Builder ClearValue() {
        PrepareBuilder();
        result.hasValue = false;
        result.value_ = 0F;
        return this;
      }

      public bool HasTime {
        get { return result.hasTime; }
      }

      public float Time {
        get { return result.Time; }
        set { SetTime(value); }
      }

      /// <summary>
      /// Same as SetValue but for field 2: a copy first if needed, then the flag and value
      /// together.
      /// </summary>
      public Builder SetTime(float value) {
        PrepareBuilder();
        result.hasTime = true;
        result.time_ = value;
        return this;
      }

      public Builder ClearTime() {
        PrepareBuilder();
        result.hasTime = false;
        result.time_ = 0F;
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
