/*
 * Holds one message with two optional unsigned integers, CmpType and FunIndex, and a repeated
 * unsigned integer list, Single, and converts it to and from the protocol buffer wire format.
 * Built messages are frozen, and the nested Builder is the only way to change them. A Builder
 * starts by sharing a frozen instance and copies it into a private instance on its first edit.
 * BuildPartial freezes that copy and hands it out. Parsing runs the other way: ParseFrom creates a
 * Builder, merges the wire data into it and builds the result.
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
  /// Message TProtoExtDevCondCmp of StepInfo.proto (BTSPLUS.StepInfo), fields and numbers as its embedded descriptor gives them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoExtDevCondCmp : pb::GeneratedMessage<TProtoExtDevCondCmp, TProtoExtDevCondCmp.Builder>, ProtoInterface {
    /// <summary>
    /// A single frozen empty message shared by DefaultInstance, by every new Builder and by Clear,
    /// so an empty message costs no allocation.
    /// </summary>
    private static readonly TProtoExtDevCondCmp defaultInstance;

    /// <summary>
    /// Must stay sorted in ordinal order, because MergeFrom looks field names up with
    /// Array.BinarySearch.
    /// </summary>
    private static readonly string[] _tProtoExtDevCondCmpFieldNames;

    /// <summary>
    /// Parallel to the names array. Each tag is the field number shifted left by three, combined
    /// with wire type 0 (varint): field 1 gives 8, field 2 gives 16 and field 3 gives 24.
    /// </summary>
    private static readonly uint[] _tProtoExtDevCondCmpFieldTags;

    static TProtoExtDevCondCmp() {
      defaultInstance = new TProtoExtDevCondCmp().MakeReadOnly();
      _tProtoExtDevCondCmpFieldNames = new string[] { "CmpType", "FunIndex", "Single",  };
      _tProtoExtDevCondCmpFieldTags = new uint[] { 8, 16, 24,  };
      // Reading StepInfo.Descriptor forces StepInfo's static initialisation, so the descriptor and
      // accessor table used by Descriptor and InternalFieldAccessors exist before first use. The
      // comparison result itself is discarded.
      object.ReferenceEquals(global::BTSPLUS.StepInfo.Descriptor, null);
    }

    private TProtoExtDevCondCmp() { }

    public static TProtoExtDevCondCmp DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoExtDevCondCmp DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoExtDevCondCmp ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.StepInfo.internal__static_BTSPLUS_TProtoExtDevCondCmp__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoExtDevCondCmp, TProtoExtDevCondCmp.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.StepInfo.internal__static_BTSPLUS_TProtoExtDevCondCmp__FieldAccessorTable; }
    }

    public const int CmpTypeFieldNumber = 1;

    /// <summary>
    /// Tells an explicitly set 0 apart from an unset field. Only fields whose flag is true are
    /// sized, written or copied by MergeFrom.
    /// </summary>
    private bool hasCmpType;

    private uint cmpType_ = 0;

    public bool HasCmpType {
      get { return hasCmpType; }
    }

    [global::System.CLSCompliant(false)]
    public uint CmpType {
      get { return cmpType_; }
    }

    public const int FunIndexFieldNumber = 2;

    private bool hasFunIndex;

    private uint funIndex_ = 0;

    public bool HasFunIndex {
      get { return hasFunIndex; }
    }

    [global::System.CLSCompliant(false)]
    public uint FunIndex {
      get { return funIndex_; }
    }

    public const int SingleFieldNumber = 3;

    /// <summary>
    /// Mutable while a Builder fills it. MakeReadOnly freezes it once the message is built.
    /// </summary>
    private pbc::PopsicleList<uint> single_ = new pbc::PopsicleList<uint>();

    [global::System.CLSCompliant(false)]
    public scg::IList<uint> SingleList {
      // Callers get a read-only wrapper, so a built message cannot be changed through this list.
      get { return pbc::Lists.AsReadOnly(single_); }
    }

    public int SingleCount {
      get { return single_.Count; }
    }

    [global::System.CLSCompliant(false)]
    public uint GetSingle(int index) {
      return single_[index];
    }

    /// <summary>
    /// Always true, because the message has no required fields to check.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// The size is calculated first so that the cached value is ready. Fields are written in
    /// field-number order. The name index follows the sorted names array, which here happens to
    /// match the field order.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _tProtoExtDevCondCmpFieldNames;
      if (hasCmpType) {
        output.WriteUInt32(1, field_names[0], CmpType);
      }
      if (hasFunIndex) {
        output.WriteUInt32(2, field_names[1], FunIndex);
      }
      if (single_.Count > 0) {
        output.WriteUInt32Array(3, field_names[2], single_);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means the size has not been computed yet. The first calculation is cached and returned by
    /// every later call.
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
    /// Example: CmpType set to 5 adds 2 bytes (one tag byte and one value byte), and an unset
    /// FunIndex adds nothing.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasCmpType) {
        size += pb::CodedOutputStream.ComputeUInt32Size(1, CmpType);
      }
      if (hasFunIndex) {
        size += pb::CodedOutputStream.ComputeUInt32Size(2, FunIndex);
      }
      {
        int dataSize = 0;
        foreach (uint element in SingleList) {
          dataSize += pb::CodedOutputStream.ComputeUInt32SizeNoTag(element);
        }
        size += dataSize;
        // Elements are written unpacked, so each one carries its own one-byte tag 24. For Single =
        // {1, 300}, the values take 1 + 2 = 3 bytes, plus 2 tag bytes, for 5 bytes in total.
        size += 1 * single_.Count;
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    public static TProtoExtDevCondCmp ParseFrom(pb::ByteString data) {
      // Every ParseFrom overload follows the same path: a fresh Builder merges the data, and
      // BuildParsed returns the frozen message.
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoExtDevCondCmp ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoExtDevCondCmp ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoExtDevCondCmp ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoExtDevCondCmp ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoExtDevCondCmp ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TProtoExtDevCondCmp ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoExtDevCondCmp ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Reads a varint length prefix first, then exactly that many bytes as one message. This allows
    /// several messages to share one stream.
    /// </summary>
    public static TProtoExtDevCondCmp ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static TProtoExtDevCondCmp ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Returns this, so the static constructor and BuildPartial can freeze and return the instance
    /// in one expression.
    /// </summary>
    private TProtoExtDevCondCmp MakeReadOnly() {
      single_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    /// <summary>
    /// The new Builder shares this instance and copies it only if it is edited.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(TProtoExtDevCondCmp prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoExtDevCondCmp, TProtoExtDevCondCmp.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      /// <summary>
      /// The Builder starts on the shared default instance, marked read-only, so nothing is copied
      /// until a field is changed.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      internal Builder(TProtoExtDevCondCmp cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result is shared (the default instance, a prototype or an already built
      /// message). Every mutator calls PrepareBuilder first so that shared instances are never
      /// changed.
      /// </summary>
      private bool resultIsReadOnly;

      private TProtoExtDevCondCmp result;

      /// <summary>
      /// The flag is cleared before MergeFrom runs. MergeFrom calls PrepareBuilder again, and
      /// without the cleared flag that call would copy again and recurse without end.
      /// </summary>
      private TProtoExtDevCondCmp PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoExtDevCondCmp original = result;
          result = new TProtoExtDevCondCmp();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TProtoExtDevCondCmp MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result is shared by the clone. A result still being edited is copied field by
      /// field, so the two builders never share mutable state.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.TProtoExtDevCondCmp.Descriptor; }
      }

      public override TProtoExtDevCondCmp DefaultInstanceForType {
        get { return TProtoExtDevCondCmp.DefaultInstance; }
      }

      /// <summary>
      /// Freezes the result and marks it shared. A later edit on this Builder therefore works on a
      /// new copy and leaves the returned message unchanged.
      /// </summary>
      public override TProtoExtDevCondCmp BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoExtDevCondCmp) {
          return MergeFrom((TProtoExtDevCondCmp) other);
        } else {
          // Any other message type goes to the base class's general merge.
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Scalars from other overwrite the current values only when other has them set. Single is
      /// appended to, not replaced: {1, 2} merged with {3} gives {1, 2, 3}.
      /// </summary>
      public override Builder MergeFrom(TProtoExtDevCondCmp other) {
        // Merging the empty default changes nothing, so no copy is made.
        if (other == TProtoExtDevCondCmp.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasCmpType) {
          CmpType = other.CmpType;
        }
        if (other.HasFunIndex) {
          FunIndex = other.FunIndex;
        }
        if (other.single_.Count != 0) {
          result.single_.Add(other.single_);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the input ends or an end-group tag appears. Known fields go into result,
      /// and anything else is kept as an unknown field.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a name comes from a name-keyed input. The name is mapped to its tag
          // through the sorted tables. An unmatched name is stored as an unknown field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoExtDevCondCmpFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoExtDevCondCmpFieldTags[field_ordinal];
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
              // A zero tag with no name is never valid on the wire, so parsing stops with an
              // exception.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is embedded as a group. Unknown fields
              // collected so far are attached before returning.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // The unknown-field builder starts from the existing unknown fields, so data from
              // earlier merges is kept.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              result.hasCmpType = input.ReadUInt32(ref result.cmpType_);
              break;
            }
            case 16: {
              result.hasFunIndex = input.ReadUInt32(ref result.funIndex_);
              break;
            }
            // Tag 26 is field 3 with wire type 2 (packed, length-delimited), and tag 24 is the
            // unpacked varint form. Both are accepted and appended to Single.
            case 26:
            case 24: {
              input.ReadUInt32Array(tag, field_name, result.single_);
              break;
            }
          }
        }

        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasCmpType {
        get { return result.hasCmpType; }
      }

      [global::System.CLSCompliant(false)]
      public uint CmpType {
        get { return result.CmpType; }
        set { SetCmpType(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetCmpType(uint value) {
        PrepareBuilder();
        // Setting any value, including 0, marks the field as present, so it will be written.
        result.hasCmpType = true;
        result.cmpType_ = value;
        return this;
      }

      public Builder ClearCmpType() {
        PrepareBuilder();
        result.hasCmpType = false;
        // Clearing restores the default 0 and drops the field from serialisation.
        result.cmpType_ = 0;
        return this;
      }

      public bool HasFunIndex {
        get { return result.hasFunIndex; }
      }

      [global::System.CLSCompliant(false)]
      public uint FunIndex {
        get { return result.FunIndex; }
        set { SetFunIndex(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetFunIndex(uint value) {
        PrepareBuilder();
        result.hasFunIndex = true;
        result.funIndex_ = value;
        return this;
      }

      public Builder ClearFunIndex() {
        PrepareBuilder();
        result.hasFunIndex = false;
        result.funIndex_ = 0;
        return this;
      }

      [global::System.CLSCompliant(false)]
      public pbc::IPopsicleList<uint> SingleList {
        // Returns the live list of the private copy. Edits made through it change the message
        // being built directly.
        get { return PrepareBuilder().single_; }
      }

      public int SingleCount {
        get { return result.SingleCount; }
      }

      [global::System.CLSCompliant(false)]
      public uint GetSingle(int index) {
        return result.GetSingle(index);
      }

      [global::System.CLSCompliant(false)]
      public Builder SetSingle(int index, uint value) {
        PrepareBuilder();
        // The index must already exist. This method replaces a value and does not grow the list.
        result.single_[index] = value;
        return this;
      }

      [global::System.CLSCompliant(false)]
      public Builder AddSingle(uint value) {
        PrepareBuilder();
        result.single_.Add(value);
        return this;
      }

      [global::System.CLSCompliant(false)]
      public Builder AddRangeSingle(scg::IEnumerable<uint> values) {
        PrepareBuilder();
        // Appends every value in order after any values already present.
        result.single_.Add(values);
        return this;
      }

      public Builder ClearSingle() {
        PrepareBuilder();
        result.single_.Clear();
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
