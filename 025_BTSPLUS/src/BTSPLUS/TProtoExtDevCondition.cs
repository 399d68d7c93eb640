/*
 * Holds one protocol buffer message with an optional unsigned CmpType and a repeated unsigned
 * SigIndex list, plus a Builder that is the only way to create or change one. Parsing in every
 * form goes through Builder.MergeFrom(ICodedInputStream), and BuildParsed then freezes the result.
 * Serializing goes through WriteTo, which uses a size computed once and cached. The builder shares
 * an immutable message until its first change and copies it then (PrepareBuilder), so later
 * builder calls never alter a built message.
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
  /// Message TProtoExtDevCondition of StepInfo.proto (BTSPLUS.StepInfo), fields and numbers as its embedded descriptor gives them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoExtDevCondition : pb::GeneratedMessage<TProtoExtDevCondition, TProtoExtDevCondition.Builder>, ProtoInterface {
    /// <summary>
    /// Frozen empty message. Every new or cleared builder shares it, and MergeFrom compares against
    /// it to skip work.
    /// </summary>
    private static readonly TProtoExtDevCondition defaultInstance;

    /// <summary>
    /// Kept in ordinal sorted order because MergeFrom looks names up with Array.BinarySearch; a
    /// name added out of order would break that lookup.
    /// </summary>
    private static readonly string[] _tProtoExtDevConditionFieldNames;

    /// <summary>
    /// Parallel to the names array: entry i is the wire tag for name i, computed as field number
    /// shifted left 3, ORed with the wire type. So CmpType is 1&lt;&lt;3|0 = 8 and SigIndex is
    /// 2&lt;&lt;3|0 = 16.
    /// </summary>
    private static readonly uint[] _tProtoExtDevConditionFieldTags;

    static TProtoExtDevCondition() {
      defaultInstance = new TProtoExtDevCondition().MakeReadOnly();
      _tProtoExtDevConditionFieldNames = new string[] { "CmpType", "SigIndex",  };
      _tProtoExtDevConditionFieldTags = new uint[] { 8, 16,  };
      // The comparison result is discarded. Reading StepInfo.Descriptor only forces StepInfo to
      // initialize, so the descriptor and accessor tables returned by Descriptor and
      // InternalFieldAccessors exist.
      object.ReferenceEquals(global::BTSPLUS.StepInfo.Descriptor, null);
    }

    /// <summary>
    /// Private, so instances come only from the static constructor and the Builder.
    /// </summary>
    private TProtoExtDevCondition() { }

    public static TProtoExtDevCondition DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoExtDevCondition DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoExtDevCondition ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.StepInfo.internal__static_BTSPLUS_TProtoExtDevCondition__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoExtDevCondition, TProtoExtDevCondition.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.StepInfo.internal__static_BTSPLUS_TProtoExtDevCondition__FieldAccessorTable; }
    }

    public const int CmpTypeFieldNumber = 1;

    /// <summary>
    /// Presence is tracked apart from the value, so an explicit 0 is written while an unset field
    /// is left out.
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

    public const int SigIndexFieldNumber = 2;

    /// <summary>
    /// The list can be changed only while a builder owns this instance; MakeReadOnly freezes it.
    /// </summary>
    private pbc::PopsicleList<uint> sigIndex_ = new pbc::PopsicleList<uint>();

    [global::System.CLSCompliant(false)]
    public scg::IList<uint> SigIndexList {
      // Wrapped read-only so callers holding a built message cannot change the list.
      get { return pbc::Lists.AsReadOnly(sigIndex_); }
    }

    public int SigIndexCount {
      get { return sigIndex_.Count; }
    }

    [global::System.CLSCompliant(false)]
    public uint GetSigIndex(int index) {
      return sigIndex_[index];
    }

    /// <summary>
    /// Returns true unconditionally, so an initialization check never rejects this message.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// CalcSerializedSize runs first so the size is cached before writing. Fields are written in
    /// field-number order, and unknown fields are written back so they survive a parse-and-write
    /// round trip. SigIndex gets one tag per element, which matches the size computed below.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _tProtoExtDevConditionFieldNames;
      if (hasCmpType) {
        output.WriteUInt32(1, field_names[0], CmpType);
      }
      if (sigIndex_.Count > 0) {
        output.WriteUInt32Array(2, field_names[1], sigIndex_);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 marks the size as not yet computed. The cache is never reset, so it is only correct once
    /// the message no longer changes.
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
    /// Example: CmpType 5 with SigIndex [1, 300]. Field 1 takes 2 bytes (tag plus a one-byte
    /// value). Field 2 takes 1 + 2 = 3 data bytes plus one tag byte per element, so 2 more. The
    /// total is 7 plus any unknown fields.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasCmpType) {
        size += pb::CodedOutputStream.ComputeUInt32Size(1, CmpType);
      }
      {
        int dataSize = 0;
        foreach (uint element in SigIndexList) {
          dataSize += pb::CodedOutputStream.ComputeUInt32SizeNoTag(element);
        }
        size += dataSize;
        // Each element carries its own one-byte tag 16, because the list is written unpacked.
        size += 1 * sigIndex_.Count;
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// Every ParseFrom overload starts from an empty builder, merges the input and calls
    /// BuildParsed to freeze the result.
    /// </summary>
    public static TProtoExtDevCondition ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoExtDevCondition ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoExtDevCondition ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoExtDevCondition ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoExtDevCondition ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoExtDevCondition ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TProtoExtDevCondition ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoExtDevCondition ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Reads a length prefix first, so several messages can follow one another in one stream.
    /// </summary>
    public static TProtoExtDevCondition ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static TProtoExtDevCondition ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Only the list needs freezing, because the message itself exposes no setters.
    /// </summary>
    private TProtoExtDevCondition MakeReadOnly() {
      sigIndex_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(TProtoExtDevCondition prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoExtDevCondition, TProtoExtDevCondition.Builder> {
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
      /// Shares the given message without copying. PrepareBuilder copies it before any change, so
      /// the source is left as it was.
      /// </summary>
      internal Builder(TProtoExtDevCondition cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;

      private TProtoExtDevCondition result;

      /// <summary>
      /// Copy-on-write step. When result is shared, a fresh instance is made and the old contents
      /// are merged into it. resultIsReadOnly is cleared before MergeFrom, so its own
      /// PrepareBuilder call returns at once instead of recursing.
      /// </summary>
      private TProtoExtDevCondition PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoExtDevCondition original = result;
          result = new TProtoExtDevCondition();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TProtoExtDevCondition MessageBeingBuilt {
        // Going through PrepareBuilder means the base class always gets a writable instance owned
        // by this builder.
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Drops the contents by pointing back at the shared empty instance; nothing is copied until
      /// the next change.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A shared result can simply be shared again. A writable one is merged into a fresh builder,
      /// so the two builders never edit the same instance.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.TProtoExtDevCondition.Descriptor; }
      }

      public override TProtoExtDevCondition DefaultInstanceForType {
        get { return TProtoExtDevCondition.DefaultInstance; }
      }

      /// <summary>
      /// Freezes result and marks it shared, so a later change on this builder works on a copy and
      /// the returned message stays fixed. A second call returns the same instance.
      /// </summary>
      public override TProtoExtDevCondition BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoExtDevCondition) {
          return MergeFrom((TProtoExtDevCondition) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// A set CmpType in other overwrites this one. SigIndex is appended rather than replaced, so
      /// merging [2, 3] into [1] gives [1, 2, 3]. Merging the default instance changes nothing.
      /// </summary>
      public override Builder MergeFrom(TProtoExtDevCondition other) {
        if (other == TProtoExtDevCondition.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasCmpType) {
          CmpType = other.CmpType;
        }
        if (other.sigIndex_.Count != 0) {
          result.sigIndex_.Add(other.sigIndex_);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until ReadTag reports no more input or an end-group tag is met. Unknown fields
      /// go to a builder created lazily from the existing set, so earlier unknown fields are kept,
      /// and that builder is stored back on either exit.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // Readers that identify fields by name report tag 0 plus the name. A known name is
          // mapped to its binary tag; an unrecognised one is kept as an unknown field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoExtDevConditionFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoExtDevConditionFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // A real tag of 0 is not valid on the wire.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // End of an enclosing group: stop here and leave the rest of the stream to the
              // caller.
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
              // Presence is taken from whether the read succeeded.
              result.hasCmpType = input.ReadUInt32(ref result.cmpType_);
              break;
            }
            // Tag 18 is the same field with wire type 2 (packed, length-delimited), while 16 is
            // one element per tag. ReadUInt32Array accepts both forms.
            case 18:
            case 16: {
              input.ReadUInt32Array(tag, field_name, result.sigIndex_);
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
        // Marks presence, so even 0 is written out.
        result.hasCmpType = true;
        result.cmpType_ = value;
        return this;
      }

      public Builder ClearCmpType() {
        PrepareBuilder();
        // Resets the field to absent and to the default 0.
        result.hasCmpType = false;
        result.cmpType_ = 0;
        return this;
      }

      [global::System.CLSCompliant(false)]
      public pbc::IPopsicleList<uint> SigIndexList {
        // Returns the live list after making sure this builder owns a private copy, so edits
        // through it change only this builder.
        get { return PrepareBuilder().sigIndex_; }
      }

      public int SigIndexCount {
        // Reads without PrepareBuilder, so querying never copies.
        get { return result.SigIndexCount; }
      }

      [global::System.CLSCompliant(false)]
      public uint GetSigIndex(int index) {
        return result.GetSigIndex(index);
      }

      [global::System.CLSCompliant(false)]
      public Builder SetSigIndex(int index, uint value) {
        PrepareBuilder();
        // The index must already be within the list; no element is added.
        result.sigIndex_[index] = value;
        return this;
      }

      [global::System.CLSCompliant(false)]
      public Builder AddSigIndex(uint value) {
        PrepareBuilder();
        result.sigIndex_.Add(value);
        return this;
      }

      [global::System.CLSCompliant(false)]
      public Builder AddRangeSigIndex(scg::IEnumerable<uint> values) {
        PrepareBuilder();
        // Appends all values, in order, after the existing elements.
        result.sigIndex_.Add(values);
        return this;
      }

      public Builder ClearSigIndex() {
        PrepareBuilder();
        result.sigIndex_.Clear();
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
