/*
 * Holds one TProtoTempFollow message as eight optional scalar fields: three floats and five
 * unsigned integers. Each field is paired with a has-flag that records whether it was set or read.
 * Instances come from the nested Builder, which shares a finished message until its first change
 * and then copies it, so a message returned by BuildPartial keeps its values. Serialization writes
 * only flagged fields, in field-number order, and caches the byte count. Parsing routes each wire
 * tag to its field and keeps unrecognized tags as unknown fields, which are written back out
 * later.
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
  /// Message TProtoTempFollow of StepInfo.proto (BTSPLUS.StepInfo), fields and numbers as its embedded descriptor gives them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoTempFollow : pb::GeneratedMessage<TProtoTempFollow, TProtoTempFollow.Builder>, ProtoInterface {
    /// <summary>
    /// Shared empty message in which every has-flag is false and every value is zero. Builders
    /// start from it, and MergeFrom treats it as having nothing to copy.
    /// </summary>
    private static readonly TProtoTempFollow defaultInstance;

    /// <summary>
    /// Field names in ordinal sort order rather than field-number order, because MergeFrom looks
    /// names up with Array.BinarySearch. Entry i pairs with entry i of _tProtoTempFollowFieldTags.
    /// </summary>
    private static readonly string[] _tProtoTempFollowFieldNames;

    /// <summary>
    /// Wire tags, computed as field number times eight plus wire type. TempL is field 1 with 32-bit
    /// fixed type 5, giving 13. IntervalType is field 3 with varint type 0, giving 24.
    /// </summary>
    private static readonly uint[] _tProtoTempFollowFieldTags;

    static TProtoTempFollow() {
      // MakeReadOnly returns the instance unchanged, so the default is simply a fresh instance
      // with no fields set.
      defaultInstance = new TProtoTempFollow().MakeReadOnly();
      _tProtoTempFollowFieldNames = new string[] { "AuxID", "ChlID", "DevID", "IntervalType", "TempH", "TempL", "UnitID", "Value",  };
      _tProtoTempFollowFieldTags = new uint[] { 40, 64, 48, 24, 21, 13, 56, 37,  };
      // Reading StepInfo.Descriptor forces StepInfo's type initializer to run before this type is
      // used; the comparison result itself is discarded.
      object.ReferenceEquals(global::BTSPLUS.StepInfo.Descriptor, null);
    }

    /// <summary>
    /// Private, so new instances come only from the static initializer and from
    /// Builder.PrepareBuilder.
    /// </summary>
    private TProtoTempFollow() { }

    public static TProtoTempFollow DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoTempFollow DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoTempFollow ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.StepInfo.internal__static_BTSPLUS_TProtoTempFollow__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoTempFollow, TProtoTempFollow.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.StepInfo.internal__static_BTSPLUS_TProtoTempFollow__FieldAccessorTable; }
    }

    public const int TempLFieldNumber = 1;

    /// <summary>
    /// The has-flags, not the values, decide what is serialized. A TempL explicitly set to 0 is
    /// written, while an unset TempL also reads as 0 but is skipped.
    /// </summary>
    private bool hasTempL;

    private float tempL_ = 0F;

    public bool HasTempL {
      get { return hasTempL; }
    }

    public float TempL {
      get { return tempL_; }
    }

    public const int TempHFieldNumber = 2;

    private bool hasTempH;

    private float tempH_ = 0F;

    public bool HasTempH {
      get { return hasTempH; }
    }

    public float TempH {
      get { return tempH_; }
    }

    public const int IntervalTypeFieldNumber = 3;

    private bool hasIntervalType;

    private uint intervalType_ = 0;

    public bool HasIntervalType {
      get { return hasIntervalType; }
    }

    [global::System.CLSCompliant(false)]
    public uint IntervalType {
      get { return intervalType_; }
    }

    public const int ValueFieldNumber = 4;

    private bool hasValue;

    private float value_ = 0F;

    public bool HasValue {
      get { return hasValue; }
    }

    public float Value {
      get { return value_; }
    }

    public const int AuxIDFieldNumber = 5;

    private bool hasAuxID;

    private uint auxID_ = 0;

    public bool HasAuxID {
      get { return hasAuxID; }
    }

    [global::System.CLSCompliant(false)]
    public uint AuxID {
      get { return auxID_; }
    }

    public const int DevIDFieldNumber = 6;

    private bool hasDevID;

    private uint devID_ = 0;

    public bool HasDevID {
      get { return hasDevID; }
    }

    [global::System.CLSCompliant(false)]
    public uint DevID {
      get { return devID_; }
    }

    public const int UnitIDFieldNumber = 7;

    private bool hasUnitID;

    private uint unitID_ = 0;

    public bool HasUnitID {
      get { return hasUnitID; }
    }

    [global::System.CLSCompliant(false)]
    public uint UnitID {
      get { return unitID_; }
    }

    public const int ChlIDFieldNumber = 8;

    private bool hasChlID;

    private uint chlID_ = 0;

    public bool HasChlID {
      get { return hasChlID; }
    }

    [global::System.CLSCompliant(false)]
    public uint ChlID {
      get { return chlID_; }
    }

    /// <summary>
    /// Always true: no field is checked here, so nothing in this message can make it count as
    /// incomplete.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Fields go out in field-number order, each only when its has-flag is set, followed by any
    /// unknown fields kept from parsing. The name indexes point into the sorted name array, so
    /// TempL uses index 5 and ChlID uses index 1.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills the size cache before writing; the returned count is not used here.
      CalcSerializedSize();
      string[] field_names = _tProtoTempFollowFieldNames;
      if (hasTempL) {
        output.WriteFloat(1, field_names[5], TempL);
      }
      if (hasTempH) {
        output.WriteFloat(2, field_names[4], TempH);
      }
      if (hasIntervalType) {
        output.WriteUInt32(3, field_names[3], IntervalType);
      }
      if (hasValue) {
        output.WriteFloat(4, field_names[7], Value);
      }
      if (hasAuxID) {
        output.WriteUInt32(5, field_names[0], AuxID);
      }
      if (hasDevID) {
        output.WriteUInt32(6, field_names[2], DevID);
      }
      if (hasUnitID) {
        output.WriteUInt32(7, field_names[6], UnitID);
      }
      if (hasChlID) {
        output.WriteUInt32(8, field_names[1], ChlID);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 marks the size as not yet computed. CalcSerializedSize stores the total here on first use
    /// and returns it unchanged on every later call.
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
    /// Sums tag plus payload bytes for each present field. With these tags a float always costs 5
    /// bytes (1 tag byte, 4 data bytes). A uint32 costs 1 tag byte plus its varint length, so ChlID
    /// = 300 costs 1 + 2 = 3 bytes and ChlID = 5 costs 2.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasTempL) {
        size += pb::CodedOutputStream.ComputeFloatSize(1, TempL);
      }
      if (hasTempH) {
        size += pb::CodedOutputStream.ComputeFloatSize(2, TempH);
      }
      if (hasIntervalType) {
        size += pb::CodedOutputStream.ComputeUInt32Size(3, IntervalType);
      }
      if (hasValue) {
        size += pb::CodedOutputStream.ComputeFloatSize(4, Value);
      }
      if (hasAuxID) {
        size += pb::CodedOutputStream.ComputeUInt32Size(5, AuxID);
      }
      if (hasDevID) {
        size += pb::CodedOutputStream.ComputeUInt32Size(6, DevID);
      }
      if (hasUnitID) {
        size += pb::CodedOutputStream.ComputeUInt32Size(7, UnitID);
      }
      if (hasChlID) {
        size += pb::CodedOutputStream.ComputeUInt32Size(8, ChlID);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// Each ParseFrom overload starts an empty builder, merges the whole input into it and finishes
    /// with BuildParsed; fields missing from the input stay unset.
    /// </summary>
    public static TProtoTempFollow ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoTempFollow ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoTempFollow ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoTempFollow ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoTempFollow ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoTempFollow ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TProtoTempFollow ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoTempFollow ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Reads a length prefix first and then only that many bytes, so several messages can follow
    /// one another on one stream.
    /// </summary>
    public static TProtoTempFollow ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static TProtoTempFollow ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Returns the same instance with nothing changed; whether a message may still be written to is
    /// tracked only by the builder's resultIsReadOnly flag.
    /// </summary>
    private TProtoTempFollow MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    /// <summary>
    /// The new builder shares this message until its first change, so ToBuilder on a message that
    /// is never modified costs no copy.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(TProtoTempFollow prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoTempFollow, TProtoTempFollow.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      /// <summary>
      /// Starts out sharing DefaultInstance; the flag makes the first mutating call copy it before
      /// writing.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      internal Builder(TProtoTempFollow cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result is shared with a caller or with DefaultInstance and must not be written
      /// to.
      /// </summary>
      private bool resultIsReadOnly;

      private TProtoTempFollow result;

      /// <summary>
      /// Copy-on-write step called by every mutator. If result is shared, it is replaced by a fresh
      /// instance and the old values are merged in. The flag is cleared before MergeFrom so that
      /// MergeFrom's own PrepareBuilder call returns at once instead of copying again.
      /// </summary>
      private TProtoTempFollow PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoTempFollow original = result;
          result = new TProtoTempFollow();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      /// <summary>
      /// Reading this property runs PrepareBuilder, so whoever gets the message this way gets an
      /// unshared instance that the builder owns.
      /// </summary>
      protected override TProtoTempFollow MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Drops all field values by pointing back at the shared default; nothing is copied until the
      /// next change.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A shared result can be shared again, but a result still being changed is copied, so the
      /// two builders never write to the same instance.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.TProtoTempFollow.Descriptor; }
      }

      public override TProtoTempFollow DefaultInstanceForType {
        get { return TProtoTempFollow.DefaultInstance; }
      }

      /// <summary>
      /// Hands out result and marks it shared, so a later setter on this builder works on a new
      /// copy and the returned message keeps its values. Calling it twice without changes in
      /// between returns the same instance.
      /// </summary>
      public override TProtoTempFollow BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Messages of this type take the field-by-field path below; any other IMessage goes to the
      /// base class.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoTempFollow) {
          return MergeFrom((TProtoTempFollow) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Copies only the fields that other has set, overwriting values here and leaving the rest as
      /// they were. A builder with TempL = 20 merged with a message holding only TempH = 30 ends
      /// with both. Merging DefaultInstance returns at once without even preparing a copy.
      /// </summary>
      public override Builder MergeFrom(TProtoTempFollow other) {
        if (other == TProtoTempFollow.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasTempL) {
          TempL = other.TempL;
        }
        if (other.HasTempH) {
          TempH = other.TempH;
        }
        if (other.HasIntervalType) {
          IntervalType = other.IntervalType;
        }
        if (other.HasValue) {
          Value = other.Value;
        }
        if (other.HasAuxID) {
          AuxID = other.AuxID;
        }
        if (other.HasDevID) {
          DevID = other.DevID;
        }
        if (other.HasUnitID) {
          UnitID = other.UnitID;
        }
        if (other.HasChlID) {
          ChlID = other.ChlID;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the input ends and stores each known field directly into result; a field
      /// seen twice keeps the last value read.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a name means the field was identified by name. The name is searched in
          // the sorted name array and swapped for its wire tag; an unmatched name is kept as an
          // unknown field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoTempFollowFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoTempFollowFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                // The unknown-field builder is created only when first needed and is seeded from
                // the fields already kept, so earlier unknown fields are not lost.
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // Tag 0 never names a valid field, so the input is rejected.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is read as a group inside another
              // message; pending unknown fields are saved before returning.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              // Any other tag, including a known field number sent with a different wire type, is
              // kept as an unknown field and written back out by WriteTo.
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 13: {
              // The has-flag takes the bool that ReadFloat returns, and the value is written
              // straight into result's field through the ref parameter.
              result.hasTempL = input.ReadFloat(ref result.tempL_);
              break;
            }
            case 21: {
              result.hasTempH = input.ReadFloat(ref result.tempH_);
              break;
            }
            case 24: {
              result.hasIntervalType = input.ReadUInt32(ref result.intervalType_);
              break;
            }
            case 37: {
              result.hasValue = input.ReadFloat(ref result.value_);
              break;
            }
            case 40: {
              result.hasAuxID = input.ReadUInt32(ref result.auxID_);
              break;
            }
            case 48: {
              result.hasDevID = input.ReadUInt32(ref result.devID_);
              break;
            }
            case 56: {
              result.hasUnitID = input.ReadUInt32(ref result.unitID_);
              break;
            }
            case 64: {
              result.hasChlID = input.ReadUInt32(ref result.chlID_);
              break;
            }
          }
        }

        // Unknown fields gathered in this pass replace the set on this builder; the earlier ones
        // are included because the builder was seeded from them.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasTempL {
        get { return result.hasTempL; }
      }

      public float TempL {
        get { return result.TempL; }
        set { SetTempL(value); }
      }

      /// <summary>
      /// Each setter first runs PrepareBuilder, so a value set after BuildPartial lands on a new
      /// copy. It returns the builder so that calls can be chained.
      /// </summary>
      public Builder SetTempL(float value) {
        PrepareBuilder();
        result.hasTempL = true;
        result.tempL_ = value;
        return this;
      }

      /// <summary>
      /// Resets the value to 0 and the has-flag to false, so the field is skipped on output again.
      /// </summary>
      public Builder ClearTempL() {
        PrepareBuilder();
        result.hasTempL = false;
        result.tempL_ = 0F;
        return this;
      }

      public bool HasTempH {
        get { return result.hasTempH; }
      }

      public float TempH {
        get { return result.TempH; }
        set { SetTempH(value); }
      }

      public Builder SetTempH(float value) {
        PrepareBuilder();
        result.hasTempH = true;
        result.tempH_ = value;
        return this;
      }

      public Builder ClearTempH() {
        PrepareBuilder();
        result.hasTempH = false;
        result.tempH_ = 0F;
        return this;
      }

      public bool HasIntervalType {
        get { return result.hasIntervalType; }
      }

      [global::System.CLSCompliant(false)]
      public uint IntervalType {
        get { return result.IntervalType; }
        set { SetIntervalType(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetIntervalType(uint value) {
        PrepareBuilder();
        result.hasIntervalType = true;
        result.intervalType_ = value;
        return this;
      }

      public Builder ClearIntervalType() {
        PrepareBuilder();
        result.hasIntervalType = false;
        result.intervalType_ = 0;
        return this;
      }

      public bool HasValue {
        get { return result.hasValue; }
      }

      public float Value {
        get { return result.Value; }
        set { SetValue(value); }
      }

      public Builder SetValue(float value) {
        PrepareBuilder();
        result.hasValue = true;
        result.value_ = value;
        return this;
      }

      public Builder ClearValue() {
        PrepareBuilder();
        result.hasValue = false;
        result.value_ = 0F;
        return this;
      }

      public bool HasAuxID {
        get { return result.hasAuxID; }
      }

      [global::System.CLSCompliant(false)]
      public uint AuxID {
        get { return result.AuxID; }
        set { SetAuxID(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetAuxID(uint value) {
        PrepareBuilder();
        result.hasAuxID = true;
        result.auxID_ = value;
        return this;
      }

      public Builder ClearAuxID() {
        PrepareBuilder();
        result.hasAuxID = false;
        result.auxID_ = 0;
        return this;
      }

      public bool HasDevID {
        get { return result.hasDevID; }
      }

      [global::System.CLSCompliant(false)]
      public uint DevID {
        get { return result.DevID; }
        set { SetDevID(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetDevID(uint value) {
        PrepareBuilder();
        result.hasDevID = true;
        result.devID_ = value;
        return this;
      }

      public Builder ClearDevID() {
        PrepareBuilder();
        result.hasDevID = false;
        result.devID_ = 0;
        return this;
      }

      public bool HasUnitID {
        get { return result.hasUnitID; }
      }

      [global::System.CLSCompliant(false)]
      public uint UnitID {
        get { return result.UnitID; }
        set { SetUnitID(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetUnitID(uint value) {
        PrepareBuilder();
        result.hasUnitID = true;
        result.unitID_ = value;
        return this;
      }

      public Builder ClearUnitID() {
        PrepareBuilder();
        result.hasUnitID = false;
        result.unitID_ = 0;
        return this;
      }

      public bool HasChlID {
        get { return result.hasChlID; }
      }

      [global::System.CLSCompliant(false)]
      public uint ChlID {
        get { return result.ChlID; }
        set { SetChlID(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetChlID(uint value) {
        PrepareBuilder();
        result.hasChlID = true;
        result.chlID_ = value;
        return this;
      }

      public Builder ClearChlID() {
        PrepareBuilder();
        result.hasChlID = false;
        result.chlID_ = 0;
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
