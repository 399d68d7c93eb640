/*
 * Holds an immutable protocol buffer message with an optional float TheDT (field 1) and an
 * optional unsigned Timedt (field 2), and converts it to and from the wire format. Parsing creates
 * a Builder, merges the input into it through MergeFrom and finishes with BuildParsed. WriteTo
 * writes the present fields using the size cached by CalcSerializedSize. The Builder holds a
 * single message that it copies only when first changed after being shared, so the default
 * instance and built messages stay as they are. Each value has a has-flag, and unflagged fields
 * are skipped by merge, size and write.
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
  /// Message TProtoDTdtSetting of StepInfo.proto (BTSPLUS.StepInfo), fields and numbers as its embedded descriptor gives them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoDTdtSetting : pb::GeneratedMessage<TProtoDTdtSetting, TProtoDTdtSetting.Builder>, ProtoInterface {
    /// <summary>
    /// Shared instance with no fields set; every new builder starts from it, and merging it is a
    /// no-op.
    /// </summary>
    private static readonly TProtoDTdtSetting defaultInstance;

    /// <summary>
    /// Sorted by ordinal comparison ("theDT" before "timedt") so MergeFrom can binary-search it;
    /// the tag array below matches it index for index.
    /// </summary>
    private static readonly string[] _tProtoDTdtSettingFieldNames;

    private static readonly uint[] _tProtoDTdtSettingFieldTags;

    /// <summary>
    /// Tags are number&lt;&lt;3|wire type: TheDT is 1&lt;&lt;3|5 = 13 (fixed 32-bit float) and
    /// Timedt is 2&lt;&lt;3|0 = 16 (varint).
    /// </summary>
    static TProtoDTdtSetting() {
      defaultInstance = new TProtoDTdtSetting().MakeReadOnly();
      _tProtoDTdtSettingFieldNames = new string[] { "theDT", "timedt",  };
      _tProtoDTdtSettingFieldTags = new uint[] { 13, 16,  };
      // Reads StepInfo.Descriptor purely to force that class's static initialization; the
      // comparison result is ignored.
      object.ReferenceEquals(global::BTSPLUS.StepInfo.Descriptor, null);
    }

    private TProtoDTdtSetting() { }

    public static TProtoDTdtSetting DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoDTdtSetting DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoDTdtSetting ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.StepInfo.internal__static_BTSPLUS_TProtoDTdtSetting__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoDTdtSetting, TProtoDTdtSetting.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.StepInfo.internal__static_BTSPLUS_TProtoDTdtSetting__FieldAccessorTable; }
    }

    public const int TheDTFieldNumber = 1;

    private bool hasTheDT;

    private float theDT_ = 0F;

    public bool HasTheDT {
      get { return hasTheDT; }
    }

    public float TheDT {
      get { return theDT_; }
    }

    public const int TimedtFieldNumber = 2;

    private bool hasTimedt;

    private uint timedt_ = 0;

    public bool HasTimedt {
      get { return hasTimedt; }
    }

    [global::System.CLSCompliant(false)]
    public uint Timedt {
      get { return timedt_; }
    }

    /// <summary>
    /// No field is required, so this never reports a missing value.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Fills the size cache before writing anything. TheDT goes out first with name index 0, then
    /// Timedt with name index 1, and unknown fields come last.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _tProtoDTdtSettingFieldNames;
      if (hasTheDT) {
        output.WriteFloat(1, field_names[0], TheDT);
      }
      if (hasTimedt) {
        output.WriteUInt32(2, field_names[1], Timedt);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 marks an uncomputed size; after the first calculation the stored value is returned every
    /// time.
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
    /// Example: TheDT set and Timedt 1000000 give 5 bytes (tag plus four) plus 4 bytes (tag plus a
    /// three-byte varint, since the value is below 2^21), which is 9, plus unknown fields. An empty
    /// message gives 0.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasTheDT) {
        size += pb::CodedOutputStream.ComputeFloatSize(1, TheDT);
      }
      if (hasTimedt) {
        size += pb::CodedOutputStream.ComputeUInt32Size(2, Timedt);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// Each overload merges its whole input into an empty Builder and calls BuildParsed; they vary
    /// only in source type and whether an extension registry is supplied.
    /// </summary>
    public static TProtoDTdtSetting ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoDTdtSetting ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoDTdtSetting ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoDTdtSetting ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoDTdtSetting ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoDTdtSetting ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TProtoDTdtSetting ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoDTdtSetting ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// A length prefix is read first and only that many bytes are consumed, letting a stream carry
    /// several messages in a row.
    /// </summary>
    public static TProtoDTdtSetting ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static TProtoDTdtSetting ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Returns this as is; the read-only state lives in the Builder's flag, not in the message.
    /// </summary>
    private TProtoDTdtSetting MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    /// <summary>
    /// The builder shares this instance until it is first changed.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(TProtoDTdtSetting prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoDTdtSetting, TProtoDTdtSetting.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      /// <summary>
      /// Starts on the shared default with the read-only flag set, so the first change makes a
      /// private copy.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      internal Builder(TProtoDTdtSetting cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// Set whenever result may be referenced outside this builder; writes must then go through
      /// PrepareBuilder.
      /// </summary>
      private bool resultIsReadOnly;

      private TProtoDTdtSetting result;

      /// <summary>
      /// Makes a private copy on first write by merging the old result into a new message. The flag
      /// drops before MergeFrom because MergeFrom calls PrepareBuilder and would otherwise repeat
      /// the copy endlessly.
      /// </summary>
      private TProtoDTdtSetting PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoDTdtSetting original = result;
          result = new TProtoDTdtSetting();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TProtoDTdtSetting MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Returns to the shared default instead of zeroing fields, so earlier built messages are not
      /// touched.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// When result is read-only both builders may share it, since each copies on write; otherwise
      /// the clone merges its own copy.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.TProtoDTdtSetting.Descriptor; }
      }

      public override TProtoDTdtSetting DefaultInstanceForType {
        get { return TProtoDTdtSetting.DefaultInstance; }
      }

      /// <summary>
      /// Marks result as shared before returning it, so the caller's message is not changed by
      /// later calls on this builder.
      /// </summary>
      public override TProtoDTdtSetting BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoDTdtSetting) {
          return MergeFrom((TProtoDTdtSetting) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Fields set in other overwrite; fields it lacks keep their current values. Example: this
      /// has TheDT 2.5 and Timedt 4, and other has only TheDT 1, giving TheDT 1 and Timedt 4.
      /// </summary>
      public override Builder MergeFrom(TProtoDTdtSetting other) {
        if (other == TProtoDTdtSetting.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasTheDT) {
          TheDT = other.TheDT;
        }
        if (other.HasTimedt) {
          Timedt = other.Timedt;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tag by tag until input is exhausted or an end-group tag arrives. Anything not
      /// matched, including field 1 or 2 sent with another wire type, is kept as an unknown field
      /// in a builder seeded lazily from the existing UnknownFields.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag paired with a name comes from name-based input; a known name is turned into
          // its wire tag for the switch, and an unknown name is stored and skipped.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoDTdtSettingFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoDTdtSettingFieldTags[field_ordinal];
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
              // Tag 0 without a field name means the input is malformed.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // Ends this message when it is nested as a group; the unknown fields read so far are
              // kept before returning.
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
              // The read's return value becomes the has-flag; when the field appears twice, the
              // later value replaces the earlier.
              result.hasTheDT = input.ReadFloat(ref result.theDT_);
              break;
            }
            case 16: {
              result.hasTimedt = input.ReadUInt32(ref result.timedt_);
              break;
            }
          }
        }

        // Assigned only when unknown data turned up.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      /// <summary>
      /// Builder reads use result directly and never force a copy.
      /// </summary>
      public bool HasTheDT {
        get { return result.hasTheDT; }
      }

      public float TheDT {
        get { return result.TheDT; }
        set { SetTheDT(value); }
      }

      public Builder SetTheDT(float value) {
        PrepareBuilder();
        result.hasTheDT = true;
        result.theDT_ = value;
        return this;
      }

      public Builder ClearTheDT() {
        PrepareBuilder();
        result.hasTheDT = false;
        result.theDT_ = 0F;
        return this;
      }

      public bool HasTimedt {
        get { return result.hasTimedt; }
      }

      [global::System.CLSCompliant(false)]
      public uint Timedt {
        get { return result.Timedt; }
        set { SetTimedt(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetTimedt(uint value) {
        PrepareBuilder();
        result.hasTimedt = true;
        result.timedt_ = value;
        return this;
      }

      /// <summary>
      /// Resetting flag and value means WriteTo omits the field and merges from this message skip
      /// it.
      /// </summary>
      public Builder ClearTimedt() {
        PrepareBuilder();
        result.hasTimedt = false;
        result.timedt_ = 0;
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
