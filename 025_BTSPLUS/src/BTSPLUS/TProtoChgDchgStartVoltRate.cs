/*
 * Holds a two-field record, an unsigned Time and a float Volt, and converts it to and from
 * protocol buffer wire format through the Google.ProtocolBuffers runtime. Messages are filled only
 * through the nested Builder: each static ParseFrom creates a Builder, its MergeFrom loop reads
 * tags from the input into a private instance, and BuildParsed hands that instance back. Each
 * field pairs a value with a has-flag, and only flagged fields are sized and written, so an unset
 * field and a field set to zero stay distinct. The Builder copies its instance before the first
 * change whenever that instance might already be shared, so built messages stay as they were
 * returned.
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
  /// Message TProtoChgDchgStartVoltRate of StepInfo.proto (BTSPLUS.StepInfo), fields and numbers as its embedded descriptor gives them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoChgDchgStartVoltRate : pb::GeneratedMessage<TProtoChgDchgStartVoltRate, TProtoChgDchgStartVoltRate.Builder>, ProtoInterface {
    /// <summary>
    /// Shared empty message, returned by DefaultInstance and used by new or cleared Builders as
    /// their starting point; MergeFrom compares against it by reference to skip merging.
    /// </summary>
    private static readonly TProtoChgDchgStartVoltRate defaultInstance;

    /// <summary>
    /// Field names in ordinal sort order, because the parse loop finds a named field with
    /// Array.BinarySearch; WriteTo therefore indexes this array by alphabetical position, not by
    /// field number.
    /// </summary>
    private static readonly string[] _tProtoChgDchgStartVoltRateFieldNames;

    /// <summary>
    /// Wire tags parallel to the names array, each being the field number shifted left three bits
    /// plus the wire type: Time is (1 &lt;&lt; 3) | 0 = 8 for a varint, Volt is (2 &lt;&lt; 3) | 5
    /// = 21 for a fixed 32-bit value.
    /// </summary>
    private static readonly uint[] _tProtoChgDchgStartVoltRateFieldTags;

    static TProtoChgDchgStartVoltRate() {
      defaultInstance = new TProtoChgDchgStartVoltRate().MakeReadOnly();
      _tProtoChgDchgStartVoltRateFieldNames = new string[] { "Time", "Volt",  };
      _tProtoChgDchgStartVoltRateFieldTags = new uint[] { 8, 21,  };
      // Reading StepInfo.Descriptor makes StepInfo run its static initialization, which the
      // Descriptor and InternalFieldAccessors properties read from; the comparison result itself
      // is discarded.
      object.ReferenceEquals(global::BTSPLUS.StepInfo.Descriptor, null);
    }

    /// <summary>
    /// Private so that instances come only from the static initializer and from
    /// Builder.PrepareBuilder.
    /// </summary>
    private TProtoChgDchgStartVoltRate() { }

    public static TProtoChgDchgStartVoltRate DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoChgDchgStartVoltRate DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoChgDchgStartVoltRate ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.StepInfo.internal__static_BTSPLUS_TProtoChgDchgStartVoltRate__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoChgDchgStartVoltRate, TProtoChgDchgStartVoltRate.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.StepInfo.internal__static_BTSPLUS_TProtoChgDchgStartVoltRate__FieldAccessorTable; }
    }

    public const int TimeFieldNumber = 1;

    /// <summary>
    /// Set only by the Builder; WriteTo and CalcSerializedSize skip Time while it is false, so a
    /// parsed zero and an absent field stay distinguishable.
    /// </summary>
    private bool hasTime;

    private uint time_ = 0;

    public bool HasTime {
      get { return hasTime; }
    }

    [global::System.CLSCompliant(false)]
    public uint Time {
      get { return time_; }
    }

    public const int VoltFieldNumber = 2;

    private bool hasVolt;

    private float volt_ = 0F;

    public bool HasVolt {
      get { return hasVolt; }
    }

    public float Volt {
      get { return volt_; }
    }

    public override bool IsInitialized {
      get {
        // No field is required, so any combination of set and unset fields counts as complete and
        // there is nothing for a completeness check to reject.
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills memoizedSerializedSize before writing; the returned value is not used here.
      CalcSerializedSize();
      string[] field_names = _tProtoChgDchgStartVoltRateFieldNames;
      // Fields go out in field-number order, each only when its has-flag is set, followed by any
      // unknown fields kept from parsing.
      if (hasTime) {
        output.WriteUInt32(1, field_names[0], Time);
      }
      if (hasVolt) {
        output.WriteFloat(2, field_names[1], Volt);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 marks the size as not yet computed; once filled it is never reset, so it holds only while
    /// the instance no longer changes after its size is first taken.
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
    /// Sums tag plus value bytes for each flagged field and caches the total: with Time = 300 and
    /// Volt set, Time takes 1 tag byte plus a 2-byte varint and Volt 1 tag byte plus 4 fixed bytes,
    /// giving 8 plus the unknown fields.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasTime) {
        size += pb::CodedOutputStream.ComputeUInt32Size(1, Time);
      }
      if (hasVolt) {
        size += pb::CodedOutputStream.ComputeFloatSize(2, Volt);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    public static TProtoChgDchgStartVoltRate ParseFrom(pb::ByteString data) {
      // Every ParseFrom overload follows the same path: a fresh Builder merges the whole input,
      // then BuildParsed returns its instance.
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoChgDchgStartVoltRate ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoChgDchgStartVoltRate ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoChgDchgStartVoltRate ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoChgDchgStartVoltRate ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoChgDchgStartVoltRate ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TProtoChgDchgStartVoltRate ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoChgDchgStartVoltRate ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TProtoChgDchgStartVoltRate ParseDelimitedFrom(global::System.IO.Stream input) {
      // The delimited variants first read a length prefix and parse only that many bytes, so
      // several messages can follow one another in one stream.
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static TProtoChgDchgStartVoltRate ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Returns the same instance unchanged; read-only state is tracked only by the Builder's
    /// resultIsReadOnly flag.
    /// </summary>
    private TProtoChgDchgStartVoltRate MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    /// <summary>
    /// The new Builder shares this instance and copies it only on its first change.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(TProtoChgDchgStartVoltRate prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoChgDchgStartVoltRate, TProtoChgDchgStartVoltRate.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      /// <summary>
      /// Starts on the shared default instance, marked read-only so the first setter or merge
      /// replaces it with a private copy.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      internal Builder(TProtoChgDchgStartVoltRate cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result may be shared with a built message or the default instance; every
      /// mutating method calls PrepareBuilder first so it never writes into such an instance.
      /// </summary>
      private bool resultIsReadOnly;

      private TProtoChgDchgStartVoltRate result;

      /// <summary>
      /// Copy on write: swaps in a new instance and merges the old one into it. The flag is cleared
      /// before MergeFrom runs, so MergeFrom's own call to PrepareBuilder finds nothing to do; when
      /// the old instance is the default, MergeFrom returns at once and the new empty instance
      /// already matches it.
      /// </summary>
      private TProtoChgDchgStartVoltRate PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoChgDchgStartVoltRate original = result;
          result = new TProtoChgDchgStartVoltRate();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TProtoChgDchgStartVoltRate MessageBeingBuilt {
        // Going through PrepareBuilder means the base class only ever receives a private, writable
        // instance.
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        // Drops the current instance rather than clearing its fields, since it may belong to a
        // message already built.
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      public override Builder Clone() {
        // A read-only instance can be shared by both builders; a writable one is copied field by
        // field so the clone and this builder never write to the same object.
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.TProtoChgDchgStartVoltRate.Descriptor; }
      }

      public override TProtoChgDchgStartVoltRate DefaultInstanceForType {
        get { return TProtoChgDchgStartVoltRate.DefaultInstance; }
      }

      public override TProtoChgDchgStartVoltRate BuildPartial() {
        // Marking the instance read-only hands it over: a later setter on this builder copies it
        // first instead of changing the returned message, and calling this twice without changes
        // returns the same instance.
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        // Messages of other types go to the base class's general merge.
        if (other is TProtoChgDchgStartVoltRate) {
          return MergeFrom((TProtoChgDchgStartVoltRate) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(TProtoChgDchgStartVoltRate other) {
        // Reference check against the empty default; merging it would change nothing.
        if (other == TProtoChgDchgStartVoltRate.DefaultInstance) return this;
        PrepareBuilder();
        // Only fields set in other overwrite this builder's values; unset ones leave existing
        // values as they are, and unknown fields are combined.
        if (other.HasTime) {
          Time = other.Time;
        }
        if (other.HasVolt) {
          Volt = other.Volt;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        // Created only when an unrecognized field appears, seeded from the unknown fields already
        // held so earlier unknown data is kept.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a name means the input identifies fields by name; the name is mapped
          // to its numeric tag, or the field is stored as unknown if the name is not in the list.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoChgDchgStartVoltRateFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoChgDchgStartVoltRateFieldTags[field_ordinal];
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
              // A zero tag without a name is not a valid field key, so parsing stops with an
              // exception.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is read as a group inside another
              // message; unknown fields gathered so far are still saved.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // Any other tag, including a known field sent with a different wire type, is kept as
              // an unknown field and written back by WriteTo.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              // The read's return value becomes the has-flag, so the field counts as present only
              // if a value was actually read.
              result.hasTime = input.ReadUInt32(ref result.time_);
              break;
            }
            case 21: {
              // Tag 21 accepts Volt only as a fixed 32-bit float; the same field number with a
              // varint wire type would arrive as 16 and land in unknown fields.
              result.hasVolt = input.ReadFloat(ref result.volt_);
              break;
            }
          }
        }

        // Reached at the end of input; unknown fields are committed once here instead of per
        // field.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasTime {
        get { return result.hasTime; }
      }

      [global::System.CLSCompliant(false)]
      public uint Time {
        get { return result.Time; }
        set { SetTime(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetTime(uint value) {
        PrepareBuilder();
        // Setting the flag makes the value serialize even when it is zero.
        result.hasTime = true;
        result.time_ = value;
        return this;
      }

      public Builder ClearTime() {
        PrepareBuilder();
        // Clearing resets both the flag and the value to 0, so the field is omitted from output.
        result.hasTime = false;
        result.time_ = 0;
        return this;
      }

      public bool HasVolt {
        get { return result.hasVolt; }
      }

      public float Volt {
        get { return result.Volt; }
        set { SetVolt(value); }
      }

      public Builder SetVolt(float value) {
        PrepareBuilder();
        result.hasVolt = true;
        result.volt_ = value;
        return this;
      }

      public Builder ClearVolt() {
        PrepareBuilder();
        result.hasVolt = false;
        result.volt_ = 0F;
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
