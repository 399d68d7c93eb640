/*
 * Defines a protocol buffers message that declares no fields, together with a builder that shares
 * its result until the first change. Parsing runs through a new Builder: MergeFrom reads each tag,
 * and because no tag is known, everything read goes into the unknown field set. BuildPartial then
 * hands that result out and marks it shared. Writing emits only the unknown fields, and their
 * total size is cached after the first computation. The static constructor sets the default
 * instance and the lookup arrays, and it triggers PlusCmd's initialization, which the descriptor
 * properties read from.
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
  /// Message TRespESFileInfo of PlusCmd.proto (BTSPLUS.PlusCmd). The project does not carry that .proto file: its fields are the ones
  /// the callers use, with their types, numbered as the descriptor in that holder records them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TRespESFileInfo : pb::GeneratedMessage<TRespESFileInfo, TRespESFileInfo.Builder>, ProtoInterface {
    /// <summary>
    /// Set once in the static constructor. Builders start from it, Clear() returns to it, and
    /// MergeFrom(TRespESFileInfo) skips it by reference comparison.
    /// </summary>
    private static readonly TRespESFileInfo defaultInstance;

    /// <summary>
    /// Searched with BinarySearch under ordinal comparison, so its order matters; it is empty, so
    /// no name ever matches.
    /// </summary>
    private static readonly string[] _tRespESFileInfoFieldNames;

    /// <summary>
    /// Holds the tag for the name at the same index in _tRespESFileInfoFieldNames.
    /// </summary>
    private static readonly uint[] _tRespESFileInfoFieldTags;

    static TRespESFileInfo() {
      defaultInstance = new TRespESFileInfo().MakeReadOnly();
      _tRespESFileInfoFieldNames = new string[] {  };
      _tRespESFileInfoFieldTags = new uint[] {  };
      // Touching PlusCmd.Descriptor forces PlusCmd's static setup to run before Descriptor or
      // InternalFieldAccessors are read; the boolean result is thrown away.
      object.ReferenceEquals(global::BTSPLUS.PlusCmd.Descriptor, null);
    }

    /// <summary>
    /// Only the static constructor and Builder.PrepareBuilder create instances.
    /// </summary>
    private TRespESFileInfo() { }

    public static TRespESFileInfo DefaultInstance {
      get { return defaultInstance; }
    }

    public override TRespESFileInfo DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TRespESFileInfo ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.PlusCmd.internal__static_BTSPLUS_TRespESFileInfo__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TRespESFileInfo, TRespESFileInfo.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.PlusCmd.internal__static_BTSPLUS_TRespESFileInfo__FieldAccessorTable; }
    }

    /// <summary>
    /// No field is required, so this is always true and BuildParsed never rejects an instance for
    /// being incomplete.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Only unknown fields are written; an instance built from an empty builder writes zero bytes.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Computes and caches the size before writing.
      CalcSerializedSize();
      string[] field_names = _tRespESFileInfoFieldNames;
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 marks the size as not yet computed, since real sizes start at 0.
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
    /// Returns the cached size when present; otherwise adds up the unknown fields. For example, an
    /// unknown field number 3 holding the varint 5 costs 2 bytes, one for tag 24 and one for the
    /// value, and 2 is stored.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// All ParseFrom overloads create a new builder, merge the whole input into it and finish with
    /// BuildParsed.
    /// </summary>
    public static TRespESFileInfo ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TRespESFileInfo ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TRespESFileInfo ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TRespESFileInfo ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TRespESFileInfo ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TRespESFileInfo ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TRespESFileInfo ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TRespESFileInfo ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Reads a varint length first and stops after that many bytes, leaving the stream positioned
    /// at whatever follows.
    /// </summary>
    public static TRespESFileInfo ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static TRespESFileInfo ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Hands back this same object; the builder's resultIsReadOnly flag is what keeps it from
    /// further changes.
    /// </summary>
    private TRespESFileInfo MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    /// <summary>
    /// The returned builder points at this instance and copies it only when first changed.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(TRespESFileInfo prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TRespESFileInfo, TRespESFileInfo.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      /// <summary>
      /// Shares the default instance; the true flag ensures any change copies it first.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      internal Builder(TRespESFileInfo cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True whenever result may be seen outside this builder; cleared only by PrepareBuilder once
      /// result is a private copy.
      /// </summary>
      private bool resultIsReadOnly;

      private TRespESFileInfo result;

      /// <summary>
      /// Called before each change. If result is shared, a new instance replaces it and the old
      /// contents are merged in; the nested MergeFrom re-enters this method, finds the flag false
      /// and returns at once.
      /// </summary>
      private TRespESFileInfo PrepareBuilder() {
        if (resultIsReadOnly) {
          TRespESFileInfo original = result;
          result = new TRespESFileInfo();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TRespESFileInfo MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// While result is shared, the clone can share it too; once it is private, the clone takes a
      /// merged copy so edits stay separate.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.TRespESFileInfo.Descriptor; }
      }

      public override TRespESFileInfo DefaultInstanceForType {
        get { return TRespESFileInfo.DefaultInstance; }
      }

      /// <summary>
      /// Marks result shared before returning it, so a later change on this builder works on a copy
      /// and the returned message stays as it is.
      /// </summary>
      public override TRespESFileInfo BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Other message types fall back to the base class merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TRespESFileInfo) {
          return MergeFrom((TRespESFileInfo) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(TRespESFileInfo other) {
        // Merging the default adds nothing, so it returns without copying result.
        if (other == TRespESFileInfo.DefaultInstance) return this;
        PrepareBuilder();
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads until the stream ends or an end-group tag appears. Unknown fields go into a builder
      /// that is seeded from the current set and created only on first need.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A named field arrives with tag 0; since the names array is empty, the lookup always
          // fails and the field is parsed as unknown under its name.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tRespESFileInfoFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tRespESFileInfoFieldTags[field_ordinal];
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
              // Tag 0 with no name cannot be a field, so parsing stops with an exception.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag closes this message when it is nested as a group; the collected
              // unknown fields are saved and control returns to the outer reader.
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
          }
        }

        // Saves whatever unknown fields were collected once the input runs out.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
