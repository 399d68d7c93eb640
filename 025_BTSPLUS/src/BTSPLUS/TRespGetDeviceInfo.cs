/*
 * Defines a protocol buffers response message with five optional fields: Version (uint32), IP
 * (bytes), DeviceInfo (a DevInfo message), DeviceInfo83 (a DevInfo83 message) and Remark (string),
 * plus a builder. Each field has a has-flag, and only fields whose flag is set are written,
 * counted in the size or copied by MergeFrom. Parsing creates a Builder, and
 * MergeFrom(ICodedInputStream) switches on the wire tag to fill result directly. Repeated nested
 * messages are merged rather than replaced. The builder shares its result until PrepareBuilder
 * makes a private copy, and BuildPartial marks it shared again so built messages are not altered.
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
  /// Message TRespGetDeviceInfo of PlusCmd.proto (BTSPLUS.PlusCmd). The project does not carry that .proto file: its fields are the ones
  /// the callers use, with their types, numbered as the descriptor in that holder records them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TRespGetDeviceInfo : pb::GeneratedMessage<TRespGetDeviceInfo, TRespGetDeviceInfo.Builder>, ProtoInterface {
    /// <summary>
    /// Shared empty instance that builders start from; MergeFrom(TRespGetDeviceInfo) returns early
    /// when handed it.
    /// </summary>
    private static readonly TRespGetDeviceInfo defaultInstance;

    private static readonly string[] _tRespGetDeviceInfoFieldNames;

    private static readonly uint[] _tRespGetDeviceInfoFieldTags;

    static TRespGetDeviceInfo() {
      defaultInstance = new TRespGetDeviceInfo().MakeReadOnly();
      // The names are in ordinal order ('D' < 'I' < 'R' < 'V', and "DeviceInfo" before
      // "DeviceInfo83" because it is a prefix), which BinarySearch needs. WriteTo picks names by
      // this index, so Version is index 4 and DeviceInfo is index 0.
      _tRespGetDeviceInfoFieldNames = new string[] { "DeviceInfo", "DeviceInfo83", "IP", "Remark", "Version",  };
      // Each tag is the field number shifted left by 3 plus the wire type: Version is 1<<3|0 = 8
      // (varint), IP is 2<<3|2 = 18, and DeviceInfo 26, DeviceInfo83 34 and Remark 42 are also
      // length-delimited. The order matches the names array, so "Version" at index 4 maps to 8.
      _tRespGetDeviceInfoFieldTags = new uint[] { 26, 34, 18, 42, 8,  };
      // Reading PlusCmd.Descriptor runs PlusCmd's static setup, which the Descriptor and
      // InternalFieldAccessors properties read from.
      object.ReferenceEquals(global::BTSPLUS.PlusCmd.Descriptor, null);
    }

    private TRespGetDeviceInfo() { }

    public static TRespGetDeviceInfo DefaultInstance {
      get { return defaultInstance; }
    }

    public override TRespGetDeviceInfo DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TRespGetDeviceInfo ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.PlusCmd.internal__static_BTSPLUS_TRespGetDeviceInfo__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TRespGetDeviceInfo, TRespGetDeviceInfo.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.PlusCmd.internal__static_BTSPLUS_TRespGetDeviceInfo__FieldAccessorTable; }
    }

    public const int VersionFieldNumber = 1;

    /// <summary>
    /// Tells an explicit 0 apart from an absent Version; only a true flag puts the field on the
    /// wire.
    /// </summary>
    private bool hasVersion;

    private uint version_ = 0;

    public bool HasVersion {
      get { return hasVersion; }
    }

    [global::System.CLSCompliant(false)]
    public uint Version {
      get { return version_; }
    }

    public const int IPFieldNumber = 2;

    private bool hasIP;

    /// <summary>
    /// Starts as ByteString.Empty, never null; SetIP rejects null and ClearIP restores Empty, so
    /// the field is never null.
    /// </summary>
    private pb::ByteString iP_ = pb::ByteString.Empty;

    public bool HasIP {
      get { return hasIP; }
    }

    public pb::ByteString IP {
      get { return iP_; }
    }

    public const int DeviceInfoFieldNumber = 3;

    private bool hasDeviceInfo;

    /// <summary>
    /// Stays null until set; the DeviceInfo getter substitutes DevInfo.DefaultInstance, so callers
    /// never see null and use HasDeviceInfo to tell the two apart.
    /// </summary>
    private global::BTSPLUS.DevInfo deviceInfo_;

    public bool HasDeviceInfo {
      get { return hasDeviceInfo; }
    }

    public global::BTSPLUS.DevInfo DeviceInfo {
      get { return deviceInfo_ ?? global::BTSPLUS.DevInfo.DefaultInstance; }
    }

    public const int DeviceInfo83FieldNumber = 4;

    private bool hasDeviceInfo83;

    /// <summary>
    /// Same null-until-set rule as deviceInfo_, with DevInfo83.DefaultInstance as the fallback.
    /// </summary>
    private global::BTSPLUS.DevInfo83 deviceInfo83_;

    public bool HasDeviceInfo83 {
      get { return hasDeviceInfo83; }
    }

    public global::BTSPLUS.DevInfo83 DeviceInfo83 {
      get { return deviceInfo83_ ?? global::BTSPLUS.DevInfo83.DefaultInstance; }
    }

    public const int RemarkFieldNumber = 5;

    private bool hasRemark;

    /// <summary>
    /// Empty string by default; hasRemark separates an explicit "" from an absent Remark.
    /// </summary>
    private string remark_ = "";

    public bool HasRemark {
      get { return hasRemark; }
    }

    public string Remark {
      get { return remark_; }
    }

    /// <summary>
    /// No field is required and the nested messages are not checked here, so this is always true.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Fields are written in field-number order, each only when its flag is set, followed by the
    /// unknown fields.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _tRespGetDeviceInfoFieldNames;
      if (hasVersion) {
        output.WriteUInt32(1, field_names[4], Version);
      }
      if (hasIP) {
        output.WriteBytes(2, field_names[2], IP);
      }
      if (hasDeviceInfo) {
        // Writes the tag, a length prefix and then the nested message, so the nested message's
        // size must be known before its bytes are written.
        output.WriteMessage(3, field_names[0], DeviceInfo);
      }
      if (hasDeviceInfo83) {
        output.WriteMessage(4, field_names[1], DeviceInfo83);
      }
      if (hasRemark) {
        output.WriteString(5, field_names[3], Remark);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means no size has been computed yet.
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
    /// Adds the size of each set field to the unknown fields' size and caches the total. For
    /// example, with only Version = 300 and Remark = "ab" set: Version costs 3 bytes (one tag byte
    /// plus two varint bytes, since 300 needs 9 bits), and Remark costs 4 (tag, length 2, two bytes
    /// of text). That gives 7.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasVersion) {
        size += pb::CodedOutputStream.ComputeUInt32Size(1, Version);
      }
      if (hasIP) {
        size += pb::CodedOutputStream.ComputeBytesSize(2, IP);
      }
      if (hasDeviceInfo) {
        // Includes the tag, the length prefix and the nested message's own size.
        size += pb::CodedOutputStream.ComputeMessageSize(3, DeviceInfo);
      }
      if (hasDeviceInfo83) {
        size += pb::CodedOutputStream.ComputeMessageSize(4, DeviceInfo83);
      }
      if (hasRemark) {
        size += pb::CodedOutputStream.ComputeStringSize(5, Remark);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// Each ParseFrom overload runs a new builder's merge over the input and returns the result of
    /// BuildParsed.
    /// </summary>
    public static TRespGetDeviceInfo ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TRespGetDeviceInfo ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TRespGetDeviceInfo ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TRespGetDeviceInfo ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TRespGetDeviceInfo ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TRespGetDeviceInfo ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TRespGetDeviceInfo ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TRespGetDeviceInfo ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Consumes a varint length prefix and then exactly that many bytes.
    /// </summary>
    public static TRespGetDeviceInfo ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static TRespGetDeviceInfo ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Returns the same object; freezing is tracked by the builder's resultIsReadOnly flag.
    /// </summary>
    private TRespGetDeviceInfo MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(TRespGetDeviceInfo prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TRespGetDeviceInfo, TRespGetDeviceInfo.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      public Builder() {
        // Points at the shared default; the read-only flag forces a copy before the first change.
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      internal Builder(TRespGetDeviceInfo cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result is the default, a prototype or a message already returned by
      /// BuildPartial.
      /// </summary>
      private bool resultIsReadOnly;

      private TRespGetDeviceInfo result;

      /// <summary>
      /// Every setter, clearer and merge calls this first. A shared result is replaced by a new
      /// instance, and the old values are merged into it through MergeFrom. That call re-enters
      /// here, but the flag is already false.
      /// </summary>
      private TRespGetDeviceInfo PrepareBuilder() {
        if (resultIsReadOnly) {
          TRespGetDeviceInfo original = result;
          result = new TRespGetDeviceInfo();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TRespGetDeviceInfo MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// Shares result while it is frozen; otherwise the clone merges a copy so the two builders
      /// never edit the same instance.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.TRespGetDeviceInfo.Descriptor; }
      }

      public override TRespGetDeviceInfo DefaultInstanceForType {
        get { return TRespGetDeviceInfo.DefaultInstance; }
      }

      /// <summary>
      /// Freezes result before returning it, so a later change on this builder copies it and leaves
      /// the returned message untouched.
      /// </summary>
      public override TRespGetDeviceInfo BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TRespGetDeviceInfo) {
          return MergeFrom((TRespGetDeviceInfo) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Only fields set in other are copied. Version, IP and Remark overwrite the current values.
      /// DeviceInfo and DeviceInfo83 merge field by field through MergeDeviceInfo and
      /// MergeDeviceInfo83. Fields unset in other keep their current values.
      /// </summary>
      public override Builder MergeFrom(TRespGetDeviceInfo other) {
        if (other == TRespGetDeviceInfo.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasVersion) {
          Version = other.Version;
        }
        if (other.HasIP) {
          IP = other.IP;
        }
        if (other.HasDeviceInfo) {
          MergeDeviceInfo(other.DeviceInfo);
        }
        if (other.HasDeviceInfo83) {
          MergeDeviceInfo83(other.DeviceInfo83);
        }
        if (other.HasRemark) {
          Remark = other.Remark;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the stream ends or an end-group tag. Unknown fields collect in a builder
      /// that is created on first need and saved before returning.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // Input that names its fields gives tag 0 plus a name. The name is found in the sorted
          // names array and replaced by its tag, for example "Remark" becomes 42. Names not found
          // are kept as unknown fields.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tRespGetDeviceInfoFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tRespGetDeviceInfoFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          // The default branch comes first, but C# matches cases by value, so tags 8, 18, 26, 34
          // and 42 still reach their own cases.
          switch (tag) {
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is nested as a group; unknown fields
              // are saved and control returns to the outer reader.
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
              // The read goes straight into result, and its return value becomes the has-flag; the
              // PrepareBuilder call at the start of the method made result a private copy, so this
              // write is allowed.
              result.hasVersion = input.ReadUInt32(ref result.version_);
              break;
            }
            case 18: {
              result.hasIP = input.ReadBytes(ref result.iP_);
              break;
            }
            case 26: {
              // When field 3 appears more than once, the values merge: an existing DeviceInfo
              // seeds the sub-builder, and the new bytes are merged on top of it.
              global::BTSPLUS.DevInfo.Builder subBuilder = global::BTSPLUS.DevInfo.CreateBuilder();
              if (result.hasDeviceInfo) {
                subBuilder.MergeFrom(DeviceInfo);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              // Uses the DeviceInfo setter, which also sets hasDeviceInfo.
              DeviceInfo = subBuilder.BuildPartial();
              break;
            }
            case 34: {
              // Same merge-on-repeat handling for field 4.
              global::BTSPLUS.DevInfo83.Builder subBuilder = global::BTSPLUS.DevInfo83.CreateBuilder();
              if (result.hasDeviceInfo83) {
                subBuilder.MergeFrom(DeviceInfo83);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              DeviceInfo83 = subBuilder.BuildPartial();
              break;
            }
            case 42: {
              result.hasRemark = input.ReadString(ref result.remark_);
              break;
            }
          }
        }

        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasVersion {
        get { return result.hasVersion; }
      }

      [global::System.CLSCompliant(false)]
      public uint Version {
        get { return result.Version; }
        set { SetVersion(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetVersion(uint value) {
        // Copies a shared result before writing, so a built message or the default is never
        // changed.
        PrepareBuilder();
        result.hasVersion = true;
        result.version_ = value;
        return this;
      }

      public Builder ClearVersion() {
        PrepareBuilder();
        result.hasVersion = false;
        // Resets the value to 0 as well as the flag, so a read without checking HasVersion sees
        // the default.
        result.version_ = 0;
        return this;
      }

      public bool HasIP {
        get { return result.hasIP; }
      }

      public pb::ByteString IP {
        get { return result.IP; }
        set { SetIP(value); }
      }

      public Builder SetIP(pb::ByteString value) {
        // Null is rejected before PrepareBuilder, so a failed call leaves the builder unchanged.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasIP = true;
        result.iP_ = value;
        return this;
      }

      public Builder ClearIP() {
        PrepareBuilder();
        result.hasIP = false;
        result.iP_ = pb::ByteString.Empty;
        return this;
      }

      public bool HasDeviceInfo {
        get { return result.hasDeviceInfo; }
      }

      public global::BTSPLUS.DevInfo DeviceInfo {
        get { return result.DeviceInfo; }
        set { SetDeviceInfo(value); }
      }

      public Builder SetDeviceInfo(global::BTSPLUS.DevInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasDeviceInfo = true;
        result.deviceInfo_ = value;
        return this;
      }

      public Builder SetDeviceInfo(global::BTSPLUS.DevInfo.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasDeviceInfo = true;
        // Stores the result of Build on the given builder.
        result.deviceInfo_ = builderForValue.Build();
        return this;
      }

      public Builder MergeDeviceInfo(global::BTSPLUS.DevInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        // Merges only when a non-default value is already present; otherwise value is stored as it
        // is. For example, calling this on an unset field with message V stores V itself without
        // building a copy.
        if (result.hasDeviceInfo &&
            result.deviceInfo_ != global::BTSPLUS.DevInfo.DefaultInstance) {
            result.deviceInfo_ = global::BTSPLUS.DevInfo.CreateBuilder(result.deviceInfo_).MergeFrom(value).BuildPartial();
        } else {
          result.deviceInfo_ = value;
        }
        result.hasDeviceInfo = true;
        return this;
      }

      public Builder ClearDeviceInfo() {
        PrepareBuilder();
        result.hasDeviceInfo = false;
        // Sets the field back to null, so the DeviceInfo getter returns DevInfo.DefaultInstance
        // again.
        result.deviceInfo_ = null;
        return this;
      }

      public bool HasDeviceInfo83 {
        get { return result.hasDeviceInfo83; }
      }

      public global::BTSPLUS.DevInfo83 DeviceInfo83 {
        get { return result.DeviceInfo83; }
        set { SetDeviceInfo83(value); }
      }

      public Builder SetDeviceInfo83(global::BTSPLUS.DevInfo83 value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasDeviceInfo83 = true;
        result.deviceInfo83_ = value;
        return this;
      }

      public Builder SetDeviceInfo83(global::BTSPLUS.DevInfo83.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasDeviceInfo83 = true;
        result.deviceInfo83_ = builderForValue.Build();
        return this;
      }

      public Builder MergeDeviceInfo83(global::BTSPLUS.DevInfo83 value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        // Same rule as MergeDeviceInfo: merge into a non-default existing value, otherwise store
        // value directly.
        if (result.hasDeviceInfo83 &&
            result.deviceInfo83_ != global::BTSPLUS.DevInfo83.DefaultInstance) {
            result.deviceInfo83_ = global::BTSPLUS.DevInfo83.CreateBuilder(result.deviceInfo83_).MergeFrom(value).BuildPartial();
        } else {
          result.deviceInfo83_ = value;
        }
        result.hasDeviceInfo83 = true;
        return this;
      }

      public Builder ClearDeviceInfo83() {
        PrepareBuilder();
        result.hasDeviceInfo83 = false;
        // Back to null, so the getter falls back to DevInfo83.DefaultInstance.
        result.deviceInfo83_ = null;
        return this;
      }

      public bool HasRemark {
        get { return result.hasRemark; }
      }

      public string Remark {
        get { return result.Remark; }
        set { SetRemark(value); }
      }

      public Builder SetRemark(string value) {
        // Null is rejected; an empty string is accepted and still counts as set.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasRemark = true;
        result.remark_ = value;
        return this;
      }

      public Builder ClearRemark() {
        PrepareBuilder();
        result.hasRemark = false;
        // Restores "" and clears the flag, so Remark is no longer written.
        result.remark_ = "";
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
