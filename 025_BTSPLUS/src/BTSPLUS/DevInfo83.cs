/*
 * Holds one device-information record made of byte-string and unsigned scalar fields plus six
 * repeated lists, and converts it to and from the protocol buffer wire format. The message itself
 * is immutable: it exposes Has flags, values and read-only list views. All changes go through the
 * nested Builder, which points at a shared message and clones it on the first mutating call.
 * Parsing runs CreateBuilder, then MergeFrom, then BuildParsed; MergeFrom's tag switch fills the
 * private fields directly. WriteTo first fixes the cached size and then emits the present fields
 * in field-number order, followed by any unknown fields.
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
  /// Message DevInfo83 of DevInfo83.proto (BTSPLUS.Proto.DevInfo83), fields and numbers as its embedded descriptor gives them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class DevInfo83 : pb::GeneratedMessage<DevInfo83, DevInfo83.Builder>, ProtoInterface {
    /// <summary>
    /// Shared empty, read-only instance. New builders start from it, Builder.Clear returns to it,
    /// and Builder.MergeFrom treats it as a source with nothing to merge.
    /// </summary>
    private static readonly DevInfo83 defaultInstance;

    /// <summary>
    /// Field names in ordinal sort order, which the Array.BinarySearch in MergeFrom depends on.
    /// WriteTo picks names from this array by index, so inserting a name shifts every index used
    /// there.
    /// </summary>
    private static readonly string[] _devInfo83FieldNames;

    private static readonly uint[] _devInfo83FieldTags;

    /// <summary>
    /// Runs once and freezes the default instance's lists before any caller can reach
    /// DefaultInstance.
    /// </summary>
    static DevInfo83() {
      defaultInstance = new DevInfo83().MakeReadOnly();
      _devInfo83FieldNames = new string[] { "CNPCompatib", "CNPLanguage", "CNPTime", "ChlMap", "ChlMode", "CopyCounter", "CopyRight", "CreateNo", "ExtAdapter", "FactoryTime", "GuidNo", "GuidTime", "ParalInfo", "RangeStruct", "SN", "SoftVersion", "TempBox", "XwjInfo", "ZwjFunc",  };
      _devInfo83FieldTags = new uint[] { 80, 72, 66, 122, 146, 56, 10, 42, 154, 50, 26, 34, 130, 16, 98, 90, 138, 114, 104,  };
      // Reads the descriptor only so that the static setup of the BTSPLUS.Proto.DevInfo83 holder
      // type runs; the comparison result is discarded.
      object.ReferenceEquals(global::BTSPLUS.Proto.DevInfo83.Descriptor, null);
    }

    /// <summary>
    /// Private, so instances come only from the static setup and from Builder.PrepareBuilder, which
    /// keeps every published instance under the builder's read-only handling.
    /// </summary>
    private DevInfo83() { }

    public static DevInfo83 DefaultInstance {
      get { return defaultInstance; }
    }

    public override DevInfo83 DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override DevInfo83 ThisMessage {
      get { return this; }
    }

    /// <summary>
    /// Both the descriptor and the accessor table come from the holder type; the base class uses
    /// the table for access by field descriptor.
    /// </summary>
    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.Proto.DevInfo83.internal__static_BTSPLUS_DevInfo83__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<DevInfo83, DevInfo83.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.Proto.DevInfo83.internal__static_BTSPLUS_DevInfo83__FieldAccessorTable; }
    }

    public const int CopyRightFieldNumber = 1;

    /// <summary>
    /// Presence is tracked apart from the value. A field set to an empty ByteString or to 0 still
    /// counts as present and is written; an unset field is skipped. Only the Has flag tells whether
    /// the field was sent.
    /// </summary>
    private bool hasCopyRight;

    /// <summary>
    /// Starts at ByteString.Empty rather than null, so the getter returns Empty while HasCopyRight
    /// is false.
    /// </summary>
    private pb::ByteString copyRight_ = pb::ByteString.Empty;

    public bool HasCopyRight {
      get { return hasCopyRight; }
    }

    public pb::ByteString CopyRight {
      get { return copyRight_; }
    }

    public const int RangeStructFieldNumber = 2;

    private bool hasRangeStruct;

    private uint rangeStruct_ = 0;

    public bool HasRangeStruct {
      get { return hasRangeStruct; }
    }

    [global::System.CLSCompliant(false)]
    public uint RangeStruct {
      get { return rangeStruct_; }
    }

    public const int GuidNoFieldNumber = 3;

    private bool hasGuidNo;

    private pb::ByteString guidNo_ = pb::ByteString.Empty;

    public bool HasGuidNo {
      get { return hasGuidNo; }
    }

    public pb::ByteString GuidNo {
      get { return guidNo_; }
    }

    public const int GuidTimeFieldNumber = 4;

    private bool hasGuidTime;

    private pb::ByteString guidTime_ = pb::ByteString.Empty;

    public bool HasGuidTime {
      get { return hasGuidTime; }
    }

    public pb::ByteString GuidTime {
      get { return guidTime_; }
    }

    public const int CreateNoFieldNumber = 5;

    private bool hasCreateNo;

    private pb::ByteString createNo_ = pb::ByteString.Empty;

    public bool HasCreateNo {
      get { return hasCreateNo; }
    }

    public pb::ByteString CreateNo {
      get { return createNo_; }
    }

    public const int FactoryTimeFieldNumber = 6;

    private bool hasFactoryTime;

    private pb::ByteString factoryTime_ = pb::ByteString.Empty;

    public bool HasFactoryTime {
      get { return hasFactoryTime; }
    }

    public pb::ByteString FactoryTime {
      get { return factoryTime_; }
    }

    public const int CopyCounterFieldNumber = 7;

    private bool hasCopyCounter;

    /// <summary>
    /// Unsigned varint field; its wire size grows with the value, from 1 byte for values below 128
    /// up to 5 bytes.
    /// </summary>
    private uint copyCounter_ = 0;

    public bool HasCopyCounter {
      get { return hasCopyCounter; }
    }

    [global::System.CLSCompliant(false)]
    public uint CopyCounter {
      get { return copyCounter_; }
    }

    public const int CNPTimeFieldNumber = 8;

    private bool hasCNPTime;

    private pb::ByteString cNPTime_ = pb::ByteString.Empty;

    public bool HasCNPTime {
      get { return hasCNPTime; }
    }

    public pb::ByteString CNPTime {
      get { return cNPTime_; }
    }

    public const int CNPLanguageFieldNumber = 9;

    private bool hasCNPLanguage;

    private uint cNPLanguage_ = 0;

    public bool HasCNPLanguage {
      get { return hasCNPLanguage; }
    }

    [global::System.CLSCompliant(false)]
    public uint CNPLanguage {
      get { return cNPLanguage_; }
    }

    public const int CNPCompatibFieldNumber = 10;

    private bool hasCNPCompatib;

    private uint cNPCompatib_ = 0;

    public bool HasCNPCompatib {
      get { return hasCNPCompatib; }
    }

    [global::System.CLSCompliant(false)]
    public uint CNPCompatib {
      get { return cNPCompatib_; }
    }

    public const int SoftVersionFieldNumber = 11;

    private bool hasSoftVersion;

    private pb::ByteString softVersion_ = pb::ByteString.Empty;

    public bool HasSoftVersion {
      get { return hasSoftVersion; }
    }

    public pb::ByteString SoftVersion {
      get { return softVersion_; }
    }

    public const int SNFieldNumber = 12;

    private bool hasSN;

    private pb::ByteString sN_ = pb::ByteString.Empty;

    public bool HasSN {
      get { return hasSN; }
    }

    public pb::ByteString SN {
      get { return sN_; }
    }

    public const int ZwjFuncFieldNumber = 13;

    /// <summary>
    /// Repeated fields have no Has flag: an empty list means absent, and WriteTo skips any list
    /// whose Count is zero.
    /// </summary>
    private pbc::PopsicleList<uint> zwjFunc_ = new pbc::PopsicleList<uint>();

    [global::System.CLSCompliant(false)]
    public scg::IList<uint> ZwjFuncList {
      // A read-only view, so holders of a built message cannot change it. The builder's property
      // of the same name hands out the writable list instead.
      get { return pbc::Lists.AsReadOnly(zwjFunc_); }
    }

    public int ZwjFuncCount {
      get { return zwjFunc_.Count; }
    }

    [global::System.CLSCompliant(false)]
    public uint GetZwjFunc(int index) {
      return zwjFunc_[index];
    }

    public const int XwjInfoFieldNumber = 14;

    /// <summary>
    /// Each element is written as its own length-delimited nested message under field 14, so the
    /// list order is kept on the wire.
    /// </summary>
    private pbc::PopsicleList<global::BTSPLUS.TProtoXwjInfo83> xwjInfo_ = new pbc::PopsicleList<global::BTSPLUS.TProtoXwjInfo83>();

    public scg::IList<global::BTSPLUS.TProtoXwjInfo83> XwjInfoList {
      get { return pbc::Lists.AsReadOnly(xwjInfo_); }
    }

    public int XwjInfoCount {
      get { return xwjInfo_.Count; }
    }

    public global::BTSPLUS.TProtoXwjInfo83 GetXwjInfo(int index) {
      return xwjInfo_[index];
    }

    public const int ChlMapFieldNumber = 15;

    private pbc::PopsicleList<global::BTSPLUS.TProtoChlMap83> chlMap_ = new pbc::PopsicleList<global::BTSPLUS.TProtoChlMap83>();

    public scg::IList<global::BTSPLUS.TProtoChlMap83> ChlMapList {
      get { return pbc::Lists.AsReadOnly(chlMap_); }
    }

    public int ChlMapCount {
      get { return chlMap_.Count; }
    }

    public global::BTSPLUS.TProtoChlMap83 GetChlMap(int index) {
      return chlMap_[index];
    }

    public const int ParalInfoFieldNumber = 16;

    private pbc::PopsicleList<global::BTSPLUS.TProtoParal83> paralInfo_ = new pbc::PopsicleList<global::BTSPLUS.TProtoParal83>();

    public scg::IList<global::BTSPLUS.TProtoParal83> ParalInfoList {
      get { return pbc::Lists.AsReadOnly(paralInfo_); }
    }

    public int ParalInfoCount {
      get { return paralInfo_.Count; }
    }

    public global::BTSPLUS.TProtoParal83 GetParalInfo(int index) {
      return paralInfo_[index];
    }

    public const int TempBoxFieldNumber = 17;

    private pbc::PopsicleList<global::BTSPLUS.TProtoTempBox83> tempBox_ = new pbc::PopsicleList<global::BTSPLUS.TProtoTempBox83>();

    public scg::IList<global::BTSPLUS.TProtoTempBox83> TempBoxList {
      get { return pbc::Lists.AsReadOnly(tempBox_); }
    }

    public int TempBoxCount {
      get { return tempBox_.Count; }
    }

    public global::BTSPLUS.TProtoTempBox83 GetTempBox(int index) {
      return tempBox_[index];
    }

    public const int ChlModeFieldNumber = 18;

    private pbc::PopsicleList<global::BTSPLUS.TChlMode83> chlMode_ = new pbc::PopsicleList<global::BTSPLUS.TChlMode83>();

    public scg::IList<global::BTSPLUS.TChlMode83> ChlModeList {
      get { return pbc::Lists.AsReadOnly(chlMode_); }
    }

    public int ChlModeCount {
      get { return chlMode_.Count; }
    }

    public global::BTSPLUS.TChlMode83 GetChlMode(int index) {
      return chlMode_[index];
    }

    public const int ExtAdapterFieldNumber = 19;

    private bool hasExtAdapter;

    private pb::ByteString extAdapter_ = pb::ByteString.Empty;

    public bool HasExtAdapter {
      get { return hasExtAdapter; }
    }

    public pb::ByteString ExtAdapter {
      get { return extAdapter_; }
    }

    /// <summary>
    /// Always true, because this type has no required fields; building or parsing therefore never
    /// fails a required-field check here. List elements are not inspected.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills memoizedSerializedSize before any bytes go out. Computing it also asks every nested
      // element for its size, so those sizes are cached before their length prefixes are written.
      CalcSerializedSize();
      // Each field's name is passed alongside its number, so outputs that write by name use the
      // same labels that MergeFrom maps back through the sorted name table.
      string[] field_names = _devInfo83FieldNames;
      // Scalars are written only when their Has flag is set, whatever their value, and in
      // ascending field number.
      if (hasCopyRight) {
        output.WriteBytes(1, field_names[6], CopyRight);
      }
      if (hasRangeStruct) {
        output.WriteUInt32(2, field_names[13], RangeStruct);
      }
      if (hasGuidNo) {
        output.WriteBytes(3, field_names[10], GuidNo);
      }
      if (hasGuidTime) {
        output.WriteBytes(4, field_names[11], GuidTime);
      }
      if (hasCreateNo) {
        output.WriteBytes(5, field_names[7], CreateNo);
      }
      if (hasFactoryTime) {
        output.WriteBytes(6, field_names[9], FactoryTime);
      }
      if (hasCopyCounter) {
        output.WriteUInt32(7, field_names[5], CopyCounter);
      }
      if (hasCNPTime) {
        output.WriteBytes(8, field_names[2], CNPTime);
      }
      if (hasCNPLanguage) {
        output.WriteUInt32(9, field_names[1], CNPLanguage);
      }
      if (hasCNPCompatib) {
        output.WriteUInt32(10, field_names[0], CNPCompatib);
      }
      if (hasSoftVersion) {
        output.WriteBytes(11, field_names[15], SoftVersion);
      }
      if (hasSN) {
        output.WriteBytes(12, field_names[14], SN);
      }
      // Written with one tag (104) per element rather than packed; MergeFrom accepts both forms.
      if (zwjFunc_.Count > 0) {
        output.WriteUInt32Array(13, field_names[18], zwjFunc_);
      }
      if (xwjInfo_.Count > 0) {
        output.WriteMessageArray(14, field_names[17], xwjInfo_);
      }
      if (chlMap_.Count > 0) {
        output.WriteMessageArray(15, field_names[3], chlMap_);
      }
      if (paralInfo_.Count > 0) {
        output.WriteMessageArray(16, field_names[12], paralInfo_);
      }
      if (tempBox_.Count > 0) {
        output.WriteMessageArray(17, field_names[16], tempBox_);
      }
      if (chlMode_.Count > 0) {
        output.WriteMessageArray(18, field_names[4], chlMode_);
      }
      if (hasExtAdapter) {
        output.WriteBytes(19, field_names[8], ExtAdapter);
      }
      // Fields MergeFrom did not recognise are written back last, so a parse-then-write round trip
      // keeps them.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// The value -1 marks "not yet computed". Nothing shown resets it, so the first computed size
    /// stands for the life of the instance.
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
    /// Adds tag plus payload size for each present field, under exactly the same conditions as
    /// WriteTo. The two methods must change together, or the cached size will disagree with the
    /// bytes written.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasCopyRight) {
        size += pb::CodedOutputStream.ComputeBytesSize(1, CopyRight);
      }
      if (hasRangeStruct) {
        size += pb::CodedOutputStream.ComputeUInt32Size(2, RangeStruct);
      }
      if (hasGuidNo) {
        size += pb::CodedOutputStream.ComputeBytesSize(3, GuidNo);
      }
      if (hasGuidTime) {
        size += pb::CodedOutputStream.ComputeBytesSize(4, GuidTime);
      }
      if (hasCreateNo) {
        size += pb::CodedOutputStream.ComputeBytesSize(5, CreateNo);
      }
      if (hasFactoryTime) {
        size += pb::CodedOutputStream.ComputeBytesSize(6, FactoryTime);
      }
      if (hasCopyCounter) {
        size += pb::CodedOutputStream.ComputeUInt32Size(7, CopyCounter);
      }
      if (hasCNPTime) {
        size += pb::CodedOutputStream.ComputeBytesSize(8, CNPTime);
      }
      if (hasCNPLanguage) {
        size += pb::CodedOutputStream.ComputeUInt32Size(9, CNPLanguage);
      }
      if (hasCNPCompatib) {
        size += pb::CodedOutputStream.ComputeUInt32Size(10, CNPCompatib);
      }
      if (hasSoftVersion) {
        size += pb::CodedOutputStream.ComputeBytesSize(11, SoftVersion);
      }
      if (hasSN) {
        size += pb::CodedOutputStream.ComputeBytesSize(12, SN);
      }
      {
        // For ZwjFunc, each value costs its varint length, and tag 104 fits in one byte, hence 1
        // extra per element. Example: values 1 and 300 give 1 + 2 = 3 data bytes plus 2 tag bytes,
        // 5 in all; an empty list adds 0.
        int dataSize = 0;
        foreach (uint element in ZwjFuncList) {
          dataSize += pb::CodedOutputStream.ComputeUInt32SizeNoTag(element);
        }
        size += dataSize;
        size += 1 * zwjFunc_.Count;
      }
      // ComputeMessageSize counts the tag, the length prefix and the element's own serialized
      // size.
      foreach (global::BTSPLUS.TProtoXwjInfo83 element in XwjInfoList) {
        size += pb::CodedOutputStream.ComputeMessageSize(14, element);
      }
      foreach (global::BTSPLUS.TProtoChlMap83 element in ChlMapList) {
        size += pb::CodedOutputStream.ComputeMessageSize(15, element);
      }
      foreach (global::BTSPLUS.TProtoParal83 element in ParalInfoList) {
        size += pb::CodedOutputStream.ComputeMessageSize(16, element);
      }
      foreach (global::BTSPLUS.TProtoTempBox83 element in TempBoxList) {
        size += pb::CodedOutputStream.ComputeMessageSize(17, element);
      }
      foreach (global::BTSPLUS.TChlMode83 element in ChlModeList) {
        size += pb::CodedOutputStream.ComputeMessageSize(18, element);
      }
      if (hasExtAdapter) {
        size += pb::CodedOutputStream.ComputeBytesSize(19, ExtAdapter);
      }
      // Unknown fields are counted so the cached size matches what WriteTo emits.
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// Every ParseFrom overload starts a fresh Builder, merges the whole input into it and finishes
    /// with BuildParsed. Empty input yields an instance with all Has flags false and all lists
    /// empty. A zero tag with no field name raises InvalidProtocolBufferException from MergeFrom.
    /// </summary>
    public static DevInfo83 ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    /// <summary>
    /// The extension registry is passed on to ParseUnknownField and to the nested list readers in
    /// MergeFrom.
    /// </summary>
    public static DevInfo83 ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static DevInfo83 ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static DevInfo83 ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static DevInfo83 ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static DevInfo83 ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static DevInfo83 ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static DevInfo83 ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// The delimited form reads a varint length first and stops after that many bytes, so several
    /// messages can follow one another in a single stream.
    /// </summary>
    public static DevInfo83 ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static DevInfo83 ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Freezes the six repeated lists and returns the same instance. Scalars need no freezing
    /// because only code in this class writes them. It is called by the static setup and by
    /// Builder.BuildPartial.
    /// </summary>
    private DevInfo83 MakeReadOnly() {
      zwjFunc_.MakeReadOnly();
      xwjInfo_.MakeReadOnly();
      chlMap_.MakeReadOnly();
      paralInfo_.MakeReadOnly();
      tempBox_.MakeReadOnly();
      chlMode_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    /// <summary>
    /// Wraps this instance without copying it. The first change on the new builder clones the data,
    /// so this message keeps its values.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(DevInfo83 prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<DevInfo83, DevInfo83.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      /// <summary>
      /// Points at the shared default; nothing is allocated until a mutating call goes through
      /// PrepareBuilder.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// Shares the given message, which works only because that message is treated as read-only
      /// from here on.
      /// </summary>
      internal Builder(DevInfo83 cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result is shared with DefaultInstance, a prototype or a message already
      /// returned by BuildPartial. Every writer must call PrepareBuilder first.
      /// </summary>
      private bool resultIsReadOnly;

      private DevInfo83 result;

      /// <summary>
      /// Copy-on-write step: when result is shared, it is replaced by a fresh private instance and
      /// the old one is merged in. The nested MergeFrom sees resultIsReadOnly already false, so it
      /// does not copy again. Merging from the default returns at once.
      /// </summary>
      private DevInfo83 PrepareBuilder() {
        if (resultIsReadOnly) {
          DevInfo83 original = result;
          result = new DevInfo83();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      /// <summary>
      /// Base-class code reaches the message through PrepareBuilder, so it always gets a private,
      /// writable instance.
      /// </summary>
      protected override DevInfo83 MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Drops all fields, lists and unknown fields by pointing back at the shared default, rather
      /// than clearing anything in place.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared with the clone. A writable one is merged into a new
      /// builder, so the two builders never edit the same lists.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.DevInfo83.Descriptor; }
      }

      public override DevInfo83 DefaultInstanceForType {
        get { return DevInfo83.DefaultInstance; }
      }

      /// <summary>
      /// Marks result read-only and freezes its lists, then returns it. Any later builder change
      /// goes through PrepareBuilder and clones first, so the returned message keeps its values. An
      /// untouched builder returns its shared instance as is, for example DefaultInstance.
      /// </summary>
      public override DevInfo83 BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Only a DevInfo83 takes the typed path below; any other message type is handed to the
      /// base-class merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is DevInfo83) {
          return MergeFrom((DevInfo83) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Scalars that are present in other overwrite this builder's values through the setters.
      /// Repeated lists are appended, so merging the same message twice doubles its list entries.
      /// Unknown fields are merged last.
      /// </summary>
      public override Builder MergeFrom(DevInfo83 other) {
        if (other == DevInfo83.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasCopyRight) {
          CopyRight = other.CopyRight;
        }
        if (other.HasRangeStruct) {
          RangeStruct = other.RangeStruct;
        }
        if (other.HasGuidNo) {
          GuidNo = other.GuidNo;
        }
        if (other.HasGuidTime) {
          GuidTime = other.GuidTime;
        }
        if (other.HasCreateNo) {
          CreateNo = other.CreateNo;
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
        if (other.HasSoftVersion) {
          SoftVersion = other.SoftVersion;
        }
        if (other.HasSN) {
          SN = other.SN;
        }
        // Writes to result directly, which is valid only because PrepareBuilder ran above.
        if (other.zwjFunc_.Count != 0) {
          result.zwjFunc_.Add(other.zwjFunc_);
        }
        if (other.xwjInfo_.Count != 0) {
          result.xwjInfo_.Add(other.xwjInfo_);
        }
        if (other.chlMap_.Count != 0) {
          result.chlMap_.Add(other.chlMap_);
        }
        if (other.paralInfo_.Count != 0) {
          result.paralInfo_.Add(other.paralInfo_);
        }
        if (other.tempBox_.Count != 0) {
          result.tempBox_.Add(other.tempBox_);
        }
        if (other.chlMode_.Count != 0) {
          result.chlMode_.Add(other.chlMode_);
        }
        if (other.HasExtAdapter) {
          ExtAdapter = other.ExtAdapter;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the input ends or an end-group tag appears, and returns this in both
      /// cases. The unknown-field builder is created lazily from the existing UnknownFields and is
      /// stored back only if something unknown was read.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag together with a name comes from inputs that identify fields by name. The
          // name is turned into its tag through the sorted table; a name not in the table is kept
          // as an unknown field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_devInfo83FieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _devInfo83FieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // A zero tag with no name is invalid and aborts the merge with an exception; fields
            // already read remain in result.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is being read inside an outer group.
              // Reading stops here and the rest of the input is left to the caller.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // Any other tag is stored as an unknown field rather than rejected, including a
              // known field number arriving with an unexpected wire type.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 10: {
              // The Has flag takes ReadBytes's result. If the same scalar appears more than once
              // in the input, each read overwrites the last, so the final occurrence wins.
              result.hasCopyRight = input.ReadBytes(ref result.copyRight_);
              break;
            }
            case 16: {
              result.hasRangeStruct = input.ReadUInt32(ref result.rangeStruct_);
              break;
            }
            case 26: {
              result.hasGuidNo = input.ReadBytes(ref result.guidNo_);
              break;
            }
            case 34: {
              result.hasGuidTime = input.ReadBytes(ref result.guidTime_);
              break;
            }
            case 42: {
              result.hasCreateNo = input.ReadBytes(ref result.createNo_);
              break;
            }
            case 50: {
              result.hasFactoryTime = input.ReadBytes(ref result.factoryTime_);
              break;
            }
            case 56: {
              result.hasCopyCounter = input.ReadUInt32(ref result.copyCounter_);
              break;
            }
            case 66: {
              result.hasCNPTime = input.ReadBytes(ref result.cNPTime_);
              break;
            }
            case 72: {
              result.hasCNPLanguage = input.ReadUInt32(ref result.cNPLanguage_);
              break;
            }
            case 80: {
              result.hasCNPCompatib = input.ReadUInt32(ref result.cNPCompatib_);
              break;
            }
            case 90: {
              result.hasSoftVersion = input.ReadBytes(ref result.softVersion_);
              break;
            }
            case 98: {
              result.hasSN = input.ReadBytes(ref result.sN_);
              break;
            }
            // Tag 104 is the unpacked form of field 13 and tag 106 the packed, length-delimited
            // form. ReadUInt32Array receives the tag to tell them apart.
            case 106:
            case 104: {
              input.ReadUInt32Array(tag, field_name, result.zwjFunc_);
              break;
            }
            case 114: {
              // Each occurrence appends one nested message, parsed starting from its type's
              // default instance.
              input.ReadMessageArray(tag, field_name, result.xwjInfo_, global::BTSPLUS.TProtoXwjInfo83.DefaultInstance, extensionRegistry);
              break;
            }
            case 122: {
              input.ReadMessageArray(tag, field_name, result.chlMap_, global::BTSPLUS.TProtoChlMap83.DefaultInstance, extensionRegistry);
              break;
            }
            case 130: {
              input.ReadMessageArray(tag, field_name, result.paralInfo_, global::BTSPLUS.TProtoParal83.DefaultInstance, extensionRegistry);
              break;
            }
            case 138: {
              input.ReadMessageArray(tag, field_name, result.tempBox_, global::BTSPLUS.TProtoTempBox83.DefaultInstance, extensionRegistry);
              break;
            }
            case 146: {
              input.ReadMessageArray(tag, field_name, result.chlMode_, global::BTSPLUS.TChlMode83.DefaultInstance, extensionRegistry);
              break;
            }
            case 154: {
              result.hasExtAdapter = input.ReadBytes(ref result.extAdapter_);
              break;
            }
          }
        }

        // Stores unknown fields on normal end of input, just as the end-group path does.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasCopyRight {
        get { return result.hasCopyRight; }
      }

      public pb::ByteString CopyRight {
        get { return result.CopyRight; }
        set { SetCopyRight(value); }
      }

      /// <summary>
      /// A null value throws before PrepareBuilder runs, so a failed call leaves the builder
      /// unchanged. ByteString.Empty is accepted and sets the Has flag.
      /// </summary>
      public Builder SetCopyRight(pb::ByteString value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasCopyRight = true;
        result.copyRight_ = value;
        return this;
      }

      /// <summary>
      /// Resets both the flag and the value, so the field reads as Empty and WriteTo skips it.
      /// </summary>
      public Builder ClearCopyRight() {
        PrepareBuilder();
        result.hasCopyRight = false;
        result.copyRight_ = pb::ByteString.Empty;
        return this;
      }

      public bool HasRangeStruct {
        get { return result.hasRangeStruct; }
      }

      [global::System.CLSCompliant(false)]
      public uint RangeStruct {
        get { return result.RangeStruct; }
        set { SetRangeStruct(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetRangeStruct(uint value) {
        PrepareBuilder();
        result.hasRangeStruct = true;
        result.rangeStruct_ = value;
        return this;
      }

      public Builder ClearRangeStruct() {
        PrepareBuilder();
        result.hasRangeStruct = false;
        // After clearing, the getter returns 0 just as for a never-set field; only HasRangeStruct
        // tells the two states apart.
        result.rangeStruct_ = 0;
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
      /// Same pattern as SetCopyRight, storing the value under field 4.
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

      public bool HasCreateNo {
        get { return result.hasCreateNo; }
      }

      public pb::ByteString CreateNo {
        get { return result.CreateNo; }
        set { SetCreateNo(value); }
      }

      public Builder SetCreateNo(pb::ByteString value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasCreateNo = true;
        result.createNo_ = value;
        return this;
      }

      public Builder ClearCreateNo() {
        PrepareBuilder();
        result.hasCreateNo = false;
        result.createNo_ = pb::ByteString.Empty;
        return this;
      }

      public bool HasFactoryTime {
        get { return result.hasFactoryTime; }
      }

      public pb::ByteString FactoryTime {
        get { return result.FactoryTime; }
        set { SetFactoryTime(value); }
      }

      /// <summary>
      /// Storing the same value again only resets the flag and the reference; the size cache of the
      /// message being built is not touched.
      /// </summary>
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

      [global::System.CLSCompliant(false)]
      public Builder SetCNPLanguage(uint value) {
        // Field 9; its value is written with tag 72.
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

      [global::System.CLSCompliant(false)]
      public Builder SetCNPCompatib(uint value) {
        PrepareBuilder();
        result.hasCNPCompatib = true;
        result.cNPCompatib_ = value;
        return this;
      }

      public Builder ClearCNPCompatib() {
        PrepareBuilder();
        result.hasCNPCompatib = false;
        result.cNPCompatib_ = 0;
        return this;
      }

      public bool HasSoftVersion {
        get { return result.hasSoftVersion; }
      }

      public pb::ByteString SoftVersion {
        get { return result.SoftVersion; }
        set { SetSoftVersion(value); }
      }

      /// <summary>
      /// Field 11, length-delimited, tag 90.
      /// </summary>
      public Builder SetSoftVersion(pb::ByteString value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasSoftVersion = true;
        result.softVersion_ = value;
        return this;
      }

      public Builder ClearSoftVersion() {
        PrepareBuilder();
        result.hasSoftVersion = false;
        result.softVersion_ = pb::ByteString.Empty;
        return this;
      }

      public bool HasSN {
        get { return result.hasSN; }
      }

      public pb::ByteString SN {
        get { return result.SN; }
        set { SetSN(value); }
      }

      /// <summary>
      /// Field 12, tag 98; the null check happens before the builder is copied.
      /// </summary>
      public Builder SetSN(pb::ByteString value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasSN = true;
        result.sN_ = value;
        return this;
      }

      public Builder ClearSN() {
        PrepareBuilder();
        result.hasSN = false;
        result.sN_ = pb::ByteString.Empty;
        return this;
      }

      /// <summary>
      /// Returns the builder's own list after PrepareBuilder, so edits through it change the
      /// message being built directly. After BuildPartial, reading this property again clones
      /// first.
      /// </summary>
      [global::System.CLSCompliant(false)]
      public pbc::IPopsicleList<uint> ZwjFuncList {
        get { return PrepareBuilder().zwjFunc_; }
      }

      /// <summary>
      /// Count and GetZwjFunc read result without PrepareBuilder, so reads never force a copy.
      /// </summary>
      public int ZwjFuncCount {
        get { return result.ZwjFuncCount; }
      }

      [global::System.CLSCompliant(false)]
      public uint GetZwjFunc(int index) {
        return result.GetZwjFunc(index);
      }

      [global::System.CLSCompliant(false)]
      public Builder SetZwjFunc(int index, uint value) {
        PrepareBuilder();
        result.zwjFunc_[index] = value;
        return this;
      }

      [global::System.CLSCompliant(false)]
      public Builder AddZwjFunc(uint value) {
        PrepareBuilder();
        result.zwjFunc_.Add(value);
        return this;
      }

      [global::System.CLSCompliant(false)]
      public Builder AddRangeZwjFunc(scg::IEnumerable<uint> values) {
        PrepareBuilder();
        result.zwjFunc_.Add(values);
        return this;
      }

      public Builder ClearZwjFunc() {
        // Empties only this builder's private list; a message returned earlier by BuildPartial
        // keeps its own frozen list.
        PrepareBuilder();
        result.zwjFunc_.Clear();
        return this;
      }

      public pbc::IPopsicleList<global::BTSPLUS.TProtoXwjInfo83> XwjInfoList {
        // Writable list of nested XwjInfo messages, copied on first access if shared.
        get { return PrepareBuilder().xwjInfo_; }
      }

      public int XwjInfoCount {
        get { return result.XwjInfoCount; }
      }

      public global::BTSPLUS.TProtoXwjInfo83 GetXwjInfo(int index) {
        return result.GetXwjInfo(index);
      }

      public Builder SetXwjInfo(int index, global::BTSPLUS.TProtoXwjInfo83 value) {
        // Overwrites one element; the index must already exist, and a null message is rejected.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.xwjInfo_[index] = value;
        return this;
      }

      public Builder SetXwjInfo(int index, global::BTSPLUS.TProtoXwjInfo83.Builder builderForValue) {
        // Stores the message that builderForValue.Build() returns at call time.
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.xwjInfo_[index] = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Appends one message after a null check.
      /// </summary>
      public Builder AddXwjInfo(global::BTSPLUS.TProtoXwjInfo83 value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.xwjInfo_.Add(value);
        return this;
      }

      public Builder AddXwjInfo(global::BTSPLUS.TProtoXwjInfo83.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.xwjInfo_.Add(builderForValue.Build());
        return this;
      }

      public Builder AddRangeXwjInfo(scg::IEnumerable<global::BTSPLUS.TProtoXwjInfo83> values) {
        // Appends all values in order.
        PrepareBuilder();
        result.xwjInfo_.Add(values);
        return this;
      }

      public Builder ClearXwjInfo() {
        PrepareBuilder();
        result.xwjInfo_.Clear();
        return this;
      }

      public pbc::IPopsicleList<global::BTSPLUS.TProtoChlMap83> ChlMapList {
        // Same copy-on-write access for field 15.
        get { return PrepareBuilder().chlMap_; }
      }

      public int ChlMapCount {
        get { return result.ChlMapCount; }
      }

      public global::BTSPLUS.TProtoChlMap83 GetChlMap(int index) {
        return result.GetChlMap(index);
      }

      /// <summary>
      /// Overwrites at an existing index; null is rejected before any copy.
      /// </summary>
      public Builder SetChlMap(int index, global::BTSPLUS.TProtoChlMap83 value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.chlMap_[index] = value;
        return this;
      }

      public Builder SetChlMap(int index, global::BTSPLUS.TProtoChlMap83.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.chlMap_[index] = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Appends to the end of field 15's list.
      /// </summary>
      public Builder AddChlMap(global::BTSPLUS.TProtoChlMap83 value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.chlMap_.Add(value);
        return this;
      }

      public Builder AddChlMap(global::BTSPLUS.TProtoChlMap83.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.chlMap_.Add(builderForValue.Build());
        return this;
      }

      public Builder AddRangeChlMap(scg::IEnumerable<global::BTSPLUS.TProtoChlMap83> values) {
        PrepareBuilder();
        result.chlMap_.Add(values);
        return this;
      }

      public Builder ClearChlMap() {
        PrepareBuilder();
        result.chlMap_.Clear();
        return this;
      }

      public pbc::IPopsicleList<global::BTSPLUS.TProtoParal83> ParalInfoList {
        // Writable list for field 16, tag 130.
        get { return PrepareBuilder().paralInfo_; }
      }

      public int ParalInfoCount {
        get { return result.ParalInfoCount; }
      }

      public global::BTSPLUS.TProtoParal83 GetParalInfo(int index) {
        return result.GetParalInfo(index);
      }

      public Builder SetParalInfo(int index, global::BTSPLUS.TProtoParal83 value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.paralInfo_[index] = value;
        return this;
      }

      /// <summary>
      /// Builds the nested builder now and stores the result at index.
      /// </summary>
      public Builder SetParalInfo(int index, global::BTSPLUS.TProtoParal83.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.paralInfo_[index] = builderForValue.Build();
        return this;
      }

      public Builder AddParalInfo(global::BTSPLUS.TProtoParal83 value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.paralInfo_.Add(value);
        return this;
      }

      public Builder AddParalInfo(global::BTSPLUS.TProtoParal83.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.paralInfo_.Add(builderForValue.Build());
        return this;
      }

      public Builder AddRangeParalInfo(scg::IEnumerable<global::BTSPLUS.TProtoParal83> values) {
        // Appends the given ParalInfo messages in order.
        PrepareBuilder();
        result.paralInfo_.Add(values);
        return this;
      }

      public Builder ClearParalInfo() {
        PrepareBuilder();
        result.paralInfo_.Clear();
        return this;
      }

      public pbc::IPopsicleList<global::BTSPLUS.TProtoTempBox83> TempBoxList {
        // Writable list for field 17, tag 138.
        get { return PrepareBuilder().tempBox_; }
      }

      public int TempBoxCount {
        get { return result.TempBoxCount; }
      }

      public global::BTSPLUS.TProtoTempBox83 GetTempBox(int index) {
        return result.GetTempBox(index);
      }

      public Builder SetTempBox(int index, global::BTSPLUS.TProtoTempBox83 value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.tempBox_[index] = value;
        return this;
      }

      public Builder SetTempBox(int index, global::BTSPLUS.TProtoTempBox83.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.tempBox_[index] = builderForValue.Build();
        return this;
      }

      public Builder AddTempBox(global::BTSPLUS.TProtoTempBox83 value) {
        // A null check precedes PrepareBuilder, so a failed add leaves the builder's state as it
        // was.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.tempBox_.Add(value);
        return this;
      }

      public Builder AddTempBox(global::BTSPLUS.TProtoTempBox83.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.tempBox_.Add(builderForValue.Build());
        return this;
      }

      public Builder AddRangeTempBox(scg::IEnumerable<global::BTSPLUS.TProtoTempBox83> values) {
        PrepareBuilder();
        result.tempBox_.Add(values);
        return this;
      }

      public Builder ClearTempBox() {
        // Removes all TempBox entries from this builder only.
        PrepareBuilder();
        result.tempBox_.Clear();
        return this;
      }

      public pbc::IPopsicleList<global::BTSPLUS.TChlMode83> ChlModeList {
        // Writable list for field 18, tag 146.
        get { return PrepareBuilder().chlMode_; }
      }

      public int ChlModeCount {
        get { return result.ChlModeCount; }
      }

      public global::BTSPLUS.TChlMode83 GetChlMode(int index) {
        return result.GetChlMode(index);
      }

      public Builder SetChlMode(int index, global::BTSPLUS.TChlMode83 value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.chlMode_[index] = value;
        return this;
      }

      public Builder SetChlMode(int index, global::BTSPLUS.TChlMode83.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.chlMode_[index] = builderForValue.Build();
        return this;
      }

      public Builder AddChlMode(global::BTSPLUS.TChlMode83 value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.chlMode_.Add(value);
        return this;
      }

      public Builder AddChlMode(global::BTSPLUS.TChlMode83.Builder builderForValue) {
        // Appends the built message from builderForValue.
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.chlMode_.Add(builderForValue.Build());
        return this;
      }

      public Builder AddRangeChlMode(scg::IEnumerable<global::BTSPLUS.TChlMode83> values) {
        PrepareBuilder();
        result.chlMode_.Add(values);
        return this;
      }

      public Builder ClearChlMode() {
        // Removes all ChlMode entries; WriteTo will then skip field 18.
        PrepareBuilder();
        result.chlMode_.Clear();
        return this;
      }

      public bool HasExtAdapter {
        get { return result.hasExtAdapter; }
      }

      public pb::ByteString ExtAdapter {
        get { return result.ExtAdapter; }
        set { SetExtAdapter(value); }
      }

      public Builder SetExtAdapter(pb::ByteString value) {
        // Field 19 is the last field WriteTo emits, just before unknown fields.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasExtAdapter = true;
        result.extAdapter_ = value;
        return this;
      }

      public Builder ClearExtAdapter() {
        // Returns ExtAdapter to Empty with its flag cleared, so field 19 is no longer written.
        PrepareBuilder();
        result.hasExtAdapter = false;
        result.extAdapter_ = pb::ByteString.Empty;
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
