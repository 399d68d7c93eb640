/*
 * Represents a message without declared fields whose whole content is its unknown fields, which
 * are read, kept and written back unchanged. A Builder is used for all construction and parsing.
 * It begins on a shared read-only default and switches to its own copy just before the first
 * write, which keeps that default and any prototype intact. The serialized size of a built message
 * is computed once and cached, and WriteTo fills the cache before writing.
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
  /// Message TRespStop of PlusCmd.proto (BTSPLUS.PlusCmd). The project does not carry that .proto file: its fields are the ones
  /// the callers use, with their types, numbered as the descriptor in that holder records them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TRespStop : pb::GeneratedMessage<TRespStop, TRespStop.Builder>, ProtoInterface {
    /// <summary>
    /// Single shared empty instance. DefaultInstance returns it, and new or cleared builders start
    /// from it. Since builders copy before writing, it never changes.
    /// </summary>
    private static readonly TRespStop defaultInstance;

    /// <summary>
    /// Names searched by MergeFrom, in ordinal order, when input gives field names rather than
    /// tags. Being empty, the array sends every named field to the unknown set.
    /// </summary>
    private static readonly string[] _tRespStopFieldNames;

    /// <summary>
    /// Tags matching the names array index for index.
    /// </summary>
    private static readonly uint[] _tRespStopFieldTags;

    static TRespStop() {
      defaultInstance = new TRespStop().MakeReadOnly();
      _tRespStopFieldNames = new string[] {  };
      _tRespStopFieldTags = new uint[] {  };
      // Only the read of PlusCmd.Descriptor matters here: it forces PlusCmd's static
      // initialization to run first, and the comparison result is unused.
      object.ReferenceEquals(global::BTSPLUS.PlusCmd.Descriptor, null);
    }

    /// <summary>
    /// Private, so instances are made only for the static default or by the Builder.
    /// </summary>
    private TRespStop() { }

    public static TRespStop DefaultInstance {
      get { return defaultInstance; }
    }

    public override TRespStop DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TRespStop ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.PlusCmd.internal__static_BTSPLUS_TRespStop__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TRespStop, TRespStop.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.PlusCmd.internal__static_BTSPLUS_TRespStop__FieldAccessorTable; }
    }

    /// <summary>
    /// There are no required fields, so any instance counts as complete.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Fills the size cache, then writes just the unknown fields, because nothing else is declared.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _tRespStopFieldNames;
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 marks a size not computed yet, since no real size is negative. The cached value assumes
    /// the instance does not change once built.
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
    /// Only unknown fields contribute, so for example a message parsed from zero bytes reports size
    /// 0.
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
    /// Every ParseFrom overload merges all of its input into a new builder and returns BuildParsed.
    /// The registry variants hand the registry to unknown-field parsing.
    /// </summary>
    public static TRespStop ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TRespStop ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TRespStop ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TRespStop ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TRespStop ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TRespStop ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TRespStop ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TRespStop ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Reads a length prefix and merges exactly that many bytes, which lets messages be read back
    /// to back from one stream.
    /// </summary>
    public static TRespStop ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static TRespStop ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// There is nothing mutable to freeze, so making the instance read-only simply returns it.
    /// </summary>
    private TRespStop MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    /// <summary>
    /// The builder shares this message until it is first changed.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(TRespStop prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TRespStop, TRespStop.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      /// <summary>
      /// The flag makes the shared default count as read-only, so PrepareBuilder copies it before
      /// any write.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// Keeps a reference to the given message rather than copying it. The first write then copies
      /// it instead of changing the original.
      /// </summary>
      internal Builder(TRespStop cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// While true, result belongs to someone else (the default, a prototype or a built message)
      /// and must be copied before writing.
      /// </summary>
      private bool resultIsReadOnly;

      private TRespStop result;

      /// <summary>
      /// Runs before every change. The flag is cleared before MergeFrom(original) because that
      /// merge calls PrepareBuilder itself and would otherwise recurse forever. When original is
      /// the default, the merge returns immediately and leaves an empty new instance.
      /// </summary>
      private TRespStop PrepareBuilder() {
        if (resultIsReadOnly) {
          TRespStop original = result;
          result = new TRespStop();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      /// <summary>
      /// Routed through PrepareBuilder so that whatever the base class modifies is this builder's
      /// own copy.
      /// </summary>
      protected override TRespStop MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Returns to the shared default with no allocation.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared safely between builders. A writable one is merged into a
      /// new builder so that the two do not affect each other afterwards.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.TRespStop.Descriptor; }
      }

      public override TRespStop DefaultInstanceForType {
        get { return TRespStop.DefaultInstance; }
      }

      /// <summary>
      /// Marks the result as shared, so the next change on this builder copies first and the
      /// message just returned stays unchanged.
      /// </summary>
      public override TRespStop BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Typed merge for the same message type; other messages are handled by the base class.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TRespStop) {
          return MergeFrom((TRespStop) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(TRespStop other) {
        // Merging the default changes nothing, so this step also avoids an unneeded copy.
        if (other == TRespStop.DefaultInstance) return this;
        PrepareBuilder();
        // Adds the incoming unknown fields to the ones already present instead of replacing them.
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Loops until ReadTag reports no more input. A zero tag that comes with a name goes through
      /// a binary search of the names array, which always misses here because the array is empty,
      /// so the field is stored as unknown. The unknown-field builder is created lazily from the
      /// current unknown fields, which keeps fields merged earlier.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tRespStopFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tRespStopFieldTags[field_ordinal];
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
              // A zero tag with no name is invalid input.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // This message ends at an enclosing group's end tag: the collected unknown fields
              // are saved and control returns to the caller, which keeps reading.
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

        // Left untouched when nothing unknown was read, so an empty input keeps the current set.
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
