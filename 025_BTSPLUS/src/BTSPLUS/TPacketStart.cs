/*
 * Carries one optional byte-string field, Guid, in an immutable protocol buffers message and moves
 * it to and from the wire format. The nested Builder edits a private instance, copying it on first
 * edit whenever it may be shared. BuildPartial hands that instance out and marks it shared again,
 * and every static parse method merges its input into a new builder and ends in BuildParsed.
 * Presence is tracked by its own flag, so a set but empty Guid is still written. The message
 * caches its serialized size after the first computation.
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
  /// Message TPacketStart of PlusCmd.proto (BTSPLUS.PlusCmd). The project does not carry that .proto file: its fields are the ones
  /// the callers use, with their types, numbered as the descriptor in that holder records them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TPacketStart : pb::GeneratedMessage<TPacketStart, TPacketStart.Builder>, ProtoInterface {
    /// <summary>
    /// Shared empty instance behind DefaultInstance and the starting point of new or cleared
    /// builders, which copy before editing so it is never changed.
    /// </summary>
    private static readonly TPacketStart defaultInstance;

    /// <summary>
    /// Kept in ordinal sorted order and aligned by index with the tags array, because named fields
    /// are looked up by binary search.
    /// </summary>
    private static readonly string[] _tPacketStartFieldNames;

    private static readonly uint[] _tPacketStartFieldTags;

    static TPacketStart() {
      defaultInstance = new TPacketStart().MakeReadOnly();
      _tPacketStartFieldNames = new string[] { "Guid",  };
      // Tag 10 is field number 1 shifted left three bits with length-delimited wire type 2,
      // matching case 10 in the stream merge.
      _tPacketStartFieldTags = new uint[] { 10,  };
      // Reading PlusCmd.Descriptor forces that type's static initialization first; the comparison
      // result is discarded.
      object.ReferenceEquals(global::BTSPLUS.PlusCmd.Descriptor, null);
    }

    private TPacketStart() { }

    public static TPacketStart DefaultInstance {
      get { return defaultInstance; }
    }

    public override TPacketStart DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TPacketStart ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.PlusCmd.internal__static_BTSPLUS_TPacketStart__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TPacketStart, TPacketStart.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.PlusCmd.internal__static_BTSPLUS_TPacketStart__FieldAccessorTable; }
    }

    public const int GuidFieldNumber = 1;

    /// <summary>
    /// Set only by the builder or the stream merge; it lets a Guid that was set to an empty string
    /// be told apart from one never set.
    /// </summary>
    private bool hasGuid;

    private pb::ByteString guid_ = pb::ByteString.Empty;

    public bool HasGuid {
      get { return hasGuid; }
    }

    public pb::ByteString Guid {
      get { return guid_; }
    }

    /// <summary>
    /// Always true, since the only field is optional.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Computes and caches the size before writing; the returned value is unused here.
      CalcSerializedSize();
      string[] field_names = _tPacketStartFieldNames;
      // A set Guid of 16 bytes is written as tag byte 10, a length byte of 16 and then the 16
      // bytes.
      if (hasGuid) {
        output.WriteBytes(1, field_names[0], Guid);
      }
      // Unrecognized fields kept from parsing are written after the known one, so they survive a
      // round trip.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means not computed yet; after the first computation the cached value is returned as is,
    /// and the builder does not reset it.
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
    /// For a 16-byte Guid: 1 tag byte + 1 length byte + 16 data bytes = 18; a 200-byte Guid needs a
    /// 2-byte length varint, giving 1 + 2 + 200 = 203; plus whatever the unknown fields take.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasGuid) {
        size += pb::CodedOutputStream.ComputeBytesSize(1, Guid);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// All ParseFrom overloads share one path: empty builder, merge of the whole input, then
    /// BuildParsed.
    /// </summary>
    public static TPacketStart ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TPacketStart ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TPacketStart ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TPacketStart ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TPacketStart ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TPacketStart ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TPacketStart ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TPacketStart ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Expects a varint length before the message and reads only that many bytes, leaving the
    /// stream at the next message.
    /// </summary>
    public static TPacketStart ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static TPacketStart ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Returns this instance untouched; the builder's flag, not the message, tracks that it must no
    /// longer be edited.
    /// </summary>
    private TPacketStart MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    /// <summary>
    /// The builder reuses this instance until its first edit.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(TPacketStart prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TPacketStart, TPacketStart.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      /// <summary>
      /// Begins on the shared default instance flagged read-only, so nothing is copied until a
      /// field is set.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      internal Builder(TPacketStart cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// Set while result may be seen by others; PrepareBuilder clears it by copying.
      /// </summary>
      private bool resultIsReadOnly;

      private TPacketStart result;

      /// <summary>
      /// Copies a shared result into a fresh instance before any edit. The flag is cleared before
      /// MergeFrom because MergeFrom calls PrepareBuilder, which would otherwise copy again and
      /// recurse without end.
      /// </summary>
      private TPacketStart PrepareBuilder() {
        if (resultIsReadOnly) {
          TPacketStart original = result;
          result = new TPacketStart();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TPacketStart MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Discards edits by returning to the default instance.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// Shares the result only while it is read-only; otherwise makes a copy through a merge, so
      /// the clones never edit one instance.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.TPacketStart.Descriptor; }
      }

      public override TPacketStart DefaultInstanceForType {
        get { return TPacketStart.DefaultInstance; }
      }

      /// <summary>
      /// Marks the result shared before returning it, so a later setter copies first instead of
      /// changing the returned message.
      /// </summary>
      public override TPacketStart BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Same-type messages use the typed merge; other messages fall to the base class's generic
      /// merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TPacketStart) {
          return MergeFrom((TPacketStart) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(TPacketStart other) {
        // Nothing is set on the default instance, so the merge is skipped without copying.
        if (other == TPacketStart.DefaultInstance) return this;
        PrepareBuilder();
        // A Guid set on other replaces this builder's Guid; if other has none, the current one
        // stays.
        if (other.HasGuid) {
          Guid = other.Guid;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Loops over tags until the input is exhausted, storing Guid and keeping every other field
      /// as an unknown field.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a name comes from a reader that reports fields by name; a known name
          // becomes its tag, and an unknown name is stored as an unknown field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tPacketStartFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tPacketStartFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // A numeric tag of 0 is rejected with an exception.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // On an end-group tag the message was read as a group and ends here, after saving
              // any unknown fields gathered so far.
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
            // The presence flag takes the read's return value; a repeated Guid field replaces the
            // earlier one.
            case 10: {
              result.hasGuid = input.ReadBytes(ref result.guid_);
              break;
            }
          }
        }

        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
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
      /// Rejects null before the copy-on-write step, so a failed call leaves the builder unchanged.
      /// </summary>
      public Builder SetGuid(pb::ByteString value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasGuid = true;
        result.guid_ = value;
        return this;
      }

      /// <summary>
      /// Resets the flag and sets Guid back to the empty byte string, so nothing is written for it.
      /// </summary>
      public Builder ClearGuid() {
        PrepareBuilder();
        result.hasGuid = false;
        result.guid_ = pb::ByteString.Empty;
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
