/*
 * Holds a request made of three int32 identifiers, four uint32 values and three repeated lists of
 * nested items (two of DBCItem, one of SmbusItem), and converts it to and from the protocol buffer
 * wire format. A built message is fixed: MakeReadOnly freezes its lists, and its properties expose
 * them only as read-only views. All changes go through the nested Builder, which works
 * copy-on-write, allocating a private message and copying list contents on its first change. The
 * Builder's stream MergeFrom reads tag by tag, either setting a scalar with its presence flag or
 * appending one nested item to a list. WriteTo and CalcSerializedSize walk the fields in number
 * order, skipping unset scalars and empty lists.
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
  /// Message ProtocSendDBC of ProtocCmd.proto (BTSCS.Proto.ProtocCmd). The project does not carry that .proto file: its fields are the ones
  /// the callers use, with their types, numbered as the descriptor in that holder records them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class ProtocSendDBC : pb::GeneratedMessage<ProtocSendDBC, ProtocSendDBC.Builder>, ProtoInterface {
    /// <summary>
    /// Shared empty message with frozen, empty lists. Every new Builder starts from it, and
    /// MergeFrom returns early when handed it.
    /// </summary>
    private static readonly ProtocSendDBC defaultInstance;

    /// <summary>
    /// Field names, each paired with the tag at the same index in _protocSendDBCFieldTags. The
    /// stream MergeFrom looks a name up with Array.BinarySearch and takes the tag from the same
    /// position.
    /// </summary>
    private static readonly string[] _protocSendDBCFieldNames;

    /// <summary>
    /// Each tag is the field number times 8 plus the wire type. Scalars use wire type 0, so
    /// CanDbcCount (field 5) is 40. Lists of messages use wire type 2, so DBCData (field 4) is
    /// 4*8+2 = 34, Rs485BinData (field 8) is 66, and SmbusBin (field 10) is 82.
    /// </summary>
    private static readonly uint[] _protocSendDBCFieldTags;

    static ProtocSendDBC() {
      defaultInstance = new ProtocSendDBC().MakeReadOnly();
      _protocSendDBCFieldNames = new string[] { "CanDbcCount", "CanID", "DevID", "DevType", "DBCData", "Rs485BinData", "Rs485DbcCount", "SmbusBin", "SnedType", "UnitID",  };
      _protocSendDBCFieldTags = new uint[] { 40, 56, 16, 8, 34, 66, 72, 82, 48, 24,  };
      // Reads ProtocCmd.Descriptor only so that class's static setup has run before this type is
      // used; the result of the comparison is discarded.
      object.ReferenceEquals(global::BTSCS.Proto.ProtocCmd.Descriptor, null);
    }

    private ProtocSendDBC() { }

    public static ProtocSendDBC DefaultInstance {
      get { return defaultInstance; }
    }

    public override ProtocSendDBC DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override ProtocSendDBC ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSCS.Proto.ProtocCmd.internal__static_BTSCS_ProtocSendDBC__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<ProtocSendDBC, ProtocSendDBC.Builder> InternalFieldAccessors {
      get { return global::BTSCS.Proto.ProtocCmd.internal__static_BTSCS_ProtocSendDBC__FieldAccessorTable; }
    }

    public const int DevTypeFieldNumber = 1;

    /// <summary>
    /// Presence flag. A DevType explicitly set to 0 is written, while an unset one is skipped by
    /// both WriteTo and the size count.
    /// </summary>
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

    public const int DBCDataFieldNumber = 4;

    /// <summary>
    /// Repeated fields have no presence flag: a list counts as present when it holds at least one
    /// item. The list stays writable until MakeReadOnly freezes it.
    /// </summary>
    private pbc::PopsicleList<global::BTSCS.DBCItem> dBCData_ = new pbc::PopsicleList<global::BTSCS.DBCItem>();

    public scg::IList<global::BTSCS.DBCItem> DBCDataList {
      // Returns a read-only view, so callers cannot change a message's list through this property.
      get { return pbc::Lists.AsReadOnly(dBCData_); }
    }

    public int DBCDataCount {
      get { return dBCData_.Count; }
    }

    /// <summary>
    /// Indexes straight into the list, so index must be between 0 and DBCDataCount - 1.
    /// </summary>
    public global::BTSCS.DBCItem GetDBCData(int index) {
      return dBCData_[index];
    }

    public const int CanDbcCountFieldNumber = 5;

    private bool hasCanDbcCount;

    private uint canDbcCount_ = 0;

    public bool HasCanDbcCount {
      get { return hasCanDbcCount; }
    }

    /// <summary>
    /// Marked non-CLS-compliant because uint is not one of the types the Common Language
    /// Specification allows in public signatures.
    /// </summary>
    [global::System.CLSCompliant(false)]
    public uint CanDbcCount {
      get { return canDbcCount_; }
    }

    public const int SnedTypeFieldNumber = 6;

    private bool hasSnedType;

    private uint snedType_ = 0;

    public bool HasSnedType {
      get { return hasSnedType; }
    }

    [global::System.CLSCompliant(false)]
    public uint SnedType {
      get { return snedType_; }
    }

    public const int CanIDFieldNumber = 7;

    private bool hasCanID;

    private uint canID_ = 0;

    public bool HasCanID {
      get { return hasCanID; }
    }

    [global::System.CLSCompliant(false)]
    public uint CanID {
      get { return canID_; }
    }

    public const int Rs485BinDataFieldNumber = 8;

    private pbc::PopsicleList<global::BTSCS.DBCItem> rs485BinData_ = new pbc::PopsicleList<global::BTSCS.DBCItem>();

    public scg::IList<global::BTSCS.DBCItem> Rs485BinDataList {
      get { return pbc::Lists.AsReadOnly(rs485BinData_); }
    }

    public int Rs485BinDataCount {
      get { return rs485BinData_.Count; }
    }

    public global::BTSCS.DBCItem GetRs485BinData(int index) {
      return rs485BinData_[index];
    }

    public const int Rs485DbcCountFieldNumber = 9;

    private bool hasRs485DbcCount;

    private uint rs485DbcCount_ = 0;

    public bool HasRs485DbcCount {
      get { return hasRs485DbcCount; }
    }

    [global::System.CLSCompliant(false)]
    public uint Rs485DbcCount {
      get { return rs485DbcCount_; }
    }

    public const int SmbusBinFieldNumber = 10;

    private pbc::PopsicleList<global::BTSCS.SmbusItem> smbusBin_ = new pbc::PopsicleList<global::BTSCS.SmbusItem>();

    public scg::IList<global::BTSCS.SmbusItem> SmbusBinList {
      get { return pbc::Lists.AsReadOnly(smbusBin_); }
    }

    public int SmbusBinCount {
      get { return smbusBin_.Count; }
    }

    public global::BTSCS.SmbusItem GetSmbusBin(int index) {
      return smbusBin_[index];
    }

    /// <summary>
    /// Returns false as soon as any nested item in the three lists reports false. The scalar fields
    /// are all optional, so only the nested items can make this message incomplete.
    /// </summary>
    public override bool IsInitialized {
      get {
        foreach (global::BTSCS.DBCItem element in DBCDataList) {
          if (!element.IsInitialized) return false;
        }
        foreach (global::BTSCS.DBCItem element in Rs485BinDataList) {
          if (!element.IsInitialized) return false;
        }
        foreach (global::BTSCS.SmbusItem element in SmbusBinList) {
          if (!element.IsInitialized) return false;
        }
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Computes and caches this message's total size before any bytes are written.
      CalcSerializedSize();
      // field_names is indexed by position in the name array, not by field number. UnitID (field
      // 3) is field_names[9], and CanDbcCount (field 5) is field_names[0].
      string[] field_names = _protocSendDBCFieldNames;
      if (hasDevType) {
        output.WriteInt32(1, field_names[3], DevType);
      }
      if (hasDevID) {
        output.WriteInt32(2, field_names[2], DevID);
      }
      if (hasUnitID) {
        output.WriteInt32(3, field_names[9], UnitID);
      }
      // An empty list is left out entirely. A non-empty list is written as one tagged,
      // length-prefixed entry per item, in list order.
      if (dBCData_.Count > 0) {
        output.WriteMessageArray(4, field_names[4], dBCData_);
      }
      if (hasCanDbcCount) {
        output.WriteUInt32(5, field_names[0], CanDbcCount);
      }
      if (hasSnedType) {
        output.WriteUInt32(6, field_names[8], SnedType);
      }
      if (hasCanID) {
        output.WriteUInt32(7, field_names[1], CanID);
      }
      if (rs485BinData_.Count > 0) {
        output.WriteMessageArray(8, field_names[5], rs485BinData_);
      }
      if (hasRs485DbcCount) {
        output.WriteUInt32(9, field_names[6], Rs485DbcCount);
      }
      if (smbusBin_.Count > 0) {
        output.WriteMessageArray(10, field_names[7], smbusBin_);
      }
      // Unknown fields kept from parsing are written last, so data this type does not model
      // survives a round trip.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means the size has not been computed yet; any other value is the cached byte count.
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
    /// Sums the present scalars and every list item, then caches the total. Each item counts its
    /// tag, its varint length and its own size: a 3-byte DBCItem under tag 34 adds 1 + 1 + 3 = 5.
    /// An empty list adds nothing, matching WriteTo.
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
      foreach (global::BTSCS.DBCItem element in DBCDataList) {
        size += pb::CodedOutputStream.ComputeMessageSize(4, element);
      }
      if (hasCanDbcCount) {
        size += pb::CodedOutputStream.ComputeUInt32Size(5, CanDbcCount);
      }
      if (hasSnedType) {
        size += pb::CodedOutputStream.ComputeUInt32Size(6, SnedType);
      }
      if (hasCanID) {
        size += pb::CodedOutputStream.ComputeUInt32Size(7, CanID);
      }
      foreach (global::BTSCS.DBCItem element in Rs485BinDataList) {
        size += pb::CodedOutputStream.ComputeMessageSize(8, element);
      }
      if (hasRs485DbcCount) {
        size += pb::CodedOutputStream.ComputeUInt32Size(9, Rs485DbcCount);
      }
      foreach (global::BTSCS.SmbusItem element in SmbusBinList) {
        size += pb::CodedOutputStream.ComputeMessageSize(10, element);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// Every ParseFrom overload runs MergeFrom on a fresh Builder and builds the result, so the
    /// parsed message holds only what the input contains.
    /// </summary>
    public static ProtocSendDBC ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static ProtocSendDBC ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static ProtocSendDBC ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static ProtocSendDBC ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static ProtocSendDBC ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static ProtocSendDBC ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static ProtocSendDBC ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static ProtocSendDBC ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Reads a varint length prefix and then exactly that many bytes as one message, so several
    /// messages can be read one after another from the same stream.
    /// </summary>
    public static ProtocSendDBC ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static ProtocSendDBC ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Freezes the three lists in place, so from then on any Add, Clear or index write on them is
    /// refused. This runs when BuildPartial hands out a message and once for the default instance.
    /// </summary>
    private ProtocSendDBC MakeReadOnly() {
      dBCData_.MakeReadOnly();
      rs485BinData_.MakeReadOnly();
      smbusBin_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(ProtocSendDBC prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<ProtocSendDBC, ProtocSendDBC.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      /// <summary>
      /// Points at the shared default with resultIsReadOnly set, so no message or list is allocated
      /// until the first change.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      internal Builder(ProtocSendDBC cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;

      private ProtocSendDBC result;

      /// <summary>
      /// When result is shared, creates a fresh message with empty lists and merges the old one
      /// into it, which appends the old items. The lists are new, but the items in them are the
      /// same objects. Every change and every Builder list getter passes through here, so a shared
      /// message and its frozen lists are never written to.
      /// </summary>
      private ProtocSendDBC PrepareBuilder() {
        if (resultIsReadOnly) {
          ProtocSendDBC original = result;
          result = new ProtocSendDBC();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override ProtocSendDBC MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Falls back to the shared default without touching the previous message, which may already
      /// have been handed out by BuildPartial.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared by both builders. A private one is copied by merging, so
      /// neither builder can change the other's lists.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSCS.ProtocSendDBC.Descriptor; }
      }

      public override ProtocSendDBC DefaultInstanceForType {
        get { return ProtocSendDBC.DefaultInstance; }
      }

      /// <summary>
      /// Freezes result's lists and marks result read-only. Later calls on this builder copy first,
      /// so the returned message keeps its values and items.
      /// </summary>
      public override ProtocSendDBC BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is ProtocSendDBC) {
          return MergeFrom((ProtocSendDBC) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Scalars set in other overwrite the ones here, and unset ones are ignored. Lists are
      /// appended to, never replaced: 2 DBCData items here plus 3 in other gives 5, with other's
      /// items after this builder's.
      /// </summary>
      public override Builder MergeFrom(ProtocSendDBC other) {
        if (other == ProtocSendDBC.DefaultInstance) return this;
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
        if (other.dBCData_.Count != 0) {
          result.dBCData_.Add(other.dBCData_);
        }
        if (other.HasCanDbcCount) {
          CanDbcCount = other.CanDbcCount;
        }
        if (other.HasSnedType) {
          SnedType = other.SnedType;
        }
        if (other.HasCanID) {
          CanID = other.CanID;
        }
        if (other.rs485BinData_.Count != 0) {
          result.rs485BinData_.Add(other.rs485BinData_);
        }
        if (other.HasRs485DbcCount) {
          Rs485DbcCount = other.Rs485DbcCount;
        }
        if (other.smbusBin_.Count != 0) {
          result.smbusBin_.Add(other.smbusBin_);
        }
        // Unknown fields from other are merged into this builder's set rather than replacing it.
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
        // ReadTag returns false at the end of input. A tag of 0 with a field name comes from input
        // that names its fields. The name is looked up in the name array and replaced by the tag
        // at the same index, and an unrecognised name is stored as an unknown field.
        while (input.ReadTag(out tag, out field_name)) {
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_protocSendDBCFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _protocSendDBCFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          // Tag 0 without a name throws. An end-group tag ends this message early when it is being
          // read as a group, after storing any unknown fields. Any other unmatched tag, such as a
          // known field number with a different wire type, goes to the unknown-field set, which is
          // created only when first needed, starting from the fields already held.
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
              // ReadInt32 stores the value and returns whether it read one, which becomes the
              // presence flag. If a scalar appears twice in the input, the later value wins.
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
            case 34: {
              // Reads one length-prefixed DBCItem and appends it to the list. Each occurrence of
              // tag 34 adds one more item, so the list keeps the order of the input, and it adds
              // to any items already present.
              input.ReadMessageArray(tag, field_name, result.dBCData_, global::BTSCS.DBCItem.DefaultInstance, extensionRegistry);
              break;
            }
            case 40: {
              // Unsigned fields are read with ReadUInt32 into the uint backing fields; presence
              // works the same way as for the int32 fields.
              result.hasCanDbcCount = input.ReadUInt32(ref result.canDbcCount_);
              break;
            }
            case 48: {
              result.hasSnedType = input.ReadUInt32(ref result.snedType_);
              break;
            }
            case 56: {
              result.hasCanID = input.ReadUInt32(ref result.canID_);
              break;
            }
            case 66: {
              input.ReadMessageArray(tag, field_name, result.rs485BinData_, global::BTSCS.DBCItem.DefaultInstance, extensionRegistry);
              break;
            }
            case 72: {
              result.hasRs485DbcCount = input.ReadUInt32(ref result.rs485DbcCount_);
              break;
            }
            case 82: {
              input.ReadMessageArray(tag, field_name, result.smbusBin_, global::BTSCS.SmbusItem.DefaultInstance, extensionRegistry);
              break;
            }
          }
        }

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

      /// <summary>
      /// Returns this builder's own writable list, copying first if needed, so items added through
      /// it reach only this builder. The message's DBCDataList, by contrast, is a read-only view.
      /// </summary>
      public pbc::IPopsicleList<global::BTSCS.DBCItem> DBCDataList {
        get { return PrepareBuilder().dBCData_; }
      }

      /// <summary>
      /// Only reads result, so no copy is made.
      /// </summary>
      public int DBCDataCount {
        get { return result.DBCDataCount; }
      }

      public global::BTSCS.DBCItem GetDBCData(int index) {
        return result.GetDBCData(index);
      }

      public Builder SetDBCData(int index, global::BTSCS.DBCItem value) {
        // Null is rejected before PrepareBuilder, so a failed call makes no copy. index must be
        // below DBCDataCount.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.dBCData_[index] = value;
        return this;
      }

      /// <summary>
      /// Stores the message that builderForValue.Build() returns at the time of this call.
      /// </summary>
      public Builder SetDBCData(int index, global::BTSCS.DBCItem.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.dBCData_[index] = builderForValue.Build();
        return this;
      }

      public Builder AddDBCData(global::BTSCS.DBCItem value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.dBCData_.Add(value);
        return this;
      }

      public Builder AddDBCData(global::BTSCS.DBCItem.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.dBCData_.Add(builderForValue.Build());
        return this;
      }

      /// <summary>
      /// Appends every item of values in order, after any items already held.
      /// </summary>
      public Builder AddRangeDBCData(scg::IEnumerable<global::BTSCS.DBCItem> values) {
        PrepareBuilder();
        result.dBCData_.Add(values);
        return this;
      }

      /// <summary>
      /// Empties the list. With no presence flag, an empty list is simply left out by WriteTo and
      /// adds nothing to the size.
      /// </summary>
      public Builder ClearDBCData() {
        PrepareBuilder();
        result.dBCData_.Clear();
        return this;
      }

      public bool HasCanDbcCount {
        get { return result.hasCanDbcCount; }
      }

      [global::System.CLSCompliant(false)]
      public uint CanDbcCount {
        get { return result.CanDbcCount; }
        set { SetCanDbcCount(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetCanDbcCount(uint value) {
        PrepareBuilder();
        result.hasCanDbcCount = true;
        result.canDbcCount_ = value;
        return this;
      }

      /// <summary>
      /// Resets the flag as well as the value, so the field is left out of the output rather than
      /// written as 0.
      /// </summary>
      public Builder ClearCanDbcCount() {
        PrepareBuilder();
        result.hasCanDbcCount = false;
        result.canDbcCount_ = 0;
        return this;
      }

      public bool HasSnedType {
        get { return result.hasSnedType; }
      }

      [global::System.CLSCompliant(false)]
      public uint SnedType {
        get { return result.SnedType; }
        set { SetSnedType(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetSnedType(uint value) {
        PrepareBuilder();
        result.hasSnedType = true;
        result.snedType_ = value;
        return this;
      }

      public Builder ClearSnedType() {
        PrepareBuilder();
        result.hasSnedType = false;
        result.snedType_ = 0;
        return this;
      }

      public bool HasCanID {
        get { return result.hasCanID; }
      }

      [global::System.CLSCompliant(false)]
      public uint CanID {
        get { return result.CanID; }
        set { SetCanID(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetCanID(uint value) {
        PrepareBuilder();
        result.hasCanID = true;
        result.canID_ = value;
        return this;
      }

      public Builder ClearCanID() {
        PrepareBuilder();
        result.hasCanID = false;
        result.canID_ = 0;
        return this;
      }

      /// <summary>
      /// Like DBCDataList: returns the builder's own writable list after any copy, while the
      /// message exposes only a read-only view.
      /// </summary>
      public pbc::IPopsicleList<global::BTSCS.DBCItem> Rs485BinDataList {
        get { return PrepareBuilder().rs485BinData_; }
      }

      public int Rs485BinDataCount {
        get { return result.Rs485BinDataCount; }
      }

      public global::BTSCS.DBCItem GetRs485BinData(int index) {
        return result.GetRs485BinData(index);
      }

      /// <summary>
      /// Null is rejected before PrepareBuilder. index must be below Rs485BinDataCount, because the
      /// value replaces an existing item.
      /// </summary>
      public Builder SetRs485BinData(int index, global::BTSCS.DBCItem value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.rs485BinData_[index] = value;
        return this;
      }

      public Builder SetRs485BinData(int index, global::BTSCS.DBCItem.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.rs485BinData_[index] = builderForValue.Build();
        return this;
      }

      public Builder AddRs485BinData(global::BTSCS.DBCItem value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.rs485BinData_.Add(value);
        return this;
      }

      public Builder AddRs485BinData(global::BTSCS.DBCItem.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.rs485BinData_.Add(builderForValue.Build());
        return this;
      }

      /// <summary>
      /// Appends every item of values in order after any items already in Rs485BinData.
      /// </summary>
      public Builder AddRangeRs485BinData(scg::IEnumerable<global::BTSCS.DBCItem> values) {
        PrepareBuilder();
        result.rs485BinData_.Add(values);
        return this;
      }

      public Builder ClearRs485BinData() {
        PrepareBuilder();
        result.rs485BinData_.Clear();
        return this;
      }

      public bool HasRs485DbcCount {
        get { return result.hasRs485DbcCount; }
      }

      [global::System.CLSCompliant(false)]
      public uint Rs485DbcCount {
        get { return result.Rs485DbcCount; }
        set { SetRs485DbcCount(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetRs485DbcCount(uint value) {
        PrepareBuilder();
        result.hasRs485DbcCount = true;
        result.rs485DbcCount_ = value;
        return this;
      }

      public Builder ClearRs485DbcCount() {
        PrepareBuilder();
        result.hasRs485DbcCount = false;
        result.rs485DbcCount_ = 0;
        return this;
      }

      /// <summary>
      /// Returns the builder's own writable SmbusItem list after any copy. Changes made through it
      /// show up in the message that BuildPartial returns next.
      /// </summary>
      public pbc::IPopsicleList<global::BTSCS.SmbusItem> SmbusBinList {
        get { return PrepareBuilder().smbusBin_; }
      }

      public int SmbusBinCount {
        get { return result.SmbusBinCount; }
      }

      public global::BTSCS.SmbusItem GetSmbusBin(int index) {
        return result.GetSmbusBin(index);
      }

      /// <summary>
      /// Null is rejected before PrepareBuilder. index must be below SmbusBinCount, because the
      /// value replaces an existing item.
      /// </summary>
      public Builder SetSmbusBin(int index, global::BTSCS.SmbusItem value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.smbusBin_[index] = value;
        return this;
      }

      public Builder SetSmbusBin(int index, global::BTSCS.SmbusItem.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.smbusBin_[index] = builderForValue.Build();
        return this;
      }

      public Builder AddSmbusBin(global::BTSCS.SmbusItem value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.smbusBin_.Add(value);
        return this;
      }

      public Builder AddSmbusBin(global::BTSCS.SmbusItem.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.smbusBin_.Add(builderForValue.Build());
        return this;
      }

      /// <summary>
      /// Appends every item of values in order after any items already in SmbusBin.
      /// </summary>
      public Builder AddRangeSmbusBin(scg::IEnumerable<global::BTSCS.SmbusItem> values) {
        PrepareBuilder();
        result.smbusBin_.Add(values);
        return this;
      }

      /// <summary>
      /// Empties SmbusBin, so WriteTo writes no tag-82 entries and the size count adds nothing for
      /// it.
      /// </summary>
      public Builder ClearSmbusBin() {
        PrepareBuilder();
        result.smbusBin_.Clear();
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
