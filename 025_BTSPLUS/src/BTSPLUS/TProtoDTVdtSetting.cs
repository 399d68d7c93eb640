/*
 * Holds an immutable protocol buffer message with an optional float TheDV (field 1) and an
 * optional unsigned Timedt (field 2), and reads and writes it in the wire format. The static
 * ParseFrom methods run input through a fresh Builder's MergeFrom, and WriteTo emits the present
 * fields after CalcSerializedSize has cached the size. The Builder shares a message until its
 * first change and copies it then, which keeps the default instance and built messages unchanged.
 * Presence is tracked by a has-flag next to each value, and only present fields take part in
 * merging, sizing and writing.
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
  /// Message TProtoDTVdtSetting of StepInfo.proto (BTSPLUS.StepInfo), fields and numbers as its embedded descriptor gives them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoDTVdtSetting : pb::GeneratedMessage<TProtoDTVdtSetting, TProtoDTVdtSetting.Builder>, ProtoInterface {
    /// <summary>
    /// Empty shared instance with neither field present; builders start from it, and MergeFrom
    /// skips merges from it.
    /// </summary>
    private static readonly TProtoDTVdtSetting defaultInstance;

    /// <summary>
    /// Names must stay in ordinal order ("theDV" sorts before "timedt") for the binary search in
    /// MergeFrom; the tag array below is parallel to it.
    /// </summary>
    private static readonly string[] _tProtoDTVdtSettingFieldNames;

    private static readonly uint[] _tProtoDTVdtSettingFieldTags;

    /// <summary>
    /// Tags combine field number and wire type as number&lt;&lt;3|type: TheDV is 1&lt;&lt;3|5 = 13
    /// (fixed 32-bit float) and Timedt is 2&lt;&lt;3|0 = 16 (varint).
    /// </summary>
    static TProtoDTVdtSetting() {
      defaultInstance = new TProtoDTVdtSetting().MakeReadOnly();
      _tProtoDTVdtSettingFieldNames = new string[] { "theDV", "timedt",  };
      _tProtoDTVdtSettingFieldTags = new uint[] { 13, 16,  };
      // Touches StepInfo.Descriptor so that class's static setup has run; the boolean result is
      // discarded.
      object.ReferenceEquals(global::BTSPLUS.StepInfo.Descriptor, null);
    }

    private TProtoDTVdtSetting() { }

    public static TProtoDTVdtSetting DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoDTVdtSetting DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoDTVdtSetting ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.StepInfo.internal__static_BTSPLUS_TProtoDTVdtSetting__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoDTVdtSetting, TProtoDTVdtSetting.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.StepInfo.internal__static_BTSPLUS_TProtoDTVdtSetting__FieldAccessorTable; }
    }

    public const int TheDVFieldNumber = 1;

    private bool hasTheDV;

    private float theDV_ = 0F;

    public bool HasTheDV {
      get { return hasTheDV; }
    }

    public float TheDV {
      get { return theDV_; }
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
    /// With no required fields, this is always true.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Computes and caches the size before writing. TheDV is written first as field 1, with its
    /// name taken at sorted index 0, then Timedt at index 1, then any unknown fields.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _tProtoDTVdtSettingFieldNames;
      if (hasTheDV) {
        output.WriteFloat(1, field_names[0], TheDV);
      }
      if (hasTimedt) {
        output.WriteUInt32(2, field_names[1], Timedt);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// Size cache with -1 as the not-yet-computed mark; once filled it is returned as is and never
    /// reset here.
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
    /// Example: TheDV set and Timedt 300 give 5 bytes (tag plus four) plus 3 bytes (tag plus a
    /// two-byte varint, since 300 exceeds 127), which is 8, before unknown fields. With nothing
    /// set, the result is 0.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasTheDV) {
        size += pb::CodedOutputStream.ComputeFloatSize(1, TheDV);
      }
      if (hasTimedt) {
        size += pb::CodedOutputStream.ComputeUInt32Size(2, Timedt);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// All ParseFrom overloads merge the full input into a new Builder and finish with BuildParsed;
    /// only the input type and the optional extension registry vary.
    /// </summary>
    public static TProtoDTVdtSetting ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoDTVdtSetting ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoDTVdtSetting ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoDTVdtSetting ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoDTVdtSetting ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoDTVdtSetting ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TProtoDTVdtSetting ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoDTVdtSetting ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Reads a length prefix and then only that many bytes, so messages written back to back in one
    /// stream can be read one at a time.
    /// </summary>
    public static TProtoDTVdtSetting ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static TProtoDTVdtSetting ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Nothing to freeze, so this returns the same instance; read-only behaviour is enforced by the
    /// Builder's flag.
    /// </summary>
    private TProtoDTVdtSetting MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    /// <summary>
    /// Shares this instance with the new builder; the copy happens only on the builder's first
    /// change.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(TProtoDTVdtSetting prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoDTVdtSetting, TProtoDTVdtSetting.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      /// <summary>
      /// Begins on the shared default flagged read-only, so nothing is allocated until a value is
      /// set or merged.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      internal Builder(TProtoDTVdtSetting cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// While true, result may be referenced elsewhere and must be copied before any write.
      /// </summary>
      private bool resultIsReadOnly;

      private TProtoDTVdtSetting result;

      /// <summary>
      /// Copies on the first write: creates a new message and merges the old one in.
      /// resultIsReadOnly is set to false before MergeFrom, since MergeFrom calls back into
      /// PrepareBuilder and would otherwise copy again without end.
      /// </summary>
      private TProtoDTVdtSetting PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoDTVdtSetting original = result;
          result = new TProtoDTVdtSetting();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TProtoDTVdtSetting MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Switches back to the shared default rather than wiping fields, so a message returned by an
      /// earlier build is not affected.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result is safe to share between the two builders since each copies before
      /// writing; a writable one gets its own copy.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.TProtoDTVdtSetting.Descriptor; }
      }

      public override TProtoDTVdtSetting DefaultInstanceForType {
        get { return TProtoDTVdtSetting.DefaultInstance; }
      }

      /// <summary>
      /// After this, the builder treats result as shared, so any further change on it copies first
      /// and the returned message stays as built.
      /// </summary>
      public override TProtoDTVdtSetting BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoDTVdtSetting) {
          return MergeFrom((TProtoDTVdtSetting) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Present fields in other replace this builder's values, and absent ones leave them.
      /// Example: this has TheDV 0.5 and Timedt 10, and other has only Timedt 20, giving TheDV 0.5
      /// and Timedt 20.
      /// </summary>
      public override Builder MergeFrom(TProtoDTVdtSetting other) {
        if (other == TProtoDTVdtSetting.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasTheDV) {
          TheDV = other.TheDV;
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
      /// Loops until input ends or an end-group tag is seen. Unknown fields, including a known
      /// number arriving with a different wire type, are collected into a builder created lazily
      /// from the current UnknownFields, so none kept before are lost.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // Named input gives tag 0 with a name; a match in the sorted names becomes its wire tag,
          // and a miss is stored as unknown.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoDTVdtSettingFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoDTVdtSettingFieldTags[field_ordinal];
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
              // A bare tag 0 is rejected as malformed input.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // When this message is read as a group inside another, the end-group tag stops
              // reading here after saving the unknown fields collected so far.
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
              // The has-flag comes from the read's return value; a repeated field 1 leaves the
              // last value read.
              result.hasTheDV = input.ReadFloat(ref result.theDV_);
              break;
            }
            case 16: {
              result.hasTimedt = input.ReadUInt32(ref result.timedt_);
              break;
            }
          }
        }

        // Stored only if unknown data appeared, so clean input leaves UnknownFields untouched.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      /// <summary>
      /// Reads go straight to result and do not trigger a copy.
      /// </summary>
      public bool HasTheDV {
        get { return result.hasTheDV; }
      }

      public float TheDV {
        get { return result.TheDV; }
        set { SetTheDV(value); }
      }

      public Builder SetTheDV(float value) {
        PrepareBuilder();
        result.hasTheDV = true;
        result.theDV_ = value;
        return this;
      }

      public Builder ClearTheDV() {
        PrepareBuilder();
        result.hasTheDV = false;
        result.theDV_ = 0F;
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
      /// Clears flag and value together, so the field is neither written nor carried over by a
      /// merge.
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
