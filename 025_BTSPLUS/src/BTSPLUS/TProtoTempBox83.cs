/*
 * Holds five optional unsigned identifiers (UnitID, ChlID, TempBoxID, FloorID, ThermostatType) as
 * an immutable protocol buffer message, with a mutable Builder that parses, merges and sets them.
 * Input flows through Builder.MergeFrom, which maps each tag, or each field name through a sorted
 * name table, to one of five fields and records its presence flag; unrecognized data is kept as
 * unknown fields. WriteTo and CalcSerializedSize walk the fields in number order and touch only
 * those marked present, then the unknown fields. The Builder shares a read-only message until its
 * first change and copies it then, so a built message is never altered by later setters.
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
  /// Message TProtoTempBox83 of DevInfo83.proto (BTSPLUS.Proto.DevInfo83), fields and numbers as its embedded descriptor gives them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoTempBox83 : pb::GeneratedMessage<TProtoTempBox83, TProtoTempBox83.Builder>, ProtoInterface {
    /// <summary>
    /// Shared empty message returned by DefaultInstance; new Builders and Clear point at it, and
    /// MergeFrom skips a reference equal to it.
    /// </summary>
    private static readonly TProtoTempBox83 defaultInstance;

    /// <summary>
    /// Sorted by ordinal comparison (ChlID, FloorID, TempBoxID, ThermostatType, UnitID), not by
    /// field number, because MergeFrom finds names with Array.BinarySearch; adding a name out of
    /// order would make lookups miss.
    /// </summary>
    private static readonly string[] _tProtoTempBox83FieldNames;

    /// <summary>
    /// Tag for the name at the same index, field number times 8 with varint wire type: ChlID 2
    /// gives 16, FloorID 4 gives 32, TempBoxID 3 gives 24, ThermostatType 5 gives 40, UnitID 1
    /// gives 8.
    /// </summary>
    private static readonly uint[] _tProtoTempBox83FieldTags;

    static TProtoTempBox83() {
      defaultInstance = new TProtoTempBox83().MakeReadOnly();
      _tProtoTempBox83FieldNames = new string[] { "ChlID", "FloorID", "TempBoxID", "ThermostatType", "UnitID",  };
      _tProtoTempBox83FieldTags = new uint[] { 16, 32, 24, 40, 8,  };
      // Reads DevInfo83.Descriptor only so that class's static initialization runs first; the
      // comparison result is discarded.
      object.ReferenceEquals(global::BTSPLUS.Proto.DevInfo83.Descriptor, null);
    }

    /// <summary>
    /// Private, so instances exist only as the default or as a Builder's result.
    /// </summary>
    private TProtoTempBox83() { }

    public static TProtoTempBox83 DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoTempBox83 DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoTempBox83 ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.Proto.DevInfo83.internal__static_BTSPLUS_TProtoTempBox83__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoTempBox83, TProtoTempBox83.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.Proto.DevInfo83.internal__static_BTSPLUS_TProtoTempBox83__FieldAccessorTable; }
    }

    public const int UnitIDFieldNumber = 1;

    /// <summary>
    /// Presence flag kept apart from the value: a UnitID of 0 with the flag set is still written,
    /// an unset UnitID reads 0 and is omitted; the other four fields follow the same pattern.
    /// </summary>
    private bool hasUnitID;

    private uint unitID_ = 0;

    public bool HasUnitID {
      get { return hasUnitID; }
    }

    [global::System.CLSCompliant(false)]
    public uint UnitID {
      get { return unitID_; }
    }

    public const int ChlIDFieldNumber = 2;

    private bool hasChlID;

    private uint chlID_ = 0;

    public bool HasChlID {
      get { return hasChlID; }
    }

    [global::System.CLSCompliant(false)]
    public uint ChlID {
      get { return chlID_; }
    }

    public const int TempBoxIDFieldNumber = 3;

    private bool hasTempBoxID;

    private uint tempBoxID_ = 0;

    public bool HasTempBoxID {
      get { return hasTempBoxID; }
    }

    [global::System.CLSCompliant(false)]
    public uint TempBoxID {
      get { return tempBoxID_; }
    }

    public const int FloorIDFieldNumber = 4;

    private bool hasFloorID;

    private uint floorID_ = 0;

    public bool HasFloorID {
      get { return hasFloorID; }
    }

    [global::System.CLSCompliant(false)]
    public uint FloorID {
      get { return floorID_; }
    }

    public const int ThermostatTypeFieldNumber = 5;

    private bool hasThermostatType;

    private uint thermostatType_ = 0;

    public bool HasThermostatType {
      get { return hasThermostatType; }
    }

    [global::System.CLSCompliant(false)]
    public uint ThermostatType {
      get { return thermostatType_; }
    }

    /// <summary>
    /// Always true: none of the five fields is checked, so any combination of set and unset fields
    /// is valid.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Writes set fields in field-number order 1 to 5 and then the unknown fields; the
    /// CalcSerializedSize call only fills the cached size, its result is not used here.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      // Names are looked up by their index in the sorted table, not by field number, so UnitID
      // uses index 4, ChlID 0, TempBoxID 2, FloorID 1 and ThermostatType 3; reordering the table
      // requires changing these indices.
      string[] field_names = _tProtoTempBox83FieldNames;
      if (hasUnitID) {
        output.WriteUInt32(1, field_names[4], UnitID);
      }
      if (hasChlID) {
        output.WriteUInt32(2, field_names[0], ChlID);
      }
      if (hasTempBoxID) {
        output.WriteUInt32(3, field_names[2], TempBoxID);
      }
      if (hasFloorID) {
        output.WriteUInt32(4, field_names[1], FloorID);
      }
      if (hasThermostatType) {
        output.WriteUInt32(5, field_names[3], ThermostatType);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 marks a size not yet computed; real sizes are 0 or more.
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
    /// Each set field costs one tag byte plus its varint length. Example: UnitID 1, ChlID 200,
    /// TempBoxID 3, FloorID 2 and ThermostatType 0, all set, give 2 + 3 + 2 + 2 + 2 = 11 bytes,
    /// since 200 needs two varint bytes and a set 0 still costs two; unknown fields are added and
    /// the total is cached.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasUnitID) {
        size += pb::CodedOutputStream.ComputeUInt32Size(1, UnitID);
      }
      if (hasChlID) {
        size += pb::CodedOutputStream.ComputeUInt32Size(2, ChlID);
      }
      if (hasTempBoxID) {
        size += pb::CodedOutputStream.ComputeUInt32Size(3, TempBoxID);
      }
      if (hasFloorID) {
        size += pb::CodedOutputStream.ComputeUInt32Size(4, FloorID);
      }
      if (hasThermostatType) {
        size += pb::CodedOutputStream.ComputeUInt32Size(5, ThermostatType);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// Every ParseFrom overload merges the input into a fresh Builder and returns BuildParsed; a
    /// field repeated in the input keeps its last value.
    /// </summary>
    public static TProtoTempBox83 ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoTempBox83 ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoTempBox83 ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoTempBox83 ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoTempBox83 ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoTempBox83 ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TProtoTempBox83 ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoTempBox83 ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Delimited forms expect a length prefix before the message, so messages can be read one after
    /// another from one stream.
    /// </summary>
    public static TProtoTempBox83 ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static TProtoTempBox83 ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Returns the same instance; the message stays unchanged because the Builder tracks read-only
    /// state in resultIsReadOnly and copies before writing.
    /// </summary>
    private TProtoTempBox83 MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    /// <summary>
    /// The returned Builder shares this instance until its first change, so ToBuilder costs no
    /// copy.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(TProtoTempBox83 prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoTempBox83, TProtoTempBox83.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      internal Builder(TProtoTempBox83 cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True when result may be seen outside this Builder (the default, a prototype, or a built
      /// message) and so must be copied before any change.
      /// </summary>
      private bool resultIsReadOnly;

      /// <summary>
      /// The message being filled; its private fields are written directly by the setters and by
      /// the stream parser.
      /// </summary>
      private TProtoTempBox83 result;

      /// <summary>
      /// Copies a read-only result into a new instance on first change. The flag is cleared before
      /// MergeFrom(original) so the nested PrepareBuilder call sees a writable result and does not
      /// copy again; when original is DefaultInstance the merge returns at once, leaving the new
      /// empty instance.
      /// </summary>
      private TProtoTempBox83 PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoTempBox83 original = result;
          result = new TProtoTempBox83();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TProtoTempBox83 MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Goes back to the shared default without copying; the next change copies it again.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// Sharing is enough while result is read-only; a writable result is merged into a new
      /// Builder so the clones stay independent.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.TProtoTempBox83.Descriptor; }
      }

      public override TProtoTempBox83 DefaultInstanceForType {
        get { return TProtoTempBox83.DefaultInstance; }
      }

      /// <summary>
      /// Hands out result and marks it read-only, so a later SetUnitID or similar first copies it
      /// instead of changing the returned message.
      /// </summary>
      public override TProtoTempBox83 BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoTempBox83) {
          return MergeFrom((TProtoTempBox83) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Copies only fields that other has set, in field-number order; unset fields keep this
      /// Builder's values. Example: this holding FloorID 2 merged with an other holding only UnitID
      /// 7 ends with UnitID 7 and FloorID 2; unknown fields are combined.
      /// </summary>
      public override Builder MergeFrom(TProtoTempBox83 other) {
        if (other == TProtoTempBox83.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasUnitID) {
          UnitID = other.UnitID;
        }
        if (other.HasChlID) {
          ChlID = other.ChlID;
        }
        if (other.HasTempBoxID) {
          TempBoxID = other.TempBoxID;
        }
        if (other.HasFloorID) {
          FloorID = other.FloorID;
        }
        if (other.HasThermostatType) {
          ThermostatType = other.ThermostatType;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Loops until ReadTag reports no more input, or returns early on an end-group tag when this
      /// message sits inside a group.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a name means the field is named rather than numbered. Example:
          // "FloorID" is found at index 1, becomes tag 32 and then matches case 32; a name not in
          // the table is stored as an unknown field and skips the switch.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoTempBox83FieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoTempBox83FieldTags[field_ordinal];
            else {
              // Builder for unknown fields is made only when needed and seeded from the existing
              // ones, so earlier unknown data is kept; it replaces UnknownFields only after
              // reading stops.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          // A zero tag without a name is rejected; any other unlisted tag, such as 18 (field 2
          // with length-delimited wire type) or a field number above 5, falls into default.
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
            case 8: {
              // ReadUInt32 stores the value by reference and its return value becomes the presence
              // flag; the four cases below do the same for their fields.
              result.hasUnitID = input.ReadUInt32(ref result.unitID_);
              break;
            }
            case 16: {
              result.hasChlID = input.ReadUInt32(ref result.chlID_);
              break;
            }
            case 24: {
              result.hasTempBoxID = input.ReadUInt32(ref result.tempBoxID_);
              break;
            }
            case 32: {
              result.hasFloorID = input.ReadUInt32(ref result.floorID_);
              break;
            }
            case 40: {
              result.hasThermostatType = input.ReadUInt32(ref result.thermostatType_);
              break;
            }
          }
        }

        // UnknownFields is replaced only when some unknown data was read.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasUnitID {
        get { return result.hasUnitID; }
      }

      [global::System.CLSCompliant(false)]
      public uint UnitID {
        get { return result.UnitID; }
        // Assignment routes through SetUnitID, so the copy-on-write step also runs for property
        // syntax.
        set { SetUnitID(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetUnitID(uint value) {
        PrepareBuilder();
        result.hasUnitID = true;
        result.unitID_ = value;
        return this;
      }

      /// <summary>
      /// Sets the value back to 0 and clears the flag, so UnitID is no longer written or merged
      /// into other Builders.
      /// </summary>
      public Builder ClearUnitID() {
        PrepareBuilder();
        result.hasUnitID = false;
        result.unitID_ = 0;
        return this;
      }

      public bool HasChlID {
        get { return result.hasChlID; }
      }

      [global::System.CLSCompliant(false)]
      public uint ChlID {
        get { return result.ChlID; }
        set { SetChlID(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetChlID(uint value) {
        PrepareBuilder();
        result.hasChlID = true;
        result.chlID_ = value;
        return this;
      }

      public Builder ClearChlID() {
        PrepareBuilder();
        result.hasChlID = false;
        result.chlID_ = 0;
        return this;
      }

      public bool HasTempBoxID {
        get { return result.hasTempBoxID; }
      }

      [global::System.CLSCompliant(false)]
      public uint TempBoxID {
        get { return result.TempBoxID; }
        set { SetTempBoxID(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetTempBoxID(uint value) {
        PrepareBuilder();
        result.hasTempBoxID = true;
        result.tempBoxID_ = value;
        return this;
      }

      public Builder ClearTempBoxID() {
        PrepareBuilder();
        result.hasTempBoxID = false;
        result.tempBoxID_ = 0;
        return this;
      }

      public bool HasFloorID {
        get { return result.hasFloorID; }
      }

      [global::System.CLSCompliant(false)]
      public uint FloorID {
        get { return result.FloorID; }
        set { SetFloorID(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetFloorID(uint value) {
        PrepareBuilder();
        result.hasFloorID = true;
        result.floorID_ = value;
        return this;
      }

      public Builder ClearFloorID() {
        PrepareBuilder();
        result.hasFloorID = false;
        result.floorID_ = 0;
        return this;
      }

      public bool HasThermostatType {
        get { return result.hasThermostatType; }
      }

      [global::System.CLSCompliant(false)]
      public uint ThermostatType {
        get { return result.ThermostatType; }
        set { SetThermostatType(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetThermostatType(uint value) {
        PrepareBuilder();
        result.hasThermostatType = true;
        result.thermostatType_ = value;
        return this;
      }

      /// <summary>
      /// As with the other Clear methods: ThermostatType returns to 0, its flag is cleared, and it
      /// is omitted from output.
      /// </summary>
      public Builder ClearThermostatType() {
        PrepareBuilder();
        result.hasThermostatType = false;
        result.thermostatType_ = 0;
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
