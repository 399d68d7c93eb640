/*
 * Holds one TStepInfo protocol-buffer message and converts it to and from the wire format. It has
 * two uint ids, an enum step type, five optional nested messages, an optional string and three
 * repeated lists of condition messages. Built messages are never changed: the nested Builder
 * shares a read-only message until its first change, when PrepareBuilder copies it into a writable
 * one. BuildPartial freezes the three lists and hands the message out. Parsing runs CreateBuilder,
 * MergeFrom on the input, then BuildParsed. Writing caches the size, emits present fields and
 * non-empty lists in field-number order, then emits kept unknown fields.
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
  /// Message TStepInfo of StepInfo.proto (BTSPLUS.StepInfo), fields and numbers as its embedded descriptor gives them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TStepInfo : pb::GeneratedMessage<TStepInfo, TStepInfo.Builder>, ProtoInterface {
    /// <summary>
    /// Shared empty message whose lists are frozen by MakeReadOnly in the static constructor. New
    /// builders start from it, and MergeFrom skips it entirely.
    /// </summary>
    private static readonly TStepInfo defaultInstance;

    /// <summary>
    /// Names in ordinal sort order, as the parser's Array.BinarySearch needs; "StepID" sorts before
    /// "StepIndex" because 'D' comes before 'n'. Entry i pairs with entry i of _tStepInfoFieldTags.
    /// Adding a field means inserting it at its sorted position in both arrays.
    /// </summary>
    private static readonly string[] _tStepInfoFieldNames;

    /// <summary>
    /// Each tag is the field number shifted left by three, plus the wire type. StepID
    /// (1&lt;&lt;3)|0 = 8, StepIndex 16 and StepType 24 are varints. Fields 4 to 12 are
    /// length-delimited, for example StepCondition (8&lt;&lt;3)|2 = 66 and StepSmbusCondition
    /// (12&lt;&lt;3)|2 = 98.
    /// </summary>
    private static readonly uint[] _tStepInfoFieldTags;

    static TStepInfo() {
      defaultInstance = new TStepInfo().MakeReadOnly();
      _tStepInfoFieldNames = new string[] { "StepCondition", "StepCut", "StepDbcCondition", "StepID", "StepIndex", "StepProtect", "StepRecord", "StepSet", "StepSmbusCondition", "StepType", "SubStep", "SubStepRemark",  };
      _tStepInfoFieldTags = new uint[] { 66, 42, 90, 8, 16, 58, 50, 34, 98, 24, 74, 82,  };
      // The comparison result is discarded. Touching StepInfo.Descriptor only makes that class
      // finish its static setup, which supplies the descriptor and accessor table used by this
      // type.
      object.ReferenceEquals(global::BTSPLUS.StepInfo.Descriptor, null);
    }

    /// <summary>
    /// Private, so instances come only from the static constructor and from Builder.PrepareBuilder.
    /// </summary>
    private TStepInfo() { }

    public static TStepInfo DefaultInstance {
      get { return defaultInstance; }
    }

    public override TStepInfo DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TStepInfo ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.StepInfo.internal__static_BTSPLUS_TStepInfo__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TStepInfo, TStepInfo.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.StepInfo.internal__static_BTSPLUS_TStepInfo__FieldAccessorTable; }
    }

    public const int StepIDFieldNumber = 1;

    /// <summary>
    /// Presence flags like this one, not the stored values, decide what WriteTo emits and what
    /// MergeFrom copies.
    /// </summary>
    private bool hasStepID;

    private uint stepID_ = 0;

    public bool HasStepID {
      get { return hasStepID; }
    }

    [global::System.CLSCompliant(false)]
    public uint StepID {
      get { return stepID_; }
    }

    public const int StepIndexFieldNumber = 2;

    private bool hasStepIndex;

    private uint stepIndex_ = 0;

    public bool HasStepIndex {
      get { return hasStepIndex; }
    }

    [global::System.CLSCompliant(false)]
    public uint StepIndex {
      get { return stepIndex_; }
    }

    public const int StepTypeFieldNumber = 3;

    private bool hasStepType;

    /// <summary>
    /// Starts at stNoneStep, and ClearStepType resets to that value. HasStepType tells an explicit
    /// stNoneStep apart from an unset field.
    /// </summary>
    private global::BTSPLUS.TStepType stepType_ = global::BTSPLUS.TStepType.stNoneStep;

    public bool HasStepType {
      get { return hasStepType; }
    }

    public global::BTSPLUS.TStepType StepType {
      get { return stepType_; }
    }

    public const int StepSetFieldNumber = 4;

    private bool hasStepSet;

    /// <summary>
    /// Null until set; the getter returns TProtoStepSet.DefaultInstance instead, so readers never
    /// see null. The other nested-message fields below follow the same pattern.
    /// </summary>
    private global::BTSPLUS.TProtoStepSet stepSet_;

    public bool HasStepSet {
      get { return hasStepSet; }
    }

    public global::BTSPLUS.TProtoStepSet StepSet {
      get { return stepSet_ ?? global::BTSPLUS.TProtoStepSet.DefaultInstance; }
    }

    public const int StepCutFieldNumber = 5;

    private bool hasStepCut;

    private global::BTSPLUS.TProtoStepCutoff stepCut_;

    public bool HasStepCut {
      get { return hasStepCut; }
    }

    public global::BTSPLUS.TProtoStepCutoff StepCut {
      get { return stepCut_ ?? global::BTSPLUS.TProtoStepCutoff.DefaultInstance; }
    }

    public const int StepRecordFieldNumber = 6;

    private bool hasStepRecord;

    private global::BTSPLUS.TProtoStepRecord stepRecord_;

    public bool HasStepRecord {
      get { return hasStepRecord; }
    }

    public global::BTSPLUS.TProtoStepRecord StepRecord {
      get { return stepRecord_ ?? global::BTSPLUS.TProtoStepRecord.DefaultInstance; }
    }

    public const int StepProtectFieldNumber = 7;

    private bool hasStepProtect;

    private global::BTSPLUS.TProtoStepProtect stepProtect_;

    public bool HasStepProtect {
      get { return hasStepProtect; }
    }

    public global::BTSPLUS.TProtoStepProtect StepProtect {
      get { return stepProtect_ ?? global::BTSPLUS.TProtoStepProtect.DefaultInstance; }
    }

    public const int StepConditionFieldNumber = 8;

    /// <summary>
    /// Repeated field kept in a list that can be frozen. It starts empty rather than null, so Count
    /// and foreach always work. Lists have no has-flag; an empty list simply means nothing is
    /// written.
    /// </summary>
    private pbc::PopsicleList<global::BTSPLUS.TProtoStepCondition> stepCondition_ = new pbc::PopsicleList<global::BTSPLUS.TProtoStepCondition>();

    /// <summary>
    /// Read-only view of the list, so users of a built message cannot change its contents.
    /// </summary>
    public scg::IList<global::BTSPLUS.TProtoStepCondition> StepConditionList {
      get { return pbc::Lists.AsReadOnly(stepCondition_); }
    }

    public int StepConditionCount {
      get { return stepCondition_.Count; }
    }

    /// <summary>
    /// index must name an existing element, from 0 to StepConditionCount - 1.
    /// </summary>
    public global::BTSPLUS.TProtoStepCondition GetStepCondition(int index) {
      return stepCondition_[index];
    }

    public const int SubStepFieldNumber = 9;

    private bool hasSubStep;

    private global::BTSPLUS.TPacketStepData subStep_;

    public bool HasSubStep {
      get { return hasSubStep; }
    }

    public global::BTSPLUS.TPacketStepData SubStep {
      get { return subStep_ ?? global::BTSPLUS.TPacketStepData.DefaultInstance; }
    }

    public const int SubStepRemarkFieldNumber = 10;

    private bool hasSubStepRemark;

    private string subStepRemark_ = "";

    public bool HasSubStepRemark {
      get { return hasSubStepRemark; }
    }

    public string SubStepRemark {
      get { return subStepRemark_; }
    }

    public const int StepDbcConditionFieldNumber = 11;

    private pbc::PopsicleList<global::BTSPLUS.TProtoStepDbcCondition> stepDbcCondition_ = new pbc::PopsicleList<global::BTSPLUS.TProtoStepDbcCondition>();

    public scg::IList<global::BTSPLUS.TProtoStepDbcCondition> StepDbcConditionList {
      get { return pbc::Lists.AsReadOnly(stepDbcCondition_); }
    }

    public int StepDbcConditionCount {
      get { return stepDbcCondition_.Count; }
    }

    public global::BTSPLUS.TProtoStepDbcCondition GetStepDbcCondition(int index) {
      return stepDbcCondition_[index];
    }

    public const int StepSmbusConditionFieldNumber = 12;

    private pbc::PopsicleList<global::BTSPLUS.TProtoStepSmbusCondition> stepSmbusCondition_ = new pbc::PopsicleList<global::BTSPLUS.TProtoStepSmbusCondition>();

    public scg::IList<global::BTSPLUS.TProtoStepSmbusCondition> StepSmbusConditionList {
      get { return pbc::Lists.AsReadOnly(stepSmbusCondition_); }
    }

    public int StepSmbusConditionCount {
      get { return stepSmbusCondition_.Count; }
    }

    public global::BTSPLUS.TProtoStepSmbusCondition GetStepSmbusCondition(int index) {
      return stepSmbusCondition_[index];
    }

    /// <summary>
    /// Constant true, so Build and BuildParsed never reject this message for missing fields.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Writes present fields and non-empty lists in field-number order, so the lists are
    /// interleaved with the single fields rather than grouped at the end. Each name comes from the
    /// sorted array: StepType is field 3 but field_names[9].
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Caches the size before writing; the returned value itself is not needed here.
      CalcSerializedSize();
      string[] field_names = _tStepInfoFieldNames;
      if (hasStepID) {
        output.WriteUInt32(1, field_names[3], StepID);
      }
      if (hasStepIndex) {
        output.WriteUInt32(2, field_names[4], StepIndex);
      }
      if (hasStepType) {
        // The enum goes out as its integer value in a varint; the second argument carries the enum
        // value itself for writers that use it.
        output.WriteEnum(3, field_names[9], (int) StepType, StepType);
      }
      if (hasStepSet) {
        output.WriteMessage(4, field_names[7], StepSet);
      }
      if (hasStepCut) {
        output.WriteMessage(5, field_names[1], StepCut);
      }
      if (hasStepRecord) {
        output.WriteMessage(6, field_names[6], StepRecord);
      }
      if (hasStepProtect) {
        output.WriteMessage(7, field_names[5], StepProtect);
      }
      // Every element is written with its own tag 66; an empty list produces no bytes at all.
      if (stepCondition_.Count > 0) {
        output.WriteMessageArray(8, field_names[0], stepCondition_);
      }
      if (hasSubStep) {
        output.WriteMessage(9, field_names[10], SubStep);
      }
      if (hasSubStepRemark) {
        output.WriteString(10, field_names[11], SubStepRemark);
      }
      if (stepDbcCondition_.Count > 0) {
        output.WriteMessageArray(11, field_names[2], stepDbcCondition_);
      }
      if (stepSmbusCondition_.Count > 0) {
        output.WriteMessageArray(12, field_names[8], stepSmbusCondition_);
      }
      // Re-emits unrecognised fields, including enum numbers that TStepType does not define, which
      // the parser keeps as unknown field 3.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means not computed yet. Once set, the total is returned without walking the fields and
    /// lists again.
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
    /// Adds the encoded size of each present field, each list element (its own tag, length prefix
    /// and body) and the kept unknown fields. Example: StepID = 1 costs 1 tag byte plus 1 value
    /// byte, and StepIndex = 200 costs 1 plus 2; with nothing else set the total is 5.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasStepID) {
        size += pb::CodedOutputStream.ComputeUInt32Size(1, StepID);
      }
      if (hasStepIndex) {
        size += pb::CodedOutputStream.ComputeUInt32Size(2, StepIndex);
      }
      if (hasStepType) {
        size += pb::CodedOutputStream.ComputeEnumSize(3, (int) StepType);
      }
      if (hasStepSet) {
        size += pb::CodedOutputStream.ComputeMessageSize(4, StepSet);
      }
      if (hasStepCut) {
        size += pb::CodedOutputStream.ComputeMessageSize(5, StepCut);
      }
      if (hasStepRecord) {
        size += pb::CodedOutputStream.ComputeMessageSize(6, StepRecord);
      }
      if (hasStepProtect) {
        size += pb::CodedOutputStream.ComputeMessageSize(7, StepProtect);
      }
      foreach (global::BTSPLUS.TProtoStepCondition element in StepConditionList) {
        size += pb::CodedOutputStream.ComputeMessageSize(8, element);
      }
      if (hasSubStep) {
        size += pb::CodedOutputStream.ComputeMessageSize(9, SubStep);
      }
      if (hasSubStepRemark) {
        size += pb::CodedOutputStream.ComputeStringSize(10, SubStepRemark);
      }
      foreach (global::BTSPLUS.TProtoStepDbcCondition element in StepDbcConditionList) {
        size += pb::CodedOutputStream.ComputeMessageSize(11, element);
      }
      foreach (global::BTSPLUS.TProtoStepSmbusCondition element in StepSmbusConditionList) {
        size += pb::CodedOutputStream.ComputeMessageSize(12, element);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// All ParseFrom overloads share one path: a fresh builder merges the whole input, then
    /// BuildParsed returns the finished message. The registry overloads pass extensionRegistry down
    /// to nested message reads.
    /// </summary>
    public static TStepInfo ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TStepInfo ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TStepInfo ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TStepInfo ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TStepInfo ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TStepInfo ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TStepInfo ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TStepInfo ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Reads a length prefix and then exactly that many bytes, so consecutive messages can be
    /// pulled one at a time from a single stream.
    /// </summary>
    public static TStepInfo ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static TStepInfo ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Freezes all three lists so they refuse further changes, then returns the same instance. This
    /// runs from BuildPartial and for the default instance.
    /// </summary>
    private TStepInfo MakeReadOnly() {
      stepCondition_.MakeReadOnly();
      stepDbcCondition_.MakeReadOnly();
      stepSmbusCondition_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    /// <summary>
    /// The builder shares prototype until its first change, so a builder that is never changed
    /// costs no copy.
    /// </summary>
    public static Builder CreateBuilder(TStepInfo prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TStepInfo, TStepInfo.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      /// <summary>
      /// Begins on the shared default without copying; PrepareBuilder makes the first writable copy
      /// when needed.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      internal Builder(TStepInfo cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result may be shared with others: the default, a prototype, or a message
      /// already handed out by BuildPartial. Every mutator must go through PrepareBuilder while
      /// this is true.
      /// </summary>
      private bool resultIsReadOnly;

      private TStepInfo result;

      /// <summary>
      /// Copy-on-write step. If result is shared, a new message with empty lists is allocated and
      /// the old contents are merged into it. The flag is cleared first because MergeFrom calls
      /// PrepareBuilder again; with the flag already false, that inner call returns at once instead
      /// of recursing.
      /// </summary>
      private TStepInfo PrepareBuilder() {
        if (resultIsReadOnly) {
          TStepInfo original = result;
          result = new TStepInfo();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TStepInfo MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Points back at the shared default instead of emptying lists in place, so a message already
      /// built from this builder is left unchanged.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared by the clone. A writable one is copied through MergeFrom,
      /// so each builder has its own lists to edit.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.TStepInfo.Descriptor; }
      }

      public override TStepInfo DefaultInstanceForType {
        get { return TStepInfo.DefaultInstance; }
      }

      /// <summary>
      /// Freezes result's lists and sets the flag, so the next change on this builder first copies
      /// into a new message and the returned one stays fixed.
      /// </summary>
      public override TStepInfo BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Messages of any other type go to the base class's generic merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TStepInfo) {
          return MergeFrom((TStepInfo) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Scalar fields, the enum and the string present in other overwrite ours, and nested
      /// messages are merged through the Merge methods. List elements of other are appended after
      /// ours. Example: we hold 2 StepCondition entries and other holds 3, so we end with 5, ours
      /// first.
      /// </summary>
      public override Builder MergeFrom(TStepInfo other) {
        if (other == TStepInfo.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasStepID) {
          StepID = other.StepID;
        }
        if (other.HasStepIndex) {
          StepIndex = other.StepIndex;
        }
        if (other.HasStepType) {
          StepType = other.StepType;
        }
        if (other.HasStepSet) {
          MergeStepSet(other.StepSet);
        }
        if (other.HasStepCut) {
          MergeStepCut(other.StepCut);
        }
        if (other.HasStepRecord) {
          MergeStepRecord(other.StepRecord);
        }
        if (other.HasStepProtect) {
          MergeStepProtect(other.StepProtect);
        }
        // Appends every element of other's list; when other's list is empty, nothing is touched.
        if (other.stepCondition_.Count != 0) {
          result.stepCondition_.Add(other.stepCondition_);
        }
        if (other.HasSubStep) {
          MergeSubStep(other.SubStep);
        }
        if (other.HasSubStepRemark) {
          SubStepRemark = other.SubStepRemark;
        }
        if (other.stepDbcCondition_.Count != 0) {
          result.stepDbcCondition_.Add(other.stepDbcCondition_);
        }
        if (other.stepSmbusCondition_.Count != 0) {
          result.stepSmbusCondition_.Add(other.stepSmbusCondition_);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until ReadTag reports the end of input. Known tags fill result directly. Other
      /// tags go into an unknown-field builder, created only on first use and seeded with the
      /// fields already kept, and written back only if it exists.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a name comes from a name-based reader, and the name is mapped to its
          // tag by binary search. "StepType" is found at index 9 and becomes 24; "SubStepRemark"
          // at index 11 becomes 82. Names not found are kept as unknown fields and the loop
          // continues.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tStepInfoFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tStepInfoFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // A zero tag without a name is not valid wire data, so parsing stops with an
            // exception.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is read as a group inside an outer
              // message; kept unknown fields are saved before returning.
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
              result.hasStepID = input.ReadUInt32(ref result.stepID_);
              break;
            }
            case 16: {
              result.hasStepIndex = input.ReadUInt32(ref result.stepIndex_);
              break;
            }
            case 24: {
              object unknown;
              // ReadEnum returns true only for a number that TStepType defines. Otherwise the raw
              // integer comes back in unknown, HasStepType keeps its previous value, and the
              // number is kept as unknown varint field 3 so WriteTo can emit it again.
              if(input.ReadEnum(ref result.stepType_, out unknown)) {
                result.hasStepType = true;
              } else if(unknown is int) {
                if (unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                unknownFields.MergeVarintField(3, (ulong)(int)unknown);
              }
              break;
            }
            // A repeated occurrence of field 4 is merged into the value read so far instead of
            // replacing it. The assignment runs through SetStepSet. Cases 42, 50, 58 and 74 follow
            // the same pattern.
            case 34: {
              global::BTSPLUS.TProtoStepSet.Builder subBuilder = global::BTSPLUS.TProtoStepSet.CreateBuilder();
              if (result.hasStepSet) {
                subBuilder.MergeFrom(StepSet);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              StepSet = subBuilder.BuildPartial();
              break;
            }
            case 42: {
              global::BTSPLUS.TProtoStepCutoff.Builder subBuilder = global::BTSPLUS.TProtoStepCutoff.CreateBuilder();
              if (result.hasStepCut) {
                subBuilder.MergeFrom(StepCut);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              StepCut = subBuilder.BuildPartial();
              break;
            }
            case 50: {
              global::BTSPLUS.TProtoStepRecord.Builder subBuilder = global::BTSPLUS.TProtoStepRecord.CreateBuilder();
              if (result.hasStepRecord) {
                subBuilder.MergeFrom(StepRecord);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              StepRecord = subBuilder.BuildPartial();
              break;
            }
            case 58: {
              global::BTSPLUS.TProtoStepProtect.Builder subBuilder = global::BTSPLUS.TProtoStepProtect.CreateBuilder();
              if (result.hasStepProtect) {
                subBuilder.MergeFrom(StepProtect);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              StepProtect = subBuilder.BuildPartial();
              break;
            }
            // Appends the elements read for tag 66 to the builder's list. Elements from earlier
            // occurrences of the tag stay in front.
            case 66: {
              input.ReadMessageArray(tag, field_name, result.stepCondition_, global::BTSPLUS.TProtoStepCondition.DefaultInstance, extensionRegistry);
              break;
            }
            case 74: {
              global::BTSPLUS.TPacketStepData.Builder subBuilder = global::BTSPLUS.TPacketStepData.CreateBuilder();
              if (result.hasSubStep) {
                subBuilder.MergeFrom(SubStep);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              SubStep = subBuilder.BuildPartial();
              break;
            }
            // A later occurrence of field 10 overwrites an earlier one, as with the other single
            // scalar and string fields.
            case 82: {
              result.hasSubStepRemark = input.ReadString(ref result.subStepRemark_);
              break;
            }
            case 90: {
              input.ReadMessageArray(tag, field_name, result.stepDbcCondition_, global::BTSPLUS.TProtoStepDbcCondition.DefaultInstance, extensionRegistry);
              break;
            }
            case 98: {
              input.ReadMessageArray(tag, field_name, result.stepSmbusCondition_, global::BTSPLUS.TProtoStepSmbusCondition.DefaultInstance, extensionRegistry);
              break;
            }
          }
        }

        // Written back only if unknown fields were actually met, so a clean parse leaves
        // UnknownFields as it was.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasStepID {
        get { return result.hasStepID; }
      }

      [global::System.CLSCompliant(false)]
      public uint StepID {
        get { return result.StepID; }
        set { SetStepID(value); }
      }

      /// <summary>
      /// Any uint value is accepted, and 0 still counts as present.
      /// </summary>
      [global::System.CLSCompliant(false)]
      public Builder SetStepID(uint value) {
        PrepareBuilder();
        result.hasStepID = true;
        result.stepID_ = value;
        return this;
      }

      public Builder ClearStepID() {
        PrepareBuilder();
        result.hasStepID = false;
        result.stepID_ = 0;
        return this;
      }

      public bool HasStepIndex {
        get { return result.hasStepIndex; }
      }

      [global::System.CLSCompliant(false)]
      public uint StepIndex {
        get { return result.StepIndex; }
        set { SetStepIndex(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetStepIndex(uint value) {
        PrepareBuilder();
        result.hasStepIndex = true;
        result.stepIndex_ = value;
        return this;
      }

      public Builder ClearStepIndex() {
        PrepareBuilder();
        result.hasStepIndex = false;
        result.stepIndex_ = 0;
        return this;
      }

      public bool HasStepType {
        get { return result.hasStepType; }
      }

      public global::BTSPLUS.TStepType StepType {
        get { return result.StepType; }
        set { SetStepType(value); }
      }

      /// <summary>
      /// No null check is needed for an enum value, so any TStepType value is stored and marked
      /// present.
      /// </summary>
      public Builder SetStepType(global::BTSPLUS.TStepType value) {
        PrepareBuilder();
        result.hasStepType = true;
        result.stepType_ = value;
        return this;
      }

      public Builder ClearStepType() {
        PrepareBuilder();
        result.hasStepType = false;
        result.stepType_ = global::BTSPLUS.TStepType.stNoneStep;
        return this;
      }

      public bool HasStepSet {
        get { return result.hasStepSet; }
      }

      public global::BTSPLUS.TProtoStepSet StepSet {
        get { return result.StepSet; }
        set { SetStepSet(value); }
      }

      /// <summary>
      /// Null is rejected before PrepareBuilder, so a failed call changes nothing. The Builder
      /// overload stores builderForValue.Build(), a finished message, rather than the builder
      /// itself.
      /// </summary>
      public Builder SetStepSet(global::BTSPLUS.TProtoStepSet value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasStepSet = true;
        result.stepSet_ = value;
        return this;
      }

      public Builder SetStepSet(global::BTSPLUS.TProtoStepSet.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasStepSet = true;
        result.stepSet_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// If a non-default value is already present, value's fields are merged over it through a
      /// TProtoStepSet builder; otherwise value replaces it as given. In both cases HasStepSet
      /// becomes true. The other Merge methods work the same way.
      /// </summary>
      public Builder MergeStepSet(global::BTSPLUS.TProtoStepSet value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasStepSet &&
            result.stepSet_ != global::BTSPLUS.TProtoStepSet.DefaultInstance) {
            result.stepSet_ = global::BTSPLUS.TProtoStepSet.CreateBuilder(result.stepSet_).MergeFrom(value).BuildPartial();
        } else {
          result.stepSet_ = value;
        }
        result.hasStepSet = true;
        return this;
      }

      /// <summary>
      /// Sets the reference to null, so the getter falls back to the default instance and WriteTo
      /// skips field 4.
      /// </summary>
      public Builder ClearStepSet() {
        PrepareBuilder();
        result.hasStepSet = false;
        result.stepSet_ = null;
        return this;
      }

      public bool HasStepCut {
        get { return result.hasStepCut; }
      }

      public global::BTSPLUS.TProtoStepCutoff StepCut {
        get { return result.StepCut; }
        set { SetStepCut(value); }
      }

      public Builder SetStepCut(global::BTSPLUS.TProtoStepCutoff value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasStepCut = true;
        result.stepCut_ = value;
        return this;
      }

      public Builder SetStepCut(global::BTSPLUS.TProtoStepCutoff.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasStepCut = true;
        result.stepCut_ = builderForValue.Build();
        return this;
      }

      public Builder MergeStepCut(global::BTSPLUS.TProtoStepCutoff value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasStepCut &&
            result.stepCut_ != global::BTSPLUS.TProtoStepCutoff.DefaultInstance) {
            result.stepCut_ = global::BTSPLUS.TProtoStepCutoff.CreateBuilder(result.stepCut_).MergeFrom(value).BuildPartial();
        } else {
          result.stepCut_ = value;
        }
        result.hasStepCut = true;
        return this;
      }

      public Builder ClearStepCut() {
        PrepareBuilder();
        result.hasStepCut = false;
        result.stepCut_ = null;
        return this;
      }

      public bool HasStepRecord {
        get { return result.hasStepRecord; }
      }

      public global::BTSPLUS.TProtoStepRecord StepRecord {
        get { return result.StepRecord; }
        set { SetStepRecord(value); }
      }

      public Builder SetStepRecord(global::BTSPLUS.TProtoStepRecord value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasStepRecord = true;
        result.stepRecord_ = value;
        return this;
      }

      public Builder SetStepRecord(global::BTSPLUS.TProtoStepRecord.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasStepRecord = true;
        result.stepRecord_ = builderForValue.Build();
        return this;
      }

      public Builder MergeStepRecord(global::BTSPLUS.TProtoStepRecord value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasStepRecord &&
            result.stepRecord_ != global::BTSPLUS.TProtoStepRecord.DefaultInstance) {
            result.stepRecord_ = global::BTSPLUS.TProtoStepRecord.CreateBuilder(result.stepRecord_).MergeFrom(value).BuildPartial();
        } else {
          result.stepRecord_ = value;
        }
        result.hasStepRecord = true;
        return this;
      }

      public Builder ClearStepRecord() {
        PrepareBuilder();
        result.hasStepRecord = false;
        result.stepRecord_ = null;
        return this;
      }

      public bool HasStepProtect {
        get { return result.hasStepProtect; }
      }

      public global::BTSPLUS.TProtoStepProtect StepProtect {
        get { return result.StepProtect; }
        set { SetStepProtect(value); }
      }

      public Builder SetStepProtect(global::BTSPLUS.TProtoStepProtect value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasStepProtect = true;
        result.stepProtect_ = value;
        return this;
      }

      public Builder SetStepProtect(global::BTSPLUS.TProtoStepProtect.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasStepProtect = true;
        result.stepProtect_ = builderForValue.Build();
        return this;
      }

      public Builder MergeStepProtect(global::BTSPLUS.TProtoStepProtect value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasStepProtect &&
            result.stepProtect_ != global::BTSPLUS.TProtoStepProtect.DefaultInstance) {
            result.stepProtect_ = global::BTSPLUS.TProtoStepProtect.CreateBuilder(result.stepProtect_).MergeFrom(value).BuildPartial();
        } else {
          result.stepProtect_ = value;
        }
        result.hasStepProtect = true;
        return this;
      }

      public Builder ClearStepProtect() {
        PrepareBuilder();
        result.hasStepProtect = false;
        result.stepProtect_ = null;
        return this;
      }

      /// <summary>
      /// Returns the builder's own writable list after any needed copy, so edits made through it
      /// show up in the next build. Once BuildPartial freezes it, that same list refuses changes,
      /// and later edits must go through a fresh call to this getter.
      /// </summary>
      public pbc::IPopsicleList<global::BTSPLUS.TProtoStepCondition> StepConditionList {
        get { return PrepareBuilder().stepCondition_; }
      }

      /// <summary>
      /// Reads result without PrepareBuilder, so counting never forces a copy.
      /// </summary>
      public int StepConditionCount {
        get { return result.StepConditionCount; }
      }

      public global::BTSPLUS.TProtoStepCondition GetStepCondition(int index) {
        return result.GetStepCondition(index);
      }

      /// <summary>
      /// Replaces the element at an existing index and does not insert; null is rejected before any
      /// copy is made.
      /// </summary>
      public Builder SetStepCondition(int index, global::BTSPLUS.TProtoStepCondition value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.stepCondition_[index] = value;
        return this;
      }

      public Builder SetStepCondition(int index, global::BTSPLUS.TProtoStepCondition.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.stepCondition_[index] = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Appends at the end, so elements are written in the order they were added.
      /// </summary>
      public Builder AddStepCondition(global::BTSPLUS.TProtoStepCondition value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.stepCondition_.Add(value);
        return this;
      }

      public Builder AddStepCondition(global::BTSPLUS.TProtoStepCondition.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.stepCondition_.Add(builderForValue.Build());
        return this;
      }

      /// <summary>
      /// Appends every element of values after the current ones.
      /// </summary>
      public Builder AddRangeStepCondition(scg::IEnumerable<global::BTSPLUS.TProtoStepCondition> values) {
        PrepareBuilder();
        result.stepCondition_.Add(values);
        return this;
      }

      /// <summary>
      /// Empties the list; with no elements, WriteTo sends no field 8 at all.
      /// </summary>
      public Builder ClearStepCondition() {
        PrepareBuilder();
        result.stepCondition_.Clear();
        return this;
      }

      public bool HasSubStep {
        get { return result.hasSubStep; }
      }

      public global::BTSPLUS.TPacketStepData SubStep {
        get { return result.SubStep; }
        set { SetSubStep(value); }
      }

      public Builder SetSubStep(global::BTSPLUS.TPacketStepData value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasSubStep = true;
        result.subStep_ = value;
        return this;
      }

      public Builder SetSubStep(global::BTSPLUS.TPacketStepData.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasSubStep = true;
        result.subStep_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Merges value into an existing non-default SubStep, or takes value as given when there is
      /// none yet.
      /// </summary>
      public Builder MergeSubStep(global::BTSPLUS.TPacketStepData value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasSubStep &&
            result.subStep_ != global::BTSPLUS.TPacketStepData.DefaultInstance) {
            result.subStep_ = global::BTSPLUS.TPacketStepData.CreateBuilder(result.subStep_).MergeFrom(value).BuildPartial();
        } else {
          result.subStep_ = value;
        }
        result.hasSubStep = true;
        return this;
      }

      public Builder ClearSubStep() {
        PrepareBuilder();
        result.hasSubStep = false;
        result.subStep_ = null;
        return this;
      }

      public bool HasSubStepRemark {
        get { return result.hasSubStepRemark; }
      }

      public string SubStepRemark {
        get { return result.SubStepRemark; }
        set { SetSubStepRemark(value); }
      }

      /// <summary>
      /// Null is rejected; an empty string is allowed and still counts as present.
      /// </summary>
      public Builder SetSubStepRemark(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasSubStepRemark = true;
        result.subStepRemark_ = value;
        return this;
      }

      /// <summary>
      /// Resets to the empty string and clears the flag, so field 10 is no longer written.
      /// </summary>
      public Builder ClearSubStepRemark() {
        PrepareBuilder();
        result.hasSubStepRemark = false;
        result.subStepRemark_ = "";
        return this;
      }

      /// <summary>
      /// Same live-list rule as StepConditionList: the getter prepares the builder first and
      /// returns its writable list.
      /// </summary>
      public pbc::IPopsicleList<global::BTSPLUS.TProtoStepDbcCondition> StepDbcConditionList {
        get { return PrepareBuilder().stepDbcCondition_; }
      }

      public int StepDbcConditionCount {
        get { return result.StepDbcConditionCount; }
      }

      public global::BTSPLUS.TProtoStepDbcCondition GetStepDbcCondition(int index) {
        return result.GetStepDbcCondition(index);
      }

      /// <summary>
      /// Replaces an existing element at index; the Builder overload stores
      /// builderForValue.Build().
      /// </summary>
      public Builder SetStepDbcCondition(int index, global::BTSPLUS.TProtoStepDbcCondition value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.stepDbcCondition_[index] = value;
        return this;
      }

      public Builder SetStepDbcCondition(int index, global::BTSPLUS.TProtoStepDbcCondition.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.stepDbcCondition_[index] = builderForValue.Build();
        return this;
      }

      public Builder AddStepDbcCondition(global::BTSPLUS.TProtoStepDbcCondition value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.stepDbcCondition_.Add(value);
        return this;
      }

      public Builder AddStepDbcCondition(global::BTSPLUS.TProtoStepDbcCondition.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.stepDbcCondition_.Add(builderForValue.Build());
        return this;
      }

      /// <summary>
      /// Appends all elements of values after the current StepDbcCondition entries.
      /// </summary>
      public Builder AddRangeStepDbcCondition(scg::IEnumerable<global::BTSPLUS.TProtoStepDbcCondition> values) {
        PrepareBuilder();
        result.stepDbcCondition_.Add(values);
        return this;
      }

      public Builder ClearStepDbcCondition() {
        PrepareBuilder();
        result.stepDbcCondition_.Clear();
        return this;
      }

      /// <summary>
      /// Live writable list of field 12, returned after PrepareBuilder has run.
      /// </summary>
      public pbc::IPopsicleList<global::BTSPLUS.TProtoStepSmbusCondition> StepSmbusConditionList {
        get { return PrepareBuilder().stepSmbusCondition_; }
      }

      public int StepSmbusConditionCount {
        get { return result.StepSmbusConditionCount; }
      }

      public global::BTSPLUS.TProtoStepSmbusCondition GetStepSmbusCondition(int index) {
        return result.GetStepSmbusCondition(index);
      }

      /// <summary>
      /// Replaces the element at an existing index; null values are rejected before the builder is
      /// touched.
      /// </summary>
      public Builder SetStepSmbusCondition(int index, global::BTSPLUS.TProtoStepSmbusCondition value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.stepSmbusCondition_[index] = value;
        return this;
      }

      public Builder SetStepSmbusCondition(int index, global::BTSPLUS.TProtoStepSmbusCondition.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.stepSmbusCondition_[index] = builderForValue.Build();
        return this;
      }

      public Builder AddStepSmbusCondition(global::BTSPLUS.TProtoStepSmbusCondition value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.stepSmbusCondition_.Add(value);
        return this;
      }

      public Builder AddStepSmbusCondition(global::BTSPLUS.TProtoStepSmbusCondition.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.stepSmbusCondition_.Add(builderForValue.Build());
        return this;
      }

      /// <summary>
      /// Appends all elements of values after the current StepSmbusCondition entries.
      /// </summary>
      public Builder AddRangeStepSmbusCondition(scg::IEnumerable<global::BTSPLUS.TProtoStepSmbusCondition> values) {
        PrepareBuilder();
        result.stepSmbusCondition_.Add(values);
        return this;
      }

      /// <summary>
      /// Empties the list, so field 12 is no longer written.
      /// </summary>
      public Builder ClearStepSmbusCondition() {
        PrepareBuilder();
        result.stepSmbusCondition_.Clear();
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
