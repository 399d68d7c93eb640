/*
 * Holds one TProtoExtDevCtrlBlockItemSpecial message and reads and writes it in protobuf wire
 * format. The message has three optional uint32 fields (FunType, RegAddr, RegBitAddr) and two
 * repeated uint32 lists (DataBuf, Group). TProtoExtDevCtrlBlockItemPack stores it in its
 * SpecialBlock field. The nested Builder shares a read-only instance until its first change and
 * then copies it; BuildPartial freezes both lists before handing the instance out. Lists are
 * written with one tag per element, but the parser accepts both that form and the packed form.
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
  /// Message TProtoExtDevCtrlBlockItemSpecial of StepInfo.proto (BTSPLUS.StepInfo), fields and numbers as its embedded descriptor gives them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoExtDevCtrlBlockItemSpecial : pb::GeneratedMessage<TProtoExtDevCtrlBlockItemSpecial, TProtoExtDevCtrlBlockItemSpecial.Builder>, ProtoInterface {
    /// <summary>
    /// Shared empty message with no scalars set and both lists empty and frozen; builders start
    /// from it.
    /// </summary>
    private static readonly TProtoExtDevCtrlBlockItemSpecial defaultInstance;

    /// <summary>
    /// Sorted for ordinal binary search: DataBuf, FunType, Group, RegAddr, RegBitAddr, with RegAddr
    /// before RegBitAddr because 'A' sorts before 'B'.
    /// </summary>
    private static readonly string[] _tProtoExtDevCtrlBlockItemSpecialFieldNames;

    /// <summary>
    /// Parallel tags. DataBuf (field 4) and Group (field 5) map to their one-per-element tags 32
    /// and 40, so a field found by name is always read in that form.
    /// </summary>
    private static readonly uint[] _tProtoExtDevCtrlBlockItemSpecialFieldTags;

    /// <summary>
    /// Builds the default instance and the name/tag tables once, before first use.
    /// </summary>
    static TProtoExtDevCtrlBlockItemSpecial() {
      defaultInstance = new TProtoExtDevCtrlBlockItemSpecial().MakeReadOnly();
      _tProtoExtDevCtrlBlockItemSpecialFieldNames = new string[] { "DataBuf", "FunType", "Group", "RegAddr", "RegBitAddr",  };
      _tProtoExtDevCtrlBlockItemSpecialFieldTags = new uint[] { 32, 8, 40, 16, 24,  };
      // Only forces StepInfo's static initialization; the comparison result is discarded.
      object.ReferenceEquals(global::BTSPLUS.StepInfo.Descriptor, null);
    }

    /// <summary>
    /// Private, so instances come only from DefaultInstance or from a Builder.
    /// </summary>
    private TProtoExtDevCtrlBlockItemSpecial() { }

    public static TProtoExtDevCtrlBlockItemSpecial DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoExtDevCtrlBlockItemSpecial DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoExtDevCtrlBlockItemSpecial ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.StepInfo.internal__static_BTSPLUS_TProtoExtDevCtrlBlockItemSpecial__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoExtDevCtrlBlockItemSpecial, TProtoExtDevCtrlBlockItemSpecial.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.StepInfo.internal__static_BTSPLUS_TProtoExtDevCtrlBlockItemSpecial__FieldAccessorTable; }
    }

    public const int FunTypeFieldNumber = 1;

    private bool hasFunType;

    /// <summary>
    /// Stays 0 while absent; HasFunType separates an absent field from an explicit 0.
    /// </summary>
    private uint funType_ = 0;

    public bool HasFunType {
      get { return hasFunType; }
    }

    [global::System.CLSCompliant(false)]
    public uint FunType {
      get { return funType_; }
    }

    /// <summary>
    /// Field 2, varint, tag 16.
    /// </summary>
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

    /// <summary>
    /// Field 3, varint, tag 24.
    /// </summary>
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
    /// The message's own element list, frozen by MakeReadOnly when the message is built. Merging
    /// appends to it rather than replacing it.
    /// </summary>
    private pbc::PopsicleList<uint> dataBuf_ = new pbc::PopsicleList<uint>();

    /// <summary>
    /// Read-only view, so a built message cannot be changed through this property.
    /// </summary>
    [global::System.CLSCompliant(false)]
    public scg::IList<uint> DataBufList {
      get { return pbc::Lists.AsReadOnly(dataBuf_); }
    }

    /// <summary>
    /// 0 when the list is empty, which is the same as the field being absent on the wire.
    /// </summary>
    public int DataBufCount {
      get { return dataBuf_.Count; }
    }

    /// <summary>
    /// index must lie in 0..DataBufCount-1; any other index throws from the list.
    /// </summary>
    [global::System.CLSCompliant(false)]
    public uint GetDataBuf(int index) {
      return dataBuf_[index];
    }

    public const int GroupFieldNumber = 5;

    /// <summary>
    /// Second repeated list, handled exactly like dataBuf_: read-only view, count, and per-index
    /// access.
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
      // index must lie in 0..GroupCount-1.
      return group_[index];
    }

    /// <summary>
    /// Nothing is checked, so any content counts as initialized.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Writes the present scalars in field-number order, then each non-empty list, then the unknown
    /// fields. An empty list writes nothing.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      // Sorted-name indexes used below: [1] FunType, [3] RegAddr, [4] RegBitAddr, [0] DataBuf, [2]
      // Group.
      string[] field_names = _tProtoExtDevCtrlBlockItemSpecialFieldNames;
      if (hasFunType) {
        output.WriteUInt32(1, field_names[1], FunType);
      }
      if (hasRegAddr) {
        output.WriteUInt32(2, field_names[3], RegAddr);
      }
      if (hasRegBitAddr) {
        output.WriteUInt32(3, field_names[4], RegBitAddr);
      }
      if (dataBuf_.Count > 0) {
        // Writes each element with its own tag 32, which is why CalcSerializedSize counts one tag
        // byte per element.
        output.WriteUInt32Array(4, field_names[0], dataBuf_);
      }
      if (group_.Count > 0) {
        output.WriteUInt32Array(5, field_names[2], group_);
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

    /// <summary>
    /// Adds the scalar fields, then both lists and the unknown fields, and caches the total.
    /// Example: FunType = 5 and DataBuf = [1, 300] give FunType 1 + 1 = 2, DataBuf values 1 + 2 = 3
    /// plus 2 tag bytes = 5, for a total of 7.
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
        // Value bytes only; each element takes 1 to 5 varint bytes depending on its size.
        int dataSize = 0;
        foreach (uint element in DataBufList) {
          dataSize += pb::CodedOutputStream.ComputeUInt32SizeNoTag(element);
        }
        size += dataSize;
        // One tag byte per element, because tags 32 and 40 fit in a single varint byte; an empty
        // list adds 0.
        size += 1 * dataBuf_.Count;
      }
      {
        int dataSize = 0;
        foreach (uint element in GroupList) {
          dataSize += pb::CodedOutputStream.ComputeUInt32SizeNoTag(element);
        }
        size += dataSize;
        size += 1 * group_.Count;
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// Each ParseFrom overload merges into a fresh Builder and finishes with BuildParsed.
    /// </summary>
    public static TProtoExtDevCtrlBlockItemSpecial ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoExtDevCtrlBlockItemSpecial ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoExtDevCtrlBlockItemSpecial ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoExtDevCtrlBlockItemSpecial ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoExtDevCtrlBlockItemSpecial ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoExtDevCtrlBlockItemSpecial ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TProtoExtDevCtrlBlockItemSpecial ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoExtDevCtrlBlockItemSpecial ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Reads a varint length prefix and then exactly that many bytes as one message.
    /// </summary>
    public static TProtoExtDevCtrlBlockItemSpecial ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static TProtoExtDevCtrlBlockItemSpecial ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Freezes both lists so the built message's lists can no longer be changed. BuildPartial calls
    /// this, and the builder then copies before its next edit.
    /// </summary>
    private TProtoExtDevCtrlBlockItemSpecial MakeReadOnly() {
      dataBuf_.MakeReadOnly();
      group_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    /// <summary>
    /// The new builder shares this instance until its first change.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(TProtoExtDevCtrlBlockItemSpecial prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoExtDevCtrlBlockItemSpecial, TProtoExtDevCtrlBlockItemSpecial.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      /// <summary>
      /// Starts on the shared default, read-only, so nothing is allocated until a write.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// Wraps a message without copying it; PrepareBuilder copies it before the first change.
      /// </summary>
      internal Builder(TProtoExtDevCtrlBlockItemSpecial cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result is shared or already handed out; every write path calls PrepareBuilder
      /// to clear it.
      /// </summary>
      private bool resultIsReadOnly;

      private TProtoExtDevCtrlBlockItemSpecial result;

      /// <summary>
      /// Copy-on-write: a new instance gets the old values through MergeFrom. The flag is cleared
      /// first, so that merge's own PrepareBuilder call does nothing. The new instance starts with
      /// its own empty, unfrozen lists, so the appended elements land in lists this builder may
      /// change.
      /// </summary>
      private TProtoExtDevCtrlBlockItemSpecial PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoExtDevCtrlBlockItemSpecial original = result;
          result = new TProtoExtDevCtrlBlockItemSpecial();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TProtoExtDevCtrlBlockItemSpecial MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Points back at the default instance; the lists of a message built earlier stay intact.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// Shares a read-only result; copies a writable one so the two builders never write into the
      /// same lists.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.TProtoExtDevCtrlBlockItemSpecial.Descriptor; }
      }

      public override TProtoExtDevCtrlBlockItemSpecial DefaultInstanceForType {
        get { return TProtoExtDevCtrlBlockItemSpecial.DefaultInstance; }
      }

      /// <summary>
      /// Freezes and hands out result with no initialization check. Two calls with no change in
      /// between return the same instance.
      /// </summary>
      public override TProtoExtDevCtrlBlockItemSpecial BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Typed path for this message type; any other message goes to the base class.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoExtDevCtrlBlockItemSpecial) {
          return MergeFrom((TProtoExtDevCtrlBlockItemSpecial) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Scalars overwrite only where other has them set; lists append. Example: DataBuf [1, 2]
      /// merged with [3] gives [1, 2, 3]. Unknown fields are merged in, and the default instance is
      /// skipped without a copy.
      /// </summary>
      public override Builder MergeFrom(TProtoExtDevCtrlBlockItemSpecial other) {
        if (other == TProtoExtDevCtrlBlockItemSpecial.DefaultInstance) return this;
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
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the input ends or an end-group tag closes an enclosing group. Unknown
      /// tags are collected in a lazily created unknown-field set that is stored only if used.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A named field from a reader that supplies names arrives as tag 0 and is mapped to its
          // tag through the sorted table. An unknown name is kept as an unknown field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoExtDevCtrlBlockItemSpecialFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoExtDevCtrlBlockItemSpecialFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // Tag 0 with no name is rejected by throwing InvalidTag.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // End of an enclosing group: store the unknown fields collected so far and return to
              // the caller.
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
              // The has-flag takes ReadUInt32's return value, and the value is read straight into
              // the result.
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
            // 34 and 42 are the packed, length-delimited forms of fields 4 and 5; 32 and 40 are
            // the one-per-element forms. ReadUInt32Array receives the actual tag and appends to
            // the list in either case, so input in both forms accumulates.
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
          }
        }

        // Stores collected unknown fields only when some were found.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      /// <summary>
      /// Builder reads go straight to result and never trigger the copy step.
      /// </summary>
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
      /// Marks FunType absent and resets it to 0, so it is neither written nor counted.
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

      /// <summary>
      /// Returns the builder's live list after the copy step, so edits made through it change the
      /// message being built.
      /// </summary>
      [global::System.CLSCompliant(false)]
      public pbc::IPopsicleList<uint> DataBufList {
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
      /// Replaces an existing element only. index must already exist, because this does not grow
      /// the list.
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
        PrepareBuilder();
        result.dataBuf_.Add(values);
        return this;
      }

      /// <summary>
      /// Empties the list in place, after which WriteTo writes nothing for DataBuf.
      /// </summary>
      public Builder ClearDataBuf() {
        PrepareBuilder();
        result.dataBuf_.Clear();
        return this;
      }

      [global::System.CLSCompliant(false)]
      public pbc::IPopsicleList<uint> GroupList {
        // Live, writable Group list of the message being built, reached through the copy step.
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
      /// Empties Group in place, after which it is neither written nor counted.
      /// </summary>
      public Builder ClearGroup() {
        PrepareBuilder();
        result.group_.Clear();
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
