/*
 * Holds an immutable eleven-field message and converts it to and from the protocol buffers wire
 * format. Eight fields are scalars: four unsigned integers and four floats. The other three,
 * CurrFollow, PowerFollow and VoltFollow, are nested TProtoFollowParamItem messages. Every field
 * carries a presence flag that decides whether it is written, sized or merged. The nested Builder
 * edits a private copy made on the first change and hands it out through BuildPartial. Scalar
 * fields are overwritten when set again, while nested messages are merged into any value already
 * held. Bytes come in through ParseFrom and go out through WriteTo, which shares a cached size
 * with SerializedSize.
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
  /// Message TProtoFollowParam of StepInfo.proto (BTSPLUS.StepInfo), fields and numbers as its embedded descriptor gives them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoFollowParam : pb::GeneratedMessage<TProtoFollowParam, TProtoFollowParam.Builder>, ProtoInterface {
    /// <summary>
    /// Shared empty instance with every flag false. Builders start from it, and MergeFrom returns
    /// early when handed it.
    /// </summary>
    private static readonly TProtoFollowParam defaultInstance;

    /// <summary>
    /// Names are kept in ordinal order for Array.BinarySearch. "DBCGlobalID" sorts before
    /// "DiffValue" because uppercase B (66) is below lowercase i (105).
    /// </summary>
    private static readonly string[] _tProtoFollowParamFieldNames;

    /// <summary>
    /// Parallel to the names array: the tag at each index belongs to the name at that index.
    /// </summary>
    private static readonly uint[] _tProtoFollowParamFieldTags;

    static TProtoFollowParam() {
      defaultInstance = new TProtoFollowParam().MakeReadOnly();
      _tProtoFollowParamFieldNames = new string[] { "CurrFollow", "CutoffValue", "DBCGlobalID", "DiffValue", "FollowType", "MaxValue", "MinValue", "MsgUnit", "PowerFollow", "SignalType", "VoltFollow",  };
      // Each tag is the field number shifted left three bits plus the wire type. FollowType gives
      // 1<<3|0 = 8 (varint), MaxValue gives 3<<3|5 = 29 (32-bit float), and CurrFollow gives
      // 9<<3|2 = 74 (length-delimited message).
      _tProtoFollowParamFieldTags = new uint[] { 74, 45, 16, 53, 8, 29, 37, 56, 82, 64, 90,  };
      // Touching StepInfo.Descriptor makes that class's static initialisation run first. The
      // result of the comparison is not used.
      object.ReferenceEquals(global::BTSPLUS.StepInfo.Descriptor, null);
    }

    private TProtoFollowParam() { }

    public static TProtoFollowParam DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoFollowParam DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoFollowParam ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.StepInfo.internal__static_BTSPLUS_TProtoFollowParam__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoFollowParam, TProtoFollowParam.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.StepInfo.internal__static_BTSPLUS_TProtoFollowParam__FieldAccessorTable; }
    }

    public const int FollowTypeFieldNumber = 1;

    private bool hasFollowType;

    /// <summary>
    /// Scalar values default to 0 and keep that value while their flag is false, so callers must
    /// check the Has property to tell "unset" from "set to 0".
    /// </summary>
    private uint followType_ = 0;

    public bool HasFollowType {
      get { return hasFollowType; }
    }

    [global::System.CLSCompliant(false)]
    public uint FollowType {
      get { return followType_; }
    }

    public const int DBCGlobalIDFieldNumber = 2;

    private bool hasDBCGlobalID;

    private uint dBCGlobalID_ = 0;

    public bool HasDBCGlobalID {
      get { return hasDBCGlobalID; }
    }

    [global::System.CLSCompliant(false)]
    public uint DBCGlobalID {
      get { return dBCGlobalID_; }
    }

    public const int MaxValueFieldNumber = 3;

    private bool hasMaxValue;

    private float maxValue_ = 0F;

    public bool HasMaxValue {
      get { return hasMaxValue; }
    }

    public float MaxValue {
      get { return maxValue_; }
    }

    public const int MinValueFieldNumber = 4;

    private bool hasMinValue;

    private float minValue_ = 0F;

    public bool HasMinValue {
      get { return hasMinValue; }
    }

    public float MinValue {
      get { return minValue_; }
    }

    public const int CutoffValueFieldNumber = 5;

    private bool hasCutoffValue;

    private float cutoffValue_ = 0F;

    public bool HasCutoffValue {
      get { return hasCutoffValue; }
    }

    public float CutoffValue {
      get { return cutoffValue_; }
    }

    public const int DiffValueFieldNumber = 6;

    private bool hasDiffValue;

    private float diffValue_ = 0F;

    public bool HasDiffValue {
      get { return hasDiffValue; }
    }

    public float DiffValue {
      get { return diffValue_; }
    }

    public const int MsgUnitFieldNumber = 7;

    private bool hasMsgUnit;

    private uint msgUnit_ = 0;

    public bool HasMsgUnit {
      get { return hasMsgUnit; }
    }

    [global::System.CLSCompliant(false)]
    public uint MsgUnit {
      get { return msgUnit_; }
    }

    public const int SignalTypeFieldNumber = 8;

    private bool hasSignalType;

    private uint signalType_ = 0;

    public bool HasSignalType {
      get { return hasSignalType; }
    }

    [global::System.CLSCompliant(false)]
    public uint SignalType {
      get { return signalType_; }
    }

    public const int CurrFollowFieldNumber = 9;

    private bool hasCurrFollow;

    /// <summary>
    /// Null until a value is set or parsed. The public getter below maps null to
    /// TProtoFollowParamItem.DefaultInstance, so readers never see null.
    /// </summary>
    private global::BTSPLUS.TProtoFollowParamItem currFollow_;

    public bool HasCurrFollow {
      get { return hasCurrFollow; }
    }

    public global::BTSPLUS.TProtoFollowParamItem CurrFollow {
      get { return currFollow_ ?? global::BTSPLUS.TProtoFollowParamItem.DefaultInstance; }
    }

    public const int PowerFollowFieldNumber = 10;

    private bool hasPowerFollow;

    private global::BTSPLUS.TProtoFollowParamItem powerFollow_;

    public bool HasPowerFollow {
      get { return hasPowerFollow; }
    }

    public global::BTSPLUS.TProtoFollowParamItem PowerFollow {
      get { return powerFollow_ ?? global::BTSPLUS.TProtoFollowParamItem.DefaultInstance; }
    }

    public const int VoltFollowFieldNumber = 11;

    private bool hasVoltFollow;

    private global::BTSPLUS.TProtoFollowParamItem voltFollow_;

    public bool HasVoltFollow {
      get { return hasVoltFollow; }
    }

    public global::BTSPLUS.TProtoFollowParamItem VoltFollow {
      get { return voltFollow_ ?? global::BTSPLUS.TProtoFollowParamItem.DefaultInstance; }
    }

    public override bool IsInitialized {
      get {
        // No field is required, so the message is always complete.
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills the size cache before writing.
      CalcSerializedSize();
      string[] field_names = _tProtoFollowParamFieldNames;
      if (hasFollowType) {
        // field_names is indexed by sorted position, not by field number. FollowType is at index 4
        // and DBCGlobalID at index 2.
        output.WriteUInt32(1, field_names[4], FollowType);
      }
      if (hasDBCGlobalID) {
        output.WriteUInt32(2, field_names[2], DBCGlobalID);
      }
      if (hasMaxValue) {
        // A float is written as four fixed bytes after its tag, whatever its value.
        output.WriteFloat(3, field_names[5], MaxValue);
      }
      if (hasMinValue) {
        output.WriteFloat(4, field_names[6], MinValue);
      }
      if (hasCutoffValue) {
        output.WriteFloat(5, field_names[1], CutoffValue);
      }
      if (hasDiffValue) {
        output.WriteFloat(6, field_names[3], DiffValue);
      }
      if (hasMsgUnit) {
        output.WriteUInt32(7, field_names[7], MsgUnit);
      }
      if (hasSignalType) {
        output.WriteUInt32(8, field_names[9], SignalType);
      }
      if (hasCurrFollow) {
        // A nested message is written as its tag, a length prefix and then its own bytes.
        output.WriteMessage(9, field_names[0], CurrFollow);
      }
      if (hasPowerFollow) {
        output.WriteMessage(10, field_names[8], PowerFollow);
      }
      if (hasVoltFollow) {
        output.WriteMessage(11, field_names[10], VoltFollow);
      }
      // Unrecognised fields from parsing follow the known fields, so they survive a read-and-write
      // round trip.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 marks the size as not yet computed. Any other value is returned as is.
    /// </summary>
    private int memoizedSerializedSize = -1;

    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        return CalcSerializedSize();
      }
    }

    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasFollowType) {
        // For field 1 a value below 128 takes one varint byte, so FollowType = 5 costs 1 tag byte
        // + 1 = 2 bytes.
        size += pb::CodedOutputStream.ComputeUInt32Size(1, FollowType);
      }
      if (hasDBCGlobalID) {
        size += pb::CodedOutputStream.ComputeUInt32Size(2, DBCGlobalID);
      }
      if (hasMaxValue) {
        // Every float field costs exactly 5 bytes: one tag byte plus four value bytes.
        size += pb::CodedOutputStream.ComputeFloatSize(3, MaxValue);
      }
      if (hasMinValue) {
        size += pb::CodedOutputStream.ComputeFloatSize(4, MinValue);
      }
      if (hasCutoffValue) {
        size += pb::CodedOutputStream.ComputeFloatSize(5, CutoffValue);
      }
      if (hasDiffValue) {
        size += pb::CodedOutputStream.ComputeFloatSize(6, DiffValue);
      }
      if (hasMsgUnit) {
        size += pb::CodedOutputStream.ComputeUInt32Size(7, MsgUnit);
      }
      if (hasSignalType) {
        size += pb::CodedOutputStream.ComputeUInt32Size(8, SignalType);
      }
      if (hasCurrFollow) {
        // Tag, varint length and the nested message's own size. An empty nested message still
        // costs 1 + 1 + 0 = 2 bytes.
        size += pb::CodedOutputStream.ComputeMessageSize(9, CurrFollow);
      }
      if (hasPowerFollow) {
        size += pb::CodedOutputStream.ComputeMessageSize(10, PowerFollow);
      }
      if (hasVoltFollow) {
        size += pb::CodedOutputStream.ComputeMessageSize(11, VoltFollow);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    public static TProtoFollowParam ParseFrom(pb::ByteString data) {
      // Each overload merges its input into a fresh builder and finishes with BuildParsed.
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoFollowParam ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoFollowParam ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoFollowParam ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoFollowParam ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoFollowParam ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TProtoFollowParam ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoFollowParam ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TProtoFollowParam ParseDelimitedFrom(global::System.IO.Stream input) {
      // Reads a varint length first and then exactly that many bytes as one message.
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static TProtoFollowParam ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Returns the same object. Whether it may still change is tracked by the builder's
    /// resultIsReadOnly flag.
    /// </summary>
    private TProtoFollowParam MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(TProtoFollowParam prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoFollowParam, TProtoFollowParam.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      public Builder() {
        // Starts by sharing the default instance. The first mutator replaces it with a private
        // copy.
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// Shares the given message. PrepareBuilder copies it before any change, so cloneFrom itself
      /// is never altered.
      /// </summary>
      internal Builder(TProtoFollowParam cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;

      private TProtoFollowParam result;

      /// <summary>
      /// Copy-on-write guard called at the start of every mutator and of both MergeFrom bodies.
      /// resultIsReadOnly is cleared before merging the old values into the fresh instance, so the
      /// PrepareBuilder call inside MergeFrom sees false and does not recurse.
      /// </summary>
      private TProtoFollowParam PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoFollowParam original = result;
          result = new TProtoFollowParam();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TProtoFollowParam MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A shared result is shared again. A private one is copied through MergeFrom, so each
      /// builder owns its own instance.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.TProtoFollowParam.Descriptor; }
      }

      public override TProtoFollowParam DefaultInstanceForType {
        get { return TProtoFollowParam.DefaultInstance; }
      }

      /// <summary>
      /// After this call the result is marked shared, and the next change on this builder copies
      /// it, leaving the returned message untouched.
      /// </summary>
      public override TProtoFollowParam BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoFollowParam) {
          return MergeFrom((TProtoFollowParam) other);
        } else {
          // Messages of other types go through the library's generic, descriptor-based merge.
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(TProtoFollowParam other) {
        // Merging the empty default instance would change nothing, and skipping it avoids a
        // needless copy.
        if (other == TProtoFollowParam.DefaultInstance) return this;
        PrepareBuilder();
        // Only fields present in other are copied. For scalars the incoming value replaces the
        // current one.
        if (other.HasFollowType) {
          FollowType = other.FollowType;
        }
        if (other.HasDBCGlobalID) {
          DBCGlobalID = other.DBCGlobalID;
        }
        if (other.HasMaxValue) {
          MaxValue = other.MaxValue;
        }
        if (other.HasMinValue) {
          MinValue = other.MinValue;
        }
        if (other.HasCutoffValue) {
          CutoffValue = other.CutoffValue;
        }
        if (other.HasDiffValue) {
          DiffValue = other.DiffValue;
        }
        if (other.HasMsgUnit) {
          MsgUnit = other.MsgUnit;
        }
        if (other.HasSignalType) {
          SignalType = other.SignalType;
        }
        if (other.HasCurrFollow) {
          // Nested messages are combined through MergeCurrFollow rather than replaced, so fields
          // set only in the existing CurrFollow survive.
          MergeCurrFollow(other.CurrFollow);
        }
        if (other.HasPowerFollow) {
          MergePowerFollow(other.PowerFollow);
        }
        if (other.HasVoltFollow) {
          MergeVoltFollow(other.VoltFollow);
        }
        // Unknown fields from both messages are combined.
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        // Must run before the loop, since the cases below write directly into result's private
        // fields.
        PrepareBuilder();
        // Built lazily, seeded from the unknown fields already held, and committed only at the end
        // or on an end-group tag.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // Named-field input arrives as tag 0 plus a name. A known name is mapped to its tag; an
          // unknown one is kept as an unknown field and the loop moves on.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoFollowParamFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoFollowParamFieldTags[field_ordinal];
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
              // Tag 0 cannot appear in valid wire data, so parsing fails.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag closes this message when it is read as a group. Pending unknown
              // fields are saved first.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              // Any tag not matched below, including a known field number sent with a different
              // wire type, is stored as an unknown field.
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              result.hasFollowType = input.ReadUInt32(ref result.followType_);
              break;
            }
            case 16: {
              result.hasDBCGlobalID = input.ReadUInt32(ref result.dBCGlobalID_);
              break;
            }
            case 29: {
              // Tag 29 is field 3 with wire type 5, which holds four raw float bytes. A repeated
              // occurrence overwrites the earlier value.
              result.hasMaxValue = input.ReadFloat(ref result.maxValue_);
              break;
            }
            case 37: {
              result.hasMinValue = input.ReadFloat(ref result.minValue_);
              break;
            }
            case 45: {
              result.hasCutoffValue = input.ReadFloat(ref result.cutoffValue_);
              break;
            }
            case 53: {
              result.hasDiffValue = input.ReadFloat(ref result.diffValue_);
              break;
            }
            case 56: {
              // Tag 56 is 7<<3 with wire type 0, a varint.
              result.hasMsgUnit = input.ReadUInt32(ref result.msgUnit_);
              break;
            }
            case 64: {
              result.hasSignalType = input.ReadUInt32(ref result.signalType_);
              break;
            }
            case 74: {
              // A fresh sub-builder receives the CurrFollow already held, if any, and then the new
              // bytes. A second occurrence of tag 74 is therefore merged into the first rather
              // than replacing it.
              global::BTSPLUS.TProtoFollowParamItem.Builder subBuilder = global::BTSPLUS.TProtoFollowParamItem.CreateBuilder();
              if (result.hasCurrFollow) {
                subBuilder.MergeFrom(CurrFollow);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              // Storing through the CurrFollow setter also sets hasCurrFollow.
              CurrFollow = subBuilder.BuildPartial();
              break;
            }
            case 82: {
              global::BTSPLUS.TProtoFollowParamItem.Builder subBuilder = global::BTSPLUS.TProtoFollowParamItem.CreateBuilder();
              if (result.hasPowerFollow) {
                subBuilder.MergeFrom(PowerFollow);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              PowerFollow = subBuilder.BuildPartial();
              break;
            }
            case 90: {
              global::BTSPLUS.TProtoFollowParamItem.Builder subBuilder = global::BTSPLUS.TProtoFollowParamItem.CreateBuilder();
              if (result.hasVoltFollow) {
                subBuilder.MergeFrom(VoltFollow);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              VoltFollow = subBuilder.BuildPartial();
              break;
            }
          }
        }

        // The loop ended at the end of input, so pending unknown fields are saved.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasFollowType {
        get { return result.hasFollowType; }
      }

      [global::System.CLSCompliant(false)]
      public uint FollowType {
        get { return result.FollowType; }
        set { SetFollowType(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetFollowType(uint value) {
        PrepareBuilder();
        result.hasFollowType = true;
        result.followType_ = value;
        return this;
      }

      /// <summary>
      /// Clears the flag and resets the value to 0, so the field is no longer written.
      /// </summary>
      public Builder ClearFollowType() {
        PrepareBuilder();
        result.hasFollowType = false;
        result.followType_ = 0;
        return this;
      }

      public bool HasDBCGlobalID {
        get { return result.hasDBCGlobalID; }
      }

      [global::System.CLSCompliant(false)]
      public uint DBCGlobalID {
        get { return result.DBCGlobalID; }
        set { SetDBCGlobalID(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetDBCGlobalID(uint value) {
        PrepareBuilder();
        result.hasDBCGlobalID = true;
        result.dBCGlobalID_ = value;
        return this;
      }

      public Builder ClearDBCGlobalID() {
        PrepareBuilder();
        result.hasDBCGlobalID = false;
        result.dBCGlobalID_ = 0;
        return this;
      }

      public bool HasMaxValue {
        get { return result.hasMaxValue; }
      }

      public float MaxValue {
        get { return result.MaxValue; }
        set { SetMaxValue(value); }
      }

      public Builder SetMaxValue(float value) {
        PrepareBuilder();
        result.hasMaxValue = true;
        result.maxValue_ = value;
        return this;
      }

      /// <summary>
      /// Floats reset to 0F along with their flag.
      /// </summary>
      public Builder ClearMaxValue() {
        PrepareBuilder();
        result.hasMaxValue = false;
        result.maxValue_ = 0F;
        return this;
      }

      public bool HasMinValue {
        get { return result.hasMinValue; }
      }

      public float MinValue {
        get { return result.MinValue; }
        set { SetMinValue(value); }
      }

      public Builder SetMinValue(float value) {
        PrepareBuilder();
        result.hasMinValue = true;
        result.minValue_ = value;
        return this;
      }

      public Builder ClearMinValue() {
        PrepareBuilder();
        result.hasMinValue = false;
        result.minValue_ = 0F;
        return this;
      }

      public bool HasCutoffValue {
        get { return result.hasCutoffValue; }
      }

      public float CutoffValue {
        get { return result.CutoffValue; }
        set { SetCutoffValue(value); }
      }

      public Builder SetCutoffValue(float value) {
        PrepareBuilder();
        result.hasCutoffValue = true;
        result.cutoffValue_ = value;
        return this;
      }

      public Builder ClearCutoffValue() {
        PrepareBuilder();
        result.hasCutoffValue = false;
        result.cutoffValue_ = 0F;
        return this;
      }

      public bool HasDiffValue {
        get { return result.hasDiffValue; }
      }

      public float DiffValue {
        get { return result.DiffValue; }
        set { SetDiffValue(value); }
      }

      public Builder SetDiffValue(float value) {
        PrepareBuilder();
        result.hasDiffValue = true;
        result.diffValue_ = value;
        return this;
      }

      public Builder ClearDiffValue() {
        PrepareBuilder();
        result.hasDiffValue = false;
        result.diffValue_ = 0F;
        return this;
      }

      public bool HasMsgUnit {
        get { return result.hasMsgUnit; }
      }

      [global::System.CLSCompliant(false)]
      public uint MsgUnit {
        get { return result.MsgUnit; }
        set { SetMsgUnit(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetMsgUnit(uint value) {
        PrepareBuilder();
        result.hasMsgUnit = true;
        result.msgUnit_ = value;
        return this;
      }

      public Builder ClearMsgUnit() {
        PrepareBuilder();
        result.hasMsgUnit = false;
        result.msgUnit_ = 0;
        return this;
      }

      public bool HasSignalType {
        get { return result.hasSignalType; }
      }

      [global::System.CLSCompliant(false)]
      public uint SignalType {
        get { return result.SignalType; }
        set { SetSignalType(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetSignalType(uint value) {
        PrepareBuilder();
        result.hasSignalType = true;
        result.signalType_ = value;
        return this;
      }

      public Builder ClearSignalType() {
        PrepareBuilder();
        result.hasSignalType = false;
        result.signalType_ = 0;
        return this;
      }

      public bool HasCurrFollow {
        get { return result.hasCurrFollow; }
      }

      public global::BTSPLUS.TProtoFollowParamItem CurrFollow {
        // Reads through the message getter, so an unset field yields the default instance, not
        // null.
        get { return result.CurrFollow; }
        set { SetCurrFollow(value); }
      }

      public Builder SetCurrFollow(global::BTSPLUS.TProtoFollowParamItem value) {
        // Rejects null. ClearCurrFollow is the way to unset the field.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasCurrFollow = true;
        result.currFollow_ = value;
        return this;
      }

      /// <summary>
      /// Stores the message built from the given builder rather than the builder itself.
      /// </summary>
      public Builder SetCurrFollow(global::BTSPLUS.TProtoFollowParamItem.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasCurrFollow = true;
        result.currFollow_ = builderForValue.Build();
        return this;
      }

      public Builder MergeCurrFollow(global::BTSPLUS.TProtoFollowParamItem value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        // Merges only when a non-default CurrFollow is already held. Otherwise the incoming
        // message is stored as it is, so MergeCurrFollow(x) on an empty builder simply stores x.
        if (result.hasCurrFollow &&
            result.currFollow_ != global::BTSPLUS.TProtoFollowParamItem.DefaultInstance) {
            // The held message seeds a new builder, value is merged over it, and the combined
            // message replaces the field.
            result.currFollow_ = global::BTSPLUS.TProtoFollowParamItem.CreateBuilder(result.currFollow_).MergeFrom(value).BuildPartial();
        } else {
          result.currFollow_ = value;
        }
        result.hasCurrFollow = true;
        return this;
      }

      public Builder ClearCurrFollow() {
        PrepareBuilder();
        result.hasCurrFollow = false;
        // Null rather than the default instance; the getter maps null back to the default
        // instance.
        result.currFollow_ = null;
        return this;
      }

      public bool HasPowerFollow {
        get { return result.hasPowerFollow; }
      }

      public global::BTSPLUS.TProtoFollowParamItem PowerFollow {
        get { return result.PowerFollow; }
        set { SetPowerFollow(value); }
      }

      public Builder SetPowerFollow(global::BTSPLUS.TProtoFollowParamItem value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasPowerFollow = true;
        result.powerFollow_ = value;
        return this;
      }

      public Builder SetPowerFollow(global::BTSPLUS.TProtoFollowParamItem.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasPowerFollow = true;
        result.powerFollow_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Same rule as MergeCurrFollow: combine with a held non-default PowerFollow, otherwise store
      /// value directly.
      /// </summary>
      public Builder MergePowerFollow(global::BTSPLUS.TProtoFollowParamItem value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasPowerFollow &&
            result.powerFollow_ != global::BTSPLUS.TProtoFollowParamItem.DefaultInstance) {
            result.powerFollow_ = global::BTSPLUS.TProtoFollowParamItem.CreateBuilder(result.powerFollow_).MergeFrom(value).BuildPartial();
        } else {
          result.powerFollow_ = value;
        }
        result.hasPowerFollow = true;
        return this;
      }

      public Builder ClearPowerFollow() {
        PrepareBuilder();
        result.hasPowerFollow = false;
        // The has flag and null field together make PowerFollow read as the default instance and
        // keep it out of WriteTo.
        result.powerFollow_ = null;
        return this;
      }

      public bool HasVoltFollow {
        get { return result.hasVoltFollow; }
      }

      public global::BTSPLUS.TProtoFollowParamItem VoltFollow {
        get { return result.VoltFollow; }
        set { SetVoltFollow(value); }
      }

      public Builder SetVoltFollow(global::BTSPLUS.TProtoFollowParamItem value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasVoltFollow = true;
        result.voltFollow_ = value;
        return this;
      }

      public Builder SetVoltFollow(global::BTSPLUS.TProtoFollowParamItem.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasVoltFollow = true;
        result.voltFollow_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Same rule as MergeCurrFollow for VoltFollow: combine with a held non-default value,
      /// otherwise store value directly.
      /// </summary>
      public Builder MergeVoltFollow(global::BTSPLUS.TProtoFollowParamItem value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasVoltFollow &&
            result.voltFollow_ != global::BTSPLUS.TProtoFollowParamItem.DefaultInstance) {
            result.voltFollow_ = global::BTSPLUS.TProtoFollowParamItem.CreateBuilder(result.voltFollow_).MergeFrom(value).BuildPartial();
        } else {
          result.voltFollow_ = value;
        }
        result.hasVoltFollow = true;
        return this;
      }

      public Builder ClearVoltFollow() {
        PrepareBuilder();
        result.hasVoltFollow = false;
        // After clearing, VoltFollow reads as the default instance and is skipped when writing.
        result.voltFollow_ = null;
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
