/*
 * Holds one record of five optional scalar fields (an enum, three unsigned integers and a float)
 * and converts it to and from the protocol buffer wire format through the Google.ProtocolBuffers
 * runtime. Callers read a message through its properties and build or parse one through the nested
 * Builder. The Builder starts on a shared read-only instance and copies it on the first change, so
 * edits made after BuildPartial land on a fresh copy. Each field has a presence flag, and only
 * fields whose flag is set are written, counted in the size or copied in a merge. Static state,
 * namely the default instance and the sorted name and tag tables, is set up once in the static
 * constructor before any parse.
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
  /// Message TProtoAuxRt of RtData.proto (BTSPLUS.RtData), fields and numbers as its embedded descriptor gives them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoAuxRt : pb::GeneratedMessage<TProtoAuxRt, TProtoAuxRt.Builder>, ProtoInterface {
    /// <summary>
    /// Shared empty message with every field unset. DefaultInstance returns it, a new Builder
    /// starts from it, and MergeFrom skips any message that is this exact reference.
    /// </summary>
    private static readonly TProtoAuxRt defaultInstance;

    /// <summary>
    /// Field names in ordinal sort order, searched with Array.BinarySearch when a reader supplies a
    /// name instead of a tag. The order must stay sorted and line up index by index with
    /// _tProtoAuxRtFieldTags.
    /// </summary>
    private static readonly string[] _tProtoAuxRtFieldNames;

    /// <summary>
    /// Each tag is the field number shifted left three bits plus the wire type. Value is field 4
    /// with wire type 5 (32-bit), so (4 &lt;&lt; 3) | 5 = 37. DataType is field 1 as a varint, so
    /// (1 &lt;&lt; 3) | 0 = 8.
    /// </summary>
    private static readonly uint[] _tProtoAuxRtFieldTags;

    static TProtoAuxRt() {
      defaultInstance = new TProtoAuxRt().MakeReadOnly();
      _tProtoAuxRtFieldNames = new string[] { "AuxChNo", "AuxConnect", "DataType", "TypeID", "Value",  };
      _tProtoAuxRtFieldTags = new uint[] { 16, 40, 8, 24, 37,  };
      // The comparison result is discarded. Reading RtData.Descriptor forces RtData's static setup
      // to run, so the descriptor and accessor table returned by Descriptor and
      // InternalFieldAccessors exist before use.
      object.ReferenceEquals(global::BTSPLUS.RtData.Descriptor, null);
    }

    /// <summary>
    /// Private, so instances come only from the static constructor or from a Builder.
    /// </summary>
    private TProtoAuxRt() { }

    public static TProtoAuxRt DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoAuxRt DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoAuxRt ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.RtData.internal__static_BTSPLUS_TProtoAuxRt__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoAuxRt, TProtoAuxRt.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.RtData.internal__static_BTSPLUS_TProtoAuxRt__FieldAccessorTable; }
    }

    public const int DataTypeFieldNumber = 1;

    /// <summary>
    /// Presence flag, set by the builder's setters or by a successful read. It alone decides
    /// whether DataType is written, sized or merged, and every has-field below works the same way.
    /// </summary>
    private bool hasDataType;

    /// <summary>
    /// Value reported while hasDataType is false, and the value ClearDataType restores.
    /// </summary>
    private global::BTSPLUS.TDataType dataType_ = global::BTSPLUS.TDataType.NONE;

    public bool HasDataType {
      get { return hasDataType; }
    }

    public global::BTSPLUS.TDataType DataType {
      get { return dataType_; }
    }

    public const int AuxChNoFieldNumber = 2;

    private bool hasAuxChNo;

    private uint auxChNo_ = 0;

    public bool HasAuxChNo {
      get { return hasAuxChNo; }
    }

    [global::System.CLSCompliant(false)]
    public uint AuxChNo {
      get { return auxChNo_; }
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

    public const int ValueFieldNumber = 4;

    private bool hasValue;

    private float value_ = 0F;

    public bool HasValue {
      get { return hasValue; }
    }

    public float Value {
      get { return value_; }
    }

    public const int AuxConnectFieldNumber = 5;

    private bool hasAuxConnect;

    private uint auxConnect_ = 0;

    public bool HasAuxConnect {
      get { return hasAuxConnect; }
    }

    [global::System.CLSCompliant(false)]
    public uint AuxConnect {
      get { return auxConnect_; }
    }

    /// <summary>
    /// Always true, because no field is required; a message with every field unset is still
    /// complete.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      // Names are indexed by their sorted position, not by field number, so DataType (field 1)
      // uses field_names[2] and AuxChNo (field 2) uses field_names[0].
      string[] field_names = _tProtoAuxRtFieldNames;
      if (hasDataType) {
        output.WriteEnum(1, field_names[2], (int) DataType, DataType);
      }
      if (hasAuxChNo) {
        output.WriteUInt32(2, field_names[0], AuxChNo);
      }
      if (hasTypeID) {
        output.WriteUInt32(3, field_names[3], TypeID);
      }
      if (hasValue) {
        output.WriteFloat(4, field_names[4], Value);
      }
      if (hasAuxConnect) {
        output.WriteUInt32(5, field_names[1], AuxConnect);
      }
      // Unknown fields kept from parsing are written after the known ones, so they survive a read
      // and write round trip.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// Cached serialized size, where -1 means not yet computed. Zero is a valid cached value for a
    /// message with no fields set and no unknown fields.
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
    /// Sums the tag-plus-value size of each set field and the size of the unknown fields, then
    /// caches the total. Nothing here resets the cache, so this relies on the fields not changing
    /// once a size has been computed.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasDataType) {
        size += pb::CodedOutputStream.ComputeEnumSize(1, (int) DataType);
      }
      if (hasAuxChNo) {
        size += pb::CodedOutputStream.ComputeUInt32Size(2, AuxChNo);
      }
      if (hasTypeID) {
        size += pb::CodedOutputStream.ComputeUInt32Size(3, TypeID);
      }
      if (hasValue) {
        size += pb::CodedOutputStream.ComputeFloatSize(4, Value);
      }
      if (hasAuxConnect) {
        size += pb::CodedOutputStream.ComputeUInt32Size(5, AuxConnect);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    public static TProtoAuxRt ParseFrom(pb::ByteString data) {
      // Every ParseFrom overload merges the input into a fresh builder and finishes with
      // BuildParsed, so parsing never changes an existing message.
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoAuxRt ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoAuxRt ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoAuxRt ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoAuxRt ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoAuxRt ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TProtoAuxRt ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoAuxRt ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Reads a length prefix first and then only that many bytes, so several messages can be read
    /// in turn from one stream.
    /// </summary>
    public static TProtoAuxRt ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static TProtoAuxRt ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Returns the same instance unchanged; read-only status lives in the builder's
    /// resultIsReadOnly flag, not in the message.
    /// </summary>
    private TProtoAuxRt MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(TProtoAuxRt prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoAuxRt, TProtoAuxRt.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      /// <summary>
      /// Starts on the shared default instance marked read-only, so nothing is allocated until the
      /// first change.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// Shares the given message rather than copying it; PrepareBuilder copies it only when a
      /// field is first changed.
      /// </summary>
      internal Builder(TProtoAuxRt cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result may also be held elsewhere, that is, the default instance, a prototype
      /// or a message already returned by BuildPartial. Such a result must be copied before any
      /// write.
      /// </summary>
      private bool resultIsReadOnly;

      private TProtoAuxRt result;

      /// <summary>
      /// Copy-on-write step that every mutator calls first. The flag is cleared before
      /// MergeFrom(original) because MergeFrom calls PrepareBuilder itself, and with the flag still
      /// set it would copy again without end. When original is the default instance, MergeFrom
      /// returns at once and the fresh empty message is kept.
      /// </summary>
      private TProtoAuxRt PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoAuxRt original = result;
          result = new TProtoAuxRt();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TProtoAuxRt MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Points back at the shared default without mutating anything, so a message already built
      /// stays intact.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared by both builders. A writable one is copied field by
      /// field, so later edits to either builder do not reach the other.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.TProtoAuxRt.Descriptor; }
      }

      public override TProtoAuxRt DefaultInstanceForType {
        get { return TProtoAuxRt.DefaultInstance; }
      }

      /// <summary>
      /// Marks the result read-only before returning it, so any later setter on this builder makes
      /// a new copy instead of changing the returned message.
      /// </summary>
      public override TProtoAuxRt BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Messages of any other type are left to the base class's general merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoAuxRt) {
          return MergeFrom((TProtoAuxRt) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Overwrites only the fields that are set in other and leaves the rest as they are, then
      /// merges other's unknown fields. Merging the default instance does nothing, because it is
      /// caught by reference.
      /// </summary>
      public override Builder MergeFrom(TProtoAuxRt other) {
        if (other == TProtoAuxRt.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasDataType) {
          DataType = other.DataType;
        }
        if (other.HasAuxChNo) {
          AuxChNo = other.AuxChNo;
        }
        if (other.HasTypeID) {
          TypeID = other.TypeID;
        }
        if (other.HasValue) {
          Value = other.Value;
        }
        if (other.HasAuxConnect) {
          AuxConnect = other.AuxConnect;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tag by tag until the input ends or an end-group tag appears. Known fields go
      /// straight into result; anything else is collected in an unknown-field set, created from the
      /// current UnknownFields only when first needed.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag paired with a name comes from a name-keyed reader. The name is mapped to
          // its wire tag through the sorted tables, and a name with no match goes straight to the
          // unknown fields.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoAuxRtFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoAuxRtFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // A zero tag without a name is invalid in the wire format and stops parsing with an
            // exception.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is nested as a group; the unknown
              // fields gathered so far are stored before returning.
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
              object unknown;
              // ReadEnum fills dataType_ and returns true only for a value that TDataType defines.
              // An integer outside the enum, such as 99, is kept as varint field 1 among the
              // unknown fields so it is written back out rather than lost, and hasDataType is left
              // unchanged.
              if(input.ReadEnum(ref result.dataType_, out unknown)) {
                result.hasDataType = true;
              } else if(unknown is int) {
                if (unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                unknownFields.MergeVarintField(1, (ulong)(int)unknown);
              }
              break;
            }
            case 16: {
              // The presence flag takes the read's return value, so it is set only when a value
              // was actually read. The remaining scalar cases follow the same pattern.
              result.hasAuxChNo = input.ReadUInt32(ref result.auxChNo_);
              break;
            }
            case 24: {
              result.hasTypeID = input.ReadUInt32(ref result.typeID_);
              break;
            }
            case 37: {
              result.hasValue = input.ReadFloat(ref result.value_);
              break;
            }
            case 40: {
              result.hasAuxConnect = input.ReadUInt32(ref result.auxConnect_);
              break;
            }
          }
        }

        // Reached when the input runs out; any unknown fields collected replace UnknownFields.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasDataType {
        get { return result.hasDataType; }
      }

      public global::BTSPLUS.TDataType DataType {
        get { return result.DataType; }
        set { SetDataType(value); }
      }

      /// <summary>
      /// The DataType property setter routes here. It makes result writable first and then marks
      /// the field present; ClearDataType marks it absent and restores NONE.
      /// </summary>
      public Builder SetDataType(global::BTSPLUS.TDataType value) {
        PrepareBuilder();
        result.hasDataType = true;
        result.dataType_ = value;
        return this;
      }

      public Builder ClearDataType() {
        PrepareBuilder();
        result.hasDataType = false;
        result.dataType_ = global::BTSPLUS.TDataType.NONE;
        return this;
      }

      public bool HasAuxChNo {
        get { return result.hasAuxChNo; }
      }

      [global::System.CLSCompliant(false)]
      public uint AuxChNo {
        get { return result.AuxChNo; }
        set { SetAuxChNo(value); }
      }

      /// <summary>
      /// The remaining scalar fields follow the same pattern: each setter copies the result on its
      /// first write and sets both the value and its flag, and each Clear method resets the flag
      /// and returns the value to zero.
      /// </summary>
      [global::System.CLSCompliant(false)]
      public Builder SetAuxChNo(uint value) {
        PrepareBuilder();
        result.hasAuxChNo = true;
        result.auxChNo_ = value;
        return this;
      }

      public Builder ClearAuxChNo() {
        PrepareBuilder();
        result.hasAuxChNo = false;
        result.auxChNo_ = 0;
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

      public bool HasValue {
        get { return result.hasValue; }
      }

      public float Value {
        get { return result.Value; }
        set { SetValue(value); }
      }

      public Builder SetValue(float value) {
        PrepareBuilder();
        result.hasValue = true;
        result.value_ = value;
        return this;
      }

      public Builder ClearValue() {
        PrepareBuilder();
        result.hasValue = false;
        result.value_ = 0F;
        return this;
      }

      public bool HasAuxConnect {
        get { return result.hasAuxConnect; }
      }

      [global::System.CLSCompliant(false)]
      public uint AuxConnect {
        get { return result.AuxConnect; }
        set { SetAuxConnect(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetAuxConnect(uint value) {
        PrepareBuilder();
        result.hasAuxConnect = true;
        result.auxConnect_ = value;
        return this;
      }

      public Builder ClearAuxConnect() {
        PrepareBuilder();
        result.hasAuxConnect = false;
        result.auxConnect_ = 0;
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
