/*
 * Holds one immutable protocol-buffer message and converts it to and from the protobuf wire
 * format. The message carries an unsigned IntervalTime, two floats (IdleVol and BusyVol) and an
 * optional nested UInt32Value, LiveTime. A message cannot be changed once built; every change goes
 * through the nested Builder, which shares an existing message until its first setter or merge and
 * then copies it into a fresh instance. Parsing runs ParseFrom, then Builder.MergeFrom on the
 * stream, which dispatches on each wire tag and keeps unrecognised fields in UnknownFields, then
 * BuildParsed. Writing emits only the fields whose has-flag is set, in field-number order,
 * followed by the preserved unknown fields.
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
  /// Message TProtoIntervalVolDeviate of StepInfo.proto (BTSPLUS.StepInfo), fields and numbers as its embedded descriptor gives them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoIntervalVolDeviate : pb::GeneratedMessage<TProtoIntervalVolDeviate, TProtoIntervalVolDeviate.Builder>, ProtoInterface {
    /// <summary>
    /// Shared empty message returned by DefaultInstance; every new Builder starts from it, and
    /// MergeFrom skips it as a no-op.
    /// </summary>
    private static readonly TProtoIntervalVolDeviate defaultInstance;

    /// <summary>
    /// Field names in ordinal sort order, where uppercase letters sort before lowercase so liveTime
    /// comes last; MergeFrom binary-searches this array, so any new name must keep that order.
    /// </summary>
    private static readonly string[] _tProtoIntervalVolDeviateFieldNames;

    /// <summary>
    /// Wire tags line up by index with the names array, and each tag is field number × 8 + wire
    /// type. BusyVol is field 3 with fixed-32 type 5, giving 3×8+5 = 29, and liveTime is field 4
    /// with length-delimited type 2, giving 34.
    /// </summary>
    private static readonly uint[] _tProtoIntervalVolDeviateFieldTags;

    static TProtoIntervalVolDeviate() {
      defaultInstance = new TProtoIntervalVolDeviate().MakeReadOnly();
      _tProtoIntervalVolDeviateFieldNames = new string[] { "BusyVol", "IdleVol", "IntervalTime", "liveTime",  };
      _tProtoIntervalVolDeviateFieldTags = new uint[] { 29, 21, 8, 34,  };
      // Reads StepInfo.Descriptor and discards the result, so StepInfo's static state, which holds
      // this type's descriptor and accessor table, is initialised along with this class.
      object.ReferenceEquals(global::BTSPLUS.StepInfo.Descriptor, null);
    }

    /// <summary>
    /// Private, so instances come only from the static initialiser and from the Builder.
    /// </summary>
    private TProtoIntervalVolDeviate() { }

    public static TProtoIntervalVolDeviate DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoIntervalVolDeviate DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoIntervalVolDeviate ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.StepInfo.internal__static_BTSPLUS_TProtoIntervalVolDeviate__Descriptor; }
    }

    /// <summary>
    /// Field access for the base class comes from the table held in StepInfo.
    /// </summary>
    protected override pb::FieldAccess.FieldAccessorTable<TProtoIntervalVolDeviate, TProtoIntervalVolDeviate.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.StepInfo.internal__static_BTSPLUS_TProtoIntervalVolDeviate__FieldAccessorTable; }
    }

    public const int IntervalTimeFieldNumber = 1;

    /// <summary>
    /// Has-flags separate "set to zero" from "never set". SetIntervalTime(0) still marks the field
    /// present and writes it, while an unset field reads 0 but is skipped on output.
    /// </summary>
    private bool hasIntervalTime;

    private uint intervalTime_ = 0;

    public bool HasIntervalTime {
      get { return hasIntervalTime; }
    }

    [global::System.CLSCompliant(false)]
    public uint IntervalTime {
      get { return intervalTime_; }
    }

    public const int IdleVolFieldNumber = 2;

    private bool hasIdleVol;

    private float idleVol_ = 0F;

    public bool HasIdleVol {
      get { return hasIdleVol; }
    }

    public float IdleVol {
      get { return idleVol_; }
    }

    public const int BusyVolFieldNumber = 3;

    private bool hasBusyVol;

    private float busyVol_ = 0F;

    public bool HasBusyVol {
      get { return hasBusyVol; }
    }

    public float BusyVol {
      get { return busyVol_; }
    }

    public const int LiveTimeFieldNumber = 4;

    private bool hasLiveTime;

    /// <summary>
    /// Stays null when the field was never set or was cleared; the LiveTime getter substitutes
    /// UInt32Value.DefaultInstance, so callers never see null.
    /// </summary>
    private global::google.protobuf.UInt32Value liveTime_;

    public bool HasLiveTime {
      get { return hasLiveTime; }
    }

    public global::google.protobuf.UInt32Value LiveTime {
      get { return liveTime_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    /// <summary>
    /// Returns true unconditionally: no field is required, so an empty message counts as complete.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills memoizedSerializedSize before writing, so later SerializedSize reads come from the
      // cache.
      CalcSerializedSize();
      // Names are passed alongside numbers for writers that use them. The index into the sorted
      // array differs from the field number: IntervalTime, field 1, is entry 2.
      string[] field_names = _tProtoIntervalVolDeviateFieldNames;
      if (hasIntervalTime) {
        output.WriteUInt32(1, field_names[2], IntervalTime);
      }
      if (hasIdleVol) {
        output.WriteFloat(2, field_names[1], IdleVol);
      }
      if (hasBusyVol) {
        output.WriteFloat(3, field_names[0], BusyVol);
      }
      if (hasLiveTime) {
        output.WriteMessage(4, field_names[3], LiveTime);
      }
      // Fields that parsing did not recognise are written back after the known ones, so a round
      // trip keeps them.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means not yet computed. Any other value is returned as is by SerializedSize and
    /// CalcSerializedSize, so the size is worked out at most once per instance.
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
      // Each present field adds its tag plus its payload. IntervalTime = 300 costs 1 tag byte + 2
      // varint bytes = 3, each float costs 1 + 4 = 5, and LiveTime adds its tag, a length prefix
      // and the nested message size.
      if (hasIntervalTime) {
        size += pb::CodedOutputStream.ComputeUInt32Size(1, IntervalTime);
      }
      if (hasIdleVol) {
        size += pb::CodedOutputStream.ComputeFloatSize(2, IdleVol);
      }
      if (hasBusyVol) {
        size += pb::CodedOutputStream.ComputeFloatSize(3, BusyVol);
      }
      if (hasLiveTime) {
        size += pb::CodedOutputStream.ComputeMessageSize(4, LiveTime);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// Every ParseFrom overload starts from a fresh builder, merges the whole input and returns the
    /// built message; the extension registry, when given, is passed through to unknown-field
    /// parsing.
    /// </summary>
    public static TProtoIntervalVolDeviate ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoIntervalVolDeviate ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoIntervalVolDeviate ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoIntervalVolDeviate ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoIntervalVolDeviate ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoIntervalVolDeviate ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TProtoIntervalVolDeviate ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoIntervalVolDeviate ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Delimited variants read a length prefix first, so several messages can be read one after
    /// another from the same stream.
    /// </summary>
    public static TProtoIntervalVolDeviate ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static TProtoIntervalVolDeviate ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Returns the same instance; read-only state is kept by the Builder's resultIsReadOnly flag,
    /// not by the message.
    /// </summary>
    private TProtoIntervalVolDeviate MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    /// <summary>
    /// The new builder shares this message until its first change.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(TProtoIntervalVolDeviate prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoIntervalVolDeviate, TProtoIntervalVolDeviate.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      /// <summary>
      /// Starts by sharing DefaultInstance; PrepareBuilder copies it before any write.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      internal Builder(TProtoIntervalVolDeviate cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result may be shared with callers or with DefaultInstance, so it must not be
      /// written to in place.
      /// </summary>
      private bool resultIsReadOnly;

      private TProtoIntervalVolDeviate result;

      /// <summary>
      /// Copy-on-write step called by every mutating member: when result is shared, it is replaced
      /// by a new message and the old contents are merged in. That MergeFrom calls PrepareBuilder
      /// again, but the flag is already false by then, so it does not copy a second time.
      /// </summary>
      private TProtoIntervalVolDeviate PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoIntervalVolDeviate original = result;
          result = new TProtoIntervalVolDeviate();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TProtoIntervalVolDeviate MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Goes back to sharing DefaultInstance instead of clearing fields in place, so a message
      /// returned earlier by BuildPartial is not changed.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A shared result can simply be shared again; a private one is copied through MergeFrom, so
      /// the two builders never write to the same message.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.TProtoIntervalVolDeviate.Descriptor; }
      }

      public override TProtoIntervalVolDeviate DefaultInstanceForType {
        get { return TProtoIntervalVolDeviate.DefaultInstance; }
      }

      /// <summary>
      /// Hands out result and marks it shared, so the next setter on this builder works on a copy
      /// and the returned message stays unchanged.
      /// </summary>
      public override TProtoIntervalVolDeviate BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoIntervalVolDeviate) {
          return MergeFrom((TProtoIntervalVolDeviate) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(TProtoIntervalVolDeviate other) {
        // Merging the default message changes nothing, so the copy step is skipped.
        if (other == TProtoIntervalVolDeviate.DefaultInstance) return this;
        PrepareBuilder();
        // Scalar fields present in other overwrite ours, LiveTime is merged field by field, and
        // other's unknown fields are added to ours.
        if (other.HasIntervalTime) {
          IntervalTime = other.IntervalTime;
        }
        if (other.HasIdleVol) {
          IdleVol = other.IdleVol;
        }
        if (other.HasBusyVol) {
          BusyVol = other.BusyVol;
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
      /// Reads tags until the input ends or an end-group tag is met. Each recognised tag stores its
      /// value straight into result, which PrepareBuilder has already made private, and a repeated
      /// tag for a scalar field overwrites the earlier value.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a name comes from readers that identify fields by name. The name is
          // turned into its wire tag, for example "IdleVol" gives index 1 and so tag 21, and
          // unknown names are kept as unknown fields.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoIntervalVolDeviateFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoIntervalVolDeviateFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // A zero tag without a name cannot be valid, so parsing stops with an exception.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is read as a group inside another
              // message; the unknown fields gathered so far are saved before returning.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // Any other unrecognised tag is kept; the set is created lazily, so messages without
              // unknown fields allocate nothing.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              result.hasIntervalTime = input.ReadUInt32(ref result.intervalTime_);
              break;
            }
            case 21: {
              result.hasIdleVol = input.ReadFloat(ref result.idleVol_);
              break;
            }
            case 29: {
              result.hasBusyVol = input.ReadFloat(ref result.busyVol_);
              break;
            }
            // If LiveTime is already present, the new bytes are merged into a copy of it rather
            // than replacing it; the setter then marks the field present.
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

        // Unknown fields are stored once, after the loop, and only when at least one was seen.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasIntervalTime {
        get { return result.hasIntervalTime; }
      }

      [global::System.CLSCompliant(false)]
      public uint IntervalTime {
        get { return result.IntervalTime; }
        set { SetIntervalTime(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetIntervalTime(uint value) {
        PrepareBuilder();
        result.hasIntervalTime = true;
        result.intervalTime_ = value;
        return this;
      }

      public Builder ClearIntervalTime() {
        PrepareBuilder();
        result.hasIntervalTime = false;
        result.intervalTime_ = 0;
        return this;
      }

      public bool HasIdleVol {
        get { return result.hasIdleVol; }
      }

      public float IdleVol {
        get { return result.IdleVol; }
        set { SetIdleVol(value); }
      }

      public Builder SetIdleVol(float value) {
        PrepareBuilder();
        result.hasIdleVol = true;
        result.idleVol_ = value;
        return this;
      }

      public Builder ClearIdleVol() {
        PrepareBuilder();
        result.hasIdleVol = false;
        result.idleVol_ = 0F;
        return this;
      }

      public bool HasBusyVol {
        get { return result.hasBusyVol; }
      }

      public float BusyVol {
        get { return result.BusyVol; }
        set { SetBusyVol(value); }
      }

      public Builder SetBusyVol(float value) {
        PrepareBuilder();
        result.hasBusyVol = true;
        result.busyVol_ = value;
        return this;
      }

      public Builder ClearBusyVol() {
        PrepareBuilder();
        result.hasBusyVol = false;
        result.busyVol_ = 0F;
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
        // Null is rejected here; removing the value is done with ClearLiveTime.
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
      /// When LiveTime holds a non-default value, the incoming value is merged into a copy of it;
      /// otherwise the incoming value replaces it. Either way the field becomes present.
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
      /// Sets the field back to null; reads then return UInt32Value.DefaultInstance and the field
      /// is no longer written.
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
