/*
 * Holds one file-transfer packet as an immutable protocol buffers message and converts it to and
 * from the wire format. A message is assembled through the nested Builder, which copies its target
 * before the first change and freezes it in BuildPartial. Scalar, bytes and string fields each
 * pair a value with a has-flag, and a field is written or counted only when that flag is set.
 * SimData is a repeated list of nested messages, and three other fields hold single nested
 * messages that are merged, not replaced. Parsing reads tags in a loop and keeps any unrecognised
 * field as an unknown field.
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
  /// Message TPacketPutFile of PutFile.proto (BTSPLUS.PutFile), fields and numbers as its embedded descriptor gives them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TPacketPutFile : pb::GeneratedMessage<TPacketPutFile, TPacketPutFile.Builder>, ProtoInterface {
    /// <summary>
    /// Shared empty message, frozen in the static constructor; Builder starts from it and MergeFrom
    /// compares against it by reference to skip work.
    /// </summary>
    private static readonly TPacketPutFile defaultInstance;

    /// <summary>
    /// Field names in ordinal alphabetical order, because MergeFrom looks them up with
    /// Array.BinarySearch; entry i lines up with entry i of the tag array.
    /// </summary>
    private static readonly string[] _tPacketPutFileFieldNames;

    /// <summary>
    /// Wire tags parallel to the names above; each is field number shifted left by 3, OR'd with the
    /// wire type, e.g. BlockCount 4&lt;&lt;3|0 = 32 and ExtDevJSON 11&lt;&lt;3|2 = 90.
    /// </summary>
    private static readonly uint[] _tPacketPutFileFieldTags;

    static TPacketPutFile() {
      defaultInstance = new TPacketPutFile().MakeReadOnly();
      _tPacketPutFileFieldNames = new string[] { "BlockCount", "BlockIndex", "DataCount", "ExtDevJSON", "FilePath", "FileType", "Guid", "SimData", "SimGuid", "SimStartInfo", "XwjUpgrade",  };
      _tPacketPutFileFieldTags = new uint[] { 32, 40, 64, 90, 50, 8, 26, 58, 18, 82, 74,  };
      // Only reads PutFile.Descriptor so that its static initialisation runs before this type is
      // used; the comparison result is discarded.
      object.ReferenceEquals(global::BTSPLUS.PutFile.Descriptor, null);
    }

    /// <summary>
    /// Private, so instances come only from the static default or from a Builder.
    /// </summary>
    private TPacketPutFile() { }

    public static TPacketPutFile DefaultInstance {
      get { return defaultInstance; }
    }

    public override TPacketPutFile DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TPacketPutFile ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.PutFile.internal__static_BTSPLUS_TPacketPutFile__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TPacketPutFile, TPacketPutFile.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.PutFile.internal__static_BTSPLUS_TPacketPutFile__FieldAccessorTable; }
    }

    public const int FileTypeFieldNumber = 1;

    /// <summary>
    /// Separates "set to 0" from "never set"; WriteTo and CalcSerializedSize skip the field while
    /// this is false, even though the value is 0 either way.
    /// </summary>
    private bool hasFileType;

    private uint fileType_ = 0;

    public bool HasFileType {
      get { return hasFileType; }
    }

    [global::System.CLSCompliant(false)]
    public uint FileType {
      get { return fileType_; }
    }

    public const int SimGuidFieldNumber = 2;

    private bool hasSimGuid;

    private pb::ByteString simGuid_ = pb::ByteString.Empty;

    public bool HasSimGuid {
      get { return hasSimGuid; }
    }

    public pb::ByteString SimGuid {
      get { return simGuid_; }
    }

    public const int GuidFieldNumber = 3;

    private bool hasGuid;

    private pb::ByteString guid_ = pb::ByteString.Empty;

    public bool HasGuid {
      get { return hasGuid; }
    }

    public pb::ByteString Guid {
      get { return guid_; }
    }

    public const int BlockCountFieldNumber = 4;

    private bool hasBlockCount;

    private uint blockCount_ = 0;

    public bool HasBlockCount {
      get { return hasBlockCount; }
    }

    [global::System.CLSCompliant(false)]
    public uint BlockCount {
      get { return blockCount_; }
    }

    public const int BlockIndexFieldNumber = 5;

    private bool hasBlockIndex;

    private uint blockIndex_ = 0;

    public bool HasBlockIndex {
      get { return hasBlockIndex; }
    }

    [global::System.CLSCompliant(false)]
    public uint BlockIndex {
      get { return blockIndex_; }
    }

    public const int FilePathFieldNumber = 6;

    private bool hasFilePath;

    private string filePath_ = "";

    public bool HasFilePath {
      get { return hasFilePath; }
    }

    public string FilePath {
      get { return filePath_; }
    }

    public const int SimDataFieldNumber = 7;

    /// <summary>
    /// Repeated field with no has-flag: it counts as present only when Count &gt; 0. MakeReadOnly
    /// freezes this list when the message is built.
    /// </summary>
    private pbc::PopsicleList<global::BTSPLUS.TProtoSimData> simData_ = new pbc::PopsicleList<global::BTSPLUS.TProtoSimData>();

    public scg::IList<global::BTSPLUS.TProtoSimData> SimDataList {
      // Returns a read-only view, so callers of the built message cannot add or remove elements.
      get { return pbc::Lists.AsReadOnly(simData_); }
    }

    public int SimDataCount {
      get { return simData_.Count; }
    }

    public global::BTSPLUS.TProtoSimData GetSimData(int index) {
      return simData_[index];
    }

    public const int DataCountFieldNumber = 8;

    private bool hasDataCount;

    private uint dataCount_ = 0;

    public bool HasDataCount {
      get { return hasDataCount; }
    }

    [global::System.CLSCompliant(false)]
    public uint DataCount {
      get { return dataCount_; }
    }

    public const int XwjUpgradeFieldNumber = 9;

    private bool hasXwjUpgrade;

    /// <summary>
    /// Stays null until set; the XwjUpgrade getter substitutes the nested type's DefaultInstance,
    /// so readers never see null.
    /// </summary>
    private global::BTSPLUS.TProtoXwjUpgradeInfo xwjUpgrade_;

    public bool HasXwjUpgrade {
      get { return hasXwjUpgrade; }
    }

    public global::BTSPLUS.TProtoXwjUpgradeInfo XwjUpgrade {
      get { return xwjUpgrade_ ?? global::BTSPLUS.TProtoXwjUpgradeInfo.DefaultInstance; }
    }

    public const int SimStartInfoFieldNumber = 10;

    private bool hasSimStartInfo;

    private global::BTSPLUS.TProtoSimStartInfo simStartInfo_;

    public bool HasSimStartInfo {
      get { return hasSimStartInfo; }
    }

    public global::BTSPLUS.TProtoSimStartInfo SimStartInfo {
      get { return simStartInfo_ ?? global::BTSPLUS.TProtoSimStartInfo.DefaultInstance; }
    }

    public const int ExtDevJSONFieldNumber = 11;

    private bool hasExtDevJSON;

    private global::BTSPLUS.TProtoExtDevJSONInfo extDevJSON_;

    public bool HasExtDevJSON {
      get { return hasExtDevJSON; }
    }

    public global::BTSPLUS.TProtoExtDevJSONInfo ExtDevJSON {
      get { return extDevJSON_ ?? global::BTSPLUS.TProtoExtDevJSONInfo.DefaultInstance; }
    }

    /// <summary>
    /// Always true here, so Build never rejects a TPacketPutFile for missing fields.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Calls CalcSerializedSize first so the size is cached before writing. Fields are written in
    /// field-number order, then any unknown fields kept from parsing. The index into field_names
    /// follows the alphabetical array, not the field number, e.g. field 1 uses index 5, which is
    /// "FileType".
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _tPacketPutFileFieldNames;
      if (hasFileType) {
        output.WriteUInt32(1, field_names[5], FileType);
      }
      if (hasSimGuid) {
        output.WriteBytes(2, field_names[8], SimGuid);
      }
      if (hasGuid) {
        output.WriteBytes(3, field_names[6], Guid);
      }
      if (hasBlockCount) {
        output.WriteUInt32(4, field_names[0], BlockCount);
      }
      if (hasBlockIndex) {
        output.WriteUInt32(5, field_names[1], BlockIndex);
      }
      if (hasFilePath) {
        output.WriteString(6, field_names[4], FilePath);
      }
      // An empty list writes nothing; each element gets its own tag and length prefix.
      if (simData_.Count > 0) {
        output.WriteMessageArray(7, field_names[7], simData_);
      }
      if (hasDataCount) {
        output.WriteUInt32(8, field_names[2], DataCount);
      }
      if (hasXwjUpgrade) {
        output.WriteMessage(9, field_names[10], XwjUpgrade);
      }
      if (hasSimStartInfo) {
        output.WriteMessage(10, field_names[9], SimStartInfo);
      }
      if (hasExtDevJSON) {
        output.WriteMessage(11, field_names[3], ExtDevJSON);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means "not yet computed". Once set it is never reset, which relies on the message not
    /// changing after it is built.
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
    /// Adds tag bytes and payload bytes for each present field, e.g. FileType = 300 gives a 1-byte
    /// tag (8) plus a 2-byte varint = 3. The total is cached in memoizedSerializedSize.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasFileType) {
        size += pb::CodedOutputStream.ComputeUInt32Size(1, FileType);
      }
      if (hasSimGuid) {
        size += pb::CodedOutputStream.ComputeBytesSize(2, SimGuid);
      }
      if (hasGuid) {
        size += pb::CodedOutputStream.ComputeBytesSize(3, Guid);
      }
      if (hasBlockCount) {
        size += pb::CodedOutputStream.ComputeUInt32Size(4, BlockCount);
      }
      if (hasBlockIndex) {
        size += pb::CodedOutputStream.ComputeUInt32Size(5, BlockIndex);
      }
      if (hasFilePath) {
        size += pb::CodedOutputStream.ComputeStringSize(6, FilePath);
      }
      // Each list element adds its own tag, length prefix and body; an empty list adds 0.
      foreach (global::BTSPLUS.TProtoSimData element in SimDataList) {
        size += pb::CodedOutputStream.ComputeMessageSize(7, element);
      }
      if (hasDataCount) {
        size += pb::CodedOutputStream.ComputeUInt32Size(8, DataCount);
      }
      if (hasXwjUpgrade) {
        size += pb::CodedOutputStream.ComputeMessageSize(9, XwjUpgrade);
      }
      if (hasSimStartInfo) {
        size += pb::CodedOutputStream.ComputeMessageSize(10, SimStartInfo);
      }
      if (hasExtDevJSON) {
        size += pb::CodedOutputStream.ComputeMessageSize(11, ExtDevJSON);
      }
      // Unknown fields read during parsing are counted so that re-serialising keeps them.
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// Every ParseFrom overload makes a fresh builder, merges the input into it and calls
    /// BuildParsed, so the result is a new frozen message.
    /// </summary>
    public static TPacketPutFile ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TPacketPutFile ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TPacketPutFile ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TPacketPutFile ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TPacketPutFile ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TPacketPutFile ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TPacketPutFile ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TPacketPutFile ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Reads a length prefix first and then only that many bytes, so several messages can follow
    /// each other in one stream.
    /// </summary>
    public static TPacketPutFile ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static TPacketPutFile ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Freezes only the list; the scalar and nested fields have no setters on the message itself.
    /// </summary>
    private TPacketPutFile MakeReadOnly() {
      simData_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    /// <summary>
    /// The builder shares the prototype until its first change, when PrepareBuilder copies it.
    /// </summary>
    public static Builder CreateBuilder(TPacketPutFile prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TPacketPutFile, TPacketPutFile.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      /// <summary>
      /// Points at the shared default and marks it read-only, so no copy is made unless a field is
      /// actually changed.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      internal Builder(TPacketPutFile cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result is shared or frozen (the default instance, a prototype or a built
      /// message); every write must go through PrepareBuilder first.
      /// </summary>
      private bool resultIsReadOnly;

      private TPacketPutFile result;

      /// <summary>
      /// Copy-on-write. Example: CreateBuilder(msg).SetBlockIndex(3) finds result read-only,
      /// creates an empty instance, clears the flag, merges msg's fields into it and then sets
      /// blockIndex. The flag is cleared before MergeFrom, so the nested PrepareBuilder call
      /// returns at once instead of recursing.
      /// </summary>
      private TPacketPutFile PrepareBuilder() {
        if (resultIsReadOnly) {
          TPacketPutFile original = result;
          result = new TPacketPutFile();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TPacketPutFile MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Goes back to the shared default without allocating; the next change copies again.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared by the clone. A result still being edited is copied by
      /// merging, so the two builders don't share mutable state.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.TPacketPutFile.Descriptor; }
      }

      public override TPacketPutFile DefaultInstanceForType {
        get { return TPacketPutFile.DefaultInstance; }
      }

      /// <summary>
      /// Freezes result and hands it out. Later changes through this builder copy first, so the
      /// returned message does not change. Calling it twice without changes returns the same
      /// instance.
      /// </summary>
      public override TPacketPutFile BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Other message types go through the base class's descriptor-based merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TPacketPutFile) {
          return MergeFrom((TPacketPutFile) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(TPacketPutFile other) {
        // Reference check only: merging the default adds nothing, so no copy is made.
        if (other == TPacketPutFile.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasFileType) {
          FileType = other.FileType;
        }
        if (other.HasSimGuid) {
          SimGuid = other.SimGuid;
        }
        if (other.HasGuid) {
          Guid = other.Guid;
        }
        if (other.HasBlockCount) {
          BlockCount = other.BlockCount;
        }
        if (other.HasBlockIndex) {
          BlockIndex = other.BlockIndex;
        }
        if (other.HasFilePath) {
          FilePath = other.FilePath;
        }
        // Appends rather than replaces, e.g. 2 existing elements plus 3 from other gives 5.
        if (other.simData_.Count != 0) {
          result.simData_.Add(other.simData_);
        }
        if (other.HasDataCount) {
          DataCount = other.DataCount;
        }
        // Nested messages are combined field by field through the Merge methods, not overwritten.
        if (other.HasXwjUpgrade) {
          MergeXwjUpgrade(other.XwjUpgrade);
        }
        if (other.HasSimStartInfo) {
          MergeSimStartInfo(other.SimStartInfo);
        }
        if (other.HasExtDevJSON) {
          MergeExtDevJSON(other.ExtDevJSON);
        }
        // Unknown fields from other are added to this builder's set.
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tag after tag until the input ends or an end-group tag arrives. Fields may come in
      /// any order and may repeat. A later scalar overwrites an earlier one, while lists and nested
      /// messages accumulate.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A tag of 0 with a name means the input identifies fields by name; a known name is
          // turned into its wire tag by binary search, and an unknown name is stored as an unknown
          // field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tPacketPutFileFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tPacketPutFileFieldTags[field_ordinal];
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
              // 0 is never a valid field tag, so the input is rejected.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag closes this message when it is read as a group, so parsing stops
              // here without reading further.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // The unknown-field builder is created lazily from the current unknown fields, so
              // earlier ones are kept.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              // ReadUInt32 writes straight into the message field, and its return value becomes
              // the has-flag.
              result.hasFileType = input.ReadUInt32(ref result.fileType_);
              break;
            }
            case 18: {
              result.hasSimGuid = input.ReadBytes(ref result.simGuid_);
              break;
            }
            case 26: {
              result.hasGuid = input.ReadBytes(ref result.guid_);
              break;
            }
            case 32: {
              result.hasBlockCount = input.ReadUInt32(ref result.blockCount_);
              break;
            }
            case 40: {
              result.hasBlockIndex = input.ReadUInt32(ref result.blockIndex_);
              break;
            }
            case 50: {
              result.hasFilePath = input.ReadString(ref result.filePath_);
              break;
            }
            case 58: {
              // Appends to the existing list, so repeated occurrences accumulate.
              input.ReadMessageArray(tag, field_name, result.simData_, global::BTSPLUS.TProtoSimData.DefaultInstance, extensionRegistry);
              break;
            }
            case 64: {
              result.hasDataCount = input.ReadUInt32(ref result.dataCount_);
              break;
            }
            case 74: {
              // If the field was already set, the old value is loaded first and the new bytes are
              // read on top, so two occurrences in the stream merge into one value.
              global::BTSPLUS.TProtoXwjUpgradeInfo.Builder subBuilder = global::BTSPLUS.TProtoXwjUpgradeInfo.CreateBuilder();
              if (result.hasXwjUpgrade) {
                subBuilder.MergeFrom(XwjUpgrade);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              XwjUpgrade = subBuilder.BuildPartial();
              break;
            }
            case 82: {
              global::BTSPLUS.TProtoSimStartInfo.Builder subBuilder = global::BTSPLUS.TProtoSimStartInfo.CreateBuilder();
              if (result.hasSimStartInfo) {
                subBuilder.MergeFrom(SimStartInfo);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              SimStartInfo = subBuilder.BuildPartial();
              break;
            }
            case 90: {
              global::BTSPLUS.TProtoExtDevJSONInfo.Builder subBuilder = global::BTSPLUS.TProtoExtDevJSONInfo.CreateBuilder();
              if (result.hasExtDevJSON) {
                subBuilder.MergeFrom(ExtDevJSON);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              ExtDevJSON = subBuilder.BuildPartial();
              break;
            }
          }
        }

        // Unknown fields are committed only if any were seen, leaving the existing set untouched
        // otherwise.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasFileType {
        get { return result.hasFileType; }
      }

      [global::System.CLSCompliant(false)]
      public uint FileType {
        get { return result.FileType; }
        // Routes through SetFileType so the copy-on-write step is not bypassed.
        set { SetFileType(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetFileType(uint value) {
        // Every mutator calls PrepareBuilder before writing, so a built or shared message is never
        // changed.
        PrepareBuilder();
        result.hasFileType = true;
        result.fileType_ = value;
        return this;
      }

      public Builder ClearFileType() {
        PrepareBuilder();
        result.hasFileType = false;
        // Resets both value and flag; WriteTo then omits the field.
        result.fileType_ = 0;
        return this;
      }

      public bool HasSimGuid {
        get { return result.hasSimGuid; }
      }

      public pb::ByteString SimGuid {
        get { return result.SimGuid; }
        set { SetSimGuid(value); }
      }

      public Builder SetSimGuid(pb::ByteString value) {
        // Null is rejected before copying, so result is not copied when the argument is invalid.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasSimGuid = true;
        result.simGuid_ = value;
        return this;
      }

      public Builder ClearSimGuid() {
        PrepareBuilder();
        result.hasSimGuid = false;
        result.simGuid_ = pb::ByteString.Empty;
        return this;
      }

      public bool HasGuid {
        get { return result.hasGuid; }
      }

      public pb::ByteString Guid {
        get { return result.Guid; }
        set { SetGuid(value); }
      }

      public Builder SetGuid(pb::ByteString value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasGuid = true;
        result.guid_ = value;
        return this;
      }

      public Builder ClearGuid() {
        PrepareBuilder();
        result.hasGuid = false;
        result.guid_ = pb::ByteString.Empty;
        return this;
      }

      public bool HasBlockCount {
        get { return result.hasBlockCount; }
      }

      [global::System.CLSCompliant(false)]
      public uint BlockCount {
        get { return result.BlockCount; }
        set { SetBlockCount(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetBlockCount(uint value) {
        PrepareBuilder();
        result.hasBlockCount = true;
        result.blockCount_ = value;
        return this;
      }

      public Builder ClearBlockCount() {
        PrepareBuilder();
        result.hasBlockCount = false;
        result.blockCount_ = 0;
        return this;
      }

      public bool HasBlockIndex {
        get { return result.hasBlockIndex; }
      }

      [global::System.CLSCompliant(false)]
      public uint BlockIndex {
        get { return result.BlockIndex; }
        set { SetBlockIndex(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetBlockIndex(uint value) {
        PrepareBuilder();
        result.hasBlockIndex = true;
        result.blockIndex_ = value;
        return this;
      }

      public Builder ClearBlockIndex() {
        PrepareBuilder();
        result.hasBlockIndex = false;
        result.blockIndex_ = 0;
        return this;
      }

      public bool HasFilePath {
        get { return result.hasFilePath; }
      }

      public string FilePath {
        get { return result.FilePath; }
        set { SetFilePath(value); }
      }

      public Builder SetFilePath(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasFilePath = true;
        result.filePath_ = value;
        return this;
      }

      public Builder ClearFilePath() {
        PrepareBuilder();
        result.hasFilePath = false;
        result.filePath_ = "";
        return this;
      }

      /// <summary>
      /// Calls PrepareBuilder and returns the live, mutable list; edits through it change result
      /// directly.
      /// </summary>
      public pbc::IPopsicleList<global::BTSPLUS.TProtoSimData> SimDataList {
        get { return PrepareBuilder().simData_; }
      }

      public int SimDataCount {
        // Read-only access, so no copy is forced; the shared instance can be read as is.
        get { return result.SimDataCount; }
      }

      public global::BTSPLUS.TProtoSimData GetSimData(int index) {
        return result.GetSimData(index);
      }

      public Builder SetSimData(int index, global::BTSPLUS.TProtoSimData value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        // The index must be within the current count; this replaces an element and does not insert
        // one.
        result.simData_[index] = value;
        return this;
      }

      public Builder SetSimData(int index, global::BTSPLUS.TProtoSimData.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        // Uses Build on the element builder, not BuildPartial, so that builder's initialisation
        // check applies.
        result.simData_[index] = builderForValue.Build();
        return this;
      }

      public Builder AddSimData(global::BTSPLUS.TProtoSimData value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.simData_.Add(value);
        return this;
      }

      public Builder AddSimData(global::BTSPLUS.TProtoSimData.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.simData_.Add(builderForValue.Build());
        return this;
      }

      /// <summary>
      /// Appends every item of values in order to the existing list.
      /// </summary>
      public Builder AddRangeSimData(scg::IEnumerable<global::BTSPLUS.TProtoSimData> values) {
        PrepareBuilder();
        result.simData_.Add(values);
        return this;
      }

      public Builder ClearSimData() {
        PrepareBuilder();
        result.simData_.Clear();
        return this;
      }

      public bool HasDataCount {
        get { return result.hasDataCount; }
      }

      [global::System.CLSCompliant(false)]
      public uint DataCount {
        get { return result.DataCount; }
        set { SetDataCount(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetDataCount(uint value) {
        PrepareBuilder();
        result.hasDataCount = true;
        result.dataCount_ = value;
        return this;
      }

      public Builder ClearDataCount() {
        PrepareBuilder();
        result.hasDataCount = false;
        result.dataCount_ = 0;
        return this;
      }

      public bool HasXwjUpgrade {
        get { return result.hasXwjUpgrade; }
      }

      public global::BTSPLUS.TProtoXwjUpgradeInfo XwjUpgrade {
        get { return result.XwjUpgrade; }
        set { SetXwjUpgrade(value); }
      }

      public Builder SetXwjUpgrade(global::BTSPLUS.TProtoXwjUpgradeInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasXwjUpgrade = true;
        result.xwjUpgrade_ = value;
        return this;
      }

      public Builder SetXwjUpgrade(global::BTSPLUS.TProtoXwjUpgradeInfo.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasXwjUpgrade = true;
        result.xwjUpgrade_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// If a non-default value is already present, the two are combined through a builder so that
      /// fields set in value override and others are kept. Otherwise value is stored as it is.
      /// </summary>
      public Builder MergeXwjUpgrade(global::BTSPLUS.TProtoXwjUpgradeInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasXwjUpgrade &&
            result.xwjUpgrade_ != global::BTSPLUS.TProtoXwjUpgradeInfo.DefaultInstance) {
            result.xwjUpgrade_ = global::BTSPLUS.TProtoXwjUpgradeInfo.CreateBuilder(result.xwjUpgrade_).MergeFrom(value).BuildPartial();
        } else {
          result.xwjUpgrade_ = value;
        }
        result.hasXwjUpgrade = true;
        return this;
      }

      public Builder ClearXwjUpgrade() {
        PrepareBuilder();
        result.hasXwjUpgrade = false;
        // Back to null; the message getter again returns the default instance.
        result.xwjUpgrade_ = null;
        return this;
      }

      public bool HasSimStartInfo {
        get { return result.hasSimStartInfo; }
      }

      public global::BTSPLUS.TProtoSimStartInfo SimStartInfo {
        get { return result.SimStartInfo; }
        set { SetSimStartInfo(value); }
      }

      public Builder SetSimStartInfo(global::BTSPLUS.TProtoSimStartInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasSimStartInfo = true;
        result.simStartInfo_ = value;
        return this;
      }

      public Builder SetSimStartInfo(global::BTSPLUS.TProtoSimStartInfo.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasSimStartInfo = true;
        result.simStartInfo_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Same combine-or-replace rule as MergeXwjUpgrade, applied to SimStartInfo.
      /// </summary>
      public Builder MergeSimStartInfo(global::BTSPLUS.TProtoSimStartInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasSimStartInfo &&
            result.simStartInfo_ != global::BTSPLUS.TProtoSimStartInfo.DefaultInstance) {
            result.simStartInfo_ = global::BTSPLUS.TProtoSimStartInfo.CreateBuilder(result.simStartInfo_).MergeFrom(value).BuildPartial();
        } else {
          result.simStartInfo_ = value;
        }
        result.hasSimStartInfo = true;
        return this;
      }

      public Builder ClearSimStartInfo() {
        PrepareBuilder();
        result.hasSimStartInfo = false;
        result.simStartInfo_ = null;
        return this;
      }

      public bool HasExtDevJSON {
        get { return result.hasExtDevJSON; }
      }

      public global::BTSPLUS.TProtoExtDevJSONInfo ExtDevJSON {
        get { return result.ExtDevJSON; }
        set { SetExtDevJSON(value); }
      }

      public Builder SetExtDevJSON(global::BTSPLUS.TProtoExtDevJSONInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasExtDevJSON = true;
        result.extDevJSON_ = value;
        return this;
      }

      public Builder SetExtDevJSON(global::BTSPLUS.TProtoExtDevJSONInfo.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasExtDevJSON = true;
        result.extDevJSON_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Same combine-or-replace rule, applied to ExtDevJSON; the has-flag is set in both branches.
      /// </summary>
      public Builder MergeExtDevJSON(global::BTSPLUS.TProtoExtDevJSONInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasExtDevJSON &&
            result.extDevJSON_ != global::BTSPLUS.TProtoExtDevJSONInfo.DefaultInstance) {
            result.extDevJSON_ = global::BTSPLUS.TProtoExtDevJSONInfo.CreateBuilder(result.extDevJSON_).MergeFrom(value).BuildPartial();
        } else {
          result.extDevJSON_ = value;
        }
        result.hasExtDevJSON = true;
        return this;
      }

      public Builder ClearExtDevJSON() {
        PrepareBuilder();
        result.hasExtDevJSON = false;
        result.extDevJSON_ = null;
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
