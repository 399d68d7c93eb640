/*
 * Defines the immutable message DevInfo and its mutable Builder for the protocol-buffers runtime:
 * twelve scalar or bytes fields with presence flags, one nested message, and twelve repeated
 * lists, numbered 1 to 25. A builder starts on a shared frozen instance and copies it only on its
 * first change, in PrepareBuilder. BuildPartial freezes the lists and hands the instance out, so a
 * built message does not change afterwards. Parsing runs through
 * Builder.MergeFrom(ICodedInputStream), which dispatches on wire tags, maps named input through
 * the sorted name table, and keeps fields it does not recognize. WriteTo emits set fields in
 * field-number order after computing and caching the size.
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
  /// Message DevInfo of DevInfo.proto (BTSPLUS.Proto.DevInfo), fields and numbers as its embedded descriptor gives them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class DevInfo : pb::GeneratedMessage<DevInfo, DevInfo.Builder>, ProtoInterface {
    /// <summary>
    /// The single empty, frozen instance behind DefaultInstance. New builders and Clear point at
    /// it, and MergeFrom(DevInfo) treats it as "nothing to merge".
    /// </summary>
    private static readonly DevInfo defaultInstance;

    /// <summary>
    /// Field names sorted by ordinal comparison, as the Array.BinarySearch in the parser requires.
    /// For example, "CNPTime" precedes "ChlMode" because 'N' sorts before 'h'. WriteTo picks names
    /// from this array by fixed index, so inserting a name shifts those indexes.
    /// </summary>
    private static readonly string[] _devInfoFieldNames;

    /// <summary>
    /// Wire tags index-aligned with _devInfoFieldNames, each computed as field number × 8 + wire
    /// type. AutoPlc is field 23 with length-delimited type 2, giving 23×8+2 = 186; RangeStruct is
    /// field 2 with varint type 0, giving 16.
    /// </summary>
    private static readonly uint[] _devInfoFieldTags;

    static DevInfo() {
      // Freezing the lists of the shared empty instance means nothing can append to the default
      // that every new builder starts from.
      defaultInstance = new DevInfo().MakeReadOnly();
      // The two arrays must stay aligned: entry i of each describes the same field. For instance,
      // index 20 is "SN" here and tag 98 (field 12, bytes) in the next array.
      _devInfoFieldNames = new string[] { "AutoPlc", "AutoPlcInfo", "AuxChlMap", "CNPCompatib", "CNPLanguage", "CNPTime", "ChlMode", "CopyCounter", "CopyRight", "CreateNo", "ExtAdapter", "ExtDevConfigInfo", "ExternalDev", "FactoryTime", "GUIModuleInfo", "GuidNo", "GuidTime", "Parallel", "RangeStruct", "SMBusXwjInfo", "SN", "SoftVersion", "Thermostat", "XwjInfo", "ZwjFunc",  };
      _devInfoFieldTags = new uint[] { 186, 178, 114, 80, 72, 66, 194, 56, 10, 42, 202, 170, 146, 50, 162, 26, 34, 122, 16, 154, 98, 90, 130, 106, 136,  };
      // Reading the Descriptor property of BTSPLUS.Proto.DevInfo forces that type's static
      // initialization to run first, so the message descriptor and accessor table exist before
      // this type is used. The comparison result is discarded; the line is kept only for that side
      // effect.
      object.ReferenceEquals(global::BTSPLUS.Proto.DevInfo.Descriptor, null);
    }

    /// <summary>
    /// Private, so instances come only from the static constructor and from Builder.PrepareBuilder.
    /// Outside code obtains one through a builder or ParseFrom.
    /// </summary>
    private DevInfo() { }

    public static DevInfo DefaultInstance {
      get { return defaultInstance; }
    }

    public override DevInfo DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override DevInfo ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.Proto.DevInfo.internal__static_BTSPLUS_DevInfo__Descriptor; }
    }

    /// <summary>
    /// Accessor table held by the schema class; the base class uses it for reflective get and set
    /// by field descriptor.
    /// </summary>
    protected override pb::FieldAccess.FieldAccessorTable<DevInfo, DevInfo.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.Proto.DevInfo.internal__static_BTSPLUS_DevInfo__FieldAccessorTable; }
    }

    /// <summary>
    /// Field 1, bytes: tag 1×8+2 = 10, which is the parser's case label; WriteTo takes its name
    /// from field_names[8].
    /// </summary>
    public const int CopyRightFieldNumber = 1;

    /// <summary>
    /// Presence is tracked apart from the value: a ByteString set to empty is still written, while
    /// an unset field is skipped by WriteTo and CalcSerializedSize.
    /// </summary>
    private bool hasCopyRight;

    /// <summary>
    /// Starts as ByteString.Empty, so the getter returns an empty value rather than null when the
    /// field is absent.
    /// </summary>
    private pb::ByteString copyRight_ = pb::ByteString.Empty;

    public bool HasCopyRight {
      get { return hasCopyRight; }
    }

    public pb::ByteString CopyRight {
      get { return copyRight_; }
    }

    /// <summary>
    /// Field 2, uint32: tag 2×8+0 = 16.
    /// </summary>
    public const int RangeStructFieldNumber = 2;

    /// <summary>
    /// Separates an explicit 0 from an absent value. Both read as 0 through RangeStruct, and only
    /// this flag decides whether the field is written.
    /// </summary>
    private bool hasRangeStruct;

    private uint rangeStruct_ = 0;

    public bool HasRangeStruct {
      get { return hasRangeStruct; }
    }

    [global::System.CLSCompliant(false)]
    public uint RangeStruct {
      get { return rangeStruct_; }
    }

    /// <summary>
    /// Field 3, bytes: tag 3×8+2 = 26.
    /// </summary>
    public const int GuidNoFieldNumber = 3;

    private bool hasGuidNo;

    private pb::ByteString guidNo_ = pb::ByteString.Empty;

    public bool HasGuidNo {
      get { return hasGuidNo; }
    }

    public pb::ByteString GuidNo {
      get { return guidNo_; }
    }

    /// <summary>
    /// Field 4, bytes: tag 4×8+2 = 34.
    /// </summary>
    public const int GuidTimeFieldNumber = 4;

    private bool hasGuidTime;

    private pb::ByteString guidTime_ = pb::ByteString.Empty;

    public bool HasGuidTime {
      get { return hasGuidTime; }
    }

    public pb::ByteString GuidTime {
      get { return guidTime_; }
    }

    /// <summary>
    /// Field 5, bytes: tag 5×8+2 = 42.
    /// </summary>
    public const int CreateNoFieldNumber = 5;

    private bool hasCreateNo;

    private pb::ByteString createNo_ = pb::ByteString.Empty;

    public bool HasCreateNo {
      get { return hasCreateNo; }
    }

    public pb::ByteString CreateNo {
      get { return createNo_; }
    }

    /// <summary>
    /// Field 6, bytes: tag 6×8+2 = 50.
    /// </summary>
    public const int FactoryTimeFieldNumber = 6;

    private bool hasFactoryTime;

    private pb::ByteString factoryTime_ = pb::ByteString.Empty;

    public bool HasFactoryTime {
      get { return hasFactoryTime; }
    }

    public pb::ByteString FactoryTime {
      get { return factoryTime_; }
    }

    /// <summary>
    /// Field 7, uint32: tag 7×8+0 = 56. The value is a varint, so for example 300 occupies two
    /// bytes after the tag.
    /// </summary>
    public const int CopyCounterFieldNumber = 7;

    private bool hasCopyCounter;

    private uint copyCounter_ = 0;

    public bool HasCopyCounter {
      get { return hasCopyCounter; }
    }

    [global::System.CLSCompliant(false)]
    public uint CopyCounter {
      get { return copyCounter_; }
    }

    /// <summary>
    /// Field 8, bytes: tag 8×8+2 = 66.
    /// </summary>
    public const int CNPTimeFieldNumber = 8;

    private bool hasCNPTime;

    private pb::ByteString cNPTime_ = pb::ByteString.Empty;

    public bool HasCNPTime {
      get { return hasCNPTime; }
    }

    public pb::ByteString CNPTime {
      get { return cNPTime_; }
    }

    /// <summary>
    /// Field 9, uint32: tag 9×8+0 = 72.
    /// </summary>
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

    /// <summary>
    /// Field 10, uint32: tag 10×8+0 = 80.
    /// </summary>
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

    /// <summary>
    /// Field 11, bytes: tag 11×8+2 = 90.
    /// </summary>
    public const int SoftVersionFieldNumber = 11;

    private bool hasSoftVersion;

    private pb::ByteString softVersion_ = pb::ByteString.Empty;

    public bool HasSoftVersion {
      get { return hasSoftVersion; }
    }

    public pb::ByteString SoftVersion {
      get { return softVersion_; }
    }

    /// <summary>
    /// Field 12, bytes: tag 12×8+2 = 98, the last field whose tag fits in one varint byte.
    /// </summary>
    public const int SNFieldNumber = 12;

    private bool hasSN;

    private pb::ByteString sN_ = pb::ByteString.Empty;

    public bool HasSN {
      get { return hasSN; }
    }

    public pb::ByteString SN {
      get { return sN_; }
    }

    /// <summary>
    /// Field 13, repeated message: each element is written with tag 13×8+2 = 106 followed by its
    /// own length prefix.
    /// </summary>
    public const int XwjInfoFieldNumber = 13;

    /// <summary>
    /// Repeated fields have no presence flag: the list is never null, and an empty list means the
    /// field is absent. It stays mutable until MakeReadOnly freezes it.
    /// </summary>
    private pbc::PopsicleList<global::BTSPLUS.TProtoXwjInfo> xwjInfo_ = new pbc::PopsicleList<global::BTSPLUS.TProtoXwjInfo>();

    /// <summary>
    /// Wraps the list in a read-only view, so code holding a built message cannot change it through
    /// this property.
    /// </summary>
    public scg::IList<global::BTSPLUS.TProtoXwjInfo> XwjInfoList {
      get { return pbc::Lists.AsReadOnly(xwjInfo_); }
    }

    public int XwjInfoCount {
      get { return xwjInfo_.Count; }
    }

    /// <summary>
    /// Indexes the list directly, so valid indexes run from 0 to XwjInfoCount-1.
    /// </summary>
    public global::BTSPLUS.TProtoXwjInfo GetXwjInfo(int index) {
      return xwjInfo_[index];
    }

    /// <summary>
    /// Field 14, repeated message: tag 14×8+2 = 114.
    /// </summary>
    public const int AuxChlMapFieldNumber = 14;

    private pbc::PopsicleList<global::BTSPLUS.TAuxChlMap> auxChlMap_ = new pbc::PopsicleList<global::BTSPLUS.TAuxChlMap>();

    public scg::IList<global::BTSPLUS.TAuxChlMap> AuxChlMapList {
      get { return pbc::Lists.AsReadOnly(auxChlMap_); }
    }

    public int AuxChlMapCount {
      get { return auxChlMap_.Count; }
    }

    public global::BTSPLUS.TAuxChlMap GetAuxChlMap(int index) {
      return auxChlMap_[index];
    }

    /// <summary>
    /// Field 15, repeated message: tag 15×8+2 = 122.
    /// </summary>
    public const int ParallelFieldNumber = 15;

    private pbc::PopsicleList<global::BTSPLUS.TParallelMap> parallel_ = new pbc::PopsicleList<global::BTSPLUS.TParallelMap>();

    public scg::IList<global::BTSPLUS.TParallelMap> ParallelList {
      get { return pbc::Lists.AsReadOnly(parallel_); }
    }

    public int ParallelCount {
      get { return parallel_.Count; }
    }

    public global::BTSPLUS.TParallelMap GetParallel(int index) {
      return parallel_[index];
    }

    /// <summary>
    /// Field 16, repeated message: tag 16×8+2 = 130, the first tag here that needs two varint
    /// bytes.
    /// </summary>
    public const int ThermostatFieldNumber = 16;

    private pbc::PopsicleList<global::BTSPLUS.TThermostatMap> thermostat_ = new pbc::PopsicleList<global::BTSPLUS.TThermostatMap>();

    public scg::IList<global::BTSPLUS.TThermostatMap> ThermostatList {
      get { return pbc::Lists.AsReadOnly(thermostat_); }
    }

    public int ThermostatCount {
      get { return thermostat_.Count; }
    }

    public global::BTSPLUS.TThermostatMap GetThermostat(int index) {
      return thermostat_[index];
    }

    /// <summary>
    /// Field 17, repeated uint32. It is written unpacked, with tag 17×8+0 = 136 before every value;
    /// the parser also accepts the packed form, tag 138.
    /// </summary>
    public const int ZwjFuncFieldNumber = 17;

    /// <summary>
    /// Holds plain uint values, so elements need no null checks, unlike the message lists.
    /// </summary>
    private pbc::PopsicleList<uint> zwjFunc_ = new pbc::PopsicleList<uint>();

    [global::System.CLSCompliant(false)]
    public scg::IList<uint> ZwjFuncList {
      get { return pbc::Lists.AsReadOnly(zwjFunc_); }
    }

    public int ZwjFuncCount {
      get { return zwjFunc_.Count; }
    }

    [global::System.CLSCompliant(false)]
    public uint GetZwjFunc(int index) {
      return zwjFunc_[index];
    }

    /// <summary>
    /// Field 18, repeated message: tag 18×8+2 = 146.
    /// </summary>
    public const int ExternalDevFieldNumber = 18;

    private pbc::PopsicleList<global::BTSPLUS.TExternalDev> externalDev_ = new pbc::PopsicleList<global::BTSPLUS.TExternalDev>();

    public scg::IList<global::BTSPLUS.TExternalDev> ExternalDevList {
      get { return pbc::Lists.AsReadOnly(externalDev_); }
    }

    public int ExternalDevCount {
      get { return externalDev_.Count; }
    }

    public global::BTSPLUS.TExternalDev GetExternalDev(int index) {
      return externalDev_[index];
    }

    /// <summary>
    /// Field 19, repeated message: tag 19×8+2 = 154.
    /// </summary>
    public const int SMBusXwjInfoFieldNumber = 19;

    private pbc::PopsicleList<global::BTSPLUS.TProtoSMBusXwjInfo> sMBusXwjInfo_ = new pbc::PopsicleList<global::BTSPLUS.TProtoSMBusXwjInfo>();

    public scg::IList<global::BTSPLUS.TProtoSMBusXwjInfo> SMBusXwjInfoList {
      get { return pbc::Lists.AsReadOnly(sMBusXwjInfo_); }
    }

    public int SMBusXwjInfoCount {
      get { return sMBusXwjInfo_.Count; }
    }

    public global::BTSPLUS.TProtoSMBusXwjInfo GetSMBusXwjInfo(int index) {
      return sMBusXwjInfo_[index];
    }

    /// <summary>
    /// Field 20, repeated message: tag 20×8+2 = 162.
    /// </summary>
    public const int GUIModuleInfoFieldNumber = 20;

    private pbc::PopsicleList<global::BTSPLUS.TProtoGUIModuleInfo> gUIModuleInfo_ = new pbc::PopsicleList<global::BTSPLUS.TProtoGUIModuleInfo>();

    public scg::IList<global::BTSPLUS.TProtoGUIModuleInfo> GUIModuleInfoList {
      get { return pbc::Lists.AsReadOnly(gUIModuleInfo_); }
    }

    public int GUIModuleInfoCount {
      get { return gUIModuleInfo_.Count; }
    }

    public global::BTSPLUS.TProtoGUIModuleInfo GetGUIModuleInfo(int index) {
      return gUIModuleInfo_[index];
    }

    /// <summary>
    /// Field 21, a single nested message: tag 21×8+2 = 170. It is the only message field with a
    /// presence flag.
    /// </summary>
    public const int ExtDevConfigInfoFieldNumber = 21;

    private bool hasExtDevConfigInfo;

    /// <summary>
    /// Null until set, and set back to null by ClearExtDevConfigInfo. The getter below substitutes
    /// the default instance, so readers never receive null.
    /// </summary>
    private global::BTSPLUS.TUploadExtDevConfigInfo extDevConfigInfo_;

    public bool HasExtDevConfigInfo {
      get { return hasExtDevConfigInfo; }
    }

    public global::BTSPLUS.TUploadExtDevConfigInfo ExtDevConfigInfo {
      get { return extDevConfigInfo_ ?? global::BTSPLUS.TUploadExtDevConfigInfo.DefaultInstance; }
    }

    /// <summary>
    /// Field 22, repeated message: tag 22×8+2 = 178.
    /// </summary>
    public const int AutoPlcInfoFieldNumber = 22;

    private pbc::PopsicleList<global::BTSPLUS.TAutoPlcSourceInfo> autoPlcInfo_ = new pbc::PopsicleList<global::BTSPLUS.TAutoPlcSourceInfo>();

    public scg::IList<global::BTSPLUS.TAutoPlcSourceInfo> AutoPlcInfoList {
      get { return pbc::Lists.AsReadOnly(autoPlcInfo_); }
    }

    public int AutoPlcInfoCount {
      get { return autoPlcInfo_.Count; }
    }

    public global::BTSPLUS.TAutoPlcSourceInfo GetAutoPlcInfo(int index) {
      return autoPlcInfo_[index];
    }

    /// <summary>
    /// Field 23, repeated message: tag 23×8+2 = 186.
    /// </summary>
    public const int AutoPlcFieldNumber = 23;

    private pbc::PopsicleList<global::BTSPLUS.TAutoPlcMapInfo> autoPlc_ = new pbc::PopsicleList<global::BTSPLUS.TAutoPlcMapInfo>();

    public scg::IList<global::BTSPLUS.TAutoPlcMapInfo> AutoPlcList {
      get { return pbc::Lists.AsReadOnly(autoPlc_); }
    }

    public int AutoPlcCount {
      get { return autoPlc_.Count; }
    }

    public global::BTSPLUS.TAutoPlcMapInfo GetAutoPlc(int index) {
      return autoPlc_[index];
    }

    /// <summary>
    /// Field 24, repeated message: tag 24×8+2 = 194.
    /// </summary>
    public const int ChlModeFieldNumber = 24;

    private pbc::PopsicleList<global::BTSPLUS.TChlMode> chlMode_ = new pbc::PopsicleList<global::BTSPLUS.TChlMode>();

    public scg::IList<global::BTSPLUS.TChlMode> ChlModeList {
      get { return pbc::Lists.AsReadOnly(chlMode_); }
    }

    public int ChlModeCount {
      get { return chlMode_.Count; }
    }

    public global::BTSPLUS.TChlMode GetChlMode(int index) {
      return chlMode_[index];
    }

    /// <summary>
    /// Field 25, repeated message: tag 25×8+2 = 202, the highest tag in this message.
    /// </summary>
    public const int ExtAdapterFieldNumber = 25;

    private pbc::PopsicleList<global::BTSPLUS.ExtAdapterInfo> extAdapter_ = new pbc::PopsicleList<global::BTSPLUS.ExtAdapterInfo>();

    public scg::IList<global::BTSPLUS.ExtAdapterInfo> ExtAdapterList {
      get { return pbc::Lists.AsReadOnly(extAdapter_); }
    }

    public int ExtAdapterCount {
      get { return extAdapter_.Count; }
    }

    public global::BTSPLUS.ExtAdapterInfo GetExtAdapter(int index) {
      return extAdapter_[index];
    }

    /// <summary>
    /// Reports true unconditionally. No field is checked, nested messages included, so a builder's
    /// IsInitialized, which delegates here, is also always true.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Writes present scalars and non-empty lists in field-number order, then unknown fields.
    /// CalcSerializedSize runs first so the size is cached before writing, although its return
    /// value is not used here. Each name is taken from the sorted table by index; for example,
    /// field 2 RangeStruct uses field_names[18].
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _devInfoFieldNames;
      if (hasCopyRight) {
        output.WriteBytes(1, field_names[8], CopyRight);
      }
      if (hasRangeStruct) {
        output.WriteUInt32(2, field_names[18], RangeStruct);
      }
      if (hasGuidNo) {
        output.WriteBytes(3, field_names[15], GuidNo);
      }
      if (hasGuidTime) {
        output.WriteBytes(4, field_names[16], GuidTime);
      }
      if (hasCreateNo) {
        output.WriteBytes(5, field_names[9], CreateNo);
      }
      if (hasFactoryTime) {
        output.WriteBytes(6, field_names[13], FactoryTime);
      }
      if (hasCopyCounter) {
        output.WriteUInt32(7, field_names[7], CopyCounter);
      }
      if (hasCNPTime) {
        output.WriteBytes(8, field_names[5], CNPTime);
      }
      if (hasCNPLanguage) {
        output.WriteUInt32(9, field_names[4], CNPLanguage);
      }
      if (hasCNPCompatib) {
        output.WriteUInt32(10, field_names[3], CNPCompatib);
      }
      if (hasSoftVersion) {
        output.WriteBytes(11, field_names[21], SoftVersion);
      }
      if (hasSN) {
        output.WriteBytes(12, field_names[20], SN);
      }
      // Lists are tested by count because they carry no presence flag, so an empty list produces
      // no bytes at all.
      if (xwjInfo_.Count > 0) {
        output.WriteMessageArray(13, field_names[23], xwjInfo_);
      }
      if (auxChlMap_.Count > 0) {
        output.WriteMessageArray(14, field_names[2], auxChlMap_);
      }
      if (parallel_.Count > 0) {
        output.WriteMessageArray(15, field_names[17], parallel_);
      }
      if (thermostat_.Count > 0) {
        output.WriteMessageArray(16, field_names[22], thermostat_);
      }
      if (zwjFunc_.Count > 0) {
        // Each value goes out with its own tag 136. This matches the two tag bytes per element
        // that CalcSerializedSize counts.
        output.WriteUInt32Array(17, field_names[24], zwjFunc_);
      }
      if (externalDev_.Count > 0) {
        output.WriteMessageArray(18, field_names[12], externalDev_);
      }
      if (sMBusXwjInfo_.Count > 0) {
        output.WriteMessageArray(19, field_names[19], sMBusXwjInfo_);
      }
      if (gUIModuleInfo_.Count > 0) {
        output.WriteMessageArray(20, field_names[14], gUIModuleInfo_);
      }
      // Guarded by the flag rather than by a null test, because the ExtDevConfigInfo getter never
      // returns null.
      if (hasExtDevConfigInfo) {
        output.WriteMessage(21, field_names[11], ExtDevConfigInfo);
      }
      if (autoPlcInfo_.Count > 0) {
        output.WriteMessageArray(22, field_names[1], autoPlcInfo_);
      }
      if (autoPlc_.Count > 0) {
        output.WriteMessageArray(23, field_names[0], autoPlc_);
      }
      if (chlMode_.Count > 0) {
        output.WriteMessageArray(24, field_names[6], chlMode_);
      }
      if (extAdapter_.Count > 0) {
        output.WriteMessageArray(25, field_names[10], extAdapter_);
      }
      // Fields the parser did not recognize are written back last, so they survive a
      // parse-and-write round trip.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means the size has not been computed yet; any other value is the cached byte count.
    /// Nothing in this class resets it once it is set.
    /// </summary>
    private int memoizedSerializedSize = -1;

    /// <summary>
    /// Returns the cached size when one exists; otherwise CalcSerializedSize computes and stores
    /// it.
    /// </summary>
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        return CalcSerializedSize();
      }
    }

    /// <summary>
    /// Sums the tag and payload sizes of every present scalar, every list element, the nested
    /// message and the unknown fields, then caches the total. Lists are walked through their
    /// read-only views, which leaves them untouched.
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
      foreach (global::BTSPLUS.TProtoXwjInfo element in XwjInfoList) {
        size += pb::CodedOutputStream.ComputeMessageSize(13, element);
      }
      foreach (global::BTSPLUS.TAuxChlMap element in AuxChlMapList) {
        size += pb::CodedOutputStream.ComputeMessageSize(14, element);
      }
      foreach (global::BTSPLUS.TParallelMap element in ParallelList) {
        size += pb::CodedOutputStream.ComputeMessageSize(15, element);
      }
      foreach (global::BTSPLUS.TThermostatMap element in ThermostatList) {
        size += pb::CodedOutputStream.ComputeMessageSize(16, element);
      }
      {
        // ZwjFunc is unpacked, so each element costs its varint payload plus its own tag. Tag 136
        // is at least 128 and takes two varint bytes, hence 2 per element. For the values 1, 300
        // and 5, the payloads are 1+2+1 = 4 bytes, the tags 3×2 = 6 bytes, 10 in total.
        int dataSize = 0;
        foreach (uint element in ZwjFuncList) {
          dataSize += pb::CodedOutputStream.ComputeUInt32SizeNoTag(element);
        }
        size += dataSize;
        size += 2 * zwjFunc_.Count;
      }
      foreach (global::BTSPLUS.TExternalDev element in ExternalDevList) {
        size += pb::CodedOutputStream.ComputeMessageSize(18, element);
      }
      foreach (global::BTSPLUS.TProtoSMBusXwjInfo element in SMBusXwjInfoList) {
        size += pb::CodedOutputStream.ComputeMessageSize(19, element);
      }
      foreach (global::BTSPLUS.TProtoGUIModuleInfo element in GUIModuleInfoList) {
        size += pb::CodedOutputStream.ComputeMessageSize(20, element);
      }
      if (hasExtDevConfigInfo) {
        size += pb::CodedOutputStream.ComputeMessageSize(21, ExtDevConfigInfo);
      }
      foreach (global::BTSPLUS.TAutoPlcSourceInfo element in AutoPlcInfoList) {
        size += pb::CodedOutputStream.ComputeMessageSize(22, element);
      }
      foreach (global::BTSPLUS.TAutoPlcMapInfo element in AutoPlcList) {
        size += pb::CodedOutputStream.ComputeMessageSize(23, element);
      }
      foreach (global::BTSPLUS.TChlMode element in ChlModeList) {
        size += pb::CodedOutputStream.ComputeMessageSize(24, element);
      }
      foreach (global::BTSPLUS.ExtAdapterInfo element in ExtAdapterList) {
        size += pb::CodedOutputStream.ComputeMessageSize(25, element);
      }
      // Unknown fields count toward the size because WriteTo emits them.
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// Every ParseFrom overload parses into a new builder through MergeFrom and finishes with
    /// BuildParsed, so the result never shares a builder with other code.
    /// </summary>
    public static DevInfo ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    /// <summary>
    /// The extensionRegistry is handed to MergeFrom and from there to nested message reads and
    /// unknown-field handling.
    /// </summary>
    public static DevInfo ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static DevInfo ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static DevInfo ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Treats the whole rest of the stream as one message; ParseDelimitedFrom exists for streams
    /// holding several messages.
    /// </summary>
    public static DevInfo ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static DevInfo ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static DevInfo ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static DevInfo ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Expects a varint length prefix before the message bytes, so several messages can be read one
    /// after another from the same stream.
    /// </summary>
    public static DevInfo ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static DevInfo ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Freezes all twelve lists. Scalar fields are only written through a builder's private
    /// instance, so they need no freezing. Returns this so the static constructor and BuildPartial
    /// can chain the call.
    /// </summary>
    private DevInfo MakeReadOnly() {
      xwjInfo_.MakeReadOnly();
      auxChlMap_.MakeReadOnly();
      parallel_.MakeReadOnly();
      thermostat_.MakeReadOnly();
      zwjFunc_.MakeReadOnly();
      externalDev_.MakeReadOnly();
      sMBusXwjInfo_.MakeReadOnly();
      gUIModuleInfo_.MakeReadOnly();
      autoPlcInfo_.MakeReadOnly();
      autoPlc_.MakeReadOnly();
      chlMode_.MakeReadOnly();
      extAdapter_.MakeReadOnly();
      return this;
    }

    /// <summary>
    /// A new builder starts on DefaultInstance and copies nothing until its first change.
    /// </summary>
    public static Builder CreateBuilder() { return new Builder(); }

    /// <summary>
    /// The returned builder shares this message until a change triggers a copy, so the message
    /// itself is never altered.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(DevInfo prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<DevInfo, DevInfo.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      /// <summary>
      /// Starts read-only on the shared default instance; PrepareBuilder replaces it with a private
      /// copy on the first write.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// Shares cloneFrom without copying. The builder treats it as read-only and never writes to
      /// it, so cloneFrom must already be a frozen message, as ToBuilder and Clone supply.
      /// </summary>
      internal Builder(DevInfo cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result may be shared with others (the default instance, a prototype, or a
      /// message already built) and so must not be written. Every mutator calls PrepareBuilder,
      /// which copies first.
      /// </summary>
      private bool resultIsReadOnly;

      private DevInfo result;

      /// <summary>
      /// Copy-on-write step: when result is shared, a new DevInfo is allocated, the flag is
      /// cleared, and the old content is merged in. The flag must be cleared before MergeFrom,
      /// because MergeFrom calls PrepareBuilder itself and would otherwise recurse without end.
      /// Returns the now-private result.
      /// </summary>
      private DevInfo PrepareBuilder() {
        if (resultIsReadOnly) {
          DevInfo original = result;
          result = new DevInfo();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      /// <summary>
      /// Delegates to the message, which always reports true.
      /// </summary>
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      /// <summary>
      /// Goes through PrepareBuilder, so the instance it returns is never a shared one.
      /// </summary>
      protected override DevInfo MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Drops the content by pointing back at the shared default without copying. A message
      /// already built from this builder is not affected.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can safely be shared by both builders. A private one is copied by
      /// merging it into a fresh builder, so later changes to either builder stay separate.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.DevInfo.Descriptor; }
      }

      public override DevInfo DefaultInstanceForType {
        get { return DevInfo.DefaultInstance; }
      }

      /// <summary>
      /// Freezes result, marks it read-only so the next change copies it, and returns it. Calling
      /// this twice with no change in between returns the same instance. It performs no
      /// initialization check.
      /// </summary>
      public override DevInfo BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Typed fast path for DevInfo; any other message goes to the base class's descriptor-based
      /// merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is DevInfo) {
          return MergeFrom((DevInfo) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Merge rules: scalars set in other overwrite this builder's values, and unset ones leave
      /// them alone. Lists are appended, so merging the same message twice doubles every list.
      /// ExtDevConfigInfo is merged field by field, and unknown fields are combined. Merging the
      /// default instance returns at once, without copying.
      /// </summary>
      public override Builder MergeFrom(DevInfo other) {
        if (other == DevInfo.DefaultInstance) return this;
        PrepareBuilder();
        // Goes through the public setters, which repeat the null check and PrepareBuilder; both
        // are cheap here because result is already private.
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
        // Elements of other are appended after the existing ones, keeping their order; other
        // itself is only read.
        if (other.xwjInfo_.Count != 0) {
          result.xwjInfo_.Add(other.xwjInfo_);
        }
        if (other.auxChlMap_.Count != 0) {
          result.auxChlMap_.Add(other.auxChlMap_);
        }
        if (other.parallel_.Count != 0) {
          result.parallel_.Add(other.parallel_);
        }
        if (other.thermostat_.Count != 0) {
          result.thermostat_.Add(other.thermostat_);
        }
        if (other.zwjFunc_.Count != 0) {
          result.zwjFunc_.Add(other.zwjFunc_);
        }
        if (other.externalDev_.Count != 0) {
          result.externalDev_.Add(other.externalDev_);
        }
        if (other.sMBusXwjInfo_.Count != 0) {
          result.sMBusXwjInfo_.Add(other.sMBusXwjInfo_);
        }
        if (other.gUIModuleInfo_.Count != 0) {
          result.gUIModuleInfo_.Add(other.gUIModuleInfo_);
        }
        // Merged rather than replaced, so fields set in this builder's value but not in other's
        // are kept.
        if (other.HasExtDevConfigInfo) {
          MergeExtDevConfigInfo(other.ExtDevConfigInfo);
        }
        if (other.autoPlcInfo_.Count != 0) {
          result.autoPlcInfo_.Add(other.autoPlcInfo_);
        }
        if (other.autoPlc_.Count != 0) {
          result.autoPlc_.Add(other.autoPlc_);
        }
        if (other.chlMode_.Count != 0) {
          result.chlMode_.Add(other.chlMode_);
        }
        if (other.extAdapter_.Count != 0) {
          result.extAdapter_.Add(other.extAdapter_);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      /// <summary>
      /// Uses the empty registry, so no extensions are recognized during this read.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the input ends or an end-group tag appears, filling result directly.
      /// Named input arrives as tag 0 plus a field name; the name is binary-searched in the sorted
      /// table and replaced by its tag. Names or numbers not listed are kept in an unknown-field
      /// builder seeded with the current unknown fields, and that builder is attached only on exit.
      /// A bare tag 0 without a name throws.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        // ReadTag returns false at the end of input, which ends the loop normally.
        while (input.ReadTag(out tag, out field_name)) {
          if(tag == 0 && field_name != null) {
            // Example: the name "SN" is found at index 20, and _devInfoFieldTags[20] is 98, which
            // the switch handles as field 12.
            int field_ordinal = global::System.Array.BinarySearch(_devInfoFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _devInfoFieldTags[field_ordinal];
            else {
              // Created on first need and seeded from the current unknown fields, so those fields
              // are kept.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              // continue skips the switch, where the still-zero tag would otherwise hit the
              // invalid-tag case.
              continue;
            }
          }
          // The default label sits before the numbered cases, but C# matches case labels
          // regardless of order, so default only receives tags not listed.
          switch (tag) {
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag closes an enclosing group: this message ends here, so the unknown
              // fields are attached and control returns to the reader that opened the group.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // Field numbers this class does not know are stored rather than dropped, so WriteTo
              // can emit them again.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 10: {
              // ReadBytes fills the field through ref, and its return value becomes the presence
              // flag. A later occurrence of the same tag overwrites the earlier value.
              result.hasCopyRight = input.ReadBytes(ref result.copyRight_);
              break;
            }
            case 16: {
              // Varint read into the field; as with the bytes fields, the last occurrence in the
              // input wins.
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
            case 106: {
              // Appends the decoded elements instead of replacing the list, so a repeated field
              // spread across the input ends up as one list. DefaultInstance serves as the
              // prototype for building each element.
              input.ReadMessageArray(tag, field_name, result.xwjInfo_, global::BTSPLUS.TProtoXwjInfo.DefaultInstance, extensionRegistry);
              break;
            }
            case 114: {
              input.ReadMessageArray(tag, field_name, result.auxChlMap_, global::BTSPLUS.TAuxChlMap.DefaultInstance, extensionRegistry);
              break;
            }
            case 122: {
              input.ReadMessageArray(tag, field_name, result.parallel_, global::BTSPLUS.TParallelMap.DefaultInstance, extensionRegistry);
              break;
            }
            case 130: {
              input.ReadMessageArray(tag, field_name, result.thermostat_, global::BTSPLUS.TThermostatMap.DefaultInstance, extensionRegistry);
              break;
            }
            // Both encodings of field 17 are accepted: 136 is a single unpacked value, and 138
            // (17×8+2) is a length-prefixed packed run. ReadUInt32Array receives the actual tag so
            // it can tell them apart.
            case 138:
            case 136: {
              input.ReadUInt32Array(tag, field_name, result.zwjFunc_);
              break;
            }
            case 146: {
              input.ReadMessageArray(tag, field_name, result.externalDev_, global::BTSPLUS.TExternalDev.DefaultInstance, extensionRegistry);
              break;
            }
            case 154: {
              input.ReadMessageArray(tag, field_name, result.sMBusXwjInfo_, global::BTSPLUS.TProtoSMBusXwjInfo.DefaultInstance, extensionRegistry);
              break;
            }
            case 162: {
              input.ReadMessageArray(tag, field_name, result.gUIModuleInfo_, global::BTSPLUS.TProtoGUIModuleInfo.DefaultInstance, extensionRegistry);
              break;
            }
            case 170: {
              // A second occurrence of field 21 is merged into the first rather than replacing it.
              // The sub-builder is seeded with the existing value, the new bytes are read on top,
              // and the result is stored through the setter, which also sets the flag.
              global::BTSPLUS.TUploadExtDevConfigInfo.Builder subBuilder = global::BTSPLUS.TUploadExtDevConfigInfo.CreateBuilder();
              if (result.hasExtDevConfigInfo) {
                subBuilder.MergeFrom(ExtDevConfigInfo);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              ExtDevConfigInfo = subBuilder.BuildPartial();
              break;
            }
            case 178: {
              input.ReadMessageArray(tag, field_name, result.autoPlcInfo_, global::BTSPLUS.TAutoPlcSourceInfo.DefaultInstance, extensionRegistry);
              break;
            }
            case 186: {
              input.ReadMessageArray(tag, field_name, result.autoPlc_, global::BTSPLUS.TAutoPlcMapInfo.DefaultInstance, extensionRegistry);
              break;
            }
            case 194: {
              input.ReadMessageArray(tag, field_name, result.chlMode_, global::BTSPLUS.TChlMode.DefaultInstance, extensionRegistry);
              break;
            }
            case 202: {
              input.ReadMessageArray(tag, field_name, result.extAdapter_, global::BTSPLUS.ExtAdapterInfo.DefaultInstance, extensionRegistry);
              break;
            }
          }
        }

        // Reached at the end of input. Any unknown fields gathered are attached here; if none were
        // met, the message's unknown fields stay as they were.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      /// <summary>
      /// Reads result directly without PrepareBuilder, so checking presence or reading a value
      /// never triggers a copy.
      /// </summary>
      public bool HasCopyRight {
        get { return result.hasCopyRight; }
      }

      public pb::ByteString CopyRight {
        get { return result.CopyRight; }
        set { SetCopyRight(value); }
      }

      /// <summary>
      /// Rejects null. Any ByteString, even an empty one, sets the flag and will therefore be
      /// written. PrepareBuilder runs before the write so a shared instance is never changed.
      /// </summary>
      public Builder SetCopyRight(pb::ByteString value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasCopyRight = true;
        result.copyRight_ = value;
        return this;
      }

      /// <summary>
      /// Resets both the flag and the value, leaving the field as if it had never been set; WriteTo
      /// and CalcSerializedSize then skip it.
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

      /// <summary>
      /// Same rules as SetCopyRight: null is refused, and empty still counts as present.
      /// </summary>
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
      /// Accepts any uint. Values from 128 upward take more than one varint byte when written; for
      /// example, 300 takes two.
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

      public Builder SetCNPTime(pb::ByteString value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasCNPTime = true;
        result.cNPTime_ = value;
        return this;
      }

      /// <summary>
      /// After this call HasCNPTime is false and CNPTime reads as ByteString.Empty.
      /// </summary>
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
      /// Returns the live list after PrepareBuilder, so even a read through this property copies a
      /// shared result. Edits made through the returned list change the builder's message directly,
      /// and after BuildPartial that same list is frozen.
      /// </summary>
      public pbc::IPopsicleList<global::BTSPLUS.TProtoXwjInfo> XwjInfoList {
        get { return PrepareBuilder().xwjInfo_; }
      }

      /// <summary>
      /// Reads result without copying, unlike XwjInfoList.
      /// </summary>
      public int XwjInfoCount {
        get { return result.XwjInfoCount; }
      }

      public global::BTSPLUS.TProtoXwjInfo GetXwjInfo(int index) {
        return result.GetXwjInfo(index);
      }

      /// <summary>
      /// Replaces the element at an existing index; it does not grow the list.
      /// </summary>
      public Builder SetXwjInfo(int index, global::BTSPLUS.TProtoXwjInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.xwjInfo_[index] = value;
        return this;
      }

      /// <summary>
      /// Builds builderForValue at once and stores the resulting message at index.
      /// </summary>
      public Builder SetXwjInfo(int index, global::BTSPLUS.TProtoXwjInfo.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.xwjInfo_[index] = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Appends after the existing elements; the element order is the order written by WriteTo.
      /// </summary>
      public Builder AddXwjInfo(global::BTSPLUS.TProtoXwjInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.xwjInfo_.Add(value);
        return this;
      }

      public Builder AddXwjInfo(global::BTSPLUS.TProtoXwjInfo.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.xwjInfo_.Add(builderForValue.Build());
        return this;
      }

      /// <summary>
      /// Appends all of values in order after the existing elements; no null check is made on
      /// values here.
      /// </summary>
      public Builder AddRangeXwjInfo(scg::IEnumerable<global::BTSPLUS.TProtoXwjInfo> values) {
        PrepareBuilder();
        result.xwjInfo_.Add(values);
        return this;
      }

      /// <summary>
      /// Empties the list, which makes field 13 absent from the output.
      /// </summary>
      public Builder ClearXwjInfo() {
        PrepareBuilder();
        result.xwjInfo_.Clear();
        return this;
      }

      /// <summary>
      /// Live, copy-triggering access to the field 14 list, with the same rules as XwjInfoList.
      /// </summary>
      public pbc::IPopsicleList<global::BTSPLUS.TAuxChlMap> AuxChlMapList {
        get { return PrepareBuilder().auxChlMap_; }
      }

      public int AuxChlMapCount {
        get { return result.AuxChlMapCount; }
      }

      public global::BTSPLUS.TAuxChlMap GetAuxChlMap(int index) {
        return result.GetAuxChlMap(index);
      }

      public Builder SetAuxChlMap(int index, global::BTSPLUS.TAuxChlMap value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.auxChlMap_[index] = value;
        return this;
      }

      public Builder SetAuxChlMap(int index, global::BTSPLUS.TAuxChlMap.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.auxChlMap_[index] = builderForValue.Build();
        return this;
      }

      public Builder AddAuxChlMap(global::BTSPLUS.TAuxChlMap value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.auxChlMap_.Add(value);
        return this;
      }

      public Builder AddAuxChlMap(global::BTSPLUS.TAuxChlMap.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.auxChlMap_.Add(builderForValue.Build());
        return this;
      }

      public Builder AddRangeAuxChlMap(scg::IEnumerable<global::BTSPLUS.TAuxChlMap> values) {
        PrepareBuilder();
        result.auxChlMap_.Add(values);
        return this;
      }

      /// <summary>
      /// Empties field 14; the other lists are untouched.
      /// </summary>
      public Builder ClearAuxChlMap() {
        PrepareBuilder();
        result.auxChlMap_.Clear();
        return this;
      }

      /// <summary>
      /// Live, copy-triggering access to the field 15 list.
      /// </summary>
      public pbc::IPopsicleList<global::BTSPLUS.TParallelMap> ParallelList {
        get { return PrepareBuilder().parallel_; }
      }

      public int ParallelCount {
        get { return result.ParallelCount; }
      }

      public global::BTSPLUS.TParallelMap GetParallel(int index) {
        return result.GetParallel(index);
      }

      public Builder SetParallel(int index, global::BTSPLUS.TParallelMap value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.parallel_[index] = value;
        return this;
      }

      public Builder SetParallel(int index, global::BTSPLUS.TParallelMap.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.parallel_[index] = builderForValue.Build();
        return this;
      }

      public Builder AddParallel(global::BTSPLUS.TParallelMap value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.parallel_.Add(value);
        return this;
      }

      public Builder AddParallel(global::BTSPLUS.TParallelMap.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.parallel_.Add(builderForValue.Build());
        return this;
      }

      public Builder AddRangeParallel(scg::IEnumerable<global::BTSPLUS.TParallelMap> values) {
        PrepareBuilder();
        result.parallel_.Add(values);
        return this;
      }

      public Builder ClearParallel() {
        PrepareBuilder();
        result.parallel_.Clear();
        return this;
      }

      /// <summary>
      /// Live, copy-triggering access to the field 16 list.
      /// </summary>
      public pbc::IPopsicleList<global::BTSPLUS.TThermostatMap> ThermostatList {
        get { return PrepareBuilder().thermostat_; }
      }

      public int ThermostatCount {
        get { return result.ThermostatCount; }
      }

      public global::BTSPLUS.TThermostatMap GetThermostat(int index) {
        return result.GetThermostat(index);
      }

      public Builder SetThermostat(int index, global::BTSPLUS.TThermostatMap value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.thermostat_[index] = value;
        return this;
      }

      public Builder SetThermostat(int index, global::BTSPLUS.TThermostatMap.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.thermostat_[index] = builderForValue.Build();
        return this;
      }

      public Builder AddThermostat(global::BTSPLUS.TThermostatMap value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.thermostat_.Add(value);
        return this;
      }

      public Builder AddThermostat(global::BTSPLUS.TThermostatMap.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.thermostat_.Add(builderForValue.Build());
        return this;
      }

      public Builder AddRangeThermostat(scg::IEnumerable<global::BTSPLUS.TThermostatMap> values) {
        PrepareBuilder();
        result.thermostat_.Add(values);
        return this;
      }

      public Builder ClearThermostat() {
        PrepareBuilder();
        result.thermostat_.Clear();
        return this;
      }

      /// <summary>
      /// Live list of the field 17 values. Each value added here is written later with its own tag
      /// 136.
      /// </summary>
      [global::System.CLSCompliant(false)]
      public pbc::IPopsicleList<uint> ZwjFuncList {
        get { return PrepareBuilder().zwjFunc_; }
      }

      public int ZwjFuncCount {
        get { return result.ZwjFuncCount; }
      }

      [global::System.CLSCompliant(false)]
      public uint GetZwjFunc(int index) {
        return result.GetZwjFunc(index);
      }

      /// <summary>
      /// Replaces the value at an existing index; uints need no null check.
      /// </summary>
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

      /// <summary>
      /// Values are appended in order; each adds its varint size plus 2 tag bytes to the serialized
      /// size.
      /// </summary>
      [global::System.CLSCompliant(false)]
      public Builder AddRangeZwjFunc(scg::IEnumerable<uint> values) {
        PrepareBuilder();
        result.zwjFunc_.Add(values);
        return this;
      }

      public Builder ClearZwjFunc() {
        PrepareBuilder();
        result.zwjFunc_.Clear();
        return this;
      }

      /// <summary>
      /// Live, copy-triggering access to the field 18 list.
      /// </summary>
      public pbc::IPopsicleList<global::BTSPLUS.TExternalDev> ExternalDevList {
        get { return PrepareBuilder().externalDev_; }
      }

      public int ExternalDevCount {
        get { return result.ExternalDevCount; }
      }

      public global::BTSPLUS.TExternalDev GetExternalDev(int index) {
        return result.GetExternalDev(index);
      }

      public Builder SetExternalDev(int index, global::BTSPLUS.TExternalDev value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.externalDev_[index] = value;
        return this;
      }

      public Builder SetExternalDev(int index, global::BTSPLUS.TExternalDev.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.externalDev_[index] = builderForValue.Build();
        return this;
      }

      public Builder AddExternalDev(global::BTSPLUS.TExternalDev value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.externalDev_.Add(value);
        return this;
      }

      public Builder AddExternalDev(global::BTSPLUS.TExternalDev.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.externalDev_.Add(builderForValue.Build());
        return this;
      }

      public Builder AddRangeExternalDev(scg::IEnumerable<global::BTSPLUS.TExternalDev> values) {
        PrepareBuilder();
        result.externalDev_.Add(values);
        return this;
      }

      public Builder ClearExternalDev() {
        PrepareBuilder();
        result.externalDev_.Clear();
        return this;
      }

      /// <summary>
      /// Live, copy-triggering access to the field 19 list.
      /// </summary>
      public pbc::IPopsicleList<global::BTSPLUS.TProtoSMBusXwjInfo> SMBusXwjInfoList {
        get { return PrepareBuilder().sMBusXwjInfo_; }
      }

      public int SMBusXwjInfoCount {
        get { return result.SMBusXwjInfoCount; }
      }

      public global::BTSPLUS.TProtoSMBusXwjInfo GetSMBusXwjInfo(int index) {
        return result.GetSMBusXwjInfo(index);
      }

      public Builder SetSMBusXwjInfo(int index, global::BTSPLUS.TProtoSMBusXwjInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.sMBusXwjInfo_[index] = value;
        return this;
      }

      public Builder SetSMBusXwjInfo(int index, global::BTSPLUS.TProtoSMBusXwjInfo.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.sMBusXwjInfo_[index] = builderForValue.Build();
        return this;
      }

      public Builder AddSMBusXwjInfo(global::BTSPLUS.TProtoSMBusXwjInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.sMBusXwjInfo_.Add(value);
        return this;
      }

      public Builder AddSMBusXwjInfo(global::BTSPLUS.TProtoSMBusXwjInfo.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.sMBusXwjInfo_.Add(builderForValue.Build());
        return this;
      }

      public Builder AddRangeSMBusXwjInfo(scg::IEnumerable<global::BTSPLUS.TProtoSMBusXwjInfo> values) {
        PrepareBuilder();
        result.sMBusXwjInfo_.Add(values);
        return this;
      }

      public Builder ClearSMBusXwjInfo() {
        PrepareBuilder();
        result.sMBusXwjInfo_.Clear();
        return this;
      }

      /// <summary>
      /// Live, copy-triggering access to the field 20 list.
      /// </summary>
      public pbc::IPopsicleList<global::BTSPLUS.TProtoGUIModuleInfo> GUIModuleInfoList {
        get { return PrepareBuilder().gUIModuleInfo_; }
      }

      public int GUIModuleInfoCount {
        get { return result.GUIModuleInfoCount; }
      }

      public global::BTSPLUS.TProtoGUIModuleInfo GetGUIModuleInfo(int index) {
        return result.GetGUIModuleInfo(index);
      }

      public Builder SetGUIModuleInfo(int index, global::BTSPLUS.TProtoGUIModuleInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.gUIModuleInfo_[index] = value;
        return this;
      }

      public Builder SetGUIModuleInfo(int index, global::BTSPLUS.TProtoGUIModuleInfo.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.gUIModuleInfo_[index] = builderForValue.Build();
        return this;
      }

      public Builder AddGUIModuleInfo(global::BTSPLUS.TProtoGUIModuleInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.gUIModuleInfo_.Add(value);
        return this;
      }

      public Builder AddGUIModuleInfo(global::BTSPLUS.TProtoGUIModuleInfo.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.gUIModuleInfo_.Add(builderForValue.Build());
        return this;
      }

      public Builder AddRangeGUIModuleInfo(scg::IEnumerable<global::BTSPLUS.TProtoGUIModuleInfo> values) {
        PrepareBuilder();
        result.gUIModuleInfo_.Add(values);
        return this;
      }

      public Builder ClearGUIModuleInfo() {
        PrepareBuilder();
        result.gUIModuleInfo_.Clear();
        return this;
      }

      /// <summary>
      /// Reads the flag rather than testing for null, since the value getter never returns null.
      /// </summary>
      public bool HasExtDevConfigInfo {
        get { return result.hasExtDevConfigInfo; }
      }

      public global::BTSPLUS.TUploadExtDevConfigInfo ExtDevConfigInfo {
        get { return result.ExtDevConfigInfo; }
        set { SetExtDevConfigInfo(value); }
      }

      /// <summary>
      /// Replaces any existing value outright and sets the flag; MergeExtDevConfigInfo combines the
      /// two values instead.
      /// </summary>
      public Builder SetExtDevConfigInfo(global::BTSPLUS.TUploadExtDevConfigInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasExtDevConfigInfo = true;
        result.extDevConfigInfo_ = value;
        return this;
      }

      /// <summary>
      /// Builds builderForValue at once, stores the message, and sets the flag.
      /// </summary>
      public Builder SetExtDevConfigInfo(global::BTSPLUS.TUploadExtDevConfigInfo.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasExtDevConfigInfo = true;
        result.extDevConfigInfo_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// If a value other than the default instance is already present, value is merged into a copy
      /// of it through a sub-builder; otherwise value simply replaces it. Either way the flag is
      /// set, so merging even an empty value makes the field present.
      /// </summary>
      public Builder MergeExtDevConfigInfo(global::BTSPLUS.TUploadExtDevConfigInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasExtDevConfigInfo &&
            result.extDevConfigInfo_ != global::BTSPLUS.TUploadExtDevConfigInfo.DefaultInstance) {
            result.extDevConfigInfo_ = global::BTSPLUS.TUploadExtDevConfigInfo.CreateBuilder(result.extDevConfigInfo_).MergeFrom(value).BuildPartial();
        } else {
          result.extDevConfigInfo_ = value;
        }
        result.hasExtDevConfigInfo = true;
        return this;
      }

      /// <summary>
      /// Stores null with the flag off; the message getter then falls back to the default instance.
      /// </summary>
      public Builder ClearExtDevConfigInfo() {
        PrepareBuilder();
        result.hasExtDevConfigInfo = false;
        result.extDevConfigInfo_ = null;
        return this;
      }

      /// <summary>
      /// Live, copy-triggering access to the field 22 list.
      /// </summary>
      public pbc::IPopsicleList<global::BTSPLUS.TAutoPlcSourceInfo> AutoPlcInfoList {
        get { return PrepareBuilder().autoPlcInfo_; }
      }

      public int AutoPlcInfoCount {
        get { return result.AutoPlcInfoCount; }
      }

      public global::BTSPLUS.TAutoPlcSourceInfo GetAutoPlcInfo(int index) {
        return result.GetAutoPlcInfo(index);
      }

      public Builder SetAutoPlcInfo(int index, global::BTSPLUS.TAutoPlcSourceInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.autoPlcInfo_[index] = value;
        return this;
      }

      public Builder SetAutoPlcInfo(int index, global::BTSPLUS.TAutoPlcSourceInfo.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.autoPlcInfo_[index] = builderForValue.Build();
        return this;
      }

      public Builder AddAutoPlcInfo(global::BTSPLUS.TAutoPlcSourceInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.autoPlcInfo_.Add(value);
        return this;
      }

      public Builder AddAutoPlcInfo(global::BTSPLUS.TAutoPlcSourceInfo.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.autoPlcInfo_.Add(builderForValue.Build());
        return this;
      }

      public Builder AddRangeAutoPlcInfo(scg::IEnumerable<global::BTSPLUS.TAutoPlcSourceInfo> values) {
        PrepareBuilder();
        result.autoPlcInfo_.Add(values);
        return this;
      }

      public Builder ClearAutoPlcInfo() {
        PrepareBuilder();
        result.autoPlcInfo_.Clear();
        return this;
      }

      /// <summary>
      /// Live, copy-triggering access to the field 23 list.
      /// </summary>
      public pbc::IPopsicleList<global::BTSPLUS.TAutoPlcMapInfo> AutoPlcList {
        get { return PrepareBuilder().autoPlc_; }
      }

      public int AutoPlcCount {
        get { return result.AutoPlcCount; }
      }

      public global::BTSPLUS.TAutoPlcMapInfo GetAutoPlc(int index) {
        return result.GetAutoPlc(index);
      }

      public Builder SetAutoPlc(int index, global::BTSPLUS.TAutoPlcMapInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.autoPlc_[index] = value;
        return this;
      }

      public Builder SetAutoPlc(int index, global::BTSPLUS.TAutoPlcMapInfo.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.autoPlc_[index] = builderForValue.Build();
        return this;
      }

      public Builder AddAutoPlc(global::BTSPLUS.TAutoPlcMapInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.autoPlc_.Add(value);
        return this;
      }

      public Builder AddAutoPlc(global::BTSPLUS.TAutoPlcMapInfo.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.autoPlc_.Add(builderForValue.Build());
        return this;
      }

      public Builder AddRangeAutoPlc(scg::IEnumerable<global::BTSPLUS.TAutoPlcMapInfo> values) {
        PrepareBuilder();
        result.autoPlc_.Add(values);
        return this;
      }

      public Builder ClearAutoPlc() {
        PrepareBuilder();
        result.autoPlc_.Clear();
        return this;
      }

      /// <summary>
      /// Live, copy-triggering access to the field 24 list.
      /// </summary>
      public pbc::IPopsicleList<global::BTSPLUS.TChlMode> ChlModeList {
        get { return PrepareBuilder().chlMode_; }
      }

      public int ChlModeCount {
        get { return result.ChlModeCount; }
      }

      public global::BTSPLUS.TChlMode GetChlMode(int index) {
        return result.GetChlMode(index);
      }

      public Builder SetChlMode(int index, global::BTSPLUS.TChlMode value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.chlMode_[index] = value;
        return this;
      }

      public Builder SetChlMode(int index, global::BTSPLUS.TChlMode.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.chlMode_[index] = builderForValue.Build();
        return this;
      }

      public Builder AddChlMode(global::BTSPLUS.TChlMode value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.chlMode_.Add(value);
        return this;
      }

      public Builder AddChlMode(global::BTSPLUS.TChlMode.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.chlMode_.Add(builderForValue.Build());
        return this;
      }

      public Builder AddRangeChlMode(scg::IEnumerable<global::BTSPLUS.TChlMode> values) {
        PrepareBuilder();
        result.chlMode_.Add(values);
        return this;
      }

      public Builder ClearChlMode() {
        PrepareBuilder();
        result.chlMode_.Clear();
        return this;
      }

      /// <summary>
      /// Live, copy-triggering access to the field 25 list, the last field written by WriteTo
      /// before the unknown fields.
      /// </summary>
      public pbc::IPopsicleList<global::BTSPLUS.ExtAdapterInfo> ExtAdapterList {
        get { return PrepareBuilder().extAdapter_; }
      }

      public int ExtAdapterCount {
        get { return result.ExtAdapterCount; }
      }

      public global::BTSPLUS.ExtAdapterInfo GetExtAdapter(int index) {
        return result.GetExtAdapter(index);
      }

      public Builder SetExtAdapter(int index, global::BTSPLUS.ExtAdapterInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.extAdapter_[index] = value;
        return this;
      }

      public Builder SetExtAdapter(int index, global::BTSPLUS.ExtAdapterInfo.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.extAdapter_[index] = builderForValue.Build();
        return this;
      }

      public Builder AddExtAdapter(global::BTSPLUS.ExtAdapterInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.extAdapter_.Add(value);
        return this;
      }

      public Builder AddExtAdapter(global::BTSPLUS.ExtAdapterInfo.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.extAdapter_.Add(builderForValue.Build());
        return this;
      }

      /// <summary>
      /// Appends all of values in order after the existing field 25 elements.
      /// </summary>
      public Builder AddRangeExtAdapter(scg::IEnumerable<global::BTSPLUS.ExtAdapterInfo> values) {
        PrepareBuilder();
        result.extAdapter_.Add(values);
        return this;
      }

      /// <summary>
      /// Empties field 25, so WriteTo emits nothing for it.
      /// </summary>
      public Builder ClearExtAdapter() {
        PrepareBuilder();
        result.extAdapter_.Clear();
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
