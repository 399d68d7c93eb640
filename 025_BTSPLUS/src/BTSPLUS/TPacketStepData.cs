/*
 * Holds one step-data message and converts it to and from the protocol-buffer wire form. Its
 * fields are the optional byte strings Guid and StepGuid, the unsigned StartStepID and RateMode,
 * and repeated TStepInfo entries. It also holds the optional nested messages GlobalRecord,
 * GlobalProtect and GlobalParam, plus MultCap and NominalCap as FloatValue wrappers. Every
 * singular field has its own presence flag, and nested-message getters fall back to their type's
 * default instance when unset. A built message never changes: the nested Builder copies a shared
 * message on its first edit, merges nested messages instead of replacing them, and freezes its
 * result in BuildPartial. Writing caches the size and emits fields by number; reading maps tags or
 * field names back to fields and keeps unrecognized ones.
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
  /// Message TPacketStepData of StepInfo.proto (BTSPLUS.StepInfo), fields and numbers as its embedded descriptor gives them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TPacketStepData : pb::GeneratedMessage<TPacketStepData, TPacketStepData.Builder>, ProtoInterface {
    /// <summary>
    /// Shared empty, frozen instance that every new Builder starts from and that MergeFrom skips.
    /// </summary>
    private static readonly TPacketStepData defaultInstance;

    /// <summary>
    /// Names in ordinal order for binary search: GlobalParam before GlobalProtect because 'a' sorts
    /// before 'r', and StartStepID before StepGuid because 'a' sorts before 'e'. Entry i pairs with
    /// entry i of the tag table.
    /// </summary>
    private static readonly string[] _tPacketStepDataFieldNames;

    /// <summary>
    /// Each tag is field number times 8 plus wire type. Length-delimited fields use type 2, so
    /// GlobalParam (field 11) gives 11*8+2 = 90. The varint fields use type 0, so RateMode (field
    /// 8) gives 64 and StartStepID (field 5) gives 40.
    /// </summary>
    private static readonly uint[] _tPacketStepDataFieldTags;

    static TPacketStepData() {
      // The default's repeated list is frozen at once, so no Builder can add entries to the shared
      // instance.
      defaultInstance = new TPacketStepData().MakeReadOnly();
      _tPacketStepDataFieldNames = new string[] { "GlobalParam", "GlobalProtect", "GlobalRecord", "Guid", "MultCap", "NominalCap", "RateMode", "StartStepID", "StepGuid", "StepInfo",  };
      _tPacketStepDataFieldTags = new uint[] { 90, 58, 50, 10, 74, 82, 64, 40, 34, 18,  };
      // The result is discarded; reading StepInfo.Descriptor only makes sure StepInfo's static
      // setup has run before Descriptor and InternalFieldAccessors read its fields.
      object.ReferenceEquals(global::BTSPLUS.StepInfo.Descriptor, null);
    }

    private TPacketStepData() { }

    public static TPacketStepData DefaultInstance {
      get { return defaultInstance; }
    }

    public override TPacketStepData DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TPacketStepData ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.StepInfo.internal__static_BTSPLUS_TPacketStepData__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TPacketStepData, TPacketStepData.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.StepInfo.internal__static_BTSPLUS_TPacketStepData__FieldAccessorTable; }
    }

    public const int GuidFieldNumber = 1;

    private bool hasGuid;

    /// <summary>
    /// Empty rather than null when unset, so Guid can always be read; HasGuid tells a missing value
    /// from a set empty one.
    /// </summary>
    private pb::ByteString guid_ = pb::ByteString.Empty;

    public bool HasGuid {
      get { return hasGuid; }
    }

    public pb::ByteString Guid {
      get { return guid_; }
    }

    public const int StepInfoFieldNumber = 2;

    /// <summary>
    /// Mutable only while a Builder owns this instance; frozen by MakeReadOnly once built.
    /// </summary>
    private pbc::PopsicleList<global::BTSPLUS.TStepInfo> stepInfo_ = new pbc::PopsicleList<global::BTSPLUS.TStepInfo>();

    public scg::IList<global::BTSPLUS.TStepInfo> StepInfoList {
      get { return pbc::Lists.AsReadOnly(stepInfo_); }
    }

    public int StepInfoCount {
      get { return stepInfo_.Count; }
    }

    public global::BTSPLUS.TStepInfo GetStepInfo(int index) {
      return stepInfo_[index];
    }

    public const int StepGuidFieldNumber = 4;

    private bool hasStepGuid;

    private pb::ByteString stepGuid_ = pb::ByteString.Empty;

    public bool HasStepGuid {
      get { return hasStepGuid; }
    }

    public pb::ByteString StepGuid {
      get { return stepGuid_; }
    }

    public const int StartStepIDFieldNumber = 5;

    private bool hasStartStepID;

    /// <summary>
    /// 0 when unset; only HasStartStepID tells an absent value from an explicit 0, and only a set
    /// flag puts the field on the wire.
    /// </summary>
    private uint startStepID_ = 0;

    public bool HasStartStepID {
      get { return hasStartStepID; }
    }

    [global::System.CLSCompliant(false)]
    public uint StartStepID {
      get { return startStepID_; }
    }

    public const int GlobalRecordFieldNumber = 6;

    private bool hasGlobalRecord;

    /// <summary>
    /// Null until set. The GlobalRecord getter substitutes TProtoStepRecord.DefaultInstance, so
    /// callers never see null, but only hasGlobalRecord says whether a value was given.
    /// </summary>
    private global::BTSPLUS.TProtoStepRecord globalRecord_;

    public bool HasGlobalRecord {
      get { return hasGlobalRecord; }
    }

    public global::BTSPLUS.TProtoStepRecord GlobalRecord {
      get { return globalRecord_ ?? global::BTSPLUS.TProtoStepRecord.DefaultInstance; }
    }

    public const int GlobalProtectFieldNumber = 7;

    private bool hasGlobalProtect;

    private global::BTSPLUS.TProtoStepProtect globalProtect_;

    public bool HasGlobalProtect {
      get { return hasGlobalProtect; }
    }

    public global::BTSPLUS.TProtoStepProtect GlobalProtect {
      get { return globalProtect_ ?? global::BTSPLUS.TProtoStepProtect.DefaultInstance; }
    }

    public const int RateModeFieldNumber = 8;

    private bool hasRateMode;

    private uint rateMode_ = 0;

    public bool HasRateMode {
      get { return hasRateMode; }
    }

    [global::System.CLSCompliant(false)]
    public uint RateMode {
      get { return rateMode_; }
    }

    public const int MultCapFieldNumber = 9;

    private bool hasMultCap;

    /// <summary>
    /// Held as a FloatValue wrapper message, not a bare float, so an unset value is told apart from
    /// 0 through HasMultCap.
    /// </summary>
    private global::google.protobuf.FloatValue multCap_;

    public bool HasMultCap {
      get { return hasMultCap; }
    }

    public global::google.protobuf.FloatValue MultCap {
      get { return multCap_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    public const int NominalCapFieldNumber = 10;

    private bool hasNominalCap;

    private global::google.protobuf.FloatValue nominalCap_;

    public bool HasNominalCap {
      get { return hasNominalCap; }
    }

    public global::google.protobuf.FloatValue NominalCap {
      get { return nominalCap_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    public const int GlobalParamFieldNumber = 11;

    private bool hasGlobalParam;

    private global::BTSPLUS.TProtoStepGlobalProtect globalParam_;

    public bool HasGlobalParam {
      get { return hasGlobalParam; }
    }

    public global::BTSPLUS.TProtoStepGlobalProtect GlobalParam {
      get { return globalParam_ ?? global::BTSPLUS.TProtoStepGlobalProtect.DefaultInstance; }
    }

    /// <summary>
    /// No field is required, so every instance counts as complete and initialization checks never
    /// fail.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills the size cache first, so later SerializedSize reads on this instance return the
      // stored value.
      CalcSerializedSize();
      string[] field_names = _tPacketStepDataFieldNames;
      // Indices point into the sorted names table: field_names[3] is "Guid" and field_names[9] is
      // "StepInfo". Writes follow field numbers 1, 2, then 4 through 11; no field 3 exists.
      if (hasGuid) {
        output.WriteBytes(1, field_names[3], Guid);
      }
      if (stepInfo_.Count > 0) {
        output.WriteMessageArray(2, field_names[9], stepInfo_);
      }
      if (hasStepGuid) {
        output.WriteBytes(4, field_names[8], StepGuid);
      }
      // Written as a varint, so after its tag a StartStepID of 5 takes 1 byte and 300 takes 2.
      if (hasStartStepID) {
        output.WriteUInt32(5, field_names[7], StartStepID);
      }
      // Only a set flag writes the field. An unset nested field costs no bytes, even though its
      // getter returns a default instance.
      if (hasGlobalRecord) {
        output.WriteMessage(6, field_names[2], GlobalRecord);
      }
      if (hasGlobalProtect) {
        output.WriteMessage(7, field_names[1], GlobalProtect);
      }
      if (hasRateMode) {
        output.WriteUInt32(8, field_names[6], RateMode);
      }
      if (hasMultCap) {
        output.WriteMessage(9, field_names[4], MultCap);
      }
      if (hasNominalCap) {
        output.WriteMessage(10, field_names[5], NominalCap);
      }
      if (hasGlobalParam) {
        output.WriteMessage(11, field_names[0], GlobalParam);
      }
      // Unknown fields read earlier are written back unchanged after the known ones.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means the size is not yet computed; a real size is never negative.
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
    /// Sums each present field's encoded length plus the unknown fields, then caches it. For
    /// example, a 16-byte StepGuid costs 1+1+16 = 18 bytes, and StartStepID 300 adds 1 tag byte
    /// plus 2 varint bytes, 21 bytes for the two.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasGuid) {
        size += pb::CodedOutputStream.ComputeBytesSize(1, Guid);
      }
      // Every list entry is sized separately, because each one carries its own tag and length
      // prefix.
      foreach (global::BTSPLUS.TStepInfo element in StepInfoList) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, element);
      }
      if (hasStepGuid) {
        size += pb::CodedOutputStream.ComputeBytesSize(4, StepGuid);
      }
      if (hasStartStepID) {
        size += pb::CodedOutputStream.ComputeUInt32Size(5, StartStepID);
      }
      if (hasGlobalRecord) {
        // A nested message costs its tag, a varint length and its own encoded size; the size comes
        // from the message itself.
        size += pb::CodedOutputStream.ComputeMessageSize(6, GlobalRecord);
      }
      if (hasGlobalProtect) {
        size += pb::CodedOutputStream.ComputeMessageSize(7, GlobalProtect);
      }
      if (hasRateMode) {
        size += pb::CodedOutputStream.ComputeUInt32Size(8, RateMode);
      }
      if (hasMultCap) {
        size += pb::CodedOutputStream.ComputeMessageSize(9, MultCap);
      }
      if (hasNominalCap) {
        size += pb::CodedOutputStream.ComputeMessageSize(10, NominalCap);
      }
      if (hasGlobalParam) {
        size += pb::CodedOutputStream.ComputeMessageSize(11, GlobalParam);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// Every ParseFrom overload goes through an empty Builder's MergeFrom and then BuildParsed; the
    /// registry overloads pass extensions down to nested reads.
    /// </summary>
    public static TPacketStepData ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TPacketStepData ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TPacketStepData ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TPacketStepData ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TPacketStepData ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TPacketStepData ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TPacketStepData ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TPacketStepData ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Reads a length prefix, then only that many bytes, so messages can be stored back to back in
    /// one stream.
    /// </summary>
    public static TPacketStepData ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static TPacketStepData ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Only the repeated list needs freezing; the singular fields are private and assigned solely
    /// by the Builder.
    /// </summary>
    private TPacketStepData MakeReadOnly() {
      stepInfo_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    /// <summary>
    /// The new Builder shares this message until its first edit, so nothing is copied here.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(TPacketStepData prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TPacketStepData, TPacketStepData.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      public Builder() {
        // Shares the default instance; resultIsReadOnly forces a copy before any change.
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      internal Builder(TPacketStepData cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result is the default or a message already handed out, so it must not change in
      /// place.
      /// </summary>
      private bool resultIsReadOnly;

      private TPacketStepData result;

      /// <summary>
      /// Copy-on-write step that every mutating member calls first. A shared result is replaced by
      /// a fresh message holding the same data, so built messages never change.
      /// </summary>
      private TPacketStepData PrepareBuilder() {
        if (resultIsReadOnly) {
          TPacketStepData original = result;
          result = new TPacketStepData();
          // Cleared before the merge, so the PrepareBuilder call inside MergeFrom does not copy a
          // second time.
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TPacketStepData MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        // Points back at the shared default instead of emptying the current message, which may
        // already be in use elsewhere.
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      public override Builder Clone() {
        // A shared result can be shared by the clone too. An owned result is merged into a fresh
        // Builder, so the two Builders do not affect each other.
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.TPacketStepData.Descriptor; }
      }

      public override TPacketStepData DefaultInstanceForType {
        get { return TPacketStepData.DefaultInstance; }
      }

      /// <summary>
      /// Freezes and marks result shared, so the next edit on this Builder copies it and the
      /// returned message keeps its contents.
      /// </summary>
      public override TPacketStepData BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TPacketStepData) {
          return MergeFrom((TPacketStepData) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(TPacketStepData other) {
        // Merging the empty default changes nothing, so even the copy-on-write step is skipped.
        if (other == TPacketStepData.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasGuid) {
          Guid = other.Guid;
        }
        // List entries from other are appended after the existing ones, never replacing them.
        if (other.stepInfo_.Count != 0) {
          result.stepInfo_.Add(other.stepInfo_);
        }
        if (other.HasStepGuid) {
          StepGuid = other.StepGuid;
        }
        // Scalars and byte strings that other has replace this Builder's values; unset ones in
        // other leave the current values alone.
        if (other.HasStartStepID) {
          StartStepID = other.StartStepID;
        }
        // Nested messages are merged through MergeGlobalRecord and its siblings rather than
        // replaced, so fields set only in the current value survive.
        if (other.HasGlobalRecord) {
          MergeGlobalRecord(other.GlobalRecord);
        }
        if (other.HasGlobalProtect) {
          MergeGlobalProtect(other.GlobalProtect);
        }
        if (other.HasRateMode) {
          RateMode = other.RateMode;
        }
        if (other.HasMultCap) {
          MergeMultCap(other.MultCap);
        }
        if (other.HasNominalCap) {
          MergeNominalCap(other.NominalCap);
        }
        if (other.HasGlobalParam) {
          MergeGlobalParam(other.GlobalParam);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads until the stream ends or an end-group tag arrives. Known tags fill result directly;
      /// any other tag goes to an unknown-field set, created on the first such tag and seeded with
      /// the existing unknown fields.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // Readers that report names give tag 0 plus a field name. A known name is swapped for
          // its tag; an unknown name goes to the unknown fields.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tPacketStepDataFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tPacketStepDataFieldTags[field_ordinal];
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
              // Tag 0 with no name is invalid, so parsing stops with an exception.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is being read as a group; unknown
              // fields gathered so far are stored first.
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
            case 10: {
              // If Guid appears twice in the input, the later value replaces the earlier one.
              result.hasGuid = input.ReadBytes(ref result.guid_);
              break;
            }
            case 18: {
              // Each tag-18 occurrence appends one TStepInfo entry, parsed against
              // TStepInfo.DefaultInstance.
              input.ReadMessageArray(tag, field_name, result.stepInfo_, global::BTSPLUS.TStepInfo.DefaultInstance, extensionRegistry);
              break;
            }
            case 34: {
              result.hasStepGuid = input.ReadBytes(ref result.stepGuid_);
              break;
            }
            case 40: {
              // Tag 40 is a varint; its read result sets hasStartStepID.
              result.hasStartStepID = input.ReadUInt32(ref result.startStepID_);
              break;
            }
            case 50: {
              // A repeated GlobalRecord on the wire merges into the earlier one: the existing
              // value seeds subBuilder, the new bytes are merged on top, and the merged result
              // replaces the field.
              global::BTSPLUS.TProtoStepRecord.Builder subBuilder = global::BTSPLUS.TProtoStepRecord.CreateBuilder();
              if (result.hasGlobalRecord) {
                subBuilder.MergeFrom(GlobalRecord);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              // The setter stores the merged message and sets hasGlobalRecord; BuildPartial skips
              // the initialization check.
              GlobalRecord = subBuilder.BuildPartial();
              break;
            }
            case 58: {
              global::BTSPLUS.TProtoStepProtect.Builder subBuilder = global::BTSPLUS.TProtoStepProtect.CreateBuilder();
              if (result.hasGlobalProtect) {
                subBuilder.MergeFrom(GlobalProtect);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              GlobalProtect = subBuilder.BuildPartial();
              break;
            }
            case 64: {
              // Tag 64 is a varint; a later occurrence overwrites an earlier RateMode.
              result.hasRateMode = input.ReadUInt32(ref result.rateMode_);
              break;
            }
            case 74: {
              // MultCap and NominalCap follow the same read-and-merge path, with a FloatValue
              // builder for the wrapper.
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasMultCap) {
                subBuilder.MergeFrom(MultCap);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              MultCap = subBuilder.BuildPartial();
              break;
            }
            case 82: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasNominalCap) {
                subBuilder.MergeFrom(NominalCap);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              NominalCap = subBuilder.BuildPartial();
              break;
            }
            case 90: {
              // Tag 90 fills GlobalParam, which is of type TProtoStepGlobalProtect, not
              // TProtoStepProtect as GlobalProtect is.
              global::BTSPLUS.TProtoStepGlobalProtect.Builder subBuilder = global::BTSPLUS.TProtoStepGlobalProtect.CreateBuilder();
              if (result.hasGlobalParam) {
                subBuilder.MergeFrom(GlobalParam);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              GlobalParam = subBuilder.BuildPartial();
              break;
            }
          }
        }

        // Unknown fields are replaced only when some were read; otherwise the existing set is
        // kept.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasGuid {
        get { return result.hasGuid; }
      }

      public pb::ByteString Guid {
        get { return result.Guid; }
        set { SetGuid(value); }
      }

      public Builder SetGuid(pb::ByteString value) {
        // A null value throws before PrepareBuilder, so a failed set leaves the Builder untouched.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasGuid = true;
        result.guid_ = value;
        return this;
      }

      public Builder ClearGuid() {
        PrepareBuilder();
        result.hasGuid = false;
        // Restores the empty byte string, so Guid reads as non-null after clearing.
        result.guid_ = pb::ByteString.Empty;
        return this;
      }

      public pbc::IPopsicleList<global::BTSPLUS.TStepInfo> StepInfoList {
        // Hands out the Builder's own list after PrepareBuilder, so edits through it change the
        // message being built directly.
        get { return PrepareBuilder().stepInfo_; }
      }

      public int StepInfoCount {
        get { return result.StepInfoCount; }
      }

      public global::BTSPLUS.TStepInfo GetStepInfo(int index) {
        return result.GetStepInfo(index);
      }

      /// <summary>
      /// index must lie between 0 and StepInfoCount - 1; the entry there is replaced, not inserted.
      /// </summary>
      public Builder SetStepInfo(int index, global::BTSPLUS.TStepInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.stepInfo_[index] = value;
        return this;
      }

      public Builder SetStepInfo(int index, global::BTSPLUS.TStepInfo.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.stepInfo_[index] = builderForValue.Build();
        return this;
      }

      public Builder AddStepInfo(global::BTSPLUS.TStepInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.stepInfo_.Add(value);
        return this;
      }

      public Builder AddStepInfo(global::BTSPLUS.TStepInfo.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.stepInfo_.Add(builderForValue.Build());
        return this;
      }

      /// <summary>
      /// Appends the elements of values in order after the existing entries.
      /// </summary>
      public Builder AddRangeStepInfo(scg::IEnumerable<global::BTSPLUS.TStepInfo> values) {
        PrepareBuilder();
        result.stepInfo_.Add(values);
        return this;
      }

      public Builder ClearStepInfo() {
        PrepareBuilder();
        result.stepInfo_.Clear();
        return this;
      }

      public bool HasStepGuid {
        get { return result.hasStepGuid; }
      }

      public pb::ByteString StepGuid {
        get { return result.StepGuid; }
        set { SetStepGuid(value); }
      }

      /// <summary>
      /// Sets the value and the presence flag together, so an empty byte string given here is still
      /// written.
      /// </summary>
      public Builder SetStepGuid(pb::ByteString value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasStepGuid = true;
        result.stepGuid_ = value;
        return this;
      }

      public Builder ClearStepGuid() {
        PrepareBuilder();
        result.hasStepGuid = false;
        result.stepGuid_ = pb::ByteString.Empty;
        return this;
      }

      public bool HasStartStepID {
        get { return result.hasStartStepID; }
      }

      [global::System.CLSCompliant(false)]
      public uint StartStepID {
        get { return result.StartStepID; }
        set { SetStartStepID(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetStartStepID(uint value) {
        // Any uint is accepted, 0 included; setting 0 still marks the field present.
        PrepareBuilder();
        result.hasStartStepID = true;
        result.startStepID_ = value;
        return this;
      }

      public Builder ClearStartStepID() {
        PrepareBuilder();
        result.hasStartStepID = false;
        // Clearing resets the value to 0 and drops the flag, so the field is no longer written.
        result.startStepID_ = 0;
        return this;
      }

      public bool HasGlobalRecord {
        get { return result.hasGlobalRecord; }
      }

      public global::BTSPLUS.TProtoStepRecord GlobalRecord {
        get { return result.GlobalRecord; }
        set { SetGlobalRecord(value); }
      }

      /// <summary>
      /// Replaces any existing GlobalRecord outright; use MergeGlobalRecord to keep its fields.
      /// </summary>
      public Builder SetGlobalRecord(global::BTSPLUS.TProtoStepRecord value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasGlobalRecord = true;
        result.globalRecord_ = value;
        return this;
      }

      /// <summary>
      /// Only the message built from builderForValue now is stored, not the builder itself.
      /// </summary>
      public Builder SetGlobalRecord(global::BTSPLUS.TProtoStepRecord.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasGlobalRecord = true;
        result.globalRecord_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// If GlobalRecord is set and is not the default instance, the fields set in value are merged
      /// into it. Otherwise value is stored as given. Either way hasGlobalRecord ends true, even
      /// when value is the default instance.
      /// </summary>
      public Builder MergeGlobalRecord(global::BTSPLUS.TProtoStepRecord value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasGlobalRecord &&
            result.globalRecord_ != global::BTSPLUS.TProtoStepRecord.DefaultInstance) {
            // The merge runs through a builder seeded from the current value, so the stored
            // message is a new one and the old one is unchanged.
            result.globalRecord_ = global::BTSPLUS.TProtoStepRecord.CreateBuilder(result.globalRecord_).MergeFrom(value).BuildPartial();
        } else {
          result.globalRecord_ = value;
        }
        result.hasGlobalRecord = true;
        return this;
      }

      public Builder ClearGlobalRecord() {
        PrepareBuilder();
        result.hasGlobalRecord = false;
        // Stores null rather than the default; the getter still returns
        // TProtoStepRecord.DefaultInstance.
        result.globalRecord_ = null;
        return this;
      }

      public bool HasGlobalProtect {
        get { return result.hasGlobalProtect; }
      }

      public global::BTSPLUS.TProtoStepProtect GlobalProtect {
        get { return result.GlobalProtect; }
        set { SetGlobalProtect(value); }
      }

      public Builder SetGlobalProtect(global::BTSPLUS.TProtoStepProtect value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasGlobalProtect = true;
        result.globalProtect_ = value;
        return this;
      }

      public Builder SetGlobalProtect(global::BTSPLUS.TProtoStepProtect.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasGlobalProtect = true;
        result.globalProtect_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Same rule as MergeGlobalRecord: a set, non-default GlobalProtect is merged with value,
      /// anything else is replaced by it.
      /// </summary>
      public Builder MergeGlobalProtect(global::BTSPLUS.TProtoStepProtect value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasGlobalProtect &&
            result.globalProtect_ != global::BTSPLUS.TProtoStepProtect.DefaultInstance) {
            result.globalProtect_ = global::BTSPLUS.TProtoStepProtect.CreateBuilder(result.globalProtect_).MergeFrom(value).BuildPartial();
        } else {
          result.globalProtect_ = value;
        }
        result.hasGlobalProtect = true;
        return this;
      }

      public Builder ClearGlobalProtect() {
        PrepareBuilder();
        result.hasGlobalProtect = false;
        // Drops the nested message; GlobalProtect then reads as TProtoStepProtect.DefaultInstance.
        result.globalProtect_ = null;
        return this;
      }

      public bool HasRateMode {
        get { return result.hasRateMode; }
      }

      [global::System.CLSCompliant(false)]
      public uint RateMode {
        get { return result.RateMode; }
        set { SetRateMode(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetRateMode(uint value) {
        PrepareBuilder();
        result.hasRateMode = true;
        result.rateMode_ = value;
        return this;
      }

      public Builder ClearRateMode() {
        PrepareBuilder();
        result.hasRateMode = false;
        // Resets to 0 and drops the flag, so RateMode is no longer written.
        result.rateMode_ = 0;
        return this;
      }

      public bool HasMultCap {
        get { return result.hasMultCap; }
      }

      public global::google.protobuf.FloatValue MultCap {
        get { return result.MultCap; }
        set { SetMultCap(value); }
      }

      /// <summary>
      /// Replaces the wrapper outright; the flag is set even if the wrapped value is 0.
      /// </summary>
      public Builder SetMultCap(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasMultCap = true;
        result.multCap_ = value;
        return this;
      }

      public Builder SetMultCap(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasMultCap = true;
        result.multCap_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Same merge rule as the other nested fields, applied to the FloatValue wrapper: an existing
      /// non-default value is merged with value, else replaced by it.
      /// </summary>
      public Builder MergeMultCap(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasMultCap &&
            result.multCap_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.multCap_ = global::google.protobuf.FloatValue.CreateBuilder(result.multCap_).MergeFrom(value).BuildPartial();
        } else {
          result.multCap_ = value;
        }
        result.hasMultCap = true;
        return this;
      }

      public Builder ClearMultCap() {
        PrepareBuilder();
        result.hasMultCap = false;
        // Null is stored; MultCap then reads as FloatValue.DefaultInstance with HasMultCap false.
        result.multCap_ = null;
        return this;
      }

      public bool HasNominalCap {
        get { return result.hasNominalCap; }
      }

      public global::google.protobuf.FloatValue NominalCap {
        get { return result.NominalCap; }
        set { SetNominalCap(value); }
      }

      public Builder SetNominalCap(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasNominalCap = true;
        result.nominalCap_ = value;
        return this;
      }

      public Builder SetNominalCap(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasNominalCap = true;
        result.nominalCap_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Merges into an existing non-default NominalCap; otherwise value is stored. Either way the
      /// field is marked present.
      /// </summary>
      public Builder MergeNominalCap(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasNominalCap &&
            result.nominalCap_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.nominalCap_ = global::google.protobuf.FloatValue.CreateBuilder(result.nominalCap_).MergeFrom(value).BuildPartial();
        } else {
          result.nominalCap_ = value;
        }
        result.hasNominalCap = true;
        return this;
      }

      public Builder ClearNominalCap() {
        PrepareBuilder();
        result.hasNominalCap = false;
        result.nominalCap_ = null;
        return this;
      }

      public bool HasGlobalParam {
        get { return result.hasGlobalParam; }
      }

      public global::BTSPLUS.TProtoStepGlobalProtect GlobalParam {
        get { return result.GlobalParam; }
        set { SetGlobalParam(value); }
      }

      /// <summary>
      /// Replaces any existing GlobalParam outright and marks it present.
      /// </summary>
      public Builder SetGlobalParam(global::BTSPLUS.TProtoStepGlobalProtect value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasGlobalParam = true;
        result.globalParam_ = value;
        return this;
      }

      public Builder SetGlobalParam(global::BTSPLUS.TProtoStepGlobalProtect.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasGlobalParam = true;
        result.globalParam_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// A set, non-default GlobalParam is merged with value; otherwise value is stored as is, and
      /// the flag ends true.
      /// </summary>
      public Builder MergeGlobalParam(global::BTSPLUS.TProtoStepGlobalProtect value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasGlobalParam &&
            result.globalParam_ != global::BTSPLUS.TProtoStepGlobalProtect.DefaultInstance) {
            result.globalParam_ = global::BTSPLUS.TProtoStepGlobalProtect.CreateBuilder(result.globalParam_).MergeFrom(value).BuildPartial();
        } else {
          result.globalParam_ = value;
        }
        result.hasGlobalParam = true;
        return this;
      }

      public Builder ClearGlobalParam() {
        PrepareBuilder();
        result.hasGlobalParam = false;
        // Stores null; the getter falls back to TProtoStepGlobalProtect.DefaultInstance, and the
        // field is no longer written.
        result.globalParam_ = null;
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
