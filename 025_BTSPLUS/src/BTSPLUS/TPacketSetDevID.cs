/*
 * Holds one optional unsigned device number in an immutable protocol buffers message and converts
 * it to and from the wire format. Callers fill a value through the nested Builder. The Builder
 * edits a private instance that it copies on first edit whenever that instance may be shared, and
 * BuildPartial hands it out and marks it shared again. Every static ParseFrom overload merges its
 * input into a fresh builder and ends in BuildParsed. A flag beside the value records whether it
 * was set, so an explicit zero is still written while an unset field writes nothing, and the
 * serialized size is cached after the first computation.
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
  /// Message TPacketSetDevID of PlusCmd.proto (BTSPLUS.PlusCmd). The project does not carry that .proto file: its fields are the ones
  /// the callers use, with their types, numbered as the descriptor in that holder records them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TPacketSetDevID : pb::GeneratedMessage<TPacketSetDevID, TPacketSetDevID.Builder>, ProtoInterface {
    /// <summary>
    /// Shared empty instance that DefaultInstance returns and that new or cleared builders start
    /// from; builders never edit it in place because they start out flagged read-only.
    /// </summary>
    private static readonly TPacketSetDevID defaultInstance;

    /// <summary>
    /// Must stay in ordinal sorted order and index-aligned with the tags array, because the stream
    /// merge finds a name by binary search and takes the tag at the same index.
    /// </summary>
    private static readonly string[] _tPacketSetDevIDFieldNames;

    private static readonly uint[] _tPacketSetDevIDFieldTags;

    static TPacketSetDevID() {
      defaultInstance = new TPacketSetDevID().MakeReadOnly();
      _tPacketSetDevIDFieldNames = new string[] { "NewDevID",  };
      // Tag 8 is field number 1 shifted left three bits with varint wire type 0, matching case 8
      // in the stream merge.
      _tPacketSetDevIDFieldTags = new uint[] { 8,  };
      // Reading PlusCmd.Descriptor runs that type's static initialization before this class's
      // descriptor accessors are used; the comparison result is discarded.
      object.ReferenceEquals(global::BTSPLUS.PlusCmd.Descriptor, null);
    }

    /// <summary>
    /// Private, so instances come only from the static default or from a builder.
    /// </summary>
    private TPacketSetDevID() { }

    public static TPacketSetDevID DefaultInstance {
      get { return defaultInstance; }
    }

    public override TPacketSetDevID DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TPacketSetDevID ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.PlusCmd.internal__static_BTSPLUS_TPacketSetDevID__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TPacketSetDevID, TPacketSetDevID.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.PlusCmd.internal__static_BTSPLUS_TPacketSetDevID__FieldAccessorTable; }
    }

    public const int NewDevIDFieldNumber = 1;

    /// <summary>
    /// Presence flag kept apart from the value so a field explicitly set to 0 is still written; the
    /// builder and the stream merge set it directly.
    /// </summary>
    private bool hasNewDevID;

    private uint newDevID_ = 0;

    public bool HasNewDevID {
      get { return hasNewDevID; }
    }

    [global::System.CLSCompliant(false)]
    public uint NewDevID {
      get { return newDevID_; }
    }

    /// <summary>
    /// Always true: the only field is optional, so no instance can lack a required value.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills the size cache before writing; the returned size is not used here.
      CalcSerializedSize();
      string[] field_names = _tPacketSetDevIDFieldNames;
      // Only a set field is written, as tag byte 8 followed by the value as a varint; 300 takes
      // two varint bytes.
      if (hasNewDevID) {
        output.WriteUInt32(1, field_names[0], NewDevID);
      }
      // Fields that were parsed but not recognized are written back after the known one, so a
      // parse-and-write round trip keeps them.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means not yet computed; once stored, the size is never recomputed, and the builder
    /// setters do not reset it, so read it only from a finished message.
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
    /// Adds one entry per set field plus the unknown fields: NewDevID = 300 gives 1 tag byte plus 2
    /// varint bytes, so 3; NewDevID = 0 with its flag set still counts 2, and an unset field counts
    /// 0.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasNewDevID) {
        size += pb::CodedOutputStream.ComputeUInt32Size(1, NewDevID);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// Each ParseFrom overload starts from an empty builder, merges the whole input and finishes
    /// with BuildParsed; the overloads differ only in the input source and whether an extension
    /// registry is passed.
    /// </summary>
    public static TPacketSetDevID ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TPacketSetDevID ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TPacketSetDevID ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TPacketSetDevID ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TPacketSetDevID ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TPacketSetDevID ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TPacketSetDevID ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TPacketSetDevID ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Reads a length prefix and then only that many bytes, so several messages can be read one
    /// after another from one stream.
    /// </summary>
    public static TPacketSetDevID ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static TPacketSetDevID ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Returns the same instance unchanged; being read-only is tracked by the builder's flag, not
    /// by the message.
    /// </summary>
    private TPacketSetDevID MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    /// <summary>
    /// The new builder shares this instance until its first edit, which copies it.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(TPacketSetDevID prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TPacketSetDevID, TPacketSetDevID.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      /// <summary>
      /// Starts on the shared default instance marked read-only, so the first edit makes a private
      /// copy.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      internal Builder(TPacketSetDevID cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result may be shared with a message already handed out or with the default
      /// instance; every edit must pass through PrepareBuilder while it is set.
      /// </summary>
      private bool resultIsReadOnly;

      private TPacketSetDevID result;

      /// <summary>
      /// Replaces a shared result with a fresh instance and merges the old values into it. The flag
      /// is cleared before MergeFrom because MergeFrom calls PrepareBuilder again, and with the
      /// flag still set that call would recurse without end.
      /// </summary>
      private TPacketSetDevID PrepareBuilder() {
        if (resultIsReadOnly) {
          TPacketSetDevID original = result;
          result = new TPacketSetDevID();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TPacketSetDevID MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Drops all edits by pointing back at the default instance; nothing is copied until the next
      /// edit.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A shared result may be shared again; an unshared one is copied through a merge, so the two
      /// builders never edit the same instance.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.TPacketSetDevID.Descriptor; }
      }

      public override TPacketSetDevID DefaultInstanceForType {
        get { return TPacketSetDevID.DefaultInstance; }
      }

      /// <summary>
      /// Marks the result shared before handing it out, so any later setter copies first and the
      /// returned message does not change under its holder; two calls with no edit between return
      /// the same instance.
      /// </summary>
      public override TPacketSetDevID BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Messages of this type take the typed merge below; any other message goes to the base
      /// class's generic merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TPacketSetDevID) {
          return MergeFrom((TPacketSetDevID) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(TPacketSetDevID other) {
        // The default instance has no field set, so merging it would change nothing, and the
        // copy-on-write step is skipped.
        if (other == TPacketSetDevID.DefaultInstance) return this;
        PrepareBuilder();
        // Only a field set on other overwrites this builder's value; an unset one leaves the
        // current value in place.
        if (other.HasNewDevID) {
          NewDevID = other.NewDevID;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the input reports none left, storing the known field and keeping
      /// everything else as unknown fields.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        // Created only when the first unknown field arrives, seeded from the unknown fields
        // already held, and stored back on every way out of the loop.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a name means the reader identified the field by name; the name is
          // mapped to its tag, and an unrecognized name is kept as an unknown field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tPacketSetDevIDFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tPacketSetDevIDFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // A numeric tag of 0 is never valid, so the parse stops with an exception.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is read as a group inside another
              // message; the unknown fields collected so far are saved before returning.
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
            // The read's return value becomes the presence flag; if the field occurs more than
            // once, the last value wins.
            case 8: {
              result.hasNewDevID = input.ReadUInt32(ref result.newDevID_);
              break;
            }
          }
        }

        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasNewDevID {
        get { return result.hasNewDevID; }
      }

      [global::System.CLSCompliant(false)]
      public uint NewDevID {
        get { return result.NewDevID; }
        set { SetNewDevID(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetNewDevID(uint value) {
        PrepareBuilder();
        result.hasNewDevID = true;
        result.newDevID_ = value;
        return this;
      }

      /// <summary>
      /// Resets both flag and value, so HasNewDevID reads false and NewDevID reads 0 again.
      /// </summary>
      public Builder ClearNewDevID() {
        PrepareBuilder();
        result.hasNewDevID = false;
        result.newDevID_ = 0;
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
