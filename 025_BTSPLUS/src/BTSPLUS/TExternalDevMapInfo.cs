/*
 * Defines an immutable protocol buffer message on the Google.ProtocolBuffers runtime, together
 * with its Builder. It pairs optional DevType, VirtualAuxId and Chl values with three repeated
 * unsigned lists (PlcIndex, LevelIndex, SignalNum) and a repeated list of nested
 * TExternalDevPlcInfo messages. A Builder starts from a shared read-only instance, copies it on
 * its first change, and freezes it on BuildPartial, so built messages never change. Parsing goes
 * through Builder.MergeFrom, which turns wire tags, or field names looked up in a sorted table,
 * into field writes and keeps fields it does not recognize. WriteTo and CalcSerializedSize walk
 * the fields in number order, and the size is cached once it has been computed.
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
  /// Message TExternalDevMapInfo of ThermostatMap.proto (BTSPLUS.ThermostatMap), fields and numbers as its embedded descriptor gives them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TExternalDevMapInfo : pb::GeneratedMessage<TExternalDevMapInfo, TExternalDevMapInfo.Builder>, ProtoInterface {
    /// <summary>
    /// Shared empty, read-only instance that new and cleared builders start from.
    /// </summary>
    private static readonly TExternalDevMapInfo defaultInstance;

    /// <summary>
    /// Names in ordinal sort order, as Array.BinarySearch in MergeFrom requires; adding a field
    /// means keeping this order and the tag array in step.
    /// </summary>
    private static readonly string[] _tExternalDevMapInfoFieldNames;

    /// <summary>
    /// Tags parallel to the sorted names. For example, Chl is field 6 as a varint, 6*8+0 = 48, and
    /// PlcInfo is field 7 length-delimited, 7*8+2 = 58.
    /// </summary>
    private static readonly uint[] _tExternalDevMapInfoFieldTags;

    static TExternalDevMapInfo() {
      // Freezes all four empty lists of the shared default.
      defaultInstance = new TExternalDevMapInfo().MakeReadOnly();
      _tExternalDevMapInfoFieldNames = new string[] { "Chl", "DevType", "LevelIndex", "PlcIndex", "PlcInfo", "SignalNum", "VirtualAuxId",  };
      _tExternalDevMapInfoFieldTags = new uint[] { 48, 8, 24, 16, 58, 32, 40,  };
      // Reads ThermostatMap.Descriptor only so that ThermostatMap's static initialization runs;
      // the comparison result is discarded.
      object.ReferenceEquals(global::BTSPLUS.ThermostatMap.Descriptor, null);
    }

    private TExternalDevMapInfo() { }

    public static TExternalDevMapInfo DefaultInstance {
      get { return defaultInstance; }
    }

    public override TExternalDevMapInfo DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TExternalDevMapInfo ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.ThermostatMap.internal__static_BTSPLUS_TExternalDevMapInfo__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TExternalDevMapInfo, TExternalDevMapInfo.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.ThermostatMap.internal__static_BTSPLUS_TExternalDevMapInfo__FieldAccessorTable; }
    }

    public const int DevTypeFieldNumber = 1;

    /// <summary>
    /// Presence flag: DevType is written only when this is set, whatever the value.
    /// </summary>
    private bool hasDevType;

    private uint devType_ = 0;

    public bool HasDevType {
      get { return hasDevType; }
    }

    [global::System.CLSCompliant(false)]
    public uint DevType {
      get { return devType_; }
    }

    public const int PlcIndexFieldNumber = 2;

    /// <summary>
    /// Repeated PlcIndex values. The list stays empty when there are none, and field 2 is then left
    /// out of the output.
    /// </summary>
    private pbc::PopsicleList<uint> plcIndex_ = new pbc::PopsicleList<uint>();

    [global::System.CLSCompliant(false)]
    public scg::IList<uint> PlcIndexList {
      get { return pbc::Lists.AsReadOnly(plcIndex_); }
    }

    public int PlcIndexCount {
      get { return plcIndex_.Count; }
    }

    [global::System.CLSCompliant(false)]
    public uint GetPlcIndex(int index) {
      return plcIndex_[index];
    }

    public const int LevelIndexFieldNumber = 3;

    /// <summary>
    /// Repeated LevelIndex values for field 3, handled exactly like PlcIndex.
    /// </summary>
    private pbc::PopsicleList<uint> levelIndex_ = new pbc::PopsicleList<uint>();

    [global::System.CLSCompliant(false)]
    public scg::IList<uint> LevelIndexList {
      get { return pbc::Lists.AsReadOnly(levelIndex_); }
    }

    public int LevelIndexCount {
      get { return levelIndex_.Count; }
    }

    [global::System.CLSCompliant(false)]
    public uint GetLevelIndex(int index) {
      return levelIndex_[index];
    }

    public const int SignalNumFieldNumber = 4;

    /// <summary>
    /// Repeated SignalNum values for field 4, handled exactly like PlcIndex.
    /// </summary>
    private pbc::PopsicleList<uint> signalNum_ = new pbc::PopsicleList<uint>();

    [global::System.CLSCompliant(false)]
    public scg::IList<uint> SignalNumList {
      get { return pbc::Lists.AsReadOnly(signalNum_); }
    }

    public int SignalNumCount {
      get { return signalNum_.Count; }
    }

    [global::System.CLSCompliant(false)]
    public uint GetSignalNum(int index) {
      return signalNum_[index];
    }

    public const int VirtualAuxIdFieldNumber = 5;

    /// <summary>
    /// Set by SetVirtualAuxId or when parsing reads tag 40; cleared by ClearVirtualAuxId.
    /// </summary>
    private bool hasVirtualAuxId;

    private uint virtualAuxId_ = 0;

    public bool HasVirtualAuxId {
      get { return hasVirtualAuxId; }
    }

    [global::System.CLSCompliant(false)]
    public uint VirtualAuxId {
      get { return virtualAuxId_; }
    }

    public const int ChlFieldNumber = 6;

    /// <summary>
    /// Set by SetChl or when parsing reads tag 48, so a Chl of 0 can still be sent.
    /// </summary>
    private bool hasChl;

    private uint chl_ = 0;

    public bool HasChl {
      get { return hasChl; }
    }

    [global::System.CLSCompliant(false)]
    public uint Chl {
      get { return chl_; }
    }

    public const int PlcInfoFieldNumber = 7;

    /// <summary>
    /// Nested TExternalDevPlcInfo messages, each complete in itself. They are exposed read-only
    /// through PlcInfoList and by index through GetPlcInfo.
    /// </summary>
    private pbc::PopsicleList<global::BTSPLUS.TExternalDevPlcInfo> plcInfo_ = new pbc::PopsicleList<global::BTSPLUS.TExternalDevPlcInfo>();

    public scg::IList<global::BTSPLUS.TExternalDevPlcInfo> PlcInfoList {
      get { return pbc::Lists.AsReadOnly(plcInfo_); }
    }

    public int PlcInfoCount {
      get { return plcInfo_.Count; }
    }

    public global::BTSPLUS.TExternalDevPlcInfo GetPlcInfo(int index) {
      return plcInfo_[index];
    }

    /// <summary>
    /// Always true: no field is required, and the nested messages are not checked here.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills the size cache before writing, so SerializedSize later returns the stored value.
      CalcSerializedSize();
      // Names are looked up by sorted position, not by field number: Chl is 0, DevType 1,
      // LevelIndex 2, PlcIndex 3, PlcInfo 4, SignalNum 5 and VirtualAuxId 6.
      string[] field_names = _tExternalDevMapInfoFieldNames;
      if (hasDevType) {
        output.WriteUInt32(1, field_names[1], DevType);
      }
      if (plcIndex_.Count > 0) {
        output.WriteUInt32Array(2, field_names[3], plcIndex_);
      }
      if (levelIndex_.Count > 0) {
        output.WriteUInt32Array(3, field_names[2], levelIndex_);
      }
      if (signalNum_.Count > 0) {
        output.WriteUInt32Array(4, field_names[5], signalNum_);
      }
      if (hasVirtualAuxId) {
        output.WriteUInt32(5, field_names[6], VirtualAuxId);
      }
      if (hasChl) {
        output.WriteUInt32(6, field_names[0], Chl);
      }
      if (plcInfo_.Count > 0) {
        // Each nested message is written under field 7 as a length-delimited entry, with its own
        // size as the length prefix.
        output.WriteMessageArray(7, field_names[4], plcInfo_);
      }
      // Fields not recognized while parsing are written last, so a round trip keeps them.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means not yet measured. The value is reused afterwards, which is sound only because built
    /// messages are read-only.
    /// </summary>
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
        size += pb::CodedOutputStream.ComputeUInt32Size(1, DevType);
      }
      {
        int dataSize = 0;
        foreach (uint element in PlcIndexList) {
          dataSize += pb::CodedOutputStream.ComputeUInt32SizeNoTag(element);
        }
        size += dataSize;
        // One tag byte per element, since each value carries its own tag. For example, PlcIndex
        // {5, 200} costs 1 + 2 data bytes plus 2 tag bytes, which is 5.
        size += 1 * plcIndex_.Count;
      }
      {
        int dataSize = 0;
        foreach (uint element in LevelIndexList) {
          dataSize += pb::CodedOutputStream.ComputeUInt32SizeNoTag(element);
        }
        size += dataSize;
        // The same one-byte-per-tag count as PlcIndex; tag 24 fits in a single byte.
        size += 1 * levelIndex_.Count;
      }
      {
        int dataSize = 0;
        foreach (uint element in SignalNumList) {
          dataSize += pb::CodedOutputStream.ComputeUInt32SizeNoTag(element);
        }
        size += dataSize;
        // Tag 32 also fits in one byte, so the same count holds for SignalNum.
        size += 1 * signalNum_.Count;
      }
      if (hasVirtualAuxId) {
        size += pb::CodedOutputStream.ComputeUInt32Size(5, VirtualAuxId);
      }
      if (hasChl) {
        size += pb::CodedOutputStream.ComputeUInt32Size(6, Chl);
      }
      foreach (global::BTSPLUS.TExternalDevPlcInfo element in PlcInfoList) {
        // Counts the tag, the varint length prefix and the nested bytes. A 3-byte element
        // therefore costs 1 + 1 + 3, which is 5.
        size += pb::CodedOutputStream.ComputeMessageSize(7, element);
      }
      // Unknown fields add their own encoded size.
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    public static TExternalDevMapInfo ParseFrom(pb::ByteString data) {
      // Each ParseFrom overload fills a fresh builder and freezes the result through BuildParsed.
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TExternalDevMapInfo ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TExternalDevMapInfo ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TExternalDevMapInfo ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TExternalDevMapInfo ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TExternalDevMapInfo ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TExternalDevMapInfo ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TExternalDevMapInfo ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TExternalDevMapInfo ParseDelimitedFrom(global::System.IO.Stream input) {
      // Reads a varint length first, then exactly that many bytes as one message, so messages can
      // be stacked on a single stream.
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static TExternalDevMapInfo ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    private TExternalDevMapInfo MakeReadOnly() {
      // Every repeated list must be frozen here. The scalar fields need nothing, because the
      // message has no setters.
      plcIndex_.MakeReadOnly();
      levelIndex_.MakeReadOnly();
      signalNum_.MakeReadOnly();
      plcInfo_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(TExternalDevMapInfo prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TExternalDevMapInfo, TExternalDevMapInfo.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      public Builder() {
        // Begins by pointing at the shared default; nothing is copied until a change arrives.
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      internal Builder(TExternalDevMapInfo cloneFrom) {
        // Used by ToBuilder. It shares the source message, and PrepareBuilder copies it before the
        // first change.
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result is shared or already built. Any mutator then copies it before writing.
      /// </summary>
      private bool resultIsReadOnly;

      private TExternalDevMapInfo result;

      /// <summary>
      /// Copy-on-write step. The flag is cleared before MergeFrom because MergeFrom calls
      /// PrepareBuilder again; keeping it set would recurse without end.
      /// </summary>
      private TExternalDevMapInfo PrepareBuilder() {
        if (resultIsReadOnly) {
          TExternalDevMapInfo original = result;
          result = new TExternalDevMapInfo();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TExternalDevMapInfo MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        // Resets by pointing back at the shared default instead of emptying lists that a built
        // message may own.
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      public override Builder Clone() {
        // A frozen result can be shared by the new builder; a mutable one is copied by merging.
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.TExternalDevMapInfo.Descriptor; }
      }

      public override TExternalDevMapInfo DefaultInstanceForType {
        get { return TExternalDevMapInfo.DefaultInstance; }
      }

      public override TExternalDevMapInfo BuildPartial() {
        // With no change since the last build, the same instance comes back. Otherwise the result
        // is frozen, so a later change starts a new copy.
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        // Other message types fall back to the base class's descriptor-based merge.
        if (other is TExternalDevMapInfo) {
          return MergeFrom((TExternalDevMapInfo) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(TExternalDevMapInfo other) {
        // Merging the empty default is a no-op and skips the copy.
        if (other == TExternalDevMapInfo.DefaultInstance) return this;
        PrepareBuilder();
        // Scalars set in other replace ours through the property setters, which also set the
        // presence flags.
        if (other.HasDevType) {
          DevType = other.DevType;
        }
        // Repeated fields append: PlcIndex {1} merged with {2, 3} gives {1, 2, 3}. The same holds
        // for LevelIndex and SignalNum.
        if (other.plcIndex_.Count != 0) {
          result.plcIndex_.Add(other.plcIndex_);
        }
        if (other.levelIndex_.Count != 0) {
          result.levelIndex_.Add(other.levelIndex_);
        }
        if (other.signalNum_.Count != 0) {
          result.signalNum_.Add(other.signalNum_);
        }
        if (other.HasVirtualAuxId) {
          VirtualAuxId = other.VirtualAuxId;
        }
        if (other.HasChl) {
          Chl = other.Chl;
        }
        // Nested messages are appended as they are; they are not merged into entries that already
        // sit at the same position.
        if (other.plcInfo_.Count != 0) {
          result.plcInfo_.Add(other.plcInfo_);
        }
        // Unknown fields of other are merged into ours.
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
          // For inputs that supply a name with tag 0, the name is binary-searched and replaced by
          // its tag. An unknown name is kept as an unknown field and the loop moves on.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tExternalDevMapInfoFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tExternalDevMapInfoFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // Tag 0 without a name cannot be mapped to a field, so parsing throws.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it was read as a group, and control
              // returns to the outer parse.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // The unknown-field builder is created on first need, seeded with fields from
              // earlier merges.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              // The presence flag takes ReadUInt32's result, which tells whether a value was read.
              result.hasDevType = input.ReadUInt32(ref result.devType_);
              break;
            }
            // Tag 18 (packed, length-delimited) and tag 16 (single varint) both append to
            // PlcIndex.
            case 18:
            case 16: {
              input.ReadUInt32Array(tag, field_name, result.plcIndex_);
              break;
            }
            // Tags 26 and 24 are the packed and single forms of LevelIndex.
            case 26:
            case 24: {
              input.ReadUInt32Array(tag, field_name, result.levelIndex_);
              break;
            }
            // Tags 34 and 32 are the packed and single forms of SignalNum.
            case 34:
            case 32: {
              input.ReadUInt32Array(tag, field_name, result.signalNum_);
              break;
            }
            case 40: {
              result.hasVirtualAuxId = input.ReadUInt32(ref result.virtualAuxId_);
              break;
            }
            case 48: {
              result.hasChl = input.ReadUInt32(ref result.chl_);
              break;
            }
            // Tag 58 reads a nested message, using the TExternalDevPlcInfo default as prototype,
            // and appends it. The registry is passed on for extensions.
            case 58: {
              input.ReadMessageArray(tag, field_name, result.plcInfo_, global::BTSPLUS.TExternalDevPlcInfo.DefaultInstance, extensionRegistry);
              break;
            }
          }
        }

        // At the end of input, store any unknown fields gathered during the loop.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasDevType {
        get { return result.hasDevType; }
      }

      [global::System.CLSCompliant(false)]
      public uint DevType {
        get { return result.DevType; }
        set { SetDevType(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetDevType(uint value) {
        PrepareBuilder();
        result.hasDevType = true;
        result.devType_ = value;
        return this;
      }

      public Builder ClearDevType() {
        PrepareBuilder();
        result.hasDevType = false;
        // Clearing resets both the flag and the value, so the getter reads 0.
        result.devType_ = 0;
        return this;
      }

      [global::System.CLSCompliant(false)]
      public pbc::IPopsicleList<uint> PlcIndexList {
        // Returns the live list after copy-on-write, so edits made through it go into the next
        // build.
        get { return PrepareBuilder().plcIndex_; }
      }

      public int PlcIndexCount {
        get { return result.PlcIndexCount; }
      }

      [global::System.CLSCompliant(false)]
      public uint GetPlcIndex(int index) {
        return result.GetPlcIndex(index);
      }

      [global::System.CLSCompliant(false)]
      public Builder SetPlcIndex(int index, uint value) {
        PrepareBuilder();
        // Overwrites an element that already exists; AddPlcIndex grows the list.
        result.plcIndex_[index] = value;
        return this;
      }

      [global::System.CLSCompliant(false)]
      public Builder AddPlcIndex(uint value) {
        PrepareBuilder();
        result.plcIndex_.Add(value);
        return this;
      }

      [global::System.CLSCompliant(false)]
      public Builder AddRangePlcIndex(scg::IEnumerable<uint> values) {
        PrepareBuilder();
        // Appends all values in order after the existing ones.
        result.plcIndex_.Add(values);
        return this;
      }

      public Builder ClearPlcIndex() {
        PrepareBuilder();
        // Empties only this builder's private copy.
        result.plcIndex_.Clear();
        return this;
      }

      [global::System.CLSCompliant(false)]
      public pbc::IPopsicleList<uint> LevelIndexList {
        // The live LevelIndex list, made private to this builder first.
        get { return PrepareBuilder().levelIndex_; }
      }

      public int LevelIndexCount {
        get { return result.LevelIndexCount; }
      }

      [global::System.CLSCompliant(false)]
      public uint GetLevelIndex(int index) {
        return result.GetLevelIndex(index);
      }

      [global::System.CLSCompliant(false)]
      public Builder SetLevelIndex(int index, uint value) {
        PrepareBuilder();
        result.levelIndex_[index] = value;
        return this;
      }

      [global::System.CLSCompliant(false)]
      public Builder AddLevelIndex(uint value) {
        PrepareBuilder();
        result.levelIndex_.Add(value);
        return this;
      }

      [global::System.CLSCompliant(false)]
      public Builder AddRangeLevelIndex(scg::IEnumerable<uint> values) {
        PrepareBuilder();
        result.levelIndex_.Add(values);
        return this;
      }

      public Builder ClearLevelIndex() {
        PrepareBuilder();
        result.levelIndex_.Clear();
        return this;
      }

      [global::System.CLSCompliant(false)]
      public pbc::IPopsicleList<uint> SignalNumList {
        // The live SignalNum list, made private to this builder first.
        get { return PrepareBuilder().signalNum_; }
      }

      public int SignalNumCount {
        get { return result.SignalNumCount; }
      }

      [global::System.CLSCompliant(false)]
      public uint GetSignalNum(int index) {
        return result.GetSignalNum(index);
      }

      [global::System.CLSCompliant(false)]
      public Builder SetSignalNum(int index, uint value) {
        PrepareBuilder();
        result.signalNum_[index] = value;
        return this;
      }

      [global::System.CLSCompliant(false)]
      public Builder AddSignalNum(uint value) {
        PrepareBuilder();
        result.signalNum_.Add(value);
        return this;
      }

      [global::System.CLSCompliant(false)]
      public Builder AddRangeSignalNum(scg::IEnumerable<uint> values) {
        PrepareBuilder();
        result.signalNum_.Add(values);
        return this;
      }

      public Builder ClearSignalNum() {
        PrepareBuilder();
        result.signalNum_.Clear();
        return this;
      }

      public bool HasVirtualAuxId {
        get { return result.hasVirtualAuxId; }
      }

      [global::System.CLSCompliant(false)]
      public uint VirtualAuxId {
        get { return result.VirtualAuxId; }
        // The setter goes through SetVirtualAuxId, so it also marks the field as present.
        set { SetVirtualAuxId(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetVirtualAuxId(uint value) {
        PrepareBuilder();
        result.hasVirtualAuxId = true;
        result.virtualAuxId_ = value;
        return this;
      }

      public Builder ClearVirtualAuxId() {
        PrepareBuilder();
        result.hasVirtualAuxId = false;
        result.virtualAuxId_ = 0;
        return this;
      }

      public bool HasChl {
        get { return result.hasChl; }
      }

      [global::System.CLSCompliant(false)]
      public uint Chl {
        get { return result.Chl; }
        set { SetChl(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetChl(uint value) {
        PrepareBuilder();
        result.hasChl = true;
        result.chl_ = value;
        return this;
      }

      public Builder ClearChl() {
        PrepareBuilder();
        result.hasChl = false;
        // After ClearChl, Chl reads 0 and is no longer written.
        result.chl_ = 0;
        return this;
      }

      public pbc::IPopsicleList<global::BTSPLUS.TExternalDevPlcInfo> PlcInfoList {
        // The live nested-message list. Adding to it directly skips the null checks that
        // AddPlcInfo performs.
        get { return PrepareBuilder().plcInfo_; }
      }

      public int PlcInfoCount {
        get { return result.PlcInfoCount; }
      }

      public global::BTSPLUS.TExternalDevPlcInfo GetPlcInfo(int index) {
        return result.GetPlcInfo(index);
      }

      public Builder SetPlcInfo(int index, global::BTSPLUS.TExternalDevPlcInfo value) {
        // Null is rejected before PrepareBuilder runs, so a failed call makes no copy and leaves
        // the builder unchanged.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.plcInfo_[index] = value;
        return this;
      }

      public Builder SetPlcInfo(int index, global::BTSPLUS.TExternalDevPlcInfo.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        // Stores the message that builderForValue.Build() returns, not the builder itself.
        result.plcInfo_[index] = builderForValue.Build();
        return this;
      }

      public Builder AddPlcInfo(global::BTSPLUS.TExternalDevPlcInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.plcInfo_.Add(value);
        return this;
      }

      public Builder AddPlcInfo(global::BTSPLUS.TExternalDevPlcInfo.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        // Builds the given builder and appends the resulting message.
        result.plcInfo_.Add(builderForValue.Build());
        return this;
      }

      public Builder AddRangePlcInfo(scg::IEnumerable<global::BTSPLUS.TExternalDevPlcInfo> values) {
        PrepareBuilder();
        // Appends the given messages in order after the existing ones.
        result.plcInfo_.Add(values);
        return this;
      }

      public Builder ClearPlcInfo() {
        PrepareBuilder();
        // Removes every nested message from this builder's copy.
        result.plcInfo_.Clear();
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
