/*
 * Declares TProtoMultTemp, an immutable protocol buffer message with three optional fields (an
 * unsigned MultChNum, a float MultTemp and a bool HasMultTempOper), and its Builder, which is the
 * only way to set them. The static ParseFrom and ParseDelimitedFrom methods fill a fresh Builder
 * from bytes or a stream and call BuildParsed. WriteTo emits only fields whose presence flag is
 * set, followed by any unknown fields kept from parsing. Each field keeps a flag beside its value,
 * so an explicit 0 or false can be told apart from an absent field. The Builder shares the
 * instance it wraps until its first change and then copies it, so the field values of a built or
 * default message are not altered afterwards.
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
  /// Message TProtoMultTemp of StepInfo.proto (BTSPLUS.StepInfo), fields and numbers as its embedded descriptor gives them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoMultTemp : pb::GeneratedMessage<TProtoMultTemp, TProtoMultTemp.Builder>, ProtoInterface {
    /// <summary>
    /// Shared empty message behind DefaultInstance and each new Builder; MergeFrom recognises it by
    /// reference and skips it.
    /// </summary>
    private static readonly TProtoMultTemp defaultInstance;

    /// <summary>
    /// Field names in ordinal sort order, which the Array.BinarySearch in the stream parser relies
    /// on; entry i pairs with entry i of _tProtoMultTempFieldTags, so a new field must be inserted
    /// into both arrays at the same sorted position.
    /// </summary>
    private static readonly string[] _tProtoMultTempFieldNames;

    private static readonly uint[] _tProtoMultTempFieldTags;

    static TProtoMultTemp() {
      defaultInstance = new TProtoMultTemp().MakeReadOnly();
      _tProtoMultTempFieldNames = new string[] { "HasMultTempOper", "MultChNum", "MultTemp",  };
      // Each tag is the field number shifted left three bits plus the wire type: 8 is field 1 as a
      // varint (1<<3|0), 21 is field 2 as a fixed 32-bit float (2<<3|5), and 24 is field 3 as a
      // varint (3<<3|0).
      _tProtoMultTempFieldTags = new uint[] { 24, 8, 21,  };
      // Reading StepInfo.Descriptor runs StepInfo's static initialization, so the descriptor and
      // accessor table returned further down exist before this type is used; the comparison result
      // is discarded.
      object.ReferenceEquals(global::BTSPLUS.StepInfo.Descriptor, null);
    }

    private TProtoMultTemp() { }

    public static TProtoMultTemp DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoMultTemp DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoMultTemp ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.StepInfo.internal__static_BTSPLUS_TProtoMultTemp__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoMultTemp, TProtoMultTemp.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.StepInfo.internal__static_BTSPLUS_TProtoMultTemp__FieldAccessorTable; }
    }

    public const int MultChNumFieldNumber = 1;

    /// <summary>
    /// Presence flag for field 1; it alone decides whether the field is written and counted in the
    /// size, since MultChNum returns 0 both when the field is unset and when it is set to 0.
    /// </summary>
    private bool hasMultChNum;

    private uint multChNum_ = 0;

    public bool HasMultChNum {
      get { return hasMultChNum; }
    }

    [global::System.CLSCompliant(false)]
    public uint MultChNum {
      get { return multChNum_; }
    }

    public const int MultTempFieldNumber = 2;

    private bool hasMultTemp;

    private float multTemp_ = 0F;

    public bool HasMultTemp {
      get { return hasMultTemp; }
    }

    public float MultTemp {
      get { return multTemp_; }
    }

    public const int HasMultTempOperFieldNumber = 3;

    private bool hasHasMultTempOper;

    private bool hasMultTempOper_ = false;

    public bool HasHasMultTempOper {
      get { return hasHasMultTempOper; }
    }

    public bool HasMultTempOper {
      get { return hasMultTempOper_; }
    }

    /// <summary>
    /// Always true: no field here is required, so a message with none of them set is still
    /// complete.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _tProtoMultTempFieldNames;
      // Fields are written in field-number order, but field_names is in sorted order, so field 1
      // uses name index 1 and field 3 uses index 0.
      if (hasMultChNum) {
        output.WriteUInt32(1, field_names[1], MultChNum);
      }
      if (hasMultTemp) {
        output.WriteFloat(2, field_names[2], MultTemp);
      }
      if (hasHasMultTempOper) {
        output.WriteBool(3, field_names[0], HasMultTempOper);
      }
      // Unknown fields kept from parsing are written last, so data for fields this type does not
      // define survives a read and write round trip.
      UnknownFields.WriteTo(output);
    }

    private int memoizedSerializedSize = -1;

    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        return CalcSerializedSize();
      }
    }

    /// <summary>
    /// Adds each present field's tag and value size, then the unknown fields, and caches the total.
    /// With all three fields set and MultChNum = 5: 1 tag byte + 1 varint byte = 2, 1 tag byte + 4
    /// float bytes = 5, 1 tag byte + 1 bool byte = 2, giving 9 bytes plus unknown fields. With no
    /// field set and no unknown fields the result is 0.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasMultChNum) {
        size += pb::CodedOutputStream.ComputeUInt32Size(1, MultChNum);
      }
      if (hasMultTemp) {
        size += pb::CodedOutputStream.ComputeFloatSize(2, MultTemp);
      }
      if (hasHasMultTempOper) {
        size += pb::CodedOutputStream.ComputeBoolSize(3, HasMultTempOper);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    public static TProtoMultTemp ParseFrom(pb::ByteString data) {
      // Each ParseFrom overload merges its whole input into an empty Builder and finishes with
      // BuildParsed; the overloads differ only in input type and in whether an extension registry
      // is passed on.
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoMultTemp ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoMultTemp ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoMultTemp ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoMultTemp ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoMultTemp ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TProtoMultTemp ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoMultTemp ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TProtoMultTemp ParseDelimitedFrom(global::System.IO.Stream input) {
      // Reads a varint length prefix and then only that many bytes, so messages written one after
      // another can be read back one at a time.
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static TProtoMultTemp ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    private TProtoMultTemp MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(TProtoMultTemp prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoMultTemp, TProtoMultTemp.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      internal Builder(TProtoMultTemp cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result may be shared: the default instance, a prototype, or a message already
      /// returned by BuildPartial. Every mutator calls PrepareBuilder, which copies result while
      /// this flag is set.
      /// </summary>
      private bool resultIsReadOnly;

      private TProtoMultTemp result;

      /// <summary>
      /// Copy-on-write step. The flag is cleared before MergeFrom because MergeFrom calls
      /// PrepareBuilder itself and would otherwise copy again without end. Example: for new
      /// Builder().SetMultChNum(5), PrepareBuilder finds the default instance read-only and makes
      /// an empty message. MergeFrom then returns at once because the original is the default
      /// instance, and the setter sets the flag and the value.
      /// </summary>
      private TProtoMultTemp PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoMultTemp original = result;
          result = new TProtoMultTemp();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TProtoMultTemp MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Points back at the default instance without touching the old message, which a caller of
      /// BuildPartial may still hold.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.TProtoMultTemp.Descriptor; }
      }

      public override TProtoMultTemp DefaultInstanceForType {
        get { return TProtoMultTemp.DefaultInstance; }
      }

      /// <summary>
      /// Returns the current message and marks it read-only, so the next change copies instead of
      /// altering what was returned; a second call with no change in between returns the same
      /// instance.
      /// </summary>
      public override TProtoMultTemp BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoMultTemp) {
          return MergeFrom((TProtoMultTemp) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(TProtoMultTemp other) {
        // The default instance has nothing set, so merging it would change nothing; this also ends
        // at once the merge that PrepareBuilder starts from a fresh Builder.
        if (other == TProtoMultTemp.DefaultInstance) return this;
        PrepareBuilder();
        // Only fields present in other overwrite this builder's values, and the rest keep theirs.
        // For example, merging a message with only MultTemp = 2.5 into one with only MultChNum = 5
        // leaves both fields set.
        if (other.HasMultChNum) {
          MultChNum = other.MultChNum;
        }
        if (other.HasMultTemp) {
          MultTemp = other.MultTemp;
        }
        if (other.HasHasMultTempOper) {
          HasMultTempOper = other.HasMultTempOper;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        // Built on the first unknown field, seeded with the current unknown fields so earlier ones
        // are kept, and assigned back on both exit paths.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a name comes from readers that identify fields by name. The name is
          // mapped to its binary tag through the sorted names array, and an unmatched name is
          // stored as an unknown field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoMultTempFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoMultTempFieldTags[field_ordinal];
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
              // An end-group tag closes a group this message is nested in, so parsing stops here
              // and control returns to the reader of the enclosing message.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // Any other tag lands here and is kept in unknown fields. This includes a known
              // field number with another wire type: field 1 as length-delimited is tag 10, not 8.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              // The read result becomes the presence flag; if field 1 appears twice, the later
              // value replaces the earlier one.
              result.hasMultChNum = input.ReadUInt32(ref result.multChNum_);
              break;
            }
            case 21: {
              result.hasMultTemp = input.ReadFloat(ref result.multTemp_);
              break;
            }
            case 24: {
              result.hasHasMultTempOper = input.ReadBool(ref result.hasMultTempOper_);
              break;
            }
          }
        }

        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasMultChNum {
        get { return result.hasMultChNum; }
      }

      [global::System.CLSCompliant(false)]
      public uint MultChNum {
        get { return result.MultChNum; }
        set { SetMultChNum(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetMultChNum(uint value) {
        // PrepareBuilder runs first so a shared instance is never written. Setting 0 still marks
        // the field present, so it will be written.
        PrepareBuilder();
        result.hasMultChNum = true;
        result.multChNum_ = value;
        return this;
      }

      public Builder ClearMultChNum() {
        PrepareBuilder();
        result.hasMultChNum = false;
        result.multChNum_ = 0;
        return this;
      }

      public bool HasMultTemp {
        get { return result.hasMultTemp; }
      }

      public float MultTemp {
        get { return result.MultTemp; }
        set { SetMultTemp(value); }
      }

      public Builder SetMultTemp(float value) {
        PrepareBuilder();
        result.hasMultTemp = true;
        result.multTemp_ = value;
        return this;
      }

      public Builder ClearMultTemp() {
        PrepareBuilder();
        result.hasMultTemp = false;
        result.multTemp_ = 0F;
        return this;
      }

      public bool HasHasMultTempOper {
        get { return result.hasHasMultTempOper; }
      }

      public bool HasMultTempOper {
        get { return result.HasMultTempOper; }
        set { SetHasMultTempOper(value); }
      }

      /// <summary>
      /// Setting false still marks field 3 present, so it is written as a false value rather than
      /// left out.
      /// </summary>
      public Builder SetHasMultTempOper(bool value) {
        PrepareBuilder();
        result.hasHasMultTempOper = true;
        result.hasMultTempOper_ = value;
        return this;
      }

      public Builder ClearHasMultTempOper() {
        PrepareBuilder();
        result.hasHasMultTempOper = false;
        result.hasMultTempOper_ = false;
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
