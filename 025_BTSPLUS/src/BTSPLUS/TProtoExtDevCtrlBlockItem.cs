/*
 * Defines an immutable protocol buffer message that holds a repeated list of
 * TProtoExtDevCtrlBlockItemPack entries (field 1) and an optional TProtoCtrlWriteFunBlockBtsInfo
 * (field 2), plus a nested Builder that is the only way to create or change one. A builder first
 * points at a shared read-only instance and copies it on its first change, so a built message is
 * never altered afterwards. Parsing goes through the builder's MergeFrom, which dispatches on wire
 * tags. WriteTo and CalcSerializedSize walk the same fields in field-number order, and unknown
 * fields are kept and written back unchanged.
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
  /// Message TProtoExtDevCtrlBlockItem of StepInfo.proto (BTSPLUS.StepInfo), fields and numbers as its embedded descriptor gives them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoExtDevCtrlBlockItem : pb::GeneratedMessage<TProtoExtDevCtrlBlockItem, TProtoExtDevCtrlBlockItem.Builder>, ProtoInterface {
    /// <summary>
    /// Shared empty, read-only instance returned by DefaultInstance; builders start from it, and
    /// MergeFrom compares against it by reference to skip merging nothing.
    /// </summary>
    private static readonly TProtoExtDevCtrlBlockItem defaultInstance;

    /// <summary>
    /// Field names must stay in ordinal sort order, because MergeFrom looks them up with
    /// Array.BinarySearch; a name added out of order would not be found.
    /// </summary>
    private static readonly string[] _tProtoExtDevCtrlBlockItemFieldNames;

    /// <summary>
    /// Wire tags parallel to the names array, each being the field number shifted left three bits
    /// plus the wire type: 10 is (1 &lt;&lt; 3) | 2 and 18 is (2 &lt;&lt; 3) | 2, both
    /// length-delimited.
    /// </summary>
    private static readonly uint[] _tProtoExtDevCtrlBlockItemFieldTags;

    static TProtoExtDevCtrlBlockItem() {
      defaultInstance = new TProtoExtDevCtrlBlockItem().MakeReadOnly();
      _tProtoExtDevCtrlBlockItemFieldNames = new string[] { "AllPacks", "BtsUsed",  };
      _tProtoExtDevCtrlBlockItemFieldTags = new uint[] { 10, 18,  };
      // The comparison result is discarded; reading StepInfo.Descriptor forces StepInfo's static
      // initialization to run, so the descriptor and accessor tables returned below exist before
      // they are used.
      object.ReferenceEquals(global::BTSPLUS.StepInfo.Descriptor, null);
    }

    /// <summary>
    /// Private, so new instances come only from the static constructor and from
    /// Builder.PrepareBuilder.
    /// </summary>
    private TProtoExtDevCtrlBlockItem() { }

    public static TProtoExtDevCtrlBlockItem DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoExtDevCtrlBlockItem DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoExtDevCtrlBlockItem ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.StepInfo.internal__static_BTSPLUS_TProtoExtDevCtrlBlockItem__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoExtDevCtrlBlockItem, TProtoExtDevCtrlBlockItem.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.StepInfo.internal__static_BTSPLUS_TProtoExtDevCtrlBlockItem__FieldAccessorTable; }
    }

    public const int AllPacksFieldNumber = 1;

    /// <summary>
    /// Stays mutable until MakeReadOnly freezes it when a builder finishes; after that, adding to
    /// or setting it fails, which is why the builder copies before changing anything.
    /// </summary>
    private pbc::PopsicleList<global::BTSPLUS.TProtoExtDevCtrlBlockItemPack> allPacks_ = new pbc::PopsicleList<global::BTSPLUS.TProtoExtDevCtrlBlockItemPack>();

    /// <summary>
    /// Wraps the list in a read-only view so callers of a built message cannot change it.
    /// </summary>
    public scg::IList<global::BTSPLUS.TProtoExtDevCtrlBlockItemPack> AllPacksList {
      get { return pbc::Lists.AsReadOnly(allPacks_); }
    }

    public int AllPacksCount {
      get { return allPacks_.Count; }
    }

    public global::BTSPLUS.TProtoExtDevCtrlBlockItemPack GetAllPacks(int index) {
      return allPacks_[index];
    }

    public const int BtsUsedFieldNumber = 2;

    /// <summary>
    /// Presence is tracked apart from btsUsed_, so a field explicitly set to an empty message still
    /// counts as present and is written.
    /// </summary>
    private bool hasBtsUsed;

    private global::BTSPLUS.TProtoCtrlWriteFunBlockBtsInfo btsUsed_;

    public bool HasBtsUsed {
      get { return hasBtsUsed; }
    }

    public global::BTSPLUS.TProtoCtrlWriteFunBlockBtsInfo BtsUsed {
      // Never returns null: when the field was never set or was cleared, the shared default
      // instance comes back, so callers must check HasBtsUsed to tell absence from an empty value.
      get { return btsUsed_ ?? global::BTSPLUS.TProtoCtrlWriteFunBlockBtsInfo.DefaultInstance; }
    }

    /// <summary>
    /// No required fields are checked, so every instance reports itself as initialized.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Computes and caches the size before writing; the returned value is not used here.
      CalcSerializedSize();
      string[] field_names = _tProtoExtDevCtrlBlockItemFieldNames;
      // Fields are written in field-number order and only when present, so an empty list or an
      // unset BtsUsed adds no bytes.
      if (allPacks_.Count > 0) {
        output.WriteMessageArray(1, field_names[0], allPacks_);
      }
      if (hasBtsUsed) {
        output.WriteMessage(2, field_names[1], BtsUsed);
      }
      // Unknown fields kept from parsing are appended last, so data from fields this class does
      // not declare survives a parse-and-write round trip.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// A value of -1 means not yet computed; once set it is reused, and nothing in this class
    /// resets it.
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
    /// Sums the encoded size of every field in the same way WriteTo writes them. Each pack adds its
    /// tag, length prefix and body through ComputeMessageSize, BtsUsed counts only when present,
    /// and unknown fields are added last. An empty message with no unknown fields yields 0.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      foreach (global::BTSPLUS.TProtoExtDevCtrlBlockItemPack element in AllPacksList) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, element);
      }
      if (hasBtsUsed) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, BtsUsed);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    public static TProtoExtDevCtrlBlockItem ParseFrom(pb::ByteString data) {
      // Each ParseFrom overload starts from a fresh builder, merges the whole input into it and
      // returns the frozen result of BuildParsed; the cast recovers the concrete Builder type from
      // the merge call.
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoExtDevCtrlBlockItem ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoExtDevCtrlBlockItem ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoExtDevCtrlBlockItem ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoExtDevCtrlBlockItem ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoExtDevCtrlBlockItem ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TProtoExtDevCtrlBlockItem ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoExtDevCtrlBlockItem ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Delimited variants expect a varint length prefix before the message bytes, so several
    /// messages can follow one another on one stream.
    /// </summary>
    public static TProtoExtDevCtrlBlockItem ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static TProtoExtDevCtrlBlockItem ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Freezes the repeated list in place and returns the same object, which lets the static
    /// constructor and BuildPartial use it inline.
    /// </summary>
    private TProtoExtDevCtrlBlockItem MakeReadOnly() {
      allPacks_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    /// <summary>
    /// The new builder shares this instance until its first change, when PrepareBuilder copies it.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(TProtoExtDevCtrlBlockItem prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoExtDevCtrlBlockItem, TProtoExtDevCtrlBlockItem.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      public Builder() {
        // Starts on the shared default instance marked read-only, so a builder that is never
        // changed allocates no message of its own.
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      internal Builder(TProtoExtDevCtrlBlockItem cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;

      private TProtoExtDevCtrlBlockItem result;

      /// <summary>
      /// Copy-on-write step that every mutator calls first: when result is shared and read-only, a
      /// new private instance is made and the original's fields are merged into it.
      /// resultIsReadOnly is cleared before MergeFrom, so the PrepareBuilder call inside MergeFrom
      /// returns at once instead of recursing. When the original is the default instance, MergeFrom
      /// returns early and the copy stays empty.
      /// </summary>
      private TProtoExtDevCtrlBlockItem PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoExtDevCtrlBlockItem original = result;
          result = new TProtoExtDevCtrlBlockItem();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TProtoExtDevCtrlBlockItem MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Drops any private copy and returns to the shared default instance, so the next change
      /// starts from an empty message.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared by both builders because either one copies before
      /// changing it. A private result is merged into a fresh builder instead, so the two builders
      /// cannot alter each other.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.TProtoExtDevCtrlBlockItem.Descriptor; }
      }

      public override TProtoExtDevCtrlBlockItem DefaultInstanceForType {
        get { return TProtoExtDevCtrlBlockItem.DefaultInstance; }
      }

      /// <summary>
      /// Marks the builder read-only, freezes the list and hands out result itself; a later change
      /// on this builder copies first, so the returned message stays unchanged.
      /// </summary>
      public override TProtoExtDevCtrlBlockItem BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        // Messages of another type go to the base class merge; this type takes the field-by-field
        // path below.
        if (other is TProtoExtDevCtrlBlockItem) {
          return MergeFrom((TProtoExtDevCtrlBlockItem) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Repeated packs from other are appended after the existing ones, BtsUsed is merged field by
      /// field through MergeBtsUsed, and unknown fields are combined. For example, merging a
      /// message with 2 packs into a builder holding 3 leaves 5 packs.
      /// </summary>
      public override Builder MergeFrom(TProtoExtDevCtrlBlockItem other) {
        if (other == TProtoExtDevCtrlBlockItem.DefaultInstance) return this;
        PrepareBuilder();
        if (other.allPacks_.Count != 0) {
          result.allPacks_.Add(other.allPacks_);
        }
        if (other.HasBtsUsed) {
          MergeBtsUsed(other.BtsUsed);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the input ends or an end-group tag appears, filling result directly.
      /// Anything it does not recognise goes into an unknown-field builder, which is created only
      /// when first needed and seeded with the current UnknownFields.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a field name means the input identifies fields by name. The name is
          // mapped to its binary tag through the sorted names array, and an unknown name is kept
          // as an unknown field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoExtDevCtrlBlockItemFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoExtDevCtrlBlockItemFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // A zero tag with no name is not a valid field and aborts parsing with an exception.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it was read as a group inside another one;
              // unknown fields gathered so far are stored before returning.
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
              // Each occurrence of tag 10 appends to the existing list rather than replacing it.
              input.ReadMessageArray(tag, field_name, result.allPacks_, global::BTSPLUS.TProtoExtDevCtrlBlockItemPack.DefaultInstance, extensionRegistry);
              break;
            }
            case 18: {
              // The sub-builder is seeded with any BtsUsed already read, so a field that appears
              // more than once in the input is merged rather than overwritten.
              global::BTSPLUS.TProtoCtrlWriteFunBlockBtsInfo.Builder subBuilder = global::BTSPLUS.TProtoCtrlWriteFunBlockBtsInfo.CreateBuilder();
              if (result.hasBtsUsed) {
                subBuilder.MergeFrom(BtsUsed);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              // Assigning through the property calls SetBtsUsed, which also sets hasBtsUsed.
              BtsUsed = subBuilder.BuildPartial();
              break;
            }
          }
        }

        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      /// <summary>
      /// Makes a private copy first, then returns the live writable list, so edits made through it
      /// change this builder's result directly.
      /// </summary>
      public pbc::IPopsicleList<global::BTSPLUS.TProtoExtDevCtrlBlockItemPack> AllPacksList {
        get { return PrepareBuilder().allPacks_; }
      }

      /// <summary>
      /// Reads result without copying, so it is cheap even while the builder still shares a
      /// read-only instance.
      /// </summary>
      public int AllPacksCount {
        get { return result.AllPacksCount; }
      }

      public global::BTSPLUS.TProtoExtDevCtrlBlockItemPack GetAllPacks(int index) {
        return result.GetAllPacks(index);
      }

      public Builder SetAllPacks(int index, global::BTSPLUS.TProtoExtDevCtrlBlockItemPack value) {
        // Null entries are rejected before the copy is made, so a failed call leaves the builder
        // unchanged.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.allPacks_[index] = value;
        return this;
      }

      public Builder SetAllPacks(int index, global::BTSPLUS.TProtoExtDevCtrlBlockItemPack.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        // The stored entry is whatever builderForValue.Build() returns at the moment of this call.
        result.allPacks_[index] = builderForValue.Build();
        return this;
      }

      public Builder AddAllPacks(global::BTSPLUS.TProtoExtDevCtrlBlockItemPack value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.allPacks_.Add(value);
        return this;
      }

      public Builder AddAllPacks(global::BTSPLUS.TProtoExtDevCtrlBlockItemPack.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.allPacks_.Add(builderForValue.Build());
        return this;
      }

      public Builder AddRangeAllPacks(scg::IEnumerable<global::BTSPLUS.TProtoExtDevCtrlBlockItemPack> values) {
        PrepareBuilder();
        // Appends every item of values, in order, after any existing entries.
        result.allPacks_.Add(values);
        return this;
      }

      public Builder ClearAllPacks() {
        PrepareBuilder();
        result.allPacks_.Clear();
        return this;
      }

      public bool HasBtsUsed {
        get { return result.hasBtsUsed; }
      }

      public global::BTSPLUS.TProtoCtrlWriteFunBlockBtsInfo BtsUsed {
        get { return result.BtsUsed; }
        set { SetBtsUsed(value); }
      }

      public Builder SetBtsUsed(global::BTSPLUS.TProtoCtrlWriteFunBlockBtsInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasBtsUsed = true;
        result.btsUsed_ = value;
        return this;
      }

      public Builder SetBtsUsed(global::BTSPLUS.TProtoCtrlWriteFunBlockBtsInfo.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasBtsUsed = true;
        result.btsUsed_ = builderForValue.Build();
        return this;
      }

      public Builder MergeBtsUsed(global::BTSPLUS.TProtoCtrlWriteFunBlockBtsInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        // When a non-default value is already present, the two are merged field by field into a
        // new instance. Otherwise value simply replaces the stored one, which also covers the case
        // where nothing was set yet.
        if (result.hasBtsUsed &&
            result.btsUsed_ != global::BTSPLUS.TProtoCtrlWriteFunBlockBtsInfo.DefaultInstance) {
            result.btsUsed_ = global::BTSPLUS.TProtoCtrlWriteFunBlockBtsInfo.CreateBuilder(result.btsUsed_).MergeFrom(value).BuildPartial();
        } else {
          result.btsUsed_ = value;
        }
        result.hasBtsUsed = true;
        return this;
      }

      public Builder ClearBtsUsed() {
        PrepareBuilder();
        result.hasBtsUsed = false;
        // Setting null makes the BtsUsed getter fall back to the default instance.
        result.btsUsed_ = null;
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
