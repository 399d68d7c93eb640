/*
 * Holds one pulse entry as a protocol buffer message: optional pulse value, pulse time, end value
 * and slope value, plus a repeated list of record values. Each optional field has a has-flag, so
 * an unset field can be told apart from one set to zero. A built message is read-only, and every
 * change goes through the nested Builder. The Builder copies a shared instance before its first
 * change and freezes the instance again on build. Parsing runs CreateBuilder, MergeFrom and
 * BuildParsed; WriteTo fills the size cache, then emits the set fields in field-number order and
 * then any unknown fields kept from parsing.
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
  /// Message TProtoPulseCont of StepInfo.proto (BTSPLUS.StepInfo), fields and numbers as its embedded descriptor gives them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoPulseCont : pb::GeneratedMessage<TProtoPulseCont, TProtoPulseCont.Builder>, ProtoInterface {
    /// <summary>
    /// Shared, empty, read-only instance. New builders start from it, and Builder.MergeFrom treats
    /// it as having nothing to merge.
    /// </summary>
    private static readonly TProtoPulseCont defaultInstance;

    /// <summary>
    /// Field names kept in ordinal sort order, which the Array.BinarySearch in Builder.MergeFrom
    /// needs. Uppercase sorts before lowercase, so EndValue comes first and recordValue comes last.
    /// </summary>
    private static readonly string[] _tProtoPulseContFieldNames;

    /// <summary>
    /// Wire tags in the same order as the names, each being field number times eight plus wire
    /// type: pulseTime is field 2 as a varint, 2*8+0 = 16, and pulseValue is field 1 as a 32-bit
    /// float, 1*8+5 = 13.
    /// </summary>
    private static readonly uint[] _tProtoPulseContFieldTags;

    static TProtoPulseCont() {
      // Frozen at once so that the shared default's record list can't be changed.
      defaultInstance = new TProtoPulseCont().MakeReadOnly();
      _tProtoPulseContFieldNames = new string[] { "EndValue", "SlopeValue", "pulseTime", "pulseValue", "recordValue",  };
      _tProtoPulseContFieldTags = new uint[] { 37, 45, 16, 13, 29,  };
      // Reads StepInfo.Descriptor only for its side effect and discards the comparison: touching
      // it makes StepInfo's static setup run before the Descriptor and InternalFieldAccessors
      // properties below read from StepInfo.
      object.ReferenceEquals(global::BTSPLUS.StepInfo.Descriptor, null);
    }

    /// <summary>
    /// Private, so outside code gets instances only from DefaultInstance, parsing or a Builder.
    /// </summary>
    private TProtoPulseCont() { }

    public static TProtoPulseCont DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoPulseCont DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoPulseCont ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.StepInfo.internal__static_BTSPLUS_TProtoPulseCont__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoPulseCont, TProtoPulseCont.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.StepInfo.internal__static_BTSPLUS_TProtoPulseCont__FieldAccessorTable; }
    }

    public const int PulseValueFieldNumber = 1;

    /// <summary>
    /// WriteTo and MergeFrom test this flag, not the value, so a pulse value set to 0 is still
    /// written and still merged.
    /// </summary>
    private bool hasPulseValue;

    private float pulseValue_ = 0F;

    public bool HasPulseValue {
      get { return hasPulseValue; }
    }

    public float PulseValue {
      get { return pulseValue_; }
    }

    public const int PulseTimeFieldNumber = 2;

    private bool hasPulseTime;

    private uint pulseTime_ = 0;

    public bool HasPulseTime {
      get { return hasPulseTime; }
    }

    [global::System.CLSCompliant(false)]
    public uint PulseTime {
      get { return pulseTime_; }
    }

    public const int RecordValueFieldNumber = 3;

    /// <summary>
    /// Repeated field 3. RecordValueList hands it out only as a read-only view, and MakeReadOnly
    /// freezes it when the message is built.
    /// </summary>
    private pbc::PopsicleList<float> recordValue_ = new pbc::PopsicleList<float>();

    public scg::IList<float> RecordValueList {
      get { return pbc::Lists.AsReadOnly(recordValue_); }
    }

    public int RecordValueCount {
      get { return recordValue_.Count; }
    }

    /// <summary>
    /// index must lie between 0 and RecordValueCount minus one.
    /// </summary>
    public float GetRecordValue(int index) {
      return recordValue_[index];
    }

    public const int EndValueFieldNumber = 4;

    private bool hasEndValue;

    private float endValue_ = 0F;

    public bool HasEndValue {
      get { return hasEndValue; }
    }

    public float EndValue {
      get { return endValue_; }
    }

    public const int SlopeValueFieldNumber = 5;

    private bool hasSlopeValue;

    private float slopeValue_ = 0F;

    public bool HasSlopeValue {
      get { return hasSlopeValue; }
    }

    public float SlopeValue {
      get { return slopeValue_; }
    }

    /// <summary>
    /// No field is required, so this always reports true.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills memoizedSerializedSize before any bytes are written; the returned size isn't used
      // here.
      CalcSerializedSize();
      // The names are in sort order, not field order, so the indexes differ from the field
      // numbers: field 1 uses entry 3, pulseValue.
      string[] field_names = _tProtoPulseContFieldNames;
      if (hasPulseValue) {
        output.WriteFloat(1, field_names[3], PulseValue);
      }
      if (hasPulseTime) {
        output.WriteUInt32(2, field_names[2], PulseTime);
      }
      if (recordValue_.Count > 0) {
        output.WriteFloatArray(3, field_names[4], recordValue_);
      }
      if (hasEndValue) {
        output.WriteFloat(4, field_names[0], EndValue);
      }
      if (hasSlopeValue) {
        output.WriteFloat(5, field_names[1], SlopeValue);
      }
      // Fields the parser didn't recognise are written back after the known ones, so they survive
      // a parse and rewrite.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means the size hasn't been worked out yet; any other value is returned as it stands.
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
    /// Sums the encoded size of every set field and the unknown fields, then caches it. A float
    /// field costs one tag byte plus four data bytes, so a message with only pulseValue and
    /// endValue set comes to 5 + 5 = 10.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasPulseValue) {
        size += pb::CodedOutputStream.ComputeFloatSize(1, PulseValue);
      }
      if (hasPulseTime) {
        size += pb::CodedOutputStream.ComputeUInt32Size(2, PulseTime);
      }
      {
        int dataSize = 0;
        // Each record value is counted as four data bytes plus its own one-byte tag. Three values
        // give 4*3 + 1*3 = 15 bytes, and an empty list adds 0.
        dataSize = 4 * recordValue_.Count;
        size += dataSize;
        size += 1 * recordValue_.Count;
      }
      if (hasEndValue) {
        size += pb::CodedOutputStream.ComputeFloatSize(4, EndValue);
      }
      if (hasSlopeValue) {
        size += pb::CodedOutputStream.ComputeFloatSize(5, SlopeValue);
      }
      size += UnknownFields.SerializedSize;
      // Later calls to SerializedSize or WriteTo return this cached value without adding up the
      // fields again.
      memoizedSerializedSize = size;
      return size;
    }

    public static TProtoPulseCont ParseFrom(pb::ByteString data) {
      // Every ParseFrom overload reads into a fresh builder and calls BuildParsed, so the result
      // is read-only. The input type only changes how the bytes are read.
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoPulseCont ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoPulseCont ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoPulseCont ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoPulseCont ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoPulseCont ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TProtoPulseCont ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoPulseCont ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TProtoPulseCont ParseDelimitedFrom(global::System.IO.Stream input) {
      // Reads a length prefix first and then only that many bytes, so several messages can follow
      // one another in one stream.
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static TProtoPulseCont ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Freezes the record list and returns the same object. It runs once for the default instance
    /// and again from Builder.BuildPartial.
    /// </summary>
    private TProtoPulseCont MakeReadOnly() {
      recordValue_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    /// <summary>
    /// The new builder shares this instance until its first change, so ToBuilder copies nothing if
    /// nothing is changed.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(TProtoPulseCont prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoPulseCont, TProtoPulseCont.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      /// <summary>
      /// Starts on the shared default, marked read-only, so it is copied before any change.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// Shares cloneFrom until the first change; cloneFrom itself is never modified.
      /// </summary>
      internal Builder(TProtoPulseCont cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result may be shared with other code, that is the default, a prototype or a
      /// message already built, so it must be copied before it is changed.
      /// </summary>
      private bool resultIsReadOnly;

      private TProtoPulseCont result;

      /// <summary>
      /// Copy-on-write step that every setter calls first: it swaps a shared result for a new
      /// private instance and copies the old values in. resultIsReadOnly is cleared before
      /// MergeFrom because MergeFrom calls PrepareBuilder itself and would otherwise copy again and
      /// recurse.
      /// </summary>
      private TProtoPulseCont PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoPulseCont original = result;
          result = new TProtoPulseCont();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TProtoPulseCont MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Points back at the shared default instead of emptying fields, so nothing is copied until
      /// the next change.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared by both builders. A private one is copied through
      /// MergeFrom, so later changes to either builder stay apart.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.TProtoPulseCont.Descriptor; }
      }

      public override TProtoPulseCont DefaultInstanceForType {
        get { return TProtoPulseCont.DefaultInstance; }
      }

      /// <summary>
      /// Freezes and returns the instance built so far, and from then on the builder treats it as
      /// shared. A later setter therefore makes a fresh copy and leaves the returned message as it
      /// was; calling this twice without changes returns the same object.
      /// </summary>
      public override TProtoPulseCont BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoPulseCont) {
          return MergeFrom((TProtoPulseCont) other);
        } else {
          // Messages of another type go to the base class's general merge.
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Scalar fields are overwritten only where other has them set, and record values are
      /// appended: merging [3] into [1, 2] gives [1, 2, 3]. The shared default has nothing set, so
      /// merging it returns at once without copying.
      /// </summary>
      public override Builder MergeFrom(TProtoPulseCont other) {
        if (other == TProtoPulseCont.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasPulseValue) {
          PulseValue = other.PulseValue;
        }
        if (other.HasPulseTime) {
          PulseTime = other.PulseTime;
        }
        if (other.recordValue_.Count != 0) {
          result.recordValue_.Add(other.recordValue_);
        }
        if (other.HasEndValue) {
          EndValue = other.EndValue;
        }
        if (other.HasSlopeValue) {
          SlopeValue = other.SlopeValue;
        }
        // Unknown fields of other are added to this builder's own.
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the input ends or an end-group tag closes this message. A repeated scalar
      /// tag overwrites the value read before it. Unknown tags are gathered in unknownFields, which
      /// becomes UnknownFields on either exit.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A tag of 0 that comes with a name means the input gave the field by name. The sorted
          // table turns that name into its tag, and a name not found there is kept as an unknown
          // field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoPulseContFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoPulseContFieldTags[field_ordinal];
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
              // A zero tag without a name is not a valid field.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag closes this message when it is read as a group inside another, so
              // parsing stops here and the rest of the input is left to the caller.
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
              // ReadFloat reports whether it read a value, and that becomes the has-flag.
              result.hasPulseValue = input.ReadFloat(ref result.pulseValue_);
              break;
            }
            case 16: {
              result.hasPulseTime = input.ReadUInt32(ref result.pulseTime_);
              break;
            }
            // Field 3 can arrive as one length-delimited block, tag 3*8+2 = 26, or as single
            // floats, tag 3*8+5 = 29. Both go to ReadFloatArray with their tag and add to the
            // existing list.
            case 26:
            case 29: {
              input.ReadFloatArray(tag, field_name, result.recordValue_);
              break;
            }
            // Field 4 as a 32-bit float: 4*8+5 = 37.
            case 37: {
              result.hasEndValue = input.ReadFloat(ref result.endValue_);
              break;
            }
            // Field 5 as a 32-bit float: 5*8+5 = 45.
            case 45: {
              result.hasSlopeValue = input.ReadFloat(ref result.slopeValue_);
              break;
            }
          }
        }

        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasPulseValue {
        get { return result.hasPulseValue; }
      }

      public float PulseValue {
        get { return result.PulseValue; }
        // Setting through the property marks the field as set, even for 0.
        set { SetPulseValue(value); }
      }

      public Builder SetPulseValue(float value) {
        PrepareBuilder();
        result.hasPulseValue = true;
        result.pulseValue_ = value;
        return this;
      }

      /// <summary>
      /// Clears the flag as well as the value, so the field is left out of WriteTo and of later
      /// merges.
      /// </summary>
      public Builder ClearPulseValue() {
        PrepareBuilder();
        result.hasPulseValue = false;
        result.pulseValue_ = 0F;
        return this;
      }

      public bool HasPulseTime {
        get { return result.hasPulseTime; }
      }

      [global::System.CLSCompliant(false)]
      public uint PulseTime {
        get { return result.PulseTime; }
        set { SetPulseTime(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetPulseTime(uint value) {
        PrepareBuilder();
        result.hasPulseTime = true;
        result.pulseTime_ = value;
        return this;
      }

      public Builder ClearPulseTime() {
        PrepareBuilder();
        result.hasPulseTime = false;
        result.pulseTime_ = 0;
        return this;
      }

      /// <summary>
      /// Makes the result private first and then hands out the live list. Edits through it change
      /// the message being built directly, with no copy.
      /// </summary>
      public pbc::IPopsicleList<float> RecordValueList {
        get { return PrepareBuilder().recordValue_; }
      }

      public int RecordValueCount {
        get { return result.RecordValueCount; }
      }

      public float GetRecordValue(int index) {
        return result.GetRecordValue(index);
      }

      /// <summary>
      /// Replaces an existing entry; it doesn't grow the list, so index must already be in range.
      /// </summary>
      public Builder SetRecordValue(int index, float value) {
        PrepareBuilder();
        result.recordValue_[index] = value;
        return this;
      }

      public Builder AddRecordValue(float value) {
        PrepareBuilder();
        result.recordValue_.Add(value);
        return this;
      }

      /// <summary>
      /// Appends every item of values after the current record values.
      /// </summary>
      public Builder AddRangeRecordValue(scg::IEnumerable<float> values) {
        PrepareBuilder();
        result.recordValue_.Add(values);
        return this;
      }

      /// <summary>
      /// Empties the list but leaves the other fields as they are.
      /// </summary>
      public Builder ClearRecordValue() {
        PrepareBuilder();
        result.recordValue_.Clear();
        return this;
      }

      public bool HasEndValue {
        get { return result.hasEndValue; }
      }

      public float EndValue {
        get { return result.EndValue; }
        set { SetEndValue(value); }
      }

      public Builder SetEndValue(float value) {
        PrepareBuilder();
        result.hasEndValue = true;
        result.endValue_ = value;
        return this;
      }

      public Builder ClearEndValue() {
        PrepareBuilder();
        result.hasEndValue = false;
        result.endValue_ = 0F;
        return this;
      }

      public bool HasSlopeValue {
        get { return result.hasSlopeValue; }
      }

      public float SlopeValue {
        get { return result.SlopeValue; }
        set { SetSlopeValue(value); }
      }

      public Builder SetSlopeValue(float value) {
        PrepareBuilder();
        result.hasSlopeValue = true;
        result.slopeValue_ = value;
        return this;
      }

      public Builder ClearSlopeValue() {
        PrepareBuilder();
        result.hasSlopeValue = false;
        result.slopeValue_ = 0F;
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
