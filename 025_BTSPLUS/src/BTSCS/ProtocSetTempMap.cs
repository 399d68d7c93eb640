/*
 * Holds one message with six optional int32 fields and a repeated list of StartChlInfo entries
 * named ChlMaps, and converts it to and from the protocol buffers wire format. A built message is
 * frozen. The nested Builder shares a read-only message until its first change, then works on a
 * private copy until BuildPartial freezes that copy again. Stream parsing fills the private copy
 * tag by tag and keeps whatever it does not recognise. Writing caches the byte size, then emits
 * the set fields in field-number order and the kept unknown fields last.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace BTSCS {
  #region Messages
  /// <summary>
  /// Message ProtocSetTempMap of ProtocCmd.proto (BTSCS.Proto.ProtocCmd). The project does not carry that .proto file: its fields are the ones
  /// the callers use, with their types, numbered as the descriptor in that holder records them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class ProtocSetTempMap : pb::GeneratedMessage<ProtocSetTempMap, ProtocSetTempMap.Builder>, ProtoInterface {
    /// <summary>
    /// The single empty, frozen instance. Builders begin from it, and merging it is skipped by
    /// reference comparison, so nothing may write to it.
    /// </summary>
    private static readonly ProtocSetTempMap defaultInstance;

    /// <summary>
    /// Must stay in ordinal order for the binary search in MergeFrom: ThermostatID comes before
    /// Type because 'h' sorts below 'y'. WriteTo also reads names by their position here.
    /// </summary>
    private static readonly string[] _protocSetTempMapFieldNames;

    /// <summary>
    /// Kept parallel to the name array. FloorID is field 6, varint, so 6*8+0 = 48; ChlMaps is field
    /// 7, length-delimited, so 7*8+2 = 58.
    /// </summary>
    private static readonly uint[] _protocSetTempMapFieldTags;

    static ProtocSetTempMap() {
      // Freezing the default instance here keeps its ChlMaps list closed to additions.
      defaultInstance = new ProtocSetTempMap().MakeReadOnly();
      _protocSetTempMapFieldNames = new string[] { "ChlMaps", "DevID", "DevType", "FloorID", "ThermostatID", "Type", "UnitID",  };
      _protocSetTempMapFieldTags = new uint[] { 58, 16, 8, 48, 40, 32, 24,  };
      // The comparison is discarded. Touching the property makes sure ProtocCmd's static state is
      // initialised before this type returns its descriptor or accessor table.
      object.ReferenceEquals(global::BTSCS.Proto.ProtocCmd.Descriptor, null);
    }

    /// <summary>
    /// Only the static initialiser and builders create instances.
    /// </summary>
    private ProtocSetTempMap() { }

    public static ProtocSetTempMap DefaultInstance {
      get { return defaultInstance; }
    }

    public override ProtocSetTempMap DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override ProtocSetTempMap ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSCS.Proto.ProtocCmd.internal__static_BTSCS_ProtocSetTempMap__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<ProtocSetTempMap, ProtocSetTempMap.Builder> InternalFieldAccessors {
      get { return global::BTSCS.Proto.ProtocCmd.internal__static_BTSCS_ProtocSetTempMap__FieldAccessorTable; }
    }

    public const int DevTypeFieldNumber = 1;

    private bool hasDevType;

    private int devType_ = 0;

    public bool HasDevType {
      get { return hasDevType; }
    }

    public int DevType {
      get { return devType_; }
    }

    public const int DevIDFieldNumber = 2;

    private bool hasDevID;

    private int devID_ = 0;

    public bool HasDevID {
      get { return hasDevID; }
    }

    public int DevID {
      get { return devID_; }
    }

    public const int UnitIDFieldNumber = 3;

    private bool hasUnitID;

    private int unitID_ = 0;

    public bool HasUnitID {
      get { return hasUnitID; }
    }

    public int UnitID {
      get { return unitID_; }
    }

    public const int TypeFieldNumber = 4;

    /// <summary>
    /// Type has a flag apart from its value, so an explicit 0 is still sent, while an unset Type is
    /// omitted and merely reads as 0.
    /// </summary>
    private bool hasType;

    private int type_ = 0;

    public bool HasType {
      get { return hasType; }
    }

    public int Type {
      get { return type_; }
    }

    public const int ThermostatIDFieldNumber = 5;

    private bool hasThermostatID;

    private int thermostatID_ = 0;

    public bool HasThermostatID {
      get { return hasThermostatID; }
    }

    public int ThermostatID {
      get { return thermostatID_; }
    }

    public const int FloorIDFieldNumber = 6;

    private bool hasFloorID;

    private int floorID_ = 0;

    public bool HasFloorID {
      get { return hasFloorID; }
    }

    public int FloorID {
      get { return floorID_; }
    }

    public const int ChlMapsFieldNumber = 7;

    /// <summary>
    /// Never null. It becomes read-only when the message is built, so afterwards only a builder's
    /// private copy can grow.
    /// </summary>
    private pbc::PopsicleList<global::BTSCS.StartChlInfo> chlMaps_ = new pbc::PopsicleList<global::BTSCS.StartChlInfo>();

    public scg::IList<global::BTSCS.StartChlInfo> ChlMapsList {
      // Hands out a read-only wrapper, so a caller cannot alter a built message through it.
      get { return pbc::Lists.AsReadOnly(chlMaps_); }
    }

    public int ChlMapsCount {
      get { return chlMaps_.Count; }
    }

    public global::BTSCS.StartChlInfo GetChlMaps(int index) {
      return chlMaps_[index];
    }

    /// <summary>
    /// No field is checked. Any combination of set and unset fields counts as complete, so absence
    /// has to be detected through the Has properties.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Computes and caches the size before writing; the value itself is not needed here.
      CalcSerializedSize();
      string[] field_names = _protocSetTempMapFieldNames;
      // Each scalar is written only if its flag is set. Its name is taken from the sorted array by
      // position, so DevType uses entry 2.
      if (hasDevType) {
        output.WriteInt32(1, field_names[2], DevType);
      }
      if (hasDevID) {
        output.WriteInt32(2, field_names[1], DevID);
      }
      if (hasUnitID) {
        output.WriteInt32(3, field_names[6], UnitID);
      }
      if (hasType) {
        output.WriteInt32(4, field_names[5], Type);
      }
      if (hasThermostatID) {
        output.WriteInt32(5, field_names[4], ThermostatID);
      }
      if (hasFloorID) {
        output.WriteInt32(6, field_names[3], FloorID);
      }
      // Nothing is written for an empty list. Otherwise each entry becomes a separate tag-58
      // record carrying its length and bytes.
      if (chlMaps_.Count > 0) {
        output.WriteMessageArray(7, field_names[0], chlMaps_);
      }
      // Unrecognised fields kept from parsing follow the known ones, so they survive being passed
      // through.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 marks the size as not yet known; every real size is zero or more.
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
    /// Adds tag bytes plus value bytes per set field, plus each list entry and the unknown fields.
    /// Example: DevID 5 and ThermostatID 128 set, nothing else: field 2 costs 1+1 bytes, and field
    /// 5 costs 1 tag byte plus 2 varint bytes for 128, giving 5. A negative value such as Type -2
    /// takes a ten-byte varint, so 11 bytes.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasDevType) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, DevType);
      }
      if (hasDevID) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, DevID);
      }
      if (hasUnitID) {
        size += pb::CodedOutputStream.ComputeInt32Size(3, UnitID);
      }
      if (hasType) {
        size += pb::CodedOutputStream.ComputeInt32Size(4, Type);
      }
      if (hasThermostatID) {
        size += pb::CodedOutputStream.ComputeInt32Size(5, ThermostatID);
      }
      if (hasFloorID) {
        size += pb::CodedOutputStream.ComputeInt32Size(6, FloorID);
      }
      foreach (global::BTSCS.StartChlInfo element in ChlMapsList) {
        size += pb::CodedOutputStream.ComputeMessageSize(7, element);
      }
      size += UnknownFields.SerializedSize;
      // Stored for good; later calls return it without recounting, which holds only while the
      // message stays unchanged.
      memoizedSerializedSize = size;
      return size;
    }

    public static ProtocSetTempMap ParseFrom(pb::ByteString data) {
      // Each ParseFrom variant parses into a new builder and freezes the result. Absent fields
      // stay unset instead of causing an error.
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static ProtocSetTempMap ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static ProtocSetTempMap ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static ProtocSetTempMap ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static ProtocSetTempMap ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static ProtocSetTempMap ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static ProtocSetTempMap ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static ProtocSetTempMap ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static ProtocSetTempMap ParseDelimitedFrom(global::System.IO.Stream input) {
      // Expects a varint byte count before the message and stops after that many bytes, which lets
      // a stream hold a sequence of messages.
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static ProtocSetTempMap ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Only the list needs freezing; the message has no public way to set its scalar fields.
    /// </summary>
    private ProtocSetTempMap MakeReadOnly() {
      chlMaps_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    /// <summary>
    /// The builder shares prototype read-only and makes its own copy on its first change.
    /// </summary>
    public static Builder CreateBuilder(ProtocSetTempMap prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<ProtocSetTempMap, ProtocSetTempMap.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      public Builder() {
        // Shares the default instance until a write forces a private copy.
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      internal Builder(ProtocSetTempMap cloneFrom) {
        // The flag marks cloneFrom as shared, so it is never modified in place.
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;

      private ProtocSetTempMap result;

      /// <summary>
      /// Runs before every change. When the current message is shared, it creates a fresh message,
      /// clears the flag first so the nested MergeFrom does not come back here, and copies the old
      /// values in.
      /// </summary>
      private ProtocSetTempMap PrepareBuilder() {
        if (resultIsReadOnly) {
          ProtocSetTempMap original = result;
          result = new ProtocSetTempMap();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override ProtocSetTempMap MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Drops any private copy and goes back to sharing the default instance; a message already
      /// built from this builder is unaffected.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// Sharing is enough while the result is frozen. A writable result is merged into a new
      /// builder, so the two builders then change independently.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSCS.ProtocSetTempMap.Descriptor; }
      }

      public override ProtocSetTempMap DefaultInstanceForType {
        get { return ProtocSetTempMap.DefaultInstance; }
      }

      /// <summary>
      /// Freezing the result here means that any later change to the builder copies it first, so
      /// the message handed out stays fixed. With no change in between, repeated calls return the
      /// same object.
      /// </summary>
      public override ProtocSetTempMap BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        // Any other message type falls back to the base class merge.
        if (other is ProtocSetTempMap) {
          return MergeFrom((ProtocSetTempMap) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(ProtocSetTempMap other) {
        // The default instance carries no values, so a reference match returns without copying.
        if (other == ProtocSetTempMap.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasDevType) {
          DevType = other.DevType;
        }
        if (other.HasDevID) {
          DevID = other.DevID;
        }
        if (other.HasUnitID) {
          UnitID = other.UnitID;
        }
        // Only values set in other are taken, so merging never clears a value this builder already
        // holds.
        if (other.HasType) {
          Type = other.Type;
        }
        if (other.HasThermostatID) {
          ThermostatID = other.ThermostatID;
        }
        if (other.HasFloorID) {
          FloorID = other.FloorID;
        }
        // Entries are added after the existing ones: one entry here plus two from other leaves
        // three.
        if (other.chlMaps_.Count != 0) {
          result.chlMaps_.Add(other.chlMaps_);
        }
        // Unknown fields of other are carried over as well.
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        // The builder takes its own copy before the loop, so the loop can write directly into
        // result's private fields.
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // Readers that identify fields by name report tag 0 with a name. The name is turned into
          // the real tag through the sorted arrays, and a name that is not found is kept as
          // unknown.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_protocSetTempMapFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _protocSetTempMapFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // A zero tag without a name cannot belong to any field, so parsing stops with an
            // exception.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // When this message is read as a group, its end-group tag finishes it early, after
              // the collected unknown fields are stored.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // Tags not listed below are kept, including known numbers with a wrong wire type: a
              // length-delimited FloorID gives tag 50 rather than 48.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              result.hasDevType = input.ReadInt32(ref result.devType_);
              break;
            }
            case 16: {
              result.hasDevID = input.ReadInt32(ref result.devID_);
              break;
            }
            case 24: {
              result.hasUnitID = input.ReadInt32(ref result.unitID_);
              break;
            }
            case 32: {
              result.hasType = input.ReadInt32(ref result.type_);
              break;
            }
            case 40: {
              // A later ThermostatID in the same input replaces an earlier one.
              result.hasThermostatID = input.ReadInt32(ref result.thermostatID_);
              break;
            }
            case 48: {
              result.hasFloorID = input.ReadInt32(ref result.floorID_);
              break;
            }
            case 58: {
              // Each tag-58 record adds one entry, decoded from its length-prefixed bytes.
              input.ReadMessageArray(tag, field_name, result.chlMaps_, global::BTSCS.StartChlInfo.DefaultInstance, extensionRegistry);
              break;
            }
          }
        }

        // The collected unknown fields are turned into a set once, after the input ends.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasDevType {
        get { return result.hasDevType; }
      }

      public int DevType {
        get { return result.DevType; }
        set { SetDevType(value); }
      }

      public Builder SetDevType(int value) {
        PrepareBuilder();
        result.hasDevType = true;
        result.devType_ = value;
        return this;
      }

      public Builder ClearDevType() {
        PrepareBuilder();
        result.hasDevType = false;
        result.devType_ = 0;
        return this;
      }

      public bool HasDevID {
        get { return result.hasDevID; }
      }

      public int DevID {
        get { return result.DevID; }
        set { SetDevID(value); }
      }

      public Builder SetDevID(int value) {
        PrepareBuilder();
        result.hasDevID = true;
        result.devID_ = value;
        return this;
      }

      public Builder ClearDevID() {
        PrepareBuilder();
        result.hasDevID = false;
        result.devID_ = 0;
        return this;
      }

      public bool HasUnitID {
        get { return result.hasUnitID; }
      }

      public int UnitID {
        get { return result.UnitID; }
        set { SetUnitID(value); }
      }

      public Builder SetUnitID(int value) {
        PrepareBuilder();
        result.hasUnitID = true;
        result.unitID_ = value;
        return this;
      }

      public Builder ClearUnitID() {
        PrepareBuilder();
        result.hasUnitID = false;
        result.unitID_ = 0;
        return this;
      }

      public bool HasType {
        get { return result.hasType; }
      }

      public int Type {
        get { return result.Type; }
        set { SetType(value); }
      }

      public Builder SetType(int value) {
        PrepareBuilder();
        result.hasType = true;
        result.type_ = value;
        return this;
      }

      public Builder ClearType() {
        PrepareBuilder();
        result.hasType = false;
        result.type_ = 0;
        return this;
      }

      public bool HasThermostatID {
        get { return result.hasThermostatID; }
      }

      public int ThermostatID {
        get { return result.ThermostatID; }
        set { SetThermostatID(value); }
      }

      public Builder SetThermostatID(int value) {
        PrepareBuilder();
        result.hasThermostatID = true;
        result.thermostatID_ = value;
        return this;
      }

      public Builder ClearThermostatID() {
        PrepareBuilder();
        result.hasThermostatID = false;
        result.thermostatID_ = 0;
        return this;
      }

      public bool HasFloorID {
        get { return result.hasFloorID; }
      }

      public int FloorID {
        get { return result.FloorID; }
        set { SetFloorID(value); }
      }

      public Builder SetFloorID(int value) {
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

      public pbc::IPopsicleList<global::BTSCS.StartChlInfo> ChlMapsList {
        // Merely reading this getter makes the builder copy a shared message. The list it returns
        // is the live one, so changes made through it go straight into the message being built.
        get { return PrepareBuilder().chlMaps_; }
      }

      public int ChlMapsCount {
        get { return result.ChlMapsCount; }
      }

      public global::BTSCS.StartChlInfo GetChlMaps(int index) {
        return result.GetChlMaps(index);
      }

      /// <summary>
      /// Overwrites the entry at index, which must already exist. Null is refused before any copy
      /// is made.
      /// </summary>
      public Builder SetChlMaps(int index, global::BTSCS.StartChlInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.chlMaps_[index] = value;
        return this;
      }

      /// <summary>
      /// Stores what builderForValue.Build returns at index.
      /// </summary>
      public Builder SetChlMaps(int index, global::BTSCS.StartChlInfo.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.chlMaps_[index] = builderForValue.Build();
        return this;
      }

      public Builder AddChlMaps(global::BTSCS.StartChlInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.chlMaps_.Add(value);
        return this;
      }

      public Builder AddChlMaps(global::BTSCS.StartChlInfo.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.chlMaps_.Add(builderForValue.Build());
        return this;
      }

      /// <summary>
      /// Adds the items of values, in order, at the end.
      /// </summary>
      public Builder AddRangeChlMaps(scg::IEnumerable<global::BTSCS.StartChlInfo> values) {
        PrepareBuilder();
        result.chlMaps_.Add(values);
        return this;
      }

      /// <summary>
      /// Removes every ChlMaps entry and leaves the scalar fields alone.
      /// </summary>
      public Builder ClearChlMaps() {
        PrepareBuilder();
        result.chlMaps_.Clear();
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
