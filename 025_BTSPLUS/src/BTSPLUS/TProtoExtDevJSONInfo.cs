/*
 * Defines a protocol buffer message with three optional fields, together with its Builder: a uint
 * TotalSize as field 1, a uint Crc32 as field 2 and a byte buffer Buf as field 3. Messages come
 * only from the Builder or from the static ParseFrom methods, which run a fresh Builder's
 * MergeFrom over the input and then build. The Builder shares one message instance with its source
 * until the first change, when PrepareBuilder copies it. BuildPartial then marks that instance
 * read-only again, so later setters do not alter the returned message. Serialization writes only
 * the fields whose has-flag is set, in field-number order, followed by any unknown fields kept
 * from parsing.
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
  /// Message TProtoExtDevJSONInfo of PutFile.proto (BTSPLUS.PutFile), fields and numbers as its embedded descriptor gives them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoExtDevJSONInfo : pb::GeneratedMessage<TProtoExtDevJSONInfo, TProtoExtDevJSONInfo.Builder>, ProtoInterface {
    /// <summary>
    /// Shared empty message returned by DefaultInstance; builders start from it and Clear returns
    /// to it, and builders copy it before making any change.
    /// </summary>
    private static readonly TProtoExtDevJSONInfo defaultInstance;

    /// <summary>
    /// Names are kept in ordinal sorted order rather than field-number order, because the parse
    /// loop looks them up with Array.BinarySearch; entry i pairs with the wire tag at the same
    /// index of _tProtoExtDevJSONInfoFieldTags.
    /// </summary>
    private static readonly string[] _tProtoExtDevJSONInfoFieldNames;

    /// <summary>
    /// Each wire tag is the field number shifted left by three plus the wire type: TotalSize
    /// 1&lt;&lt;3|0 = 8 and Crc32 2&lt;&lt;3|0 = 16 are varints, and Buf 3&lt;&lt;3|2 = 26 is
    /// length-delimited. The order mirrors the name array, so Buf's 26 comes first.
    /// </summary>
    private static readonly uint[] _tProtoExtDevJSONInfoFieldTags;

    static TProtoExtDevJSONInfo() {
      defaultInstance = new TProtoExtDevJSONInfo().MakeReadOnly();
      _tProtoExtDevJSONInfoFieldNames = new string[] { "Buf", "Crc32", "TotalSize",  };
      _tProtoExtDevJSONInfoFieldTags = new uint[] { 26, 16, 8,  };
      // Reads PutFile.Descriptor and discards the result, which makes the PutFile class initialize
      // its static state before Descriptor and InternalFieldAccessors read it.
      object.ReferenceEquals(global::BTSPLUS.PutFile.Descriptor, null);
    }

    /// <summary>
    /// Private, so outside code gets instances only through builders, parsing or DefaultInstance.
    /// </summary>
    private TProtoExtDevJSONInfo() { }

    public static TProtoExtDevJSONInfo DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoExtDevJSONInfo DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoExtDevJSONInfo ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.PutFile.internal__static_BTSPLUS_TProtoExtDevJSONInfo__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoExtDevJSONInfo, TProtoExtDevJSONInfo.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.PutFile.internal__static_BTSPLUS_TProtoExtDevJSONInfo__FieldAccessorTable; }
    }

    public const int TotalSizeFieldNumber = 1;

    /// <summary>
    /// Presence flag that tells an explicit 0 apart from an unset field and decides whether WriteTo
    /// emits field 1.
    /// </summary>
    private bool hasTotalSize;

    private uint totalSize_ = 0;

    public bool HasTotalSize {
      get { return hasTotalSize; }
    }

    [global::System.CLSCompliant(false)]
    public uint TotalSize {
      get { return totalSize_; }
    }

    public const int Crc32FieldNumber = 2;

    private bool hasCrc32;

    private uint crc32_ = 0;

    public bool HasCrc32 {
      get { return hasCrc32; }
    }

    [global::System.CLSCompliant(false)]
    public uint Crc32 {
      get { return crc32_; }
    }

    public const int BufFieldNumber = 3;

    private bool hasBuf;

    /// <summary>
    /// Starts as ByteString.Empty rather than null, so Buf can be read even when HasBuf is false.
    /// </summary>
    private pb::ByteString buf_ = pb::ByteString.Empty;

    public bool HasBuf {
      get { return hasBuf; }
    }

    public pb::ByteString Buf {
      get { return buf_; }
    }

    /// <summary>
    /// No required fields are checked, so this is always true and an initialization check never
    /// rejects the message.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills memoizedSerializedSize before writing; the output order below is field 1, 2, 3,
      // whatever the order of the name array.
      CalcSerializedSize();
      string[] field_names = _tProtoExtDevJSONInfoFieldNames;
      if (hasTotalSize) {
        // field_names is sorted by name, so index 2 is "TotalSize", index 1 is "Crc32" and index 0
        // is "Buf".
        output.WriteUInt32(1, field_names[2], TotalSize);
      }
      if (hasCrc32) {
        output.WriteUInt32(2, field_names[1], Crc32);
      }
      if (hasBuf) {
        output.WriteBytes(3, field_names[0], Buf);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means not yet computed; the first CalcSerializedSize call stores the total here, and
    /// later calls return it unchanged.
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
      if (hasTotalSize) {
        // Example: a TotalSize of 300 costs 1 tag byte plus a 2-byte varint, 3 bytes in all.
        size += pb::CodedOutputStream.ComputeUInt32Size(1, TotalSize);
      }
      if (hasCrc32) {
        size += pb::CodedOutputStream.ComputeUInt32Size(2, Crc32);
      }
      if (hasBuf) {
        // Counts the tag, the length prefix and the payload; a 10-byte Buf adds 1 + 1 + 10 = 12
        // bytes.
        size += pb::CodedOutputStream.ComputeBytesSize(3, Buf);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    public static TProtoExtDevJSONInfo ParseFrom(pb::ByteString data) {
      // Every ParseFrom overload takes the same path: a new builder, MergeFrom over the whole
      // input, then BuildParsed. Fields absent from the input keep their defaults, and unknown
      // fields are retained.
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoExtDevJSONInfo ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoExtDevJSONInfo ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoExtDevJSONInfo ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoExtDevJSONInfo ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoExtDevJSONInfo ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TProtoExtDevJSONInfo ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoExtDevJSONInfo ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TProtoExtDevJSONInfo ParseDelimitedFrom(global::System.IO.Stream input) {
      // The delimited form expects a varint length before the message bytes, so several messages
      // can be read in turn from one stream.
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static TProtoExtDevJSONInfo ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Returns the same instance; read-only behaviour comes from the builder's resultIsReadOnly
    /// flag, not from any change made here.
    /// </summary>
    private TProtoExtDevJSONInfo MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    /// <summary>
    /// The new builder shares this message until its first change, when PrepareBuilder copies it.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(TProtoExtDevJSONInfo prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoExtDevJSONInfo, TProtoExtDevJSONInfo.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      /// <summary>
      /// Starts on the shared default instance; nothing is allocated until a setter or merge calls
      /// PrepareBuilder.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      internal Builder(TProtoExtDevJSONInfo cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result is shared with another owner (the default instance, a cloned message or
      /// an already built result) and must be copied before any write.
      /// </summary>
      private bool resultIsReadOnly;

      private TProtoExtDevJSONInfo result;

      /// <summary>
      /// Copy-on-write step. For example, after CreateBuilder(msg).SetCrc32(5), a new message
      /// receives msg's fields through MergeFrom and then the new Crc32, while msg stays as it was.
      /// resultIsReadOnly is cleared before MergeFrom, so the PrepareBuilder call inside that merge
      /// does not copy again.
      /// </summary>
      private TProtoExtDevJSONInfo PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoExtDevJSONInfo original = result;
          result = new TProtoExtDevJSONInfo();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TProtoExtDevJSONInfo MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Drops the working copy and points back at the shared default, so the next change starts
      /// from an empty message.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A shared result can be shared again. A private working copy is instead merged into a new
      /// builder, so the two builders never write to the same instance.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.TProtoExtDevJSONInfo.Descriptor; }
      }

      public override TProtoExtDevJSONInfo DefaultInstanceForType {
        get { return TProtoExtDevJSONInfo.DefaultInstance; }
      }

      /// <summary>
      /// Marks the result read-only so that any later setter on this builder copies it first and
      /// leaves the returned message unchanged; calling this twice returns the same instance.
      /// </summary>
      public override TProtoExtDevJSONInfo BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Messages of any other type go through the base class's merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoExtDevJSONInfo) {
          return MergeFrom((TProtoExtDevJSONInfo) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(TProtoExtDevJSONInfo other) {
        // Merging the default instance adds nothing, so it returns before PrepareBuilder forces a
        // copy.
        if (other == TProtoExtDevJSONInfo.DefaultInstance) return this;
        PrepareBuilder();
        // Only fields the other message has set are copied, and each one overwrites this builder's
        // value; Buf is replaced, not appended to.
        if (other.HasTotalSize) {
          TotalSize = other.TotalSize;
        }
        if (other.HasCrc32) {
          Crc32 = other.Crc32;
        }
        if (other.HasBuf) {
          Buf = other.Buf;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        // Values read from the stream overwrite earlier ones. Unknown fields go into a builder
        // seeded with the existing ones, which is created only when the first unknown field
        // appears.
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        // ReadTag returns false at the end of input, which ends the loop normally.
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a name comes from input keyed by field name, and the name is mapped to
          // its wire tag. For example, "Crc32" is found at index 1 and becomes tag 16, while a
          // name with no match is kept as an unknown field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoExtDevJSONInfoFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoExtDevJSONInfoFieldTags[field_ordinal];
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
              // A zero tag without a name is not valid protobuf input.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag means this message was embedded as a group, so reading stops here
              // and the unknown fields gathered so far are stored.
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
              // ReadUInt32 writes into the field, and its return value becomes the presence flag.
              result.hasTotalSize = input.ReadUInt32(ref result.totalSize_);
              break;
            }
            case 16: {
              result.hasCrc32 = input.ReadUInt32(ref result.crc32_);
              break;
            }
            case 26: {
              result.hasBuf = input.ReadBytes(ref result.buf_);
              break;
            }
          }
        }

        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasTotalSize {
        get { return result.hasTotalSize; }
      }

      [global::System.CLSCompliant(false)]
      public uint TotalSize {
        get { return result.TotalSize; }
        set { SetTotalSize(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetTotalSize(uint value) {
        PrepareBuilder();
        // Setting 0 still marks the field present, so it is written on output, unlike after
        // ClearTotalSize.
        result.hasTotalSize = true;
        result.totalSize_ = value;
        return this;
      }

      public Builder ClearTotalSize() {
        PrepareBuilder();
        // Resets both the flag and the value, so TotalSize reads 0 and the field is left out of
        // WriteTo.
        result.hasTotalSize = false;
        result.totalSize_ = 0;
        return this;
      }

      public bool HasCrc32 {
        get { return result.hasCrc32; }
      }

      [global::System.CLSCompliant(false)]
      public uint Crc32 {
        get { return result.Crc32; }
        set { SetCrc32(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetCrc32(uint value) {
        PrepareBuilder();
        result.hasCrc32 = true;
        result.crc32_ = value;
        return this;
      }

      public Builder ClearCrc32() {
        PrepareBuilder();
        result.hasCrc32 = false;
        result.crc32_ = 0;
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
        // The null check runs before PrepareBuilder, so a rejected value leaves the builder's
        // result unchanged.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasBuf = true;
        result.buf_ = value;
        return this;
      }

      public Builder ClearBuf() {
        PrepareBuilder();
        result.hasBuf = false;
        // Restores ByteString.Empty rather than null, so Buf stays readable after ClearBuf.
        result.buf_ = pb::ByteString.Empty;
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
