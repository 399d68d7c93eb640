/*
 * Holds a request and converts it to and from the protocol buffer wire format. It carries DevType,
 * DevID and UnitID integers, a byte-string Guid, a repeated list of StartChlInfo messages,
 * StepCount, a StepBuf byte string, and the EndFlag, PackIndex and StepFileLen integers. The
 * nested Builder keeps a copy-on-write working instance: it shares a built or default message
 * until the first change, then copies it through MergeFrom. Building freezes the StartChlInfo list
 * with the rest, so a built message never changes and its cached size stays valid. ParseFrom
 * merges input tag by tag into a fresh Builder and builds it.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace BTSCS {
  #region Messages
  /// <summary>
  /// Message ProtocSetStep81 of ProtocCmd.proto (BTSCS.Proto.ProtocCmd). The project does not carry that .proto file: its fields are the ones
  /// the callers use, with their types, numbered as the descriptor in that holder records them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class ProtocSetStep81 : pb::GeneratedMessage<ProtocSetStep81, ProtocSetStep81.Builder>, ProtoInterface {
    /// <summary>
    /// Shared empty, frozen instance. Builders start from it, and MergeFrom ignores it by
    /// reference.
    /// </summary>
    private static readonly ProtocSetStep81 defaultInstance;

    /// <summary>
    /// Sorted in ordinal order for the binary search in MergeFrom. "StartChlInfo" sorts before
    /// "StepBuf" because 'a' comes before 'e'.
    /// </summary>
    private static readonly string[] _protocSetStep81FieldNames;

    /// <summary>
    /// Each tag is the field number times 8 plus the wire type: 0 for the int32 fields, 2 for the
    /// length-delimited Guid, StartChlInfo and StepBuf. Example: Guid is field 4, so 4*8+2 = 34.
    /// </summary>
    private static readonly uint[] _protocSetStep81FieldTags;

    static ProtocSetStep81() {
      defaultInstance = new ProtocSetStep81().MakeReadOnly();
      _protocSetStep81FieldNames = new string[] { "DevID", "DevType", "EndFlag", "Guid", "PackIndex", "StartChlInfo", "StepBuf", "StepCount", "StepFileLen", "UnitID",  };
      _protocSetStep81FieldTags = new uint[] { 16, 8, 64, 34, 72, 42, 58, 48, 80, 24,  };
      // Reading the holder's Descriptor runs its static initialisation before this type's
      // descriptor or accessor table is used. The comparison result is discarded.
      object.ReferenceEquals(global::BTSCS.Proto.ProtocCmd.Descriptor, null);
    }

    private ProtocSetStep81() { }

    public static ProtocSetStep81 DefaultInstance {
      get { return defaultInstance; }
    }

    public override ProtocSetStep81 DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override ProtocSetStep81 ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSCS.Proto.ProtocCmd.internal__static_BTSCS_ProtocSetStep81__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<ProtocSetStep81, ProtocSetStep81.Builder> InternalFieldAccessors {
      get { return global::BTSCS.Proto.ProtocCmd.internal__static_BTSCS_ProtocSetStep81__FieldAccessorTable; }
    }

    public const int DevTypeFieldNumber = 1;

    private bool hasDevType;

    private int devType_ = 0;

    public bool HasDevType {
      get { return hasDevType; }
    }

    public int DevType {
      get { return devType_; }
    }

    public const int DevIDFieldNumber = 2;

    private bool hasDevID;

    private int devID_ = 0;

    public bool HasDevID {
      get { return hasDevID; }
    }

    public int DevID {
      get { return devID_; }
    }

    public const int UnitIDFieldNumber = 3;

    private bool hasUnitID;

    private int unitID_ = 0;

    public bool HasUnitID {
      get { return hasUnitID; }
    }

    public int UnitID {
      get { return unitID_; }
    }

    public const int GuidFieldNumber = 4;

    private bool hasGuid;

    /// <summary>
    /// Starts as the empty byte string rather than null, and SetGuid rejects null, so Guid always
    /// returns an instance.
    /// </summary>
    private pb::ByteString guid_ = pb::ByteString.Empty;

    public bool HasGuid {
      get { return hasGuid; }
    }

    public pb::ByteString Guid {
      get { return guid_; }
    }

    public const int StartChlInfoFieldNumber = 5;

    /// <summary>
    /// Repeated field with no has-flag: an empty list means unset. MakeReadOnly freezes the list
    /// when the message is built. It stays changeable only while a Builder owns the instance.
    /// </summary>
    private pbc::PopsicleList<global::BTSCS.StartChlInfo> startChlInfo_ = new pbc::PopsicleList<global::BTSCS.StartChlInfo>();

    /// <summary>
    /// Wraps the list read-only, so callers holding a built message cannot add or remove elements.
    /// </summary>
    public scg::IList<global::BTSCS.StartChlInfo> StartChlInfoList {
      get { return pbc::Lists.AsReadOnly(startChlInfo_); }
    }

    public int StartChlInfoCount {
      get { return startChlInfo_.Count; }
    }

    /// <summary>
    /// Indexes the list directly; valid indexes run from 0 to StartChlInfoCount-1.
    /// </summary>
    public global::BTSCS.StartChlInfo GetStartChlInfo(int index) {
      return startChlInfo_[index];
    }

    public const int StepCountFieldNumber = 6;

    private bool hasStepCount;

    private int stepCount_ = 0;

    public bool HasStepCount {
      get { return hasStepCount; }
    }

    public int StepCount {
      get { return stepCount_; }
    }

    public const int StepBufFieldNumber = 7;

    private bool hasStepBuf;

    private pb::ByteString stepBuf_ = pb::ByteString.Empty;

    public bool HasStepBuf {
      get { return hasStepBuf; }
    }

    public pb::ByteString StepBuf {
      get { return stepBuf_; }
    }

    public const int EndFlagFieldNumber = 8;

    private bool hasEndFlag;

    private int endFlag_ = 0;

    public bool HasEndFlag {
      get { return hasEndFlag; }
    }

    public int EndFlag {
      get { return endFlag_; }
    }

    public const int PackIndexFieldNumber = 9;

    private bool hasPackIndex;

    private int packIndex_ = 0;

    public bool HasPackIndex {
      get { return hasPackIndex; }
    }

    public int PackIndex {
      get { return packIndex_; }
    }

    public const int StepFileLenFieldNumber = 10;

    private bool hasStepFileLen;

    private int stepFileLen_ = 0;

    public bool HasStepFileLen {
      get { return hasStepFileLen; }
    }

    public int StepFileLen {
      get { return stepFileLen_; }
    }

    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Writes set fields in field-number order, the StartChlInfo list only when it has elements,
    /// then unknown fields. field_names follows the sorted array, so UnitID uses index 9 and Guid
    /// index 3.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _protocSetStep81FieldNames;
      if (hasDevType) {
        output.WriteInt32(1, field_names[1], DevType);
      }
      if (hasDevID) {
        output.WriteInt32(2, field_names[0], DevID);
      }
      if (hasUnitID) {
        output.WriteInt32(3, field_names[9], UnitID);
      }
      if (hasGuid) {
        output.WriteBytes(4, field_names[3], Guid);
      }
      // Each element is written as its own field-5 entry carrying a length prefix.
      if (startChlInfo_.Count > 0) {
        output.WriteMessageArray(5, field_names[5], startChlInfo_);
      }
      if (hasStepCount) {
        output.WriteInt32(6, field_names[7], StepCount);
      }
      if (hasStepBuf) {
        output.WriteBytes(7, field_names[6], StepBuf);
      }
      if (hasEndFlag) {
        output.WriteInt32(8, field_names[2], EndFlag);
      }
      if (hasPackIndex) {
        output.WriteInt32(9, field_names[4], PackIndex);
      }
      if (hasStepFileLen) {
        output.WriteInt32(10, field_names[8], StepFileLen);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means not yet computed. The cached value holds because a built message, list included, no
    /// longer changes.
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
    /// Adds the tag and value size of each set field. Bytes fields also add a length prefix, and
    /// each list element adds its tag, length prefix and body. Example: a 100-byte StepBuf alone
    /// gives 1 tag byte + 1 length byte + 100 = 102.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasDevType) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, DevType);
      }
      if (hasDevID) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, DevID);
      }
      if (hasUnitID) {
        size += pb::CodedOutputStream.ComputeInt32Size(3, UnitID);
      }
      if (hasGuid) {
        size += pb::CodedOutputStream.ComputeBytesSize(4, Guid);
      }
      // An empty list adds nothing, matching WriteTo, which skips it.
      foreach (global::BTSCS.StartChlInfo element in StartChlInfoList) {
        size += pb::CodedOutputStream.ComputeMessageSize(5, element);
      }
      if (hasStepCount) {
        size += pb::CodedOutputStream.ComputeInt32Size(6, StepCount);
      }
      if (hasStepBuf) {
        size += pb::CodedOutputStream.ComputeBytesSize(7, StepBuf);
      }
      if (hasEndFlag) {
        size += pb::CodedOutputStream.ComputeInt32Size(8, EndFlag);
      }
      if (hasPackIndex) {
        size += pb::CodedOutputStream.ComputeInt32Size(9, PackIndex);
      }
      if (hasStepFileLen) {
        size += pb::CodedOutputStream.ComputeInt32Size(10, StepFileLen);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    public static ProtocSetStep81 ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static ProtocSetStep81 ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static ProtocSetStep81 ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static ProtocSetStep81 ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static ProtocSetStep81 ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static ProtocSetStep81 ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static ProtocSetStep81 ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static ProtocSetStep81 ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Reads a varint length prefix and then that many bytes, so consecutive messages in one stream
    /// can be told apart.
    /// </summary>
    public static ProtocSetStep81 ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static ProtocSetStep81 ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Freezes the list so the built message cannot change through it. This is called from
    /// BuildPartial and once for the default instance.
    /// </summary>
    private ProtocSetStep81 MakeReadOnly() {
      startChlInfo_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(ProtocSetStep81 prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<ProtocSetStep81, ProtocSetStep81.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      /// <summary>
      /// Starts from the shared default marked read-only, so nothing is allocated until the first
      /// change.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// Shares cloneFrom. Before any change, PrepareBuilder copies it and its frozen list into a
      /// new instance.
      /// </summary>
      internal Builder(ProtocSetStep81 cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;

      private ProtocSetStep81 result;

      /// <summary>
      /// Before any mutation, replaces a shared result with a new instance and merges the old one
      /// in. The StartChlInfo elements are copied into the new, unfrozen list. The flag is cleared
      /// before MergeFrom because MergeFrom calls PrepareBuilder again and would otherwise copy
      /// without end.
      /// </summary>
      private ProtocSetStep81 PrepareBuilder() {
        if (resultIsReadOnly) {
          ProtocSetStep81 original = result;
          result = new ProtocSetStep81();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override ProtocSetStep81 MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Drops the working copy and goes back to the shared default. Messages built earlier keep
      /// their own values.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared by both builders. A working copy is copied, so the two
      /// builders never edit the same list.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSCS.ProtocSetStep81.Descriptor; }
      }

      public override ProtocSetStep81 DefaultInstanceForType {
        get { return ProtocSetStep81.DefaultInstance; }
      }

      /// <summary>
      /// Freezing the list here makes the built message unchangeable. Setting resultIsReadOnly
      /// makes the next change on this builder copy first.
      /// </summary>
      public override ProtocSetStep81 BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is ProtocSetStep81) {
          return MergeFrom((ProtocSetStep81) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Copies the scalar and bytes fields that other has set. Other's StartChlInfo elements are
      /// appended after this builder's own instead of replacing them. Example: a builder holding
      /// two elements merged with a message holding three ends up with five.
      /// </summary>
      public override Builder MergeFrom(ProtocSetStep81 other) {
        if (other == ProtocSetStep81.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasDevType) {
          DevType = other.DevType;
        }
        if (other.HasDevID) {
          DevID = other.DevID;
        }
        if (other.HasUnitID) {
          UnitID = other.UnitID;
        }
        if (other.HasGuid) {
          Guid = other.Guid;
        }
        // Appends straight to result's list, which PrepareBuilder above made a private, changeable
        // copy.
        if (other.startChlInfo_.Count != 0) {
          result.startChlInfo_.Add(other.startChlInfo_);
        }
        if (other.HasStepCount) {
          StepCount = other.StepCount;
        }
        if (other.HasStepBuf) {
          StepBuf = other.StepBuf;
        }
        if (other.HasEndFlag) {
          EndFlag = other.EndFlag;
        }
        if (other.HasPackIndex) {
          PackIndex = other.PackIndex;
        }
        if (other.HasStepFileLen) {
          StepFileLen = other.StepFileLen;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the input ends or an end-group tag appears. Scalar and bytes tags store
      /// into result and set the has-flag from the read call's return value. Tag 42 appends list
      /// elements. Other tags are kept as unknown fields so WriteTo emits them again.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a name comes from an input that keys fields by name. The name is
          // mapped to its tag: "StepBuf" at index 6 gives 58. An unlisted name is kept as an
          // unknown field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_protocSetStep81FieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _protocSetStep81FieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // A zero tag with no name cannot identify any field, so parsing stops with an
            // exception.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag closes this message when it is nested as a group. Unknown fields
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
            case 8: {
              result.hasDevType = input.ReadInt32(ref result.devType_);
              break;
            }
            case 16: {
              result.hasDevID = input.ReadInt32(ref result.devID_);
              break;
            }
            case 24: {
              result.hasUnitID = input.ReadInt32(ref result.unitID_);
              break;
            }
            // ReadBytes replaces any earlier Guid, so when the tag repeats in the input the last
            // value wins.
            case 34: {
              result.hasGuid = input.ReadBytes(ref result.guid_);
              break;
            }
            // Each occurrence of tag 42 parses one StartChlInfo and appends it, so the elements
            // keep their wire order across repeated tags.
            case 42: {
              input.ReadMessageArray(tag, field_name, result.startChlInfo_, global::BTSCS.StartChlInfo.DefaultInstance, extensionRegistry);
              break;
            }
            case 48: {
              result.hasStepCount = input.ReadInt32(ref result.stepCount_);
              break;
            }
            case 58: {
              result.hasStepBuf = input.ReadBytes(ref result.stepBuf_);
              break;
            }
            case 64: {
              result.hasEndFlag = input.ReadInt32(ref result.endFlag_);
              break;
            }
            case 72: {
              result.hasPackIndex = input.ReadInt32(ref result.packIndex_);
              break;
            }
            case 80: {
              result.hasStepFileLen = input.ReadInt32(ref result.stepFileLen_);
              break;
            }
          }
        }

        // The unknown fields are replaced only when some were read, so a merge that found none
        // keeps the existing set.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasDevType {
        get { return result.hasDevType; }
      }

      public int DevType {
        get { return result.DevType; }
        set { SetDevType(value); }
      }

      public Builder SetDevType(int value) {
        PrepareBuilder();
        result.hasDevType = true;
        result.devType_ = value;
        return this;
      }

      public Builder ClearDevType() {
        PrepareBuilder();
        result.hasDevType = false;
        result.devType_ = 0;
        return this;
      }

      public bool HasDevID {
        get { return result.hasDevID; }
      }

      public int DevID {
        get { return result.DevID; }
        set { SetDevID(value); }
      }

      public Builder SetDevID(int value) {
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

      public int UnitID {
        get { return result.UnitID; }
        set { SetUnitID(value); }
      }

      public Builder SetUnitID(int value) {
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

      public bool HasGuid {
        get { return result.hasGuid; }
      }

      public pb::ByteString Guid {
        get { return result.Guid; }
        set { SetGuid(value); }
      }

      /// <summary>
      /// Rejects null before PrepareBuilder, so a failed call leaves the builder as it was.
      /// </summary>
      public Builder SetGuid(pb::ByteString value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasGuid = true;
        result.guid_ = value;
        return this;
      }

      /// <summary>
      /// Goes back to the empty byte string, not null, and clears the has-flag so Guid is not
      /// written.
      /// </summary>
      public Builder ClearGuid() {
        PrepareBuilder();
        result.hasGuid = false;
        result.guid_ = pb::ByteString.Empty;
        return this;
      }

      /// <summary>
      /// Returns the working list itself after PrepareBuilder. Edits through it change this builder
      /// and never a message already built.
      /// </summary>
      public pbc::IPopsicleList<global::BTSCS.StartChlInfo> StartChlInfoList {
        get { return PrepareBuilder().startChlInfo_; }
      }

      /// <summary>
      /// Reads result without copying, since counting needs no private instance.
      /// </summary>
      public int StartChlInfoCount {
        get { return result.StartChlInfoCount; }
      }

      public global::BTSCS.StartChlInfo GetStartChlInfo(int index) {
        return result.GetStartChlInfo(index);
      }

      /// <summary>
      /// Replaces the element at index in the builder's private copy. The list indexer decides what
      /// happens for an index outside the list.
      /// </summary>
      public Builder SetStartChlInfo(int index, global::BTSCS.StartChlInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.startChlInfo_[index] = value;
        return this;
      }

      /// <summary>
      /// Builds builderForValue now and stores that message, so later edits to builderForValue do
      /// not reach this list.
      /// </summary>
      public Builder SetStartChlInfo(int index, global::BTSCS.StartChlInfo.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.startChlInfo_[index] = builderForValue.Build();
        return this;
      }

      public Builder AddStartChlInfo(global::BTSCS.StartChlInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.startChlInfo_.Add(value);
        return this;
      }

      public Builder AddStartChlInfo(global::BTSCS.StartChlInfo.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.startChlInfo_.Add(builderForValue.Build());
        return this;
      }

      /// <summary>
      /// Appends every element of values in order after the existing ones.
      /// </summary>
      public Builder AddRangeStartChlInfo(scg::IEnumerable<global::BTSCS.StartChlInfo> values) {
        PrepareBuilder();
        result.startChlInfo_.Add(values);
        return this;
      }

      /// <summary>
      /// Empties only this builder's private list; a built message keeps its own frozen elements.
      /// </summary>
      public Builder ClearStartChlInfo() {
        PrepareBuilder();
        result.startChlInfo_.Clear();
        return this;
      }

      public bool HasStepCount {
        get { return result.hasStepCount; }
      }

      public int StepCount {
        get { return result.StepCount; }
        set { SetStepCount(value); }
      }

      public Builder SetStepCount(int value) {
        PrepareBuilder();
        result.hasStepCount = true;
        result.stepCount_ = value;
        return this;
      }

      public Builder ClearStepCount() {
        PrepareBuilder();
        result.hasStepCount = false;
        result.stepCount_ = 0;
        return this;
      }

      public bool HasStepBuf {
        get { return result.hasStepBuf; }
      }

      public pb::ByteString StepBuf {
        get { return result.StepBuf; }
        set { SetStepBuf(value); }
      }

      /// <summary>
      /// Rejects null before PrepareBuilder. Setting an empty byte string still marks StepBuf
      /// present, so it is written with a zero length.
      /// </summary>
      public Builder SetStepBuf(pb::ByteString value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasStepBuf = true;
        result.stepBuf_ = value;
        return this;
      }

      public Builder ClearStepBuf() {
        PrepareBuilder();
        result.hasStepBuf = false;
        result.stepBuf_ = pb::ByteString.Empty;
        return this;
      }

      public bool HasEndFlag {
        get { return result.hasEndFlag; }
      }

      public int EndFlag {
        get { return result.EndFlag; }
        set { SetEndFlag(value); }
      }

      /// <summary>
      /// Setting 0 still marks EndFlag present and writes it. Only ClearEndFlag leaves it out.
      /// </summary>
      public Builder SetEndFlag(int value) {
        PrepareBuilder();
        result.hasEndFlag = true;
        result.endFlag_ = value;
        return this;
      }

      public Builder ClearEndFlag() {
        PrepareBuilder();
        result.hasEndFlag = false;
        result.endFlag_ = 0;
        return this;
      }

      public bool HasPackIndex {
        get { return result.hasPackIndex; }
      }

      public int PackIndex {
        get { return result.PackIndex; }
        set { SetPackIndex(value); }
      }

      /// <summary>
      /// Like the other int32 setters, this writes into the private copy PrepareBuilder makes. A
      /// message built earlier keeps its old PackIndex.
      /// </summary>
      public Builder SetPackIndex(int value) {
        PrepareBuilder();
        result.hasPackIndex = true;
        result.packIndex_ = value;
        return this;
      }

      public Builder ClearPackIndex() {
        PrepareBuilder();
        result.hasPackIndex = false;
        result.packIndex_ = 0;
        return this;
      }

      public bool HasStepFileLen {
        get { return result.hasStepFileLen; }
      }

      public int StepFileLen {
        get { return result.StepFileLen; }
        set { SetStepFileLen(value); }
      }

      public Builder SetStepFileLen(int value) {
        PrepareBuilder();
        result.hasStepFileLen = true;
        result.stepFileLen_ = value;
        return this;
      }

      /// <summary>
      /// Resets StepFileLen to 0 and clears its has-flag, so WriteTo and the size count leave it
      /// out.
      /// </summary>
      public Builder ClearStepFileLen() {
        PrepareBuilder();
        result.hasStepFileLen = false;
        result.stepFileLen_ = 0;
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
