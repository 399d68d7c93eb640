/*
 * Holds one move packet with eight optional fields and converts it to and from the protocol
 * buffers wire format. One field is a byte-string Guid; the other seven are unsigned integers for
 * the channels, the source device, unit and mapped channel, and the move type. Callers fill the
 * nested Builder, which copies a shared default or prototype on its first write and hands the
 * message out through Build or BuildPartial. Parsing runs from the static ParseFrom overloads into
 * Builder.MergeFrom, which dispatches on each wire tag. Each field has a has-flag, so only flagged
 * fields are written, sized or merged.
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
  /// Message TPacketMove of PlusCmd.proto (BTSPLUS.PlusCmd). The project does not carry that .proto file: its fields are the ones
  /// the callers use, with their types, numbered as the descriptor in that holder records them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TPacketMove : pb::GeneratedMessage<TPacketMove, TPacketMove.Builder>, ProtoInterface {
    /// <summary>
    /// Shared empty message with every has-flag false. New builders and Clear start from it, and
    /// MergeFrom skips it by a reference comparison.
    /// </summary>
    private static readonly TPacketMove defaultInstance;

    /// <summary>
    /// Field names in ordinal sort order, not field-number order, so the parser can binary-search a
    /// name from a name-keyed reader. Index i pairs with _tPacketMoveFieldTags[i], and WriteTo
    /// picks names by these sorted positions.
    /// </summary>
    private static readonly string[] _tPacketMoveFieldNames;

    /// <summary>
    /// Each tag is field number times 8 plus the wire type. DstCh is field 3 as a varint, so 3*8+0
    /// = 24. Guid is field 1, length-delimited, so 1*8+2 = 10.
    /// </summary>
    private static readonly uint[] _tPacketMoveFieldTags;

    static TPacketMove() {
      // MakeReadOnly returns the same object. The default stays empty because every builder copies
      // it in PrepareBuilder before writing.
      defaultInstance = new TPacketMove().MakeReadOnly();
      _tPacketMoveFieldNames = new string[] { "DstCh", "Guid", "MoveType", "SrcCh", "SrcDevID", "SrcDevType", "SrcMapChlID", "SrcUnitID",  };
      _tPacketMoveFieldTags = new uint[] { 24, 10, 64, 16, 40, 32, 56, 48,  };
      // The comparison result is discarded. Reading PlusCmd.Descriptor makes the runtime run
      // PlusCmd's type initializer, which the Descriptor and InternalFieldAccessors getters below
      // read from.
      object.ReferenceEquals(global::BTSPLUS.PlusCmd.Descriptor, null);
    }

    /// <summary>
    /// Private, so instances come only from the default, a Builder, or parsing.
    /// </summary>
    private TPacketMove() { }

    public static TPacketMove DefaultInstance {
      get { return defaultInstance; }
    }

    public override TPacketMove DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TPacketMove ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.PlusCmd.internal__static_BTSPLUS_TPacketMove__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TPacketMove, TPacketMove.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.PlusCmd.internal__static_BTSPLUS_TPacketMove__FieldAccessorTable; }
    }

    public const int GuidFieldNumber = 1;

    /// <summary>
    /// A presence flag that tells an unset Guid apart from one set to the empty byte string. guid_
    /// starts as ByteString.Empty, so Guid never returns null even while this is false.
    /// </summary>
    private bool hasGuid;

    private pb::ByteString guid_ = pb::ByteString.Empty;

    public bool HasGuid {
      get { return hasGuid; }
    }

    public pb::ByteString Guid {
      get { return guid_; }
    }

    public const int SrcChFieldNumber = 2;

    private bool hasSrcCh;

    /// <summary>
    /// Every uint field below follows the same pattern: a has-flag plus a value that reads 0 while
    /// unset, so HasX must be checked to tell an explicit 0 from absence.
    /// </summary>
    private uint srcCh_ = 0;

    public bool HasSrcCh {
      get { return hasSrcCh; }
    }

    [global::System.CLSCompliant(false)]
    public uint SrcCh {
      get { return srcCh_; }
    }

    public const int DstChFieldNumber = 3;

    private bool hasDstCh;

    private uint dstCh_ = 0;

    public bool HasDstCh {
      get { return hasDstCh; }
    }

    [global::System.CLSCompliant(false)]
    public uint DstCh {
      get { return dstCh_; }
    }

    public const int SrcDevTypeFieldNumber = 4;

    private bool hasSrcDevType;

    private uint srcDevType_ = 0;

    public bool HasSrcDevType {
      get { return hasSrcDevType; }
    }

    [global::System.CLSCompliant(false)]
    public uint SrcDevType {
      get { return srcDevType_; }
    }

    public const int SrcDevIDFieldNumber = 5;

    private bool hasSrcDevID;

    private uint srcDevID_ = 0;

    public bool HasSrcDevID {
      get { return hasSrcDevID; }
    }

    [global::System.CLSCompliant(false)]
    public uint SrcDevID {
      get { return srcDevID_; }
    }

    public const int SrcUnitIDFieldNumber = 6;

    private bool hasSrcUnitID;

    private uint srcUnitID_ = 0;

    public bool HasSrcUnitID {
      get { return hasSrcUnitID; }
    }

    [global::System.CLSCompliant(false)]
    public uint SrcUnitID {
      get { return srcUnitID_; }
    }

    public const int SrcMapChlIDFieldNumber = 7;

    private bool hasSrcMapChlID;

    private uint srcMapChlID_ = 0;

    public bool HasSrcMapChlID {
      get { return hasSrcMapChlID; }
    }

    [global::System.CLSCompliant(false)]
    public uint SrcMapChlID {
      get { return srcMapChlID_; }
    }

    public const int MoveTypeFieldNumber = 8;

    private bool hasMoveType;

    private uint moveType_ = 0;

    public bool HasMoveType {
      get { return hasMoveType; }
    }

    [global::System.CLSCompliant(false)]
    public uint MoveType {
      get { return moveType_; }
    }

    /// <summary>
    /// No field is required, so every instance counts as initialized and building never fails for
    /// missing fields.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Writes the flagged fields in ascending field-number order, each with its name at its sorted
    /// position. For example SrcCh, field 2, is passed field_names[3].
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Called only for its side effect of caching the size; the returned value is not used here.
      CalcSerializedSize();
      string[] field_names = _tPacketMoveFieldNames;
      if (hasGuid) {
        output.WriteBytes(1, field_names[1], Guid);
      }
      if (hasSrcCh) {
        output.WriteUInt32(2, field_names[3], SrcCh);
      }
      if (hasDstCh) {
        output.WriteUInt32(3, field_names[0], DstCh);
      }
      if (hasSrcDevType) {
        output.WriteUInt32(4, field_names[5], SrcDevType);
      }
      if (hasSrcDevID) {
        output.WriteUInt32(5, field_names[4], SrcDevID);
      }
      if (hasSrcUnitID) {
        output.WriteUInt32(6, field_names[7], SrcUnitID);
      }
      if (hasSrcMapChlID) {
        output.WriteUInt32(7, field_names[6], SrcMapChlID);
      }
      if (hasMoveType) {
        output.WriteUInt32(8, field_names[2], MoveType);
      }
      // Unknown fields kept from parsing go after the known ones, so fields this class does not
      // recognize survive a parse-and-write round trip.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means not yet computed. Once set, the value is returned by every later SerializedSize
    /// call without recounting.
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
    /// Sums each flagged field's tag bytes and value bytes, plus the unknown fields. For example
    /// SrcCh = 300 costs 1 tag byte plus 2 varint bytes, since 300 needs 9 bits at 7 per byte, for
    /// 3 in all. A 16-byte Guid costs 1 tag + 1 length + 16 = 18.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasGuid) {
        size += pb::CodedOutputStream.ComputeBytesSize(1, Guid);
      }
      if (hasSrcCh) {
        size += pb::CodedOutputStream.ComputeUInt32Size(2, SrcCh);
      }
      if (hasDstCh) {
        size += pb::CodedOutputStream.ComputeUInt32Size(3, DstCh);
      }
      if (hasSrcDevType) {
        size += pb::CodedOutputStream.ComputeUInt32Size(4, SrcDevType);
      }
      if (hasSrcDevID) {
        size += pb::CodedOutputStream.ComputeUInt32Size(5, SrcDevID);
      }
      if (hasSrcUnitID) {
        size += pb::CodedOutputStream.ComputeUInt32Size(6, SrcUnitID);
      }
      if (hasSrcMapChlID) {
        size += pb::CodedOutputStream.ComputeUInt32Size(7, SrcMapChlID);
      }
      if (hasMoveType) {
        size += pb::CodedOutputStream.ComputeUInt32Size(8, MoveType);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// Every ParseFrom overload takes one path: a fresh builder merges the input, and BuildParsed
    /// returns the message. They differ only in the input source and the extension registry.
    /// </summary>
    public static TPacketMove ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TPacketMove ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TPacketMove ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TPacketMove ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TPacketMove ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TPacketMove ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TPacketMove ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TPacketMove ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Reads a varint length prefix and then exactly that many bytes, so several messages can
    /// follow one another on one stream.
    /// </summary>
    public static TPacketMove ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static TPacketMove ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Returns this unchanged. Write protection comes from the builder setting resultIsReadOnly,
    /// not from any state on the message.
    /// </summary>
    private TPacketMove MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    /// <summary>
    /// The new builder shares this instance until its first write, when PrepareBuilder copies it.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(TPacketMove prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TPacketMove, TPacketMove.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      internal Builder(TPacketMove cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result is shared: the default, a prototype, or an instance already handed out
      /// by BuildPartial. Any write must first pass through PrepareBuilder.
      /// </summary>
      private bool resultIsReadOnly;

      private TPacketMove result;

      /// <summary>
      /// Copy-on-write: the first mutation after construction, Clear or BuildPartial creates a new
      /// message and merges the shared one into it, so the shared instance is never changed. The
      /// flag is cleared before MergeFrom because MergeFrom calls PrepareBuilder itself; with the
      /// flag still set, that call would recurse.
      /// </summary>
      private TPacketMove PrepareBuilder() {
        if (resultIsReadOnly) {
          TPacketMove original = result;
          result = new TPacketMove();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TPacketMove MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Falls back to the shared default without allocating; the next write copies again.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared by both builders, since neither writes into it before
      /// copying. A private result is merged into a new builder instead, so the two never share a
      /// mutable message.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.TPacketMove.Descriptor; }
      }

      public override TPacketMove DefaultInstanceForType {
        get { return TPacketMove.DefaultInstance; }
      }

      /// <summary>
      /// Hands out result and marks it shared, so a later write on this builder copies first
      /// instead of changing the message the caller holds. Two calls with no write between them
      /// return the same instance.
      /// </summary>
      public override TPacketMove BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Messages of other types go to the base class merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TPacketMove) {
          return MergeFrom((TPacketMove) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Copies only the fields that other has set, overwriting ours. For example, ours with
      /// SrcCh=1 and DstCh=2, merged with another that has only DstCh=5, gives SrcCh=1 and DstCh=5.
      /// </summary>
      public override Builder MergeFrom(TPacketMove other) {
        if (other == TPacketMove.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasGuid) {
          Guid = other.Guid;
        }
        if (other.HasSrcCh) {
          SrcCh = other.SrcCh;
        }
        if (other.HasDstCh) {
          DstCh = other.DstCh;
        }
        if (other.HasSrcDevType) {
          SrcDevType = other.SrcDevType;
        }
        if (other.HasSrcDevID) {
          SrcDevID = other.SrcDevID;
        }
        if (other.HasSrcUnitID) {
          SrcUnitID = other.SrcUnitID;
        }
        if (other.HasSrcMapChlID) {
          SrcMapChlID = other.SrcMapChlID;
        }
        if (other.HasMoveType) {
          MoveType = other.MoveType;
        }
        // Unknown fields from other are added to ours rather than replacing them.
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the input ends or an end-group tag is met. Unrecognized fields go into an
      /// UnknownFieldSet builder that is created only on the first such field, and it is stored
      /// back only if it exists.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag paired with a name comes from a name-keyed reader. The name is mapped to
          // its numeric tag through the sorted names, and a name not found is kept as an unknown
          // field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tPacketMoveFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tPacketMoveFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // A real zero tag stands for field number 0, which the wire format never allows.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it was read as a group. The pending
              // unknown fields are stored before returning so they are not lost.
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
              // Each case reads straight into result, which is private after the PrepareBuilder
              // call above. The has-flag takes the reader's return value. A repeated tag
              // overwrites the earlier value, so the last occurrence wins.
              result.hasGuid = input.ReadBytes(ref result.guid_);
              break;
            }
            case 16: {
              result.hasSrcCh = input.ReadUInt32(ref result.srcCh_);
              break;
            }
            case 24: {
              result.hasDstCh = input.ReadUInt32(ref result.dstCh_);
              break;
            }
            case 32: {
              result.hasSrcDevType = input.ReadUInt32(ref result.srcDevType_);
              break;
            }
            case 40: {
              result.hasSrcDevID = input.ReadUInt32(ref result.srcDevID_);
              break;
            }
            case 48: {
              result.hasSrcUnitID = input.ReadUInt32(ref result.srcUnitID_);
              break;
            }
            case 56: {
              result.hasSrcMapChlID = input.ReadUInt32(ref result.srcMapChlID_);
              break;
            }
            case 64: {
              result.hasMoveType = input.ReadUInt32(ref result.moveType_);
              break;
            }
          }
        }

        // Stores the unknown fields collected during the loop, if any were seen.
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
      /// Rejects null, so Guid never holds null. An empty byte string is accepted and still sets
      /// HasGuid.
      /// </summary>
      public Builder SetGuid(pb::ByteString value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasGuid = true;
        result.guid_ = value;
        return this;
      }

      /// <summary>
      /// Resets to the empty byte string rather than null, keeping the message getter non-null.
      /// </summary>
      public Builder ClearGuid() {
        PrepareBuilder();
        result.hasGuid = false;
        result.guid_ = pb::ByteString.Empty;
        return this;
      }

      public bool HasSrcCh {
        get { return result.hasSrcCh; }
      }

      [global::System.CLSCompliant(false)]
      public uint SrcCh {
        get { return result.SrcCh; }
        set { SetSrcCh(value); }
      }

      /// <summary>
      /// Any value, including 0, is accepted. Setting 0 still sets the flag, so the field is
      /// written on the wire, unlike a cleared field.
      /// </summary>
      [global::System.CLSCompliant(false)]
      public Builder SetSrcCh(uint value) {
        PrepareBuilder();
        result.hasSrcCh = true;
        result.srcCh_ = value;
        return this;
      }

      /// <summary>
      /// Clearing both drops the flag and resets the value to 0, so a later Set or merge starts
      /// from the same state as a fresh message.
      /// </summary>
      public Builder ClearSrcCh() {
        PrepareBuilder();
        result.hasSrcCh = false;
        result.srcCh_ = 0;
        return this;
      }

      public bool HasDstCh {
        get { return result.hasDstCh; }
      }

      [global::System.CLSCompliant(false)]
      public uint DstCh {
        get { return result.DstCh; }
        set { SetDstCh(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetDstCh(uint value) {
        PrepareBuilder();
        result.hasDstCh = true;
        result.dstCh_ = value;
        return this;
      }

      public Builder ClearDstCh() {
        PrepareBuilder();
        result.hasDstCh = false;
        result.dstCh_ = 0;
        return this;
      }

      public bool HasSrcDevType {
        get { return result.hasSrcDevType; }
      }

      [global::System.CLSCompliant(false)]
      public uint SrcDevType {
        get { return result.SrcDevType; }
        set { SetSrcDevType(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetSrcDevType(uint value) {
        PrepareBuilder();
        result.hasSrcDevType = true;
        result.srcDevType_ = value;
        return this;
      }

      public Builder ClearSrcDevType() {
        PrepareBuilder();
        result.hasSrcDevType = false;
        result.srcDevType_ = 0;
        return this;
      }

      public bool HasSrcDevID {
        get { return result.hasSrcDevID; }
      }

      [global::System.CLSCompliant(false)]
      public uint SrcDevID {
        get { return result.SrcDevID; }
        set { SetSrcDevID(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetSrcDevID(uint value) {
        PrepareBuilder();
        result.hasSrcDevID = true;
        result.srcDevID_ = value;
        return this;
      }

      public Builder ClearSrcDevID() {
        PrepareBuilder();
        result.hasSrcDevID = false;
        result.srcDevID_ = 0;
        return this;
      }

      public bool HasSrcUnitID {
        get { return result.hasSrcUnitID; }
      }

      [global::System.CLSCompliant(false)]
      public uint SrcUnitID {
        get { return result.SrcUnitID; }
        set { SetSrcUnitID(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetSrcUnitID(uint value) {
        PrepareBuilder();
        result.hasSrcUnitID = true;
        result.srcUnitID_ = value;
        return this;
      }

      public Builder ClearSrcUnitID() {
        PrepareBuilder();
        result.hasSrcUnitID = false;
        result.srcUnitID_ = 0;
        return this;
      }

      public bool HasSrcMapChlID {
        get { return result.hasSrcMapChlID; }
      }

      [global::System.CLSCompliant(false)]
      public uint SrcMapChlID {
        get { return result.SrcMapChlID; }
        set { SetSrcMapChlID(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetSrcMapChlID(uint value) {
        PrepareBuilder();
        result.hasSrcMapChlID = true;
        result.srcMapChlID_ = value;
        return this;
      }

      public Builder ClearSrcMapChlID() {
        PrepareBuilder();
        result.hasSrcMapChlID = false;
        result.srcMapChlID_ = 0;
        return this;
      }

      public bool HasMoveType {
        get { return result.hasMoveType; }
      }

      [global::System.CLSCompliant(false)]
      public uint MoveType {
        get { return result.MoveType; }
        set { SetMoveType(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetMoveType(uint value) {
        PrepareBuilder();
        result.hasMoveType = true;
        result.moveType_ = value;
        return this;
      }

      public Builder ClearMoveType() {
        PrepareBuilder();
        result.hasMoveType = false;
        result.moveType_ = 0;
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
