/*
 * Holds one immutable protocol-buffer message of fifteen fields: a byte-string Guid, six strings,
 * six unsigned integers, a double and a repeated list of TStartSingleChlInfo. Each scalar has a
 * presence flag, so an unset field can be told apart from one set to its default value. The nested
 * Builder owns a single working instance: it starts out pointing at a shared read-only message,
 * copies it on the first change through PrepareBuilder, and freezes it again when BuildPartial
 * hands it out. ParseFrom feeds input through Builder.MergeFrom, which dispatches on wire tags,
 * while WriteTo and CalcSerializedSize walk the same fields in field-number order and only write
 * or size the ones that are present.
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
  /// Message TPacketRemarkInfo of StartRemarkInfo.proto (BTSPLUS.StartRemarkInfo), fields and numbers as its embedded descriptor gives them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TPacketRemarkInfo : pb::GeneratedMessage<TPacketRemarkInfo, TPacketRemarkInfo.Builder>, ProtoInterface {
    /// <summary>
    /// Shared empty message, frozen in the static constructor; every new builder starts from it,
    /// and MergeFrom compares against it by reference to skip merging when there is nothing to
    /// merge.
    /// </summary>
    private static readonly TPacketRemarkInfo defaultInstance;

    /// <summary>
    /// Field names in ordinal sort order, which the Array.BinarySearch in MergeFrom requires;
    /// "ESTestID" comes before "EsChlID" because uppercase 'S' sorts below lowercase 's'. WriteTo
    /// reads names by fixed positions in this array, so reordering it would attach wrong names to
    /// written fields.
    /// </summary>
    private static readonly string[] _tPacketRemarkInfoFieldNames;

    /// <summary>
    /// Wire tags parallel to the name array, each being the field number shifted left three bits
    /// plus the wire type: Guid is (1 &lt;&lt; 3) | 2 = 10 for a length-delimited value,
    /// BatteryMassF is (14 &lt;&lt; 3) | 1 = 113 for a 64-bit double, and EsUnitID is (16 &lt;&lt;
    /// 3) | 0 = 128 for a varint.
    /// </summary>
    private static readonly uint[] _tPacketRemarkInfoFieldTags;

    /// <summary>
    /// Runs once per type and fills the default instance and both lookup arrays before any parsing
    /// can use them.
    /// </summary>
    static TPacketRemarkInfo() {
      defaultInstance = new TPacketRemarkInfo().MakeReadOnly();
      _tPacketRemarkInfoFieldNames = new string[] { "BatteryMass", "BatteryMassF", "ChlInfo", "Creator", "ESTestID", "EsChlID", "EsDevID", "EsDevType", "EsUnitID", "Guid", "Remark", "Sn", "StepName", "TestName", "TestSn",  };
      _tPacketRemarkInfoFieldTags = new uint[] { 72, 113, 122, 66, 104, 96, 88, 80, 128, 10, 26, 34, 50, 58, 42,  };
      // Reading StartRemarkInfo.Descriptor runs that class's static initialization, which the
      // Descriptor and InternalFieldAccessors properties below depend on; the comparison result
      // itself is discarded.
      object.ReferenceEquals(global::BTSPLUS.StartRemarkInfo.Descriptor, null);
    }

    /// <summary>
    /// Private, so instances come only from this class and its Builder; outside code obtains
    /// messages through DefaultInstance, ParseFrom or a Builder.
    /// </summary>
    private TPacketRemarkInfo() { }

    public static TPacketRemarkInfo DefaultInstance {
      get { return defaultInstance; }
    }

    public override TPacketRemarkInfo DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TPacketRemarkInfo ThisMessage {
      get { return this; }
    }

    /// <summary>
    /// Both the descriptor and the field accessor table are owned by StartRemarkInfo, whose
    /// initialization the static constructor has already triggered.
    /// </summary>
    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.StartRemarkInfo.internal__static_BTSPLUS_TPacketRemarkInfo__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TPacketRemarkInfo, TPacketRemarkInfo.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.StartRemarkInfo.internal__static_BTSPLUS_TPacketRemarkInfo__FieldAccessorTable; }
    }

    public const int GuidFieldNumber = 1;

    /// <summary>
    /// Presence flag for Guid; WriteTo, CalcSerializedSize and MergeFrom consult it rather than the
    /// value, so a Guid equal to ByteString.Empty is still written when the flag is set.
    /// </summary>
    private bool hasGuid;

    private pb::ByteString guid_ = pb::ByteString.Empty;

    public bool HasGuid {
      get { return hasGuid; }
    }

    public pb::ByteString Guid {
      get { return guid_; }
    }

    public const int RemarkFieldNumber = 3;

    private bool hasRemark;

    /// <summary>
    /// The empty string is only the unset default; HasRemark, not the value, tells whether the
    /// field was present. The other string fields follow the same rule.
    /// </summary>
    private string remark_ = "";

    public bool HasRemark {
      get { return hasRemark; }
    }

    public string Remark {
      get { return remark_; }
    }

    public const int SnFieldNumber = 4;

    private bool hasSn;

    private string sn_ = "";

    public bool HasSn {
      get { return hasSn; }
    }

    public string Sn {
      get { return sn_; }
    }

    public const int TestSnFieldNumber = 5;

    private bool hasTestSn;

    private string testSn_ = "";

    public bool HasTestSn {
      get { return hasTestSn; }
    }

    public string TestSn {
      get { return testSn_; }
    }

    public const int StepNameFieldNumber = 6;

    private bool hasStepName;

    private string stepName_ = "";

    public bool HasStepName {
      get { return hasStepName; }
    }

    public string StepName {
      get { return stepName_; }
    }

    public const int TestNameFieldNumber = 7;

    private bool hasTestName;

    private string testName_ = "";

    public bool HasTestName {
      get { return hasTestName; }
    }

    public string TestName {
      get { return testName_; }
    }

    public const int CreatorFieldNumber = 8;

    private bool hasCreator;

    private string creator_ = "";

    public bool HasCreator {
      get { return hasCreator; }
    }

    public string Creator {
      get { return creator_; }
    }

    public const int BatteryMassFieldNumber = 9;

    private bool hasBatteryMass;

    /// <summary>
    /// Returns zero while unset; HasBatteryMass tells a stored zero from an absent field, as with
    /// the other unsigned fields.
    /// </summary>
    private uint batteryMass_ = 0;

    public bool HasBatteryMass {
      get { return hasBatteryMass; }
    }

    /// <summary>
    /// Marked non-CLS-compliant because the property type is uint, which not every .NET language
    /// supports.
    /// </summary>
    [global::System.CLSCompliant(false)]
    public uint BatteryMass {
      get { return batteryMass_; }
    }

    public const int EsDevTypeFieldNumber = 10;

    private bool hasEsDevType;

    private uint esDevType_ = 0;

    public bool HasEsDevType {
      get { return hasEsDevType; }
    }

    [global::System.CLSCompliant(false)]
    public uint EsDevType {
      get { return esDevType_; }
    }

    public const int EsDevIDFieldNumber = 11;

    private bool hasEsDevID;

    private uint esDevID_ = 0;

    public bool HasEsDevID {
      get { return hasEsDevID; }
    }

    [global::System.CLSCompliant(false)]
    public uint EsDevID {
      get { return esDevID_; }
    }

    public const int EsChlIDFieldNumber = 12;

    private bool hasEsChlID;

    private uint esChlID_ = 0;

    public bool HasEsChlID {
      get { return hasEsChlID; }
    }

    [global::System.CLSCompliant(false)]
    public uint EsChlID {
      get { return esChlID_; }
    }

    public const int ESTestIDFieldNumber = 13;

    private bool hasESTestID;

    private uint eSTestID_ = 0;

    public bool HasESTestID {
      get { return hasESTestID; }
    }

    [global::System.CLSCompliant(false)]
    public uint ESTestID {
      get { return eSTestID_; }
    }

    public const int BatteryMassFFieldNumber = 14;

    private bool hasBatteryMassF;

    /// <summary>
    /// Written as a fixed 8-byte value with wire type 1, unlike the varint-encoded uint fields.
    /// </summary>
    private double batteryMassF_ = 0D;

    public bool HasBatteryMassF {
      get { return hasBatteryMassF; }
    }

    public double BatteryMassF {
      get { return batteryMassF_; }
    }

    public const int ChlInfoFieldNumber = 15;

    /// <summary>
    /// Repeated field with no presence flag, where an empty list means absent. MakeReadOnly freezes
    /// this list when a message is published, after which only a builder's fresh copy can change.
    /// </summary>
    private pbc::PopsicleList<global::BTSPLUS.TStartSingleChlInfo> chlInfo_ = new pbc::PopsicleList<global::BTSPLUS.TStartSingleChlInfo>();

    /// <summary>
    /// Returns a read-only view, so callers can't change a published message through the list.
    /// </summary>
    public scg::IList<global::BTSPLUS.TStartSingleChlInfo> ChlInfoList {
      get { return pbc::Lists.AsReadOnly(chlInfo_); }
    }

    public int ChlInfoCount {
      get { return chlInfo_.Count; }
    }

    /// <summary>
    /// Indexes the list directly; an index outside 0..ChlInfoCount-1 throws from the list.
    /// </summary>
    public global::BTSPLUS.TStartSingleChlInfo GetChlInfo(int index) {
      return chlInfo_[index];
    }

    public const int EsUnitIDFieldNumber = 16;

    private bool hasEsUnitID;

    /// <summary>
    /// Field 16 is the first whose tag needs two varint bytes, since 16 &lt;&lt; 3 = 128 exceeds
    /// the one-byte limit of 127.
    /// </summary>
    private uint esUnitID_ = 0;

    public bool HasEsUnitID {
      get { return hasEsUnitID; }
    }

    [global::System.CLSCompliant(false)]
    public uint EsUnitID {
      get { return esUnitID_; }
    }

    /// <summary>
    /// Always true because nothing is checked for presence here; a message with every field unset
    /// is valid.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Writes present fields in ascending field number, each with its name taken from the sorted
    /// name array (Guid's name sits at index 9), then any unknown fields kept from parsing.
    /// CalcSerializedSize runs first so the total size is cached before writing starts.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _tPacketRemarkInfoFieldNames;
      if (hasGuid) {
        output.WriteBytes(1, field_names[9], Guid);
      }
      if (hasRemark) {
        output.WriteString(3, field_names[10], Remark);
      }
      if (hasSn) {
        output.WriteString(4, field_names[11], Sn);
      }
      if (hasTestSn) {
        output.WriteString(5, field_names[14], TestSn);
      }
      if (hasStepName) {
        output.WriteString(6, field_names[12], StepName);
      }
      if (hasTestName) {
        output.WriteString(7, field_names[13], TestName);
      }
      if (hasCreator) {
        output.WriteString(8, field_names[3], Creator);
      }
      if (hasBatteryMass) {
        output.WriteUInt32(9, field_names[0], BatteryMass);
      }
      if (hasEsDevType) {
        output.WriteUInt32(10, field_names[7], EsDevType);
      }
      if (hasEsDevID) {
        output.WriteUInt32(11, field_names[6], EsDevID);
      }
      if (hasEsChlID) {
        output.WriteUInt32(12, field_names[5], EsChlID);
      }
      if (hasESTestID) {
        output.WriteUInt32(13, field_names[4], ESTestID);
      }
      if (hasBatteryMassF) {
        output.WriteDouble(14, field_names[1], BatteryMassF);
      }
      // Each list element goes out as its own field-15 entry; an empty list writes nothing.
      if (chlInfo_.Count > 0) {
        output.WriteMessageArray(15, field_names[2], chlInfo_);
      }
      if (hasEsUnitID) {
        output.WriteUInt32(16, field_names[8], EsUnitID);
      }
      // Unknown fields go last, so fields the schema didn't recognize survive a parse-then-write
      // round trip.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 marks the size as not yet computed; any other value is returned unchanged by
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
    /// Sums tag-plus-payload sizes for exactly the fields WriteTo writes, then caches the total.
    /// Example: with only Sn = "ab" set, the size is 1 tag byte + 1 length byte + 2 data bytes = 4.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasGuid) {
        size += pb::CodedOutputStream.ComputeBytesSize(1, Guid);
      }
      if (hasRemark) {
        size += pb::CodedOutputStream.ComputeStringSize(3, Remark);
      }
      if (hasSn) {
        size += pb::CodedOutputStream.ComputeStringSize(4, Sn);
      }
      if (hasTestSn) {
        size += pb::CodedOutputStream.ComputeStringSize(5, TestSn);
      }
      if (hasStepName) {
        size += pb::CodedOutputStream.ComputeStringSize(6, StepName);
      }
      if (hasTestName) {
        size += pb::CodedOutputStream.ComputeStringSize(7, TestName);
      }
      if (hasCreator) {
        size += pb::CodedOutputStream.ComputeStringSize(8, Creator);
      }
      if (hasBatteryMass) {
        size += pb::CodedOutputStream.ComputeUInt32Size(9, BatteryMass);
      }
      if (hasEsDevType) {
        size += pb::CodedOutputStream.ComputeUInt32Size(10, EsDevType);
      }
      if (hasEsDevID) {
        size += pb::CodedOutputStream.ComputeUInt32Size(11, EsDevID);
      }
      if (hasEsChlID) {
        size += pb::CodedOutputStream.ComputeUInt32Size(12, EsChlID);
      }
      if (hasESTestID) {
        size += pb::CodedOutputStream.ComputeUInt32Size(13, ESTestID);
      }
      if (hasBatteryMassF) {
        size += pb::CodedOutputStream.ComputeDoubleSize(14, BatteryMassF);
      }
      // Each element costs a tag, a length prefix and its own serialized size; an empty list adds
      // nothing.
      foreach (global::BTSPLUS.TStartSingleChlInfo element in ChlInfoList) {
        size += pb::CodedOutputStream.ComputeMessageSize(15, element);
      }
      if (hasEsUnitID) {
        size += pb::CodedOutputStream.ComputeUInt32Size(16, EsUnitID);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// Every ParseFrom overload starts a fresh builder, merges the input into it and calls
    /// BuildParsed; the cast restores the Builder type from the inherited MergeFrom overload.
    /// </summary>
    public static TPacketRemarkInfo ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TPacketRemarkInfo ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TPacketRemarkInfo ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TPacketRemarkInfo ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TPacketRemarkInfo ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TPacketRemarkInfo ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TPacketRemarkInfo ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TPacketRemarkInfo ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Delimited parsing reads a length prefix first and then only that many bytes, so several
    /// messages can follow one another in one stream.
    /// </summary>
    public static TPacketRemarkInfo ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static TPacketRemarkInfo ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Freezes the repeated list in place and returns the same object; used for the default
    /// instance and by BuildPartial before a message is handed out.
    /// </summary>
    private TPacketRemarkInfo MakeReadOnly() {
      chlInfo_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    /// <summary>
    /// The new builder shares this message until its first change, when PrepareBuilder copies it.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(TPacketRemarkInfo prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TPacketRemarkInfo, TPacketRemarkInfo.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      /// <summary>
      /// Points at the shared default instance and marks it read-only, so the first change makes a
      /// private copy.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      internal Builder(TPacketRemarkInfo cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result is shared with callers or is the default instance, and must not be
      /// changed in place.
      /// </summary>
      private bool resultIsReadOnly;

      private TPacketRemarkInfo result;

      /// <summary>
      /// Copy-on-write step that every mutator runs first. If result is shared, it swaps in a new
      /// empty message and merges the old one into it, copying the scalars and appending the old
      /// ChlInfo elements to the new list. Starting from the default instance, MergeFrom returns at
      /// once and the copy stays empty.
      /// </summary>
      private TPacketRemarkInfo PrepareBuilder() {
        if (resultIsReadOnly) {
          TPacketRemarkInfo original = result;
          result = new TPacketRemarkInfo();
          // Must be cleared before MergeFrom, which calls PrepareBuilder itself; otherwise that
          // call would try to copy again without end.
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      /// <summary>
      /// The library reaches the working message through this property, so it too forces a private
      /// copy.
      /// </summary>
      protected override TPacketRemarkInfo MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Drops all changes by pointing back at the shared default; nothing is copied until the next
      /// change.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A shared result can be shared by the clone as well; a private one is copied by merging
      /// into a fresh builder, so the two builders never change the same instance.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.TPacketRemarkInfo.Descriptor; }
      }

      public override TPacketRemarkInfo DefaultInstanceForType {
        get { return TPacketRemarkInfo.DefaultInstance; }
      }

      /// <summary>
      /// Hands out the working instance, marks it read-only and freezes its list; further edits on
      /// this builder go to a new copy, so the returned message stays unchanged. Calling it twice
      /// without changes returns the same object.
      /// </summary>
      public override TPacketRemarkInfo BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Any other message type is left to the base class merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TPacketRemarkInfo) {
          return MergeFrom((TPacketRemarkInfo) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Scalars present in other overwrite this builder's values, ChlInfo elements are appended
      /// after the existing ones, and unknown fields are merged. Example: merging other with
      /// TestName "B" and one ChlInfo entry into a builder with TestName "A" and two entries leaves
      /// TestName "B" and three entries.
      /// </summary>
      public override Builder MergeFrom(TPacketRemarkInfo other) {
        if (other == TPacketRemarkInfo.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasGuid) {
          Guid = other.Guid;
        }
        if (other.HasRemark) {
          Remark = other.Remark;
        }
        if (other.HasSn) {
          Sn = other.Sn;
        }
        if (other.HasTestSn) {
          TestSn = other.TestSn;
        }
        if (other.HasStepName) {
          StepName = other.StepName;
        }
        if (other.HasTestName) {
          TestName = other.TestName;
        }
        if (other.HasCreator) {
          Creator = other.Creator;
        }
        if (other.HasBatteryMass) {
          BatteryMass = other.BatteryMass;
        }
        if (other.HasEsDevType) {
          EsDevType = other.EsDevType;
        }
        if (other.HasEsDevID) {
          EsDevID = other.EsDevID;
        }
        if (other.HasEsChlID) {
          EsChlID = other.EsChlID;
        }
        if (other.HasESTestID) {
          ESTestID = other.ESTestID;
        }
        if (other.HasBatteryMassF) {
          BatteryMassF = other.BatteryMassF;
        }
        // Adds straight to the working list; PrepareBuilder above has already made result private.
        if (other.chlInfo_.Count != 0) {
          result.chlInfo_.Add(other.chlInfo_);
        }
        if (other.HasEsUnitID) {
          EsUnitID = other.EsUnitID;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      /// <summary>
      /// No extensions are registered for this overload.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the input ends or an end-group tag appears, storing each known field and
      /// its presence flag in result; a repeated scalar tag overwrites the earlier value, so the
      /// last one wins. Unrecognized fields go to an unknown-field builder, created on first need
      /// from the existing unknown fields and attached once parsing stops.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // Input that names a field instead of numbering it reports tag 0 with a name. The name
          // is looked up in the sorted name array and replaced by its tag, so the switch handles
          // both forms alike; an unknown name is stored as an unknown field and parsing continues.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tPacketRemarkInfoFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tPacketRemarkInfoFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // A zero tag without a name is not a valid field, so parsing fails here.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is nested as a group; unknown fields
              // gathered so far are still attached before returning.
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
              // ReadBytes fills the field through the ref argument and returns whether a value was
              // read, which becomes the presence flag; the string and number cases work the same
              // way.
              result.hasGuid = input.ReadBytes(ref result.guid_);
              break;
            }
            case 26: {
              result.hasRemark = input.ReadString(ref result.remark_);
              break;
            }
            case 34: {
              result.hasSn = input.ReadString(ref result.sn_);
              break;
            }
            case 42: {
              result.hasTestSn = input.ReadString(ref result.testSn_);
              break;
            }
            case 50: {
              result.hasStepName = input.ReadString(ref result.stepName_);
              break;
            }
            case 58: {
              result.hasTestName = input.ReadString(ref result.testName_);
              break;
            }
            case 66: {
              result.hasCreator = input.ReadString(ref result.creator_);
              break;
            }
            case 72: {
              result.hasBatteryMass = input.ReadUInt32(ref result.batteryMass_);
              break;
            }
            case 80: {
              result.hasEsDevType = input.ReadUInt32(ref result.esDevType_);
              break;
            }
            case 88: {
              result.hasEsDevID = input.ReadUInt32(ref result.esDevID_);
              break;
            }
            case 96: {
              result.hasEsChlID = input.ReadUInt32(ref result.esChlID_);
              break;
            }
            case 104: {
              result.hasESTestID = input.ReadUInt32(ref result.eSTestID_);
              break;
            }
            // Tag 113 is field 14 with wire type 1, the fixed 64-bit form used for a double.
            case 113: {
              result.hasBatteryMassF = input.ReadDouble(ref result.batteryMassF_);
              break;
            }
            case 122: {
              // Adds parsed elements to the list rather than replacing it, so entries from several
              // occurrences of field 15 accumulate in order.
              input.ReadMessageArray(tag, field_name, result.chlInfo_, global::BTSPLUS.TStartSingleChlInfo.DefaultInstance, extensionRegistry);
              break;
            }
            // Field 16's tag, 128, takes two bytes as a varint; the switch compares the decoded
            // value, so that makes no difference here.
            case 128: {
              result.hasEsUnitID = input.ReadUInt32(ref result.esUnitID_);
              break;
            }
          }
        }

        // Replaces UnknownFields only if unknown data was met, and leaves the existing set
        // untouched otherwise.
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

      /// <summary>
      /// Rejects null, as the string, byte-string and message setters here all do; the unsigned and
      /// double setters accept any value. An empty value still sets the presence flag, so the field
      /// gets written.
      /// </summary>
      public Builder SetGuid(pb::ByteString value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasGuid = true;
        result.guid_ = value;
        return this;
      }

      /// <summary>
      /// Resets both the value and its presence flag, so the field is left out of output.
      /// </summary>
      public Builder ClearGuid() {
        PrepareBuilder();
        result.hasGuid = false;
        result.guid_ = pb::ByteString.Empty;
        return this;
      }

      public bool HasRemark {
        get { return result.hasRemark; }
      }

      public string Remark {
        get { return result.Remark; }
        set { SetRemark(value); }
      }

      public Builder SetRemark(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasRemark = true;
        result.remark_ = value;
        return this;
      }

      public Builder ClearRemark() {
        PrepareBuilder();
        result.hasRemark = false;
        result.remark_ = "";
        return this;
      }

      public bool HasSn {
        get { return result.hasSn; }
      }

      public string Sn {
        get { return result.Sn; }
        set { SetSn(value); }
      }

      public Builder SetSn(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasSn = true;
        result.sn_ = value;
        return this;
      }

      public Builder ClearSn() {
        PrepareBuilder();
        result.hasSn = false;
        result.sn_ = "";
        return this;
      }

      public bool HasTestSn {
        get { return result.hasTestSn; }
      }

      public string TestSn {
        get { return result.TestSn; }
        set { SetTestSn(value); }
      }

      public Builder SetTestSn(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasTestSn = true;
        result.testSn_ = value;
        return this;
      }

      public Builder ClearTestSn() {
        PrepareBuilder();
        result.hasTestSn = false;
        result.testSn_ = "";
        return this;
      }

      public bool HasStepName {
        get { return result.hasStepName; }
      }

      public string StepName {
        get { return result.StepName; }
        set { SetStepName(value); }
      }

      public Builder SetStepName(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasStepName = true;
        result.stepName_ = value;
        return this;
      }

      public Builder ClearStepName() {
        PrepareBuilder();
        result.hasStepName = false;
        result.stepName_ = "";
        return this;
      }

      public bool HasTestName {
        get { return result.hasTestName; }
      }

      public string TestName {
        get { return result.TestName; }
        set { SetTestName(value); }
      }

      public Builder SetTestName(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasTestName = true;
        result.testName_ = value;
        return this;
      }

      public Builder ClearTestName() {
        PrepareBuilder();
        result.hasTestName = false;
        result.testName_ = "";
        return this;
      }

      public bool HasCreator {
        get { return result.hasCreator; }
      }

      public string Creator {
        get { return result.Creator; }
        set { SetCreator(value); }
      }

      public Builder SetCreator(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasCreator = true;
        result.creator_ = value;
        return this;
      }

      public Builder ClearCreator() {
        PrepareBuilder();
        result.hasCreator = false;
        result.creator_ = "";
        return this;
      }

      public bool HasBatteryMass {
        get { return result.hasBatteryMass; }
      }

      [global::System.CLSCompliant(false)]
      public uint BatteryMass {
        get { return result.BatteryMass; }
        set { SetBatteryMass(value); }
      }

      /// <summary>
      /// Zero is stored as present and written; ClearBatteryMass is the way to make the field
      /// absent.
      /// </summary>
      [global::System.CLSCompliant(false)]
      public Builder SetBatteryMass(uint value) {
        PrepareBuilder();
        result.hasBatteryMass = true;
        result.batteryMass_ = value;
        return this;
      }

      public Builder ClearBatteryMass() {
        PrepareBuilder();
        result.hasBatteryMass = false;
        result.batteryMass_ = 0;
        return this;
      }

      public bool HasEsDevType {
        get { return result.hasEsDevType; }
      }

      [global::System.CLSCompliant(false)]
      public uint EsDevType {
        get { return result.EsDevType; }
        set { SetEsDevType(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetEsDevType(uint value) {
        PrepareBuilder();
        result.hasEsDevType = true;
        result.esDevType_ = value;
        return this;
      }

      public Builder ClearEsDevType() {
        PrepareBuilder();
        result.hasEsDevType = false;
        result.esDevType_ = 0;
        return this;
      }

      public bool HasEsDevID {
        get { return result.hasEsDevID; }
      }

      [global::System.CLSCompliant(false)]
      public uint EsDevID {
        get { return result.EsDevID; }
        set { SetEsDevID(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetEsDevID(uint value) {
        PrepareBuilder();
        result.hasEsDevID = true;
        result.esDevID_ = value;
        return this;
      }

      public Builder ClearEsDevID() {
        PrepareBuilder();
        result.hasEsDevID = false;
        result.esDevID_ = 0;
        return this;
      }

      public bool HasEsChlID {
        get { return result.hasEsChlID; }
      }

      [global::System.CLSCompliant(false)]
      public uint EsChlID {
        get { return result.EsChlID; }
        set { SetEsChlID(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetEsChlID(uint value) {
        PrepareBuilder();
        result.hasEsChlID = true;
        result.esChlID_ = value;
        return this;
      }

      public Builder ClearEsChlID() {
        PrepareBuilder();
        result.hasEsChlID = false;
        result.esChlID_ = 0;
        return this;
      }

      public bool HasESTestID {
        get { return result.hasESTestID; }
      }

      [global::System.CLSCompliant(false)]
      public uint ESTestID {
        get { return result.ESTestID; }
        set { SetESTestID(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetESTestID(uint value) {
        PrepareBuilder();
        result.hasESTestID = true;
        result.eSTestID_ = value;
        return this;
      }

      public Builder ClearESTestID() {
        PrepareBuilder();
        result.hasESTestID = false;
        result.eSTestID_ = 0;
        return this;
      }

      public bool HasBatteryMassF {
        get { return result.hasBatteryMassF; }
      }

      public double BatteryMassF {
        get { return result.BatteryMassF; }
        set { SetBatteryMassF(value); }
      }

      /// <summary>
      /// Any double is stored and marked present, with no range check.
      /// </summary>
      public Builder SetBatteryMassF(double value) {
        PrepareBuilder();
        result.hasBatteryMassF = true;
        result.batteryMassF_ = value;
        return this;
      }

      public Builder ClearBatteryMassF() {
        PrepareBuilder();
        result.hasBatteryMassF = false;
        result.batteryMassF_ = 0D;
        return this;
      }

      /// <summary>
      /// Returns the working list itself after PrepareBuilder, so callers can edit it directly;
      /// those edits land only in this builder's private copy.
      /// </summary>
      public pbc::IPopsicleList<global::BTSPLUS.TStartSingleChlInfo> ChlInfoList {
        get { return PrepareBuilder().chlInfo_; }
      }

      /// <summary>
      /// Reads result without copying, so counting or reading elements does not trigger
      /// PrepareBuilder.
      /// </summary>
      public int ChlInfoCount {
        get { return result.ChlInfoCount; }
      }

      public global::BTSPLUS.TStartSingleChlInfo GetChlInfo(int index) {
        return result.GetChlInfo(index);
      }

      /// <summary>
      /// Replaces an existing element; index must lie within 0..ChlInfoCount-1.
      /// </summary>
      public Builder SetChlInfo(int index, global::BTSPLUS.TStartSingleChlInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.chlInfo_[index] = value;
        return this;
      }

      /// <summary>
      /// Builds the given builder at call time and stores the resulting message.
      /// </summary>
      public Builder SetChlInfo(int index, global::BTSPLUS.TStartSingleChlInfo.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.chlInfo_[index] = builderForValue.Build();
        return this;
      }

      public Builder AddChlInfo(global::BTSPLUS.TStartSingleChlInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.chlInfo_.Add(value);
        return this;
      }

      public Builder AddChlInfo(global::BTSPLUS.TStartSingleChlInfo.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.chlInfo_.Add(builderForValue.Build());
        return this;
      }

      /// <summary>
      /// Appends every element of values after the existing ones, in order.
      /// </summary>
      public Builder AddRangeChlInfo(scg::IEnumerable<global::BTSPLUS.TStartSingleChlInfo> values) {
        PrepareBuilder();
        result.chlInfo_.Add(values);
        return this;
      }

      /// <summary>
      /// Empties the list; a message built afterwards leaves out field 15 entirely.
      /// </summary>
      public Builder ClearChlInfo() {
        PrepareBuilder();
        result.chlInfo_.Clear();
        return this;
      }

      public bool HasEsUnitID {
        get { return result.hasEsUnitID; }
      }

      [global::System.CLSCompliant(false)]
      public uint EsUnitID {
        get { return result.EsUnitID; }
        set { SetEsUnitID(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetEsUnitID(uint value) {
        PrepareBuilder();
        result.hasEsUnitID = true;
        result.esUnitID_ = value;
        return this;
      }

      public Builder ClearEsUnitID() {
        PrepareBuilder();
        result.hasEsUnitID = false;
        result.esUnitID_ = 0;
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
