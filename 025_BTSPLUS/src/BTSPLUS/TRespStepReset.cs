/*
 * Represents a message that declares no fields, so it serializes and parses only unknown fields
 * and carries them through unchanged. Messages are built through the nested Builder. The Builder
 * starts from a shared read-only default instance. It copies that instance into a fresh one the
 * first time anything is written or merged, so the default and any prototype are never changed. A
 * built message caches its serialized size on first request, and WriteTo fills that cache before
 * writing.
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
  /// Message TRespStepReset of PlusCmd.proto (BTSPLUS.PlusCmd). The project does not carry that .proto file: its fields are the ones
  /// the callers use, with their types, numbered as the descriptor in that holder records them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TRespStepReset : pb::GeneratedMessage<TRespStepReset, TRespStepReset.Builder>, ProtoInterface {
    /// <summary>
    /// Shared empty instance returned by DefaultInstance and taken by every new or cleared Builder
    /// as its starting value. It stays unchanged because builders copy it before any write.
    /// </summary>
    private static readonly TRespStepReset defaultInstance;

    /// <summary>
    /// Field names in ordinal order, searched by MergeFrom when the input supplies a field name
    /// instead of a tag. The array is empty here, so every named field ends up as unknown.
    /// </summary>
    private static readonly string[] _tRespStepResetFieldNames;

    /// <summary>
    /// Wire tags that sit at the same index as their names in the names array.
    /// </summary>
    private static readonly uint[] _tRespStepResetFieldTags;

    static TRespStepReset() {
      defaultInstance = new TRespStepReset().MakeReadOnly();
      _tRespStepResetFieldNames = new string[] {  };
      _tRespStepResetFieldTags = new uint[] {  };
      // The comparison result is thrown away. The point is reading PlusCmd.Descriptor, which makes
      // the runtime run PlusCmd's static initialization before this type is used.
      object.ReferenceEquals(global::BTSPLUS.PlusCmd.Descriptor, null);
    }

    /// <summary>
    /// Private, so instances come only from the static default or from a Builder.
    /// </summary>
    private TRespStepReset() { }

    public static TRespStepReset DefaultInstance {
      get { return defaultInstance; }
    }

    public override TRespStepReset DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TRespStepReset ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.PlusCmd.internal__static_BTSPLUS_TRespStepReset__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TRespStepReset, TRespStepReset.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.PlusCmd.internal__static_BTSPLUS_TRespStepReset__FieldAccessorTable; }
    }

    /// <summary>
    /// With no required fields, an instance is never reported incomplete.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// The size is computed and cached first. Only unknown fields are then written, since there are
    /// no declared ones.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _tRespStepResetFieldNames;
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means not yet computed, because a real size is never negative. Once set, the value is
    /// kept, which relies on the instance not changing after it is built.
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
    /// The size is exactly that of the unknown fields. For example, an instance parsed from an
    /// empty buffer has size 0.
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
    /// Each ParseFrom overload creates a new builder, merges the whole input into it and returns
    /// BuildParsed's result. The overloads that take a registry pass it on to unknown-field
    /// parsing.
    /// </summary>
    public static TRespStepReset ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TRespStepReset ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TRespStepReset ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TRespStepReset ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TRespStepReset ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TRespStepReset ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TRespStepReset ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TRespStepReset ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Reads a length prefix first and then merges only that many bytes, so several messages can
    /// follow one another on one stream.
    /// </summary>
    public static TRespStepReset ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static TRespStepReset ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// There is no mutable state to freeze, so marking the instance read-only just returns it.
    /// </summary>
    private TRespStepReset MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    /// <summary>
    /// The new builder shares this instance until its first change.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(TRespStepReset prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TRespStepReset, TRespStepReset.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      /// <summary>
      /// Marking the shared default read-only makes PrepareBuilder copy it before the first write.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// Wraps the given message without copying it. Because the flag is set, the first write
      /// copies the message instead of changing it.
      /// </summary>
      internal Builder(TRespStepReset cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result is shared with the default, a prototype or an already built message and
      /// must not be written.
      /// </summary>
      private bool resultIsReadOnly;

      private TRespStepReset result;

      /// <summary>
      /// Copy-on-write step that runs before any change. The flag is cleared before
      /// MergeFrom(original) because that MergeFrom calls PrepareBuilder again, and with the flag
      /// still set it would recurse without end. Merging the default returns at once, so a fresh
      /// builder ends up holding an empty new instance.
      /// </summary>
      private TRespStepReset PrepareBuilder() {
        if (resultIsReadOnly) {
          TRespStepReset original = result;
          result = new TRespStepReset();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      /// <summary>
      /// Access by the base class goes through PrepareBuilder, so the base class always receives a
      /// private, writable instance.
      /// </summary>
      protected override TRespStepReset MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Goes back to the shared default without allocating anything.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result cannot change, so both builders may share it. A writable result is
      /// merged into a new builder so that later edits stay separate.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.TRespStepReset.Descriptor; }
      }

      public override TRespStepReset DefaultInstanceForType {
        get { return TRespStepReset.DefaultInstance; }
      }

      /// <summary>
      /// After this call the builder treats the returned message as shared. A later change
      /// therefore copies it first, and the returned message stays as it was.
      /// </summary>
      public override TRespStepReset BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// A message of the same type takes the typed merge, and anything else goes to the base class
      /// merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TRespStepReset) {
          return MergeFrom((TRespStepReset) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(TRespStepReset other) {
        // The default has nothing to merge, so no copy is made and the builder is left as it was.
        if (other == TRespStepReset.DefaultInstance) return this;
        PrepareBuilder();
        // The incoming unknown fields are combined with the ones already held rather than
        // replacing them.
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until ReadTag reports the end of input. A zero tag that comes with a name is
      /// looked up in the names array and turned into its tag. With an empty array the lookup
      /// always misses, and the field is kept as unknown. The unknown-field builder is created only
      /// when first needed, seeded from the current unknown fields so that earlier ones survive.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tRespStepResetFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tRespStepResetFieldTags[field_ordinal];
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
              // A zero tag without a name is not valid protocol buffer data.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message inside an enclosing group. The unknown fields
              // gathered so far are stored, and control returns to the caller, which keeps
              // reading.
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

        // UnknownFields is replaced only when something was read, so merging empty input leaves
        // the existing set alone.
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
