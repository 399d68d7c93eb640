/*
 * Holds an immutable message of four optional unsigned 32-bit values (ProcessType, TimeStamp,
 * RtcType, TimeZone) and converts it to and from the protocol buffers wire format. Instances are
 * filled only through the nested Builder, which copies on write. It shares a frozen message until
 * the first change, then works on a private copy that BuildPartial freezes and hands out. Parsing
 * always goes through ParseFrom, a new Builder, MergeFrom over the input and then BuildParsed,
 * while writing goes through WriteTo, which first caches the size. Each field keeps its own
 * presence flag, so a field set to 0 is still written while a cleared or never-set field is not.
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
  /// Message TPacketRtc of PlusCmd.proto (BTSPLUS.PlusCmd). The project does not carry that .proto file: its fields are the ones
  /// the callers use, with their types, numbered as the descriptor in that holder records them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TPacketRtc : pb::GeneratedMessage<TPacketRtc, TPacketRtc.Builder>, ProtoInterface {
    /// <summary>
    /// Shared empty, read-only instance. Every builder starts from it, and MergeFrom treats it as
    /// having nothing to merge.
    /// </summary>
    private static readonly TPacketRtc defaultInstance;

    /// <summary>
    /// Field names are in ordinal sort order, not field-number order, because MergeFrom looks names
    /// up with Array.BinarySearch. Index i here pairs with index i of _tPacketRtcFieldTags.
    /// </summary>
    private static readonly string[] _tPacketRtcFieldNames;

    /// <summary>
    /// Each wire tag is the field number shifted left three bits, ORed with wire type 0 (varint).
    /// RtcType is field 3, so its tag is 3 &lt;&lt; 3 | 0 = 24.
    /// </summary>
    private static readonly uint[] _tPacketRtcFieldTags;

    static TPacketRtc() {
      defaultInstance = new TPacketRtc().MakeReadOnly();
      _tPacketRtcFieldNames = new string[] { "ProcessType", "RtcType", "TimeStamp", "TimeZone",  };
      _tPacketRtcFieldTags = new uint[] { 8, 24, 16, 32,  };
      // Reads PlusCmd.Descriptor only to make sure PlusCmd's static initialization has run. The
      // comparison result itself is discarded.
      object.ReferenceEquals(global::BTSPLUS.PlusCmd.Descriptor, null);
    }

    /// <summary>
    /// The constructor is private, so outside code gets instances only through DefaultInstance, the
    /// Builder or ParseFrom.
    /// </summary>
    private TPacketRtc() { }

    public static TPacketRtc DefaultInstance {
      get { return defaultInstance; }
    }

    public override TPacketRtc DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TPacketRtc ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.PlusCmd.internal__static_BTSPLUS_TPacketRtc__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TPacketRtc, TPacketRtc.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.PlusCmd.internal__static_BTSPLUS_TPacketRtc__FieldAccessorTable; }
    }

    public const int ProcessTypeFieldNumber = 1;

    /// <summary>
    /// The presence flag is kept apart from the value. SetProcessType(0) sets it to true, so 0 is
    /// still serialized, while ClearProcessType resets it.
    /// </summary>
    private bool hasProcessType;

    private uint processType_ = 0;

    public bool HasProcessType {
      get { return hasProcessType; }
    }

    [global::System.CLSCompliant(false)]
    public uint ProcessType {
      get { return processType_; }
    }

    public const int TimeStampFieldNumber = 2;

    private bool hasTimeStamp;

    private uint timeStamp_ = 0;

    public bool HasTimeStamp {
      get { return hasTimeStamp; }
    }

    [global::System.CLSCompliant(false)]
    public uint TimeStamp {
      get { return timeStamp_; }
    }

    public const int RtcTypeFieldNumber = 3;

    private bool hasRtcType;

    private uint rtcType_ = 0;

    public bool HasRtcType {
      get { return hasRtcType; }
    }

    [global::System.CLSCompliant(false)]
    public uint RtcType {
      get { return rtcType_; }
    }

    public const int TimeZoneFieldNumber = 4;

    private bool hasTimeZone;

    private uint timeZone_ = 0;

    public bool HasTimeZone {
      get { return hasTimeZone; }
    }

    [global::System.CLSCompliant(false)]
    public uint TimeZone {
      get { return timeZone_; }
    }

    /// <summary>
    /// This always returns true because none of the four fields is checked, so an absent field
    /// never makes a build fail here.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // The size is filled in memoizedSerializedSize before writing, so later SerializedSize reads
      // reuse it. Fields are then written in field-number order 1 to 4, each only if its flag is
      // set, followed by any unknown fields kept from parsing.
      CalcSerializedSize();
      string[] field_names = _tPacketRtcFieldNames;
      if (hasProcessType) {
        output.WriteUInt32(1, field_names[0], ProcessType);
      }
      if (hasTimeStamp) {
        // The name index follows the sorted name array, not the field number, which puts TimeStamp
        // at index 2 and RtcType at index 1.
        output.WriteUInt32(2, field_names[2], TimeStamp);
      }
      if (hasRtcType) {
        output.WriteUInt32(3, field_names[1], RtcType);
      }
      if (hasTimeZone) {
        output.WriteUInt32(4, field_names[3], TimeZone);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means the size has not been computed yet. A real size is never negative, so any other
    /// value is returned as it is.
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

      // Each set field adds its tag length plus its varint length. For example, ProcessType = 300
      // costs 1 byte for tag 8 and 2 bytes for the varint, 3 bytes in all, and that is the total
      // if no other field or unknown field is present.
      size = 0;
      if (hasProcessType) {
        size += pb::CodedOutputStream.ComputeUInt32Size(1, ProcessType);
      }
      if (hasTimeStamp) {
        size += pb::CodedOutputStream.ComputeUInt32Size(2, TimeStamp);
      }
      if (hasRtcType) {
        size += pb::CodedOutputStream.ComputeUInt32Size(3, RtcType);
      }
      if (hasTimeZone) {
        size += pb::CodedOutputStream.ComputeUInt32Size(4, TimeZone);
      }
      // Unknown fields collected during parsing are counted too, so a message that is read and
      // written again keeps their bytes.
      size += UnknownFields.SerializedSize;
      // The cached value is returned by later SerializedSize or WriteTo calls without recomputing.
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// Every ParseFrom overload builds a fresh Builder, merges the whole input into it and finishes
    /// with BuildParsed. The overloads differ only in the input source and in whether an
    /// ExtensionRegistry is passed.
    /// </summary>
    public static TPacketRtc ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TPacketRtc ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TPacketRtc ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TPacketRtc ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TPacketRtc ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TPacketRtc ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TPacketRtc ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TPacketRtc ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Reads a varint length prefix first and then only that many bytes, so several messages can
    /// follow one another in a single stream.
    /// </summary>
    public static TPacketRtc ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static TPacketRtc ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Only scalar fields exist here, so freezing needs no work. The Builder tracks read-only state
    /// itself through resultIsReadOnly.
    /// </summary>
    private TPacketRtc MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    /// <summary>
    /// The new builder starts out sharing this instance and copies it on the first change, so this
    /// message is never altered.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(TPacketRtc prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TPacketRtc, TPacketRtc.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      /// <summary>
      /// Starts from the shared default instance, marked read-only, so nothing is allocated until
      /// the first change.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      internal Builder(TPacketRtc cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;

      private TPacketRtc result;

      /// <summary>
      /// Copy-on-write step that runs before every change. If result is shared, a new instance is
      /// made and the old values are merged into it. resultIsReadOnly is cleared before MergeFrom
      /// runs because MergeFrom calls PrepareBuilder again, and with the flag still set the two
      /// would call each other without end.
      /// </summary>
      private TPacketRtc PrepareBuilder() {
        if (resultIsReadOnly) {
          TPacketRtc original = result;
          result = new TPacketRtc();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TPacketRtc MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Points back at the default instance instead of clearing the fields, because the current
      /// result may already have been handed out by BuildPartial.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared by both builders. A mutable one is copied through
      /// MergeFrom so that the two builders never change the same instance.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.TPacketRtc.Descriptor; }
      }

      public override TPacketRtc DefaultInstanceForType {
        get { return TPacketRtc.DefaultInstance; }
      }

      /// <summary>
      /// Freezes and returns the working instance. The next setter on this builder copies it first
      /// through PrepareBuilder, so the returned message stays unchanged. A second call with no
      /// changes in between returns the same instance.
      /// </summary>
      public override TPacketRtc BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Messages of any other type are merged by the base class.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TPacketRtc) {
          return MergeFrom((TPacketRtc) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Only fields that are set in other overwrite this builder's values; unset ones leave the
      /// current values in place, and unknown fields are merged in. Merging the default instance
      /// returns at once and does not even trigger the copy.
      /// </summary>
      public override Builder MergeFrom(TPacketRtc other) {
        if (other == TPacketRtc.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasProcessType) {
          ProcessType = other.ProcessType;
        }
        if (other.HasTimeStamp) {
          TimeStamp = other.TimeStamp;
        }
        if (other.HasRtcType) {
          RtcType = other.RtcType;
        }
        if (other.HasTimeZone) {
          TimeZone = other.TimeZone;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the input ends or an end-group tag appears. Each known tag stores its
      /// value and presence flag. Any other tag goes into an unknown-field set, which is created on
      /// first need, seeded with the existing unknown fields and assigned back at the end.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag that carries a name comes from an input that identifies fields by name. The
          // name is mapped to its wire tag through the sorted name table, for example TimeZone to
          // 32, and an unmatched name is stored as an unknown field, skipping the switch.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tPacketRtcFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tPacketRtcFieldTags[field_ordinal];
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
              // A zero tag with no name is not a valid field, so the parse is aborted.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message's share of the input, so the method saves any
              // unknown fields and returns early.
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
              // The result of the read becomes the presence flag.
              result.hasProcessType = input.ReadUInt32(ref result.processType_);
              break;
            }
            case 16: {
              result.hasTimeStamp = input.ReadUInt32(ref result.timeStamp_);
              break;
            }
            case 24: {
              result.hasRtcType = input.ReadUInt32(ref result.rtcType_);
              break;
            }
            case 32: {
              result.hasTimeZone = input.ReadUInt32(ref result.timeZone_);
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
      /// Builder getters read result directly without PrepareBuilder, so reading never makes a
      /// copy.
      /// </summary>
      public bool HasProcessType {
        get { return result.hasProcessType; }
      }

      [global::System.CLSCompliant(false)]
      public uint ProcessType {
        get { return result.ProcessType; }
        set { SetProcessType(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetProcessType(uint value) {
        // Every setter runs PrepareBuilder first so it never writes into a shared or already built
        // message, then sets the flag together with the value.
        PrepareBuilder();
        result.hasProcessType = true;
        result.processType_ = value;
        return this;
      }

      public Builder ClearProcessType() {
        PrepareBuilder();
        // Clearing resets both the flag and the value, so the field is left out of WriteTo and
        // reads as 0 again.
        result.hasProcessType = false;
        result.processType_ = 0;
        return this;
      }

      public bool HasTimeStamp {
        get { return result.hasTimeStamp; }
      }

      [global::System.CLSCompliant(false)]
      public uint TimeStamp {
        get { return result.TimeStamp; }
        set { SetTimeStamp(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetTimeStamp(uint value) {
        // Same copy-then-set order as SetProcessType. TimeStamp is field 2 and is read back under
        // tag 16.
        PrepareBuilder();
        result.hasTimeStamp = true;
        result.timeStamp_ = value;
        return this;
      }

      public Builder ClearTimeStamp() {
        PrepareBuilder();
        result.hasTimeStamp = false;
        result.timeStamp_ = 0;
        return this;
      }

      public bool HasRtcType {
        get { return result.hasRtcType; }
      }

      [global::System.CLSCompliant(false)]
      public uint RtcType {
        get { return result.RtcType; }
        set { SetRtcType(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetRtcType(uint value) {
        PrepareBuilder();
        result.hasRtcType = true;
        result.rtcType_ = value;
        return this;
      }

      public Builder ClearRtcType() {
        // Same reset as ClearProcessType, so RtcType is dropped from the output.
        PrepareBuilder();
        result.hasRtcType = false;
        result.rtcType_ = 0;
        return this;
      }

      public bool HasTimeZone {
        get { return result.hasTimeZone; }
      }

      [global::System.CLSCompliant(false)]
      public uint TimeZone {
        get { return result.TimeZone; }
        set { SetTimeZone(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetTimeZone(uint value) {
        // TimeZone is field 4 and is written with tag 32 whenever its flag is set, even when the
        // value is 0.
        PrepareBuilder();
        result.hasTimeZone = true;
        result.timeZone_ = value;
        return this;
      }

      public Builder ClearTimeZone() {
        PrepareBuilder();
        result.hasTimeZone = false;
        result.timeZone_ = 0;
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
