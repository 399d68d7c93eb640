/*
 * Holds a small protocol buffer message with two optional unsigned fields and a repeated unsigned
 * list, and turns it to and from the wire format. Instances are immutable once built. All changes
 * go through the nested Builder, which shares a read-only message until the first edit and then
 * copies it. Parsing always runs a fresh Builder through MergeFrom and freezes the result with
 * BuildParsed. Serialization writes each field only when it is set (for the list, when non-empty),
 * plus any unknown fields kept from parsing, and caches the computed size.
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
  /// Message TProtoAutoPlcCondition of StepInfo.proto (BTSPLUS.StepInfo), fields and numbers as its embedded descriptor gives them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoAutoPlcCondition : pb::GeneratedMessage<TProtoAutoPlcCondition, TProtoAutoPlcCondition.Builder>, ProtoInterface {
    /// <summary>
    /// Shared frozen empty message: Builder() and Clear() start from it, and MergeFrom treats it as
    /// a no-op source.
    /// </summary>
    private static readonly TProtoAutoPlcCondition defaultInstance;

    /// <summary>
    /// Must stay sorted in ordinal order, because MergeFrom looks names up with Array.BinarySearch;
    /// the tag array is parallel to it.
    /// </summary>
    private static readonly string[] _tProtoAutoPlcConditionFieldNames;

    /// <summary>
    /// Wire tags are field number shifted left by three, ORed with wire type 0 (varint): 8, 16 and
    /// 24 are fields 1, 2 and 3, in the same order as the name array.
    /// </summary>
    private static readonly uint[] _tProtoAutoPlcConditionFieldTags;

    static TProtoAutoPlcCondition() {
      defaultInstance = new TProtoAutoPlcCondition().MakeReadOnly();
      _tProtoAutoPlcConditionFieldNames = new string[] { "AndOrNot", "Index", "StatusType",  };
      _tProtoAutoPlcConditionFieldTags = new uint[] { 16, 24, 8,  };
      // The comparison result is discarded; reading StepInfo.Descriptor forces StepInfo's static
      // initialization, which provides the descriptor and accessor table used below.
      object.ReferenceEquals(global::BTSPLUS.StepInfo.Descriptor, null);
    }

    private TProtoAutoPlcCondition() { }

    public static TProtoAutoPlcCondition DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoAutoPlcCondition DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoAutoPlcCondition ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.StepInfo.internal__static_BTSPLUS_TProtoAutoPlcCondition__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoAutoPlcCondition, TProtoAutoPlcCondition.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.StepInfo.internal__static_BTSPLUS_TProtoAutoPlcCondition__FieldAccessorTable; }
    }

    public const int StatusTypeFieldNumber = 1;

    private bool hasStatusType;

    private uint statusType_ = 0;

    public bool HasStatusType {
      get { return hasStatusType; }
    }

    [global::System.CLSCompliant(false)]
    public uint StatusType {
      get { return statusType_; }
    }

    public const int AndOrNotFieldNumber = 2;

    private bool hasAndOrNot;

    private uint andOrNot_ = 0;

    public bool HasAndOrNot {
      get { return hasAndOrNot; }
    }

    [global::System.CLSCompliant(false)]
    public uint AndOrNot {
      get { return andOrNot_; }
    }

    public const int IndexFieldNumber = 3;

    private pbc::PopsicleList<uint> index_ = new pbc::PopsicleList<uint>();

    [global::System.CLSCompliant(false)]
    public scg::IList<uint> IndexList {
      get { return pbc::Lists.AsReadOnly(index_); }
    }

    public int IndexCount {
      get { return index_.Count; }
    }

    [global::System.CLSCompliant(false)]
    public uint GetIndex(int index) {
      return index_[index];
    }

    /// <summary>
    /// No field is required, so this is always true and building never fails for missing fields.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills memoizedSerializedSize before anything is written.
      CalcSerializedSize();
      // Indexes into the sorted name array: 2 is StatusType, 0 is AndOrNot, 1 is Index.
      string[] field_names = _tProtoAutoPlcConditionFieldNames;
      if (hasStatusType) {
        output.WriteUInt32(1, field_names[2], StatusType);
      }
      if (hasAndOrNot) {
        output.WriteUInt32(2, field_names[0], AndOrNot);
      }
      // The list is written as one tag per element (unpacked), matching the per-element tag byte
      // counted in CalcSerializedSize.
      if (index_.Count > 0) {
        output.WriteUInt32Array(3, field_names[1], index_);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means not yet computed; after the first computation the value is reused, which holds only
    /// while the message is no longer changed.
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
    /// For example, StatusType 5 costs 1 tag byte plus 1 value byte, giving 2. Index [1, 300] costs
    /// 1 + 2 varint bytes plus one tag byte each, giving 5. The total here would be 7 plus any
    /// unknown fields.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasStatusType) {
        size += pb::CodedOutputStream.ComputeUInt32Size(1, StatusType);
      }
      if (hasAndOrNot) {
        size += pb::CodedOutputStream.ComputeUInt32Size(2, AndOrNot);
      }
      {
        int dataSize = 0;
        foreach (uint element in IndexList) {
          dataSize += pb::CodedOutputStream.ComputeUInt32SizeNoTag(element);
        }
        size += dataSize;
        // Each element carries its own one-byte tag, since field 3 fits a single-byte tag.
        size += 1 * index_.Count;
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    public static TProtoAutoPlcCondition ParseFrom(pb::ByteString data) {
      // BuildParsed freezes the merged result; the cast is needed because the base MergeFrom
      // overloads return the generic builder type.
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoAutoPlcCondition ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoAutoPlcCondition ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoAutoPlcCondition ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoAutoPlcCondition ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoAutoPlcCondition ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TProtoAutoPlcCondition ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoAutoPlcCondition ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TProtoAutoPlcCondition ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static TProtoAutoPlcCondition ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Freezes the list so later writes to it fail; the scalar fields are already unreachable for
    /// writing except through a Builder.
    /// </summary>
    private TProtoAutoPlcCondition MakeReadOnly() {
      index_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(TProtoAutoPlcCondition prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoAutoPlcCondition, TProtoAutoPlcCondition.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      public Builder() {
        // Shares the frozen default instead of allocating; PrepareBuilder copies it on the first
        // change.
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      internal Builder(TProtoAutoPlcCondition cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;

      private TProtoAutoPlcCondition result;

      /// <summary>
      /// Copy-on-write: while result is shared and frozen, a new message is made and the old
      /// contents are merged into it, so a built message or the default is never modified. Every
      /// mutator calls this first.
      /// </summary>
      private TProtoAutoPlcCondition PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoAutoPlcCondition original = result;
          result = new TProtoAutoPlcCondition();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TProtoAutoPlcCondition MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A shared frozen result can simply be shared again; an editable one must be copied so the
      /// two builders do not change the same object.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.TProtoAutoPlcCondition.Descriptor; }
      }

      public override TProtoAutoPlcCondition DefaultInstanceForType {
        get { return TProtoAutoPlcCondition.DefaultInstance; }
      }

      /// <summary>
      /// Hands out the current message and marks it shared, so any later edit on this builder goes
      /// to a fresh copy instead of changing the returned object.
      /// </summary>
      public override TProtoAutoPlcCondition BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoAutoPlcCondition) {
          return MergeFrom((TProtoAutoPlcCondition) other);
        } else {
          // Messages of another type go through the base class's generic merge.
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(TProtoAutoPlcCondition other) {
        // Merging the empty default changes nothing, so the copy in PrepareBuilder is skipped.
        if (other == TProtoAutoPlcCondition.DefaultInstance) return this;
        PrepareBuilder();
        // Scalars are overwritten only when set in other, so unset fields there keep this
        // builder's values.
        if (other.HasStatusType) {
          StatusType = other.StatusType;
        }
        if (other.HasAndOrNot) {
          AndOrNot = other.AndOrNot;
        }
        if (other.index_.Count != 0) {
          // The list is appended, not replaced: [1,2] merged with [3] gives [1,2,3].
          result.index_.Add(other.index_);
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
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a field name comes from an input that identifies fields by name; the
          // name is mapped to its binary tag, and names not in the array go to the unknown fields.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoAutoPlcConditionFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoAutoPlcConditionFieldTags[field_ordinal];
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
              // Tag 0 is not a valid field tag in binary input.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is nested as a group; unknown fields
              // collected so far are stored before returning.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // The unknown-field builder is created lazily from the existing unknown fields, so a
              // parse with none allocates nothing.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              // The has flag takes the value ReadUInt32 returns, and the value is written straight
              // into result's field.
              result.hasStatusType = input.ReadUInt32(ref result.statusType_);
              break;
            }
            case 16: {
              result.hasAndOrNot = input.ReadUInt32(ref result.andOrNot_);
              break;
            }
            // Field 3 is accepted both as wire type 2 (packed, tag 26) and as separate varints
            // (tag 24); ReadUInt32Array adds either form to the list.
            case 26:
            case 24: {
              input.ReadUInt32Array(tag, field_name, result.index_);
              break;
            }
          }
        }

        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasStatusType {
        get { return result.hasStatusType; }
      }

      [global::System.CLSCompliant(false)]
      public uint StatusType {
        get { return result.StatusType; }
        set { SetStatusType(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetStatusType(uint value) {
        PrepareBuilder();
        result.hasStatusType = true;
        result.statusType_ = value;
        return this;
      }

      public Builder ClearStatusType() {
        PrepareBuilder();
        result.hasStatusType = false;
        // Resetting both flag and value makes WriteTo skip the field and StatusType read 0 again.
        result.statusType_ = 0;
        return this;
      }

      public bool HasAndOrNot {
        get { return result.hasAndOrNot; }
      }

      [global::System.CLSCompliant(false)]
      public uint AndOrNot {
        get { return result.AndOrNot; }
        set { SetAndOrNot(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetAndOrNot(uint value) {
        PrepareBuilder();
        result.hasAndOrNot = true;
        result.andOrNot_ = value;
        return this;
      }

      public Builder ClearAndOrNot() {
        PrepareBuilder();
        result.hasAndOrNot = false;
        result.andOrNot_ = 0;
        return this;
      }

      [global::System.CLSCompliant(false)]
      public pbc::IPopsicleList<uint> IndexList {
        // Returns the editable list inside result itself, so changes through it go straight into
        // the message being built.
        get { return PrepareBuilder().index_; }
      }

      public int IndexCount {
        get { return result.IndexCount; }
      }

      [global::System.CLSCompliant(false)]
      public uint GetIndex(int index) {
        // Reads from result without copying; an index outside 0 to IndexCount-1 fails in the list
        // indexer.
        return result.GetIndex(index);
      }

      [global::System.CLSCompliant(false)]
      public Builder SetIndex(int index, uint value) {
        PrepareBuilder();
        // Replaces an existing element and does not grow the list; use AddIndex to append.
        result.index_[index] = value;
        return this;
      }

      [global::System.CLSCompliant(false)]
      public Builder AddIndex(uint value) {
        PrepareBuilder();
        result.index_.Add(value);
        return this;
      }

      [global::System.CLSCompliant(false)]
      public Builder AddRangeIndex(scg::IEnumerable<uint> values) {
        PrepareBuilder();
        // Appends every value in order after the existing elements.
        result.index_.Add(values);
        return this;
      }

      public Builder ClearIndex() {
        PrepareBuilder();
        // Empties the list, so WriteTo writes no field 3.
        result.index_.Clear();
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
