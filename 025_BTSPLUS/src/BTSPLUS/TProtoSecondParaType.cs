/*
 * Holds the five optional numeric fields of the TProtoSecondParaType message (two floats and three
 * unsigned counts), each paired with a presence flag, and converts them to and from the protocol
 * buffers wire format. Handed-out instances are not changed afterwards: every change goes through
 * the nested Builder, which shares an existing message until its first write and then copies it in
 * PrepareBuilder. Parsing runs static ParseFrom, then Builder.MergeFrom(input), then BuildParsed.
 * Writing runs WriteTo, which fills the cached size first and emits only fields whose presence
 * flag is set. Field names and tags come from the static tables here, and the descriptor and
 * accessor table come from StepInfo, which the static constructor initializes first.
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
  /// Message TProtoSecondParaType of StepInfo.proto (BTSPLUS.StepInfo), fields and numbers as its embedded descriptor gives them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoSecondParaType : pb::GeneratedMessage<TProtoSecondParaType, TProtoSecondParaType.Builder>, ProtoInterface {
    /// <summary>
    /// Shared empty message with every flag false and every value zero. Builders start from it, and
    /// MergeFrom compares against it by reference to find that there is nothing to copy.
    /// </summary>
    private static readonly TProtoSecondParaType defaultInstance;

    /// <summary>
    /// Field names in ordinal sort order, which the Array.BinarySearch in MergeFrom requires;
    /// reordering them breaks name lookup. WriteTo reads this array by position, e.g. index 3 is
    /// "ChangeVol".
    /// </summary>
    private static readonly string[] _tProtoSecondParaTypeFieldNames;

    /// <summary>
    /// Wire tags, each (field number &lt;&lt; 3) | wire type. AbnormalTempCnt is field 4 as a
    /// varint, so 4&lt;&lt;3|0 = 32. ChangeVol is field 1 as a fixed32 float, so 1&lt;&lt;3|5 = 13.
    /// </summary>
    private static readonly uint[] _tProtoSecondParaTypeFieldTags;

    static TProtoSecondParaType() {
      defaultInstance = new TProtoSecondParaType().MakeReadOnly();
      // Both arrays must keep the same order, because a name at index i maps to the tag at index
      // i.
      _tProtoSecondParaTypeFieldNames = new string[] { "AbnormalTempCnt", "AbnormalVolCnt", "ChangeTemp", "ChangeVol", "TimeInterval",  };
      _tProtoSecondParaTypeFieldTags = new uint[] { 32, 16, 29, 13, 40,  };
      // Reading StepInfo.Descriptor makes StepInfo finish its static initialization, which
      // supplies Descriptor and InternalFieldAccessors below. The result of the comparison is
      // discarded.
      object.ReferenceEquals(global::BTSPLUS.StepInfo.Descriptor, null);
    }

    /// <summary>
    /// Private, so instances come only from DefaultInstance, a Builder or ParseFrom.
    /// </summary>
    private TProtoSecondParaType() { }

    public static TProtoSecondParaType DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoSecondParaType DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoSecondParaType ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.StepInfo.internal__static_BTSPLUS_TProtoSecondParaType__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoSecondParaType, TProtoSecondParaType.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.StepInfo.internal__static_BTSPLUS_TProtoSecondParaType__FieldAccessorTable; }
    }

    /// <summary>
    /// Each field keeps a has-flag beside its value. The getter returns the stored value, which is
    /// 0 when unset, so callers check HasChangeVol to tell an explicit 0 from absence.
    /// </summary>
    public const int ChangeVolFieldNumber = 1;

    private bool hasChangeVol;

    private float changeVol_ = 0F;

    public bool HasChangeVol {
      get { return hasChangeVol; }
    }

    public float ChangeVol {
      get { return changeVol_; }
    }

    public const int AbnormalVolCntFieldNumber = 2;

    private bool hasAbnormalVolCnt;

    private uint abnormalVolCnt_ = 0;

    public bool HasAbnormalVolCnt {
      get { return hasAbnormalVolCnt; }
    }

    /// <summary>
    /// uint is not CLS-compliant, hence the attribute on each unsigned member.
    /// </summary>
    [global::System.CLSCompliant(false)]
    public uint AbnormalVolCnt {
      get { return abnormalVolCnt_; }
    }

    public const int ChangeTempFieldNumber = 3;

    private bool hasChangeTemp;

    private float changeTemp_ = 0F;

    public bool HasChangeTemp {
      get { return hasChangeTemp; }
    }

    public float ChangeTemp {
      get { return changeTemp_; }
    }

    public const int AbnormalTempCntFieldNumber = 4;

    private bool hasAbnormalTempCnt;

    private uint abnormalTempCnt_ = 0;

    public bool HasAbnormalTempCnt {
      get { return hasAbnormalTempCnt; }
    }

    [global::System.CLSCompliant(false)]
    public uint AbnormalTempCnt {
      get { return abnormalTempCnt_; }
    }

    public const int TimeIntervalFieldNumber = 5;

    private bool hasTimeInterval;

    private uint timeInterval_ = 0;

    public bool HasTimeInterval {
      get { return hasTimeInterval; }
    }

    [global::System.CLSCompliant(false)]
    public uint TimeInterval {
      get { return timeInterval_; }
    }

    /// <summary>
    /// No field is required, so any combination of set and unset fields counts as complete.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Fields go out in field-number order 1 to 5, each only when its flag is set. Any unknown
    /// fields kept from parsing follow, so data this type does not recognize is written back out.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills memoizedSerializedSize before any bytes are written; the returned value is not
      // needed here.
      CalcSerializedSize();
      string[] field_names = _tProtoSecondParaTypeFieldNames;
      if (hasChangeVol) {
        output.WriteFloat(1, field_names[3], ChangeVol);
      }
      if (hasAbnormalVolCnt) {
        output.WriteUInt32(2, field_names[1], AbnormalVolCnt);
      }
      if (hasChangeTemp) {
        output.WriteFloat(3, field_names[2], ChangeTemp);
      }
      if (hasAbnormalTempCnt) {
        output.WriteUInt32(4, field_names[0], AbnormalTempCnt);
      }
      if (hasTimeInterval) {
        output.WriteUInt32(5, field_names[4], TimeInterval);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means not yet computed. The cache stays valid because a message handed out by a Builder
    /// is never written to again; the Builder copies it before its next change.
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
    /// Sums each set field's tag byte plus payload, adds the unknown fields and caches the total.
    /// Example: ChangeVol set costs 1 tag byte + 4 float bytes = 5, and AbnormalVolCnt = 300 costs
    /// 1 + 2 varint bytes = 3; with nothing else set the size is 8.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasChangeVol) {
        size += pb::CodedOutputStream.ComputeFloatSize(1, ChangeVol);
      }
      if (hasAbnormalVolCnt) {
        size += pb::CodedOutputStream.ComputeUInt32Size(2, AbnormalVolCnt);
      }
      if (hasChangeTemp) {
        size += pb::CodedOutputStream.ComputeFloatSize(3, ChangeTemp);
      }
      if (hasAbnormalTempCnt) {
        size += pb::CodedOutputStream.ComputeUInt32Size(4, AbnormalTempCnt);
      }
      if (hasTimeInterval) {
        size += pb::CodedOutputStream.ComputeUInt32Size(5, TimeInterval);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// Each ParseFrom overload starts a fresh Builder, merges the whole input into it and seals it
    /// with BuildParsed. The cast gives back the concrete Builder type.
    /// </summary>
    public static TProtoSecondParaType ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoSecondParaType ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoSecondParaType ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoSecondParaType ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoSecondParaType ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoSecondParaType ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TProtoSecondParaType ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoSecondParaType ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Delimited variants read a length prefix first and then consume only that many bytes, so
    /// several messages can be read one after another from one stream.
    /// </summary>
    public static TProtoSecondParaType ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static TProtoSecondParaType ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Returns the same instance unchanged; the read-only state lives only in the Builder's
    /// resultIsReadOnly flag.
    /// </summary>
    private TProtoSecondParaType MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    /// <summary>
    /// The new Builder shares this message until its first change.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(TProtoSecondParaType prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoSecondParaType, TProtoSecondParaType.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      /// <summary>
      /// Starts by sharing DefaultInstance, so nothing is allocated until a setter or merge calls
      /// PrepareBuilder.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      internal Builder(TProtoSecondParaType cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result is shared with a message held elsewhere (DefaultInstance, a cloned
      /// prototype, or a message already returned by BuildPartial), so it must not be written.
      /// </summary>
      private bool resultIsReadOnly;

      private TProtoSecondParaType result;

      /// <summary>
      /// Copy-on-write step run before every change: it swaps in a fresh message and copies the
      /// shared one into it. resultIsReadOnly is cleared before MergeFrom(original), so the
      /// PrepareBuilder call inside MergeFrom returns at once instead of recursing. When original
      /// is DefaultInstance, MergeFrom returns early and the fresh empty message is kept.
      /// </summary>
      private TProtoSecondParaType PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoSecondParaType original = result;
          result = new TProtoSecondParaType();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TProtoSecondParaType MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Drops the current contents by pointing back at the shared empty message, without
      /// allocating.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared by both builders, since each copies before writing. A
      /// private result is copied into the clone, so later changes to one do not show in the other.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.TProtoSecondParaType.Descriptor; }
      }

      public override TProtoSecondParaType DefaultInstanceForType {
        get { return TProtoSecondParaType.DefaultInstance; }
      }

      /// <summary>
      /// Seals the message and returns it. Any later change on this Builder makes a new copy first,
      /// so the returned message keeps its values. Calling it twice with no change in between
      /// returns the same instance.
      /// </summary>
      public override TProtoSecondParaType BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Messages of any other type go to the base class's general merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoSecondParaType) {
          return MergeFrom((TProtoSecondParaType) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Copies only the fields set in other, overwriting any value already here; fields unset in
      /// other keep their current value. Example: if this has ChangeVol 1.5 and other has only
      /// TimeInterval 10, the result has both.
      /// </summary>
      public override Builder MergeFrom(TProtoSecondParaType other) {
        if (other == TProtoSecondParaType.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasChangeVol) {
          ChangeVol = other.ChangeVol;
        }
        if (other.HasAbnormalVolCnt) {
          AbnormalVolCnt = other.AbnormalVolCnt;
        }
        if (other.HasChangeTemp) {
          ChangeTemp = other.ChangeTemp;
        }
        if (other.HasAbnormalTempCnt) {
          AbnormalTempCnt = other.AbnormalTempCnt;
        }
        if (other.HasTimeInterval) {
          TimeInterval = other.TimeInterval;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the input ends or an end-group tag arrives. A field number seen twice
      /// overwrites the earlier value, so the last occurrence wins.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        // Created only on the first unknown field and seeded from the existing UnknownFields, so
        // fields kept from earlier merges are not lost.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a name comes from an input that identifies fields by name. The name is
          // mapped to its numeric tag through the sorted tables, and an unmatched name is stored
          // as an unknown field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoSecondParaTypeFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoSecondParaTypeFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // Tag 0 with no name is never valid, so parsing stops with an exception.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is read as a group. Unknown fields
              // gathered so far are saved before returning.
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
            // ReadFloat fills the value by ref, and its return value becomes the has-flag.
            case 13: {
              result.hasChangeVol = input.ReadFloat(ref result.changeVol_);
              break;
            }
            case 16: {
              result.hasAbnormalVolCnt = input.ReadUInt32(ref result.abnormalVolCnt_);
              break;
            }
            case 29: {
              result.hasChangeTemp = input.ReadFloat(ref result.changeTemp_);
              break;
            }
            case 32: {
              result.hasAbnormalTempCnt = input.ReadUInt32(ref result.abnormalTempCnt_);
              break;
            }
            case 40: {
              result.hasTimeInterval = input.ReadUInt32(ref result.timeInterval_);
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
      /// Builder accessors read and write through result. Setters call PrepareBuilder first, so a
      /// shared message is never changed.
      /// </summary>
      public bool HasChangeVol {
        get { return result.hasChangeVol; }
      }

      public float ChangeVol {
        get { return result.ChangeVol; }
        set { SetChangeVol(value); }
      }

      public Builder SetChangeVol(float value) {
        PrepareBuilder();
        result.hasChangeVol = true;
        result.changeVol_ = value;
        return this;
      }

      /// <summary>
      /// Unsets the field and restores the 0 default, so WriteTo and the size sum leave it out.
      /// </summary>
      public Builder ClearChangeVol() {
        PrepareBuilder();
        result.hasChangeVol = false;
        result.changeVol_ = 0F;
        return this;
      }

      public bool HasAbnormalVolCnt {
        get { return result.hasAbnormalVolCnt; }
      }

      [global::System.CLSCompliant(false)]
      public uint AbnormalVolCnt {
        get { return result.AbnormalVolCnt; }
        set { SetAbnormalVolCnt(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetAbnormalVolCnt(uint value) {
        PrepareBuilder();
        result.hasAbnormalVolCnt = true;
        result.abnormalVolCnt_ = value;
        return this;
      }

      public Builder ClearAbnormalVolCnt() {
        PrepareBuilder();
        result.hasAbnormalVolCnt = false;
        result.abnormalVolCnt_ = 0;
        return this;
      }

      public bool HasChangeTemp {
        get { return result.hasChangeTemp; }
      }

      public float ChangeTemp {
        get { return result.ChangeTemp; }
        set { SetChangeTemp(value); }
      }

      public Builder SetChangeTemp(float value) {
        PrepareBuilder();
        result.hasChangeTemp = true;
        result.changeTemp_ = value;
        return this;
      }

      public Builder ClearChangeTemp() {
        PrepareBuilder();
        result.hasChangeTemp = false;
        result.changeTemp_ = 0F;
        return this;
      }

      public bool HasAbnormalTempCnt {
        get { return result.hasAbnormalTempCnt; }
      }

      [global::System.CLSCompliant(false)]
      public uint AbnormalTempCnt {
        get { return result.AbnormalTempCnt; }
        set { SetAbnormalTempCnt(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetAbnormalTempCnt(uint value) {
        PrepareBuilder();
        result.hasAbnormalTempCnt = true;
        result.abnormalTempCnt_ = value;
        return this;
      }

      public Builder ClearAbnormalTempCnt() {
        PrepareBuilder();
        result.hasAbnormalTempCnt = false;
        result.abnormalTempCnt_ = 0;
        return this;
      }

      public bool HasTimeInterval {
        get { return result.hasTimeInterval; }
      }

      [global::System.CLSCompliant(false)]
      public uint TimeInterval {
        get { return result.TimeInterval; }
        set { SetTimeInterval(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetTimeInterval(uint value) {
        PrepareBuilder();
        result.hasTimeInterval = true;
        result.timeInterval_ = value;
        return this;
      }

      public Builder ClearTimeInterval() {
        PrepareBuilder();
        result.hasTimeInterval = false;
        result.timeInterval_ = 0;
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
