/*
 * Holds one optional byte-string field, Buf, and turns it to and from the protocol buffer wire
 * format through the Google.ProtocolBuffers runtime. Built messages are never changed; all changes
 * go through the nested Builder. The Builder shares a read-only message until its first change,
 * then copies it and edits the copy. ParseFrom creates a builder, merges the input into it through
 * the tag loop in MergeFrom, and builds the result. The wire size is worked out once and cached,
 * and WriteTo reuses it.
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
  /// Message TPacketCali of PlusCmd.proto (BTSPLUS.PlusCmd). The project does not carry that .proto file: its fields are the ones
  /// the callers use, with their types, numbered as the descriptor in that holder records them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TPacketCali : pb::GeneratedMessage<TPacketCali, TPacketCali.Builder>, ProtoInterface {
    /// <summary>
    /// One empty, read-only message shared by everyone: new builders start from it, and MergeFrom
    /// skips it because it carries nothing.
    /// </summary>
    private static readonly TPacketCali defaultInstance;

    /// <summary>
    /// Array.BinarySearch searches this array, so it must stay in ordinal order, with each entry at
    /// the same index as its tag.
    /// </summary>
    private static readonly string[] _tPacketCaliFieldNames;

    /// <summary>
    /// Tag 10 is field 1 shifted left three bits, with wire type 2 (length-delimited): 1&lt;&lt;3 |
    /// 2 = 10.
    /// </summary>
    private static readonly uint[] _tPacketCaliFieldTags;

    static TPacketCali() {
      defaultInstance = new TPacketCali().MakeReadOnly();
      _tPacketCaliFieldNames = new string[] { "Buf",  };
      _tPacketCaliFieldTags = new uint[] { 10,  };
      // Reads PlusCmd.Descriptor so that PlusCmd's static setup has run before the descriptor
      // accessors below are used; the comparison's result is thrown away.
      object.ReferenceEquals(global::BTSPLUS.PlusCmd.Descriptor, null);
    }

    private TPacketCali() { }

    public static TPacketCali DefaultInstance {
      get { return defaultInstance; }
    }

    public override TPacketCali DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TPacketCali ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.PlusCmd.internal__static_BTSPLUS_TPacketCali__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TPacketCali, TPacketCali.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.PlusCmd.internal__static_BTSPLUS_TPacketCali__FieldAccessorTable; }
    }

    public const int BufFieldNumber = 1;

    /// <summary>
    /// Kept apart from buf_ so that a Buf set explicitly to an empty string still counts as present
    /// and is written.
    /// </summary>
    private bool hasBuf;

    private pb::ByteString buf_ = pb::ByteString.Empty;

    public bool HasBuf {
      get { return hasBuf; }
    }

    public pb::ByteString Buf {
      get { return buf_; }
    }

    public override bool IsInitialized {
      get {
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _tPacketCaliFieldNames;
      // An absent Buf writes nothing. A present but empty Buf still writes its tag plus a zero
      // length, which is two bytes.
      if (hasBuf) {
        output.WriteBytes(1, field_names[0], Buf);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// A value of -1 means the size is not yet computed. Caching is sound because the builder
    /// copies the message before any change, so a message it has handed out never changes.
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
      if (hasBuf) {
        // Adds one tag byte, the varint length and the bytes themselves; a 3-byte Buf gives 1 + 1
        // + 3 = 5.
        size += pb::CodedOutputStream.ComputeBytesSize(1, Buf);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// Every ParseFrom overload follows the same steps: a fresh builder, a merge of the whole
    /// input, then BuildParsed.
    /// </summary>
    public static TPacketCali ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TPacketCali ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TPacketCali ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TPacketCali ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TPacketCali ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TPacketCali ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TPacketCali ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TPacketCali ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Reads a varint length prefix first and stops after that many bytes, so several messages can
    /// follow one another in one stream.
    /// </summary>
    public static TPacketCali ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static TPacketCali ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Nothing needs freezing here, because ByteString is immutable.
    /// </summary>
    private TPacketCali MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(TPacketCali prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TPacketCali, TPacketCali.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      internal Builder(TPacketCali cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True whenever result may also be held elsewhere: the default instance, a prototype, or a
      /// message already built. Any change must first call PrepareBuilder.
      /// </summary>
      private bool resultIsReadOnly;

      private TPacketCali result;

      /// <summary>
      /// Copy-on-write. The first change after construction or a build swaps in a new message and
      /// merges the old values into it. Later changes edit that copy directly until the next build.
      /// </summary>
      private TPacketCali PrepareBuilder() {
        if (resultIsReadOnly) {
          TPacketCali original = result;
          result = new TPacketCali();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TPacketCali MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A shared read-only result can be shared again. A result still being edited is copied, so
      /// the two builders never edit the same instance.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.TPacketCali.Descriptor; }
      }

      public override TPacketCali DefaultInstanceForType {
        get { return TPacketCali.DefaultInstance; }
      }

      /// <summary>
      /// Hands out the current result and marks it read-only, so the next setter on this builder
      /// makes a fresh copy and leaves the built message untouched.
      /// </summary>
      public override TPacketCali BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TPacketCali) {
          return MergeFrom((TPacketCali) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(TPacketCali other) {
        if (other == TPacketCali.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasBuf) {
          // Buf holds a single value, so a present value in other replaces the current one. It
          // passes through SetBuf and its null check.
          Buf = other.Buf;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        // ReadTag returns false at the end of the input, and the loop ends there.
        while (input.ReadTag(out tag, out field_name)) {
          // Some inputs report a field by name with tag 0. The name is mapped to its tag here, and
          // unknown names are kept as unknown fields.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tPacketCaliFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tPacketCaliFieldTags[field_ordinal];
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
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is read nested as a group. Any unknown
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
            case 10: {
              // ReadBytes fills buf_ in place, and its return value records whether the field is
              // now present.
              result.hasBuf = input.ReadBytes(ref result.buf_);
              break;
            }
          }
        }

        // The unknown-field set is rebuilt only when the input had fields this type does not know,
        // so unknown fields that were already held are kept.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasBuf {
        get { return result.hasBuf; }
      }

      public pb::ByteString Buf {
        get { return result.Buf; }
        set { SetBuf(value); }
      }

      public Builder SetBuf(pb::ByteString value) {
        // Rejects null, so Buf is never null; use ClearBuf to remove the field.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasBuf = true;
        result.buf_ = value;
        return this;
      }

      /// <summary>
      /// Marks the field absent and resets the value, so WriteTo leaves it out completely.
      /// </summary>
      public Builder ClearBuf() {
        PrepareBuilder();
        result.hasBuf = false;
        result.buf_ = pb::ByteString.Empty;
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
