/*
 * Holds a protobuf message nesting one TProtoBiasDeviate (field 1) and three
 * google.protobuf.UInt32Value wrappers, ErrCount, liveTime and timeInterval (fields 2 to 4). Each
 * field is optional with its own presence flag. It follows the TProtoBiasDeviate pattern: a
 * copy-on-write Builder fills it, ParseFrom feeds input through Builder.MergeFrom, and WriteTo and
 * CalcSerializedSize emit set fields in field-number order with the size cached. Because these
 * fields are messages, a field arriving twice on the wire or merged from another instance is
 * combined with the stored value rather than replaced. Getters never return null; they fall back
 * to each type's DefaultInstance.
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
  /// Message TProtoBiasDeviateCond of StepInfo.proto (BTSPLUS.StepInfo), fields and numbers as its embedded descriptor gives them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoBiasDeviateCond : pb::GeneratedMessage<TProtoBiasDeviateCond, TProtoBiasDeviateCond.Builder>, ProtoInterface {
    /// <summary>
    /// Shared empty instance with no field set, so every getter yields a default sub-message.
    /// </summary>
    private static readonly TProtoBiasDeviateCond defaultInstance;

    /// <summary>
    /// Sorted ordinally for BinarySearch, where upper-case letters sort before lower-case ones, so
    /// liveTime and timeInterval come after ErrCount. The index order matches the tag array.
    /// </summary>
    private static readonly string[] _tProtoBiasDeviateCondFieldNames;

    /// <summary>
    /// Each tag is (field number &lt;&lt; 3) | 2. Wire type 2 is length-delimited, which every
    /// message field uses, so field 1 gives 10 and field 4 gives 34.
    /// </summary>
    private static readonly uint[] _tProtoBiasDeviateCondFieldTags;

    static TProtoBiasDeviateCond() {
      defaultInstance = new TProtoBiasDeviateCond().MakeReadOnly();
      _tProtoBiasDeviateCondFieldNames = new string[] { "BiasDeviate", "ErrCount", "liveTime", "timeInterval",  };
      _tProtoBiasDeviateCondFieldTags = new uint[] { 10, 18, 26, 34,  };
      // Reading StepInfo.Descriptor runs StepInfo's static initialization, which the descriptor
      // and accessor-table properties depend on; the comparison result is discarded.
      object.ReferenceEquals(global::BTSPLUS.StepInfo.Descriptor, null);
    }

    /// <summary>
    /// Private, so instances come only from DefaultInstance, a Builder or ParseFrom.
    /// </summary>
    private TProtoBiasDeviateCond() { }

    public static TProtoBiasDeviateCond DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoBiasDeviateCond DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoBiasDeviateCond ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.StepInfo.internal__static_BTSPLUS_TProtoBiasDeviateCond__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoBiasDeviateCond, TProtoBiasDeviateCond.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.StepInfo.internal__static_BTSPLUS_TProtoBiasDeviateCond__FieldAccessorTable; }
    }

    public const int BiasDeviateFieldNumber = 1;

    private bool hasBiasDeviate;

    /// <summary>
    /// Null until set. The getter turns null into TProtoBiasDeviate.DefaultInstance, so
    /// HasBiasDeviate, not a null test, tells whether the field was given.
    /// </summary>
    private global::BTSPLUS.TProtoBiasDeviate biasDeviate_;

    public bool HasBiasDeviate {
      get { return hasBiasDeviate; }
    }

    public global::BTSPLUS.TProtoBiasDeviate BiasDeviate {
      get { return biasDeviate_ ?? global::BTSPLUS.TProtoBiasDeviate.DefaultInstance; }
    }

    public const int ErrCountFieldNumber = 2;

    private bool hasErrCount;

    /// <summary>
    /// Null until set, like biasDeviate_. The getter falls back to UInt32Value.DefaultInstance, so
    /// HasErrCount is the only presence test.
    /// </summary>
    private global::google.protobuf.UInt32Value errCount_;

    public bool HasErrCount {
      get { return hasErrCount; }
    }

    public global::google.protobuf.UInt32Value ErrCount {
      get { return errCount_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    public const int LiveTimeFieldNumber = 3;

    private bool hasLiveTime;

    /// <summary>
    /// Same null-until-set rule as errCount_, with HasLiveTime as the presence test.
    /// </summary>
    private global::google.protobuf.UInt32Value liveTime_;

    public bool HasLiveTime {
      get { return hasLiveTime; }
    }

    public global::google.protobuf.UInt32Value LiveTime {
      get { return liveTime_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    public const int TimeIntervalFieldNumber = 4;

    private bool hasTimeInterval;

    /// <summary>
    /// Same null-until-set rule, with HasTimeInterval as the presence test.
    /// </summary>
    private global::google.protobuf.UInt32Value timeInterval_;

    public bool HasTimeInterval {
      get { return hasTimeInterval; }
    }

    public global::google.protobuf.UInt32Value TimeInterval {
      get { return timeInterval_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    /// <summary>
    /// Always true because the nested messages are not checked.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Each set field is written as a length-delimited sub-message in field-number order, followed
    /// by unknown fields. Here the sorted names happen to match field order, so field_names[i - 1]
    /// belongs to field i.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills memoizedSerializedSize before writing; the return value is not used.
      CalcSerializedSize();
      string[] field_names = _tProtoBiasDeviateCondFieldNames;
      if (hasBiasDeviate) {
        output.WriteMessage(1, field_names[0], BiasDeviate);
      }
      if (hasErrCount) {
        output.WriteMessage(2, field_names[1], ErrCount);
      }
      if (hasLiveTime) {
        output.WriteMessage(3, field_names[2], LiveTime);
      }
      if (hasTimeInterval) {
        output.WriteMessage(4, field_names[3], TimeInterval);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 marks the size as not yet computed, since 0 is the size of an empty message.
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
    /// Each set field costs a tag byte, a varint length and the nested message's size. For example,
    /// a BiasDeviate holding two floats is 10 bytes, so it adds 1 + 1 + 10 = 12. Unknown fields are
    /// added last, and the total is stored for later calls, which return it without recounting.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasBiasDeviate) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, BiasDeviate);
      }
      if (hasErrCount) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, ErrCount);
      }
      if (hasLiveTime) {
        size += pb::CodedOutputStream.ComputeMessageSize(3, LiveTime);
      }
      if (hasTimeInterval) {
        size += pb::CodedOutputStream.ComputeMessageSize(4, TimeInterval);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// Every ParseFrom overload runs a fresh Builder's MergeFrom over the input and finishes with
    /// BuildParsed. They differ only in input type and extension registry.
    /// </summary>
    public static TProtoBiasDeviateCond ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoBiasDeviateCond ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoBiasDeviateCond ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoBiasDeviateCond ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoBiasDeviateCond ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoBiasDeviateCond ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TProtoBiasDeviateCond ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoBiasDeviateCond ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Reads one length-prefixed message, so several can be read from the same stream in turn.
    /// </summary>
    public static TProtoBiasDeviateCond ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static TProtoBiasDeviateCond ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Returns the same instance; read-only state lives in the builder's resultIsReadOnly flag.
    /// </summary>
    private TProtoBiasDeviateCond MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    /// <summary>
    /// The builder shares this message until its first change, then copies it.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(TProtoBiasDeviateCond prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoBiasDeviateCond, TProtoBiasDeviateCond.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      /// <summary>
      /// Shares DefaultInstance, marked read-only so nothing is ever written into the shared empty
      /// message.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// Shares cloneFrom; PrepareBuilder copies it before the first change, so the caller's
      /// message is left as it was.
      /// </summary>
      internal Builder(TProtoBiasDeviateCond cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result may be seen outside this builder, so any mutation must go through
      /// PrepareBuilder first.
      /// </summary>
      private bool resultIsReadOnly;

      private TProtoBiasDeviateCond result;

      /// <summary>
      /// Copy-on-write step: swaps a shared result for a new message and merges the old one in. The
      /// flag turns false before MergeFrom(original), because that merge calls PrepareBuilder again
      /// through the Merge* methods and would otherwise recurse. The copy points to the same nested
      /// instances, which this file only replaces and never changes in place.
      /// </summary>
      private TProtoBiasDeviateCond PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoBiasDeviateCond original = result;
          result = new TProtoBiasDeviateCond();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      /// <summary>
      /// Going through PrepareBuilder means the returned message belongs to this builder alone and
      /// may be changed.
      /// </summary>
      protected override TProtoBiasDeviateCond MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Returns to sharing DefaultInstance; a message already handed out by BuildPartial keeps its
      /// values.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A shared result can stay shared. A private one is merged into a new builder so the two
      /// never write the same message.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.TProtoBiasDeviateCond.Descriptor; }
      }

      public override TProtoBiasDeviateCond DefaultInstanceForType {
        get { return TProtoBiasDeviateCond.DefaultInstance; }
      }

      /// <summary>
      /// Marks result shared before returning it, so later changes on this builder copy first and
      /// the returned message is left as is.
      /// </summary>
      public override TProtoBiasDeviateCond BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Messages of this type take the field-wise merge below; any other message goes to the
      /// library base class.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoBiasDeviateCond) {
          return MergeFrom((TProtoBiasDeviateCond) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Merges each field set in other through the matching Merge* method, so nested values
      /// combine instead of being replaced. Fields unset in other leave this builder's fields
      /// alone. Nothing happens when other is the shared DefaultInstance.
      /// </summary>
      public override Builder MergeFrom(TProtoBiasDeviateCond other) {
        if (other == TProtoBiasDeviateCond.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasBiasDeviate) {
          MergeBiasDeviate(other.BiasDeviate);
        }
        if (other.HasErrCount) {
          MergeErrCount(other.ErrCount);
        }
        if (other.HasLiveTime) {
          MergeLiveTime(other.LiveTime);
        }
        if (other.HasTimeInterval) {
          MergeTimeInterval(other.TimeInterval);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads until the input ends or an end-group tag closes this message. A field reported by
      /// name (tag 0 with a name) is turned into its tag by binary search over the sorted names. An
      /// unmatched name or unmatched tag is saved into unknownFields, which is created lazily from
      /// the current unknown fields so none are lost.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoBiasDeviateCondFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoBiasDeviateCondFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          // default runs only for tags without a case, and a tag 0 that carried no name is
          // rejected as invalid.
          switch (tag) {
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // End-group tag: stores any unknown fields collected so far and returns, leaving the
              // rest of the input to the caller.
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
            // Field 1 may appear more than once. Any existing value is loaded into the sub-builder
            // first, so the new bytes merge into it. For example, a first occurrence with
            // ValueLower 1 and a second with ValueUpper 2 end as one TProtoBiasDeviate with both
            // set.
            case 10: {
              global::BTSPLUS.TProtoBiasDeviate.Builder subBuilder = global::BTSPLUS.TProtoBiasDeviate.CreateBuilder();
              if (result.hasBiasDeviate) {
                subBuilder.MergeFrom(BiasDeviate);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              // Assigning through the property calls SetBiasDeviate, which sets the presence flag
              // and copies on write.
              BiasDeviate = subBuilder.BuildPartial();
              break;
            }
            // The three UInt32Value fields follow the same merge-on-repeat pattern as field 1,
            // each seeding its sub-builder from the stored wrapper when one is present.
            case 18: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasErrCount) {
                subBuilder.MergeFrom(ErrCount);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              ErrCount = subBuilder.BuildPartial();
              break;
            }
            case 26: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasLiveTime) {
                subBuilder.MergeFrom(LiveTime);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              LiveTime = subBuilder.BuildPartial();
              break;
            }
            case 34: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasTimeInterval) {
                subBuilder.MergeFrom(TimeInterval);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              TimeInterval = subBuilder.BuildPartial();
              break;
            }
          }
        }

        // Keeps the collected unknown fields so WriteTo emits them again.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      /// <summary>
      /// Reads result directly, so checking presence or reading a value never triggers a copy.
      /// </summary>
      public bool HasBiasDeviate {
        get { return result.hasBiasDeviate; }
      }

      public global::BTSPLUS.TProtoBiasDeviate BiasDeviate {
        get { return result.BiasDeviate; }
        set { SetBiasDeviate(value); }
      }

      /// <summary>
      /// Replaces the field outright. A null value throws before PrepareBuilder runs, so a failed
      /// call leaves the builder as it was.
      /// </summary>
      public Builder SetBiasDeviate(global::BTSPLUS.TProtoBiasDeviate value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasBiasDeviate = true;
        result.biasDeviate_ = value;
        return this;
      }

      /// <summary>
      /// Stores the message built from builderForValue at this moment, not the builder itself.
      /// </summary>
      public Builder SetBiasDeviate(global::BTSPLUS.TProtoBiasDeviate.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasBiasDeviate = true;
        result.biasDeviate_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Combines value with the stored field. If a non-default value is already set, a builder
      /// seeded with it merges value, so fields set in value win and the others remain. With
      /// nothing set, or only the shared default, value is stored as is. Either way the field
      /// counts as present afterwards.
      /// </summary>
      public Builder MergeBiasDeviate(global::BTSPLUS.TProtoBiasDeviate value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasBiasDeviate &&
            result.biasDeviate_ != global::BTSPLUS.TProtoBiasDeviate.DefaultInstance) {
            result.biasDeviate_ = global::BTSPLUS.TProtoBiasDeviate.CreateBuilder(result.biasDeviate_).MergeFrom(value).BuildPartial();
        } else {
          result.biasDeviate_ = value;
        }
        result.hasBiasDeviate = true;
        return this;
      }

      /// <summary>
      /// The null makes the getter fall back to DefaultInstance, and the cleared flag drops the
      /// field from output and from merges.
      /// </summary>
      public Builder ClearBiasDeviate() {
        PrepareBuilder();
        result.hasBiasDeviate = false;
        result.biasDeviate_ = null;
        return this;
      }

      public bool HasErrCount {
        get { return result.hasErrCount; }
      }

      public global::google.protobuf.UInt32Value ErrCount {
        get { return result.ErrCount; }
        set { SetErrCount(value); }
      }

      /// <summary>
      /// Null is rejected before anything changes. Otherwise the wrapper replaces any stored one
      /// instead of being merged with it.
      /// </summary>
      public Builder SetErrCount(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasErrCount = true;
        result.errCount_ = value;
        return this;
      }

      /// <summary>
      /// Stores the wrapper built from builderForValue at call time.
      /// </summary>
      public Builder SetErrCount(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasErrCount = true;
        result.errCount_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Same merge rule as MergeBiasDeviate, using UInt32Value's builder when a non-default
      /// wrapper is already stored.
      /// </summary>
      public Builder MergeErrCount(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasErrCount &&
            result.errCount_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.errCount_ = global::google.protobuf.UInt32Value.CreateBuilder(result.errCount_).MergeFrom(value).BuildPartial();
        } else {
          result.errCount_ = value;
        }
        result.hasErrCount = true;
        return this;
      }

      /// <summary>
      /// Only errCount_ returns to unset; the other fields keep their values.
      /// </summary>
      public Builder ClearErrCount() {
        PrepareBuilder();
        result.hasErrCount = false;
        result.errCount_ = null;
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
      /// Same merge rule as MergeBiasDeviate, applied to the liveTime wrapper.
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

      public Builder ClearLiveTime() {
        PrepareBuilder();
        result.hasLiveTime = false;
        result.liveTime_ = null;
        return this;
      }

      public bool HasTimeInterval {
        get { return result.hasTimeInterval; }
      }

      public global::google.protobuf.UInt32Value TimeInterval {
        get { return result.TimeInterval; }
        set { SetTimeInterval(value); }
      }

      public Builder SetTimeInterval(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasTimeInterval = true;
        result.timeInterval_ = value;
        return this;
      }

      public Builder SetTimeInterval(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasTimeInterval = true;
        result.timeInterval_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Same merge rule as MergeBiasDeviate, applied to the timeInterval wrapper.
      /// </summary>
      public Builder MergeTimeInterval(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasTimeInterval &&
            result.timeInterval_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.timeInterval_ = global::google.protobuf.UInt32Value.CreateBuilder(result.timeInterval_).MergeFrom(value).BuildPartial();
        } else {
          result.timeInterval_ = value;
        }
        result.hasTimeInterval = true;
        return this;
      }

      /// <summary>
      /// Only timeInterval_ returns to unset, so HasTimeInterval becomes false and the getter
      /// yields the default wrapper.
      /// </summary>
      public Builder ClearTimeInterval() {
        PrepareBuilder();
        result.hasTimeInterval = false;
        result.timeInterval_ = null;
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
