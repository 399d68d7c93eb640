/*
 * Defines the TProtoFollowParamItem message of BTSPLUS.StepInfo: an immutable value with nine
 * optional fields (two unsigned integers, two strings, five FloatValue wrappers), plus a nested
 * Builder that is the only way to set them. The Builder works copy-on-write: it points at a shared
 * instance until the first change, then works on a private copy, and BuildPartial hands that copy
 * back as a finished message. Parsing goes from the static ParseFrom methods through
 * Builder.MergeFrom, which reads tags and fills the builder's instance directly. WriteTo and
 * SerializedSize walk the same has-flags in field-number order, so a field is written only when
 * its flag is set.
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
  /// Message TProtoFollowParamItem of StepInfo.proto (BTSPLUS.StepInfo), fields and numbers as its embedded descriptor gives them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoFollowParamItem : pb::GeneratedMessage<TProtoFollowParamItem, TProtoFollowParamItem.Builder>, ProtoInterface {
    /// <summary>
    /// Shared empty message created once in the static constructor. Every new Builder starts from
    /// it, and MergeFrom compares against it by reference to skip merging an empty message.
    /// </summary>
    private static readonly TProtoFollowParamItem defaultInstance;

    /// <summary>
    /// Field names in ordinal sort order rather than field-number order, because the parser looks
    /// names up with Array.BinarySearch. WriteTo indexes into this array, so reordering it changes
    /// which name goes with each field.
    /// </summary>
    private static readonly string[] _tProtoFollowParamItemFieldNames;

    /// <summary>
    /// Wire tags parallel to the name array: each is the field number shifted left by three, OR'd
    /// with the wire type. For example, CutoffValue is field 4 with length-delimited type 2, giving
    /// 34, and DBCGlobalID is field 1 with varint type 0, giving 8.
    /// </summary>
    private static readonly uint[] _tProtoFollowParamItemFieldTags;

    static TProtoFollowParamItem() {
      defaultInstance = new TProtoFollowParamItem().MakeReadOnly();
      _tProtoFollowParamItemFieldNames = new string[] { "CutoffValue", "DBCGlobalID", "DiffValue", "InitialValue", "MaxValue", "MinValue", "MsgUnit", "SignalName", "SignalUnit",  };
      _tProtoFollowParamItemFieldTags = new uint[] { 34, 8, 42, 74, 18, 26, 48, 58, 66,  };
      // Reading StepInfo.Descriptor runs StepInfo's static initialization before this type is
      // used. That fills the descriptor and accessor table the Descriptor and
      // InternalFieldAccessors properties return. The comparison result is discarded.
      object.ReferenceEquals(global::BTSPLUS.StepInfo.Descriptor, null);
    }

    /// <summary>
    /// Private, so instances come only from the static constructor and from Builder.PrepareBuilder.
    /// </summary>
    private TProtoFollowParamItem() { }

    public static TProtoFollowParamItem DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoFollowParamItem DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoFollowParamItem ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.StepInfo.internal__static_BTSPLUS_TProtoFollowParamItem__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoFollowParamItem, TProtoFollowParamItem.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.StepInfo.internal__static_BTSPLUS_TProtoFollowParamItem__FieldAccessorTable; }
    }

    /// <summary>
    /// Each FieldNumber constant matches the number used in WriteTo, CalcSerializedSize and the
    /// parser's tags.
    /// </summary>
    public const int DBCGlobalIDFieldNumber = 1;

    /// <summary>
    /// A presence flag is kept apart from the value because a uint default of 0 cannot tell "unset"
    /// from "set to 0". WriteTo and CalcSerializedSize test only the flag.
    /// </summary>
    private bool hasDBCGlobalID;

    private uint dBCGlobalID_ = 0;

    public bool HasDBCGlobalID {
      get { return hasDBCGlobalID; }
    }

    [global::System.CLSCompliant(false)]
    public uint DBCGlobalID {
      get { return dBCGlobalID_; }
    }

    public const int MaxValueFieldNumber = 2;

    private bool hasMaxValue;

    private global::google.protobuf.FloatValue maxValue_;

    public bool HasMaxValue {
      get { return hasMaxValue; }
    }

    public global::google.protobuf.FloatValue MaxValue {
      // Never returns null: when no value is stored, it returns FloatValue.DefaultInstance, so
      // callers must use HasMaxValue to tell absent from empty. The other FloatValue getters below
      // behave the same way.
      get { return maxValue_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    public const int MinValueFieldNumber = 3;

    private bool hasMinValue;

    private global::google.protobuf.FloatValue minValue_;

    public bool HasMinValue {
      get { return hasMinValue; }
    }

    public global::google.protobuf.FloatValue MinValue {
      get { return minValue_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    public const int CutoffValueFieldNumber = 4;

    private bool hasCutoffValue;

    private global::google.protobuf.FloatValue cutoffValue_;

    public bool HasCutoffValue {
      get { return hasCutoffValue; }
    }

    public global::google.protobuf.FloatValue CutoffValue {
      get { return cutoffValue_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    public const int DiffValueFieldNumber = 5;

    private bool hasDiffValue;

    private global::google.protobuf.FloatValue diffValue_;

    public bool HasDiffValue {
      get { return hasDiffValue; }
    }

    public global::google.protobuf.FloatValue DiffValue {
      get { return diffValue_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    public const int MsgUnitFieldNumber = 6;

    private bool hasMsgUnit;

    private uint msgUnit_ = 0;

    public bool HasMsgUnit {
      get { return hasMsgUnit; }
    }

    [global::System.CLSCompliant(false)]
    public uint MsgUnit {
      get { return msgUnit_; }
    }

    public const int SignalNameFieldNumber = 7;

    private bool hasSignalName;

    /// <summary>
    /// Starts as the empty string and is never null, because SetSignalName rejects null and
    /// ClearSignalName restores the empty string.
    /// </summary>
    private string signalName_ = "";

    public bool HasSignalName {
      get { return hasSignalName; }
    }

    public string SignalName {
      get { return signalName_; }
    }

    public const int SignalUnitFieldNumber = 8;

    private bool hasSignalUnit;

    private string signalUnit_ = "";

    public bool HasSignalUnit {
      get { return hasSignalUnit; }
    }

    public string SignalUnit {
      get { return signalUnit_; }
    }

    public const int InitialValueFieldNumber = 9;

    private bool hasInitialValue;

    private global::google.protobuf.FloatValue initialValue_;

    public bool HasInitialValue {
      get { return hasInitialValue; }
    }

    public global::google.protobuf.FloatValue InitialValue {
      get { return initialValue_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    /// <summary>
    /// Always true, because this message checks no required fields, so Build-time initialization
    /// checks never fail here.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// CalcSerializedSize runs first so the memoized size is filled before any bytes are written.
    /// Fields go out in field-number order. The name index is the field's position in the sorted
    /// name array; for example, field 2 MaxValue uses index 4. Unknown fields are written last, so
    /// data the parser did not recognise survives a round trip.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _tProtoFollowParamItemFieldNames;
      if (hasDBCGlobalID) {
        output.WriteUInt32(1, field_names[1], DBCGlobalID);
      }
      if (hasMaxValue) {
        output.WriteMessage(2, field_names[4], MaxValue);
      }
      if (hasMinValue) {
        output.WriteMessage(3, field_names[5], MinValue);
      }
      if (hasCutoffValue) {
        output.WriteMessage(4, field_names[0], CutoffValue);
      }
      if (hasDiffValue) {
        output.WriteMessage(5, field_names[2], DiffValue);
      }
      if (hasMsgUnit) {
        output.WriteUInt32(6, field_names[6], MsgUnit);
      }
      if (hasSignalName) {
        output.WriteString(7, field_names[7], SignalName);
      }
      if (hasSignalUnit) {
        output.WriteString(8, field_names[8], SignalUnit);
      }
      if (hasInitialValue) {
        output.WriteMessage(9, field_names[3], InitialValue);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means "not computed yet". Once a size is stored it is returned unchanged by both
    /// SerializedSize and CalcSerializedSize.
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
    /// Sums the encoded length of each present field, then adds the unknown fields, and stores the
    /// total. For example, DBCGlobalID = 1 alone gives ComputeUInt32Size(1, 1) = one tag byte plus
    /// one varint byte = 2. Message fields add tag, length prefix and body.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasDBCGlobalID) {
        size += pb::CodedOutputStream.ComputeUInt32Size(1, DBCGlobalID);
      }
      if (hasMaxValue) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, MaxValue);
      }
      if (hasMinValue) {
        size += pb::CodedOutputStream.ComputeMessageSize(3, MinValue);
      }
      if (hasCutoffValue) {
        size += pb::CodedOutputStream.ComputeMessageSize(4, CutoffValue);
      }
      if (hasDiffValue) {
        size += pb::CodedOutputStream.ComputeMessageSize(5, DiffValue);
      }
      if (hasMsgUnit) {
        size += pb::CodedOutputStream.ComputeUInt32Size(6, MsgUnit);
      }
      if (hasSignalName) {
        size += pb::CodedOutputStream.ComputeStringSize(7, SignalName);
      }
      if (hasSignalUnit) {
        size += pb::CodedOutputStream.ComputeStringSize(8, SignalUnit);
      }
      if (hasInitialValue) {
        size += pb::CodedOutputStream.ComputeMessageSize(9, InitialValue);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// Every ParseFrom overload follows the same path: a fresh Builder, MergeFrom over the whole
    /// input, then BuildParsed. The extensionRegistry overloads pass the registry down for nested
    /// messages.
    /// </summary>
    public static TProtoFollowParamItem ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoFollowParamItem ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoFollowParamItem ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoFollowParamItem ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoFollowParamItem ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoFollowParamItem ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TProtoFollowParamItem ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoFollowParamItem ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Delimited parsing first reads a varint length prefix, then only that many bytes. This lets
    /// several messages be read one after another from one stream.
    /// </summary>
    public static TProtoFollowParamItem ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static TProtoFollowParamItem ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Returns the same instance and freezes nothing. Read-only status exists only as the Builder's
    /// resultIsReadOnly flag, which stops later builder edits from touching a returned message.
    /// </summary>
    private TProtoFollowParamItem MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    /// <summary>
    /// The new builder shares this instance and copies it only on its first change, so calling
    /// ToBuilder alone allocates nothing.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(TProtoFollowParamItem prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoFollowParamItem, TProtoFollowParamItem.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      /// <summary>
      /// Starts out pointing at the shared default instance, marked read-only, so a builder that is
      /// never changed allocates no message.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// Used by CreateBuilder(prototype) and Clone. The given instance is shared read-only until
      /// the first change.
      /// </summary>
      internal Builder(TProtoFollowParamItem cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result may be shared with other builders or callers. Any mutator must call
      /// PrepareBuilder first so the shared instance is never written.
      /// </summary>
      private bool resultIsReadOnly;

      private TProtoFollowParamItem result;

      /// <summary>
      /// Copy-on-write step called by every mutator and by MessageBeingBuilt. When result is
      /// shared, it swaps in a new instance and merges the old one into it, then returns the
      /// now-private instance.
      /// </summary>
      private TProtoFollowParamItem PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoFollowParamItem original = result;
          result = new TProtoFollowParamItem();
          resultIsReadOnly = false;
          // The flag is already false here, so the PrepareBuilder call inside MergeFrom does not
          // copy again. If the original is the default instance, MergeFrom returns at once and the
          // new instance stays empty.
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TProtoFollowParamItem MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Only points back to the shared default instance; it does not clear the fields of the
      /// instance this builder used to own. A message already returned by BuildPartial is therefore
      /// unaffected.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared by both builders. A result still being edited is copied
      /// through MergeFrom so the two builders do not write to the same instance.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.TProtoFollowParamItem.Descriptor; }
      }

      public override TProtoFollowParamItem DefaultInstanceForType {
        get { return TProtoFollowParamItem.DefaultInstance; }
      }

      /// <summary>
      /// Marks the result read-only and returns it. Any later change on this builder goes through
      /// PrepareBuilder and copies first, so the returned message keeps its values.
      /// </summary>
      public override TProtoFollowParamItem BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Messages of another type go to the base-class merge; this type takes the typed path below.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoFollowParamItem) {
          return MergeFrom((TProtoFollowParamItem) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Scalar and string fields present in other overwrite this builder's values. FloatValue
      /// fields are combined through the Merge methods, and unknown fields are added in. Fields
      /// absent in other are left as they are here.
      /// </summary>
      public override Builder MergeFrom(TProtoFollowParamItem other) {
        if (other == TProtoFollowParamItem.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasDBCGlobalID) {
          DBCGlobalID = other.DBCGlobalID;
        }
        if (other.HasMaxValue) {
          MergeMaxValue(other.MaxValue);
        }
        if (other.HasMinValue) {
          MergeMinValue(other.MinValue);
        }
        if (other.HasCutoffValue) {
          MergeCutoffValue(other.CutoffValue);
        }
        if (other.HasDiffValue) {
          MergeDiffValue(other.DiffValue);
        }
        if (other.HasMsgUnit) {
          MsgUnit = other.MsgUnit;
        }
        if (other.HasSignalName) {
          SignalName = other.SignalName;
        }
        if (other.HasSignalUnit) {
          SignalUnit = other.SignalUnit;
        }
        if (other.HasInitialValue) {
          MergeInitialValue(other.InitialValue);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tag after tag until the input ends or an end-group tag appears. Input that supplies
      /// a field name with tag 0 is mapped to a real tag by name. Unrecognised names and tags go
      /// into an unknown-field builder, which is created only when first needed and stored at the
      /// end.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          if(tag == 0 && field_name != null) {
            // Needs the ordinal-sorted name array. For example, "MsgUnit" is found at index 6, and
            // index 6 of the tag array is 48, which the switch then handles as field 6.
            int field_ordinal = global::System.Array.BinarySearch(_tProtoFollowParamItemFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoFollowParamItemFieldTags[field_ordinal];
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
              // Tag 0 reached here came with no field name, and the wire format has no field 0, so
              // the input is rejected.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it was read as a group inside an outer
              // message. The unknown fields gathered so far are kept before returning early.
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
              // ReadUInt32 writes through ref straight into the private field and returns whether
              // a value was read, which becomes the presence flag. This skips the setter, which is
              // acceptable because PrepareBuilder already made result private.
              result.hasDBCGlobalID = input.ReadUInt32(ref result.dBCGlobalID_);
              break;
            }
            case 18: {
              // When MaxValue was already present, parsing starts from the existing value, so a
              // field that appears twice in the input is merged rather than replaced.
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasMaxValue) {
                subBuilder.MergeFrom(MaxValue);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              // Assignment goes through SetMaxValue, which sets hasMaxValue. BuildPartial is used,
              // so no initialization check is made on the sub-message.
              MaxValue = subBuilder.BuildPartial();
              break;
            }
            case 26: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasMinValue) {
                subBuilder.MergeFrom(MinValue);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              MinValue = subBuilder.BuildPartial();
              break;
            }
            case 34: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasCutoffValue) {
                subBuilder.MergeFrom(CutoffValue);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              CutoffValue = subBuilder.BuildPartial();
              break;
            }
            case 42: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasDiffValue) {
                subBuilder.MergeFrom(DiffValue);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              DiffValue = subBuilder.BuildPartial();
              break;
            }
            case 48: {
              // Same direct ref read as DBCGlobalID, for field 6 with tag 48.
              result.hasMsgUnit = input.ReadUInt32(ref result.msgUnit_);
              break;
            }
            case 58: {
              // ReadString fills the private string field by ref, and its return value sets the
              // presence flag, as with the integer fields.
              result.hasSignalName = input.ReadString(ref result.signalName_);
              break;
            }
            case 66: {
              result.hasSignalUnit = input.ReadString(ref result.signalUnit_);
              break;
            }
            case 74: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasInitialValue) {
                subBuilder.MergeFrom(InitialValue);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              InitialValue = subBuilder.BuildPartial();
              break;
            }
          }
        }

        // Reached when the input ends normally. Unknown fields collected during the loop replace
        // the builder's set, which already began from the existing unknown fields.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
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

      /// <summary>
      /// The property setter routes here. PrepareBuilder runs before the write so a shared instance
      /// is copied, not changed.
      /// </summary>
      [global::System.CLSCompliant(false)]
      public Builder SetDBCGlobalID(uint value) {
        PrepareBuilder();
        result.hasDBCGlobalID = true;
        result.dBCGlobalID_ = value;
        return this;
      }

      /// <summary>
      /// Restores both the flag and the 0 default, so WriteTo skips the field and the getter reads
      /// 0 again.
      /// </summary>
      public Builder ClearDBCGlobalID() {
        PrepareBuilder();
        result.hasDBCGlobalID = false;
        result.dBCGlobalID_ = 0;
        return this;
      }

      public bool HasMaxValue {
        get { return result.hasMaxValue; }
      }

      public global::google.protobuf.FloatValue MaxValue {
        get { return result.MaxValue; }
        set { SetMaxValue(value); }
      }

      public Builder SetMaxValue(global::google.protobuf.FloatValue value) {
        // Null is rejected so the getter's fallback to the default instance is the only way to see
        // an empty value.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasMaxValue = true;
        result.maxValue_ = value;
        return this;
      }

      public Builder SetMaxValue(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasMaxValue = true;
        // Build is called on the sub-builder, so its value is taken as a finished FloatValue at
        // this moment. Later edits to that sub-builder do not reach this field.
        result.maxValue_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// When a non-default value is already present, the incoming value is merged into a copy of
      /// it. Otherwise, including when the stored value is the shared default instance, it is
      /// simply stored. Either way the field is then marked present.
      /// </summary>
      public Builder MergeMaxValue(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasMaxValue &&
            result.maxValue_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.maxValue_ = global::google.protobuf.FloatValue.CreateBuilder(result.maxValue_).MergeFrom(value).BuildPartial();
        } else {
          result.maxValue_ = value;
        }
        result.hasMaxValue = true;
        return this;
      }

      /// <summary>
      /// Stores null instead of a default object. The MaxValue getter turns null back into
      /// FloatValue.DefaultInstance.
      /// </summary>
      public Builder ClearMaxValue() {
        PrepareBuilder();
        result.hasMaxValue = false;
        result.maxValue_ = null;
        return this;
      }

      public bool HasMinValue {
        get { return result.hasMinValue; }
      }

      public global::google.protobuf.FloatValue MinValue {
        get { return result.MinValue; }
        set { SetMinValue(value); }
      }

      public Builder SetMinValue(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasMinValue = true;
        result.minValue_ = value;
        return this;
      }

      public Builder SetMinValue(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasMinValue = true;
        result.minValue_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Same merge rule as MergeMaxValue, applied to field 3.
      /// </summary>
      public Builder MergeMinValue(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasMinValue &&
            result.minValue_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.minValue_ = global::google.protobuf.FloatValue.CreateBuilder(result.minValue_).MergeFrom(value).BuildPartial();
        } else {
          result.minValue_ = value;
        }
        result.hasMinValue = true;
        return this;
      }

      /// <summary>
      /// Clears field 3 the same way ClearMaxValue clears field 2.
      /// </summary>
      public Builder ClearMinValue() {
        PrepareBuilder();
        result.hasMinValue = false;
        result.minValue_ = null;
        return this;
      }

      public bool HasCutoffValue {
        get { return result.hasCutoffValue; }
      }

      public global::google.protobuf.FloatValue CutoffValue {
        get { return result.CutoffValue; }
        set { SetCutoffValue(value); }
      }

      public Builder SetCutoffValue(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasCutoffValue = true;
        result.cutoffValue_ = value;
        return this;
      }

      public Builder SetCutoffValue(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasCutoffValue = true;
        result.cutoffValue_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Same merge rule as MergeMaxValue, applied to field 4; the parser's tag-34 branch reaches
      /// this state through CutoffValue.
      /// </summary>
      public Builder MergeCutoffValue(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasCutoffValue &&
            result.cutoffValue_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.cutoffValue_ = global::google.protobuf.FloatValue.CreateBuilder(result.cutoffValue_).MergeFrom(value).BuildPartial();
        } else {
          result.cutoffValue_ = value;
        }
        result.hasCutoffValue = true;
        return this;
      }

      public Builder ClearCutoffValue() {
        PrepareBuilder();
        result.hasCutoffValue = false;
        result.cutoffValue_ = null;
        return this;
      }

      public bool HasDiffValue {
        get { return result.hasDiffValue; }
      }

      public global::google.protobuf.FloatValue DiffValue {
        get { return result.DiffValue; }
        set { SetDiffValue(value); }
      }

      public Builder SetDiffValue(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasDiffValue = true;
        result.diffValue_ = value;
        return this;
      }

      public Builder SetDiffValue(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasDiffValue = true;
        result.diffValue_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Same merge rule as MergeMaxValue, applied to field 5.
      /// </summary>
      public Builder MergeDiffValue(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasDiffValue &&
            result.diffValue_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.diffValue_ = global::google.protobuf.FloatValue.CreateBuilder(result.diffValue_).MergeFrom(value).BuildPartial();
        } else {
          result.diffValue_ = value;
        }
        result.hasDiffValue = true;
        return this;
      }

      public Builder ClearDiffValue() {
        PrepareBuilder();
        result.hasDiffValue = false;
        result.diffValue_ = null;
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
        // Any uint, 0 included, is stored and marked present, so an explicit 0 is still written by
        // WriteTo.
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

      public bool HasSignalName {
        get { return result.hasSignalName; }
      }

      public string SignalName {
        get { return result.SignalName; }
        set { SetSignalName(value); }
      }

      /// <summary>
      /// Null is rejected. An empty string is accepted and marked present, so it is still written
      /// with a zero length.
      /// </summary>
      public Builder SetSignalName(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasSignalName = true;
        result.signalName_ = value;
        return this;
      }

      /// <summary>
      /// Resets to the empty string, not null, keeping the SignalName getter non-null.
      /// </summary>
      public Builder ClearSignalName() {
        PrepareBuilder();
        result.hasSignalName = false;
        result.signalName_ = "";
        return this;
      }

      public bool HasSignalUnit {
        get { return result.hasSignalUnit; }
      }

      public string SignalUnit {
        get { return result.SignalUnit; }
        set { SetSignalUnit(value); }
      }

      /// <summary>
      /// Same rules as SetSignalName, for field 8.
      /// </summary>
      public Builder SetSignalUnit(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasSignalUnit = true;
        result.signalUnit_ = value;
        return this;
      }

      public Builder ClearSignalUnit() {
        PrepareBuilder();
        result.hasSignalUnit = false;
        result.signalUnit_ = "";
        return this;
      }

      public bool HasInitialValue {
        get { return result.hasInitialValue; }
      }

      public global::google.protobuf.FloatValue InitialValue {
        get { return result.InitialValue; }
        set { SetInitialValue(value); }
      }

      public Builder SetInitialValue(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasInitialValue = true;
        result.initialValue_ = value;
        return this;
      }

      public Builder SetInitialValue(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasInitialValue = true;
        result.initialValue_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Same merge rule as MergeMaxValue, applied to field 9, the highest field number written by
      /// WriteTo.
      /// </summary>
      public Builder MergeInitialValue(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasInitialValue &&
            result.initialValue_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.initialValue_ = global::google.protobuf.FloatValue.CreateBuilder(result.initialValue_).MergeFrom(value).BuildPartial();
        } else {
          result.initialValue_ = value;
        }
        result.hasInitialValue = true;
        return this;
      }

      /// <summary>
      /// Clears field 9. A builder with every field cleared still writes its unknown fields.
      /// </summary>
      public Builder ClearInitialValue() {
        PrepareBuilder();
        result.hasInitialValue = false;
        result.initialValue_ = null;
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
