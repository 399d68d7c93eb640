/*
 * Holds an immutable set of three optional values, a float VoltValue, a uint Time and a
 * TCndOperator OperatorCondition, and reads and writes them in protocol buffer wire format.
 * Has-flags decide which fields are sized, written and merged. The nested Builder shares a message
 * until its first change, then copies it, and hands the result back through BuildPartial or the
 * static ParseFrom helpers. An enum number that TCndOperator does not define is not stored in
 * OperatorCondition; it is kept as raw unknown field 3, so it survives a parse followed by a
 * rewrite.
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
  /// Message TProtoVoltOnTime of StepInfo.proto (BTSPLUS.StepInfo), fields and numbers as its embedded descriptor gives them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoVoltOnTime : pb::GeneratedMessage<TProtoVoltOnTime, TProtoVoltOnTime.Builder>, ProtoInterface {
    /// <summary>
    /// Empty shared message with every has-flag false and OperatorCondition at coNone. Builders
    /// begin from it.
    /// </summary>
    private static readonly TProtoVoltOnTime defaultInstance;

    /// <summary>
    /// Kept in ordinal sort order for the binary search in MergeFrom, and index-aligned with the
    /// tag array below.
    /// </summary>
    private static readonly string[] _tProtoVoltOnTimeFieldNames;

    /// <summary>
    /// 13 is field 1 as 32-bit fixed (the float), 16 is field 2 as varint, and 24 is field 3 as
    /// varint (the enum). Each tag is the field number times 8 plus the wire type.
    /// </summary>
    private static readonly uint[] _tProtoVoltOnTimeFieldTags;

    static TProtoVoltOnTime() {
      defaultInstance = new TProtoVoltOnTime().MakeReadOnly();
      _tProtoVoltOnTimeFieldNames = new string[] { "OperatorCondition", "Time", "VoltValue",  };
      _tProtoVoltOnTimeFieldTags = new uint[] { 24, 16, 13,  };
      // Touches StepInfo.Descriptor only so that StepInfo's static setup has run before the
      // descriptor properties below are read.
      object.ReferenceEquals(global::BTSPLUS.StepInfo.Descriptor, null);
    }

    private TProtoVoltOnTime() { }

    public static TProtoVoltOnTime DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoVoltOnTime DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoVoltOnTime ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.StepInfo.internal__static_BTSPLUS_TProtoVoltOnTime__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoVoltOnTime, TProtoVoltOnTime.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.StepInfo.internal__static_BTSPLUS_TProtoVoltOnTime__FieldAccessorTable; }
    }

    public const int VoltValueFieldNumber = 1;

    private bool hasVoltValue;

    private float voltValue_ = 0F;

    public bool HasVoltValue {
      get { return hasVoltValue; }
    }

    public float VoltValue {
      get { return voltValue_; }
    }

    public const int TimeFieldNumber = 2;

    private bool hasTime;

    private uint time_ = 0;

    public bool HasTime {
      get { return hasTime; }
    }

    [global::System.CLSCompliant(false)]
    public uint Time {
      get { return time_; }
    }

    public const int OperatorConditionFieldNumber = 3;

    private bool hasOperatorCondition;

    /// <summary>
    /// An unset field reads as coNone; HasOperatorCondition, not the value, tells whether the field
    /// was present.
    /// </summary>
    private global::BTSPLUS.TCndOperator operatorCondition_ = global::BTSPLUS.TCndOperator.coNone;

    public bool HasOperatorCondition {
      get { return hasOperatorCondition; }
    }

    public global::BTSPLUS.TCndOperator OperatorCondition {
      get { return operatorCondition_; }
    }

    /// <summary>
    /// Nothing is required, so a message with no fields set is still complete.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Writes VoltValue, Time and OperatorCondition in field-number order. Their positions in the
    /// sorted name array are 2, 1 and 0. Raw enum numbers and other unknown fields kept by the
    /// parser are appended last.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _tProtoVoltOnTimeFieldNames;
      if (hasVoltValue) {
        output.WriteFloat(1, field_names[2], VoltValue);
      }
      if (hasTime) {
        output.WriteUInt32(2, field_names[1], Time);
      }
      if (hasOperatorCondition) {
        // The enum goes out as its int value in a varint.
        output.WriteEnum(3, field_names[0], (int) OperatorCondition, OperatorCondition);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// Cache of the encoded size, where -1 stands for not computed.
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
    /// Sums the tag byte plus payload of each set field. VoltValue always costs 5 bytes, Time = 100
    /// costs 2, and an enum whose int value is below 128 also costs 2, for 9 bytes before unknown
    /// fields. The sum is stored in the cache before it is returned.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasVoltValue) {
        size += pb::CodedOutputStream.ComputeFloatSize(1, VoltValue);
      }
      if (hasTime) {
        size += pb::CodedOutputStream.ComputeUInt32Size(2, Time);
      }
      if (hasOperatorCondition) {
        size += pb::CodedOutputStream.ComputeEnumSize(3, (int) OperatorCondition);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// Each ParseFrom overload builds a new message from the whole input, with the given extension
    /// registry where one is passed.
    /// </summary>
    public static TProtoVoltOnTime ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoVoltOnTime ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoVoltOnTime ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoVoltOnTime ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoVoltOnTime ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoVoltOnTime ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TProtoVoltOnTime ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoVoltOnTime ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Expects a varint length before the message body and reads just that many bytes.
    /// </summary>
    public static TProtoVoltOnTime ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static TProtoVoltOnTime ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Leaves the instance unchanged and returns it; the builder's flag alone guards against later
    /// writes.
    /// </summary>
    private TProtoVoltOnTime MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(TProtoVoltOnTime prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoVoltOnTime, TProtoVoltOnTime.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      /// <summary>
      /// A new builder points at the default instance and copies it only on the first change.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// Shares cloneFrom, so ToBuilder costs nothing until a field is changed.
      /// </summary>
      internal Builder(TProtoVoltOnTime cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// When true, result must be copied before any write, because others may hold the same
      /// instance.
      /// </summary>
      private bool resultIsReadOnly;

      private TProtoVoltOnTime result;

      /// <summary>
      /// Every setter and merge calls this first. The flag is cleared before MergeFrom(original),
      /// otherwise MergeFrom would call back into this copy step without end.
      /// </summary>
      private TProtoVoltOnTime PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoVoltOnTime original = result;
          result = new TProtoVoltOnTime();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TProtoVoltOnTime MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A builder whose result is shared gets a second builder over the same instance. A private
      /// result is merged into a new builder, so edits to one builder do not show in the other.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.TProtoVoltOnTime.Descriptor; }
      }

      public override TProtoVoltOnTime DefaultInstanceForType {
        get { return TProtoVoltOnTime.DefaultInstance; }
      }

      /// <summary>
      /// After this call the builder treats result as shared, so a later setter works on a copy and
      /// the returned message stays as it was.
      /// </summary>
      public override TProtoVoltOnTime BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoVoltOnTime) {
          return MergeFrom((TProtoVoltOnTime) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// A field left unset in other leaves the builder's value alone. Merging a message with only
      /// Time = 7 into one with VoltValue 3.2 gives VoltValue 3.2 and Time 7.
      /// </summary>
      public override Builder MergeFrom(TProtoVoltOnTime other) {
        if (other == TProtoVoltOnTime.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasVoltValue) {
          VoltValue = other.VoltValue;
        }
        if (other.HasTime) {
          Time = other.Time;
        }
        if (other.HasOperatorCondition) {
          OperatorCondition = other.OperatorCondition;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Parses tag by tag until the input runs out. Named input arrives as tag 0 plus a name,
      /// which is looked up in the sorted names. Unrecognised names and tags, including a known
      /// field number with an unexpected wire type, are collected into an unknown-field set that is
      /// created on first need from the existing unknown fields. That set is assigned back once
      /// parsing stops.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoVoltOnTimeFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoVoltOnTimeFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // Tag 0 without a name cannot start a binary field, so the parse fails with an
            // exception.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // When the message is read as a group, its end-group tag returns control to the
              // enclosing parser.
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
              result.hasVoltValue = input.ReadFloat(ref result.voltValue_);
              break;
            }
            case 16: {
              result.hasTime = input.ReadUInt32(ref result.time_);
              break;
            }
            case 24: {
              object unknown;
              // When ReadEnum accepts the number as a TCndOperator member, it stores the value and
              // the has-flag is set. Otherwise the raw number comes back in unknown, and
              // OperatorCondition and its flag stay unchanged.
              if(input.ReadEnum(ref result.operatorCondition_, out unknown)) {
                result.hasOperatorCondition = true;
              } else if(unknown is int) {
                if (unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                // The raw number is kept as varint field 3, so WriteTo emits it again and the
                // value is not lost.
                unknownFields.MergeVarintField(3, (ulong)(int)unknown);
              }
              break;
            }
          }
        }

        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasVoltValue {
        get { return result.hasVoltValue; }
      }

      public float VoltValue {
        get { return result.VoltValue; }
        set { SetVoltValue(value); }
      }

      public Builder SetVoltValue(float value) {
        PrepareBuilder();
        result.hasVoltValue = true;
        result.voltValue_ = value;
        return this;
      }

      public Builder ClearVoltValue() {
        PrepareBuilder();
        result.hasVoltValue = false;
        result.voltValue_ = 0F;
        return this;
      }

      public bool HasTime {
        get { return result.hasTime; }
      }

      [global::System.CLSCompliant(false)]
      public uint Time {
        get { return result.Time; }
        // Same as SetTime: the value counts as present even when it is 0.
        set { SetTime(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetTime(uint value) {
        PrepareBuilder();
        result.hasTime = true;
        result.time_ = value;
        return this;
      }

      public Builder ClearTime() {
        PrepareBuilder();
        result.hasTime = false;
        result.time_ = 0;
        return this;
      }

      public bool HasOperatorCondition {
        get { return result.hasOperatorCondition; }
      }

      public global::BTSPLUS.TCndOperator OperatorCondition {
        get { return result.OperatorCondition; }
        set { SetOperatorCondition(value); }
      }

      public Builder SetOperatorCondition(global::BTSPLUS.TCndOperator value) {
        PrepareBuilder();
        result.hasOperatorCondition = true;
        result.operatorCondition_ = value;
        return this;
      }

      /// <summary>
      /// Sets OperatorCondition back to absent and coNone, so it is neither sized nor written.
      /// </summary>
      public Builder ClearOperatorCondition() {
        PrepareBuilder();
        result.hasOperatorCondition = false;
        result.operatorCondition_ = global::BTSPLUS.TCndOperator.coNone;
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
