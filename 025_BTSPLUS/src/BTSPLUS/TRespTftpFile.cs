/*
 * Carries one optional unsigned value, FileType (field 1), along with a presence flag so that an
 * explicit 0 can be told apart from an absent value. Building and parsing go through the nested
 * Builder. It starts on a shared read-only default and copies it into a fresh instance before the
 * first SetFileType, ClearFileType or merge, so the default and prototypes stay unchanged. WriteTo
 * and CalcSerializedSize emit FileType only when present, followed by any unknown fields. The size
 * is cached after its first calculation. Parsing maps tag 8, or the name "FileType" when the input
 * uses names, onto the field and keeps every other tag as unknown.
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
  /// Message TRespTftpFile of PlusCmd.proto (BTSPLUS.PlusCmd). The project does not carry that .proto file: its fields are the ones
  /// the callers use, with their types, numbered as the descriptor in that holder records them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TRespTftpFile : pb::GeneratedMessage<TRespTftpFile, TRespTftpFile.Builder>, ProtoInterface {
    /// <summary>
    /// Shared empty instance used by DefaultInstance and as the start of every new or cleared
    /// builder. Builders copy before writing, so it never gains a FileType.
    /// </summary>
    private static readonly TRespTftpFile defaultInstance;

    private static readonly string[] _tRespTftpFileFieldNames;

    private static readonly uint[] _tRespTftpFileFieldTags;

    static TRespTftpFile() {
      defaultInstance = new TRespTftpFile().MakeReadOnly();
      // The names must stay in ordinal order for MergeFrom's binary search, with each tag at the
      // same index as its name. "FileType" maps to 8, which is field 1 shifted left three bits
      // with wire type 0 (varint).
      _tRespTftpFileFieldNames = new string[] { "FileType",  };
      _tRespTftpFileFieldTags = new uint[] { 8,  };
      // Reading PlusCmd.Descriptor makes PlusCmd's static initialization run before this type is
      // used; the comparison result is discarded.
      object.ReferenceEquals(global::BTSPLUS.PlusCmd.Descriptor, null);
    }

    /// <summary>
    /// Private, so instances come only from the default or a Builder.
    /// </summary>
    private TRespTftpFile() { }

    public static TRespTftpFile DefaultInstance {
      get { return defaultInstance; }
    }

    public override TRespTftpFile DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TRespTftpFile ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.PlusCmd.internal__static_BTSPLUS_TRespTftpFile__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TRespTftpFile, TRespTftpFile.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.PlusCmd.internal__static_BTSPLUS_TRespTftpFile__FieldAccessorTable; }
    }

    /// <summary>
    /// The field number used by WriteTo and ComputeUInt32Size.
    /// </summary>
    public const int FileTypeFieldNumber = 1;

    /// <summary>
    /// Presence flag. When it is false, FileType reads 0 and the field is not written at all.
    /// </summary>
    private bool hasFileType;

    /// <summary>
    /// Holds the value only when hasFileType is set, and stays 0 otherwise.
    /// </summary>
    private uint fileType_ = 0;

    public bool HasFileType {
      get { return hasFileType; }
    }

    /// <summary>
    /// The attribute is needed because uint is not CLS-compliant.
    /// </summary>
    [global::System.CLSCompliant(false)]
    public uint FileType {
      get { return fileType_; }
    }

    /// <summary>
    /// FileType is optional, so an instance is always complete, with or without it.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _tRespTftpFileFieldNames;
      // An absent field is skipped entirely, while a present value of 0 is still written.
      if (hasFileType) {
        output.WriteUInt32(1, field_names[0], FileType);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means not computed yet, since real sizes are never negative. The cache relies on the
    /// instance staying unchanged after it is built.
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
      // Example: FileType 5 costs one tag byte plus one varint byte, 2 bytes in total. FileType
      // 300 needs a two-byte varint, so the total is 3. An absent field adds nothing, and unknown
      // fields are added after it.
      if (hasFileType) {
        size += pb::CodedOutputStream.ComputeUInt32Size(1, FileType);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// Each ParseFrom overload merges all its input into a new builder and returns BuildParsed. The
    /// registry variants pass the registry on to unknown-field parsing.
    /// </summary>
    public static TRespTftpFile ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TRespTftpFile ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TRespTftpFile ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TRespTftpFile ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TRespTftpFile ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TRespTftpFile ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TRespTftpFile ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TRespTftpFile ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Reads a length prefix and merges only that many bytes, so messages can be read one after
    /// another from one stream.
    /// </summary>
    public static TRespTftpFile ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static TRespTftpFile ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Nothing needs freezing, so this just returns the same instance.
    /// </summary>
    private TRespTftpFile MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    /// <summary>
    /// The new builder shares this message until its first change.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(TRespTftpFile prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TRespTftpFile, TRespTftpFile.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      /// <summary>
      /// Because the flag is set, the first write copies the shared default instead of changing it.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// Keeps the given message by reference. The read-only flag makes the first write copy it, so
      /// the prototype's FileType never changes.
      /// </summary>
      internal Builder(TRespTftpFile cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result is shared and must be copied before any field is written.
      /// </summary>
      private bool resultIsReadOnly;

      private TRespTftpFile result;

      /// <summary>
      /// Copy-on-write step called by every mutator. The flag is cleared before MergeFrom(original)
      /// because that merge calls PrepareBuilder again and would otherwise recurse without end. The
      /// merge then carries FileType and unknown fields into the fresh instance.
      /// </summary>
      private TRespTftpFile PrepareBuilder() {
        if (resultIsReadOnly) {
          TRespTftpFile original = result;
          result = new TRespTftpFile();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      /// <summary>
      /// Goes through PrepareBuilder, so the base class only ever edits this builder's own copy.
      /// </summary>
      protected override TRespTftpFile MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Drops any FileType and unknown fields by returning to the shared default, without
      /// allocating.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result is shared as is. A writable one is merged into a new builder so that a
      /// later SetFileType on either builder does not reach the other.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.TRespTftpFile.Descriptor; }
      }

      public override TRespTftpFile DefaultInstanceForType {
        get { return TRespTftpFile.DefaultInstance; }
      }

      /// <summary>
      /// Hands out the current instance and marks it shared, so a later SetFileType copies first
      /// and the returned message keeps its value.
      /// </summary>
      public override TRespTftpFile BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Same-type messages take the typed merge, and others go through the base class merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TRespTftpFile) {
          return MergeFrom((TRespTftpFile) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(TRespTftpFile other) {
        // The default has no FileType and no unknown fields, so the builder is left as is and no
        // copy is made.
        if (other == TRespTftpFile.DefaultInstance) return this;
        PrepareBuilder();
        // Only a present value is copied, so merging a message without FileType keeps this
        // builder's value. The assignment goes through SetFileType.
        if (other.HasFileType) {
          FileType = other.FileType;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the input ends. A zero tag with a name is resolved through the names
      /// array, so "FileType" becomes tag 8, and an unmatched name is kept as unknown. The
      /// unknown-field builder is created on first need from the existing unknown fields, so
      /// earlier ones are kept.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tRespTftpFileFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tRespTftpFileFieldTags[field_ordinal];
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
              // A zero tag with no name is invalid data.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // Reaching an enclosing group's end tag ends this message. Collected unknown fields
              // are saved and the caller continues reading.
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
              // ReadUInt32 writes straight into result, which PrepareBuilder has already made
              // private, and its return value becomes the presence flag. If field 1 appears more
              // than once, the last value wins.
              result.hasFileType = input.ReadUInt32(ref result.fileType_);
              break;
            }
          }
        }

        // Replaced only when unknown fields were actually read.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      /// <summary>
      /// Reads the current instance, which may still be the shared default, and so reports false
      /// until a value is set or merged.
      /// </summary>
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
        PrepareBuilder();
        result.hasFileType = true;
        result.fileType_ = value;
        return this;
      }

      /// <summary>
      /// Resets both the value and the flag, so a later WriteTo leaves the field out and
      /// CalcSerializedSize counts nothing for it.
      /// </summary>
      public Builder ClearFileType() {
        PrepareBuilder();
        result.hasFileType = false;
        result.fileType_ = 0;
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
