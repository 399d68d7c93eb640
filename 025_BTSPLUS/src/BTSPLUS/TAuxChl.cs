/*
 * Holds an immutable message with three optional fields, an unsigned AuxChlID (field 1), a
 * TDataType enum DataType (field 2) and an unsigned TypeID (field 3), and converts it to and from
 * the protocol buffer wire format. Each field has its own presence flag, so only set fields are
 * written and merged. The nested Builder works on one instance, copies it before the first write
 * whenever it may be shared, and marks it read-only when built. Parsing goes through the builder's
 * MergeFrom loop, which keeps unrecognized tags and enum numbers outside TDataType as unknown
 * fields, so they are written back unchanged.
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
  /// Message TAuxChl of AuxChlMap.proto (BTSPLUS.AuxChlMap). The project does not carry that .proto file: its fields are the ones
  /// the callers use, with their types, numbered as the descriptor in that holder records them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TAuxChl : pb::GeneratedMessage<TAuxChl, TAuxChl.Builder>, ProtoInterface {
    /// <summary>
    /// The empty, read-only instance that new builders start from and that MergeFrom skips by
    /// reference.
    /// </summary>
    private static readonly TAuxChl defaultInstance;

    /// <summary>
    /// Sorted ordinally for Array.BinarySearch. Here sorted order matches field-number order, so
    /// field_names[0..2] pair with fields 1..3.
    /// </summary>
    private static readonly string[] _tAuxChlFieldNames;

    /// <summary>
    /// Parallel to the names: each tag is the field number times eight plus wire type 0, giving 8,
    /// 16 and 24.
    /// </summary>
    private static readonly uint[] _tAuxChlFieldTags;

    static TAuxChl() {
      defaultInstance = new TAuxChl().MakeReadOnly();
      _tAuxChlFieldNames = new string[] { "AuxChlID", "DataType", "TypeID",  };
      _tAuxChlFieldTags = new uint[] { 8, 16, 24,  };
      // Reads AuxChlMap.Descriptor only so that type's static setup runs before the descriptor and
      // accessor table below are used; the result is discarded.
      object.ReferenceEquals(global::BTSPLUS.AuxChlMap.Descriptor, null);
    }

    /// <summary>
    /// Private, so instances come only from the static default or from a Builder.
    /// </summary>
    private TAuxChl() { }

    public static TAuxChl DefaultInstance {
      get { return defaultInstance; }
    }

    public override TAuxChl DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TAuxChl ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.AuxChlMap.internal__static_BTSPLUS_TAuxChl__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TAuxChl, TAuxChl.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.AuxChlMap.internal__static_BTSPLUS_TAuxChl__FieldAccessorTable; }
    }

    public const int AuxChlIDFieldNumber = 1;

    /// <summary>
    /// Presence flag kept apart from the value, so an explicit 0 is still written.
    /// </summary>
    private bool hasAuxChlID;

    private uint auxChlID_ = 0;

    public bool HasAuxChlID {
      get { return hasAuxChlID; }
    }

    [global::System.CLSCompliant(false)]
    public uint AuxChlID {
      get { return auxChlID_; }
    }

    public const int DataTypeFieldNumber = 2;

    private bool hasDataType;

    /// <summary>
    /// NONE is the value reported while HasDataType is false.
    /// </summary>
    private global::BTSPLUS.TDataType dataType_ = global::BTSPLUS.TDataType.NONE;

    public bool HasDataType {
      get { return hasDataType; }
    }

    public global::BTSPLUS.TDataType DataType {
      get { return dataType_; }
    }

    public const int TypeIDFieldNumber = 3;

    private bool hasTypeID;

    private uint typeID_ = 0;

    public bool HasTypeID {
      get { return hasTypeID; }
    }

    [global::System.CLSCompliant(false)]
    public uint TypeID {
      get { return typeID_; }
    }

    public override bool IsInitialized {
      get {
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Caches the size first, then writes each field in number order only if its flag is set,
      // followed by unknown fields. DataType goes out as its int value.
      CalcSerializedSize();
      string[] field_names = _tAuxChlFieldNames;
      if (hasAuxChlID) {
        output.WriteUInt32(1, field_names[0], AuxChlID);
      }
      if (hasDataType) {
        output.WriteEnum(2, field_names[1], (int) DataType, DataType);
      }
      if (hasTypeID) {
        output.WriteUInt32(3, field_names[2], TypeID);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means the size is not yet computed.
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
    /// Example: with AuxChlID 3 and TypeID 200 set and DataType unset, field 1 takes 1 tag byte
    /// plus 1 value byte and field 3 takes 1 tag byte plus 2 value bytes, for 5 bytes before
    /// unknown fields.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasAuxChlID) {
        size += pb::CodedOutputStream.ComputeUInt32Size(1, AuxChlID);
      }
      if (hasDataType) {
        size += pb::CodedOutputStream.ComputeEnumSize(2, (int) DataType);
      }
      if (hasTypeID) {
        size += pb::CodedOutputStream.ComputeUInt32Size(3, TypeID);
      }
      size += UnknownFields.SerializedSize;
      // The cache stays valid because the builder copies a built message before any further
      // change.
      memoizedSerializedSize = size;
      return size;
    }

    public static TAuxChl ParseFrom(pb::ByteString data) {
      // Starts from an empty builder, merges the whole input and returns the built message; every
      // ParseFrom overload follows this shape, and malformed input surfaces as the exception
      // thrown while merging.
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TAuxChl ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TAuxChl ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TAuxChl ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TAuxChl ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TAuxChl ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TAuxChl ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TAuxChl ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TAuxChl ParseDelimitedFrom(global::System.IO.Stream input) {
      // Reads a length prefix first, so consecutive messages on one stream can be parsed one at a
      // time.
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static TAuxChl ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Nothing to freeze, because every field is a value type; read-only state lives only in the
    /// builder's flag.
    /// </summary>
    private TAuxChl MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    /// <summary>
    /// The new builder shares this instance until its first change.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(TAuxChl prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TAuxChl, TAuxChl.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      public Builder() {
        // Starts on the shared default instance, marked read-only so the first write copies it.
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      internal Builder(TAuxChl cloneFrom) {
        // Shares the prototype until the first change; used by ToBuilder and
        // CreateBuilder(prototype).
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True whenever result may be seen outside this builder; PrepareBuilder checks it before
      /// every write.
      /// </summary>
      private bool resultIsReadOnly;

      private TAuxChl result;

      /// <summary>
      /// Copy-on-write step that swaps a shared result for a fresh instance and merges the old
      /// values in. The flag is cleared first, because MergeFrom calls PrepareBuilder and would
      /// otherwise recurse without end.
      /// </summary>
      private TAuxChl PrepareBuilder() {
        if (resultIsReadOnly) {
          TAuxChl original = result;
          result = new TAuxChl();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TAuxChl MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        // Pointing back at the default instance drops all fields without allocating.
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      public override Builder Clone() {
        // A read-only result can be shared; a private one is copied, so the two builders do not
        // edit the same instance.
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.TAuxChl.Descriptor; }
      }

      public override TAuxChl DefaultInstanceForType {
        get { return TAuxChl.DefaultInstance; }
      }

      public override TAuxChl BuildPartial() {
        // Marks the result read-only and returns it, so the next write copies it. Repeated calls
        // return the same instance.
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TAuxChl) {
          return MergeFrom((TAuxChl) other);
        } else {
          // Messages of other types go to the base class's descriptor-driven merge.
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(TAuxChl other) {
        // Only fields set in other overwrite ours. Example: ours has TypeID 4 and other has only
        // AuxChlID 7, so the result has AuxChlID 7 and TypeID 4.
        if (other == TAuxChl.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasAuxChlID) {
          AuxChlID = other.AuxChlID;
        }
        if (other.HasDataType) {
          DataType = other.DataType;
        }
        if (other.HasTypeID) {
          TypeID = other.TypeID;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        // Reads tags until the input ends or an end-group tag appears. Known tags fill result
        // directly; unknown ones go into unknownFields, created only on first need from the fields
        // already held.
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a name comes from inputs that identify fields by name; a matched name
          // becomes its tag, and an unmatched one is kept as an unknown field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tAuxChlFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tAuxChlFieldTags[field_ordinal];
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
              // A zero tag with no name is never valid in the wire format.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag closes this message when it is nested as a group; gathered
              // unknown fields are stored before returning.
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
              result.hasAuxChlID = input.ReadUInt32(ref result.auxChlID_);
              break;
            }
            case 16: {
              object unknown;
              // ReadEnum returns false when the number read is not a TDataType member. That number
              // is then saved as varint field 2 among the unknown fields instead of being dropped,
              // and HasDataType keeps its earlier state.
              if(input.ReadEnum(ref result.dataType_, out unknown)) {
                result.hasDataType = true;
              } else if(unknown is int) {
                if (unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                unknownFields.MergeVarintField(2, (ulong)(int)unknown);
              }
              break;
            }
            case 24: {
              // Reads the varint into TypeID and records whether it was read.
              result.hasTypeID = input.ReadUInt32(ref result.typeID_);
              break;
            }
          }
        }

        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasAuxChlID {
        get { return result.hasAuxChlID; }
      }

      [global::System.CLSCompliant(false)]
      public uint AuxChlID {
        get { return result.AuxChlID; }
        // Setting through the property goes through SetAuxChlID, so the copy step and presence
        // flag are applied.
        set { SetAuxChlID(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetAuxChlID(uint value) {
        PrepareBuilder();
        result.hasAuxChlID = true;
        result.auxChlID_ = value;
        return this;
      }

      public Builder ClearAuxChlID() {
        PrepareBuilder();
        // Clearing the flag makes WriteTo omit the field again.
        result.hasAuxChlID = false;
        result.auxChlID_ = 0;
        return this;
      }

      public bool HasDataType {
        get { return result.hasDataType; }
      }

      public global::BTSPLUS.TDataType DataType {
        get { return result.DataType; }
        set { SetDataType(value); }
      }

      public Builder SetDataType(global::BTSPLUS.TDataType value) {
        PrepareBuilder();
        result.hasDataType = true;
        result.dataType_ = value;
        return this;
      }

      public Builder ClearDataType() {
        PrepareBuilder();
        result.hasDataType = false;
        // Resets to NONE, the same value an unset field reports.
        result.dataType_ = global::BTSPLUS.TDataType.NONE;
        return this;
      }

      public bool HasTypeID {
        get { return result.hasTypeID; }
      }

      [global::System.CLSCompliant(false)]
      public uint TypeID {
        get { return result.TypeID; }
        set { SetTypeID(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetTypeID(uint value) {
        // Copies a shared result before the write, then marks the field present.
        PrepareBuilder();
        result.hasTypeID = true;
        result.typeID_ = value;
        return this;
      }

      public Builder ClearTypeID() {
        PrepareBuilder();
        result.hasTypeID = false;
        result.typeID_ = 0;
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
