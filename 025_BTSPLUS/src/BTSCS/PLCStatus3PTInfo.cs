/*
 * Holds a status report and converts it to and from the protocol buffers wire format. The report
 * has an optional signed ConnectStatus, optional unsigned GeneralStatus and WholeStatus, and a
 * repeated list of PLC3PTItemInfo messages named Status. Built messages are read-only: the nested
 * Builder shares a frozen message, copies it on its first change, and BuildPartial freezes the
 * copy again. Parsing flows from ParseFrom into Builder.MergeFrom(input), which decodes each
 * Status entry using PLC3PTItemInfo.DefaultInstance as the template. Writing flows through WriteTo
 * after CalcSerializedSize has cached the total. The static constructor makes sure ProtocCmd is
 * set up before Descriptor or the accessor table is read.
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
  /// Message PLCStatus3PTInfo of ProtocCmd.proto (BTSCS.Proto.ProtocCmd). The project does not carry that .proto file: its fields are the ones
  /// the callers use, with their types, numbered as the descriptor in that holder records them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class PLCStatus3PTInfo : pb::GeneratedMessage<PLCStatus3PTInfo, PLCStatus3PTInfo.Builder> {
    /// <summary>
    /// Frozen empty message that new builders start from and that MergeFrom skips.
    /// </summary>
    private static readonly PLCStatus3PTInfo defaultInstance;

    /// <summary>
    /// Ordinal-sorted names for the parser's binary search, and the array after it holds each
    /// name's tag at the same index. "Status" sorts before "WholeStatus", so WriteTo takes the
    /// WholeStatus name from index 3 and the Status name from index 2.
    /// </summary>
    private static readonly string[] _pLCStatus3PTInfoFieldNames;

    /// <summary>
    /// Each tag is the field number times 8 plus the wire type. ConnectStatus is 8, GeneralStatus
    /// is 16 and WholeStatus is 3*8+0 = 24. Status is 4*8+2 = 34, because its entries are
    /// length-delimited messages.
    /// </summary>
    private static readonly uint[] _pLCStatus3PTInfoFieldTags;

    static PLCStatus3PTInfo() {
      // Freezing the Status list keeps the shared default empty.
      defaultInstance = new PLCStatus3PTInfo().MakeReadOnly();
      _pLCStatus3PTInfoFieldNames = new string[] { "ConnectStatus", "GeneralStatus", "Status", "WholeStatus",  };
      _pLCStatus3PTInfoFieldTags = new uint[] { 8, 16, 34, 24,  };
      // Reading ProtocCmd.Descriptor triggers that class's static setup, which fills the
      // descriptor and accessor table used below. The comparison result is discarded.
      object.ReferenceEquals(global::BTSCS.Proto.ProtocCmd.Descriptor, null);
    }

    private PLCStatus3PTInfo() { }

    public static PLCStatus3PTInfo DefaultInstance {
      get { return defaultInstance; }
    }

    public override PLCStatus3PTInfo DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override PLCStatus3PTInfo ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSCS.Proto.ProtocCmd.internal__static_BTSCS_PLCStatus3PTInfo__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<PLCStatus3PTInfo, PLCStatus3PTInfo.Builder> InternalFieldAccessors {
      get { return global::BTSCS.Proto.ProtocCmd.internal__static_BTSCS_PLCStatus3PTInfo__FieldAccessorTable; }
    }

    public const int ConnectStatusFieldNumber = 1;

    /// <summary>
    /// Presence flag. While it is false, ConnectStatus is neither written nor sized, so a 0 is sent
    /// only after it was set explicitly.
    /// </summary>
    private bool hasConnectStatus;

    private int connectStatus_ = 0;

    public bool HasConnectStatus {
      get { return hasConnectStatus; }
    }

    /// <summary>
    /// Signed field, so a negative value is written as a 10-byte varint.
    /// </summary>
    public int ConnectStatus {
      get { return connectStatus_; }
    }

    public const int GeneralStatusFieldNumber = 2;

    /// <summary>
    /// GeneralStatus and WholeStatus below follow the same presence rules, with field numbers 2 and
    /// 3.
    /// </summary>
    private bool hasGeneralStatus;

    private uint generalStatus_ = 0;

    public bool HasGeneralStatus {
      get { return hasGeneralStatus; }
    }

    public uint GeneralStatus {
      get { return generalStatus_; }
    }

    public const int WholeStatusFieldNumber = 3;

    private bool hasWholeStatus;

    private uint wholeStatus_ = 0;

    public bool HasWholeStatus {
      get { return hasWholeStatus; }
    }

    public uint WholeStatus {
      get { return wholeStatus_; }
    }

    public const int StatusFieldNumber = 4;

    /// <summary>
    /// Repeated Status entries in order. Despite the singular name this is a list, and the
    /// Builder's SetStatus and ClearStatus act on it.
    /// </summary>
    private pbc::PopsicleList<global::BTSCS.PLC3PTItemInfo> status_ = new pbc::PopsicleList<global::BTSCS.PLC3PTItemInfo>();

    /// <summary>
    /// Read-only wrapper, so callers of a built message cannot change the entries.
    /// </summary>
    public scg::IList<global::BTSCS.PLC3PTItemInfo> StatusList {
      get { return pbc::Lists.AsReadOnly(status_); }
    }

    public int StatusCount {
      get { return status_.Count; }
    }

    /// <summary>
    /// The index must lie in 0..StatusCount-1.
    /// </summary>
    public global::BTSCS.PLC3PTItemInfo GetStatus(int index) {
      return status_[index];
    }

    /// <summary>
    /// No field is required and nested entries are not inspected, so every instance counts as
    /// complete.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Writes in field-number order: ConnectStatus, GeneralStatus, WholeStatus, then each Status
    /// entry as a tag-34 length-prefixed message, then any kept unknown fields. The size is
    /// computed first and cached for later SerializedSize reads.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _pLCStatus3PTInfoFieldNames;
      if (hasConnectStatus) {
        output.WriteInt32(1, field_names[0], ConnectStatus);
      }
      if (hasGeneralStatus) {
        output.WriteUInt32(2, field_names[1], GeneralStatus);
      }
      if (hasWholeStatus) {
        output.WriteUInt32(3, field_names[3], WholeStatus);
      }
      if (status_.Count > 0) {
        output.WriteMessageArray(4, field_names[2], status_);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 until the first size computation, since a real size is never negative.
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
    /// Adds the present singular fields, each Status entry and the unknown fields, then caches the
    /// total. Example: ConnectStatus = -1 gives 11 (1 tag + 10), WholeStatus = 3 gives 2, and one
    /// Status entry of 4 bytes gives 6 (tag, length byte, 4 bytes), for a total of 19.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasConnectStatus) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, ConnectStatus);
      }
      if (hasGeneralStatus) {
        size += pb::CodedOutputStream.ComputeUInt32Size(2, GeneralStatus);
      }
      if (hasWholeStatus) {
        size += pb::CodedOutputStream.ComputeUInt32Size(3, WholeStatus);
      }
      // Each entry costs its tag byte, a varint length and its own serialized size.
      foreach (global::BTSCS.PLC3PTItemInfo element in StatusList) {
        size += pb::CodedOutputStream.ComputeMessageSize(4, element);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// Every ParseFrom overload merges the input into a fresh Builder and seals the result with
    /// BuildParsed.
    /// </summary>
    public static PLCStatus3PTInfo ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static PLCStatus3PTInfo ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static PLCStatus3PTInfo ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static PLCStatus3PTInfo ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static PLCStatus3PTInfo ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static PLCStatus3PTInfo ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static PLCStatus3PTInfo ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static PLCStatus3PTInfo ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Reads a varint length first and then exactly that many bytes, so consecutive messages on one
    /// stream can be read one by one.
    /// </summary>
    public static PLCStatus3PTInfo ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static PLCStatus3PTInfo ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Freezes the Status list. Singular fields have no setters on the message, so nothing else
    /// needs freezing.
    /// </summary>
    private PLCStatus3PTInfo MakeReadOnly() {
      status_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(PLCStatus3PTInfo prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<PLCStatus3PTInfo, PLCStatus3PTInfo.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      /// <summary>
      /// Shares the default until the first change forces a copy.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// Shares the prototype from ToBuilder or CreateBuilder(prototype) until the first change.
      /// </summary>
      internal Builder(PLCStatus3PTInfo cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result may be shared or already handed out, so mutating members must call
      /// PrepareBuilder before touching result.
      /// </summary>
      private bool resultIsReadOnly;

      private PLCStatus3PTInfo result;

      /// <summary>
      /// On the first change, swaps the frozen result for a new message and merges the old contents
      /// into it. The flag is cleared before MergeFrom because that call, and the setters it uses,
      /// run this method again; left set, it would copy again on every reentry.
      /// </summary>
      private PLCStatus3PTInfo PrepareBuilder() {
        if (resultIsReadOnly) {
          PLCStatus3PTInfo original = result;
          result = new PLCStatus3PTInfo();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override PLCStatus3PTInfo MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Returns to the shared default, and the values set so far are discarded.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// Shares a frozen result with the clone, but copies one still being edited so the two
      /// builders stay independent.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSCS.PLCStatus3PTInfo.Descriptor; }
      }

      public override PLCStatus3PTInfo DefaultInstanceForType {
        get { return PLCStatus3PTInfo.DefaultInstance; }
      }

      /// <summary>
      /// Freezes and returns result. The next edit through this builder works on a new copy,
      /// leaving the returned message unchanged.
      /// </summary>
      public override PLCStatus3PTInfo BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is PLCStatus3PTInfo) {
          return MergeFrom((PLCStatus3PTInfo) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Singular fields set in other overwrite ours and unset ones are left alone, and other's
      /// Status entries are appended after ours. Example: ours has GeneralStatus 1 with entries
      /// [a], other has GeneralStatus 2 and WholeStatus 5 with [b], and the result has
      /// GeneralStatus 2, WholeStatus 5 and entries [a, b].
      /// </summary>
      public override Builder MergeFrom(PLCStatus3PTInfo other) {
        if (other == PLCStatus3PTInfo.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasConnectStatus) {
          ConnectStatus = other.ConnectStatus;
        }
        if (other.HasGeneralStatus) {
          GeneralStatus = other.GeneralStatus;
        }
        if (other.HasWholeStatus) {
          WholeStatus = other.WholeStatus;
        }
        if (other.status_.Count != 0) {
          result.status_.Add(other.status_);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads until the input ends or an end-group tag closes this message. Known tags fill
      /// result, and any other tag is stored in an unknown-field set created on first need from the
      /// ones already held.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // Input that names fields gives tag 0 plus a name. A name found in the sorted array
          // becomes its tag, so "WholeStatus" at index 3 gives 24, and other names are kept as
          // unknown fields.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_pLCStatus3PTInfoFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _pLCStatus3PTInfoFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // Tag 0 without a name is invalid and ends parsing with an exception.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // End-group tag: this message was read as a group, so unknown fields are saved and
              // parsing stops.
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
              // ReadInt32 returns whether a value was read, and that result becomes the presence
              // flag.
              result.hasConnectStatus = input.ReadInt32(ref result.connectStatus_);
              break;
            }
            case 16: {
              result.hasGeneralStatus = input.ReadUInt32(ref result.generalStatus_);
              break;
            }
            case 24: {
              result.hasWholeStatus = input.ReadUInt32(ref result.wholeStatus_);
              break;
            }
            // Only tag 34 is accepted, since message entries are always length-delimited. Each
            // entry is decoded with PLC3PTItemInfo.DefaultInstance as the template and appended.
            case 34: {
              input.ReadMessageArray(tag, field_name, result.status_, global::BTSCS.PLC3PTItemInfo.DefaultInstance, extensionRegistry);
              break;
            }
          }
        }

        // Stores the collected unknown fields so WriteTo writes them out again.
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
      /// Makes the field absent, so it is neither written nor sized.
      /// </summary>
      public Builder ClearConnectStatus() {
        PrepareBuilder();
        result.hasConnectStatus = false;
        result.connectStatus_ = 0;
        return this;
      }

      public bool HasGeneralStatus {
        get { return result.hasGeneralStatus; }
      }

      public uint GeneralStatus {
        get { return result.GeneralStatus; }
        set { SetGeneralStatus(value); }
      }

      /// <summary>
      /// Presence is set even when the value is 0, so the value is written.
      /// </summary>
      public Builder SetGeneralStatus(uint value) {
        PrepareBuilder();
        result.hasGeneralStatus = true;
        result.generalStatus_ = value;
        return this;
      }

      /// <summary>
      /// Makes GeneralStatus absent, so WriteTo skips it.
      /// </summary>
      public Builder ClearGeneralStatus() {
        PrepareBuilder();
        result.hasGeneralStatus = false;
        result.generalStatus_ = 0;
        return this;
      }

      public bool HasWholeStatus {
        get { return result.hasWholeStatus; }
      }

      public uint WholeStatus {
        get { return result.WholeStatus; }
        set { SetWholeStatus(value); }
      }

      public Builder SetWholeStatus(uint value) {
        PrepareBuilder();
        result.hasWholeStatus = true;
        result.wholeStatus_ = value;
        return this;
      }

      public Builder ClearWholeStatus() {
        PrepareBuilder();
        result.hasWholeStatus = false;
        result.wholeStatus_ = 0;
        return this;
      }

      /// <summary>
      /// Forces the copy, then hands out the builder's own mutable list; edits through it change
      /// the message being built.
      /// </summary>
      public pbc::IPopsicleList<global::BTSCS.PLC3PTItemInfo> StatusList {
        get { return PrepareBuilder().status_; }
      }

      /// <summary>
      /// Reads result directly, so counting does not force a copy.
      /// </summary>
      public int StatusCount {
        get { return result.StatusCount; }
      }

      public global::BTSCS.PLC3PTItemInfo GetStatus(int index) {
        return result.GetStatus(index);
      }

      /// <summary>
      /// Replaces the entry at index, which must lie in 0..StatusCount-1. Null is rejected before
      /// anything is copied.
      /// </summary>
      public Builder SetStatus(int index, global::BTSCS.PLC3PTItemInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.status_[index] = value;
        return this;
      }

      /// <summary>
      /// Stores the message that builderForValue.Build() returns at this call, after rejecting a
      /// null builder.
      /// </summary>
      public Builder SetStatus(int index, global::BTSCS.PLC3PTItemInfo.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.status_[index] = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Appends one entry after rejecting null.
      /// </summary>
      public Builder AddStatus(global::BTSCS.PLC3PTItemInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.status_.Add(value);
        return this;
      }

      public Builder AddStatus(global::BTSCS.PLC3PTItemInfo.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.status_.Add(builderForValue.Build());
        return this;
      }

      /// <summary>
      /// Appends entries in the order given.
      /// </summary>
      public Builder AddRangeStatus(scg::IEnumerable<global::BTSCS.PLC3PTItemInfo> values) {
        PrepareBuilder();
        result.status_.Add(values);
        return this;
      }

      /// <summary>
      /// Empties only the Status list, and the singular fields keep their values.
      /// </summary>
      public Builder ClearStatus() {
        PrepareBuilder();
        result.status_.Clear();
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
