/*
 * Carries a two-field protocol buffer message, an unsigned integer changeVal (field 1) and a
 * UInt32Value liveTime (field 2), between objects and the binary wire format. A message is never
 * altered after it is built. Its nested Builder starts by sharing a message and copies it only
 * when a setter or merge first needs to write. Reading goes ParseFrom, then Builder.MergeFrom
 * looping over tags, then BuildParsed. Writing caches the size on first use and emits set fields
 * by field number, then any unknown fields retained from parsing.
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
  /// Message TProtoSuddenChangeUint of StepInfo.proto (BTSPLUS.StepInfo), fields and numbers as its embedded descriptor gives them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoSuddenChangeUint : pb::GeneratedMessage<TProtoSuddenChangeUint, TProtoSuddenChangeUint.Builder>, ProtoInterface {
    /// <summary>
    /// Shared empty instance. Every default-constructed builder starts on it, and merging it by
    /// reference is treated as a no-op.
    /// </summary>
    private static readonly TProtoSuddenChangeUint defaultInstance;

    /// <summary>
    /// Names sorted ordinally for BinarySearch in MergeFrom, with a matching tag at the same index
    /// in _tProtoSuddenChangeUintFieldTags.
    /// </summary>
    private static readonly string[] _tProtoSuddenChangeUintFieldNames;

    private static readonly uint[] _tProtoSuddenChangeUintFieldTags;

    static TProtoSuddenChangeUint() {
      defaultInstance = new TProtoSuddenChangeUint().MakeReadOnly();
      // The order matters: "changeVal" precedes "liveTime" ordinally, and any new name must be
      // inserted at its sorted place with its tag at the same index.
      _tProtoSuddenChangeUintFieldNames = new string[] { "changeVal", "liveTime",  };
      // Tag 8 is field 1 shifted left three bits with wire type 0 (varint, for the uint). Tag 18
      // is field 2 with wire type 2 (length-delimited nested message).
      _tProtoSuddenChangeUintFieldTags = new uint[] { 8, 18,  };
      // The comparison itself does nothing. Touching StepInfo.Descriptor forces StepInfo's static
      // initialisation, which supplies the descriptor and accessor table used below.
      object.ReferenceEquals(global::BTSPLUS.StepInfo.Descriptor, null);
    }

    private TProtoSuddenChangeUint() { }

    public static TProtoSuddenChangeUint DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoSuddenChangeUint DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoSuddenChangeUint ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.StepInfo.internal__static_BTSPLUS_TProtoSuddenChangeUint__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoSuddenChangeUint, TProtoSuddenChangeUint.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.StepInfo.internal__static_BTSPLUS_TProtoSuddenChangeUint__FieldAccessorTable; }
    }

    public const int ChangeValFieldNumber = 1;

    /// <summary>
    /// Tracks whether changeVal was set, independent of its value, so an explicit 0 is serialized
    /// and an absent field is not.
    /// </summary>
    private bool hasChangeVal;

    private uint changeVal_ = 0;

    public bool HasChangeVal {
      get { return hasChangeVal; }
    }

    /// <summary>
    /// uint is not a CLS-compliant type, so members exposing it carry this attribute.
    /// </summary>
    [global::System.CLSCompliant(false)]
    public uint ChangeVal {
      get { return changeVal_; }
    }

    public const int LiveTimeFieldNumber = 2;

    private bool hasLiveTime;

    private global::google.protobuf.UInt32Value liveTime_;

    public bool HasLiveTime {
      get { return hasLiveTime; }
    }

    public global::google.protobuf.UInt32Value LiveTime {
      // Falls back to the shared empty UInt32Value when nothing is stored; HasLiveTime, not a null
      // check, tells whether the field was present.
      get { return liveTime_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    public override bool IsInitialized {
      get {
        // No field is required, so every instance is complete, including the empty default.
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Primes the cached size; the return value is discarded.
      CalcSerializedSize();
      string[] field_names = _tProtoSuddenChangeUintFieldNames;
      if (hasChangeVal) {
        output.WriteUInt32(1, field_names[0], ChangeVal);
      }
      if (hasLiveTime) {
        output.WriteMessage(2, field_names[1], LiveTime);
      }
      // Unknown fields retained from parsing are re-emitted after the known ones.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// Sentinel -1 marks the size as not computed; after the first computation the cached count is
    /// reused.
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
      if (hasChangeVal) {
        // A varint grows with the value: 5 takes one tag byte plus one data byte (2), while 300
        // takes one tag byte plus two data bytes (3).
        size += pb::CodedOutputStream.ComputeUInt32Size(1, ChangeVal);
      }
      if (hasLiveTime) {
        // Tag byte, length prefix and the nested body. An empty LiveTime still adds 2 bytes.
        size += pb::CodedOutputStream.ComputeMessageSize(2, LiveTime);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    public static TProtoSuddenChangeUint ParseFrom(pb::ByteString data) {
      // Each overload feeds the input to a new builder, then freezes the result with BuildParsed;
      // the cast brings back the concrete Builder type.
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoSuddenChangeUint ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoSuddenChangeUint ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoSuddenChangeUint ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoSuddenChangeUint ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoSuddenChangeUint ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TProtoSuddenChangeUint ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoSuddenChangeUint ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TProtoSuddenChangeUint ParseDelimitedFrom(global::System.IO.Stream input) {
      // Expects a length prefix before the message body, so messages written one after another in
      // a stream can be read back one at a time.
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static TProtoSuddenChangeUint ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    private TProtoSuddenChangeUint MakeReadOnly() {
      // Hands back the same object. The read-only guarantee comes from the Builder abandoning this
      // instance once built.
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(TProtoSuddenChangeUint prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoSuddenChangeUint, TProtoSuddenChangeUint.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      internal Builder(TProtoSuddenChangeUint cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// Set while result might be visible elsewhere (the default, a prototype or an already built
      /// message), forcing a copy before any edit.
      /// </summary>
      private bool resultIsReadOnly;

      private TProtoSuddenChangeUint result;

      /// <summary>
      /// Runs at the start of every mutator. A shared result is replaced by a new instance that
      /// receives the old values through MergeFrom. The flag is lowered first, so the
      /// PrepareBuilder inside that MergeFrom finds nothing to copy and the recursion stops.
      /// </summary>
      private TProtoSuddenChangeUint PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoSuddenChangeUint original = result;
          result = new TProtoSuddenChangeUint();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TProtoSuddenChangeUint MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        // Resets by pointing back at the shared default; no per-field clearing is needed.
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      public override Builder Clone() {
        // Sharing is kept when result is already shared. Otherwise the values are copied, so the
        // clone and this builder stay independent.
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.TProtoSuddenChangeUint.Descriptor; }
      }

      public override TProtoSuddenChangeUint DefaultInstanceForType {
        get { return TProtoSuddenChangeUint.DefaultInstance; }
      }

      public override TProtoSuddenChangeUint BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        // After this the builder treats result as published, and any later setter copies it before
        // writing.
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoSuddenChangeUint) {
          return MergeFrom((TProtoSuddenChangeUint) other);
        } else {
          // Messages of other types are merged by the base class.
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(TProtoSuddenChangeUint other) {
        // Merging the empty default adds nothing, so returning early also avoids a copy.
        if (other == TProtoSuddenChangeUint.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasChangeVal) {
          // changeVal is replaced outright, while liveTime below is merged into any existing
          // value.
          ChangeVal = other.ChangeVal;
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

      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag carrying a field name is converted to the real tag through the sorted name
          // table. An unmatched name is stored as an unknown field and the loop moves on.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoSuddenChangeUintFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoSuddenChangeUintFieldTags[field_ordinal];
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
              // A zero tag from binary input is invalid and ends parsing with an exception.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // Reaching an end-group tag ends this message, which was read as part of an
              // enclosing group. Pending unknown fields are saved first.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              // Unrecognised tags are preserved rather than skipped, so reserializing keeps them.
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              // The varint is read straight into changeVal_, and the read's success becomes
              // hasChangeVal.
              result.hasChangeVal = input.ReadUInt32(ref result.changeVal_);
              break;
            }
            case 18: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              // Repeated liveTime entries are combined: the earlier value seeds the sub-builder
              // and the new bytes merge on top.
              if (result.hasLiveTime) {
                subBuilder.MergeFrom(LiveTime);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              // Assigning through the setter also marks liveTime as present.
              LiveTime = subBuilder.BuildPartial();
              break;
            }
          }
        }

        // At normal end of input, collected unknown fields are stored once.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasChangeVal {
        get { return result.hasChangeVal; }
      }

      [global::System.CLSCompliant(false)]
      public uint ChangeVal {
        get { return result.ChangeVal; }
        set { SetChangeVal(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetChangeVal(uint value) {
        PrepareBuilder();
        result.hasChangeVal = true;
        result.changeVal_ = value;
        return this;
      }

      public Builder ClearChangeVal() {
        PrepareBuilder();
        result.hasChangeVal = false;
        result.changeVal_ = 0;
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
        // The null check runs before PrepareBuilder, so a rejected argument leaves the builder as
        // it was.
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
        // The builder is built immediately, so changes made to builderForValue afterwards do not
        // affect this message.
        result.liveTime_ = builderForValue.Build();
        return this;
      }

      public Builder MergeLiveTime(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        // A field-by-field merge happens only when a real value is already present. Otherwise the
        // argument is stored directly.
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
        // Nulled so that the getter falls back to the shared empty UInt32Value.
        result.liveTime_ = null;
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
