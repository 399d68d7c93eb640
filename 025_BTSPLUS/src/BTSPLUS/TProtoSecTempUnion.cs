/*
 * Holds the TProtoSecTempUnion protocol buffer message and its Builder on the
 * Google.ProtocolBuffers runtime: a float SecondTempUpper and two unsigned counts. Parsing runs
 * through a fresh Builder, whose MergeFrom fills the private result and whose BuildParsed returns
 * it. WriteTo and SerializedSize cover only fields whose has-flag is set, plus preserved unknown
 * fields. The Builder shares its starting instance and copies it on first change in
 * PrepareBuilder, so DefaultInstance and built messages stay as they are.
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
  /// Message TProtoSecTempUnion of StepInfo.proto (BTSPLUS.StepInfo), fields and numbers as its embedded descriptor gives them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoSecTempUnion : pb::GeneratedMessage<TProtoSecTempUnion, TProtoSecTempUnion.Builder>, ProtoInterface {
    /// <summary>
    /// Empty shared instance that new builders and Clear start from; merging it changes nothing.
    /// </summary>
    private static readonly TProtoSecTempUnion defaultInstance;

    /// <summary>
    /// Already in ordinal order, so BinarySearch in MergeFrom can find each name. Here the name
    /// index also equals field number minus one.
    /// </summary>
    private static readonly string[] _tProtoSecTempUnionFieldNames;

    /// <summary>
    /// 13 is field 1 with the fixed 32-bit wire type (1&lt;&lt;3|5) that a float uses. 16 and 24
    /// are fields 2 and 3 as varints (2&lt;&lt;3|0 and 3&lt;&lt;3|0).
    /// </summary>
    private static readonly uint[] _tProtoSecTempUnionFieldTags;

    static TProtoSecTempUnion() {
      defaultInstance = new TProtoSecTempUnion().MakeReadOnly();
      _tProtoSecTempUnionFieldNames = new string[] { "SecondTempUpper", "SecondTempUpperCnt", "SecondTempUpperSmokeCnt",  };
      _tProtoSecTempUnionFieldTags = new uint[] { 13, 16, 24,  };
      // Touching StepInfo.Descriptor runs StepInfo's static setup before Descriptor and
      // InternalFieldAccessors are read. The comparison itself is discarded.
      object.ReferenceEquals(global::BTSPLUS.StepInfo.Descriptor, null);
    }

    private TProtoSecTempUnion() { }

    public static TProtoSecTempUnion DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoSecTempUnion DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoSecTempUnion ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.StepInfo.internal__static_BTSPLUS_TProtoSecTempUnion__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoSecTempUnion, TProtoSecTempUnion.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.StepInfo.internal__static_BTSPLUS_TProtoSecTempUnion__FieldAccessorTable; }
    }

    public const int SecondTempUpperFieldNumber = 1;

    /// <summary>
    /// Presence is tracked apart from the value, so a SecondTempUpper explicitly set to 0 is still
    /// serialized.
    /// </summary>
    private bool hasSecondTempUpper;

    private float secondTempUpper_ = 0F;

    public bool HasSecondTempUpper {
      get { return hasSecondTempUpper; }
    }

    public float SecondTempUpper {
      get { return secondTempUpper_; }
    }

    public const int SecondTempUpperCntFieldNumber = 2;

    private bool hasSecondTempUpperCnt;

    private uint secondTempUpperCnt_ = 0;

    public bool HasSecondTempUpperCnt {
      get { return hasSecondTempUpperCnt; }
    }

    [global::System.CLSCompliant(false)]
    public uint SecondTempUpperCnt {
      get { return secondTempUpperCnt_; }
    }

    public const int SecondTempUpperSmokeCntFieldNumber = 3;

    private bool hasSecondTempUpperSmokeCnt;

    private uint secondTempUpperSmokeCnt_ = 0;

    public bool HasSecondTempUpperSmokeCnt {
      get { return hasSecondTempUpperSmokeCnt; }
    }

    [global::System.CLSCompliant(false)]
    public uint SecondTempUpperSmokeCnt {
      get { return secondTempUpperSmokeCnt_; }
    }

    /// <summary>
    /// Nothing is required, so every instance counts as complete.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Caches the size in memoizedSerializedSize before writing; the value itself is not used
      // here.
      CalcSerializedSize();
      string[] field_names = _tProtoSecTempUnionFieldNames;
      if (hasSecondTempUpper) {
        // Unlike the two varint counts, the float always takes 4 data bytes, whatever its value.
        output.WriteFloat(1, field_names[0], SecondTempUpper);
      }
      if (hasSecondTempUpperCnt) {
        output.WriteUInt32(2, field_names[1], SecondTempUpperCnt);
      }
      if (hasSecondTempUpperSmokeCnt) {
        output.WriteUInt32(3, field_names[2], SecondTempUpperSmokeCnt);
      }
      // Unknown fields from parsing follow the known ones, so unrecognised data is written back
      // out.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means the size has not been computed yet.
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
    /// For example, SecondTempUpper = 45.5 costs 1 tag byte plus 4 bytes (5). SecondTempUpperCnt =
    /// 3 costs 1 tag byte plus 1 varint byte (2). SecondTempUpperSmokeCnt = 200 needs 2 varint
    /// bytes because it exceeds 127 (3 in all). The total is 10, plus unknown fields, and the
    /// result is cached.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasSecondTempUpper) {
        size += pb::CodedOutputStream.ComputeFloatSize(1, SecondTempUpper);
      }
      if (hasSecondTempUpperCnt) {
        size += pb::CodedOutputStream.ComputeUInt32Size(2, SecondTempUpperCnt);
      }
      if (hasSecondTempUpperSmokeCnt) {
        size += pb::CodedOutputStream.ComputeUInt32Size(3, SecondTempUpperSmokeCnt);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// Each overload merges the input into a new builder and returns it through BuildParsed. Absent
    /// fields keep their defaults with has-flags false.
    /// </summary>
    public static TProtoSecTempUnion ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoSecTempUnion ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoSecTempUnion ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoSecTempUnion ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoSecTempUnion ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoSecTempUnion ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TProtoSecTempUnion ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoSecTempUnion ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Consumes a length prefix and then exactly that many bytes, leaving the rest of the stream
    /// for following messages.
    /// </summary>
    public static TProtoSecTempUnion ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static TProtoSecTempUnion ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Returns the instance as is; only the Builder's flag tracks read-only state.
    /// </summary>
    private TProtoSecTempUnion MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    /// <summary>
    /// The builder shares prototype until its first change, when PrepareBuilder makes a copy.
    /// </summary>
    public static Builder CreateBuilder(TProtoSecTempUnion prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoSecTempUnion, TProtoSecTempUnion.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      internal Builder(TProtoSecTempUnion cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;

      private TProtoSecTempUnion result;

      /// <summary>
      /// Swaps a shared result for a fresh instance holding the same fields before any write. The
      /// flag is cleared first so that the MergeFrom call, which again calls PrepareBuilder, does
      /// not copy a second time.
      /// </summary>
      private TProtoSecTempUnion PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoSecTempUnion original = result;
          result = new TProtoSecTempUnion();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TProtoSecTempUnion MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Points back at the shared default rather than resetting fields, so a previously built
      /// message is unaffected.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// Sharing is fine while the result is read-only, because each builder copies on write. A
      /// writable result is merged into a new builder instead.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.TProtoSecTempUnion.Descriptor; }
      }

      public override TProtoSecTempUnion DefaultInstanceForType {
        get { return TProtoSecTempUnion.DefaultInstance; }
      }

      /// <summary>
      /// After this, the builder treats the returned instance as shared, so later setters copy it
      /// first. Repeated calls return the same instance.
      /// </summary>
      public override TProtoSecTempUnion BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoSecTempUnion) {
          return MergeFrom((TProtoSecTempUnion) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Has-flags in other decide which fields are copied, and present ones overwrite this
      /// builder's values. DefaultInstance is skipped without triggering a copy.
      /// </summary>
      public override Builder MergeFrom(TProtoSecTempUnion other) {
        if (other == TProtoSecTempUnion.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasSecondTempUpper) {
          SecondTempUpper = other.SecondTempUpper;
        }
        if (other.HasSecondTempUpperCnt) {
          SecondTempUpperCnt = other.SecondTempUpperCnt;
        }
        if (other.HasSecondTempUpperSmokeCnt) {
          SecondTempUpperSmokeCnt = other.SecondTempUpperSmokeCnt;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Known tags write straight into result. Unknown ones accumulate in a builder seeded from
      /// the current UnknownFields, created only when first needed.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A name-only tag is translated through the sorted tables; for example,
          // "SecondTempUpperCnt" is at index 1 and becomes tag 16. An unlisted name is kept as an
          // unknown field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoSecTempUnionFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoSecTempUnionFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // Only a zero tag without a name gets here, and it is rejected with an exception.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag means this message was embedded as a group. Parsing returns
              // there, keeping collected unknown fields.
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
            case 13: {
              // ReadFloat fills the field through the ref and returns whether a value was read,
              // setting the has-flag. A later duplicate tag replaces the value.
              result.hasSecondTempUpper = input.ReadFloat(ref result.secondTempUpper_);
              break;
            }
            case 16: {
              result.hasSecondTempUpperCnt = input.ReadUInt32(ref result.secondTempUpperCnt_);
              break;
            }
            case 24: {
              result.hasSecondTempUpperSmokeCnt = input.ReadUInt32(ref result.secondTempUpperSmokeCnt_);
              break;
            }
          }
        }

        // Skipped when no unknown tag appeared, so existing UnknownFields are left unchanged.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasSecondTempUpper {
        get { return result.hasSecondTempUpper; }
      }

      public float SecondTempUpper {
        get { return result.SecondTempUpper; }
        set { SetSecondTempUpper(value); }
      }

      /// <summary>
      /// A float needs no null check, so only the copy-on-write step runs before the write.
      /// </summary>
      public Builder SetSecondTempUpper(float value) {
        PrepareBuilder();
        result.hasSecondTempUpper = true;
        result.secondTempUpper_ = value;
        return this;
      }

      public Builder ClearSecondTempUpper() {
        PrepareBuilder();
        result.hasSecondTempUpper = false;
        // Resets the value to 0F along with the flag, so the field is omitted from output and
        // reads as 0 again.
        result.secondTempUpper_ = 0F;
        return this;
      }

      public bool HasSecondTempUpperCnt {
        get { return result.hasSecondTempUpperCnt; }
      }

      [global::System.CLSCompliant(false)]
      public uint SecondTempUpperCnt {
        get { return result.SecondTempUpperCnt; }
        set { SetSecondTempUpperCnt(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetSecondTempUpperCnt(uint value) {
        PrepareBuilder();
        result.hasSecondTempUpperCnt = true;
        result.secondTempUpperCnt_ = value;
        return this;
      }

      public Builder ClearSecondTempUpperCnt() {
        PrepareBuilder();
        result.hasSecondTempUpperCnt = false;
        result.secondTempUpperCnt_ = 0;
        return this;
      }

      public bool HasSecondTempUpperSmokeCnt {
        get { return result.hasSecondTempUpperSmokeCnt; }
      }

      [global::System.CLSCompliant(false)]
      public uint SecondTempUpperSmokeCnt {
        get { return result.SecondTempUpperSmokeCnt; }
        set { SetSecondTempUpperSmokeCnt(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetSecondTempUpperSmokeCnt(uint value) {
        PrepareBuilder();
        result.hasSecondTempUpperSmokeCnt = true;
        result.secondTempUpperSmokeCnt_ = value;
        return this;
      }

      /// <summary>
      /// Clears the flag and resets the count to 0. PrepareBuilder runs first, so a built message
      /// sharing this result keeps its count.
      /// </summary>
      public Builder ClearSecondTempUpperSmokeCnt() {
        PrepareBuilder();
        result.hasSecondTempUpperSmokeCnt = false;
        result.secondTempUpperSmokeCnt_ = 0;
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
