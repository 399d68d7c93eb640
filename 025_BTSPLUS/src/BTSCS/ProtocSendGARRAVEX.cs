#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace BTSCS {
  #region Messages
  /// <summary>
  /// Message ProtocSendGARRAVEX of ProtocCmd.proto (BTSCS.Proto.ProtocCmd). The project does not carry that .proto file: its fields are the ones
  /// the callers use, with their types, numbered as the descriptor in that holder records them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class ProtocSendGARRAVEX : pb::GeneratedMessage<ProtocSendGARRAVEX, ProtocSendGARRAVEX.Builder>, ProtoInterface {
    private static readonly ProtocSendGARRAVEX defaultInstance;

    private static readonly string[] _protocSendGARRAVEXFieldNames;

    private static readonly uint[] _protocSendGARRAVEXFieldTags;

    static ProtocSendGARRAVEX() {
      defaultInstance = new ProtocSendGARRAVEX().MakeReadOnly();
      _protocSendGARRAVEXFieldNames = new string[] { "CanGarravexCount", "CanID", "DevID", "DevType", "GARRAVEXData", "Rs485BinData", "Rs485GarravexCount", "SmbusBin", "SnedType", "UnitID",  };
      _protocSendGARRAVEXFieldTags = new uint[] { 40, 56, 16, 8, 34, 66, 72, 82, 48, 24,  };
      object.ReferenceEquals(global::BTSCS.Proto.ProtocCmd.Descriptor, null);
    }

    private ProtocSendGARRAVEX() { }

    public static ProtocSendGARRAVEX DefaultInstance {
      get { return defaultInstance; }
    }

    public override ProtocSendGARRAVEX DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override ProtocSendGARRAVEX ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSCS.Proto.ProtocCmd.internal__static_BTSCS_ProtocSendGARRAVEX__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<ProtocSendGARRAVEX, ProtocSendGARRAVEX.Builder> InternalFieldAccessors {
      get { return global::BTSCS.Proto.ProtocCmd.internal__static_BTSCS_ProtocSendGARRAVEX__FieldAccessorTable; }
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

    public const int GARRAVEXDataFieldNumber = 4;

    private pbc::PopsicleList<global::BTSCS.GARRAVEXItem> gARRAVEXData_ = new pbc::PopsicleList<global::BTSCS.GARRAVEXItem>();

    public scg::IList<global::BTSCS.GARRAVEXItem> GARRAVEXDataList {
      get { return pbc::Lists.AsReadOnly(gARRAVEXData_); }
    }

    public int GARRAVEXDataCount {
      get { return gARRAVEXData_.Count; }
    }

    public global::BTSCS.GARRAVEXItem GetGARRAVEXData(int index) {
      return gARRAVEXData_[index];
    }

    public const int CanGarravexCountFieldNumber = 5;

    private bool hasCanGarravexCount;

    private uint canGarravexCount_ = 0;

    public bool HasCanGarravexCount {
      get { return hasCanGarravexCount; }
    }

    [global::System.CLSCompliant(false)]
    public uint CanGarravexCount {
      get { return canGarravexCount_; }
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

    private pbc::PopsicleList<global::BTSCS.GARRAVEXItem> rs485BinData_ = new pbc::PopsicleList<global::BTSCS.GARRAVEXItem>();

    public scg::IList<global::BTSCS.GARRAVEXItem> Rs485BinDataList {
      get { return pbc::Lists.AsReadOnly(rs485BinData_); }
    }

    public int Rs485BinDataCount {
      get { return rs485BinData_.Count; }
    }

    public global::BTSCS.GARRAVEXItem GetRs485BinData(int index) {
      return rs485BinData_[index];
    }

    public const int Rs485GarravexCountFieldNumber = 9;

    private bool hasRs485GarravexCount;

    private uint rs485GarravexCount_ = 0;

    public bool HasRs485GarravexCount {
      get { return hasRs485GarravexCount; }
    }

    [global::System.CLSCompliant(false)]
    public uint Rs485GarravexCount {
      get { return rs485GarravexCount_; }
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

    public override bool IsInitialized {
      get {
        foreach (global::BTSCS.GARRAVEXItem element in GARRAVEXDataList) {
          if (!element.IsInitialized) return false;
        }
        foreach (global::BTSCS.GARRAVEXItem element in Rs485BinDataList) {
          if (!element.IsInitialized) return false;
        }
        foreach (global::BTSCS.SmbusItem element in SmbusBinList) {
          if (!element.IsInitialized) return false;
        }
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _protocSendGARRAVEXFieldNames;
      if (hasDevType) {
        output.WriteInt32(1, field_names[3], DevType);
      }
      if (hasDevID) {
        output.WriteInt32(2, field_names[2], DevID);
      }
      if (hasUnitID) {
        output.WriteInt32(3, field_names[9], UnitID);
      }
      if (gARRAVEXData_.Count > 0) {
        output.WriteMessageArray(4, field_names[4], gARRAVEXData_);
      }
      if (hasCanGarravexCount) {
        output.WriteUInt32(5, field_names[0], CanGarravexCount);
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
      if (hasRs485GarravexCount) {
        output.WriteUInt32(9, field_names[6], Rs485GarravexCount);
      }
      if (smbusBin_.Count > 0) {
        output.WriteMessageArray(10, field_names[7], smbusBin_);
      }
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
      foreach (global::BTSCS.GARRAVEXItem element in GARRAVEXDataList) {
        size += pb::CodedOutputStream.ComputeMessageSize(4, element);
      }
      if (hasCanGarravexCount) {
        size += pb::CodedOutputStream.ComputeUInt32Size(5, CanGarravexCount);
      }
      if (hasSnedType) {
        size += pb::CodedOutputStream.ComputeUInt32Size(6, SnedType);
      }
      if (hasCanID) {
        size += pb::CodedOutputStream.ComputeUInt32Size(7, CanID);
      }
      foreach (global::BTSCS.GARRAVEXItem element in Rs485BinDataList) {
        size += pb::CodedOutputStream.ComputeMessageSize(8, element);
      }
      if (hasRs485GarravexCount) {
        size += pb::CodedOutputStream.ComputeUInt32Size(9, Rs485GarravexCount);
      }
      foreach (global::BTSCS.SmbusItem element in SmbusBinList) {
        size += pb::CodedOutputStream.ComputeMessageSize(10, element);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    public static ProtocSendGARRAVEX ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static ProtocSendGARRAVEX ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static ProtocSendGARRAVEX ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static ProtocSendGARRAVEX ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static ProtocSendGARRAVEX ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static ProtocSendGARRAVEX ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static ProtocSendGARRAVEX ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static ProtocSendGARRAVEX ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static ProtocSendGARRAVEX ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static ProtocSendGARRAVEX ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    private ProtocSendGARRAVEX MakeReadOnly() {
      gARRAVEXData_.MakeReadOnly();
      rs485BinData_.MakeReadOnly();
      smbusBin_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(ProtocSendGARRAVEX prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<ProtocSendGARRAVEX, ProtocSendGARRAVEX.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      internal Builder(ProtocSendGARRAVEX cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;

      private ProtocSendGARRAVEX result;

      private ProtocSendGARRAVEX PrepareBuilder() {
        if (resultIsReadOnly) {
          ProtocSendGARRAVEX original = result;
          result = new ProtocSendGARRAVEX();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override ProtocSendGARRAVEX MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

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
        get { return global::BTSCS.ProtocSendGARRAVEX.Descriptor; }
      }

      public override ProtocSendGARRAVEX DefaultInstanceForType {
        get { return ProtocSendGARRAVEX.DefaultInstance; }
      }

      public override ProtocSendGARRAVEX BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is ProtocSendGARRAVEX) {
          return MergeFrom((ProtocSendGARRAVEX) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(ProtocSendGARRAVEX other) {
        if (other == ProtocSendGARRAVEX.DefaultInstance) return this;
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
        if (other.gARRAVEXData_.Count != 0) {
          result.gARRAVEXData_.Add(other.gARRAVEXData_);
        }
        if (other.HasCanGarravexCount) {
          CanGarravexCount = other.CanGarravexCount;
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
        if (other.HasRs485GarravexCount) {
          Rs485GarravexCount = other.Rs485GarravexCount;
        }
        if (other.smbusBin_.Count != 0) {
          result.smbusBin_.Add(other.smbusBin_);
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
        while (input.ReadTag(out tag, out field_name)) {
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_protocSendGARRAVEXFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _protocSendGARRAVEXFieldTags[field_ordinal];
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
            case 34: {
              input.ReadMessageArray(tag, field_name, result.gARRAVEXData_, global::BTSCS.GARRAVEXItem.DefaultInstance, extensionRegistry);
              break;
            }
            case 40: {
              result.hasCanGarravexCount = input.ReadUInt32(ref result.canGarravexCount_);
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
              input.ReadMessageArray(tag, field_name, result.rs485BinData_, global::BTSCS.GARRAVEXItem.DefaultInstance, extensionRegistry);
              break;
            }
            case 72: {
              result.hasRs485GarravexCount = input.ReadUInt32(ref result.rs485GarravexCount_);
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

      public pbc::IPopsicleList<global::BTSCS.GARRAVEXItem> GARRAVEXDataList {
        get { return PrepareBuilder().gARRAVEXData_; }
      }

      public int GARRAVEXDataCount {
        get { return result.GARRAVEXDataCount; }
      }

      public global::BTSCS.GARRAVEXItem GetGARRAVEXData(int index) {
        return result.GetGARRAVEXData(index);
      }

      public Builder SetGARRAVEXData(int index, global::BTSCS.GARRAVEXItem value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.gARRAVEXData_[index] = value;
        return this;
      }

      public Builder SetGARRAVEXData(int index, global::BTSCS.GARRAVEXItem.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.gARRAVEXData_[index] = builderForValue.Build();
        return this;
      }

      public Builder AddGARRAVEXData(global::BTSCS.GARRAVEXItem value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.gARRAVEXData_.Add(value);
        return this;
      }

      public Builder AddGARRAVEXData(global::BTSCS.GARRAVEXItem.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.gARRAVEXData_.Add(builderForValue.Build());
        return this;
      }

      public Builder AddRangeGARRAVEXData(scg::IEnumerable<global::BTSCS.GARRAVEXItem> values) {
        PrepareBuilder();
        result.gARRAVEXData_.Add(values);
        return this;
      }

      public Builder ClearGARRAVEXData() {
        PrepareBuilder();
        result.gARRAVEXData_.Clear();
        return this;
      }

      public bool HasCanGarravexCount {
        get { return result.hasCanGarravexCount; }
      }

      [global::System.CLSCompliant(false)]
      public uint CanGarravexCount {
        get { return result.CanGarravexCount; }
        set { SetCanGarravexCount(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetCanGarravexCount(uint value) {
        PrepareBuilder();
        result.hasCanGarravexCount = true;
        result.canGarravexCount_ = value;
        return this;
      }

      public Builder ClearCanGarravexCount() {
        PrepareBuilder();
        result.hasCanGarravexCount = false;
        result.canGarravexCount_ = 0;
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

      public pbc::IPopsicleList<global::BTSCS.GARRAVEXItem> Rs485BinDataList {
        get { return PrepareBuilder().rs485BinData_; }
      }

      public int Rs485BinDataCount {
        get { return result.Rs485BinDataCount; }
      }

      public global::BTSCS.GARRAVEXItem GetRs485BinData(int index) {
        return result.GetRs485BinData(index);
      }

      public Builder SetRs485BinData(int index, global::BTSCS.GARRAVEXItem value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.rs485BinData_[index] = value;
        return this;
      }

      public Builder SetRs485BinData(int index, global::BTSCS.GARRAVEXItem.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.rs485BinData_[index] = builderForValue.Build();
        return this;
      }

      public Builder AddRs485BinData(global::BTSCS.GARRAVEXItem value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.rs485BinData_.Add(value);
        return this;
      }

      public Builder AddRs485BinData(global::BTSCS.GARRAVEXItem.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.rs485BinData_.Add(builderForValue.Build());
        return this;
      }

      public Builder AddRangeRs485BinData(scg::IEnumerable<global::BTSCS.GARRAVEXItem> values) {
        PrepareBuilder();
        result.rs485BinData_.Add(values);
        return this;
      }

      public Builder ClearRs485BinData() {
        PrepareBuilder();
        result.rs485BinData_.Clear();
        return this;
      }

      public bool HasRs485GarravexCount {
        get { return result.hasRs485GarravexCount; }
      }

      [global::System.CLSCompliant(false)]
      public uint Rs485GarravexCount {
        get { return result.Rs485GarravexCount; }
        set { SetRs485GarravexCount(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetRs485GarravexCount(uint value) {
        PrepareBuilder();
        result.hasRs485GarravexCount = true;
        result.rs485GarravexCount_ = value;
        return this;
      }

      public Builder ClearRs485GarravexCount() {
        PrepareBuilder();
        result.hasRs485GarravexCount = false;
        result.rs485GarravexCount_ = 0;
        return this;
      }

      public pbc::IPopsicleList<global::BTSCS.SmbusItem> SmbusBinList {
        get { return PrepareBuilder().smbusBin_; }
      }

      public int SmbusBinCount {
        get { return result.SmbusBinCount; }
      }

      public global::BTSCS.SmbusItem GetSmbusBin(int index) {
        return result.GetSmbusBin(index);
      }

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

      public Builder AddRangeSmbusBin(scg::IEnumerable<global::BTSCS.SmbusItem> values) {
        PrepareBuilder();
        result.smbusBin_.Add(values);
        return this;
      }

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
