/*
 * Holds a message with an optional float FreeCurr (field 1) and an optional UInt32Value LiveTime
 * (field 2), plus a nested Builder that creates, copies and parses it. Each field pairs a value
 * with a has-flag, and only flagged fields are sized and written. The builder starts out sharing a
 * read-only instance and copies it on the first change through PrepareBuilder, so a message
 * already handed out is never altered. Parsing runs through Builder.MergeFrom on a coded stream,
 * which maps tags to fields and keeps anything it does not recognise in UnknownFields.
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
  /// Message TProtoFreeCurr of StepInfo.proto (BTSPLUS.StepInfo), fields and numbers as its embedded descriptor gives them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoFreeCurr : pb::GeneratedMessage<TProtoFreeCurr, TProtoFreeCurr.Builder>, ProtoInterface {
    /// <summary>
    /// Shared empty instance. Builders start from it, and MergeFrom compares against it by
    /// reference to skip empty merges.
    /// </summary>
    private static readonly TProtoFreeCurr defaultInstance;

    /// <summary>
    /// Names used for name-based lookup in MergeFrom. Array.BinarySearch needs them in ordinal
    /// order, which holds because 'F' sorts before 'l'.
    /// </summary>
    private static readonly string[] _tProtoFreeCurrFieldNames;

    /// <summary>
    /// Wire tags parallel to the names, each being field number shifted left by three, or-ed with
    /// the wire type: 1&lt;&lt;3|5 = 13 for the 32-bit float and 2&lt;&lt;3|2 = 18 for the
    /// length-delimited LiveTime message.
    /// </summary>
    private static readonly uint[] _tProtoFreeCurrFieldTags;

    static TProtoFreeCurr() {
      defaultInstance = new TProtoFreeCurr().MakeReadOnly();
      _tProtoFreeCurrFieldNames = new string[] { "FreeCurr", "liveTime",  };
      _tProtoFreeCurrFieldTags = new uint[] { 13, 18,  };
      // Reading StepInfo.Descriptor only forces that type's static initialization, so the
      // descriptor and accessor table returned below exist; the comparison result is thrown away.
      object.ReferenceEquals(global::BTSPLUS.StepInfo.Descriptor, null);
    }

    private TProtoFreeCurr() { }

    public static TProtoFreeCurr DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoFreeCurr DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoFreeCurr ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.StepInfo.internal__static_BTSPLUS_TProtoFreeCurr__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoFreeCurr, TProtoFreeCurr.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.StepInfo.internal__static_BTSPLUS_TProtoFreeCurr__FieldAccessorTable; }
    }

    public const int FreeCurrFieldNumber = 1;

    /// <summary>
    /// The flag separates unset from set to zero: FreeCurr = 0F with the flag true is still
    /// written.
    /// </summary>
    private bool hasFreeCurr;

    private float freeCurr_ = 0F;

    public bool HasFreeCurr {
      get { return hasFreeCurr; }
    }

    public float FreeCurr {
      get { return freeCurr_; }
    }

    public const int LiveTimeFieldNumber = 2;

    private bool hasLiveTime;

    /// <summary>
    /// Null until set or parsed; ClearLiveTime puts it back to null.
    /// </summary>
    private global::google.protobuf.UInt32Value liveTime_;

    public bool HasLiveTime {
      get { return hasLiveTime; }
    }

    public global::google.protobuf.UInt32Value LiveTime {
      // Never returns null: an unset field reads as UInt32Value.DefaultInstance, so use
      // HasLiveTime to tell an absent field from an empty one.
      get { return liveTime_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    /// <summary>
    /// No field is required, so any instance counts as complete.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills memoizedSerializedSize before writing; the returned size is not used here.
      CalcSerializedSize();
      string[] field_names = _tProtoFreeCurrFieldNames;
      if (hasFreeCurr) {
        output.WriteFloat(1, field_names[0], FreeCurr);
      }
      if (hasLiveTime) {
        output.WriteMessage(2, field_names[1], LiveTime);
      }
      // Unknown fields kept from parsing are written after the known ones, so they survive a
      // parse-and-write round trip.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means not yet computed; once set, the stored size is returned on every later call without
    /// looking at the fields again.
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
      if (hasFreeCurr) {
        // Tag 13 fits in one varint byte and a float is a fixed four bytes, so this adds 5.
        size += pb::CodedOutputStream.ComputeFloatSize(1, FreeCurr);
      }
      if (hasLiveTime) {
        // Covers the tag, the length prefix and the nested message's own size.
        size += pb::CodedOutputStream.ComputeMessageSize(2, LiveTime);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    public static TProtoFreeCurr ParseFrom(pb::ByteString data) {
      // Every ParseFrom overload runs a fresh builder's MergeFrom and then BuildParsed, so they
      // share one parsing path.
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoFreeCurr ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoFreeCurr ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoFreeCurr ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoFreeCurr ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoFreeCurr ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TProtoFreeCurr ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoFreeCurr ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// The delimited variants read a length prefix first, so several messages can be read one after
    /// another from one stream.
    /// </summary>
    public static TProtoFreeCurr ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static TProtoFreeCurr ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Returns the same instance without copying; whether it may still change is tracked by the
    /// builder's resultIsReadOnly flag, not by the message.
    /// </summary>
    private TProtoFreeCurr MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    /// <summary>
    /// The new builder shares this instance until its first change.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(TProtoFreeCurr prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoFreeCurr, TProtoFreeCurr.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      public Builder() {
        // Starting from the shared default with the flag set means nothing is allocated until a
        // setter or merge calls PrepareBuilder.
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      internal Builder(TProtoFreeCurr cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;

      private TProtoFreeCurr result;

      /// <summary>
      /// Copy-on-write: a shared result is replaced by a fresh instance and the original's set
      /// fields are copied in by MergeFrom. The flag is cleared before that merge so the
      /// PrepareBuilder call inside MergeFrom returns at once instead of copying again. If the
      /// original is DefaultInstance, MergeFrom returns early and the new instance stays empty.
      /// </summary>
      private TProtoFreeCurr PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoFreeCurr original = result;
          result = new TProtoFreeCurr();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TProtoFreeCurr MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Drops the working instance instead of resetting its fields, so messages built earlier are
      /// untouched.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared by both builders; a mutable one is copied through
      /// MergeFrom so the two builders never change the same instance.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.TProtoFreeCurr.Descriptor; }
      }

      public override TProtoFreeCurr DefaultInstanceForType {
        get { return TProtoFreeCurr.DefaultInstance; }
      }

      /// <summary>
      /// Setting the flag makes the next change on this builder copy first, so the returned message
      /// stays as it is.
      /// </summary>
      public override TProtoFreeCurr BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Messages of another type are handed to the base MergeFrom.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoFreeCurr) {
          return MergeFrom((TProtoFreeCurr) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(TProtoFreeCurr other) {
        // Only a reference check; a distinct but empty message still goes through the field
        // checks, with the same result.
        if (other == TProtoFreeCurr.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasFreeCurr) {
          // The scalar overwrites, while LiveTime is combined field by field through
          // MergeLiveTime.
          FreeCurr = other.FreeCurr;
        }
        if (other.HasLiveTime) {
          MergeLiveTime(other.LiveTime);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until ReadTag reports the end of input. A tag of 0 that comes with a field name
      /// is mapped to its numeric tag by binary search over the sorted names; an unknown name is
      /// stored as an unknown field. The unknown-field builder is created only when first needed
      /// and is seeded with the existing UnknownFields so earlier entries are kept.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoFreeCurrFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoFreeCurrFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          // Tag 13 fills FreeCurr, 18 fills LiveTime, and 0 left over after name mapping is
          // rejected as invalid.
          switch (tag) {
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is read as a group, leaving the rest of
              // the stream to the caller.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // Any other tag, including a known field number with another wire type such as tag 8
              // (field 1 as a varint), is kept as an unknown field instead of failing.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 13: {
              // ReadFloat's result tells whether a value was read, and that becomes the has-flag.
              result.hasFreeCurr = input.ReadFloat(ref result.freeCurr_);
              break;
            }
            case 18: {
              // The current LiveTime is merged in first, so a field 2 that appears twice in the
              // stream combines with the earlier occurrence instead of replacing it.
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasLiveTime) {
                subBuilder.MergeFrom(LiveTime);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              // Goes through the builder's setter, which also sets hasLiveTime.
              LiveTime = subBuilder.BuildPartial();
              break;
            }
          }
        }

        // Assigned only when something unknown was actually read.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasFreeCurr {
        get { return result.hasFreeCurr; }
      }

      public float FreeCurr {
        get { return result.FreeCurr; }
        set { SetFreeCurr(value); }
      }

      /// <summary>
      /// PrepareBuilder runs before any write so a shared instance is never changed.
      /// </summary>
      public Builder SetFreeCurr(float value) {
        PrepareBuilder();
        result.hasFreeCurr = true;
        result.freeCurr_ = value;
        return this;
      }

      public Builder ClearFreeCurr() {
        PrepareBuilder();
        result.hasFreeCurr = false;
        // The value is reset as well, so FreeCurr reads 0F after clearing.
        result.freeCurr_ = 0F;
        return this;
      }

      public bool HasLiveTime {
        get { return result.hasLiveTime; }
      }

      public global::google.protobuf.UInt32Value LiveTime {
        get { return result.LiveTime; }
        set { SetLiveTime(value); }
      }

      public Builder SetLiveTime(global::google.protobuf.UInt32Value value) {
        // Null is rejected before PrepareBuilder, so a failed call leaves the builder as it was.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasLiveTime = true;
        result.liveTime_ = value;
        return this;
      }

      public Builder SetLiveTime(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasLiveTime = true;
        result.liveTime_ = builderForValue.Build();
        return this;
      }

      public Builder MergeLiveTime(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        // With a value already present that is not the default instance, the two are merged and
        // fields set in value win; otherwise value is stored as given, e.g. with no LiveTime yet
        // the argument itself becomes the field.
        if (result.hasLiveTime &&
            result.liveTime_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.liveTime_ = global::google.protobuf.UInt32Value.CreateBuilder(result.liveTime_).MergeFrom(value).BuildPartial();
        } else {
          result.liveTime_ = value;
        }
        result.hasLiveTime = true;
        return this;
      }

      public Builder ClearLiveTime() {
        PrepareBuilder();
        result.hasLiveTime = false;
        // With the field null again, the getter falls back to UInt32Value.DefaultInstance.
        result.liveTime_ = null;
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
