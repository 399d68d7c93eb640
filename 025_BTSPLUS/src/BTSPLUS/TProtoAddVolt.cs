/*
 * Holds a protobuf message with an optional float VoltDiffAbs (field 1) and an optional wrapped
 * unsigned LiveTime (field 2), together with the Builder that creates and edits it. Callers cannot
 * change a message instance; every edit goes through Builder, which copies the message it starts
 * from before the first change and hands the result back out on BuildPartial. Parsing sends bytes
 * through a fresh Builder's stream MergeFrom, which fills fields tag by tag. Writing runs WriteTo,
 * which first computes and caches the byte size, then emits each set field in number order. Fields
 * and tags this code does not know survive a round trip in UnknownFields.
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
  /// Message TProtoAddVolt of StepInfo.proto (BTSPLUS.StepInfo), fields and numbers as its embedded descriptor gives them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoAddVolt : pb::GeneratedMessage<TProtoAddVolt, TProtoAddVolt.Builder>, ProtoInterface {
    /// <summary>
    /// Shared empty message that every new Builder starts from; merges compare against it by
    /// reference to skip work.
    /// </summary>
    private static readonly TProtoAddVolt defaultInstance;

    /// <summary>
    /// Field names in ordinal sort order, as the BinarySearch in the stream MergeFrom requires;
    /// entry i pairs with _tProtoAddVoltFieldTags[i].
    /// </summary>
    private static readonly string[] _tProtoAddVoltFieldNames;

    /// <summary>
    /// Wire tags, each the field number shifted left three bits plus the wire type: 13 = 1&lt;&lt;3
    /// | 5 (four-byte float) and 18 = 2&lt;&lt;3 | 2 (length-prefixed message).
    /// </summary>
    private static readonly uint[] _tProtoAddVoltFieldTags;

    static TProtoAddVolt() {
      defaultInstance = new TProtoAddVolt().MakeReadOnly();
      _tProtoAddVoltFieldNames = new string[] { "VoltDiffAbs", "liveTime",  };
      _tProtoAddVoltFieldTags = new uint[] { 13, 18,  };
      // Reads StepInfo.Descriptor only to run StepInfo's static initializer before Descriptor and
      // InternalFieldAccessors hand out its entries; the comparison result is discarded.
      object.ReferenceEquals(global::BTSPLUS.StepInfo.Descriptor, null);
    }

    /// <summary>
    /// Private, so new instances come only from the static initializer or from
    /// Builder.PrepareBuilder.
    /// </summary>
    private TProtoAddVolt() { }

    public static TProtoAddVolt DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoAddVolt DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoAddVolt ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.StepInfo.internal__static_BTSPLUS_TProtoAddVolt__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoAddVolt, TProtoAddVolt.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.StepInfo.internal__static_BTSPLUS_TProtoAddVolt__FieldAccessorTable; }
    }

    public const int VoltDiffAbsFieldNumber = 1;

    /// <summary>
    /// Presence flag, because voltDiffAbs_ alone cannot tell an unset field from one set to 0.
    /// </summary>
    private bool hasVoltDiffAbs;

    private float voltDiffAbs_ = 0F;

    public bool HasVoltDiffAbs {
      get { return hasVoltDiffAbs; }
    }

    public float VoltDiffAbs {
      get { return voltDiffAbs_; }
    }

    public const int LiveTimeFieldNumber = 2;

    private bool hasLiveTime;

    /// <summary>
    /// Null until set; the LiveTime getter substitutes the shared empty value, so readers never get
    /// null.
    /// </summary>
    private global::google.protobuf.UInt32Value liveTime_;

    public bool HasLiveTime {
      get { return hasLiveTime; }
    }

    public global::google.protobuf.UInt32Value LiveTime {
      get { return liveTime_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    /// <summary>
    /// No field is required, so every state counts as complete and BuildParsed never rejects this
    /// message for missing fields.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Writes only fields whose presence flag is set, in field-number order, then writes back the
    /// unknown fields so that data this code does not know is kept.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills memoizedSerializedSize before writing; the returned value is not used here.
      CalcSerializedSize();
      string[] field_names = _tProtoAddVoltFieldNames;
      if (hasVoltDiffAbs) {
        output.WriteFloat(1, field_names[0], VoltDiffAbs);
      }
      if (hasLiveTime) {
        output.WriteMessage(2, field_names[1], LiveTime);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means not yet computed; any real size is zero or more.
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
    /// Sums tag and payload bytes for each set field. Example: with VoltDiffAbs set, field 1 costs
    /// a 1-byte tag plus 4 bytes, so 5. With LiveTime holding 300, field 2 costs a 1-byte tag, a
    /// 1-byte length and a 3-byte body (an inner 1-byte tag plus a 2-byte varint for 300), so 5.
    /// The total is 10 bytes before unknown fields.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasVoltDiffAbs) {
        size += pb::CodedOutputStream.ComputeFloatSize(1, VoltDiffAbs);
      }
      if (hasLiveTime) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, LiveTime);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// Every ParseFrom overload runs a fresh Builder's MergeFrom and then BuildParsed, so malformed
    /// input throws instead of returning part of a message.
    /// </summary>
    public static TProtoAddVolt ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoAddVolt ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoAddVolt ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoAddVolt ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoAddVolt ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoAddVolt ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TProtoAddVolt ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoAddVolt ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Expects a varint byte count before the body and reads only that many bytes, so several
    /// messages can follow one another on one stream.
    /// </summary>
    public static TProtoAddVolt ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static TProtoAddVolt ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// There are no repeated fields to freeze, so the same instance is returned unchanged.
    /// </summary>
    private TProtoAddVolt MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    /// <summary>
    /// The new Builder shares prototype and copies it only on its first edit.
    /// </summary>
    public static Builder CreateBuilder(TProtoAddVolt prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoAddVolt, TProtoAddVolt.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      /// <summary>
      /// Starts on the shared empty message, marked read-only, so the first edit copies it instead
      /// of changing DefaultInstance.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      internal Builder(TProtoAddVolt cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result may be shared with DefaultInstance, a prototype or a message already
      /// handed out, so it must not be changed in place.
      /// </summary>
      private bool resultIsReadOnly;

      private TProtoAddVolt result;

      /// <summary>
      /// Copy-on-write step that every mutator calls first. When result is shared, this allocates a
      /// fresh message and merges the old contents into it. The inner MergeFrom calls
      /// PrepareBuilder again, but the flag is already false by then, so it does not recurse. If
      /// the old result was DefaultInstance, MergeFrom returns at once and the copy stays empty.
      /// </summary>
      private TProtoAddVolt PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoAddVolt original = result;
          result = new TProtoAddVolt();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TProtoAddVolt MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Drops all fields by pointing back at the shared empty message; nothing is allocated until
      /// the next edit.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A shared result is shared again by the clone. An unshared one is copied through MergeFrom,
      /// so the two builders never edit the same message.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.TProtoAddVolt.Descriptor; }
      }

      public override TProtoAddVolt DefaultInstanceForType {
        get { return TProtoAddVolt.DefaultInstance; }
      }

      /// <summary>
      /// Returns result and marks it shared, so a later edit on this builder works on a fresh copy
      /// and leaves the returned message unchanged. A second call with no edit in between returns
      /// the same instance.
      /// </summary>
      public override TProtoAddVolt BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Messages of any other type go through the base class merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoAddVolt) {
          return MergeFrom((TProtoAddVolt) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(TProtoAddVolt other) {
        // This is a reference check only: an empty message that is a different instance still runs
        // the full merge, with the same outcome.
        if (other == TProtoAddVolt.DefaultInstance) return this;
        PrepareBuilder();
        // VoltDiffAbs from other overwrites the current value, while LiveTime is merged field by
        // field through MergeLiveTime.
        if (other.HasVoltDiffAbs) {
          VoltDiffAbs = other.VoltDiffAbs;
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
      /// Reads tag and value pairs until the input ends or an end-group tag appears. A later
      /// VoltDiffAbs replaces an earlier one, and repeated LiveTime entries merge. Unknown fields
      /// collect in a builder that is created only when the first one appears and is stored on
      /// return.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // Tag 0 with a name comes from inputs that key fields by name. The name is turned into
          // its wire tag: for example, "liveTime" is found at index 1 and becomes tag 18.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoAddVoltFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoAddVoltFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              // Names missing from the table are kept as unknown fields, and the loop moves on to
              // the next field.
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // Tag 0 with no name is never a valid field key.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag closes the enclosing group when this message is read as one, and
              // the caller continues reading from there.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // Any other tag, including field 1 or 2 with an unexpected wire type, is kept as an
              // unknown field rather than rejected.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 13: {
              // ReadFloat stores the value through the ref argument, and its return value becomes
              // the presence flag.
              result.hasVoltDiffAbs = input.ReadFloat(ref result.voltDiffAbs_);
              break;
            }
            case 18: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              // Seeds the sub-builder with the LiveTime read so far, so a second occurrence of
              // field 2 merges into the first instead of replacing it.
              if (result.hasLiveTime) {
                subBuilder.MergeFrom(LiveTime);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              // Assigning through the property goes to SetLiveTime, which also sets hasLiveTime.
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

      public bool HasVoltDiffAbs {
        get { return result.hasVoltDiffAbs; }
      }

      public float VoltDiffAbs {
        get { return result.VoltDiffAbs; }
        set { SetVoltDiffAbs(value); }
      }

      /// <summary>
      /// Copies a shared result first; any float, 0 and NaN included, then counts as set.
      /// </summary>
      public Builder SetVoltDiffAbs(float value) {
        PrepareBuilder();
        result.hasVoltDiffAbs = true;
        result.voltDiffAbs_ = value;
        return this;
      }

      /// <summary>
      /// Returns the field to unset and 0, so WriteTo leaves field 1 out.
      /// </summary>
      public Builder ClearVoltDiffAbs() {
        PrepareBuilder();
        result.hasVoltDiffAbs = false;
        result.voltDiffAbs_ = 0F;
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
      /// Rejects null before copying the result, then stores the given instance itself.
      /// </summary>
      public Builder SetLiveTime(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasLiveTime = true;
        result.liveTime_ = value;
        return this;
      }

      /// <summary>
      /// Stores builderForValue.Build(), a finished message, rather than the builder.
      /// </summary>
      public Builder SetLiveTime(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasLiveTime = true;
        result.liveTime_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// If LiveTime already holds something other than the shared empty value, copies it into a
      /// sub-builder and merges value on top, so fields set in value win; a current 5 merged with 7
      /// gives 7. Otherwise value is stored as it is.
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
      /// With the field null, LiveTime reads back as the shared empty value and WriteTo omits field
      /// 2.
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
