/*
 * Holds TRespResume, a protocol buffers message with no declared fields, so whatever arrives on
 * the wire is stored in its unknown-field set and written back out from there. The static
 * ParseFrom methods all create a Builder, merge the input into it and call BuildParsed. The
 * Builder shares the read-only default instance until the first merge, then works on a private
 * copy, and marks that copy shared again when it builds. Serialized size is worked out once per
 * instance and cached.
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
  /// Message TRespResume of PlusCmd.proto (BTSPLUS.PlusCmd). The project does not carry that .proto file: its fields are the ones
  /// the callers use, with their types, numbered as the descriptor in that holder records them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TRespResume : pb::GeneratedMessage<TRespResume, TRespResume.Builder>, ProtoInterface {
    /// <summary>
    /// Shared empty message created in the static constructor; builders begin from it, and
    /// MergeFrom skips it as having nothing to add.
    /// </summary>
    private static readonly TRespResume defaultInstance;

    /// <summary>
    /// Sorted field names for the ordinal binary search in MergeFrom; empty because no fields are
    /// declared, so every field arriving by name ends up unknown.
    /// </summary>
    private static readonly string[] _tRespResumeFieldNames;

    /// <summary>
    /// Wire tags lined up with _tRespResumeFieldNames by index; empty as well.
    /// </summary>
    private static readonly uint[] _tRespResumeFieldTags;

    static TRespResume() {
      // MakeReadOnly hands back the same object, so the default is a plain new empty message.
      defaultInstance = new TRespResume().MakeReadOnly();
      _tRespResumeFieldNames = new string[] {  };
      _tRespResumeFieldTags = new uint[] {  };
      // Touching PlusCmd.Descriptor runs PlusCmd's static initialization, which sets up the
      // descriptor and accessor table returned by Descriptor and InternalFieldAccessors; the
      // result of the comparison is not used.
      object.ReferenceEquals(global::BTSPLUS.PlusCmd.Descriptor, null);
    }

    /// <summary>
    /// Private: instances are made only by the static constructor and by Builder.PrepareBuilder.
    /// </summary>
    private TRespResume() { }

    public static TRespResume DefaultInstance {
      get { return defaultInstance; }
    }

    public override TRespResume DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TRespResume ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.PlusCmd.internal__static_BTSPLUS_TRespResume__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TRespResume, TRespResume.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.PlusCmd.internal__static_BTSPLUS_TRespResume__FieldAccessorTable; }
    }

    /// <summary>
    /// With no required fields, any instance is initialized.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Writes only the retained unknown fields, after CalcSerializedSize has filled the cached
    /// size.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _tRespResumeFieldNames;
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 marks the size as not yet computed; builders copy before changing a built message, so a
    /// cached size never goes stale.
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
    /// The size equals the unknown-field bytes: if they serialize to 12 bytes, 12 is stored and
    /// returned, and every later call returns the stored 12.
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
    /// All ParseFrom overloads follow one pattern: a fresh builder merges the data and BuildParsed
    /// yields the message; registry overloads just pass the registry into the merge.
    /// </summary>
    public static TRespResume ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TRespResume ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TRespResume ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TRespResume ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TRespResume ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TRespResume ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TRespResume ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TRespResume ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Expects a length prefix ahead of the message bytes, so consecutive messages can be read from
    /// one stream.
    /// </summary>
    public static TRespResume ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static TRespResume ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Nothing needs freezing, so the same instance is returned.
    /// </summary>
    private TRespResume MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    /// <summary>
    /// The builder shares this message read-only and copies it only on its first change.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(TRespResume prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TRespResume, TRespResume.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      /// <summary>
      /// Begins on the shared default marked read-only, so no message is allocated yet.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// Reached from CreateBuilder(prototype) and Clone; the message stays shared until the
      /// builder first changes it.
      /// </summary>
      internal Builder(TRespResume cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// Set while result may also be referenced elsewhere (default instance, prototype, or a
      /// message already built); changes must pass through PrepareBuilder.
      /// </summary>
      private bool resultIsReadOnly;

      private TRespResume result;

      /// <summary>
      /// Copy-on-write: a shared result is swapped for a new private instance and the old contents
      /// merged into it. Clearing the flag before MergeFrom(original) matters, because that call
      /// runs PrepareBuilder again and would otherwise recurse forever.
      /// </summary>
      private TRespResume PrepareBuilder() {
        if (resultIsReadOnly) {
          TRespResume original = result;
          result = new TRespResume();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      /// <summary>
      /// The base class changes the message through this property, so using it unshares result
      /// first.
      /// </summary>
      protected override TRespResume MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Resets by pointing back at the shared default; no copy is made.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A shared result is shared again; a private one is merged into a new builder so the two
      /// never write to the same instance.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.TRespResume.Descriptor; }
      }

      public override TRespResume DefaultInstanceForType {
        get { return TRespResume.DefaultInstance; }
      }

      /// <summary>
      /// Marks result shared before returning it, so a later change here copies instead of altering
      /// the returned message; repeated calls without changes return the same instance.
      /// </summary>
      public override TRespResume BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Messages of another type go to the base-class merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TRespResume) {
          return MergeFrom((TRespResume) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// The default instance is skipped without unsharing; otherwise only unknown fields are
      /// carried over.
      /// </summary>
      public override Builder MergeFrom(TRespResume other) {
        if (other == TRespResume.DefaultInstance) return this;
        PrepareBuilder();
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the input runs out or an end-group tag comes up. The unknown-field
      /// builder is made only when first needed, so input with no fields leaves UnknownFields
      /// unchanged.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // Inputs that name their fields give tag 0 with a name; the empty sorted table gives a
          // negative search result, so the field is stored as unknown.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tRespResumeFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tRespResumeFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // A bare tag 0 is rejected as invalid.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag closes this message when it was read as a group; collected
              // unknown fields are committed before returning.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // Every other tag is kept as an unknown field.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
          }
        }

        // Commits collected unknown fields once the input ends.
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
