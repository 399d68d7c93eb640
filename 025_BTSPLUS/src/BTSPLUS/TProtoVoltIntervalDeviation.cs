/*
 * Holds one immutable record of three optional values, RecordTime, IntervalTime and DiffVolt, and
 * converts it to and from the protocol buffer wire format. Each field has a has-flag that decides
 * whether it is sized, written and merged. Messages are filled only through the nested Builder,
 * which shares a message until its first change and then copies it. The finished message comes
 * back through BuildPartial or the static ParseFrom helpers. The parser maps tags, or field names
 * when the input carries names, to the three fields and keeps every other field as an unknown
 * field, which WriteTo emits again.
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
  /// Message TProtoVoltIntervalDeviation of StepInfo.proto (BTSPLUS.StepInfo), fields and numbers as its embedded descriptor gives them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoVoltIntervalDeviation : pb::GeneratedMessage<TProtoVoltIntervalDeviation, TProtoVoltIntervalDeviation.Builder>, ProtoInterface {
    /// <summary>
    /// Shared empty message with all has-flags false and all values zero. Fresh builders start from
    /// it, and MergeFrom skips it by reference.
    /// </summary>
    private static readonly TProtoVoltIntervalDeviation defaultInstance;

    /// <summary>
    /// The names are sorted in ordinal order so that Array.BinarySearch in the parser can find
    /// them. The tag array below is parallel to this one, so a new field needs its name inserted at
    /// its sorted position and its tag at the same index.
    /// </summary>
    private static readonly string[] _tProtoVoltIntervalDeviationFieldNames;

    /// <summary>
    /// Each tag is the field number shifted left by three plus the wire type: 8 is field 1 as
    /// varint, 16 is field 2 as varint, and 29 = 3*8+5 is field 3 as a 32-bit fixed float.
    /// </summary>
    private static readonly uint[] _tProtoVoltIntervalDeviationFieldTags;

    static TProtoVoltIntervalDeviation() {
      defaultInstance = new TProtoVoltIntervalDeviation().MakeReadOnly();
      _tProtoVoltIntervalDeviationFieldNames = new string[] { "DiffVolt", "IntervalTime", "RecordTime",  };
      _tProtoVoltIntervalDeviationFieldTags = new uint[] { 29, 16, 8,  };
      // Reading StepInfo.Descriptor makes StepInfo's static initialization run, so the descriptor
      // and accessor table returned below exist; the comparison result is thrown away.
      object.ReferenceEquals(global::BTSPLUS.StepInfo.Descriptor, null);
    }

    /// <summary>
    /// Private, so messages come only from the default instance and from Builder.PrepareBuilder.
    /// </summary>
    private TProtoVoltIntervalDeviation() { }

    public static TProtoVoltIntervalDeviation DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoVoltIntervalDeviation DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoVoltIntervalDeviation ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.StepInfo.internal__static_BTSPLUS_TProtoVoltIntervalDeviation__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoVoltIntervalDeviation, TProtoVoltIntervalDeviation.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.StepInfo.internal__static_BTSPLUS_TProtoVoltIntervalDeviation__FieldAccessorTable; }
    }

    public const int RecordTimeFieldNumber = 1;

    /// <summary>
    /// False means absent: RecordTime then reads 0 and nothing is written. True with the value 0
    /// still writes the field.
    /// </summary>
    private bool hasRecordTime;

    private uint recordTime_ = 0;

    public bool HasRecordTime {
      get { return hasRecordTime; }
    }

    [global::System.CLSCompliant(false)]
    public uint RecordTime {
      get { return recordTime_; }
    }

    public const int IntervalTimeFieldNumber = 2;

    private bool hasIntervalTime;

    private uint intervalTime_ = 0;

    public bool HasIntervalTime {
      get { return hasIntervalTime; }
    }

    [global::System.CLSCompliant(false)]
    public uint IntervalTime {
      get { return intervalTime_; }
    }

    public const int DiffVoltFieldNumber = 3;

    private bool hasDiffVolt;

    private float diffVolt_ = 0F;

    public bool HasDiffVolt {
      get { return hasDiffVolt; }
    }

    public float DiffVolt {
      get { return diffVolt_; }
    }

    /// <summary>
    /// No field is required, so any mix of set and unset fields counts as complete.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Fields go out in field-number order 1, 2, 3. The index into the sorted name array differs
    /// from the field number; RecordTime, for example, sits at index 2. Unset fields are skipped,
    /// and unknown fields kept from parsing follow the known ones.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills the size cache; the returned size is not used here.
      CalcSerializedSize();
      string[] field_names = _tProtoVoltIntervalDeviationFieldNames;
      if (hasRecordTime) {
        output.WriteUInt32(1, field_names[2], RecordTime);
      }
      if (hasIntervalTime) {
        output.WriteUInt32(2, field_names[1], IntervalTime);
      }
      if (hasDiffVolt) {
        output.WriteFloat(3, field_names[0], DiffVolt);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// The value -1 means the size is not computed yet. Any other value is returned unchanged by
    /// later calls.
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
    /// Each set field adds its tag byte plus its payload. RecordTime = 300 gives 1 + 2 varint bytes
    /// = 3, IntervalTime = 5 gives 2, and DiffVolt always gives 1 + 4 = 5, for a total of 10 plus
    /// the unknown fields.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasRecordTime) {
        size += pb::CodedOutputStream.ComputeUInt32Size(1, RecordTime);
      }
      if (hasIntervalTime) {
        size += pb::CodedOutputStream.ComputeUInt32Size(2, IntervalTime);
      }
      if (hasDiffVolt) {
        size += pb::CodedOutputStream.ComputeFloatSize(3, DiffVolt);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// Every ParseFrom starts a fresh builder, merges the input into it and returns the built
    /// message. Fields missing from the input stay unset.
    /// </summary>
    public static TProtoVoltIntervalDeviation ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoVoltIntervalDeviation ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoVoltIntervalDeviation ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoVoltIntervalDeviation ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoVoltIntervalDeviation ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoVoltIntervalDeviation ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TProtoVoltIntervalDeviation ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoVoltIntervalDeviation ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Reads a varint length prefix first and then only that many bytes, so several messages can
    /// follow one another in one stream.
    /// </summary>
    public static TProtoVoltIntervalDeviation ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static TProtoVoltIntervalDeviation ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Returns the same instance and changes nothing; the read-only state lives only in the
    /// builder's resultIsReadOnly flag.
    /// </summary>
    private TProtoVoltIntervalDeviation MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    /// <summary>
    /// The new builder shares this message until its first change.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(TProtoVoltIntervalDeviation prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoVoltIntervalDeviation, TProtoVoltIntervalDeviation.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      /// <summary>
      /// Starts out sharing the default instance; nothing is allocated until a setter or merge
      /// runs.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      internal Builder(TProtoVoltIntervalDeviation cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result may be shared with DefaultInstance, with a prototype or with a message
      /// already returned by BuildPartial, so result must not be written to.
      /// </summary>
      private bool resultIsReadOnly;

      private TProtoVoltIntervalDeviation result;

      /// <summary>
      /// Copy-on-write step that every mutator calls first. It swaps in a new private message and
      /// copies the set fields of the shared one into it. The flag is cleared before MergeFrom so
      /// that the PrepareBuilder call inside MergeFrom does nothing instead of recursing.
      /// </summary>
      private TProtoVoltIntervalDeviation PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoVoltIntervalDeviation original = result;
          result = new TProtoVoltIntervalDeviation();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TProtoVoltIntervalDeviation MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Drops the current message without touching it, so a message handed out earlier keeps its
      /// values.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A shared result can simply be shared again. A private one is copied field by field, so the
      /// two builders cannot change each other.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.TProtoVoltIntervalDeviation.Descriptor; }
      }

      public override TProtoVoltIntervalDeviation DefaultInstanceForType {
        get { return TProtoVoltIntervalDeviation.DefaultInstance; }
      }

      /// <summary>
      /// Marks result as shared before returning it. The next setter then copies it, and the
      /// returned message keeps its values.
      /// </summary>
      public override TProtoVoltIntervalDeviation BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// A message of any other type goes to the base class merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoVoltIntervalDeviation) {
          return MergeFrom((TProtoVoltIntervalDeviation) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Only fields set in other overwrite this builder. If this builder holds RecordTime 5 and
      /// other holds only DiffVolt 1.5, the result has RecordTime 5 and DiffVolt 1.5. The unknown
      /// fields of both are combined.
      /// </summary>
      public override Builder MergeFrom(TProtoVoltIntervalDeviation other) {
        if (other == TProtoVoltIntervalDeviation.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasRecordTime) {
          RecordTime = other.RecordTime;
        }
        if (other.HasIntervalTime) {
          IntervalTime = other.IntervalTime;
        }
        if (other.HasDiffVolt) {
          DiffVolt = other.DiffVolt;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads until ReadTag returns false at the end of the input. A tag of 0 with a name comes
      /// from named input and is turned into a real tag through the sorted name array; a name not
      /// found there is stored as unknown. A field sent with another wire type, such as field 1 as
      /// tag 13, matches no case and also goes to the unknown fields. The unknown set is seeded
      /// lazily from the existing one and stored when the loop ends or an end-group tag stops it.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoVoltIntervalDeviationFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoVoltIntervalDeviationFieldTags[field_ordinal];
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
              // A bare 0 tag is invalid in the binary format and aborts the whole parse.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is nested as a group, and the caller
              // continues reading from that point.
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
              // Reads straight into result, which PrepareBuilder has already made private; the
              // read's return value becomes the has-flag. A repeated tag overwrites the earlier
              // value.
              result.hasRecordTime = input.ReadUInt32(ref result.recordTime_);
              break;
            }
            case 16: {
              result.hasIntervalTime = input.ReadUInt32(ref result.intervalTime_);
              break;
            }
            case 29: {
              result.hasDiffVolt = input.ReadFloat(ref result.diffVolt_);
              break;
            }
          }
        }

        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasRecordTime {
        get { return result.hasRecordTime; }
      }

      [global::System.CLSCompliant(false)]
      public uint RecordTime {
        get { return result.RecordTime; }
        // Works like SetRecordTime: the value is stored and marked present even when it equals 0.
        set { SetRecordTime(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetRecordTime(uint value) {
        PrepareBuilder();
        result.hasRecordTime = true;
        result.recordTime_ = value;
        return this;
      }

      /// <summary>
      /// Resets the field to absent and 0, so WriteTo and the size calculation skip it.
      /// </summary>
      public Builder ClearRecordTime() {
        PrepareBuilder();
        result.hasRecordTime = false;
        result.recordTime_ = 0;
        return this;
      }

      public bool HasIntervalTime {
        get { return result.hasIntervalTime; }
      }

      [global::System.CLSCompliant(false)]
      public uint IntervalTime {
        get { return result.IntervalTime; }
        set { SetIntervalTime(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetIntervalTime(uint value) {
        PrepareBuilder();
        result.hasIntervalTime = true;
        result.intervalTime_ = value;
        return this;
      }

      public Builder ClearIntervalTime() {
        PrepareBuilder();
        result.hasIntervalTime = false;
        result.intervalTime_ = 0;
        return this;
      }

      public bool HasDiffVolt {
        get { return result.hasDiffVolt; }
      }

      public float DiffVolt {
        get { return result.DiffVolt; }
        set { SetDiffVolt(value); }
      }

      public Builder SetDiffVolt(float value) {
        PrepareBuilder();
        result.hasDiffVolt = true;
        result.diffVolt_ = value;
        return this;
      }

      /// <summary>
      /// Resets DiffVolt to absent and 0, the same state as a message that never carried it.
      /// </summary>
      public Builder ClearDiffVolt() {
        PrepareBuilder();
        result.hasDiffVolt = false;
        result.diffVolt_ = 0F;
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
