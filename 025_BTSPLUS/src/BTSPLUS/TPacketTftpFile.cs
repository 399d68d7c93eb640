/*
 * Holds an immutable protocol-buffer message with three optional fields, an unsigned FileType, a
 * byte-string FileName and an unsigned TftpPort, each paired with a flag that records whether it
 * was set. The nested Builder sets and clears those fields on a private copy it makes on the first
 * change, and BuildPartial returns that copy and marks it read-only. Parsing fills the fields from
 * their wire tags and keeps anything else as unknown fields. WriteTo emits only fields whose flag
 * is set, in field-number order, then the unknown fields. An unset field and one set to its
 * default, 0 or empty, read alike, so only the Has properties tell them apart.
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
  /// Message TPacketTftpFile of PlusCmd.proto (BTSPLUS.PlusCmd). The project does not carry that .proto file: its fields are the ones
  /// the callers use, with their types, numbered as the descriptor in that holder records them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TPacketTftpFile : pb::GeneratedMessage<TPacketTftpFile, TPacketTftpFile.Builder>, ProtoInterface {
    /// <summary>
    /// Empty shared instance with every flag false; new Builders start from it.
    /// </summary>
    private static readonly TPacketTftpFile defaultInstance;

    /// <summary>
    /// Kept in ordinal order for the binary search in MergeFrom, so a name's index is not its field
    /// number: "FileType" sits at index 1 but is field 1, and "FileName" at index 0 is field 2.
    /// </summary>
    private static readonly string[] _tPacketTftpFileFieldNames;

    private static readonly uint[] _tPacketTftpFileFieldTags;

    static TPacketTftpFile() {
      defaultInstance = new TPacketTftpFile().MakeReadOnly();
      _tPacketTftpFileFieldNames = new string[] { "FileName", "FileType", "TftpPort",  };
      // Tags pair with the names by index: FileName 18 is field 2 length-delimited (2 << 3 | 2),
      // FileType 8 is field 1 varint, and TftpPort 24 is field 3 varint (3 << 3 | 0).
      _tPacketTftpFileFieldTags = new uint[] { 18, 8, 24,  };
      // Touches the PlusCmd descriptor holder so its static setup has run before this type is
      // used; the comparison result is discarded.
      object.ReferenceEquals(global::BTSPLUS.PlusCmd.Descriptor, null);
    }

    private TPacketTftpFile() { }

    public static TPacketTftpFile DefaultInstance {
      get { return defaultInstance; }
    }

    public override TPacketTftpFile DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TPacketTftpFile ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.PlusCmd.internal__static_BTSPLUS_TPacketTftpFile__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TPacketTftpFile, TPacketTftpFile.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.PlusCmd.internal__static_BTSPLUS_TPacketTftpFile__FieldAccessorTable; }
    }

    public const int FileTypeFieldNumber = 1;

    /// <summary>
    /// Set by the Builder or the parser; while false, FileType still returns 0 and WriteTo leaves
    /// field 1 out.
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

    public const int FileNameFieldNumber = 2;

    private bool hasFileName;

    /// <summary>
    /// Starts as the empty byte string, not null, so FileName never returns null even when unset.
    /// </summary>
    private pb::ByteString fileName_ = pb::ByteString.Empty;

    public bool HasFileName {
      get { return hasFileName; }
    }

    /// <summary>
    /// Raw bytes with no text encoding applied; a caller that wants a string has to decode them
    /// itself.
    /// </summary>
    public pb::ByteString FileName {
      get { return fileName_; }
    }

    public const int TftpPortFieldNumber = 3;

    private bool hasTftpPort;

    private uint tftpPort_ = 0;

    public bool HasTftpPort {
      get { return hasTftpPort; }
    }

    [global::System.CLSCompliant(false)]
    public uint TftpPort {
      get { return tftpPort_; }
    }

    /// <summary>
    /// No field is required, so any message, even an empty one, counts as complete.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills the size cache first; the returned value is not used for writing.
      CalcSerializedSize();
      string[] field_names = _tPacketTftpFileFieldNames;
      // Fields go out in field-number order 1, 2, 3, which differs from the name table order,
      // hence field_names[1], [0] and [2].
      if (hasFileType) {
        output.WriteUInt32(1, field_names[1], FileType);
      }
      if (hasFileName) {
        output.WriteBytes(2, field_names[0], FileName);
      }
      if (hasTftpPort) {
        output.WriteUInt32(3, field_names[2], TftpPort);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 marks a size not yet computed; it is set once and never reset.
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
    /// Sums the tagged size of each set field, then the unknown fields. Example: FileType 1 takes 1
    /// tag byte + 1 value byte = 2, a 5-byte FileName takes 1 tag + 1 length byte + 5 = 7, and
    /// TftpPort 300 takes 1 + 2 = 3, so 12 bytes in all.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasFileType) {
        size += pb::CodedOutputStream.ComputeUInt32Size(1, FileType);
      }
      if (hasFileName) {
        size += pb::CodedOutputStream.ComputeBytesSize(2, FileName);
      }
      if (hasTftpPort) {
        size += pb::CodedOutputStream.ComputeUInt32Size(3, TftpPort);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    public static TPacketTftpFile ParseFrom(pb::ByteString data) {
      // All ParseFrom overloads build a fresh Builder, merge the input into it and freeze the
      // result with BuildParsed.
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TPacketTftpFile ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TPacketTftpFile ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TPacketTftpFile ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TPacketTftpFile ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TPacketTftpFile ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TPacketTftpFile ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TPacketTftpFile ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TPacketTftpFile ParseDelimitedFrom(global::System.IO.Stream input) {
      // Delimited form: a varint length comes first, so one message can be taken out of a stream
      // that holds several.
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static TPacketTftpFile ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Nothing to freeze: there are no repeated fields, and the scalar fields are only written
    /// through a Builder's private copy.
    /// </summary>
    private TPacketTftpFile MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    /// <summary>
    /// The new Builder shares this instance until its first change.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(TPacketTftpFile prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TPacketTftpFile, TPacketTftpFile.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      public Builder() {
        // Starts from the shared default with resultIsReadOnly true, so the default is copied
        // before the first write.
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      internal Builder(TPacketTftpFile cloneFrom) {
        // The prototype is shared, not copied, until the first change.
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result may be shared: the default instance, a prototype or a message already
      /// built.
      /// </summary>
      private bool resultIsReadOnly;

      private TPacketTftpFile result;

      /// <summary>
      /// Makes result private before a write: a new message takes the shared one's set fields
      /// through MergeFrom, which finds the flag already false and does not copy again.
      /// </summary>
      private TPacketTftpFile PrepareBuilder() {
        if (resultIsReadOnly) {
          TPacketTftpFile original = result;
          result = new TPacketTftpFile();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TPacketTftpFile MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        // Resets by pointing at the shared default rather than clearing fields, so messages built
        // before stay intact.
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      public override Builder Clone() {
        // A read-only result can be shared by both builders; a private one is copied through
        // MergeFrom, so the clones never share a writable message.
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.TPacketTftpFile.Descriptor; }
      }

      public override TPacketTftpFile DefaultInstanceForType {
        get { return TPacketTftpFile.DefaultInstance; }
      }

      /// <summary>
      /// A second call without changes returns the same instance; after any call, the next setter
      /// copies again instead of altering the returned message.
      /// </summary>
      public override TPacketTftpFile BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        // Messages of this type take the typed merge; any other IMessage goes to the base class
        // merge.
        if (other is TPacketTftpFile) {
          return MergeFrom((TPacketTftpFile) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(TPacketTftpFile other) {
        // Merging the empty default is a no-op and also skips the copy.
        if (other == TPacketTftpFile.DefaultInstance) return this;
        PrepareBuilder();
        // Only fields set in other overwrite this Builder; a field unset in other leaves its value
        // alone. Example: merging {FileType 2} into {FileType 1, TftpPort 300} gives {FileType 2,
        // TftpPort 300}.
        if (other.HasFileType) {
          FileType = other.FileType;
        }
        if (other.HasFileName) {
          FileName = other.FileName;
        }
        if (other.HasTftpPort) {
          TftpPort = other.TftpPort;
        }
        // Unknown fields of both messages are combined rather than replaced.
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads until the input ends or an end-group tag closes an enclosing group; a later
      /// occurrence of a field overwrites an earlier one.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // Name-based input reports tag 0 with a name; the name is turned into its wire tag, or
          // kept as unknown when it is not in the table.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tPacketTftpFileFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tPacketTftpFileFieldTags[field_ordinal];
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
              // A real zero tag is invalid and aborts parsing with an exception.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag means this message sits inside a group; unknown fields read so
              // far are stored before returning.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // Any other tag, including a known field number with an unexpected wire type such as
              // 10 for field 1, is kept as an unknown field and written back out by WriteTo.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              // ReadUInt32 fills the field in place, and its return value becomes the flag.
              result.hasFileType = input.ReadUInt32(ref result.fileType_);
              break;
            }
            case 18: {
              // The bytes are stored as read, with no decoding.
              result.hasFileName = input.ReadBytes(ref result.fileName_);
              break;
            }
            case 24: {
              result.hasTftpPort = input.ReadUInt32(ref result.tftpPort_);
              break;
            }
          }
        }

        // Stored only when something unknown was read, so existing unknown fields are otherwise
        // left as they are.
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
        // The setter goes through SetFileType, so it also sets the flag and copies a shared result
        // first.
        set { SetFileType(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetFileType(uint value) {
        PrepareBuilder();
        result.hasFileType = true;
        result.fileType_ = value;
        return this;
      }

      public Builder ClearFileType() {
        PrepareBuilder();
        result.hasFileType = false;
        // Restores 0 and the flag, so the field is again left out of the output.
        result.fileType_ = 0;
        return this;
      }

      public bool HasFileName {
        get { return result.hasFileName; }
      }

      public pb::ByteString FileName {
        get { return result.FileName; }
        set { SetFileName(value); }
      }

      public Builder SetFileName(pb::ByteString value) {
        // Null is refused before the copy step, so a failed call leaves the Builder unchanged; an
        // empty ByteString is accepted and counts as set.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasFileName = true;
        result.fileName_ = value;
        return this;
      }

      public Builder ClearFileName() {
        PrepareBuilder();
        result.hasFileName = false;
        // Restores the empty byte string and clears the flag, so FileName stays non-null.
        result.fileName_ = pb::ByteString.Empty;
        return this;
      }

      public bool HasTftpPort {
        get { return result.hasTftpPort; }
      }

      [global::System.CLSCompliant(false)]
      public uint TftpPort {
        get { return result.TftpPort; }
        set { SetTftpPort(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetTftpPort(uint value) {
        PrepareBuilder();
        // Any uint is stored without a range check; larger values need longer varints, so 300
        // takes 2 bytes on the wire.
        result.hasTftpPort = true;
        result.tftpPort_ = value;
        return this;
      }

      public Builder ClearTftpPort() {
        PrepareBuilder();
        result.hasTftpPort = false;
        // Back to 0 with the flag cleared, so field 3 is no longer written.
        result.tftpPort_ = 0;
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
