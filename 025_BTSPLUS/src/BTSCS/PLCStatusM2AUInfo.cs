/*
 * Holds one status record with three optional int32 scalars and seven repeated fields, and
 * converts it to and from protocol buffer wire form through the Google.ProtocolBuffers runtime.
 * Five repeated fields hold uint32 values and two hold the nested messages PLCBarcodeInfo and
 * PLCM2AUCoolInfo. A built instance never changes: the nested Builder owns a working instance,
 * copies it on the first write when it is shared, and freezes it in BuildPartial. Parsing goes
 * from ParseFrom into Builder.MergeFrom, which dispatches on each wire tag into the working
 * instance's fields. Writing goes through WriteTo, which fills the cached size first, then emits
 * fields in field-number order and finally any unknown fields kept from parsing.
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
  /// Message PLCStatusM2AUInfo of ProtocCmd.proto (BTSCS.Proto.ProtocCmd). The project does not carry that .proto file: its fields are the ones
  /// the callers use, with their types, numbered as the descriptor in that holder records them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class PLCStatusM2AUInfo : pb::GeneratedMessage<PLCStatusM2AUInfo, PLCStatusM2AUInfo.Builder> {
    /// <summary>
    /// Shared empty message, frozen in the static constructor. Every new Builder starts from it,
    /// and MergeFrom returns at once when it is the source.
    /// </summary>
    private static readonly PLCStatusM2AUInfo defaultInstance;

    /// <summary>
    /// Field names are kept in ordinal sort order rather than field-number order, because MergeFrom
    /// looks names up with Array.BinarySearch. WriteTo picks its names from this array by position,
    /// so ConnectStatus (field 1) is index 3.
    /// </summary>
    private static readonly string[] _pLCStatusM2AUInfoFieldNames;

    /// <summary>
    /// Wire tags parallel to the names array: field number shifted left three bits, plus the wire
    /// type. BarcodeIndex is field 6 with varint type, so 6&lt;&lt;3|0 = 48. BarcodeInfo is field 3
    /// and length-delimited, so 3&lt;&lt;3|2 = 26. The two arrays must stay in step for a name
    /// found by search to map to the right tag.
    /// </summary>
    private static readonly uint[] _pLCStatusM2AUInfoFieldTags;

    static PLCStatusM2AUInfo() {
      // Frozen immediately, so nothing can add to the lists of the instance that every fresh
      // builder shares.
      defaultInstance = new PLCStatusM2AUInfo().MakeReadOnly();
      _pLCStatusM2AUInfoFieldNames = new string[] { "BarcodeIndex", "BarcodeInfo", "BatteryLoc", "ConnectStatus", "CoolBarcodeIndex", "CoolStatus", "HotBarcodeIndex", "HotStatus", "OtherZwj", "OtherZwjHotStatus",  };
      _pLCStatusM2AUInfoFieldTags = new uint[] { 48, 26, 40, 8, 80, 34, 56, 16, 64, 72,  };
      // Reading ProtocCmd.Descriptor forces that type's static initialization before this class
      // reads a descriptor or accessor table from it. The comparison result is discarded.
      object.ReferenceEquals(global::BTSCS.Proto.ProtocCmd.Descriptor, null);
    }

    /// <summary>
    /// Private, so instances come only from the static constructor and Builder.PrepareBuilder.
    /// </summary>
    private PLCStatusM2AUInfo() { }

    public static PLCStatusM2AUInfo DefaultInstance {
      get { return defaultInstance; }
    }

    public override PLCStatusM2AUInfo DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override PLCStatusM2AUInfo ThisMessage {
      get { return this; }
    }

    /// <summary>
    /// Both the descriptor and the accessor table below are read from ProtocCmd's static state,
    /// which the static constructor has already touched.
    /// </summary>
    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSCS.Proto.ProtocCmd.internal__static_BTSCS_PLCStatusM2AUInfo__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<PLCStatusM2AUInfo, PLCStatusM2AUInfo.Builder> InternalFieldAccessors {
      get { return global::BTSCS.Proto.ProtocCmd.internal__static_BTSCS_PLCStatusM2AUInfo__FieldAccessorTable; }
    }

    /// <summary>
    /// Field 1 uses the varint wire type, so its tag on the wire is 1&lt;&lt;3 = 8, which is the
    /// case MergeFrom matches.
    /// </summary>
    public const int ConnectStatusFieldNumber = 1;

    /// <summary>
    /// The presence flag is kept apart from the value because 0 alone cannot tell "unset" from "set
    /// to zero". Only scalars with the flag set are written.
    /// </summary>
    private bool hasConnectStatus;

    private int connectStatus_ = 0;

    public bool HasConnectStatus {
      get { return hasConnectStatus; }
    }

    public int ConnectStatus {
      get { return connectStatus_; }
    }

    public const int HotStatusFieldNumber = 2;

    /// <summary>
    /// PopsicleList can be frozen. MakeReadOnly does this for every list once the message is built,
    /// after which adding to the list fails.
    /// </summary>
    private pbc::PopsicleList<uint> hotStatus_ = new pbc::PopsicleList<uint>();

    public scg::IList<uint> HotStatusList {
      // Callers get a read-only wrapper, so any change has to go through a Builder.
      get { return pbc::Lists.AsReadOnly(hotStatus_); }
    }

    public int HotStatusCount {
      get { return hotStatus_.Count; }
    }

    public uint GetHotStatus(int index) {
      // The index must be below HotStatusCount, or the list indexer throws.
      return hotStatus_[index];
    }

    public const int BarcodeInfoFieldNumber = 3;

    private pbc::PopsicleList<global::BTSCS.PLCBarcodeInfo> barcodeInfo_ = new pbc::PopsicleList<global::BTSCS.PLCBarcodeInfo>();

    public scg::IList<global::BTSCS.PLCBarcodeInfo> BarcodeInfoList {
      get { return pbc::Lists.AsReadOnly(barcodeInfo_); }
    }

    public int BarcodeInfoCount {
      get { return barcodeInfo_.Count; }
    }

    public global::BTSCS.PLCBarcodeInfo GetBarcodeInfo(int index) {
      return barcodeInfo_[index];
    }

    public const int CoolStatusFieldNumber = 4;

    /// <summary>
    /// Each element is a whole nested message, written with its own tag and length prefix.
    /// </summary>
    private pbc::PopsicleList<global::BTSCS.PLCM2AUCoolInfo> coolStatus_ = new pbc::PopsicleList<global::BTSCS.PLCM2AUCoolInfo>();

    public scg::IList<global::BTSCS.PLCM2AUCoolInfo> CoolStatusList {
      get { return pbc::Lists.AsReadOnly(coolStatus_); }
    }

    public int CoolStatusCount {
      get { return coolStatus_.Count; }
    }

    public global::BTSCS.PLCM2AUCoolInfo GetCoolStatus(int index) {
      return coolStatus_[index];
    }

    public const int BatteryLocFieldNumber = 5;

    private pbc::PopsicleList<uint> batteryLoc_ = new pbc::PopsicleList<uint>();

    public scg::IList<uint> BatteryLocList {
      get { return pbc::Lists.AsReadOnly(batteryLoc_); }
    }

    public int BatteryLocCount {
      get { return batteryLoc_.Count; }
    }

    public uint GetBatteryLoc(int index) {
      return batteryLoc_[index];
    }

    public const int BarcodeIndexFieldNumber = 6;

    private bool hasBarcodeIndex;

    private int barcodeIndex_ = 0;

    public bool HasBarcodeIndex {
      get { return hasBarcodeIndex; }
    }

    public int BarcodeIndex {
      get { return barcodeIndex_; }
    }

    public const int HotBarcodeIndexFieldNumber = 7;

    private pbc::PopsicleList<uint> hotBarcodeIndex_ = new pbc::PopsicleList<uint>();

    public scg::IList<uint> HotBarcodeIndexList {
      get { return pbc::Lists.AsReadOnly(hotBarcodeIndex_); }
    }

    public int HotBarcodeIndexCount {
      get { return hotBarcodeIndex_.Count; }
    }

    public uint GetHotBarcodeIndex(int index) {
      return hotBarcodeIndex_[index];
    }

    public const int OtherZwjFieldNumber = 8;

    private bool hasOtherZwj;

    private int otherZwj_ = 0;

    public bool HasOtherZwj {
      get { return hasOtherZwj; }
    }

    public int OtherZwj {
      get { return otherZwj_; }
    }

    public const int OtherZwjHotStatusFieldNumber = 9;

    private pbc::PopsicleList<uint> otherZwjHotStatus_ = new pbc::PopsicleList<uint>();

    public scg::IList<uint> OtherZwjHotStatusList {
      get { return pbc::Lists.AsReadOnly(otherZwjHotStatus_); }
    }

    public int OtherZwjHotStatusCount {
      get { return otherZwjHotStatus_.Count; }
    }

    public uint GetOtherZwjHotStatus(int index) {
      return otherZwjHotStatus_[index];
    }

    public const int CoolBarcodeIndexFieldNumber = 10;

    private pbc::PopsicleList<uint> coolBarcodeIndex_ = new pbc::PopsicleList<uint>();

    public scg::IList<uint> CoolBarcodeIndexList {
      get { return pbc::Lists.AsReadOnly(coolBarcodeIndex_); }
    }

    public int CoolBarcodeIndexCount {
      get { return coolBarcodeIndex_.Count; }
    }

    public uint GetCoolBarcodeIndex(int index) {
      return coolBarcodeIndex_[index];
    }

    /// <summary>
    /// No field is required, so a message always counts as complete. Building or parsing never
    /// fails on this check.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Called first so that memoizedSerializedSize, and the cached sizes of nested messages
      // reached through ComputeMessageSize, are filled in before any bytes are written.
      CalcSerializedSize();
      // Names are passed alongside numbers for output streams that write by name. Each index
      // follows the sorted names array, not the field number.
      string[] field_names = _pLCStatusM2AUInfoFieldNames;
      // A scalar set explicitly to 0 is still written. A scalar that was never set, or was
      // cleared, is skipped.
      if (hasConnectStatus) {
        output.WriteInt32(1, field_names[3], ConnectStatus);
      }
      if (hotStatus_.Count > 0) {
        // Each element gets its own tag here, which matches the one tag byte per element counted
        // in CalcSerializedSize. Empty lists write nothing at all.
        output.WriteUInt32Array(2, field_names[7], hotStatus_);
      }
      if (barcodeInfo_.Count > 0) {
        output.WriteMessageArray(3, field_names[1], barcodeInfo_);
      }
      if (coolStatus_.Count > 0) {
        output.WriteMessageArray(4, field_names[5], coolStatus_);
      }
      if (batteryLoc_.Count > 0) {
        output.WriteUInt32Array(5, field_names[2], batteryLoc_);
      }
      if (hasBarcodeIndex) {
        output.WriteInt32(6, field_names[0], BarcodeIndex);
      }
      if (hotBarcodeIndex_.Count > 0) {
        output.WriteUInt32Array(7, field_names[6], hotBarcodeIndex_);
      }
      if (hasOtherZwj) {
        output.WriteInt32(8, field_names[8], OtherZwj);
      }
      if (otherZwjHotStatus_.Count > 0) {
        output.WriteUInt32Array(9, field_names[9], otherZwjHotStatus_);
      }
      if (coolBarcodeIndex_.Count > 0) {
        output.WriteUInt32Array(10, field_names[4], coolBarcodeIndex_);
      }
      // Unknown fields kept from parsing always go last, after every known field.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// A value of -1 means not computed yet; any real size is 0 or more.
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
    /// Each field adds its tag bytes plus its encoded value. For example, ConnectStatus = 5 costs 1
    /// tag byte plus 1 varint byte, so 2. HotStatus = [1, 300] costs 1 + 2 value bytes plus 1 tag
    /// byte per element, so 5. With nothing else set, the total is 7. A negative int32 scalar takes
    /// 10 value bytes, because it is encoded as a sign-extended 64-bit varint.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasConnectStatus) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, ConnectStatus);
      }
      {
        int dataSize = 0;
        foreach (uint element in HotStatusList) {
          dataSize += pb::CodedOutputStream.ComputeUInt32SizeNoTag(element);
        }
        size += dataSize;
        // Fields 2, 5, 7, 9 and 10 are all below 16, so each tag (at most 82) fits in one varint
        // byte. That is why the tag cost is exactly 1 per element.
        size += 1 * hotStatus_.Count;
      }
      foreach (global::BTSCS.PLCBarcodeInfo element in BarcodeInfoList) {
        // Each nested message adds its tag, its length prefix and its own SerializedSize.
        size += pb::CodedOutputStream.ComputeMessageSize(3, element);
      }
      foreach (global::BTSCS.PLCM2AUCoolInfo element in CoolStatusList) {
        size += pb::CodedOutputStream.ComputeMessageSize(4, element);
      }
      {
        int dataSize = 0;
        foreach (uint element in BatteryLocList) {
          dataSize += pb::CodedOutputStream.ComputeUInt32SizeNoTag(element);
        }
        size += dataSize;
        size += 1 * batteryLoc_.Count;
      }
      if (hasBarcodeIndex) {
        size += pb::CodedOutputStream.ComputeInt32Size(6, BarcodeIndex);
      }
      {
        int dataSize = 0;
        foreach (uint element in HotBarcodeIndexList) {
          dataSize += pb::CodedOutputStream.ComputeUInt32SizeNoTag(element);
        }
        size += dataSize;
        size += 1 * hotBarcodeIndex_.Count;
      }
      if (hasOtherZwj) {
        size += pb::CodedOutputStream.ComputeInt32Size(8, OtherZwj);
      }
      {
        int dataSize = 0;
        foreach (uint element in OtherZwjHotStatusList) {
          dataSize += pb::CodedOutputStream.ComputeUInt32SizeNoTag(element);
        }
        size += dataSize;
        size += 1 * otherZwjHotStatus_.Count;
      }
      {
        int dataSize = 0;
        foreach (uint element in CoolBarcodeIndexList) {
          dataSize += pb::CodedOutputStream.ComputeUInt32SizeNoTag(element);
        }
        size += dataSize;
        size += 1 * coolBarcodeIndex_.Count;
      }
      // Unknown fields are counted too, so a message that is parsed and written again keeps its
      // size.
      size += UnknownFields.SerializedSize;
      // The first result is cached, and later calls to SerializedSize or WriteTo return it without
      // recounting.
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// Every ParseFrom overload below has the same shape: merge the input into a fresh builder,
    /// then BuildParsed to freeze and return the message.
    /// </summary>
    public static PLCStatusM2AUInfo ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    /// <summary>
    /// The registry is handed down to nested message parsing and unknown-field handling in
    /// MergeFrom.
    /// </summary>
    public static PLCStatusM2AUInfo ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static PLCStatusM2AUInfo ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static PLCStatusM2AUInfo ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static PLCStatusM2AUInfo ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static PLCStatusM2AUInfo ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static PLCStatusM2AUInfo ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static PLCStatusM2AUInfo ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Reads a varint length prefix first and parses only that many bytes, so several messages can
    /// follow one another on one stream.
    /// </summary>
    public static PLCStatusM2AUInfo ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static PLCStatusM2AUInfo ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Freezes all seven lists. The scalars have no setters on the message itself, so after this
    /// call the instance cannot change. It returns itself so the static constructor and
    /// BuildPartial can chain the call.
    /// </summary>
    private PLCStatusM2AUInfo MakeReadOnly() {
      hotStatus_.MakeReadOnly();
      barcodeInfo_.MakeReadOnly();
      coolStatus_.MakeReadOnly();
      batteryLoc_.MakeReadOnly();
      hotBarcodeIndex_.MakeReadOnly();
      otherZwjHotStatus_.MakeReadOnly();
      coolBarcodeIndex_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    /// <summary>
    /// The new builder shares this instance until its first write copies it.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(PLCStatusM2AUInfo prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<PLCStatusM2AUInfo, PLCStatusM2AUInfo.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      /// <summary>
      /// Starts on the shared default with resultIsReadOnly set, so no instance is allocated until
      /// something is written.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      internal Builder(PLCStatusM2AUInfo cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result is shared and must not be changed in place. Result is shared when it is
      /// the default, a prototype, or a message already returned by BuildPartial.
      /// </summary>
      private bool resultIsReadOnly;

      private PLCStatusM2AUInfo result;

      /// <summary>
      /// Copy-on-write step called by every mutator. When result is shared, it swaps in a new empty
      /// instance and merges the old one into it, so writes never reach a message someone else
      /// holds. The flag is cleared before MergeFrom on purpose: MergeFrom calls PrepareBuilder
      /// itself and would otherwise recurse without end.
      /// </summary>
      private PLCStatusM2AUInfo PrepareBuilder() {
        if (resultIsReadOnly) {
          PLCStatusM2AUInfo original = result;
          result = new PLCStatusM2AUInfo();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      /// <summary>
      /// The base class writes through this property, so it copies a shared result first as well.
      /// </summary>
      protected override PLCStatusM2AUInfo MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Replaces the working instance instead of emptying it, because that instance may already be
      /// held by a built message.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A shared result can simply be shared again. A private one is merged into a new builder, so
      /// the two builders never write to the same instance.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSCS.PLCStatusM2AUInfo.Descriptor; }
      }

      public override PLCStatusM2AUInfo DefaultInstanceForType {
        get { return PLCStatusM2AUInfo.DefaultInstance; }
      }

      /// <summary>
      /// Freezes result and hands it out. Setting the flag here makes the next write on this
      /// builder copy first, so the returned message never changes afterwards. Two calls with no
      /// write between them return the same instance.
      /// </summary>
      public override PLCStatusM2AUInfo BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Any message that is not a PLCStatusM2AUInfo is handed to the base class merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is PLCStatusM2AUInfo) {
          return MergeFrom((PLCStatusM2AUInfo) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Scalars are overwritten only when other has them set. Repeated fields are appended, not
      /// replaced, so merging HotStatus [1,2] into [3] gives [3,1,2]. Merging the default instance
      /// returns at once and leaves a shared result uncopied.
      /// </summary>
      public override Builder MergeFrom(PLCStatusM2AUInfo other) {
        if (other == PLCStatusM2AUInfo.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasConnectStatus) {
          ConnectStatus = other.ConnectStatus;
        }
        if (other.hotStatus_.Count != 0) {
          result.hotStatus_.Add(other.hotStatus_);
        }
        if (other.barcodeInfo_.Count != 0) {
          result.barcodeInfo_.Add(other.barcodeInfo_);
        }
        if (other.coolStatus_.Count != 0) {
          result.coolStatus_.Add(other.coolStatus_);
        }
        if (other.batteryLoc_.Count != 0) {
          result.batteryLoc_.Add(other.batteryLoc_);
        }
        if (other.HasBarcodeIndex) {
          BarcodeIndex = other.BarcodeIndex;
        }
        if (other.hotBarcodeIndex_.Count != 0) {
          result.hotBarcodeIndex_.Add(other.hotBarcodeIndex_);
        }
        if (other.HasOtherZwj) {
          OtherZwj = other.OtherZwj;
        }
        if (other.otherZwjHotStatus_.Count != 0) {
          result.otherZwjHotStatus_.Add(other.otherZwjHotStatus_);
        }
        if (other.coolBarcodeIndex_.Count != 0) {
          result.coolBarcodeIndex_.Add(other.coolBarcodeIndex_);
        }
        // Unknown fields carried by other are merged in too, so they survive into the built
        // message.
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the stream ends or an end-group tag appears. Each known tag is stored
      /// straight into result; anything else is kept as an unknown field.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        // Created only on the first unknown field, seeded with the unknown fields already held,
        // and stored back on both return paths.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag that comes with a name is input that carries field names instead of
          // numbers. The name is mapped to its wire tag through the sorted names array; a name
          // that is not found is kept as an unknown field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_pLCStatusM2AUInfoFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _pLCStatusM2AUInfoFieldTags[field_ordinal];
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
              // A zero tag with no name is never valid wire data, so parsing stops with an
              // exception.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag closes the group this message was read from. Pending unknown
              // fields are saved before this early return.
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
              // ReadInt32 reports whether a value was read, and that result becomes the presence
              // flag.
              result.hasConnectStatus = input.ReadInt32(ref result.connectStatus_);
              break;
            }
            // Field 2 accepts both tag 18 (packed, wire type 2) and tag 16 (one varint per
            // element, wire type 0), and both forms append to the list. The same pairing holds for
            // fields 5, 7, 9 and 10.
            case 18:
            case 16: {
              input.ReadUInt32Array(tag, field_name, result.hotStatus_);
              break;
            }
            case 26: {
              // Each nested message is parsed using DefaultInstance as its prototype and then
              // appended. A repeated tag adds another element rather than replacing the last one.
              input.ReadMessageArray(tag, field_name, result.barcodeInfo_, global::BTSCS.PLCBarcodeInfo.DefaultInstance, extensionRegistry);
              break;
            }
            case 34: {
              input.ReadMessageArray(tag, field_name, result.coolStatus_, global::BTSCS.PLCM2AUCoolInfo.DefaultInstance, extensionRegistry);
              break;
            }
            case 42:
            case 40: {
              input.ReadUInt32Array(tag, field_name, result.batteryLoc_);
              break;
            }
            case 48: {
              result.hasBarcodeIndex = input.ReadInt32(ref result.barcodeIndex_);
              break;
            }
            case 58:
            case 56: {
              input.ReadUInt32Array(tag, field_name, result.hotBarcodeIndex_);
              break;
            }
            case 64: {
              result.hasOtherZwj = input.ReadInt32(ref result.otherZwj_);
              break;
            }
            case 74:
            case 72: {
              input.ReadUInt32Array(tag, field_name, result.otherZwjHotStatus_);
              break;
            }
            case 82:
            case 80: {
              input.ReadUInt32Array(tag, field_name, result.coolBarcodeIndex_);
              break;
            }
          }
        }

        // Reached when the input ends without an end-group tag.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      /// <summary>
      /// Read-only accessors go straight to result without PrepareBuilder, so reading never
      /// triggers a copy.
      /// </summary>
      public bool HasConnectStatus {
        get { return result.hasConnectStatus; }
      }

      public int ConnectStatus {
        get { return result.ConnectStatus; }
        set { SetConnectStatus(value); }
      }

      /// <summary>
      /// Setting any value, 0 included, marks the field present, so it will be written.
      /// </summary>
      public Builder SetConnectStatus(int value) {
        PrepareBuilder();
        result.hasConnectStatus = true;
        result.connectStatus_ = value;
        return this;
      }

      /// <summary>
      /// Resets both the flag and the value: HasConnectStatus becomes false, ConnectStatus reads 0,
      /// and the field is left out of the output.
      /// </summary>
      public Builder ClearConnectStatus() {
        PrepareBuilder();
        result.hasConnectStatus = false;
        result.connectStatus_ = 0;
        return this;
      }

      /// <summary>
      /// Returns the live, mutable list after copying a shared result, so changes made through it
      /// go straight into the message being built.
      /// </summary>
      public pbc::IPopsicleList<uint> HotStatusList {
        get { return PrepareBuilder().hotStatus_; }
      }

      public int HotStatusCount {
        get { return result.HotStatusCount; }
      }

      public uint GetHotStatus(int index) {
        return result.GetHotStatus(index);
      }

      /// <summary>
      /// The index must be below the current count. This call replaces an element and cannot grow
      /// the list.
      /// </summary>
      public Builder SetHotStatus(int index, uint value) {
        PrepareBuilder();
        result.hotStatus_[index] = value;
        return this;
      }

      public Builder AddHotStatus(uint value) {
        PrepareBuilder();
        result.hotStatus_.Add(value);
        return this;
      }

      /// <summary>
      /// Appends every value after the existing ones, keeping their order.
      /// </summary>
      public Builder AddRangeHotStatus(scg::IEnumerable<uint> values) {
        PrepareBuilder();
        result.hotStatus_.Add(values);
        return this;
      }

      public Builder ClearHotStatus() {
        PrepareBuilder();
        result.hotStatus_.Clear();
        return this;
      }

      public pbc::IPopsicleList<global::BTSCS.PLCBarcodeInfo> BarcodeInfoList {
        get { return PrepareBuilder().barcodeInfo_; }
      }

      public int BarcodeInfoCount {
        get { return result.BarcodeInfoCount; }
      }

      public global::BTSCS.PLCBarcodeInfo GetBarcodeInfo(int index) {
        return result.GetBarcodeInfo(index);
      }

      /// <summary>
      /// Null is rejected before PrepareBuilder runs, so a failed call leaves a shared result
      /// uncopied.
      /// </summary>
      public Builder SetBarcodeInfo(int index, global::BTSCS.PLCBarcodeInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.barcodeInfo_[index] = value;
        return this;
      }

      /// <summary>
      /// Stores the message built from builderForValue at the moment of the call.
      /// </summary>
      public Builder SetBarcodeInfo(int index, global::BTSCS.PLCBarcodeInfo.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.barcodeInfo_[index] = builderForValue.Build();
        return this;
      }

      public Builder AddBarcodeInfo(global::BTSCS.PLCBarcodeInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.barcodeInfo_.Add(value);
        return this;
      }

      public Builder AddBarcodeInfo(global::BTSCS.PLCBarcodeInfo.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.barcodeInfo_.Add(builderForValue.Build());
        return this;
      }

      public Builder AddRangeBarcodeInfo(scg::IEnumerable<global::BTSCS.PLCBarcodeInfo> values) {
        PrepareBuilder();
        result.barcodeInfo_.Add(values);
        return this;
      }

      /// <summary>
      /// Empties only this list; the other fields are kept.
      /// </summary>
      public Builder ClearBarcodeInfo() {
        PrepareBuilder();
        result.barcodeInfo_.Clear();
        return this;
      }

      /// <summary>
      /// As with HotStatusList, taking this list copies a shared result first.
      /// </summary>
      public pbc::IPopsicleList<global::BTSCS.PLCM2AUCoolInfo> CoolStatusList {
        get { return PrepareBuilder().coolStatus_; }
      }

      public int CoolStatusCount {
        get { return result.CoolStatusCount; }
      }

      public global::BTSCS.PLCM2AUCoolInfo GetCoolStatus(int index) {
        return result.GetCoolStatus(index);
      }

      /// <summary>
      /// The index must already exist; use AddCoolStatus to grow the list.
      /// </summary>
      public Builder SetCoolStatus(int index, global::BTSCS.PLCM2AUCoolInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.coolStatus_[index] = value;
        return this;
      }

      public Builder SetCoolStatus(int index, global::BTSCS.PLCM2AUCoolInfo.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.coolStatus_[index] = builderForValue.Build();
        return this;
      }

      public Builder AddCoolStatus(global::BTSCS.PLCM2AUCoolInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.coolStatus_.Add(value);
        return this;
      }

      public Builder AddCoolStatus(global::BTSCS.PLCM2AUCoolInfo.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.coolStatus_.Add(builderForValue.Build());
        return this;
      }

      public Builder AddRangeCoolStatus(scg::IEnumerable<global::BTSCS.PLCM2AUCoolInfo> values) {
        PrepareBuilder();
        result.coolStatus_.Add(values);
        return this;
      }

      public Builder ClearCoolStatus() {
        PrepareBuilder();
        result.coolStatus_.Clear();
        return this;
      }

      public pbc::IPopsicleList<uint> BatteryLocList {
        get { return PrepareBuilder().batteryLoc_; }
      }

      public int BatteryLocCount {
        get { return result.BatteryLocCount; }
      }

      public uint GetBatteryLoc(int index) {
        return result.GetBatteryLoc(index);
      }

      /// <summary>
      /// Replaces the element at index, which must be below BatteryLocCount.
      /// </summary>
      public Builder SetBatteryLoc(int index, uint value) {
        PrepareBuilder();
        result.batteryLoc_[index] = value;
        return this;
      }

      public Builder AddBatteryLoc(uint value) {
        PrepareBuilder();
        result.batteryLoc_.Add(value);
        return this;
      }

      public Builder AddRangeBatteryLoc(scg::IEnumerable<uint> values) {
        PrepareBuilder();
        result.batteryLoc_.Add(values);
        return this;
      }

      public Builder ClearBatteryLoc() {
        PrepareBuilder();
        result.batteryLoc_.Clear();
        return this;
      }

      public bool HasBarcodeIndex {
        get { return result.hasBarcodeIndex; }
      }

      public int BarcodeIndex {
        get { return result.BarcodeIndex; }
        set { SetBarcodeIndex(value); }
      }

      /// <summary>
      /// Same presence rule as ConnectStatus: once set, the field is written, even when the value
      /// is 0.
      /// </summary>
      public Builder SetBarcodeIndex(int value) {
        PrepareBuilder();
        result.hasBarcodeIndex = true;
        result.barcodeIndex_ = value;
        return this;
      }

      /// <summary>
      /// After this call, HasBarcodeIndex is false and the field is no longer written.
      /// </summary>
      public Builder ClearBarcodeIndex() {
        PrepareBuilder();
        result.hasBarcodeIndex = false;
        result.barcodeIndex_ = 0;
        return this;
      }

      /// <summary>
      /// Getting this list copies a shared result first, just like the other list getters.
      /// </summary>
      public pbc::IPopsicleList<uint> HotBarcodeIndexList {
        get { return PrepareBuilder().hotBarcodeIndex_; }
      }

      public int HotBarcodeIndexCount {
        get { return result.HotBarcodeIndexCount; }
      }

      public uint GetHotBarcodeIndex(int index) {
        return result.GetHotBarcodeIndex(index);
      }

      public Builder SetHotBarcodeIndex(int index, uint value) {
        PrepareBuilder();
        result.hotBarcodeIndex_[index] = value;
        return this;
      }

      public Builder AddHotBarcodeIndex(uint value) {
        PrepareBuilder();
        result.hotBarcodeIndex_.Add(value);
        return this;
      }

      public Builder AddRangeHotBarcodeIndex(scg::IEnumerable<uint> values) {
        PrepareBuilder();
        result.hotBarcodeIndex_.Add(values);
        return this;
      }

      public Builder ClearHotBarcodeIndex() {
        PrepareBuilder();
        result.hotBarcodeIndex_.Clear();
        return this;
      }

      public bool HasOtherZwj {
        get { return result.hasOtherZwj; }
      }

      public int OtherZwj {
        get { return result.OtherZwj; }
        set { SetOtherZwj(value); }
      }

      /// <summary>
      /// Marks OtherZwj present; negative values cost 10 varint bytes when written.
      /// </summary>
      public Builder SetOtherZwj(int value) {
        PrepareBuilder();
        result.hasOtherZwj = true;
        result.otherZwj_ = value;
        return this;
      }

      /// <summary>
      /// Returns OtherZwj to 0 and keeps it out of the output.
      /// </summary>
      public Builder ClearOtherZwj() {
        PrepareBuilder();
        result.hasOtherZwj = false;
        result.otherZwj_ = 0;
        return this;
      }

      public pbc::IPopsicleList<uint> OtherZwjHotStatusList {
        get { return PrepareBuilder().otherZwjHotStatus_; }
      }

      public int OtherZwjHotStatusCount {
        get { return result.OtherZwjHotStatusCount; }
      }

      public uint GetOtherZwjHotStatus(int index) {
        return result.GetOtherZwjHotStatus(index);
      }

      /// <summary>
      /// The index must be below OtherZwjHotStatusCount; the list indexer throws otherwise.
      /// </summary>
      public Builder SetOtherZwjHotStatus(int index, uint value) {
        PrepareBuilder();
        result.otherZwjHotStatus_[index] = value;
        return this;
      }

      public Builder AddOtherZwjHotStatus(uint value) {
        PrepareBuilder();
        result.otherZwjHotStatus_.Add(value);
        return this;
      }

      public Builder AddRangeOtherZwjHotStatus(scg::IEnumerable<uint> values) {
        PrepareBuilder();
        result.otherZwjHotStatus_.Add(values);
        return this;
      }

      public Builder ClearOtherZwjHotStatus() {
        PrepareBuilder();
        result.otherZwjHotStatus_.Clear();
        return this;
      }

      public pbc::IPopsicleList<uint> CoolBarcodeIndexList {
        get { return PrepareBuilder().coolBarcodeIndex_; }
      }

      public int CoolBarcodeIndexCount {
        get { return result.CoolBarcodeIndexCount; }
      }

      public uint GetCoolBarcodeIndex(int index) {
        return result.GetCoolBarcodeIndex(index);
      }

      /// <summary>
      /// Replaces one element in place; the list length does not change.
      /// </summary>
      public Builder SetCoolBarcodeIndex(int index, uint value) {
        PrepareBuilder();
        result.coolBarcodeIndex_[index] = value;
        return this;
      }

      public Builder AddCoolBarcodeIndex(uint value) {
        PrepareBuilder();
        result.coolBarcodeIndex_.Add(value);
        return this;
      }

      public Builder AddRangeCoolBarcodeIndex(scg::IEnumerable<uint> values) {
        PrepareBuilder();
        result.coolBarcodeIndex_.Add(values);
        return this;
      }

      /// <summary>
      /// Empties only coolBarcodeIndex_. Like every mutator here, it copies a shared result first,
      /// so a message already built keeps its values.
      /// </summary>
      public Builder ClearCoolBarcodeIndex() {
        PrepareBuilder();
        result.coolBarcodeIndex_.Clear();
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
