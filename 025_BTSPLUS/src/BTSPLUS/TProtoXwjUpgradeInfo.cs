/*
 * Holds one message with a repeated uint32 list XwjID, two optional uint32 fields TotalSize and
 * Crc32, and an optional byte string Buf, and converts it to and from the protocol buffer wire
 * format. A built message is never changed. All edits go through the nested Builder, which shares
 * a read-only message until its first edit and then copies it into a private instance in
 * PrepareBuilder. The ParseFrom overloads create a Builder, feed it the input through MergeFrom,
 * and return the built message. WriteTo and CalcSerializedSize visit the fields in field-number
 * order and use the per-field presence flags to skip unset fields.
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
  /// Message TProtoXwjUpgradeInfo of PutFile.proto (BTSPLUS.PutFile), fields and numbers as its embedded descriptor gives them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoXwjUpgradeInfo : pb::GeneratedMessage<TProtoXwjUpgradeInfo, TProtoXwjUpgradeInfo.Builder>, ProtoInterface {
    /// <summary>
    /// Shared empty message, created and frozen in the static constructor. A fresh or cleared
    /// Builder returns it until the first edit.
    /// </summary>
    private static readonly TProtoXwjUpgradeInfo defaultInstance;

    /// <summary>
    /// Kept in ordinal sort order because MergeFrom looks names up with Array.BinarySearch. A name
    /// inserted out of order would make lookups miss, and the tag array must keep the same order.
    /// </summary>
    private static readonly string[] _tProtoXwjUpgradeInfoFieldNames;

    /// <summary>
    /// Each tag is the field number shifted left three bits plus the wire type: Buf 4&lt;&lt;3|2 =
    /// 34, Crc32 3&lt;&lt;3|0 = 24, TotalSize 2&lt;&lt;3|0 = 16, XwjID 1&lt;&lt;3|0 = 8.
    /// </summary>
    private static readonly uint[] _tProtoXwjUpgradeInfoFieldTags;

    static TProtoXwjUpgradeInfo() {
      defaultInstance = new TProtoXwjUpgradeInfo().MakeReadOnly();
      _tProtoXwjUpgradeInfoFieldNames = new string[] { "Buf", "Crc32", "TotalSize", "XwjID",  };
      _tProtoXwjUpgradeInfoFieldTags = new uint[] { 34, 24, 16, 8,  };
      // Reading PutFile.Descriptor runs that class's static initialisation, so the descriptor and
      // accessor table used by Descriptor and InternalFieldAccessors exist. The comparison result
      // is discarded.
      object.ReferenceEquals(global::BTSPLUS.PutFile.Descriptor, null);
    }

    /// <summary>
    /// Private, so new instances come only from the static constructor and the Builder.
    /// </summary>
    private TProtoXwjUpgradeInfo() { }

    public static TProtoXwjUpgradeInfo DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoXwjUpgradeInfo DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoXwjUpgradeInfo ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.PutFile.internal__static_BTSPLUS_TProtoXwjUpgradeInfo__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoXwjUpgradeInfo, TProtoXwjUpgradeInfo.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.PutFile.internal__static_BTSPLUS_TProtoXwjUpgradeInfo__FieldAccessorTable; }
    }

    public const int XwjIDFieldNumber = 1;

    /// <summary>
    /// MakeReadOnly freezes this list, so a built message's values cannot change. The Builder adds
    /// to it directly while it owns a private copy.
    /// </summary>
    private pbc::PopsicleList<uint> xwjID_ = new pbc::PopsicleList<uint>();

    [global::System.CLSCompliant(false)]
    public scg::IList<uint> XwjIDList {
      // Wrapped read-only so callers of a built message cannot alter the list.
      get { return pbc::Lists.AsReadOnly(xwjID_); }
    }

    public int XwjIDCount {
      get { return xwjID_.Count; }
    }

    [global::System.CLSCompliant(false)]
    public uint GetXwjID(int index) {
      return xwjID_[index];
    }

    public const int TotalSizeFieldNumber = 2;

    /// <summary>
    /// Presence is tracked apart from the value. A TotalSize explicitly set to 0 is still written
    /// and merged, while an unset one is skipped.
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

    public const int Crc32FieldNumber = 3;

    private bool hasCrc32;

    private uint crc32_ = 0;

    public bool HasCrc32 {
      get { return hasCrc32; }
    }

    [global::System.CLSCompliant(false)]
    public uint Crc32 {
      get { return crc32_; }
    }

    public const int BufFieldNumber = 4;

    private bool hasBuf;

    /// <summary>
    /// Starts as the shared empty ByteString and is never null, because SetBuf rejects null and
    /// ClearBuf restores Empty.
    /// </summary>
    private pb::ByteString buf_ = pb::ByteString.Empty;

    public bool HasBuf {
      get { return hasBuf; }
    }

    public pb::ByteString Buf {
      get { return buf_; }
    }

    /// <summary>
    /// Returns true unconditionally, so no combination of set or unset fields blocks building.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills memoizedSerializedSize before anything is written. The returned size is not used
      // here.
      CalcSerializedSize();
      string[] field_names = _tProtoXwjUpgradeInfoFieldNames;
      // An empty list writes nothing. Otherwise each element goes out with its own tag, which
      // matches the one tag byte per element that CalcSerializedSize counts.
      if (xwjID_.Count > 0) {
        output.WriteUInt32Array(1, field_names[3], xwjID_);
      }
      if (hasTotalSize) {
        output.WriteUInt32(2, field_names[2], TotalSize);
      }
      if (hasCrc32) {
        output.WriteUInt32(3, field_names[1], Crc32);
      }
      if (hasBuf) {
        output.WriteBytes(4, field_names[0], Buf);
      }
      // Fields kept from parsing that this class does not recognise are written after the known
      // ones, so they survive a parse and a re-serialisation.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means the size has not been computed yet. Any other value is returned as it stands by
    /// SerializedSize and CalcSerializedSize.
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
    /// Sums the encoded size of every present field and caches it. For example, XwjID {1, 300}
    /// gives 1 + 2 = 3 data bytes plus 2 tag bytes = 5. A TotalSize of 1000 adds 1 tag byte + 2
    /// varint bytes = 3, for a total of 8 when no other field is set.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      {
        int dataSize = 0;
        foreach (uint element in XwjIDList) {
          dataSize += pb::CodedOutputStream.ComputeUInt32SizeNoTag(element);
        }
        size += dataSize;
        // One tag byte per element, because field 1 with wire type 0 encodes as the single byte 8.
        size += 1 * xwjID_.Count;
      }
      if (hasTotalSize) {
        size += pb::CodedOutputStream.ComputeUInt32Size(2, TotalSize);
      }
      if (hasCrc32) {
        size += pb::CodedOutputStream.ComputeUInt32Size(3, Crc32);
      }
      if (hasBuf) {
        size += pb::CodedOutputStream.ComputeBytesSize(4, Buf);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    public static TProtoXwjUpgradeInfo ParseFrom(pb::ByteString data) {
      // Every ParseFrom overload starts from an empty builder, merges the whole input into it, and
      // returns the frozen result.
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoXwjUpgradeInfo ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoXwjUpgradeInfo ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoXwjUpgradeInfo ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoXwjUpgradeInfo ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoXwjUpgradeInfo ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TProtoXwjUpgradeInfo ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoXwjUpgradeInfo ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TProtoXwjUpgradeInfo ParseDelimitedFrom(global::System.IO.Stream input) {
      // Reads a length prefix first and parses only that many bytes, so several messages can
      // follow one another on one stream.
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static TProtoXwjUpgradeInfo ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Only the repeated list needs freezing. The scalar fields are written only by a Builder,
    /// which copies before any write that follows a build.
    /// </summary>
    private TProtoXwjUpgradeInfo MakeReadOnly() {
      xwjID_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(TProtoXwjUpgradeInfo prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoXwjUpgradeInfo, TProtoXwjUpgradeInfo.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      public Builder() {
        // Starts by sharing the default instance. PrepareBuilder copies it on the first change.
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// Shares the given message read-only instead of copying it, so ToBuilder costs nothing until
      /// an edit.
      /// </summary>
      internal Builder(TProtoXwjUpgradeInfo cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;

      private TProtoXwjUpgradeInfo result;

      /// <summary>
      /// Copy-on-write step that every mutator calls first. The flag is cleared before
      /// MergeFrom(original) runs, so MergeFrom's own PrepareBuilder call returns at once instead
      /// of copying again. Merging from the default instance returns immediately, which leaves a
      /// fresh empty message.
      /// </summary>
      private TProtoXwjUpgradeInfo PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoXwjUpgradeInfo original = result;
          result = new TProtoXwjUpgradeInfo();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TProtoXwjUpgradeInfo MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared by both builders. A mutable one is merged into a fresh
      /// builder, so the two never write to the same instance.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.TProtoXwjUpgradeInfo.Descriptor; }
      }

      public override TProtoXwjUpgradeInfo DefaultInstanceForType {
        get { return TProtoXwjUpgradeInfo.DefaultInstance; }
      }

      /// <summary>
      /// Marks the result read-only and freezes it, so any later edit on this builder copies first
      /// and the returned message stays unchanged. A second call with no edits in between returns
      /// the same instance.
      /// </summary>
      public override TProtoXwjUpgradeInfo BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoXwjUpgradeInfo) {
          return MergeFrom((TProtoXwjUpgradeInfo) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Appends other's XwjID values after the existing ones and overwrites TotalSize, Crc32 and
      /// Buf only where other has them set. For example, if this has TotalSize 5 and XwjID {1}, and
      /// other has XwjID {2} and Crc32 7 but no TotalSize, the result is XwjID {1, 2}, TotalSize 5
      /// and Crc32 7.
      /// </summary>
      public override Builder MergeFrom(TProtoXwjUpgradeInfo other) {
        // Reference comparison: merging the shared empty message changes nothing, so even the copy
        // is skipped.
        if (other == TProtoXwjUpgradeInfo.DefaultInstance) return this;
        PrepareBuilder();
        if (other.xwjID_.Count != 0) {
          result.xwjID_.Add(other.xwjID_);
        }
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

      /// <summary>
      /// Reads tags until the input ends or an end-group tag appears. Known tags go into result's
      /// fields and all others into an unknown-field set, which is created only when first needed
      /// and then replaces UnknownFields.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag that comes with a name means the input identifies fields by name. The name
          // is mapped to its binary tag, and an unrecognised name is stored with the unknown
          // fields.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoXwjUpgradeInfoFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoXwjUpgradeInfoFieldTags[field_ordinal];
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
              // A zero tag without a name is not a valid field, so parsing stops with an
              // exception.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message's share of the input. Control returns to the
              // caller without reading further, after any unknown fields collected so far are
              // kept.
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
            // XwjID accepts both tag 10 (wire type 2, packed) and tag 8 (one value per tag).
            // Either way the values are appended to the existing list.
            case 10:
            case 8: {
              input.ReadUInt32Array(tag, field_name, result.xwjID_);
              break;
            }
            case 16: {
              // The presence flag takes the reader's return value. A repeated occurrence of the
              // same tag overwrites the earlier value.
              result.hasTotalSize = input.ReadUInt32(ref result.totalSize_);
              break;
            }
            case 24: {
              result.hasCrc32 = input.ReadUInt32(ref result.crc32_);
              break;
            }
            case 34: {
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

      [global::System.CLSCompliant(false)]
      public pbc::IPopsicleList<uint> XwjIDList {
        // Returns the builder's own mutable list after the copy-on-write step, so changes made
        // through it go straight into the message being built.
        get { return PrepareBuilder().xwjID_; }
      }

      public int XwjIDCount {
        // Reads result directly without PrepareBuilder, because reading needs no private copy.
        get { return result.XwjIDCount; }
      }

      [global::System.CLSCompliant(false)]
      public uint GetXwjID(int index) {
        return result.GetXwjID(index);
      }

      [global::System.CLSCompliant(false)]
      public Builder SetXwjID(int index, uint value) {
        PrepareBuilder();
        // Replaces an existing element. The index must already be in the list, since nothing is
        // appended here.
        result.xwjID_[index] = value;
        return this;
      }

      [global::System.CLSCompliant(false)]
      public Builder AddXwjID(uint value) {
        PrepareBuilder();
        result.xwjID_.Add(value);
        return this;
      }

      [global::System.CLSCompliant(false)]
      public Builder AddRangeXwjID(scg::IEnumerable<uint> values) {
        PrepareBuilder();
        result.xwjID_.Add(values);
        return this;
      }

      public Builder ClearXwjID() {
        PrepareBuilder();
        result.xwjID_.Clear();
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
        result.hasTotalSize = true;
        result.totalSize_ = value;
        return this;
      }

      /// <summary>
      /// Clears presence and restores 0, so the field is left out of WriteTo and ignored by
      /// MergeFrom.
      /// </summary>
      public Builder ClearTotalSize() {
        PrepareBuilder();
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
        // Rejects null before PrepareBuilder runs, so a failed call leaves the builder untouched.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasBuf = true;
        result.buf_ = value;
        return this;
      }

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
