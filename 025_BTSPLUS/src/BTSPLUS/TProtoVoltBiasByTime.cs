/*
 * Holds an unsigned Time (field 1) and a float Bias (field 2), both optional, together with any
 * unrecognised fields, and reads and writes them in protocol buffer wire format. Construction goes
 * through the nested Builder, which shares a starting message until its first change, then edits a
 * private copy and shares it again once built. Parsing runs ParseFrom, then Builder.MergeFrom on
 * the input, then BuildParsed; writing runs WriteTo after caching the byte size. A has-flag per
 * field means a stored 0 is written while an unset field is omitted.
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
  /// Message TProtoVoltBiasByTime of StepInfo.proto (BTSPLUS.StepInfo), fields and numbers as its embedded descriptor gives them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoVoltBiasByTime : pb::GeneratedMessage<TProtoVoltBiasByTime, TProtoVoltBiasByTime.Builder>, ProtoInterface {
    /// <summary>
    /// Empty message shared by DefaultInstance, by new and cleared builders, and by the reference
    /// check in MergeFrom.
    /// </summary>
    private static readonly TProtoVoltBiasByTime defaultInstance;

    /// <summary>
    /// Names kept in ordinal order, "bias" before "time", for the binary search in MergeFrom; this
    /// is not field-number order, so index 0 is Bias and index 1 is Time.
    /// </summary>
    private static readonly string[] _tProtoVoltBiasByTimeFieldNames;

    /// <summary>
    /// Tags pair with the names by index: "bias" gives 21 = 2×8+5, a fixed 32-bit float, and "time"
    /// gives 8 = 1×8+0, a varint.
    /// </summary>
    private static readonly uint[] _tProtoVoltBiasByTimeFieldTags;

    static TProtoVoltBiasByTime() {
      defaultInstance = new TProtoVoltBiasByTime().MakeReadOnly();
      _tProtoVoltBiasByTimeFieldNames = new string[] { "bias", "time",  };
      _tProtoVoltBiasByTimeFieldTags = new uint[] { 21, 8,  };
      // Reading StepInfo.Descriptor makes sure that class, which holds the descriptor and accessor
      // table used below, is initialised before this type is used; the result is discarded.
      object.ReferenceEquals(global::BTSPLUS.StepInfo.Descriptor, null);
    }

    private TProtoVoltBiasByTime() { }

    public static TProtoVoltBiasByTime DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoVoltBiasByTime DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoVoltBiasByTime ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.StepInfo.internal__static_BTSPLUS_TProtoVoltBiasByTime__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoVoltBiasByTime, TProtoVoltBiasByTime.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.StepInfo.internal__static_BTSPLUS_TProtoVoltBiasByTime__FieldAccessorTable; }
    }

    public const int TimeFieldNumber = 1;

    /// <summary>
    /// Set only by SetTime or by parsing; when false, Time is left out of both the output and the
    /// size.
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

    public const int BiasFieldNumber = 2;

    private bool hasBias;

    /// <summary>
    /// The float is always written as four bytes, whatever its value, unlike the varint Time.
    /// </summary>
    private float bias_ = 0F;

    public bool HasBias {
      get { return hasBias; }
    }

    public float Bias {
      get { return bias_; }
    }

    /// <summary>
    /// No field is required, so even an empty instance is complete.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills the size cache so SerializedSize can return it later without recalculating.
      CalcSerializedSize();
      string[] field_names = _tProtoVoltBiasByTimeFieldNames;
      if (hasTime) {
        // field_names[1] is "time" because the name array is sorted by name; using index 0 here
        // would attach Bias's name to Time.
        output.WriteUInt32(1, field_names[1], Time);
      }
      if (hasBias) {
        output.WriteFloat(2, field_names[0], Bias);
      }
      // Unknown fields kept from parsing are appended unchanged after the known ones.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 marks the size as not computed; any other value is returned without recalculation.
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
    /// Adds tag and value lengths of present fields plus unknown fields and caches the sum.
    /// Example: Time = 1000 and Bias = 0.5 give 1 tag byte + 2 varint bytes for Time and 1 tag byte
    /// + 4 bytes for Bias, 8 bytes in all.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasTime) {
        size += pb::CodedOutputStream.ComputeUInt32Size(1, Time);
      }
      if (hasBias) {
        size += pb::CodedOutputStream.ComputeFloatSize(2, Bias);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    public static TProtoVoltBiasByTime ParseFrom(pb::ByteString data) {
      // Each overload merges the whole input into a new builder; repeated occurrences of a field
      // leave the last value.
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoVoltBiasByTime ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoVoltBiasByTime ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoVoltBiasByTime ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoVoltBiasByTime ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoVoltBiasByTime ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TProtoVoltBiasByTime ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoVoltBiasByTime ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TProtoVoltBiasByTime ParseDelimitedFrom(global::System.IO.Stream input) {
      // Expects a length prefix before the message bytes and reads only that many, leaving the
      // stream at the next message.
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static TProtoVoltBiasByTime ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Hands back this instance as is; the builder's read-only flag is what keeps it from further
    /// change.
    /// </summary>
    private TProtoVoltBiasByTime MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    /// <summary>
    /// Shares prototype until the builder's first change, so prototype is never modified through
    /// it.
    /// </summary>
    public static Builder CreateBuilder(TProtoVoltBiasByTime prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoVoltBiasByTime, TProtoVoltBiasByTime.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      internal Builder(TProtoVoltBiasByTime cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result may be seen outside this builder; setters then copy it first through
      /// PrepareBuilder.
      /// </summary>
      private bool resultIsReadOnly;

      private TProtoVoltBiasByTime result;

      /// <summary>
      /// Swaps a shared result for a new message and merges the old values in. The flag is cleared
      /// before the merge, since MergeFrom calls PrepareBuilder again and would otherwise recurse
      /// forever.
      /// </summary>
      private TProtoVoltBiasByTime PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoVoltBiasByTime original = result;
          result = new TProtoVoltBiasByTime();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TProtoVoltBiasByTime MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Points back at DefaultInstance rather than clearing fields, so messages already built from
      /// this builder keep their values.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A shared result can be passed on as is because either builder copies before writing; a
      /// private one is merged into a new builder so later changes stay separate.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.TProtoVoltBiasByTime.Descriptor; }
      }

      public override TProtoVoltBiasByTime DefaultInstanceForType {
        get { return TProtoVoltBiasByTime.DefaultInstance; }
      }

      /// <summary>
      /// Marks the result shared before returning it, so later setters start a new copy; repeated
      /// calls return the same message.
      /// </summary>
      public override TProtoVoltBiasByTime BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoVoltBiasByTime) {
          return MergeFrom((TProtoVoltBiasByTime) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(TProtoVoltBiasByTime other) {
        // Merging the default instance would change nothing, so it is skipped by reference without
        // copying.
        if (other == TProtoVoltBiasByTime.DefaultInstance) return this;
        PrepareBuilder();
        // Present fields in other overwrite the values here; fields other lacks keep their current
        // values.
        if (other.HasTime) {
          Time = other.Time;
        }
        if (other.HasBias) {
          Bias = other.Bias;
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
        // Loops until ReadTag reports end of input, or an end-group tag returns early.
        while (input.ReadTag(out tag, out field_name)) {
          // Input that names its fields gives tag 0 with a name; a known name is turned into its
          // tag, and an unknown name is kept as an unknown field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoVoltBiasByTimeFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoVoltBiasByTimeFieldTags[field_ordinal];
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
              // Tag 0 with no name cannot be a field key, so parsing fails with an exception.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag closes this message when it is parsed as a group inside another;
              // collected unknown fields are stored before returning.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // Unrecognised tags, including a field number with an unexpected wire type, go to an
              // unknown set created once from the existing unknown fields.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              result.hasTime = input.ReadUInt32(ref result.time_);
              break;
            }
            // Tag 21 is read with ReadFloat as four little-endian bytes, and the has-flag takes
            // its return value.
            case 21: {
              result.hasBias = input.ReadFloat(ref result.bias_);
              break;
            }
          }
        }

        // The unknown set is stored only if some unknown field was read.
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
        result.hasTime = true;
        result.time_ = value;
        return this;
      }

      public Builder ClearTime() {
        PrepareBuilder();
        result.hasTime = false;
        result.time_ = 0;
        return this;
      }

      public bool HasBias {
        get { return result.hasBias; }
      }

      public float Bias {
        get { return result.Bias; }
        set { SetBias(value); }
      }

      /// <summary>
      /// Any float is accepted, including NaN and infinities, and the field is marked present.
      /// </summary>
      public Builder SetBias(float value) {
        PrepareBuilder();
        result.hasBias = true;
        result.bias_ = value;
        return this;
      }

      /// <summary>
      /// Resets both the flag and the value, so Bias is omitted from output again.
      /// </summary>
      public Builder ClearBias() {
        PrepareBuilder();
        result.hasBias = false;
        result.bias_ = 0F;
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
