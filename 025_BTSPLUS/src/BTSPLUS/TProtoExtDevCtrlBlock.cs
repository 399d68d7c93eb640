/*
 * Holds one protocol buffer message with an optional unsigned Version and a repeated list of
 * nested TProtoExtDevCtrlBlockItem messages, plus a Builder that is the only way to create or
 * change one. Every parse form ends in Builder.MergeFrom(ICodedInputStream), which reads each
 * BlockItem as a length-delimited nested message; BuildParsed then freezes the result. WriteTo
 * emits Version, then the items, then preserved unknown fields, using a cached size. The builder
 * shares an immutable message until its first change and copies it then, so later builder calls
 * never alter a built message.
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
  /// Message TProtoExtDevCtrlBlock of StepInfo.proto (BTSPLUS.StepInfo), fields and numbers as its embedded descriptor gives them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoExtDevCtrlBlock : pb::GeneratedMessage<TProtoExtDevCtrlBlock, TProtoExtDevCtrlBlock.Builder>, ProtoInterface {
    /// <summary>
    /// Frozen empty message. New and cleared builders share it, and MergeFrom compares against it
    /// to skip work.
    /// </summary>
    private static readonly TProtoExtDevCtrlBlock defaultInstance;

    /// <summary>
    /// Kept in ordinal sorted order for the BinarySearch in MergeFrom. That is why BlockItem comes
    /// before Version here despite its higher field number.
    /// </summary>
    private static readonly string[] _tProtoExtDevCtrlBlockFieldNames;

    /// <summary>
    /// Parallel to the names: BlockItem is 2&lt;&lt;3|2 = 18 (length-delimited) and Version is
    /// 1&lt;&lt;3|0 = 8 (varint). Reordering one array without the other would map a name to the
    /// wrong tag.
    /// </summary>
    private static readonly uint[] _tProtoExtDevCtrlBlockFieldTags;

    static TProtoExtDevCtrlBlock() {
      defaultInstance = new TProtoExtDevCtrlBlock().MakeReadOnly();
      _tProtoExtDevCtrlBlockFieldNames = new string[] { "BlockItem", "Version",  };
      _tProtoExtDevCtrlBlockFieldTags = new uint[] { 18, 8,  };
      // The result is discarded. Reading StepInfo.Descriptor forces StepInfo to initialize, so the
      // descriptor and accessor tables returned below exist.
      object.ReferenceEquals(global::BTSPLUS.StepInfo.Descriptor, null);
    }

    /// <summary>
    /// Private, so instances come only from the static constructor and the Builder.
    /// </summary>
    private TProtoExtDevCtrlBlock() { }

    public static TProtoExtDevCtrlBlock DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoExtDevCtrlBlock DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoExtDevCtrlBlock ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.StepInfo.internal__static_BTSPLUS_TProtoExtDevCtrlBlock__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoExtDevCtrlBlock, TProtoExtDevCtrlBlock.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.StepInfo.internal__static_BTSPLUS_TProtoExtDevCtrlBlock__FieldAccessorTable; }
    }

    public const int VersionFieldNumber = 1;

    /// <summary>
    /// Presence is tracked apart from the value, so an explicit 0 is still written.
    /// </summary>
    private bool hasVersion;

    private uint version_ = 0;

    public bool HasVersion {
      get { return hasVersion; }
    }

    [global::System.CLSCompliant(false)]
    public uint Version {
      get { return version_; }
    }

    public const int BlockItemFieldNumber = 2;

    /// <summary>
    /// Holds nested messages. It can be changed only while a builder owns this instance, and
    /// MakeReadOnly freezes it.
    /// </summary>
    private pbc::PopsicleList<global::BTSPLUS.TProtoExtDevCtrlBlockItem> blockItem_ = new pbc::PopsicleList<global::BTSPLUS.TProtoExtDevCtrlBlockItem>();

    public scg::IList<global::BTSPLUS.TProtoExtDevCtrlBlockItem> BlockItemList {
      // Read-only wrapper so callers cannot change a built message's item list.
      get { return pbc::Lists.AsReadOnly(blockItem_); }
    }

    public int BlockItemCount {
      get { return blockItem_.Count; }
    }

    public global::BTSPLUS.TProtoExtDevCtrlBlockItem GetBlockItem(int index) {
      return blockItem_[index];
    }

    /// <summary>
    /// Always true, so this message never fails an initialization check; nested items are not
    /// examined here.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// The size is cached first. Because the names array is sorted by name, Version uses index 1
    /// and BlockItem index 0. Each item is written with tag 18 and its own length prefix.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _tProtoExtDevCtrlBlockFieldNames;
      if (hasVersion) {
        output.WriteUInt32(1, field_names[1], Version);
      }
      if (blockItem_.Count > 0) {
        output.WriteMessageArray(2, field_names[0], blockItem_);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means not yet computed. The value is never reset, so it is only correct once the message
    /// no longer changes.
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
    /// Each item costs its tag, a varint length and its own size, all through ComputeMessageSize.
    /// Example: Version 1 takes 2 bytes, and one item of 3 bytes takes 1 tag + 1 length + 3 = 5,
    /// giving 7 bytes before unknown fields.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasVersion) {
        size += pb::CodedOutputStream.ComputeUInt32Size(1, Version);
      }
      foreach (global::BTSPLUS.TProtoExtDevCtrlBlockItem element in BlockItemList) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, element);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// Every ParseFrom overload starts from an empty builder, merges the input and calls
    /// BuildParsed to freeze the result.
    /// </summary>
    public static TProtoExtDevCtrlBlock ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoExtDevCtrlBlock ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoExtDevCtrlBlock ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoExtDevCtrlBlock ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoExtDevCtrlBlock ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoExtDevCtrlBlock ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TProtoExtDevCtrlBlock ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoExtDevCtrlBlock ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Reads a length prefix first, so several messages can follow one another in one stream.
    /// </summary>
    public static TProtoExtDevCtrlBlock ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static TProtoExtDevCtrlBlock ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Freezing the item list is all that is needed, since the message has no setters; the items
    /// themselves are not touched here.
    /// </summary>
    private TProtoExtDevCtrlBlock MakeReadOnly() {
      blockItem_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(TProtoExtDevCtrlBlock prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoExtDevCtrlBlock, TProtoExtDevCtrlBlock.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      /// <summary>
      /// Starts by sharing the default instance; the first change copies it.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// Shares the given message. PrepareBuilder copies it before any change, leaving the source
      /// as it was.
      /// </summary>
      internal Builder(TProtoExtDevCtrlBlock cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;

      private TProtoExtDevCtrlBlock result;

      /// <summary>
      /// Copy-on-write step used by every mutator. resultIsReadOnly is cleared before MergeFrom, so
      /// its own PrepareBuilder call returns at once instead of recursing.
      /// </summary>
      private TProtoExtDevCtrlBlock PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoExtDevCtrlBlock original = result;
          result = new TProtoExtDevCtrlBlock();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TProtoExtDevCtrlBlock MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Resets by pointing at the shared empty instance; nothing is copied until the next change.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A shared result may be shared again. A writable one is merged into a fresh builder, so the
      /// two builders never edit one instance.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.TProtoExtDevCtrlBlock.Descriptor; }
      }

      public override TProtoExtDevCtrlBlock DefaultInstanceForType {
        get { return TProtoExtDevCtrlBlock.DefaultInstance; }
      }

      /// <summary>
      /// Freezes result and marks it shared, so further changes on this builder work on a copy and
      /// the returned message stays fixed. A second call returns the same instance.
      /// </summary>
      public override TProtoExtDevCtrlBlock BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoExtDevCtrlBlock) {
          return MergeFrom((TProtoExtDevCtrlBlock) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// A set Version in other overwrites this one. Items are appended after the existing ones, so
      /// merging [C] into [A, B] gives [A, B, C]. Merging the default instance changes nothing.
      /// </summary>
      public override Builder MergeFrom(TProtoExtDevCtrlBlock other) {
        if (other == TProtoExtDevCtrlBlock.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasVersion) {
          Version = other.Version;
        }
        if (other.blockItem_.Count != 0) {
          result.blockItem_.Add(other.blockItem_);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Loops until ReadTag reports no more input or an end-group tag is met. Unknown fields go to
      /// a builder created lazily from the existing set, so earlier unknown fields survive, and
      /// that builder is stored back on either exit.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // Readers that identify fields by name report tag 0 plus the name. A known name becomes
          // its binary tag; an unrecognised one is kept as an unknown field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoExtDevCtrlBlockFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoExtDevCtrlBlockFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // Tag 0 is not a valid wire tag.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // End of an enclosing group: stop and leave the rest of the stream to the caller.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // Unrecognised tags are kept rather than dropped, including field 2 in any wire type
              // other than length-delimited.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              result.hasVersion = input.ReadUInt32(ref result.version_);
              break;
            }
            case 18: {
              // Each item is parsed with the item type's default instance as prototype and then
              // appended, so repeated occurrences of tag 18 accumulate.
              input.ReadMessageArray(tag, field_name, result.blockItem_, global::BTSPLUS.TProtoExtDevCtrlBlockItem.DefaultInstance, extensionRegistry);
              break;
            }
          }
        }

        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasVersion {
        get { return result.hasVersion; }
      }

      [global::System.CLSCompliant(false)]
      public uint Version {
        get { return result.Version; }
        set { SetVersion(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetVersion(uint value) {
        PrepareBuilder();
        // Marks presence, so even 0 is written out.
        result.hasVersion = true;
        result.version_ = value;
        return this;
      }

      public Builder ClearVersion() {
        PrepareBuilder();
        // Resets the field to absent and to the default 0.
        result.hasVersion = false;
        result.version_ = 0;
        return this;
      }

      public pbc::IPopsicleList<global::BTSPLUS.TProtoExtDevCtrlBlockItem> BlockItemList {
        // Returns the live list after making sure this builder owns it, so edits through it affect
        // only this builder.
        get { return PrepareBuilder().blockItem_; }
      }

      public int BlockItemCount {
        // Reads without PrepareBuilder, so querying never copies.
        get { return result.BlockItemCount; }
      }

      public global::BTSPLUS.TProtoExtDevCtrlBlockItem GetBlockItem(int index) {
        return result.GetBlockItem(index);
      }

      public Builder SetBlockItem(int index, global::BTSPLUS.TProtoExtDevCtrlBlockItem value) {
        // Null is rejected before PrepareBuilder runs, so a failed call leaves the builder
        // unchanged. The index must already exist in the list.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.blockItem_[index] = value;
        return this;
      }

      public Builder SetBlockItem(int index, global::BTSPLUS.TProtoExtDevCtrlBlockItem.Builder builderForValue) {
        // The given builder is built at call time and the resulting message is stored at the
        // index.
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.blockItem_[index] = builderForValue.Build();
        return this;
      }

      public Builder AddBlockItem(global::BTSPLUS.TProtoExtDevCtrlBlockItem value) {
        // Appends after the current last item; null is rejected before any change.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.blockItem_.Add(value);
        return this;
      }

      public Builder AddBlockItem(global::BTSPLUS.TProtoExtDevCtrlBlockItem.Builder builderForValue) {
        // The given builder is built at call time and the built message is appended.
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.blockItem_.Add(builderForValue.Build());
        return this;
      }

      public Builder AddRangeBlockItem(scg::IEnumerable<global::BTSPLUS.TProtoExtDevCtrlBlockItem> values) {
        // Appends every item of values, in order, after the existing ones.
        PrepareBuilder();
        result.blockItem_.Add(values);
        return this;
      }

      public Builder ClearBlockItem() {
        // Empties only the item list; Version is left as it is.
        PrepareBuilder();
        result.blockItem_.Clear();
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
