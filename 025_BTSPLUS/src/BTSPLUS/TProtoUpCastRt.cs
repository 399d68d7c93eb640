/*
 * Defines an immutable protocol buffer message with three optional fields and its copy-on-write
 * Builder: Type and Number as unsigned 32-bit varints, and Value as a 32-bit float. The static
 * ParseFrom overloads run input through a fresh Builder's MergeFrom loop, which maps each wire tag
 * to one field, keeps unrecognized tags as unknown fields, and ends with BuildParsed. WriteTo
 * emits only the fields whose presence flags are set, in field-number order, followed by the
 * unknown fields. Serialized size is computed once and cached on the message.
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
  /// Message TProtoUpCastRt of RtData.proto (BTSPLUS.RtData), fields and numbers as its embedded descriptor gives them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoUpCastRt : pb::GeneratedMessage<TProtoUpCastRt, TProtoUpCastRt.Builder>, ProtoInterface {
    /// <summary>
    /// Shared empty instance that new builders start from and that MergeFrom skips as having
    /// nothing to contribute.
    /// </summary>
    private static readonly TProtoUpCastRt defaultInstance;

    /// <summary>
    /// Names sorted in ordinal order ("Number" &lt; "Type" &lt; "Value") so that BinarySearch
    /// works. This is why WriteTo picks field_names[1] for Type and field_names[0] for Number.
    /// </summary>
    private static readonly string[] _tProtoUpCastRtFieldNames;

    /// <summary>
    /// Each tag is (field number &lt;&lt; 3) | wire type, in the same order as the names: Number is
    /// field 2 varint, so 16; Type is field 1 varint, so 8; Value is field 3 as 32-bit fixed, wire
    /// type 5, so (3 &lt;&lt; 3) | 5 = 29.
    /// </summary>
    private static readonly uint[] _tProtoUpCastRtFieldTags;

    static TProtoUpCastRt() {
      defaultInstance = new TProtoUpCastRt().MakeReadOnly();
      _tProtoUpCastRtFieldNames = new string[] { "Number", "Type", "Value",  };
      _tProtoUpCastRtFieldTags = new uint[] { 16, 8, 29,  };
      // The result is discarded; touching RtData.Descriptor only makes sure that class's static
      // initialization has built the descriptor and accessor table used below.
      object.ReferenceEquals(global::BTSPLUS.RtData.Descriptor, null);
    }

    /// <summary>
    /// Private, so new instances come only from the static initializer or a Builder.
    /// </summary>
    private TProtoUpCastRt() { }

    public static TProtoUpCastRt DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoUpCastRt DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoUpCastRt ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.RtData.internal__static_BTSPLUS_TProtoUpCastRt__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoUpCastRt, TProtoUpCastRt.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.RtData.internal__static_BTSPLUS_TProtoUpCastRt__FieldAccessorTable; }
    }

    public const int TypeFieldNumber = 1;

    /// <summary>
    /// Presence flags let an explicit 0 or 0F differ from an absent field; only a set flag makes
    /// WriteTo and MergeFrom use the value.
    /// </summary>
    private bool hasType;

    private uint type_ = 0;

    public bool HasType {
      get { return hasType; }
    }

    [global::System.CLSCompliant(false)]
    public uint Type {
      get { return type_; }
    }

    public const int NumberFieldNumber = 2;

    private bool hasNumber;

    private uint number_ = 0;

    public bool HasNumber {
      get { return hasNumber; }
    }

    [global::System.CLSCompliant(false)]
    public uint Number {
      get { return number_; }
    }

    public const int ValueFieldNumber = 3;

    private bool hasValue;

    private float value_ = 0F;

    public bool HasValue {
      get { return hasValue; }
    }

    public float Value {
      get { return value_; }
    }

    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Fills the size cache before writing, then writes fields 1, 2 and 3 in ascending number
    /// order, each under its sorted-array name. Unknown fields from parsing follow, so a round trip
    /// keeps them.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _tProtoUpCastRtFieldNames;
      if (hasType) {
        output.WriteUInt32(1, field_names[1], Type);
      }
      if (hasNumber) {
        output.WriteUInt32(2, field_names[0], Number);
      }
      if (hasValue) {
        output.WriteFloat(3, field_names[2], Value);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 is the not-computed marker. The cache is never reset, which holds because builders copy a
    /// message before changing one they have already handed out.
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
    /// A uint field costs one tag byte plus its varint length, and a float always costs 5 bytes
    /// (tag plus 4). For example, Type 1, Number 200 and any Value give 2 + 3 + 5 = 10 bytes,
    /// before unknown fields.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasType) {
        size += pb::CodedOutputStream.ComputeUInt32Size(1, Type);
      }
      if (hasNumber) {
        size += pb::CodedOutputStream.ComputeUInt32Size(2, Number);
      }
      if (hasValue) {
        size += pb::CodedOutputStream.ComputeFloatSize(3, Value);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// Each ParseFrom overload merges into a new Builder and calls BuildParsed; invalid input
    /// throws from the merge, so nothing partly parsed is returned.
    /// </summary>
    public static TProtoUpCastRt ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoUpCastRt ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoUpCastRt ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoUpCastRt ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoUpCastRt ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoUpCastRt ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TProtoUpCastRt ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoUpCastRt ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Reads a length prefix and stops after that many bytes, so consecutive messages on one stream
    /// can be read one at a time.
    /// </summary>
    public static TProtoUpCastRt ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static TProtoUpCastRt ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Returns the same object; nothing is frozen here, and immutability rests on the Builder
    /// copying before any change.
    /// </summary>
    private TProtoUpCastRt MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    /// <summary>
    /// The Builder shares this message until its first change.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(TProtoUpCastRt prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoUpCastRt, TProtoUpCastRt.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      /// <summary>
      /// Begins on the shared default without allocating; the read-only flag makes the first change
      /// copy it.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      internal Builder(TProtoUpCastRt cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result may be seen by others (the default, a prototype, or a message returned
      /// by BuildPartial).
      /// </summary>
      private bool resultIsReadOnly;

      private TProtoUpCastRt result;

      /// <summary>
      /// Copy-on-write step. The flag is cleared before MergeFrom(original) so that the
      /// PrepareBuilder call inside MergeFrom returns at once instead of copying again. If original
      /// is the default, that merge adds nothing and result stays empty.
      /// </summary>
      private TProtoUpCastRt PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoUpCastRt original = result;
          result = new TProtoUpCastRt();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TProtoUpCastRt MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Goes back to the shared default without allocating; the next change allocates again.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A shared result may stay shared between the two builders; a private one is merged into a
      /// new Builder so later changes on either side stay separate.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.TProtoUpCastRt.Descriptor; }
      }

      public override TProtoUpCastRt DefaultInstanceForType {
        get { return TProtoUpCastRt.DefaultInstance; }
      }

      /// <summary>
      /// Flags result as shared and hands it out, so a further change on this builder works on a
      /// copy and the returned message stays unchanged.
      /// </summary>
      public override TProtoUpCastRt BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Same-type messages take the field-by-field path below; others go to the base class's
      /// generic merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoUpCastRt) {
          return MergeFrom((TProtoUpCastRt) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Overwrites only the fields that other has present. For example, merging other {Number = 5}
      /// into {Type = 2, Number = 1} gives {Type = 2, Number = 5}. Unknown fields from other are
      /// merged into this builder's unknown fields.
      /// </summary>
      public override Builder MergeFrom(TProtoUpCastRt other) {
        if (other == TProtoUpCastRt.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasType) {
          Type = other.Type;
        }
        if (other.HasNumber) {
          Number = other.Number;
        }
        if (other.HasValue) {
          Value = other.Value;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Loops until ReadTag reports no more input. A named field arriving with tag 0 is mapped to
      /// its numeric tag through the sorted name table, and an unknown name becomes an unknown
      /// field. A bare tag 0 throws. An end-group tag returns early so an enclosing group parse can
      /// continue. Other unrecognized tags are kept as unknown fields.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        // Created only when the first unknown field appears, starting from the unknown fields
        // already held, so earlier ones are kept.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoUpCastRtFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoUpCastRtFieldTags[field_ordinal];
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
            // Tags 8, 16 and 29 are the numeric forms of fields 1, 2 and 3; each read writes
            // directly into result, which PrepareBuilder has made private, and its return value
            // becomes the presence flag.
            case 8: {
              result.hasType = input.ReadUInt32(ref result.type_);
              break;
            }
            case 16: {
              result.hasNumber = input.ReadUInt32(ref result.number_);
              break;
            }
            case 29: {
              result.hasValue = input.ReadFloat(ref result.value_);
              break;
            }
          }
        }

        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasType {
        get { return result.hasType; }
      }

      [global::System.CLSCompliant(false)]
      public uint Type {
        get { return result.Type; }
        set { SetType(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetType(uint value) {
        PrepareBuilder();
        result.hasType = true;
        result.type_ = value;
        return this;
      }

      /// <summary>
      /// Resets the value to its default and clears presence, so the field is left out of both
      /// WriteTo and MergeFrom.
      /// </summary>
      public Builder ClearType() {
        PrepareBuilder();
        result.hasType = false;
        result.type_ = 0;
        return this;
      }

      public bool HasNumber {
        get { return result.hasNumber; }
      }

      [global::System.CLSCompliant(false)]
      public uint Number {
        get { return result.Number; }
        set { SetNumber(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetNumber(uint value) {
        PrepareBuilder();
        result.hasNumber = true;
        result.number_ = value;
        return this;
      }

      public Builder ClearNumber() {
        PrepareBuilder();
        result.hasNumber = false;
        result.number_ = 0;
        return this;
      }

      public bool HasValue {
        get { return result.hasValue; }
      }

      public float Value {
        get { return result.Value; }
        set { SetValue(value); }
      }

      /// <summary>
      /// A float is stored as given; any float value, including 0F, counts as present once set.
      /// </summary>
      public Builder SetValue(float value) {
        PrepareBuilder();
        result.hasValue = true;
        result.value_ = value;
        return this;
      }

      /// <summary>
      /// Clears presence and restores 0F; WriteTo then skips field 3.
      /// </summary>
      public Builder ClearValue() {
        PrepareBuilder();
        result.hasValue = false;
        result.value_ = 0F;
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
