/*
 * A protocol-buffers message with an optional unsigned index and a repeated list of
 * TProtoCtrlBtsInfoItem entries. It comes as an immutable message class plus a mutable Builder. A
 * Builder first points at a shared read-only instance and copies it only on the first change
 * (PrepareBuilder), so creating, cloning and building stay cheap until something is modified.
 * Parsing runs through the Builder's MergeFrom loop, which maps tags (or field names) to fields
 * and keeps everything else as unknown fields. Serialization writes field 1 as a varint, then each
 * list item as a length-delimited sub-message, then the unknown fields, and caches the computed
 * size.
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
  /// Message TProtoCtrlWriteFunBlockBtsInfo of StepInfo.proto (BTSPLUS.StepInfo), fields and numbers as its embedded descriptor gives them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoCtrlWriteFunBlockBtsInfo : pb::GeneratedMessage<TProtoCtrlWriteFunBlockBtsInfo, TProtoCtrlWriteFunBlockBtsInfo.Builder>, ProtoInterface {
    /// <summary>
    /// Shared empty, frozen message that every new Builder starts from; MergeFrom compares against
    /// it by reference to skip merging an empty source.
    /// </summary>
    private static readonly TProtoCtrlWriteFunBlockBtsInfo defaultInstance;

    /// <summary>
    /// Must stay sorted in ordinal order because MergeFrom binary-searches it; each entry lines up
    /// with the tag at the same index in the tags array.
    /// </summary>
    private static readonly string[] _tProtoCtrlWriteFunBlockBtsInfoFieldNames;

    private static readonly uint[] _tProtoCtrlWriteFunBlockBtsInfoFieldTags;

    static TProtoCtrlWriteFunBlockBtsInfo() {
      defaultInstance = new TProtoCtrlWriteFunBlockBtsInfo().MakeReadOnly();
      // Tag 18 is field 2 shifted left three bits plus wire type 2 (length-delimited); tag 8 is
      // field 1 shifted left three bits plus wire type 0 (varint). "ValueItem" sorts before
      // "WriteFunIndex", so index 0 is field 2.
      _tProtoCtrlWriteFunBlockBtsInfoFieldNames = new string[] { "ValueItem", "WriteFunIndex",  };
      _tProtoCtrlWriteFunBlockBtsInfoFieldTags = new uint[] { 18, 8,  };
      // Reading StepInfo.Descriptor makes sure StepInfo's type is initialized before this
      // message's descriptor and accessor table are used.
      object.ReferenceEquals(global::BTSPLUS.StepInfo.Descriptor, null);
    }

    /// <summary>
    /// Private, so instances come only from the default instance or from a Builder.
    /// </summary>
    private TProtoCtrlWriteFunBlockBtsInfo() { }

    public static TProtoCtrlWriteFunBlockBtsInfo DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoCtrlWriteFunBlockBtsInfo DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoCtrlWriteFunBlockBtsInfo ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.StepInfo.internal__static_BTSPLUS_TProtoCtrlWriteFunBlockBtsInfo__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoCtrlWriteFunBlockBtsInfo, TProtoCtrlWriteFunBlockBtsInfo.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.StepInfo.internal__static_BTSPLUS_TProtoCtrlWriteFunBlockBtsInfo__FieldAccessorTable; }
    }

    public const int WriteFunIndexFieldNumber = 1;

    private bool hasWriteFunIndex;

    /// <summary>
    /// Holds 0 when the field is absent; hasWriteFunIndex is what tells an unset field apart from
    /// an explicit 0.
    /// </summary>
    private uint writeFunIndex_ = 0;

    public bool HasWriteFunIndex {
      get { return hasWriteFunIndex; }
    }

    [global::System.CLSCompliant(false)]
    public uint WriteFunIndex {
      get { return writeFunIndex_; }
    }

    public const int ValueItemFieldNumber = 2;

    /// <summary>
    /// Once MakeReadOnly freezes this list, it rejects changes, which keeps built messages
    /// immutable.
    /// </summary>
    private pbc::PopsicleList<global::BTSPLUS.TProtoCtrlBtsInfoItem> valueItem_ = new pbc::PopsicleList<global::BTSPLUS.TProtoCtrlBtsInfoItem>();

    public scg::IList<global::BTSPLUS.TProtoCtrlBtsInfoItem> ValueItemList {
      // Callers get a read-only wrapper, so they cannot alter the list of a built message.
      get { return pbc::Lists.AsReadOnly(valueItem_); }
    }

    public int ValueItemCount {
      get { return valueItem_.Count; }
    }

    public global::BTSPLUS.TProtoCtrlBtsInfoItem GetValueItem(int index) {
      return valueItem_[index];
    }

    /// <summary>
    /// Always true because no field is required and nested items are not checked here.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills the memoized size before writing. Field 1 uses field_names[1] because the names
      // array is sorted alphabetically, not by field number.
      CalcSerializedSize();
      string[] field_names = _tProtoCtrlWriteFunBlockBtsInfoFieldNames;
      if (hasWriteFunIndex) {
        output.WriteUInt32(1, field_names[1], WriteFunIndex);
      }
      // An empty list writes nothing, not even a tag.
      if (valueItem_.Count > 0) {
        output.WriteMessageArray(2, field_names[0], valueItem_);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 marks "not yet computed", because 0 is a valid size for an empty message.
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
    /// For example, WriteFunIndex = 5 with no items gives 1 tag byte plus 1 varint byte = 2 bytes.
    /// A value of 300 needs a 2-byte varint, so it gives 3 bytes.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasWriteFunIndex) {
        size += pb::CodedOutputStream.ComputeUInt32Size(1, WriteFunIndex);
      }
      // Each item costs its tag byte, a length prefix and its own serialized size.
      foreach (global::BTSPLUS.TProtoCtrlBtsInfoItem element in ValueItemList) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, element);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    public static TProtoCtrlWriteFunBlockBtsInfo ParseFrom(pb::ByteString data) {
      // Every ParseFrom overload creates a fresh Builder, merges the input into it and returns the
      // built message.
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoCtrlWriteFunBlockBtsInfo ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoCtrlWriteFunBlockBtsInfo ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoCtrlWriteFunBlockBtsInfo ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoCtrlWriteFunBlockBtsInfo ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoCtrlWriteFunBlockBtsInfo ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TProtoCtrlWriteFunBlockBtsInfo ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoCtrlWriteFunBlockBtsInfo ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TProtoCtrlWriteFunBlockBtsInfo ParseDelimitedFrom(global::System.IO.Stream input) {
      // The delimited form first reads a varint length prefix, so several messages can follow one
      // another in one stream.
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static TProtoCtrlWriteFunBlockBtsInfo ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    private TProtoCtrlWriteFunBlockBtsInfo MakeReadOnly() {
      // Only the list needs freezing; the scalar field can already be changed only from inside
      // this class and its Builder.
      valueItem_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    /// <summary>
    /// The new Builder shares this instance until its first change, so ToBuilder itself copies
    /// nothing.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(TProtoCtrlWriteFunBlockBtsInfo prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoCtrlWriteFunBlockBtsInfo, TProtoCtrlWriteFunBlockBtsInfo.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      public Builder() {
        // Starts marked read-only so that the first mutation copies instead of changing the shared
        // default instance.
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      internal Builder(TProtoCtrlWriteFunBlockBtsInfo cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;

      private TProtoCtrlWriteFunBlockBtsInfo result;

      /// <summary>
      /// Copy-on-write step that every mutator calls first. It swaps a shared or already returned
      /// result for a fresh instance and merges the old content into it. Skipping it would alter
      /// the default instance or a message already handed out.
      /// </summary>
      private TProtoCtrlWriteFunBlockBtsInfo PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoCtrlWriteFunBlockBtsInfo original = result;
          result = new TProtoCtrlWriteFunBlockBtsInfo();
          resultIsReadOnly = false;
          // When the original is the default instance, this merge returns at once and leaves the
          // fresh instance empty.
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TProtoCtrlWriteFunBlockBtsInfo MessageBeingBuilt {
        // Goes through PrepareBuilder so that base-class mutations also trigger the copy.
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        // Returns to the shared default without allocating anything.
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      public override Builder Clone() {
        // A read-only result can be shared between two builders. A mutable one must be copied by
        // merging, or both builders would change the same object.
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.TProtoCtrlWriteFunBlockBtsInfo.Descriptor; }
      }

      public override TProtoCtrlWriteFunBlockBtsInfo DefaultInstanceForType {
        get { return TProtoCtrlWriteFunBlockBtsInfo.DefaultInstance; }
      }

      public override TProtoCtrlWriteFunBlockBtsInfo BuildPartial() {
        // Repeated calls without changes in between return the same instance.
        if (resultIsReadOnly) {
          return result;
        }
        // Marking the result read-only makes this builder's next change copy first, so the
        // returned message stays unchanged.
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoCtrlWriteFunBlockBtsInfo) {
          return MergeFrom((TProtoCtrlWriteFunBlockBtsInfo) other);
        } else {
          // Other message types go through the base class's descriptor-driven merge.
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(TProtoCtrlWriteFunBlockBtsInfo other) {
        if (other == TProtoCtrlWriteFunBlockBtsInfo.DefaultInstance) return this;
        PrepareBuilder();
        // The scalar is overwritten only when the source has it set. Lists are concatenated: 2
        // existing items merged with 3 give 5.
        if (other.HasWriteFunIndex) {
          WriteFunIndex = other.WriteFunIndex;
        }
        if (other.valueItem_.Count != 0) {
          result.valueItem_.Add(other.valueItem_);
        }
        // Unknown fields from the source are merged in as well, so unrecognized data carries over.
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
        while (input.ReadTag(out tag, out field_name)) {
          // Tag 0 with a name comes from readers that identify fields by name. The name is mapped
          // to its wire tag, so "WriteFunIndex" finds index 1 and becomes tag 8.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoCtrlWriteFunBlockBtsInfoFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoCtrlWriteFunBlockBtsInfoFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                // Created lazily and seeded with the existing unknown fields so they are kept
                // rather than replaced.
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            case 0: {
              // A tag of 0 without a name is not a valid field.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is nested as a group; parsing stops
              // here and returns without reading further.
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
              // ReadUInt32 reports whether a value was read, and that result becomes the presence
              // flag.
              result.hasWriteFunIndex = input.ReadUInt32(ref result.writeFunIndex_);
              break;
            }
            case 18: {
              // Items are appended, so repeated occurrences of field 2 in the input accumulate.
              input.ReadMessageArray(tag, field_name, result.valueItem_, global::BTSPLUS.TProtoCtrlBtsInfoItem.DefaultInstance, extensionRegistry);
              break;
            }
          }
        }

        // Unknown fields gathered during the loop are stored only once the input is exhausted.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasWriteFunIndex {
        get { return result.hasWriteFunIndex; }
      }

      [global::System.CLSCompliant(false)]
      public uint WriteFunIndex {
        get { return result.WriteFunIndex; }
        set { SetWriteFunIndex(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetWriteFunIndex(uint value) {
        PrepareBuilder();
        // Setting 0 still marks the field present, so it is serialized.
        result.hasWriteFunIndex = true;
        result.writeFunIndex_ = value;
        return this;
      }

      public Builder ClearWriteFunIndex() {
        PrepareBuilder();
        // Resets both the flag and the value, so the field is no longer written.
        result.hasWriteFunIndex = false;
        result.writeFunIndex_ = 0;
        return this;
      }

      public pbc::IPopsicleList<global::BTSPLUS.TProtoCtrlBtsInfoItem> ValueItemList {
        // Returns the live, mutable list after the copy step; changes to it go straight into the
        // message being built.
        get { return PrepareBuilder().valueItem_; }
      }

      public int ValueItemCount {
        // Reads without PrepareBuilder, so read-only access never triggers a copy.
        get { return result.ValueItemCount; }
      }

      public global::BTSPLUS.TProtoCtrlBtsInfoItem GetValueItem(int index) {
        return result.GetValueItem(index);
      }

      public Builder SetValueItem(int index, global::BTSPLUS.TProtoCtrlBtsInfoItem value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        // Replaces an existing entry; the index must already be within the list.
        result.valueItem_[index] = value;
        return this;
      }

      public Builder SetValueItem(int index, global::BTSPLUS.TProtoCtrlBtsInfoItem.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        // The builder is built at this call, and the resulting message is what gets stored.
        result.valueItem_[index] = builderForValue.Build();
        return this;
      }

      public Builder AddValueItem(global::BTSPLUS.TProtoCtrlBtsInfoItem value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.valueItem_.Add(value);
        return this;
      }

      public Builder AddValueItem(global::BTSPLUS.TProtoCtrlBtsInfoItem.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.valueItem_.Add(builderForValue.Build());
        return this;
      }

      public Builder AddRangeValueItem(scg::IEnumerable<global::BTSPLUS.TProtoCtrlBtsInfoItem> values) {
        PrepareBuilder();
        // Appends every element in order; the sequence itself is not null-checked here.
        result.valueItem_.Add(values);
        return this;
      }

      public Builder ClearValueItem() {
        PrepareBuilder();
        // Empties only the list; WriteFunIndex and its presence flag are kept.
        result.valueItem_.Clear();
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
