/*
 * Carries a put-file reply of five optional fields: an unsigned file type (1), two byte strings
 * SimGuid (2) and Guid (3), and an unsigned block count (4) and block index (5). It reads and
 * writes them in the protobuf binary format. Each field has a presence flag, so a field set to 0
 * or to an empty byte string is still sent, while an unset one is left out. The nested Builder
 * edits a private result object, copying it first whenever it is shared with a built message or
 * the default. Parsing routes each tag to its field and keeps unrecognised tags as unknown fields
 * for writing back.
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
  /// Message TRespPutFile of PutFile.proto (BTSPLUS.PutFile), fields and numbers as its embedded descriptor gives them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TRespPutFile : pb::GeneratedMessage<TRespPutFile, TRespPutFile.Builder>, ProtoInterface {
    /// <summary>
    /// Shared empty reply. New builders start from it, Clear returns to it, and MergeFrom ignores
    /// it by reference.
    /// </summary>
    private static readonly TRespPutFile defaultInstance;

    /// <summary>
    /// Sorted by ordinal order for the binary search in the parse loop. Keeping this order is
    /// required when a field is added.
    /// </summary>
    private static readonly string[] _tRespPutFileFieldNames;

    /// <summary>
    /// Parallel to the names: BlockCount 4*8+0 = 32, BlockIndex 5*8+0 = 40, FileType 1*8+0 = 8,
    /// Guid 3*8+2 = 26, SimGuid 2*8+2 = 18. Because the names are sorted, the tags are not in
    /// numeric order.
    /// </summary>
    private static readonly uint[] _tRespPutFileFieldTags;

    static TRespPutFile() {
      defaultInstance = new TRespPutFile().MakeReadOnly();
      _tRespPutFileFieldNames = new string[] { "BlockCount", "BlockIndex", "FileType", "Guid", "SimGuid",  };
      _tRespPutFileFieldTags = new uint[] { 32, 40, 8, 26, 18,  };
      // Touching the PutFile descriptor runs its static initializer, so the descriptor and
      // accessor table referenced below are ready. The comparison itself is discarded.
      object.ReferenceEquals(global::BTSPLUS.PutFile.Descriptor, null);
    }

    /// <summary>
    /// Instances come only from DefaultInstance, the Builder or the ParseFrom methods.
    /// </summary>
    private TRespPutFile() { }

    public static TRespPutFile DefaultInstance {
      get { return defaultInstance; }
    }

    public override TRespPutFile DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TRespPutFile ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.PutFile.internal__static_BTSPLUS_TRespPutFile__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TRespPutFile, TRespPutFile.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.PutFile.internal__static_BTSPLUS_TRespPutFile__FieldAccessorTable; }
    }

    public const int FileTypeFieldNumber = 1;

    /// <summary>
    /// Each field pairs a has-flag with its value. The flag, not the value, decides whether the
    /// field is sized and written.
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

    /// <summary>
    /// Byte-string fields start as the empty ByteString, never null. SetSimGuid refuses null and
    /// ClearSimGuid restores Empty.
    /// </summary>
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

    /// <summary>
    /// None of the five fields is checked, so any instance, even an empty one, is initialized.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills the memoized size before writing; the returned value is not used here.
      CalcSerializedSize();
      string[] field_names = _tRespPutFileFieldNames;
      if (hasFileType) {
        // Names are picked by sorted position: 2 is FileType, 4 SimGuid, 3 Guid, 0 BlockCount and
        // 1 BlockIndex. The fields still go out in number order, 1 to 5.
        output.WriteUInt32(1, field_names[2], FileType);
      }
      if (hasSimGuid) {
        output.WriteBytes(2, field_names[4], SimGuid);
      }
      if (hasGuid) {
        output.WriteBytes(3, field_names[3], Guid);
      }
      if (hasBlockCount) {
        output.WriteUInt32(4, field_names[0], BlockCount);
      }
      if (hasBlockIndex) {
        output.WriteUInt32(5, field_names[1], BlockIndex);
      }
      // Unknown fields read earlier are written last and unchanged.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 marks the size as not yet computed; once computed it is returned without summing again.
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
    /// Adds up the present fields and the unknown fields once, then caches the sum. For example,
    /// FileType = 1, BlockCount = 10 and BlockIndex = 0, all set, cost 2 + 2 + 2 = 6 bytes: one tag
    /// byte and one varint byte each.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasFileType) {
        size += pb::CodedOutputStream.ComputeUInt32Size(1, FileType);
      }
      if (hasSimGuid) {
        // A byte string costs its tag byte, a varint length and the bytes themselves, so a 16-byte
        // SimGuid takes 1 + 1 + 16 = 18 bytes.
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
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// Each ParseFrom overload runs a new builder's MergeFrom over the input and returns its result
    /// through BuildParsed.
    /// </summary>
    public static TRespPutFile ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TRespPutFile ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TRespPutFile ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TRespPutFile ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TRespPutFile ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TRespPutFile ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TRespPutFile ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TRespPutFile ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Expects a varint length before the message and stops after that many bytes, which lets
    /// several replies share one stream.
    /// </summary>
    public static TRespPutFile ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static TRespPutFile ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Returns the same instance without copying. Immutability after building comes from the
    /// builder marking its result read-only.
    /// </summary>
    private TRespPutFile MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    /// <summary>
    /// The builder shares this reply until its first change, at which point it copies it.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(TRespPutFile prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TRespPutFile, TRespPutFile.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      /// <summary>
      /// The default is marked read-only, so the first setter copies it and DefaultInstance stays
      /// empty.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      internal Builder(TRespPutFile cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result is also held elsewhere (the default, a prototype or a built reply).
      /// PrepareBuilder then copies before any change.
      /// </summary>
      private bool resultIsReadOnly;

      private TRespPutFile result;

      /// <summary>
      /// Replaces a shared result with a fresh instance filled from it by MergeFrom. The flag is
      /// cleared first, because MergeFrom calls back into PrepareBuilder.
      /// </summary>
      private TRespPutFile PrepareBuilder() {
        if (resultIsReadOnly) {
          TRespPutFile original = result;
          result = new TRespPutFile();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TRespPutFile MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Only swaps the reference back to the default, leaving any reply already built untouched.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// While shared, the clone can share the same result. Once this builder has its own copy, the
      /// clone gets a separate one through MergeFrom.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.TRespPutFile.Descriptor; }
      }

      public override TRespPutFile DefaultInstanceForType {
        get { return TRespPutFile.DefaultInstance; }
      }

      /// <summary>
      /// Returns the result and marks it shared, so further edits on this builder copy it rather
      /// than changing the reply just returned.
      /// </summary>
      public override TRespPutFile BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// A message of another type is merged by the base class through its descriptor.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TRespPutFile) {
          return MergeFrom((TRespPutFile) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(TRespPutFile other) {
        // Merging the empty default would change nothing, so it returns before PrepareBuilder can
        // copy.
        if (other == TRespPutFile.DefaultInstance) return this;
        PrepareBuilder();
        // Each field present in other overwrites the one here. Fields absent in other keep their
        // current values.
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
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        // Built lazily on the first unknown tag, starting from the unknown fields already held, so
        // they accumulate across merges.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // Readers that give field names report tag 0 plus the name. The name is mapped to its
          // tag through the sorted table, and names not in the table are kept as unknown fields.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tRespPutFileFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tRespPutFileFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // A numeric tag of 0 is not a valid field, so parsing stops with an exception.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag closes this message when it is nested as a group. The unknown
              // fields collected so far are saved before returning.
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
              // ReadUInt32 returns whether it read a value, and that sets the presence flag.
              result.hasFileType = input.ReadUInt32(ref result.fileType_);
              break;
            }
            case 18: {
              // Reads a varint length and then that many bytes. A later occurrence of the same tag
              // replaces the earlier bytes.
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
          }
        }

        // End of input: the collected unknown fields are saved, as on the end-group path.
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
        set { SetFileType(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetFileType(uint value) {
        // Setters copy a shared result first, so a reply returned by BuildPartial stays as it was.
        PrepareBuilder();
        result.hasFileType = true;
        result.fileType_ = value;
        return this;
      }

      /// <summary>
      /// Clearing resets the flag and the value, so the field disappears from output and reads as
      /// 0.
      /// </summary>
      public Builder ClearFileType() {
        PrepareBuilder();
        result.hasFileType = false;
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
        // Null is refused. ClearSimGuid removes the field, while an empty ByteString sets it as
        // present and empty.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasSimGuid = true;
        result.simGuid_ = value;
        return this;
      }

      /// <summary>
      /// Back to Empty with the flag cleared, so nothing is written for field 2.
      /// </summary>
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

      /// <summary>
      /// Same rules as SimGuid: no null, and the flag is set even for an empty value.
      /// </summary>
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

      /// <summary>
      /// Any uint value is accepted; nothing relates BlockIndex to BlockCount here.
      /// </summary>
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

      /// <summary>
      /// Clears the flag and zeroes the value, so field 5 is left out of the output.
      /// </summary>
      public Builder ClearBlockIndex() {
        PrepareBuilder();
        result.hasBlockIndex = false;
        result.blockIndex_ = 0;
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
