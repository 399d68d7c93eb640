/*
 * Holds one immutable protocol-buffer message with three optional uint fields (FunType, RegAddr,
 * RegBitAddr), two repeated uint lists (DataBuf, Group) and one optional nested
 * TProtoAdapterCtrlCutomBtsInfo (BtsUsed), and converts it to and from the wire format. Editing
 * goes through the nested Builder, which copies its shared read-only message on the first change
 * and freezes it again in BuildPartial. The uint lists are sized as one tag per element, but the
 * parser accepts them both that way and as packed blocks. When BtsUsed already holds a value, it
 * is merged field by field rather than replaced, both in MergeFrom and during parsing.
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
  /// Message TProtoExtDevCtrlDataSpecialPackInfo of StepInfo.proto (BTSPLUS.StepInfo), fields and numbers as its embedded descriptor gives them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoExtDevCtrlDataSpecialPackInfo : pb::GeneratedMessage<TProtoExtDevCtrlDataSpecialPackInfo, TProtoExtDevCtrlDataSpecialPackInfo.Builder>, ProtoInterface {
    /// <summary>
    /// Shared read-only empty message. Builders start from it, and merges skip it by reference.
    /// </summary>
    private static readonly TProtoExtDevCtrlDataSpecialPackInfo defaultInstance;

    /// <summary>
    /// Sorted ordinally for the parser's binary search. The name at index i pairs with the tag at
    /// index i of the tags array.
    /// </summary>
    private static readonly string[] _tProtoExtDevCtrlDataSpecialPackInfoFieldNames;

    /// <summary>
    /// DataBuf and Group map to their single-value tags 32 and 40; the parser also accepts their
    /// packed tags 34 and 42.
    /// </summary>
    private static readonly uint[] _tProtoExtDevCtrlDataSpecialPackInfoFieldTags;

    static TProtoExtDevCtrlDataSpecialPackInfo() {
      defaultInstance = new TProtoExtDevCtrlDataSpecialPackInfo().MakeReadOnly();
      _tProtoExtDevCtrlDataSpecialPackInfoFieldNames = new string[] { "BtsUsed", "DataBuf", "FunType", "Group", "RegAddr", "RegBitAddr",  };
      _tProtoExtDevCtrlDataSpecialPackInfoFieldTags = new uint[] { 50, 32, 8, 40, 16, 24,  };
      // Reads StepInfo.Descriptor only to trigger StepInfo's static setup, which Descriptor and
      // InternalFieldAccessors rely on; the result is discarded.
      object.ReferenceEquals(global::BTSPLUS.StepInfo.Descriptor, null);
    }

    /// <summary>
    /// Private, so instances come only from DefaultInstance, a Builder or ParseFrom.
    /// </summary>
    private TProtoExtDevCtrlDataSpecialPackInfo() { }

    public static TProtoExtDevCtrlDataSpecialPackInfo DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoExtDevCtrlDataSpecialPackInfo DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoExtDevCtrlDataSpecialPackInfo ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.StepInfo.internal__static_BTSPLUS_TProtoExtDevCtrlDataSpecialPackInfo__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoExtDevCtrlDataSpecialPackInfo, TProtoExtDevCtrlDataSpecialPackInfo.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.StepInfo.internal__static_BTSPLUS_TProtoExtDevCtrlDataSpecialPackInfo__FieldAccessorTable; }
    }

    public const int FunTypeFieldNumber = 1;

    /// <summary>
    /// Set even when the value is 0, so HasFunType separates an explicit zero from an absent field.
    /// </summary>
    private bool hasFunType;

    private uint funType_ = 0;

    public bool HasFunType {
      get { return hasFunType; }
    }

    [global::System.CLSCompliant(false)]
    public uint FunType {
      get { return funType_; }
    }

    public const int RegAddrFieldNumber = 2;

    private bool hasRegAddr;

    private uint regAddr_ = 0;

    public bool HasRegAddr {
      get { return hasRegAddr; }
    }

    [global::System.CLSCompliant(false)]
    public uint RegAddr {
      get { return regAddr_; }
    }

    public const int RegBitAddrFieldNumber = 3;

    private bool hasRegBitAddr;

    private uint regBitAddr_ = 0;

    public bool HasRegBitAddr {
      get { return hasRegBitAddr; }
    }

    [global::System.CLSCompliant(false)]
    public uint RegBitAddr {
      get { return regBitAddr_; }
    }

    public const int DataBufFieldNumber = 4;

    /// <summary>
    /// Values are kept in insertion order. The list is editable only while a builder owns this
    /// instance and is frozen by MakeReadOnly.
    /// </summary>
    private pbc::PopsicleList<uint> dataBuf_ = new pbc::PopsicleList<uint>();

    [global::System.CLSCompliant(false)]
    public scg::IList<uint> DataBufList {
      // Returns a read-only view, so a built message's list cannot be changed through it.
      get { return pbc::Lists.AsReadOnly(dataBuf_); }
    }

    public int DataBufCount {
      get { return dataBuf_.Count; }
    }

    [global::System.CLSCompliant(false)]
    public uint GetDataBuf(int index) {
      return dataBuf_[index];
    }

    public const int GroupFieldNumber = 5;

    /// <summary>
    /// Kept and frozen the same way as dataBuf_.
    /// </summary>
    private pbc::PopsicleList<uint> group_ = new pbc::PopsicleList<uint>();

    [global::System.CLSCompliant(false)]
    public scg::IList<uint> GroupList {
      get { return pbc::Lists.AsReadOnly(group_); }
    }

    public int GroupCount {
      get { return group_.Count; }
    }

    [global::System.CLSCompliant(false)]
    public uint GetGroup(int index) {
      return group_[index];
    }

    public const int BtsUsedFieldNumber = 6;

    /// <summary>
    /// Presence is tracked separately, because btsUsed_ stays null until a value is set.
    /// </summary>
    private bool hasBtsUsed;

    private global::BTSPLUS.TProtoAdapterCtrlCutomBtsInfo btsUsed_;

    public bool HasBtsUsed {
      get { return hasBtsUsed; }
    }

    public global::BTSPLUS.TProtoAdapterCtrlCutomBtsInfo BtsUsed {
      // Never returns null: an unset field reads as the nested type's default instance, so callers
      // must check HasBtsUsed to tell absent from empty.
      get { return btsUsed_ ?? global::BTSPLUS.TProtoAdapterCtrlCutomBtsInfo.DefaultInstance; }
    }

    /// <summary>
    /// Always true, whatever fields are set, so no field is treated as required.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Writes set fields in field-number order, then unknown fields. The name indexes follow the
    /// sorted table: 2 is FunType, 4 RegAddr, 5 RegBitAddr, 1 DataBuf, 3 Group and 0 BtsUsed.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _tProtoExtDevCtrlDataSpecialPackInfoFieldNames;
      if (hasFunType) {
        output.WriteUInt32(1, field_names[2], FunType);
      }
      if (hasRegAddr) {
        output.WriteUInt32(2, field_names[4], RegAddr);
      }
      if (hasRegBitAddr) {
        output.WriteUInt32(3, field_names[5], RegBitAddr);
      }
      if (dataBuf_.Count > 0) {
        // Empty lists write nothing. Non-empty ones are sized in CalcSerializedSize with one tag
        // byte per element.
        output.WriteUInt32Array(4, field_names[1], dataBuf_);
      }
      if (group_.Count > 0) {
        output.WriteUInt32Array(5, field_names[3], group_);
      }
      if (hasBtsUsed) {
        output.WriteMessage(6, field_names[0], BtsUsed);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means not yet computed; otherwise this is the cached byte count. Nothing here resets it
    /// once set.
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
    /// Example: FunType = 2 and DataBuf = [1, 300] give 2 bytes for FunType (tag plus value).
    /// DataBuf adds 1 + 2 value bytes plus one tag byte for each of its two elements, for a total
    /// of 7.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasFunType) {
        size += pb::CodedOutputStream.ComputeUInt32Size(1, FunType);
      }
      if (hasRegAddr) {
        size += pb::CodedOutputStream.ComputeUInt32Size(2, RegAddr);
      }
      if (hasRegBitAddr) {
        size += pb::CodedOutputStream.ComputeUInt32Size(3, RegBitAddr);
      }
      {
        int dataSize = 0;
        foreach (uint element in DataBufList) {
          dataSize += pb::CodedOutputStream.ComputeUInt32SizeNoTag(element);
        }
        size += dataSize;
        // One byte per element for the tag, since tag 32 fits in a single varint byte. An empty
        // list adds 0.
        size += 1 * dataBuf_.Count;
      }
      {
        int dataSize = 0;
        foreach (uint element in GroupList) {
          dataSize += pb::CodedOutputStream.ComputeUInt32SizeNoTag(element);
        }
        size += dataSize;
        // Tag 40 also fits in one byte, so the same per-element count applies.
        size += 1 * group_.Count;
      }
      if (hasBtsUsed) {
        // Includes the tag, the length prefix and the nested message's own size.
        size += pb::CodedOutputStream.ComputeMessageSize(6, BtsUsed);
      }
      // Counts the unknown fields kept from parsing, matching what WriteTo re-emits.
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// Every ParseFrom overload merges into a fresh builder and returns the frozen result through
    /// BuildParsed.
    /// </summary>
    public static TProtoExtDevCtrlDataSpecialPackInfo ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoExtDevCtrlDataSpecialPackInfo ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoExtDevCtrlDataSpecialPackInfo ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoExtDevCtrlDataSpecialPackInfo ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoExtDevCtrlDataSpecialPackInfo ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoExtDevCtrlDataSpecialPackInfo ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TProtoExtDevCtrlDataSpecialPackInfo ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoExtDevCtrlDataSpecialPackInfo ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Reads a varint length prefix first and parses only that many bytes, so messages can follow
    /// one another on a stream.
    /// </summary>
    public static TProtoExtDevCtrlDataSpecialPackInfo ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static TProtoExtDevCtrlDataSpecialPackInfo ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Freezes the two lists and returns the same instance. The scalars and BtsUsed have no setters
    /// on the message itself.
    /// </summary>
    private TProtoExtDevCtrlDataSpecialPackInfo MakeReadOnly() {
      dataBuf_.MakeReadOnly();
      group_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(TProtoExtDevCtrlDataSpecialPackInfo prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoExtDevCtrlDataSpecialPackInfo, TProtoExtDevCtrlDataSpecialPackInfo.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      /// <summary>
      /// Starts on the shared default instance; the first edit copies it through PrepareBuilder.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      internal Builder(TProtoExtDevCtrlDataSpecialPackInfo cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result may be shared: the default instance, a prototype, or a message already
      /// handed out by BuildPartial.
      /// </summary>
      private bool resultIsReadOnly;

      private TProtoExtDevCtrlDataSpecialPackInfo result;

      /// <summary>
      /// Copy-on-write step. The flag is cleared before MergeFrom so that MergeFrom's own
      /// PrepareBuilder call does not recurse; the instance returned is owned by this builder
      /// alone.
      /// </summary>
      private TProtoExtDevCtrlDataSpecialPackInfo PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoExtDevCtrlDataSpecialPackInfo original = result;
          result = new TProtoExtDevCtrlDataSpecialPackInfo();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TProtoExtDevCtrlDataSpecialPackInfo MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Returns to the shared default instance without touching messages already built.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result is shared with the clone, and an editable one is copied, so the two
      /// builders never edit the same instance.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.TProtoExtDevCtrlDataSpecialPackInfo.Descriptor; }
      }

      public override TProtoExtDevCtrlDataSpecialPackInfo DefaultInstanceForType {
        get { return TProtoExtDevCtrlDataSpecialPackInfo.DefaultInstance; }
      }

      /// <summary>
      /// Freezes result and marks it read-only, so later edits copy it first and the returned
      /// message stays unchanged.
      /// </summary>
      public override TProtoExtDevCtrlDataSpecialPackInfo BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoExtDevCtrlDataSpecialPackInfo) {
          return MergeFrom((TProtoExtDevCtrlDataSpecialPackInfo) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Present scalars overwrite, DataBuf and Group entries are appended after existing ones,
      /// BtsUsed merges through MergeBtsUsed, and unknown fields merge. Example: merging DataBuf
      /// [7] into a builder holding [5] gives [5, 7].
      /// </summary>
      public override Builder MergeFrom(TProtoExtDevCtrlDataSpecialPackInfo other) {
        // Merging the default instance changes nothing, so even the copy-on-write step is skipped.
        if (other == TProtoExtDevCtrlDataSpecialPackInfo.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasFunType) {
          FunType = other.FunType;
        }
        if (other.HasRegAddr) {
          RegAddr = other.RegAddr;
        }
        if (other.HasRegBitAddr) {
          RegBitAddr = other.RegBitAddr;
        }
        if (other.dataBuf_.Count != 0) {
          result.dataBuf_.Add(other.dataBuf_);
        }
        if (other.group_.Count != 0) {
          result.group_.Add(other.group_);
        }
        if (other.HasBtsUsed) {
          MergeBtsUsed(other.BtsUsed);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the stream ends or an end-group tag arrives, collecting unrecognised
      /// fields into a set that is built only on exit.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a name comes from name-keyed input. It is mapped to its wire tag
          // through the sorted tables, and an unknown name is kept as an unknown field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoExtDevCtrlDataSpecialPackInfoFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoExtDevCtrlDataSpecialPackInfoFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          // Tag 0 without a name is invalid. Tags 8, 16 and 24 are the scalars, 32/34 and 40/42
          // the uint lists, and 50 is BtsUsed.
          switch (tag) {
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is read as a group; the unknown fields
              // gathered so far are stored first.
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
              // The has-flag takes ReadUInt32's return value, so it is set together with the
              // value.
              result.hasFunType = input.ReadUInt32(ref result.funType_);
              break;
            }
            case 16: {
              result.hasRegAddr = input.ReadUInt32(ref result.regAddr_);
              break;
            }
            case 24: {
              result.hasRegBitAddr = input.ReadUInt32(ref result.regBitAddr_);
              break;
            }
            // Tag 34 is DataBuf in packed form and 32 the single-value form. ReadUInt32Array
            // receives the tag to tell them apart, and values are appended either way.
            case 34:
            case 32: {
              input.ReadUInt32Array(tag, field_name, result.dataBuf_);
              break;
            }
            case 42:
            case 40: {
              input.ReadUInt32Array(tag, field_name, result.group_);
              break;
            }
            case 50: {
              // Starts from any value already parsed, so a second BtsUsed occurrence in the stream
              // merges into the first rather than replacing it.
              global::BTSPLUS.TProtoAdapterCtrlCutomBtsInfo.Builder subBuilder = global::BTSPLUS.TProtoAdapterCtrlCutomBtsInfo.CreateBuilder();
              if (result.hasBtsUsed) {
                subBuilder.MergeFrom(BtsUsed);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              // Assigning through the property calls SetBtsUsed, which also sets hasBtsUsed.
              BtsUsed = subBuilder.BuildPartial();
              break;
            }
          }
        }

        // The stored unknown-field set is replaced only if something unknown was read.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasFunType {
        get { return result.hasFunType; }
      }

      [global::System.CLSCompliant(false)]
      public uint FunType {
        get { return result.FunType; }
        set { SetFunType(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetFunType(uint value) {
        PrepareBuilder();
        result.hasFunType = true;
        result.funType_ = value;
        return this;
      }

      /// <summary>
      /// Resets the field to absent and zero, so WriteTo skips it.
      /// </summary>
      public Builder ClearFunType() {
        PrepareBuilder();
        result.hasFunType = false;
        result.funType_ = 0;
        return this;
      }

      public bool HasRegAddr {
        get { return result.hasRegAddr; }
      }

      [global::System.CLSCompliant(false)]
      public uint RegAddr {
        get { return result.RegAddr; }
        set { SetRegAddr(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetRegAddr(uint value) {
        PrepareBuilder();
        result.hasRegAddr = true;
        result.regAddr_ = value;
        return this;
      }

      public Builder ClearRegAddr() {
        PrepareBuilder();
        result.hasRegAddr = false;
        result.regAddr_ = 0;
        return this;
      }

      public bool HasRegBitAddr {
        get { return result.hasRegBitAddr; }
      }

      [global::System.CLSCompliant(false)]
      public uint RegBitAddr {
        get { return result.RegBitAddr; }
        set { SetRegBitAddr(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetRegBitAddr(uint value) {
        PrepareBuilder();
        result.hasRegBitAddr = true;
        result.regBitAddr_ = value;
        return this;
      }

      public Builder ClearRegBitAddr() {
        PrepareBuilder();
        result.hasRegBitAddr = false;
        result.regBitAddr_ = 0;
        return this;
      }

      [global::System.CLSCompliant(false)]
      public pbc::IPopsicleList<uint> DataBufList {
        // Returns the live list of the editable copy, so edits through it go straight into the
        // message being built.
        get { return PrepareBuilder().dataBuf_; }
      }

      public int DataBufCount {
        get { return result.DataBufCount; }
      }

      [global::System.CLSCompliant(false)]
      public uint GetDataBuf(int index) {
        return result.GetDataBuf(index);
      }

      /// <summary>
      /// Overwrites an existing position only; the index must be below DataBufCount.
      /// </summary>
      [global::System.CLSCompliant(false)]
      public Builder SetDataBuf(int index, uint value) {
        PrepareBuilder();
        result.dataBuf_[index] = value;
        return this;
      }

      [global::System.CLSCompliant(false)]
      public Builder AddDataBuf(uint value) {
        PrepareBuilder();
        result.dataBuf_.Add(value);
        return this;
      }

      [global::System.CLSCompliant(false)]
      public Builder AddRangeDataBuf(scg::IEnumerable<uint> values) {
        // Appends all values in enumeration order after the existing ones.
        PrepareBuilder();
        result.dataBuf_.Add(values);
        return this;
      }

      /// <summary>
      /// Empties only this builder's copy; earlier built messages keep their values.
      /// </summary>
      public Builder ClearDataBuf() {
        PrepareBuilder();
        result.dataBuf_.Clear();
        return this;
      }

      [global::System.CLSCompliant(false)]
      public pbc::IPopsicleList<uint> GroupList {
        // The live editable Group list, as with DataBufList.
        get { return PrepareBuilder().group_; }
      }

      public int GroupCount {
        get { return result.GroupCount; }
      }

      [global::System.CLSCompliant(false)]
      public uint GetGroup(int index) {
        return result.GetGroup(index);
      }

      [global::System.CLSCompliant(false)]
      public Builder SetGroup(int index, uint value) {
        PrepareBuilder();
        // The index must be below GroupCount.
        result.group_[index] = value;
        return this;
      }

      [global::System.CLSCompliant(false)]
      public Builder AddGroup(uint value) {
        PrepareBuilder();
        result.group_.Add(value);
        return this;
      }

      [global::System.CLSCompliant(false)]
      public Builder AddRangeGroup(scg::IEnumerable<uint> values) {
        PrepareBuilder();
        result.group_.Add(values);
        return this;
      }

      /// <summary>
      /// Empties only this builder's copy of Group.
      /// </summary>
      public Builder ClearGroup() {
        PrepareBuilder();
        result.group_.Clear();
        return this;
      }

      public bool HasBtsUsed {
        get { return result.hasBtsUsed; }
      }

      public global::BTSPLUS.TProtoAdapterCtrlCutomBtsInfo BtsUsed {
        // Reads through the message's getter, so an unset field returns the default instance
        // rather than null.
        get { return result.BtsUsed; }
        set { SetBtsUsed(value); }
      }

      /// <summary>
      /// Replaces any existing value outright; MergeBtsUsed combines values instead.
      /// </summary>
      public Builder SetBtsUsed(global::BTSPLUS.TProtoAdapterCtrlCutomBtsInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasBtsUsed = true;
        result.btsUsed_ = value;
        return this;
      }

      /// <summary>
      /// Builds the builder now, so later edits to it are not reflected here.
      /// </summary>
      public Builder SetBtsUsed(global::BTSPLUS.TProtoAdapterCtrlCutomBtsInfo.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasBtsUsed = true;
        result.btsUsed_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Combines field by field only when a non-default value is already present; otherwise the
      /// given value is stored as is. Either way the field ends up present.
      /// </summary>
      public Builder MergeBtsUsed(global::BTSPLUS.TProtoAdapterCtrlCutomBtsInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasBtsUsed &&
            result.btsUsed_ != global::BTSPLUS.TProtoAdapterCtrlCutomBtsInfo.DefaultInstance) {
            result.btsUsed_ = global::BTSPLUS.TProtoAdapterCtrlCutomBtsInfo.CreateBuilder(result.btsUsed_).MergeFrom(value).BuildPartial();
        } else {
          result.btsUsed_ = value;
        }
        result.hasBtsUsed = true;
        return this;
      }

      /// <summary>
      /// Marks the field absent and drops the reference; the getter then falls back to the default
      /// instance.
      /// </summary>
      public Builder ClearBtsUsed() {
        PrepareBuilder();
        result.hasBtsUsed = false;
        result.btsUsed_ = null;
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
