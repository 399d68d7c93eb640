/*
 * Carries four optional values, ChangeUp and ChangeDown as FloatValue wrapper messages and
 * ChangeTime and LiveTime as UInt32Value wrapper messages (fields 1 to 4), in an immutable
 * protocol-buffer message built through a copy-on-write Builder. Each field has its own presence
 * flag, so an unset field differs from one set to a wrapper holding zero. Parsing maps tags 10,
 * 18, 26 and 34 to the four fields, reading each into a sub-builder that starts from any value
 * already present, and keeps everything else as unknown fields. Writing emits only present fields
 * in field-number order, then unknown fields, and the size is computed once and memoized.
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
  /// Message TProtoRestVolSuddenly of StepInfo.proto (BTSPLUS.StepInfo), fields and numbers as its embedded descriptor gives them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoRestVolSuddenly : pb::GeneratedMessage<TProtoRestVolSuddenly, TProtoRestVolSuddenly.Builder>, ProtoInterface {
    /// <summary>
    /// Shared empty instance; new Builders start from it and merging it changes nothing.
    /// </summary>
    private static readonly TProtoRestVolSuddenly defaultInstance;

    /// <summary>
    /// Names in ordinal order ("changeDown" &lt; "changeTime" &lt; "changeUp" &lt; "liveTime"), as
    /// Array.BinarySearch in MergeFrom needs; that order is why WriteTo picks names by index 2, 0,
    /// 1, 3 rather than in field order.
    /// </summary>
    private static readonly string[] _tProtoRestVolSuddenlyFieldNames;

    /// <summary>
    /// Tags parallel to the sorted names, all length-delimited ((number&lt;&lt;3)|2): changeDown
    /// field 2 gives 18, changeTime 3 gives 26, changeUp 1 gives 10, liveTime 4 gives 34.
    /// </summary>
    private static readonly uint[] _tProtoRestVolSuddenlyFieldTags;

    static TProtoRestVolSuddenly() {
      defaultInstance = new TProtoRestVolSuddenly().MakeReadOnly();
      _tProtoRestVolSuddenlyFieldNames = new string[] { "changeDown", "changeTime", "changeUp", "liveTime",  };
      _tProtoRestVolSuddenlyFieldTags = new uint[] { 18, 26, 10, 34,  };
      // Touches the StepInfo descriptor so that class's static initializer runs before this one
      // finishes; the comparison result is discarded.
      object.ReferenceEquals(global::BTSPLUS.StepInfo.Descriptor, null);
    }

    private TProtoRestVolSuddenly() { }

    public static TProtoRestVolSuddenly DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoRestVolSuddenly DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoRestVolSuddenly ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.StepInfo.internal__static_BTSPLUS_TProtoRestVolSuddenly__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoRestVolSuddenly, TProtoRestVolSuddenly.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.StepInfo.internal__static_BTSPLUS_TProtoRestVolSuddenly__FieldAccessorTable; }
    }

    public const int ChangeUpFieldNumber = 1;

    /// <summary>
    /// Presence flag for ChangeUp, set by the Builder or parser; it alone decides whether field 1
    /// is written, since changeUp_ may be null.
    /// </summary>
    private bool hasChangeUp;

    private global::google.protobuf.FloatValue changeUp_;

    public bool HasChangeUp {
      get { return hasChangeUp; }
    }

    /// <summary>
    /// Falls back to FloatValue.DefaultInstance when unset, so it never returns null; HasChangeUp
    /// tells an absent value from one that is present but empty.
    /// </summary>
    public global::google.protobuf.FloatValue ChangeUp {
      get { return changeUp_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    public const int ChangeDownFieldNumber = 2;

    private bool hasChangeDown;

    private global::google.protobuf.FloatValue changeDown_;

    public bool HasChangeDown {
      get { return hasChangeDown; }
    }

    /// <summary>
    /// Same fallback as ChangeUp: an unset ChangeDown reads as FloatValue.DefaultInstance.
    /// </summary>
    public global::google.protobuf.FloatValue ChangeDown {
      get { return changeDown_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    public const int ChangeTimeFieldNumber = 3;

    private bool hasChangeTime;

    private global::google.protobuf.UInt32Value changeTime_;

    public bool HasChangeTime {
      get { return hasChangeTime; }
    }

    /// <summary>
    /// An unset ChangeTime reads as UInt32Value.DefaultInstance, never null.
    /// </summary>
    public global::google.protobuf.UInt32Value ChangeTime {
      get { return changeTime_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    public const int LiveTimeFieldNumber = 4;

    private bool hasLiveTime;

    private global::google.protobuf.UInt32Value liveTime_;

    public bool HasLiveTime {
      get { return hasLiveTime; }
    }

    /// <summary>
    /// An unset LiveTime reads as UInt32Value.DefaultInstance, never null.
    /// </summary>
    public global::google.protobuf.UInt32Value LiveTime {
      get { return liveTime_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    /// <summary>
    /// Returns true with no checks, so no field of this message can make it count as uninitialized.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Fills the memoized size first, then writes each present wrapper as a length-prefixed
    /// embedded message in field-number order, with its name taken from the sorted array by index.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _tProtoRestVolSuddenlyFieldNames;
      if (hasChangeUp) {
        output.WriteMessage(1, field_names[2], ChangeUp);
      }
      if (hasChangeDown) {
        output.WriteMessage(2, field_names[0], ChangeDown);
      }
      if (hasChangeTime) {
        output.WriteMessage(3, field_names[1], ChangeTime);
      }
      if (hasLiveTime) {
        output.WriteMessage(4, field_names[3], LiveTime);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 marks the size as not yet computed; CalcSerializedSize stores the total here on its first
    /// run.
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
    /// Each present wrapper adds one tag byte, a varint length and the wrapper's own size. Example:
    /// with ChangeUp and LiveTime present and each wrapper 3 bytes long, each adds 1 + 1 + 3 = 5,
    /// giving 10 plus the unknown fields; the result is cached for later calls.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasChangeUp) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, ChangeUp);
      }
      if (hasChangeDown) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, ChangeDown);
      }
      if (hasChangeTime) {
        size += pb::CodedOutputStream.ComputeMessageSize(3, ChangeTime);
      }
      if (hasLiveTime) {
        size += pb::CodedOutputStream.ComputeMessageSize(4, LiveTime);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// Every ParseFrom overload creates an empty Builder, merges the input into it and returns
    /// BuildParsed; the registry overloads pass extensionRegistry through to the stream merge.
    /// </summary>
    public static TProtoRestVolSuddenly ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoRestVolSuddenly ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoRestVolSuddenly ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoRestVolSuddenly ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoRestVolSuddenly ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoRestVolSuddenly ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TProtoRestVolSuddenly ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoRestVolSuddenly ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Reads a varint length first and merges only that many bytes, leaving the stream at the next
    /// message.
    /// </summary>
    public static TProtoRestVolSuddenly ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static TProtoRestVolSuddenly ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Returns the same instance; edit protection comes from the Builder's resultIsReadOnly flag.
    /// </summary>
    private TProtoRestVolSuddenly MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(TProtoRestVolSuddenly prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoRestVolSuddenly, TProtoRestVolSuddenly.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      /// <summary>
      /// Shares the default instance, marked read-only so the first setter copies rather than
      /// modifying the shared default.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// Shares cloneFrom without copying it; the first edit through PrepareBuilder makes the copy.
      /// </summary>
      internal Builder(TProtoRestVolSuddenly cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;

      private TProtoRestVolSuddenly result;

      /// <summary>
      /// Copy-on-write step every mutator calls first: a shared result is replaced by a new message
      /// and the old content merged in. The flag is cleared before MergeFrom because MergeFrom
      /// calls this method again and would otherwise copy without end.
      /// </summary>
      private TProtoRestVolSuddenly PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoRestVolSuddenly original = result;
          result = new TProtoRestVolSuddenly();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TProtoRestVolSuddenly MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Resets to the shared default without touching the old result, which a built message may
      /// still reference.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// Shares a read-only result with the clone; an editable result is merged into a new Builder
      /// so the two builders never edit one object.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.TProtoRestVolSuddenly.Descriptor; }
      }

      public override TProtoRestVolSuddenly DefaultInstanceForType {
        get { return TProtoRestVolSuddenly.DefaultInstance; }
      }

      /// <summary>
      /// Returns the result without an initialization check and marks it shared, so later setters
      /// copy and the returned message does not change.
      /// </summary>
      public override TProtoRestVolSuddenly BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoRestVolSuddenly) {
          return MergeFrom((TProtoRestVolSuddenly) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Merges each present wrapper through its Merge method, so an existing wrapper is combined
      /// with other's instead of replaced; fields absent in other leave this builder's values
      /// alone, and the default instance returns at once.
      /// </summary>
      public override Builder MergeFrom(TProtoRestVolSuddenly other) {
        if (other == TProtoRestVolSuddenly.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasChangeUp) {
          MergeChangeUp(other.ChangeUp);
        }
        if (other.HasChangeDown) {
          MergeChangeDown(other.ChangeDown);
        }
        if (other.HasChangeTime) {
          MergeChangeTime(other.ChangeTime);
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
      /// Loops until ReadTag reports the end. A zero tag with a name comes from a name-based reader
      /// and is mapped through the sorted tables, or kept as an unknown field when not found. A
      /// zero tag without a name throws, an end-group tag saves unknown fields and returns early,
      /// and other unrecognized tags go to an unknown-field builder created on first need from the
      /// existing unknown fields.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoRestVolSuddenlyFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoRestVolSuddenlyFieldTags[field_ordinal];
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
            // Seeds the sub-builder with the ChangeUp already read, so a repeated tag 10 merges
            // into it rather than replacing it; the three cases below do the same for their
            // fields.
            case 10: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasChangeUp) {
                subBuilder.MergeFrom(ChangeUp);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              // Assigns through the property setter, which sets hasChangeUp and rejects null.
              ChangeUp = subBuilder.BuildPartial();
              break;
            }
            case 18: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasChangeDown) {
                subBuilder.MergeFrom(ChangeDown);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              ChangeDown = subBuilder.BuildPartial();
              break;
            }
            case 26: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasChangeTime) {
                subBuilder.MergeFrom(ChangeTime);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              ChangeTime = subBuilder.BuildPartial();
              break;
            }
            case 34: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasLiveTime) {
                subBuilder.MergeFrom(LiveTime);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              LiveTime = subBuilder.BuildPartial();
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
      /// Builder getters read result directly and never call PrepareBuilder, so reading does not
      /// copy.
      /// </summary>
      public bool HasChangeUp {
        get { return result.hasChangeUp; }
      }

      public global::google.protobuf.FloatValue ChangeUp {
        get { return result.ChangeUp; }
        set { SetChangeUp(value); }
      }

      /// <summary>
      /// Rejects null, copies the result if shared, then stores value by reference and marks
      /// ChangeUp present.
      /// </summary>
      public Builder SetChangeUp(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasChangeUp = true;
        result.changeUp_ = value;
        return this;
      }

      /// <summary>
      /// Stores the message returned by builderForValue.Build() at the time of the call and marks
      /// ChangeUp present.
      /// </summary>
      public Builder SetChangeUp(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasChangeUp = true;
        result.changeUp_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// If ChangeUp is present and not the default instance, a builder seeded with it merges value
      /// on top; otherwise value is stored as given. Either way ChangeUp ends up present.
      /// </summary>
      public Builder MergeChangeUp(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasChangeUp &&
            result.changeUp_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.changeUp_ = global::google.protobuf.FloatValue.CreateBuilder(result.changeUp_).MergeFrom(value).BuildPartial();
        } else {
          result.changeUp_ = value;
        }
        result.hasChangeUp = true;
        return this;
      }

      /// <summary>
      /// Clears the flag and stores null; the getter then returns the default wrapper and field 1
      /// is no longer written.
      /// </summary>
      public Builder ClearChangeUp() {
        PrepareBuilder();
        result.hasChangeUp = false;
        result.changeUp_ = null;
        return this;
      }

      public bool HasChangeDown {
        get { return result.hasChangeDown; }
      }

      public global::google.protobuf.FloatValue ChangeDown {
        get { return result.ChangeDown; }
        set { SetChangeDown(value); }
      }

      /// <summary>
      /// Same as SetChangeUp for field 2: null is rejected and the wrapper stored with its presence
      /// flag set.
      /// </summary>
      public Builder SetChangeDown(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasChangeDown = true;
        result.changeDown_ = value;
        return this;
      }

      public Builder SetChangeDown(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasChangeDown = true;
        result.changeDown_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Combines with an existing non-default ChangeDown through a seeded builder, otherwise
      /// stores value as given; the field is present afterwards.
      /// </summary>
      public Builder MergeChangeDown(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasChangeDown &&
            result.changeDown_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.changeDown_ = global::google.protobuf.FloatValue.CreateBuilder(result.changeDown_).MergeFrom(value).BuildPartial();
        } else {
          result.changeDown_ = value;
        }
        result.hasChangeDown = true;
        return this;
      }

      /// <summary>
      /// Stores null and clears the flag, so ChangeDown reads as the default and is not written.
      /// </summary>
      public Builder ClearChangeDown() {
        PrepareBuilder();
        result.hasChangeDown = false;
        result.changeDown_ = null;
        return this;
      }

      public bool HasChangeTime {
        get { return result.hasChangeTime; }
      }

      public global::google.protobuf.UInt32Value ChangeTime {
        get { return result.ChangeTime; }
        set { SetChangeTime(value); }
      }

      /// <summary>
      /// Rejects null, then stores the UInt32Value wrapper and marks ChangeTime present.
      /// </summary>
      public Builder SetChangeTime(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasChangeTime = true;
        result.changeTime_ = value;
        return this;
      }

      public Builder SetChangeTime(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasChangeTime = true;
        result.changeTime_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Merges into an existing non-default ChangeTime through a seeded builder, otherwise stores
      /// value as given; ChangeTime is present afterwards.
      /// </summary>
      public Builder MergeChangeTime(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasChangeTime &&
            result.changeTime_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.changeTime_ = global::google.protobuf.UInt32Value.CreateBuilder(result.changeTime_).MergeFrom(value).BuildPartial();
        } else {
          result.changeTime_ = value;
        }
        result.hasChangeTime = true;
        return this;
      }

      /// <summary>
      /// Stores null and clears the flag, so field 3 drops out of output and size.
      /// </summary>
      public Builder ClearChangeTime() {
        PrepareBuilder();
        result.hasChangeTime = false;
        result.changeTime_ = null;
        return this;
      }

      public bool HasLiveTime {
        get { return result.hasLiveTime; }
      }

      public global::google.protobuf.UInt32Value LiveTime {
        get { return result.LiveTime; }
        set { SetLiveTime(value); }
      }

      /// <summary>
      /// Rejects null, then stores the UInt32Value wrapper and marks LiveTime present.
      /// </summary>
      public Builder SetLiveTime(global::google.protobuf.UInt32Value value) {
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

      /// <summary>
      /// Merges into an existing non-default LiveTime through a seeded builder, otherwise stores
      /// value as given; LiveTime is present afterwards.
      /// </summary>
      public Builder MergeLiveTime(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasLiveTime &&
            result.liveTime_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.liveTime_ = global::google.protobuf.UInt32Value.CreateBuilder(result.liveTime_).MergeFrom(value).BuildPartial();
        } else {
          result.liveTime_ = value;
        }
        result.hasLiveTime = true;
        return this;
      }

      /// <summary>
      /// Stores null and clears the flag, so LiveTime reads as the default wrapper and field 4 is
      /// not written.
      /// </summary>
      public Builder ClearLiveTime() {
        PrepareBuilder();
        result.hasLiveTime = false;
        result.liveTime_ = null;
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
