/*
 * Holds a status report and converts it to and from the protocol buffers wire format. The report
 * has an optional signed ConnectStatus, a repeated unsigned HotStatus list and a repeated list of
 * PLC10PPMCoolInfo messages. Built instances are read-only, and the nested Builder shares a frozen
 * instance and copies it on the first change. Parsing goes through Builder.MergeFrom(input), which
 * decodes nested CoolStatus entries using PLC10PPMCoolInfo.DefaultInstance as the template.
 * Writing goes through WriteTo after CalcSerializedSize has cached the total. The static
 * constructor makes sure ProtocCmd is set up before Descriptor or the accessor table is read.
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
  /// Message PLCStatus10PPMInfo of ProtocCmd.proto (BTSCS.Proto.ProtocCmd). The project does not carry that .proto file: its fields are the ones
  /// the callers use, with their types, numbered as the descriptor in that holder records them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class PLCStatus10PPMInfo : pb::GeneratedMessage<PLCStatus10PPMInfo, PLCStatus10PPMInfo.Builder> {
    /// <summary>
    /// Empty, frozen instance shared by new builders and returned when nothing was set.
    /// </summary>
    private static readonly PLCStatus10PPMInfo defaultInstance;

    /// <summary>
    /// Names sorted in ordinal order for the binary search in MergeFrom. "ConnectStatus" sorts
    /// before "CoolStatus" because 'n' comes before 'o'. The tag at the same index in the next
    /// array belongs to each name.
    /// </summary>
    private static readonly string[] _pLCStatus10PPMInfoFieldNames;

    /// <summary>
    /// Each tag is the field number times 8 plus the wire type. ConnectStatus is 1*8+0 = 8.
    /// CoolStatus is 3*8+2 = 26, because messages are length-delimited. HotStatus is 2*8+0 = 16.
    /// </summary>
    private static readonly uint[] _pLCStatus10PPMInfoFieldTags;

    static PLCStatus10PPMInfo() {
      // Both lists of the default are frozen, so the shared instance cannot gain elements.
      defaultInstance = new PLCStatus10PPMInfo().MakeReadOnly();
      _pLCStatus10PPMInfoFieldNames = new string[] { "ConnectStatus", "CoolStatus", "HotStatus",  };
      _pLCStatus10PPMInfoFieldTags = new uint[] { 8, 26, 16,  };
      // Reading ProtocCmd.Descriptor makes its static setup run, which fills the descriptor and
      // accessor table read below. The comparison value is unused.
      object.ReferenceEquals(global::BTSCS.Proto.ProtocCmd.Descriptor, null);
    }

    private PLCStatus10PPMInfo() { }

    public static PLCStatus10PPMInfo DefaultInstance {
      get { return defaultInstance; }
    }

    public override PLCStatus10PPMInfo DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override PLCStatus10PPMInfo ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSCS.Proto.ProtocCmd.internal__static_BTSCS_PLCStatus10PPMInfo__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<PLCStatus10PPMInfo, PLCStatus10PPMInfo.Builder> InternalFieldAccessors {
      get { return global::BTSCS.Proto.ProtocCmd.internal__static_BTSCS_PLCStatus10PPMInfo__FieldAccessorTable; }
    }

    public const int ConnectStatusFieldNumber = 1;

    /// <summary>
    /// Presence flag for ConnectStatus. While it is false the field is neither written nor counted
    /// in the size, so an explicit 0 is sent only after SetConnectStatus.
    /// </summary>
    private bool hasConnectStatus;

    private int connectStatus_ = 0;

    public bool HasConnectStatus {
      get { return hasConnectStatus; }
    }

    /// <summary>
    /// Signed, unlike the other values here, and 0 when absent.
    /// </summary>
    public int ConnectStatus {
      get { return connectStatus_; }
    }

    public const int HotStatusFieldNumber = 2;

    /// <summary>
    /// HotStatus values in the order they were read or added. MakeReadOnly freezes the list when
    /// the message is built.
    /// </summary>
    private pbc::PopsicleList<uint> hotStatus_ = new pbc::PopsicleList<uint>();

    public scg::IList<uint> HotStatusList {
      get { return pbc::Lists.AsReadOnly(hotStatus_); }
    }

    public int HotStatusCount {
      get { return hotStatus_.Count; }
    }

    public uint GetHotStatus(int index) {
      return hotStatus_[index];
    }

    public const int CoolStatusFieldNumber = 3;

    /// <summary>
    /// Nested CoolStatus messages, kept in order. The Builder rejects null on its single-item
    /// setters and adders.
    /// </summary>
    private pbc::PopsicleList<global::BTSCS.PLC10PPMCoolInfo> coolStatus_ = new pbc::PopsicleList<global::BTSCS.PLC10PPMCoolInfo>();

    /// <summary>
    /// Read-only view, so callers of a built message cannot change the list.
    /// </summary>
    public scg::IList<global::BTSCS.PLC10PPMCoolInfo> CoolStatusList {
      get { return pbc::Lists.AsReadOnly(coolStatus_); }
    }

    public int CoolStatusCount {
      get { return coolStatus_.Count; }
    }

    /// <summary>
    /// The index must lie in 0..CoolStatusCount-1.
    /// </summary>
    public global::BTSCS.PLC10PPMCoolInfo GetCoolStatus(int index) {
      return coolStatus_[index];
    }

    /// <summary>
    /// Nothing is required, so each instance counts as complete. Nested CoolStatus entries are not
    /// checked here either.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Writes fields by number: ConnectStatus, then each HotStatus value under tag 16, then each
    /// CoolStatus entry as a length-prefixed message, then any kept unknown fields. Names come from
    /// the sorted array by index, so HotStatus uses index 2 and CoolStatus uses index 1.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _pLCStatus10PPMInfoFieldNames;
      if (hasConnectStatus) {
        output.WriteInt32(1, field_names[0], ConnectStatus);
      }
      if (hotStatus_.Count > 0) {
        output.WriteUInt32Array(2, field_names[2], hotStatus_);
      }
      if (coolStatus_.Count > 0) {
        output.WriteMessageArray(3, field_names[1], coolStatus_);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means not yet computed, and the first computation stores the total here.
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
    /// Adds up present fields, both lists and the unknown fields. A negative ConnectStatus is
    /// sign-extended to 64 bits as a varint and costs 10 bytes plus 1 tag byte, so -1 counts 11
    /// while 5 counts 2. Each CoolStatus entry costs its tag, its length prefix and its own size,
    /// so an entry of 4 bytes counts 1 + 1 + 4 = 6.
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
        // One tag byte per HotStatus element, since tag 16 fits in a single varint byte. For
        // example, {1, 200} counts 1 + 2 value bytes plus 2 tag bytes, which is 5.
        size += 1 * hotStatus_.Count;
      }
      foreach (global::BTSCS.PLC10PPMCoolInfo element in CoolStatusList) {
        size += pb::CodedOutputStream.ComputeMessageSize(3, element);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// Each ParseFrom overload feeds the input to a fresh Builder and returns the message sealed by
    /// BuildParsed.
    /// </summary>
    public static PLCStatus10PPMInfo ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static PLCStatus10PPMInfo ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static PLCStatus10PPMInfo ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static PLCStatus10PPMInfo ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static PLCStatus10PPMInfo ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static PLCStatus10PPMInfo ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static PLCStatus10PPMInfo ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static PLCStatus10PPMInfo ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Reads a length prefix first and then only that many bytes, leaving the stream at the next
    /// message.
    /// </summary>
    public static PLCStatus10PPMInfo ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static PLCStatus10PPMInfo ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Freezes both lists. After this, the Builder copies the message before any change.
    /// </summary>
    private PLCStatus10PPMInfo MakeReadOnly() {
      hotStatus_.MakeReadOnly();
      coolStatus_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(PLCStatus10PPMInfo prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<PLCStatus10PPMInfo, PLCStatus10PPMInfo.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      /// <summary>
      /// Starts on the shared default without copying, and the first change makes a private copy.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// Shares the given message until the first change, so ToBuilder on a message that is never
      /// changed costs nothing.
      /// </summary>
      internal Builder(PLCStatus10PPMInfo cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;

      private PLCStatus10PPMInfo result;

      /// <summary>
      /// Copy-on-write: replaces a frozen result with a new message and merges the old one in. The
      /// flag is cleared first because MergeFrom and SetConnectStatus call back into this method;
      /// otherwise each call would start another copy.
      /// </summary>
      private PLCStatus10PPMInfo PrepareBuilder() {
        if (resultIsReadOnly) {
          PLCStatus10PPMInfo original = result;
          result = new PLCStatus10PPMInfo();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override PLCStatus10PPMInfo MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Points back at the shared default, dropping everything set so far.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A frozen result is shared with the clone, while an editable one is copied so the two
      /// builders change independently.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSCS.PLCStatus10PPMInfo.Descriptor; }
      }

      public override PLCStatus10PPMInfo DefaultInstanceForType {
        get { return PLCStatus10PPMInfo.DefaultInstance; }
      }

      /// <summary>
      /// Freezes result and marks it read-only, so the next edit through this builder copies first
      /// instead of changing the returned message.
      /// </summary>
      public override PLCStatus10PPMInfo BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is PLCStatus10PPMInfo) {
          return MergeFrom((PLCStatus10PPMInfo) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// ConnectStatus from other replaces ours only when other has it set. Both lists are appended
      /// after our own entries, so HotStatus {1} merged with {2, 3} gives {1, 2, 3}. Returns at
      /// once for the shared default.
      /// </summary>
      public override Builder MergeFrom(PLCStatus10PPMInfo other) {
        if (other == PLCStatus10PPMInfo.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasConnectStatus) {
          ConnectStatus = other.ConnectStatus;
        }
        if (other.hotStatus_.Count != 0) {
          result.hotStatus_.Add(other.hotStatus_);
        }
        if (other.coolStatus_.Count != 0) {
          result.coolStatus_.Add(other.coolStatus_);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Loops until ReadTag reports no more input or an end-group tag appears. Known tags go into
      /// result. Others go into an unknown-field set that is created on first need, starting from
      /// the fields already kept.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // Named input carries tag 0 plus a field name. A name found in the sorted array is
          // swapped for its tag, so "HotStatus" at index 2 gives 16. A name that is not found is
          // kept as unknown.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_pLCStatus10PPMInfoFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _pLCStatus10PPMInfoFieldTags[field_ordinal];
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
              // A bare tag 0 is never a valid field and stops the parse with an exception.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag closes this message when it was read as a group, and the unknown
              // fields gathered so far are saved first.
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
              // The read result also serves as the presence flag.
              result.hasConnectStatus = input.ReadInt32(ref result.connectStatus_);
              break;
            }
            // HotStatus accepts tag 18 (2*8+2, a packed block) and tag 16 (2*8+0, one value), and
            // both append to the same list.
            case 18:
            case 16: {
              input.ReadUInt32Array(tag, field_name, result.hotStatus_);
              break;
            }
            case 26: {
              // Each tag-26 entry is decoded as a PLC10PPMCoolInfo, using its default instance as
              // the template, and appended to coolStatus_.
              input.ReadMessageArray(tag, field_name, result.coolStatus_, global::BTSCS.PLC10PPMCoolInfo.DefaultInstance, extensionRegistry);
              break;
            }
          }
        }

        // Keeps the collected unknown fields so WriteTo writes them out again.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasConnectStatus {
        get { return result.hasConnectStatus; }
      }

      public int ConnectStatus {
        get { return result.ConnectStatus; }
        set { SetConnectStatus(value); }
      }

      /// <summary>
      /// Marks the field present even when the value is 0, so it is serialized.
      /// </summary>
      public Builder SetConnectStatus(int value) {
        PrepareBuilder();
        result.hasConnectStatus = true;
        result.connectStatus_ = value;
        return this;
      }

      /// <summary>
      /// Makes the field absent again, so WriteTo skips it.
      /// </summary>
      public Builder ClearConnectStatus() {
        PrepareBuilder();
        result.hasConnectStatus = false;
        result.connectStatus_ = 0;
        return this;
      }

      /// <summary>
      /// Forces the copy, then hands out the builder's own mutable list; edits through it change
      /// the message being built.
      /// </summary>
      public pbc::IPopsicleList<uint> HotStatusList {
        get { return PrepareBuilder().hotStatus_; }
      }

      /// <summary>
      /// Reads result without copying.
      /// </summary>
      public int HotStatusCount {
        get { return result.HotStatusCount; }
      }

      public uint GetHotStatus(int index) {
        return result.GetHotStatus(index);
      }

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

      public pbc::IPopsicleList<global::BTSCS.PLC10PPMCoolInfo> CoolStatusList {
        get { return PrepareBuilder().coolStatus_; }
      }

      public int CoolStatusCount {
        get { return result.CoolStatusCount; }
      }

      public global::BTSCS.PLC10PPMCoolInfo GetCoolStatus(int index) {
        return result.GetCoolStatus(index);
      }

      /// <summary>
      /// Null is rejected before anything is copied or stored, and the index must lie in
      /// 0..CoolStatusCount-1.
      /// </summary>
      public Builder SetCoolStatus(int index, global::BTSCS.PLC10PPMCoolInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.coolStatus_[index] = value;
        return this;
      }

      /// <summary>
      /// Stores the message that builderForValue.Build() returns at this call, after rejecting a
      /// null builder.
      /// </summary>
      public Builder SetCoolStatus(int index, global::BTSCS.PLC10PPMCoolInfo.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.coolStatus_[index] = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Appends one entry after rejecting null.
      /// </summary>
      public Builder AddCoolStatus(global::BTSCS.PLC10PPMCoolInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.coolStatus_.Add(value);
        return this;
      }

      public Builder AddCoolStatus(global::BTSCS.PLC10PPMCoolInfo.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.coolStatus_.Add(builderForValue.Build());
        return this;
      }

      /// <summary>
      /// Appends entries in the order given.
      /// </summary>
      public Builder AddRangeCoolStatus(scg::IEnumerable<global::BTSCS.PLC10PPMCoolInfo> values) {
        PrepareBuilder();
        result.coolStatus_.Add(values);
        return this;
      }

      /// <summary>
      /// Empties only the CoolStatus list; ConnectStatus and HotStatus keep their values.
      /// </summary>
      public Builder ClearCoolStatus() {
        PrepareBuilder();
        result.coolStatus_.Clear();
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
