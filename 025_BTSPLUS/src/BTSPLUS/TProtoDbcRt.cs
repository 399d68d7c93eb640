/*
 * Holds an unsigned channel number and a byte buffer as an immutable Protocol Buffers message of
 * RtData, and converts it to and from the binary wire format. Instances are made only through the
 * nested Builder. The Builder shares a read-only message until the first change and then copies
 * it, so the default instance and already built messages are never altered. Parsing runs ParseFrom
 * into Builder.MergeFrom, which reads tag after tag into the builder's private result and keeps
 * anything unrecognised. Writing runs WriteTo, which sizes the message first and then emits only
 * the fields whose has-flag is set, followed by the kept unknown fields.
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
  /// Message TProtoDbcRt of RtData.proto (BTSPLUS.RtData), fields and numbers as its embedded descriptor gives them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoDbcRt : pb::GeneratedMessage<TProtoDbcRt, TProtoDbcRt.Builder>, ProtoInterface {
    /// <summary>
    /// Shared empty message with no field set; new builders start from it, and MergeFrom checks for
    /// it by reference and treats it as having nothing to copy.
    /// </summary>
    private static readonly TProtoDbcRt defaultInstance;

    /// <summary>
    /// Names are kept in ordinal sort order so that MergeFrom can binary-search a name read from
    /// the input; index i pairs with the tag at index i of _tProtoDbcRtFieldTags.
    /// </summary>
    private static readonly string[] _tProtoDbcRtFieldNames;

    /// <summary>
    /// Each tag is the field number shifted left by three, plus the wire type: AuxChlNo is
    /// 1&lt;&lt;3|0 = 8 (varint) and DbcBuf is 2&lt;&lt;3|2 = 18 (length-delimited).
    /// </summary>
    private static readonly uint[] _tProtoDbcRtFieldTags;

    static TProtoDbcRt() {
      defaultInstance = new TProtoDbcRt().MakeReadOnly();
      _tProtoDbcRtFieldNames = new string[] { "AuxChlNo", "DbcBuf",  };
      _tProtoDbcRtFieldTags = new uint[] { 8, 18,  };
      // The comparison's result is discarded; reading RtData.Descriptor forces RtData's type
      // initialization, so the descriptor and accessor table returned below are ready before first
      // use.
      object.ReferenceEquals(global::BTSPLUS.RtData.Descriptor, null);
    }

    /// <summary>
    /// Private, so outside code gets instances only from DefaultInstance, ParseFrom or a Builder.
    /// </summary>
    private TProtoDbcRt() { }

    public static TProtoDbcRt DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoDbcRt DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoDbcRt ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.RtData.internal__static_BTSPLUS_TProtoDbcRt__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoDbcRt, TProtoDbcRt.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.RtData.internal__static_BTSPLUS_TProtoDbcRt__FieldAccessorTable; }
    }

    public const int AuxChlNoFieldNumber = 1;

    /// <summary>
    /// Presence is kept apart from the value, so an AuxChlNo explicitly set to 0 is still written,
    /// while one never set (also 0) is left out.
    /// </summary>
    private bool hasAuxChlNo;

    private uint auxChlNo_ = 0;

    public bool HasAuxChlNo {
      get { return hasAuxChlNo; }
    }

    [global::System.CLSCompliant(false)]
    public uint AuxChlNo {
      get { return auxChlNo_; }
    }

    public const int DbcBufFieldNumber = 2;

    private bool hasDbcBuf;

    private pb::ByteString dbcBuf_ = pb::ByteString.Empty;

    public bool HasDbcBuf {
      get { return hasDbcBuf; }
    }

    public pb::ByteString DbcBuf {
      get { return dbcBuf_; }
    }

    /// <summary>
    /// Always true because no field is required; any mix of set and unset fields can be built and
    /// serialized.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// The size is computed first so the memo is filled before any bytes go out. Fields are written
    /// in field-number order, each only when its has-flag is set, and the unknown fields kept from
    /// parsing come last.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      // Here the sorted name order matches field order, so index 0 is AuxChlNo and index 1 is
      // DbcBuf; each name is passed along with its number.
      string[] field_names = _tProtoDbcRtFieldNames;
      if (hasAuxChlNo) {
        output.WriteUInt32(1, field_names[0], AuxChlNo);
      }
      if (hasDbcBuf) {
        output.WriteBytes(2, field_names[1], DbcBuf);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means "not yet computed", since every real size is zero or more; the first computation is
    /// cached and reused afterwards.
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
    /// Adds up tag-plus-payload bytes for each set field plus the unknown fields. Example: AuxChlNo
    /// = 300 takes 1 tag byte and a 2-byte varint (3 bytes); a 10-byte DbcBuf takes 1 tag byte, 1
    /// length byte and 10 data bytes (12 bytes); with no unknown fields the total is 15.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasAuxChlNo) {
        size += pb::CodedOutputStream.ComputeUInt32Size(1, AuxChlNo);
      }
      if (hasDbcBuf) {
        size += pb::CodedOutputStream.ComputeBytesSize(2, DbcBuf);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// Every ParseFrom overload takes the same path: a fresh builder merges the input, then
    /// BuildParsed returns the message. A registry, when given, reaches ParseUnknownField through
    /// MergeFrom.
    /// </summary>
    public static TProtoDbcRt ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoDbcRt ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoDbcRt ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoDbcRt ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoDbcRt ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoDbcRt ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TProtoDbcRt ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoDbcRt ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Reads a varint length prefix and then only that many bytes, so several messages can be read
    /// back to back from one stream.
    /// </summary>
    public static TProtoDbcRt ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static TProtoDbcRt ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Returns the same instance: the message holds only a uint and an immutable ByteString, so
    /// there is nothing to freeze; read-only status lives in the builder's resultIsReadOnly flag.
    /// </summary>
    private TProtoDbcRt MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(TProtoDbcRt prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoDbcRt, TProtoDbcRt.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      /// <summary>
      /// Starts by sharing the default instance; PrepareBuilder copies it only when a change is
      /// first made.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// Used by ToBuilder and CreateBuilder(prototype); the prototype is shared, not copied, until
      /// the first change.
      /// </summary>
      internal Builder(TProtoDbcRt cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result may also be held elsewhere (the default instance, a prototype, or a
      /// message already returned by BuildPartial) and so must not be written to.
      /// </summary>
      private bool resultIsReadOnly;

      private TProtoDbcRt result;

      /// <summary>
      /// Copy-on-write step that every mutator calls first. When result is shared, a new empty
      /// message replaces it and the old message's set fields are merged in; from then on result
      /// belongs to this builder alone.
      /// </summary>
      private TProtoDbcRt PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoDbcRt original = result;
          result = new TProtoDbcRt();
          // The flag is cleared before MergeFrom runs, because MergeFrom and the setters it calls
          // invoke PrepareBuilder again; with the flag still set, each call would start another
          // copy and recurse without end.
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TProtoDbcRt MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Drops every set field and unknown field by pointing back at the shared default instance,
      /// without making a copy.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A shared result can stay shared by the clone. A private result is copied through
      /// MergeFrom, so later changes to either builder do not reach the other.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.TProtoDbcRt.Descriptor; }
      }

      public override TProtoDbcRt DefaultInstanceForType {
        get { return TProtoDbcRt.DefaultInstance; }
      }

      /// <summary>
      /// Marks result as shared before returning it, so any later change through this builder
      /// copies it first and the returned message stays as it was.
      /// </summary>
      public override TProtoDbcRt BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoDbcRt) {
          return MergeFrom((TProtoDbcRt) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(TProtoDbcRt other) {
        // The default instance has nothing set, so merging it would change nothing; returning
        // early also avoids the copy PrepareBuilder would make.
        if (other == TProtoDbcRt.DefaultInstance) return this;
        PrepareBuilder();
        // Only fields set in other are copied, and they overwrite this builder's values; fields
        // unset in other keep their current values.
        if (other.HasAuxChlNo) {
          AuxChlNo = other.AuxChlNo;
        }
        if (other.HasDbcBuf) {
          DbcBuf = other.DbcBuf;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the input ends or an end-group tag arrives, writing recognised fields
      /// straight into result's private fields. A field that appears more than once keeps its last
      /// value.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        // Created only when the first unrecognised field appears, seeded with the unknown fields
        // already held.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // Tag 0 together with a name means the input identifies fields by name. The name is
          // mapped through the sorted table, e.g. "DbcBuf" is found at index 1 and becomes tag 18;
          // a name not found is kept as an unknown field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoDbcRtFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoDbcRtFieldTags[field_ordinal];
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
              // Tag 0 without a name is not a valid field, so parsing stops with an exception.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag closes this message when it is read as a group inside another
              // message; the unknown fields gathered so far are stored before returning.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // Any other tag is kept as an unknown field and written back by WriteTo. This
              // includes a known field number with an unexpected wire type, such as 16 (field 2 as
              // a varint).
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              // The read call returns whether a value was read, and that result becomes the
              // has-flag.
              result.hasAuxChlNo = input.ReadUInt32(ref result.auxChlNo_);
              break;
            }
            case 18: {
              result.hasDbcBuf = input.ReadBytes(ref result.dbcBuf_);
              break;
            }
          }
        }

        // Stores the gathered unknown fields when the input ends without an end-group tag.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      /// <summary>
      /// Builder getters read result directly without calling PrepareBuilder, so reading never
      /// triggers a copy.
      /// </summary>
      public bool HasAuxChlNo {
        get { return result.hasAuxChlNo; }
      }

      [global::System.CLSCompliant(false)]
      public uint AuxChlNo {
        get { return result.AuxChlNo; }
        set { SetAuxChlNo(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetAuxChlNo(uint value) {
        PrepareBuilder();
        result.hasAuxChlNo = true;
        result.auxChlNo_ = value;
        return this;
      }

      /// <summary>
      /// Resets the value to 0 and marks the field absent, so WriteTo and SerializedSize leave it
      /// out.
      /// </summary>
      public Builder ClearAuxChlNo() {
        PrepareBuilder();
        result.hasAuxChlNo = false;
        result.auxChlNo_ = 0;
        return this;
      }

      public bool HasDbcBuf {
        get { return result.hasDbcBuf; }
      }

      public pb::ByteString DbcBuf {
        get { return result.DbcBuf; }
        set { SetDbcBuf(value); }
      }

      public Builder SetDbcBuf(pb::ByteString value) {
        // Null is refused before any copy is made; ByteString.Empty is accepted and still marks
        // the field present, so it is written as a zero-length field.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasDbcBuf = true;
        result.dbcBuf_ = value;
        return this;
      }

      /// <summary>
      /// Restores the empty buffer and clears the has-flag, so the field is no longer written.
      /// </summary>
      public Builder ClearDbcBuf() {
        PrepareBuilder();
        result.hasDbcBuf = false;
        result.dbcBuf_ = pb::ByteString.Empty;
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
