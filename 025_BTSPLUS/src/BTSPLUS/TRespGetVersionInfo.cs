/*
 * Holds a protocol buffer message with fifteen fields. Five are uint32 values (ChlID, TestID,
 * CopyCounter, CNPLanguage, CNPCompatib), eight are byte strings (ServerVer, CurServerVer, ZwjVer,
 * ZwjSn, GuidNo, GuidTime, FactoryTime, CNPTime), one is a nested TProtoXwjInfo in MainXwjInfo,
 * and AuxXwjInfo is a repeated list. Each singular field is paired with a has-flag, and only
 * flagged fields are sized, written or merged, so a field set to 0 or to empty bytes is still sent
 * while an unset one is not. The Builder holds the message copy-on-write: it shares a frozen
 * instance until its first change and freezes it again in BuildPartial. Parsing runs through the
 * Builder's stream MergeFrom, which maps each wire tag to its field and keeps unrecognized tags as
 * unknown fields.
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
  /// Message TRespGetVersionInfo of PlusCmd.proto (BTSPLUS.PlusCmd). The project does not carry that .proto file: its fields are the ones
  /// the callers use, with their types, numbered as the descriptor in that holder records them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TRespGetVersionInfo : pb::GeneratedMessage<TRespGetVersionInfo, TRespGetVersionInfo.Builder>, ProtoInterface {
    /// <summary>
    /// Shared empty, frozen instance that Builders start from and that MergeFrom skips by
    /// reference.
    /// </summary>
    private static readonly TRespGetVersionInfo defaultInstance;

    /// <summary>
    /// Sorted in ordinal order for binary search, which puts "CNPCompatib" before "ChlID" because
    /// uppercase N sorts before lowercase h. Index i matches tag i, so "ChlID" at index 4 pairs
    /// with 8.
    /// </summary>
    private static readonly string[] _tRespGetVersionInfoFieldNames;

    /// <summary>
    /// Each tag is (field &lt;&lt; 3) | wire type. Varint fields use type 0, so ChlID gives
    /// (1&lt;&lt;3)|0 = 8 and CNPCompatib gives (13&lt;&lt;3)|0 = 104. Bytes and message fields use
    /// type 2, so ServerVer gives (3&lt;&lt;3)|2 = 26 and AuxXwjInfo gives (15&lt;&lt;3)|2 = 122.
    /// </summary>
    private static readonly uint[] _tRespGetVersionInfoFieldTags;

    /// <summary>
    /// Builds and freezes the default instance, then reads PlusCmd.Descriptor only to trigger that
    /// holder's static initialization; the comparison result is discarded.
    /// </summary>
    static TRespGetVersionInfo() {
      defaultInstance = new TRespGetVersionInfo().MakeReadOnly();
      _tRespGetVersionInfoFieldNames = new string[] { "AuxXwjInfo", "CNPCompatib", "CNPLanguage", "CNPTime", "ChlID", "CopyCounter", "CurServerVer", "FactoryTime", "GuidNo", "GuidTime", "MainXwjInfo", "ServerVer", "TestID", "ZwjSn", "ZwjVer",  };
      _tRespGetVersionInfoFieldTags = new uint[] { 122, 104, 96, 90, 8, 80, 34, 74, 58, 66, 114, 26, 16, 50, 42,  };
      object.ReferenceEquals(global::BTSPLUS.PlusCmd.Descriptor, null);
    }

    /// <summary>
    /// Private, so instances come only from the static default or from a Builder.
    /// </summary>
    private TRespGetVersionInfo() { }

    public static TRespGetVersionInfo DefaultInstance {
      get { return defaultInstance; }
    }

    public override TRespGetVersionInfo DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TRespGetVersionInfo ThisMessage {
      get { return this; }
    }

    /// <summary>
    /// Descriptor and accessor table both live in the PlusCmd holder.
    /// </summary>
    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.PlusCmd.internal__static_BTSPLUS_TRespGetVersionInfo__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TRespGetVersionInfo, TRespGetVersionInfo.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.PlusCmd.internal__static_BTSPLUS_TRespGetVersionInfo__FieldAccessorTable; }
    }

    public const int ChlIDFieldNumber = 1;

    /// <summary>
    /// Set only by the Builder or by parsing. It decides whether ChlID is written, so an explicit 0
    /// is distinguished from an absent value.
    /// </summary>
    private bool hasChlID;

    /// <summary>
    /// Reported as 0 while HasChlID is false.
    /// </summary>
    private uint chlID_ = 0;

    public bool HasChlID {
      get { return hasChlID; }
    }

    /// <summary>
    /// uint is not CLS-compliant, hence the attribute on every uint member here.
    /// </summary>
    [global::System.CLSCompliant(false)]
    public uint ChlID {
      get { return chlID_; }
    }

    public const int TestIDFieldNumber = 2;

    private bool hasTestID;

    private uint testID_ = 0;

    public bool HasTestID {
      get { return hasTestID; }
    }

    [global::System.CLSCompliant(false)]
    public uint TestID {
      get { return testID_; }
    }

    public const int ServerVerFieldNumber = 3;

    private bool hasServerVer;

    /// <summary>
    /// Starts as ByteString.Empty, so an unset field reads as empty bytes rather than null.
    /// </summary>
    private pb::ByteString serverVer_ = pb::ByteString.Empty;

    public bool HasServerVer {
      get { return hasServerVer; }
    }

    public pb::ByteString ServerVer {
      get { return serverVer_; }
    }

    public const int CurServerVerFieldNumber = 4;

    private bool hasCurServerVer;

    private pb::ByteString curServerVer_ = pb::ByteString.Empty;

    public bool HasCurServerVer {
      get { return hasCurServerVer; }
    }

    public pb::ByteString CurServerVer {
      get { return curServerVer_; }
    }

    public const int ZwjVerFieldNumber = 5;

    /// <summary>
    /// Follows the same has-flag rule: ZwjVer is sized and written only while this flag is true.
    /// </summary>
    private bool hasZwjVer;

    private pb::ByteString zwjVer_ = pb::ByteString.Empty;

    public bool HasZwjVer {
      get { return hasZwjVer; }
    }

    public pb::ByteString ZwjVer {
      get { return zwjVer_; }
    }

    public const int ZwjSnFieldNumber = 6;

    private bool hasZwjSn;

    private pb::ByteString zwjSn_ = pb::ByteString.Empty;

    public bool HasZwjSn {
      get { return hasZwjSn; }
    }

    public pb::ByteString ZwjSn {
      get { return zwjSn_; }
    }

    public const int GuidNoFieldNumber = 7;

    private bool hasGuidNo;

    private pb::ByteString guidNo_ = pb::ByteString.Empty;

    public bool HasGuidNo {
      get { return hasGuidNo; }
    }

    public pb::ByteString GuidNo {
      get { return guidNo_; }
    }

    public const int GuidTimeFieldNumber = 8;

    private bool hasGuidTime;

    private pb::ByteString guidTime_ = pb::ByteString.Empty;

    public bool HasGuidTime {
      get { return hasGuidTime; }
    }

    public pb::ByteString GuidTime {
      get { return guidTime_; }
    }

    public const int FactoryTimeFieldNumber = 9;

    private bool hasFactoryTime;

    private pb::ByteString factoryTime_ = pb::ByteString.Empty;

    public bool HasFactoryTime {
      get { return hasFactoryTime; }
    }

    public pb::ByteString FactoryTime {
      get { return factoryTime_; }
    }

    public const int CopyCounterFieldNumber = 10;

    private bool hasCopyCounter;

    /// <summary>
    /// Field 10 follows the same has-flag pattern as ChlID.
    /// </summary>
    private uint copyCounter_ = 0;

    public bool HasCopyCounter {
      get { return hasCopyCounter; }
    }

    [global::System.CLSCompliant(false)]
    public uint CopyCounter {
      get { return copyCounter_; }
    }

    public const int CNPTimeFieldNumber = 11;

    private bool hasCNPTime;

    private pb::ByteString cNPTime_ = pb::ByteString.Empty;

    public bool HasCNPTime {
      get { return hasCNPTime; }
    }

    public pb::ByteString CNPTime {
      get { return cNPTime_; }
    }

    public const int CNPLanguageFieldNumber = 12;

    private bool hasCNPLanguage;

    /// <summary>
    /// Field 12 is stored as a uint and reads as 0 until set.
    /// </summary>
    private uint cNPLanguage_ = 0;

    public bool HasCNPLanguage {
      get { return hasCNPLanguage; }
    }

    [global::System.CLSCompliant(false)]
    public uint CNPLanguage {
      get { return cNPLanguage_; }
    }

    public const int CNPCompatibFieldNumber = 13;

    private bool hasCNPCompatib;

    private uint cNPCompatib_ = 0;

    public bool HasCNPCompatib {
      get { return hasCNPCompatib; }
    }

    [global::System.CLSCompliant(false)]
    public uint CNPCompatib {
      get { return cNPCompatib_; }
    }

    public const int MainXwjInfoFieldNumber = 14;

    private bool hasMainXwjInfo;

    /// <summary>
    /// Null until set or parsed. The getter substitutes the TProtoXwjInfo default instance, so
    /// reads always return an object.
    /// </summary>
    private global::BTSPLUS.TProtoXwjInfo mainXwjInfo_;

    public bool HasMainXwjInfo {
      get { return hasMainXwjInfo; }
    }

    public global::BTSPLUS.TProtoXwjInfo MainXwjInfo {
      get { return mainXwjInfo_ ?? global::BTSPLUS.TProtoXwjInfo.DefaultInstance; }
    }

    public const int AuxXwjInfoFieldNumber = 15;

    /// <summary>
    /// The only repeated field, and the only one MakeReadOnly has to freeze.
    /// </summary>
    private pbc::PopsicleList<global::BTSPLUS.TProtoXwjInfo> auxXwjInfo_ = new pbc::PopsicleList<global::BTSPLUS.TProtoXwjInfo>();

    /// <summary>
    /// A read-only view, empty when no item was added or parsed.
    /// </summary>
    public scg::IList<global::BTSPLUS.TProtoXwjInfo> AuxXwjInfoList {
      get { return pbc::Lists.AsReadOnly(auxXwjInfo_); }
    }

    public int AuxXwjInfoCount {
      get { return auxXwjInfo_.Count; }
    }

    public global::BTSPLUS.TProtoXwjInfo GetAuxXwjInfo(int index) {
      return auxXwjInfo_[index];
    }

    /// <summary>
    /// No field is required, so this returns true whatever the content; MainXwjInfo and AuxXwjInfo
    /// items are not checked.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Fields are written in field-number order from 1 to 15, each only when its has-flag is set
    /// or, for AuxXwjInfo, when the list has items. The name index comes from the sorted array, so
    /// ChlID uses 4 and AuxXwjInfo uses 0. The size pass runs first so that length prefixes can use
    /// cached sizes.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _tRespGetVersionInfoFieldNames;
      if (hasChlID) {
        output.WriteUInt32(1, field_names[4], ChlID);
      }
      if (hasTestID) {
        output.WriteUInt32(2, field_names[12], TestID);
      }
      if (hasServerVer) {
        output.WriteBytes(3, field_names[11], ServerVer);
      }
      if (hasCurServerVer) {
        output.WriteBytes(4, field_names[6], CurServerVer);
      }
      if (hasZwjVer) {
        output.WriteBytes(5, field_names[14], ZwjVer);
      }
      if (hasZwjSn) {
        output.WriteBytes(6, field_names[13], ZwjSn);
      }
      if (hasGuidNo) {
        output.WriteBytes(7, field_names[8], GuidNo);
      }
      if (hasGuidTime) {
        output.WriteBytes(8, field_names[9], GuidTime);
      }
      if (hasFactoryTime) {
        output.WriteBytes(9, field_names[7], FactoryTime);
      }
      if (hasCopyCounter) {
        output.WriteUInt32(10, field_names[5], CopyCounter);
      }
      if (hasCNPTime) {
        output.WriteBytes(11, field_names[3], CNPTime);
      }
      if (hasCNPLanguage) {
        output.WriteUInt32(12, field_names[2], CNPLanguage);
      }
      if (hasCNPCompatib) {
        output.WriteUInt32(13, field_names[1], CNPCompatib);
      }
      // hasMainXwjInfo is set only together with a non-null value in the shown setters, merge and
      // parse paths, so the getter's default fallback is not what gets written here.
      if (hasMainXwjInfo) {
        output.WriteMessage(14, field_names[10], MainXwjInfo);
      }
      if (auxXwjInfo_.Count > 0) {
        output.WriteMessageArray(15, field_names[0], auxXwjInfo_);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// A value of -1 means not computed yet.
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
    /// Example: with only ChlID = 300 set, ComputeUInt32Size(1, 300) gives 1 tag byte plus 2 varint
    /// bytes, which is 3, plus any unknown fields. A bytes field adds its tag byte, a varint length
    /// and its bytes, so a 4-byte ZwjSn adds 1 + 1 + 4 = 6. The total is cached for later calls.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasChlID) {
        size += pb::CodedOutputStream.ComputeUInt32Size(1, ChlID);
      }
      if (hasTestID) {
        size += pb::CodedOutputStream.ComputeUInt32Size(2, TestID);
      }
      if (hasServerVer) {
        size += pb::CodedOutputStream.ComputeBytesSize(3, ServerVer);
      }
      if (hasCurServerVer) {
        size += pb::CodedOutputStream.ComputeBytesSize(4, CurServerVer);
      }
      if (hasZwjVer) {
        size += pb::CodedOutputStream.ComputeBytesSize(5, ZwjVer);
      }
      if (hasZwjSn) {
        size += pb::CodedOutputStream.ComputeBytesSize(6, ZwjSn);
      }
      if (hasGuidNo) {
        size += pb::CodedOutputStream.ComputeBytesSize(7, GuidNo);
      }
      if (hasGuidTime) {
        size += pb::CodedOutputStream.ComputeBytesSize(8, GuidTime);
      }
      if (hasFactoryTime) {
        size += pb::CodedOutputStream.ComputeBytesSize(9, FactoryTime);
      }
      if (hasCopyCounter) {
        size += pb::CodedOutputStream.ComputeUInt32Size(10, CopyCounter);
      }
      if (hasCNPTime) {
        size += pb::CodedOutputStream.ComputeBytesSize(11, CNPTime);
      }
      if (hasCNPLanguage) {
        size += pb::CodedOutputStream.ComputeUInt32Size(12, CNPLanguage);
      }
      if (hasCNPCompatib) {
        size += pb::CodedOutputStream.ComputeUInt32Size(13, CNPCompatib);
      }
      if (hasMainXwjInfo) {
        size += pb::CodedOutputStream.ComputeMessageSize(14, MainXwjInfo);
      }
      foreach (global::BTSPLUS.TProtoXwjInfo element in AuxXwjInfoList) {
        size += pb::CodedOutputStream.ComputeMessageSize(15, element);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// Each overload creates a fresh Builder, merges the whole input and freezes the result through
    /// BuildParsed.
    /// </summary>
    public static TRespGetVersionInfo ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TRespGetVersionInfo ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TRespGetVersionInfo ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TRespGetVersionInfo ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TRespGetVersionInfo ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TRespGetVersionInfo ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TRespGetVersionInfo ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TRespGetVersionInfo ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Expects a varint length prefix and reads only that many bytes, so consecutive messages can
    /// share one stream.
    /// </summary>
    public static TRespGetVersionInfo ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static TRespGetVersionInfo ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Only AuxXwjInfo needs freezing; the singular fields have no setters on the message itself
    /// and are changed only through the Builder.
    /// </summary>
    private TRespGetVersionInfo MakeReadOnly() {
      auxXwjInfo_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    /// <summary>
    /// The returned Builder shares this instance until its first change.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(TRespGetVersionInfo prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TRespGetVersionInfo, TRespGetVersionInfo.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      /// <summary>
      /// Starts shared with the default instance, flagged read-only so that the first edit copies
      /// it.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// Shares cloneFrom as it is; PrepareBuilder copies it before any change.
      /// </summary>
      internal Builder(TRespGetVersionInfo cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result is shared with the default or with a built message and must stay
      /// unchanged.
      /// </summary>
      private bool resultIsReadOnly;

      private TRespGetVersionInfo result;

      /// <summary>
      /// Copy-on-write step that every mutator calls first. The flag is cleared before MergeFrom
      /// because MergeFrom calls PrepareBuilder again, and with the flag still set that call would
      /// copy once more instead of returning. Merging the original keeps every flagged field and
      /// list item.
      /// </summary>
      private TRespGetVersionInfo PrepareBuilder() {
        if (resultIsReadOnly) {
          TRespGetVersionInfo original = result;
          result = new TRespGetVersionInfo();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      /// <summary>
      /// Routed through PrepareBuilder so that base-class edits never reach a shared instance.
      /// </summary>
      protected override TRespGetVersionInfo MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Discards everything, including any partly built copy, by returning to the default
      /// instance.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A shared result is shared again, while a mutable one is copied into a new Builder so the
      /// two never edit the same instance.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.TRespGetVersionInfo.Descriptor; }
      }

      public override TRespGetVersionInfo DefaultInstanceForType {
        get { return TRespGetVersionInfo.DefaultInstance; }
      }

      /// <summary>
      /// Freezes and returns result, and sets the flag so further edits on this Builder copy first
      /// instead of altering the returned message.
      /// </summary>
      public override TRespGetVersionInfo BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Same-type messages take the typed merge; any other message goes to the base class's
      /// general merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TRespGetVersionInfo) {
          return MergeFrom((TRespGetVersionInfo) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Fields flagged in other overwrite the current values, even when the value is 0 or empty;
      /// unflagged fields leave the current values alone. MainXwjInfo is merged rather than
      /// replaced, and AuxXwjInfo items are appended. The assignments go through the Builder's
      /// property setters, so each one also sets its has-flag.
      /// </summary>
      public override Builder MergeFrom(TRespGetVersionInfo other) {
        if (other == TRespGetVersionInfo.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasChlID) {
          ChlID = other.ChlID;
        }
        if (other.HasTestID) {
          TestID = other.TestID;
        }
        if (other.HasServerVer) {
          ServerVer = other.ServerVer;
        }
        if (other.HasCurServerVer) {
          CurServerVer = other.CurServerVer;
        }
        if (other.HasZwjVer) {
          ZwjVer = other.ZwjVer;
        }
        if (other.HasZwjSn) {
          ZwjSn = other.ZwjSn;
        }
        if (other.HasGuidNo) {
          GuidNo = other.GuidNo;
        }
        if (other.HasGuidTime) {
          GuidTime = other.GuidTime;
        }
        if (other.HasFactoryTime) {
          FactoryTime = other.FactoryTime;
        }
        if (other.HasCopyCounter) {
          CopyCounter = other.CopyCounter;
        }
        if (other.HasCNPTime) {
          CNPTime = other.CNPTime;
        }
        if (other.HasCNPLanguage) {
          CNPLanguage = other.CNPLanguage;
        }
        if (other.HasCNPCompatib) {
          CNPCompatib = other.CNPCompatib;
        }
        if (other.HasMainXwjInfo) {
          MergeMainXwjInfo(other.MainXwjInfo);
        }
        if (other.auxXwjInfo_.Count != 0) {
          result.auxXwjInfo_.Add(other.auxXwjInfo_);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      /// <summary>
      /// Uses the empty extension registry.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the input ends. A named tag of 0 is resolved to its wire tag by binary
      /// search over the sorted names, and an unrecognized name is kept as an unknown field.
      /// Unknown data is gathered in a builder seeded from the current UnknownFields, so earlier
      /// unknown fields are preserved, and the set is stored back only if that builder was created.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tRespGetVersionInfoFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tRespGetVersionInfoFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          // A tag of 0 without a name throws as invalid. An end-group tag returns early, after
          // storing any unknown fields gathered so far. Other tags not matched below are kept as
          // unknown fields.
          switch (tag) {
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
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
            // ReadUInt32 writes the value through the ref, and its bool result becomes the
            // has-flag directly.
            case 8: {
              result.hasChlID = input.ReadUInt32(ref result.chlID_);
              break;
            }
            case 16: {
              result.hasTestID = input.ReadUInt32(ref result.testID_);
              break;
            }
            // The value read replaces whatever an earlier occurrence of field 3 stored.
            case 26: {
              result.hasServerVer = input.ReadBytes(ref result.serverVer_);
              break;
            }
            case 34: {
              result.hasCurServerVer = input.ReadBytes(ref result.curServerVer_);
              break;
            }
            case 42: {
              result.hasZwjVer = input.ReadBytes(ref result.zwjVer_);
              break;
            }
            case 50: {
              result.hasZwjSn = input.ReadBytes(ref result.zwjSn_);
              break;
            }
            case 58: {
              result.hasGuidNo = input.ReadBytes(ref result.guidNo_);
              break;
            }
            case 66: {
              result.hasGuidTime = input.ReadBytes(ref result.guidTime_);
              break;
            }
            case 74: {
              result.hasFactoryTime = input.ReadBytes(ref result.factoryTime_);
              break;
            }
            case 80: {
              result.hasCopyCounter = input.ReadUInt32(ref result.copyCounter_);
              break;
            }
            case 90: {
              result.hasCNPTime = input.ReadBytes(ref result.cNPTime_);
              break;
            }
            case 96: {
              result.hasCNPLanguage = input.ReadUInt32(ref result.cNPLanguage_);
              break;
            }
            case 104: {
              result.hasCNPCompatib = input.ReadUInt32(ref result.cNPCompatib_);
              break;
            }
            // A repeated occurrence of MainXwjInfo is merged into the value already read instead
            // of replacing it, because the sub-builder is seeded with the existing value before
            // reading. The property setter then stores the result and sets the has-flag.
            case 114: {
              global::BTSPLUS.TProtoXwjInfo.Builder subBuilder = global::BTSPLUS.TProtoXwjInfo.CreateBuilder();
              if (result.hasMainXwjInfo) {
                subBuilder.MergeFrom(MainXwjInfo);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              MainXwjInfo = subBuilder.BuildPartial();
              break;
            }
            // Each occurrence appends its items to the list, so entries spread through the input
            // accumulate in order.
            case 122: {
              input.ReadMessageArray(tag, field_name, result.auxXwjInfo_, global::BTSPLUS.TProtoXwjInfo.DefaultInstance, extensionRegistry);
              break;
            }
          }
        }

        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      /// <summary>
      /// Reads go straight to result; no copy is needed to read.
      /// </summary>
      public bool HasChlID {
        get { return result.hasChlID; }
      }

      /// <summary>
      /// The setter goes through SetChlID, so assigning 0 still marks the field present.
      /// </summary>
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

      /// <summary>
      /// Restores the absent state, with the flag false and the value back to 0, so the field is
      /// neither written nor merged.
      /// </summary>
      public Builder ClearChlID() {
        PrepareBuilder();
        result.hasChlID = false;
        result.chlID_ = 0;
        return this;
      }

      public bool HasTestID {
        get { return result.hasTestID; }
      }

      [global::System.CLSCompliant(false)]
      public uint TestID {
        get { return result.TestID; }
        set { SetTestID(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetTestID(uint value) {
        PrepareBuilder();
        result.hasTestID = true;
        result.testID_ = value;
        return this;
      }

      public Builder ClearTestID() {
        PrepareBuilder();
        result.hasTestID = false;
        result.testID_ = 0;
        return this;
      }

      public bool HasServerVer {
        get { return result.hasServerVer; }
      }

      public pb::ByteString ServerVer {
        get { return result.ServerVer; }
        set { SetServerVer(value); }
      }

      /// <summary>
      /// Null is rejected before any copy is made. An empty ByteString is accepted and, with the
      /// flag set, is still written as a zero-length field.
      /// </summary>
      public Builder SetServerVer(pb::ByteString value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasServerVer = true;
        result.serverVer_ = value;
        return this;
      }

      /// <summary>
      /// Resets to ByteString.Empty with the flag cleared, which matches a message where field 3
      /// never appeared.
      /// </summary>
      public Builder ClearServerVer() {
        PrepareBuilder();
        result.hasServerVer = false;
        result.serverVer_ = pb::ByteString.Empty;
        return this;
      }

      public bool HasCurServerVer {
        get { return result.hasCurServerVer; }
      }

      public pb::ByteString CurServerVer {
        get { return result.CurServerVer; }
        set { SetCurServerVer(value); }
      }

      /// <summary>
      /// Same null check and flag rule as SetServerVer, for field 4.
      /// </summary>
      public Builder SetCurServerVer(pb::ByteString value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasCurServerVer = true;
        result.curServerVer_ = value;
        return this;
      }

      public Builder ClearCurServerVer() {
        PrepareBuilder();
        result.hasCurServerVer = false;
        result.curServerVer_ = pb::ByteString.Empty;
        return this;
      }

      public bool HasZwjVer {
        get { return result.hasZwjVer; }
      }

      public pb::ByteString ZwjVer {
        get { return result.ZwjVer; }
        set { SetZwjVer(value); }
      }

      public Builder SetZwjVer(pb::ByteString value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasZwjVer = true;
        result.zwjVer_ = value;
        return this;
      }

      public Builder ClearZwjVer() {
        PrepareBuilder();
        result.hasZwjVer = false;
        result.zwjVer_ = pb::ByteString.Empty;
        return this;
      }

      public bool HasZwjSn {
        get { return result.hasZwjSn; }
      }

      public pb::ByteString ZwjSn {
        get { return result.ZwjSn; }
        set { SetZwjSn(value); }
      }

      /// <summary>
      /// A null value throws before PrepareBuilder, so a shared result stays uncopied after a
      /// failed call.
      /// </summary>
      public Builder SetZwjSn(pb::ByteString value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasZwjSn = true;
        result.zwjSn_ = value;
        return this;
      }

      public Builder ClearZwjSn() {
        PrepareBuilder();
        result.hasZwjSn = false;
        result.zwjSn_ = pb::ByteString.Empty;
        return this;
      }

      public bool HasGuidNo {
        get { return result.hasGuidNo; }
      }

      public pb::ByteString GuidNo {
        get { return result.GuidNo; }
        set { SetGuidNo(value); }
      }

      public Builder SetGuidNo(pb::ByteString value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasGuidNo = true;
        result.guidNo_ = value;
        return this;
      }

      public Builder ClearGuidNo() {
        PrepareBuilder();
        result.hasGuidNo = false;
        result.guidNo_ = pb::ByteString.Empty;
        return this;
      }

      public bool HasGuidTime {
        get { return result.hasGuidTime; }
      }

      public pb::ByteString GuidTime {
        get { return result.GuidTime; }
        set { SetGuidTime(value); }
      }

      /// <summary>
      /// Sets field 8 present even for empty bytes.
      /// </summary>
      public Builder SetGuidTime(pb::ByteString value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasGuidTime = true;
        result.guidTime_ = value;
        return this;
      }

      public Builder ClearGuidTime() {
        PrepareBuilder();
        result.hasGuidTime = false;
        result.guidTime_ = pb::ByteString.Empty;
        return this;
      }

      public bool HasFactoryTime {
        get { return result.hasFactoryTime; }
      }

      public pb::ByteString FactoryTime {
        get { return result.FactoryTime; }
        set { SetFactoryTime(value); }
      }

      public Builder SetFactoryTime(pb::ByteString value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasFactoryTime = true;
        result.factoryTime_ = value;
        return this;
      }

      public Builder ClearFactoryTime() {
        PrepareBuilder();
        result.hasFactoryTime = false;
        result.factoryTime_ = pb::ByteString.Empty;
        return this;
      }

      public bool HasCopyCounter {
        get { return result.hasCopyCounter; }
      }

      [global::System.CLSCompliant(false)]
      public uint CopyCounter {
        get { return result.CopyCounter; }
        set { SetCopyCounter(value); }
      }

      /// <summary>
      /// Sets CopyCounter present even when value is 0, so it is written.
      /// </summary>
      [global::System.CLSCompliant(false)]
      public Builder SetCopyCounter(uint value) {
        PrepareBuilder();
        result.hasCopyCounter = true;
        result.copyCounter_ = value;
        return this;
      }

      public Builder ClearCopyCounter() {
        PrepareBuilder();
        result.hasCopyCounter = false;
        result.copyCounter_ = 0;
        return this;
      }

      public bool HasCNPTime {
        get { return result.hasCNPTime; }
      }

      public pb::ByteString CNPTime {
        get { return result.CNPTime; }
        set { SetCNPTime(value); }
      }

      /// <summary>
      /// Null is rejected; any other ByteString, including an empty one, marks field 11 present.
      /// </summary>
      public Builder SetCNPTime(pb::ByteString value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasCNPTime = true;
        result.cNPTime_ = value;
        return this;
      }

      public Builder ClearCNPTime() {
        PrepareBuilder();
        result.hasCNPTime = false;
        result.cNPTime_ = pb::ByteString.Empty;
        return this;
      }

      public bool HasCNPLanguage {
        get { return result.hasCNPLanguage; }
      }

      [global::System.CLSCompliant(false)]
      public uint CNPLanguage {
        get { return result.CNPLanguage; }
        set { SetCNPLanguage(value); }
      }

      /// <summary>
      /// The flag and value are set together after the copy step.
      /// </summary>
      [global::System.CLSCompliant(false)]
      public Builder SetCNPLanguage(uint value) {
        PrepareBuilder();
        result.hasCNPLanguage = true;
        result.cNPLanguage_ = value;
        return this;
      }

      public Builder ClearCNPLanguage() {
        PrepareBuilder();
        result.hasCNPLanguage = false;
        result.cNPLanguage_ = 0;
        return this;
      }

      public bool HasCNPCompatib {
        get { return result.hasCNPCompatib; }
      }

      [global::System.CLSCompliant(false)]
      public uint CNPCompatib {
        get { return result.CNPCompatib; }
        set { SetCNPCompatib(value); }
      }

      /// <summary>
      /// Field 13 uses the same set-and-flag pattern as the other uint fields.
      /// </summary>
      [global::System.CLSCompliant(false)]
      public Builder SetCNPCompatib(uint value) {
        PrepareBuilder();
        result.hasCNPCompatib = true;
        result.cNPCompatib_ = value;
        return this;
      }

      /// <summary>
      /// Clearing returns CNPCompatib to 0 and absent.
      /// </summary>
      public Builder ClearCNPCompatib() {
        PrepareBuilder();
        result.hasCNPCompatib = false;
        result.cNPCompatib_ = 0;
        return this;
      }

      public bool HasMainXwjInfo {
        get { return result.hasMainXwjInfo; }
      }

      public global::BTSPLUS.TProtoXwjInfo MainXwjInfo {
        get { return result.MainXwjInfo; }
        set { SetMainXwjInfo(value); }
      }

      /// <summary>
      /// Replaces the nested message outright, unlike MergeMainXwjInfo.
      /// </summary>
      public Builder SetMainXwjInfo(global::BTSPLUS.TProtoXwjInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasMainXwjInfo = true;
        result.mainXwjInfo_ = value;
        return this;
      }

      /// <summary>
      /// Stores builderForValue.Build() and marks the field present; a null builder throws first.
      /// </summary>
      public Builder SetMainXwjInfo(global::BTSPLUS.TProtoXwjInfo.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasMainXwjInfo = true;
        result.mainXwjInfo_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// When a non-default value is already present, both are combined through a TProtoXwjInfo
      /// builder seeded with the current value. Otherwise value is stored as it is. Either way the
      /// field is then marked present.
      /// </summary>
      public Builder MergeMainXwjInfo(global::BTSPLUS.TProtoXwjInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasMainXwjInfo &&
            result.mainXwjInfo_ != global::BTSPLUS.TProtoXwjInfo.DefaultInstance) {
            result.mainXwjInfo_ = global::BTSPLUS.TProtoXwjInfo.CreateBuilder(result.mainXwjInfo_).MergeFrom(value).BuildPartial();
        } else {
          result.mainXwjInfo_ = value;
        }
        result.hasMainXwjInfo = true;
        return this;
      }

      /// <summary>
      /// Stores null, after which the message getter returns the TProtoXwjInfo default instance.
      /// </summary>
      public Builder ClearMainXwjInfo() {
        PrepareBuilder();
        result.hasMainXwjInfo = false;
        result.mainXwjInfo_ = null;
        return this;
      }

      /// <summary>
      /// The live list inside the message being built, copied first if shared, so edits through it
      /// change this Builder's result directly.
      /// </summary>
      public pbc::IPopsicleList<global::BTSPLUS.TProtoXwjInfo> AuxXwjInfoList {
        get { return PrepareBuilder().auxXwjInfo_; }
      }

      /// <summary>
      /// Reads result without copying.
      /// </summary>
      public int AuxXwjInfoCount {
        get { return result.AuxXwjInfoCount; }
      }

      public global::BTSPLUS.TProtoXwjInfo GetAuxXwjInfo(int index) {
        return result.GetAuxXwjInfo(index);
      }

      /// <summary>
      /// Null is rejected, and the index must already exist in the list.
      /// </summary>
      public Builder SetAuxXwjInfo(int index, global::BTSPLUS.TProtoXwjInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.auxXwjInfo_[index] = value;
        return this;
      }

      public Builder SetAuxXwjInfo(int index, global::BTSPLUS.TProtoXwjInfo.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.auxXwjInfo_[index] = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Appends after the existing items, after the copy step.
      /// </summary>
      public Builder AddAuxXwjInfo(global::BTSPLUS.TProtoXwjInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.auxXwjInfo_.Add(value);
        return this;
      }

      public Builder AddAuxXwjInfo(global::BTSPLUS.TProtoXwjInfo.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.auxXwjInfo_.Add(builderForValue.Build());
        return this;
      }

      /// <summary>
      /// Appends every element of values, in order.
      /// </summary>
      public Builder AddRangeAuxXwjInfo(scg::IEnumerable<global::BTSPLUS.TProtoXwjInfo> values) {
        PrepareBuilder();
        result.auxXwjInfo_.Add(values);
        return this;
      }

      /// <summary>
      /// Empties only this Builder's copy; messages built earlier keep their items.
      /// </summary>
      public Builder ClearAuxXwjInfo() {
        PrepareBuilder();
        result.auxXwjInfo_.Clear();
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
