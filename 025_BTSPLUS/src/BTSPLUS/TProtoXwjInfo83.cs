/*
 * Defines an immutable protocol buffer message carrying 25 numbered fields (unsigned integers,
 * floats, byte strings and one repeated float list), together with a nested Builder that creates
 * and changes it. Parsing always goes through a Builder: the ParseFrom methods create one,
 * MergeFrom reads tags from the input into the builder's message, and BuildParsed freezes that
 * message and returns it. The builder works copy-on-write. It keeps a reference to a frozen
 * message and replaces it with a private writable copy only on the first change, so built messages
 * and the shared default never change. Serialization writes each present field in ascending
 * field-number order, followed by any unknown fields kept from parsing, and memoizes the byte
 * count.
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
  /// Message TProtoXwjInfo83 of DevInfo83.proto (BTSPLUS.Proto.DevInfo83), fields and numbers as its embedded descriptor gives them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoXwjInfo83 : pb::GeneratedMessage<TProtoXwjInfo83, TProtoXwjInfo83.Builder>, ProtoInterface {
    /// <summary>
    /// Shared, frozen, empty message. New builders and Clear point at it, and MergeFrom returns at
    /// once when handed this exact reference.
    /// </summary>
    private static readonly TProtoXwjInfo83 defaultInstance;

    /// <summary>
    /// Sorted in ordinal order (uppercase letters before lowercase, so "XwjNo" comes before
    /// "btLatestCaliWorker"). Array.BinarySearch in the builder's parse loop depends on this order,
    /// and WriteTo picks names by position, so reordering the array breaks both.
    /// </summary>
    private static readonly string[] _tProtoXwjInfo83FieldNames;

    /// <summary>
    /// Parallel to the names array: entry i is the wire tag of name i, computed as (field number
    /// &lt;&lt; 3) | wire type. For example "ChgRange" at index 0 maps to 37 = (4 &lt;&lt; 3) | 5,
    /// which is field 4 as a fixed 32-bit float.
    /// </summary>
    private static readonly uint[] _tProtoXwjInfo83FieldTags;

    static TProtoXwjInfo83() {
      // MakeReadOnly freezes the CurrRange list, so the shared default can never pick up list
      // entries through a builder that is still pointing at it.
      defaultInstance = new TProtoXwjInfo83().MakeReadOnly();
      _tProtoXwjInfo83FieldNames = new string[] { "ChgRange", "ChlType", "CnpTime", "CurrRange", "DChgRange", "EffectiveUseOf", "FactorySN", "FactoryTime", "FirstCaliTime", "Function", "GuidNo", "GuidTime", "InnerResRange", "LatestCaliTime", "SampleRate", "SoftVersion", "TempRange", "VolRange", "XwjChannel", "XwjNo", "btLatestCaliWorker", "dwCnp", "dwKbChangeCount", "dwLatestCaliSoftWareVer", "dwLatestCaliToolingVer",  };
      _tProtoXwjInfo83FieldTags = new uint[] { 37, 24, 202, 53, 45, 138, 106, 114, 154, 128, 90, 98, 77, 162, 80, 122, 69, 61, 16, 8, 186, 192, 144, 168, 176,  };
      // Reads DevInfo83.Descriptor so that class's static initialization runs alongside this one.
      // The comparison result is thrown away.
      object.ReferenceEquals(global::BTSPLUS.Proto.DevInfo83.Descriptor, null);
    }

    /// <summary>
    /// Private, so instances come only from the static initializer and from Builder, which is what
    /// keeps frozen messages unchanged.
    /// </summary>
    private TProtoXwjInfo83() { }

    public static TProtoXwjInfo83 DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoXwjInfo83 DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoXwjInfo83 ThisMessage {
      get { return this; }
    }

    /// <summary>
    /// The descriptor and the accessor table below both come from DevInfo83. Base-class members
    /// that work by reflection, such as the IMessage merge path, rely on them.
    /// </summary>
    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.Proto.DevInfo83.internal__static_BTSPLUS_TProtoXwjInfo83__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoXwjInfo83, TProtoXwjInfo83.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.Proto.DevInfo83.internal__static_BTSPLUS_TProtoXwjInfo83__FieldAccessorTable; }
    }

    /// <summary>
    /// Field 1 is a varint, so its wire tag is 8 = (1 &lt;&lt; 3) | 0.
    /// </summary>
    public const int XwjNoFieldNumber = 1;

    /// <summary>
    /// Presence is tracked apart from the value. A field set explicitly to 0 has its flag set and
    /// is written, while a field never set is skipped, even though both read back as 0.
    /// </summary>
    private bool hasXwjNo;

    private uint xwjNo_ = 0;

    public bool HasXwjNo {
      get { return hasXwjNo; }
    }

    [global::System.CLSCompliant(false)]
    public uint XwjNo {
      get { return xwjNo_; }
    }

    public const int XwjChannelFieldNumber = 2;

    private bool hasXwjChannel;

    private uint xwjChannel_ = 0;

    public bool HasXwjChannel {
      get { return hasXwjChannel; }
    }

    [global::System.CLSCompliant(false)]
    public uint XwjChannel {
      get { return xwjChannel_; }
    }

    public const int ChlTypeFieldNumber = 3;

    private bool hasChlType;

    private uint chlType_ = 0;

    public bool HasChlType {
      get { return hasChlType; }
    }

    [global::System.CLSCompliant(false)]
    public uint ChlType {
      get { return chlType_; }
    }

    /// <summary>
    /// Field 4 is a float encoded as four fixed bytes under the one-byte tag 37, so its size never
    /// depends on the value.
    /// </summary>
    public const int ChgRangeFieldNumber = 4;

    private bool hasChgRange;

    private float chgRange_ = 0F;

    public bool HasChgRange {
      get { return hasChgRange; }
    }

    public float ChgRange {
      get { return chgRange_; }
    }

    public const int DChgRangeFieldNumber = 5;

    private bool hasDChgRange;

    private float dChgRange_ = 0F;

    public bool HasDChgRange {
      get { return hasDChgRange; }
    }

    public float DChgRange {
      get { return dChgRange_; }
    }

    /// <summary>
    /// The repeated field has no presence flag. Presence means Count &gt; 0, and an empty list is
    /// written as nothing at all.
    /// </summary>
    public const int CurrRangeFieldNumber = 6;

    private pbc::PopsicleList<float> currRange_ = new pbc::PopsicleList<float>();

    /// <summary>
    /// Hands out a read-only wrapper so callers cannot add to the list of a built message. The
    /// builder exposes the writable list instead.
    /// </summary>
    public scg::IList<float> CurrRangeList {
      get { return pbc::Lists.AsReadOnly(currRange_); }
    }

    public int CurrRangeCount {
      get { return currRange_.Count; }
    }

    /// <summary>
    /// The index must address an existing element, from 0 to CurrRangeCount - 1.
    /// </summary>
    public float GetCurrRange(int index) {
      return currRange_[index];
    }

    public const int VolRangeFieldNumber = 7;

    private bool hasVolRange;

    private float volRange_ = 0F;

    public bool HasVolRange {
      get { return hasVolRange; }
    }

    public float VolRange {
      get { return volRange_; }
    }

    public const int TempRangeFieldNumber = 8;

    private bool hasTempRange;

    private float tempRange_ = 0F;

    public bool HasTempRange {
      get { return hasTempRange; }
    }

    public float TempRange {
      get { return tempRange_; }
    }

    public const int InnerResRangeFieldNumber = 9;

    private bool hasInnerResRange;

    private float innerResRange_ = 0F;

    public bool HasInnerResRange {
      get { return hasInnerResRange; }
    }

    public float InnerResRange {
      get { return innerResRange_; }
    }

    public const int SampleRateFieldNumber = 10;

    private bool hasSampleRate;

    private uint sampleRate_ = 0;

    public bool HasSampleRate {
      get { return hasSampleRate; }
    }

    [global::System.CLSCompliant(false)]
    public uint SampleRate {
      get { return sampleRate_; }
    }

    /// <summary>
    /// Field 11 is length-delimited bytes with tag 90 = (11 &lt;&lt; 3) | 2. The value starts as
    /// ByteString.Empty rather than null, so the getter never returns null.
    /// </summary>
    public const int GuidNoFieldNumber = 11;

    private bool hasGuidNo;

    private pb::ByteString guidNo_ = pb::ByteString.Empty;

    public bool HasGuidNo {
      get { return hasGuidNo; }
    }

    public pb::ByteString GuidNo {
      get { return guidNo_; }
    }

    public const int GuidTimeFieldNumber = 12;

    private bool hasGuidTime;

    private pb::ByteString guidTime_ = pb::ByteString.Empty;

    public bool HasGuidTime {
      get { return hasGuidTime; }
    }

    public pb::ByteString GuidTime {
      get { return guidTime_; }
    }

    public const int FactorySNFieldNumber = 13;

    private bool hasFactorySN;

    private pb::ByteString factorySN_ = pb::ByteString.Empty;

    public bool HasFactorySN {
      get { return hasFactorySN; }
    }

    public pb::ByteString FactorySN {
      get { return factorySN_; }
    }

    public const int FactoryTimeFieldNumber = 14;

    private bool hasFactoryTime;

    private pb::ByteString factoryTime_ = pb::ByteString.Empty;

    public bool HasFactoryTime {
      get { return hasFactoryTime; }
    }

    public pb::ByteString FactoryTime {
      get { return factoryTime_; }
    }

    public const int SoftVersionFieldNumber = 15;

    private bool hasSoftVersion;

    private pb::ByteString softVersion_ = pb::ByteString.Empty;

    public bool HasSoftVersion {
      get { return hasSoftVersion; }
    }

    public pb::ByteString SoftVersion {
      get { return softVersion_; }
    }

    /// <summary>
    /// Field 16 is the first field whose tag is 128 = (16 &lt;&lt; 3) | 0, which needs two varint
    /// bytes. The size computation counts this through ComputeUInt32Size.
    /// </summary>
    public const int FunctionFieldNumber = 16;

    private bool hasFunction;

    private uint function_ = 0;

    public bool HasFunction {
      get { return hasFunction; }
    }

    [global::System.CLSCompliant(false)]
    public uint Function {
      get { return function_; }
    }

    public const int EffectiveUseOfFieldNumber = 17;

    private bool hasEffectiveUseOf;

    private pb::ByteString effectiveUseOf_ = pb::ByteString.Empty;

    public bool HasEffectiveUseOf {
      get { return hasEffectiveUseOf; }
    }

    public pb::ByteString EffectiveUseOf {
      get { return effectiveUseOf_; }
    }

    public const int DwKbChangeCountFieldNumber = 18;

    private bool hasDwKbChangeCount;

    private uint dwKbChangeCount_ = 0;

    public bool HasDwKbChangeCount {
      get { return hasDwKbChangeCount; }
    }

    [global::System.CLSCompliant(false)]
    public uint DwKbChangeCount {
      get { return dwKbChangeCount_; }
    }

    public const int FirstCaliTimeFieldNumber = 19;

    private bool hasFirstCaliTime;

    private pb::ByteString firstCaliTime_ = pb::ByteString.Empty;

    public bool HasFirstCaliTime {
      get { return hasFirstCaliTime; }
    }

    public pb::ByteString FirstCaliTime {
      get { return firstCaliTime_; }
    }

    public const int LatestCaliTimeFieldNumber = 20;

    private bool hasLatestCaliTime;

    private pb::ByteString latestCaliTime_ = pb::ByteString.Empty;

    public bool HasLatestCaliTime {
      get { return hasLatestCaliTime; }
    }

    public pb::ByteString LatestCaliTime {
      get { return latestCaliTime_; }
    }

    public const int DwLatestCaliSoftWareVerFieldNumber = 21;

    private bool hasDwLatestCaliSoftWareVer;

    private uint dwLatestCaliSoftWareVer_ = 0;

    public bool HasDwLatestCaliSoftWareVer {
      get { return hasDwLatestCaliSoftWareVer; }
    }

    [global::System.CLSCompliant(false)]
    public uint DwLatestCaliSoftWareVer {
      get { return dwLatestCaliSoftWareVer_; }
    }

    public const int DwLatestCaliToolingVerFieldNumber = 22;

    private bool hasDwLatestCaliToolingVer;

    private uint dwLatestCaliToolingVer_ = 0;

    public bool HasDwLatestCaliToolingVer {
      get { return hasDwLatestCaliToolingVer; }
    }

    [global::System.CLSCompliant(false)]
    public uint DwLatestCaliToolingVer {
      get { return dwLatestCaliToolingVer_; }
    }

    public const int BtLatestCaliWorkerFieldNumber = 23;

    private bool hasBtLatestCaliWorker;

    private pb::ByteString btLatestCaliWorker_ = pb::ByteString.Empty;

    public bool HasBtLatestCaliWorker {
      get { return hasBtLatestCaliWorker; }
    }

    public pb::ByteString BtLatestCaliWorker {
      get { return btLatestCaliWorker_; }
    }

    public const int DwCnpFieldNumber = 24;

    private bool hasDwCnp;

    private uint dwCnp_ = 0;

    public bool HasDwCnp {
      get { return hasDwCnp; }
    }

    [global::System.CLSCompliant(false)]
    public uint DwCnp {
      get { return dwCnp_; }
    }

    public const int CnpTimeFieldNumber = 25;

    private bool hasCnpTime;

    private pb::ByteString cnpTime_ = pb::ByteString.Empty;

    public bool HasCnpTime {
      get { return hasCnpTime; }
    }

    public pb::ByteString CnpTime {
      get { return cnpTime_; }
    }

    /// <summary>
    /// Checks no field, so a message with every field absent still counts as complete, and building
    /// or parsing never fails over missing fields.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Writes only fields whose presence flag is set, plus the list when it is non-empty, in
    /// ascending field-number order. Unknown fields go last.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills the memoized size before writing. Its return value is not used here.
      CalcSerializedSize();
      // Indexes below are positions in the sorted name array, not field numbers. For example
      // XwjNo, field 1, is name 19.
      string[] field_names = _tProtoXwjInfo83FieldNames;
      if (hasXwjNo) {
        output.WriteUInt32(1, field_names[19], XwjNo);
      }
      if (hasXwjChannel) {
        output.WriteUInt32(2, field_names[18], XwjChannel);
      }
      if (hasChlType) {
        output.WriteUInt32(3, field_names[1], ChlType);
      }
      if (hasChgRange) {
        output.WriteFloat(4, field_names[0], ChgRange);
      }
      if (hasDChgRange) {
        output.WriteFloat(5, field_names[4], DChgRange);
      }
      if (currRange_.Count > 0) {
        // Writes one tag-plus-float entry per element, which matches the size count in
        // CalcSerializedSize of one tag byte and four data bytes per element.
        output.WriteFloatArray(6, field_names[3], currRange_);
      }
      if (hasVolRange) {
        output.WriteFloat(7, field_names[17], VolRange);
      }
      if (hasTempRange) {
        output.WriteFloat(8, field_names[16], TempRange);
      }
      if (hasInnerResRange) {
        output.WriteFloat(9, field_names[12], InnerResRange);
      }
      if (hasSampleRate) {
        output.WriteUInt32(10, field_names[14], SampleRate);
      }
      if (hasGuidNo) {
        output.WriteBytes(11, field_names[10], GuidNo);
      }
      if (hasGuidTime) {
        output.WriteBytes(12, field_names[11], GuidTime);
      }
      if (hasFactorySN) {
        output.WriteBytes(13, field_names[6], FactorySN);
      }
      if (hasFactoryTime) {
        output.WriteBytes(14, field_names[7], FactoryTime);
      }
      if (hasSoftVersion) {
        output.WriteBytes(15, field_names[15], SoftVersion);
      }
      if (hasFunction) {
        output.WriteUInt32(16, field_names[9], Function);
      }
      if (hasEffectiveUseOf) {
        output.WriteBytes(17, field_names[5], EffectiveUseOf);
      }
      if (hasDwKbChangeCount) {
        output.WriteUInt32(18, field_names[22], DwKbChangeCount);
      }
      if (hasFirstCaliTime) {
        output.WriteBytes(19, field_names[8], FirstCaliTime);
      }
      if (hasLatestCaliTime) {
        output.WriteBytes(20, field_names[13], LatestCaliTime);
      }
      if (hasDwLatestCaliSoftWareVer) {
        output.WriteUInt32(21, field_names[23], DwLatestCaliSoftWareVer);
      }
      if (hasDwLatestCaliToolingVer) {
        output.WriteUInt32(22, field_names[24], DwLatestCaliToolingVer);
      }
      if (hasBtLatestCaliWorker) {
        output.WriteBytes(23, field_names[20], BtLatestCaliWorker);
      }
      if (hasDwCnp) {
        output.WriteUInt32(24, field_names[21], DwCnp);
      }
      if (hasCnpTime) {
        output.WriteBytes(25, field_names[2], CnpTime);
      }
      // Re-emits fields that were parsed but not recognized, so a parse followed by a write keeps
      // them.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 marks the size as not yet computed, since a real size is never negative.
    /// </summary>
    private int memoizedSerializedSize = -1;

    /// <summary>
    /// Returns the cached value when present and otherwise computes and caches it through
    /// CalcSerializedSize.
    /// </summary>
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        return CalcSerializedSize();
      }
    }

    /// <summary>
    /// Sums the key plus payload size of each present field, plus the list and the unknown fields,
    /// then stores the total so later calls return it without recounting.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasXwjNo) {
        size += pb::CodedOutputStream.ComputeUInt32Size(1, XwjNo);
      }
      if (hasXwjChannel) {
        size += pb::CodedOutputStream.ComputeUInt32Size(2, XwjChannel);
      }
      if (hasChlType) {
        size += pb::CodedOutputStream.ComputeUInt32Size(3, ChlType);
      }
      if (hasChgRange) {
        size += pb::CodedOutputStream.ComputeFloatSize(4, ChgRange);
      }
      if (hasDChgRange) {
        size += pb::CodedOutputStream.ComputeFloatSize(5, DChgRange);
      }
      {
        // Counts the list unpacked: four data bytes per float plus one byte for tag 53 per float.
        // For 3 elements that is 12 + 3 = 15 bytes, and for an empty list it is 0.
        int dataSize = 0;
        dataSize = 4 * currRange_.Count;
        size += dataSize;
        size += 1 * currRange_.Count;
      }
      if (hasVolRange) {
        size += pb::CodedOutputStream.ComputeFloatSize(7, VolRange);
      }
      if (hasTempRange) {
        size += pb::CodedOutputStream.ComputeFloatSize(8, TempRange);
      }
      if (hasInnerResRange) {
        size += pb::CodedOutputStream.ComputeFloatSize(9, InnerResRange);
      }
      if (hasSampleRate) {
        size += pb::CodedOutputStream.ComputeUInt32Size(10, SampleRate);
      }
      if (hasGuidNo) {
        size += pb::CodedOutputStream.ComputeBytesSize(11, GuidNo);
      }
      if (hasGuidTime) {
        size += pb::CodedOutputStream.ComputeBytesSize(12, GuidTime);
      }
      if (hasFactorySN) {
        size += pb::CodedOutputStream.ComputeBytesSize(13, FactorySN);
      }
      if (hasFactoryTime) {
        size += pb::CodedOutputStream.ComputeBytesSize(14, FactoryTime);
      }
      if (hasSoftVersion) {
        size += pb::CodedOutputStream.ComputeBytesSize(15, SoftVersion);
      }
      if (hasFunction) {
        size += pb::CodedOutputStream.ComputeUInt32Size(16, Function);
      }
      if (hasEffectiveUseOf) {
        size += pb::CodedOutputStream.ComputeBytesSize(17, EffectiveUseOf);
      }
      if (hasDwKbChangeCount) {
        size += pb::CodedOutputStream.ComputeUInt32Size(18, DwKbChangeCount);
      }
      if (hasFirstCaliTime) {
        size += pb::CodedOutputStream.ComputeBytesSize(19, FirstCaliTime);
      }
      if (hasLatestCaliTime) {
        size += pb::CodedOutputStream.ComputeBytesSize(20, LatestCaliTime);
      }
      if (hasDwLatestCaliSoftWareVer) {
        size += pb::CodedOutputStream.ComputeUInt32Size(21, DwLatestCaliSoftWareVer);
      }
      if (hasDwLatestCaliToolingVer) {
        size += pb::CodedOutputStream.ComputeUInt32Size(22, DwLatestCaliToolingVer);
      }
      if (hasBtLatestCaliWorker) {
        size += pb::CodedOutputStream.ComputeBytesSize(23, BtLatestCaliWorker);
      }
      if (hasDwCnp) {
        size += pb::CodedOutputStream.ComputeUInt32Size(24, DwCnp);
      }
      if (hasCnpTime) {
        size += pb::CodedOutputStream.ComputeBytesSize(25, CnpTime);
      }
      // Unknown fields kept from parsing count toward the total, because WriteTo emits them too.
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// Each ParseFrom overload merges into a fresh builder and calls BuildParsed. The cast returns
    /// the merge result to this Builder type, and the extension-registry overloads pass the
    /// registry through to the merge.
    /// </summary>
    public static TProtoXwjInfo83 ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoXwjInfo83 ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoXwjInfo83 ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoXwjInfo83 ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoXwjInfo83 ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoXwjInfo83 ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TProtoXwjInfo83 ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoXwjInfo83 ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Reads a length prefix first and then only that many bytes, so several messages can be read
    /// one after another from one stream.
    /// </summary>
    public static TProtoXwjInfo83 ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static TProtoXwjInfo83 ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Freezes the only mutable member, the list, since scalars have no setters on the message. It
    /// returns this so callers can chain it.
    /// </summary>
    private TProtoXwjInfo83 MakeReadOnly() {
      currRange_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    /// <summary>
    /// The new builder shares this instance until its first change, which then copies.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(TProtoXwjInfo83 prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoXwjInfo83, TProtoXwjInfo83.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      /// <summary>
      /// Starts from the shared default. The read-only flag makes the first change allocate a fresh
      /// message, so the default itself is never touched.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// Shares the given message instead of copying it. The read-only flag ensures it is copied
      /// before any change.
      /// </summary>
      internal Builder(TProtoXwjInfo83 cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result is a message that must not change (the default, a prototype, or
      /// something already built), and false once result is this builder's private copy.
      /// </summary>
      private bool resultIsReadOnly;

      private TProtoXwjInfo83 result;

      /// <summary>
      /// Copy-on-write step that every mutator calls first. If result is shared, it replaces result
      /// with a new message and merges the old one in. For example, CreateBuilder(msg).SetXwjNo(5)
      /// copies msg, then sets field 1 on the copy, leaving msg unchanged.
      /// </summary>
      private TProtoXwjInfo83 PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoXwjInfo83 original = result;
          result = new TProtoXwjInfo83();
          resultIsReadOnly = false;
          // Copies the shared message's set fields, list and unknown fields into the new one. When
          // the shared message is DefaultInstance, MergeFrom returns at once, leaving the copy
          // empty.
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      /// <summary>
      /// Goes through PrepareBuilder, so base-class code that changes the message by reflection
      /// always gets the private, writable copy.
      /// </summary>
      protected override TProtoXwjInfo83 MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Points back at the shared default without allocating, dropping the current message.
      /// Messages built earlier are unaffected.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A shared result can be shared again by the clone. A private result is copied through
      /// MergeFrom so the two builders never change the same message.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.TProtoXwjInfo83.Descriptor; }
      }

      public override TProtoXwjInfo83 DefaultInstanceForType {
        get { return TProtoXwjInfo83.DefaultInstance; }
      }

      /// <summary>
      /// Freezes result and returns that same instance without copying. The builder keeps its
      /// reference with the flag set to true, so a later change copies first and the returned
      /// message stays unchanged.
      /// </summary>
      public override TProtoXwjInfo83 BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Takes the typed field-by-field path when other is this message type, and otherwise the
      /// base class's descriptor-driven merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoXwjInfo83) {
          return MergeFrom((TProtoXwjInfo83) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Scalars and byte strings are overwritten only when other has them set. The list is
      /// appended to, not replaced.
      /// </summary>
      public override Builder MergeFrom(TProtoXwjInfo83 other) {
        // Merging the empty default would change nothing, so the method returns before
        // PrepareBuilder can allocate.
        if (other == TProtoXwjInfo83.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasXwjNo) {
          XwjNo = other.XwjNo;
        }
        if (other.HasXwjChannel) {
          XwjChannel = other.XwjChannel;
        }
        if (other.HasChlType) {
          ChlType = other.ChlType;
        }
        if (other.HasChgRange) {
          ChgRange = other.ChgRange;
        }
        if (other.HasDChgRange) {
          DChgRange = other.DChgRange;
        }
        // Appends other's elements after the existing ones. For example, [1.0] merged with [2.0,
        // 3.0] gives [1.0, 2.0, 3.0].
        if (other.currRange_.Count != 0) {
          result.currRange_.Add(other.currRange_);
        }
        if (other.HasVolRange) {
          VolRange = other.VolRange;
        }
        if (other.HasTempRange) {
          TempRange = other.TempRange;
        }
        if (other.HasInnerResRange) {
          InnerResRange = other.InnerResRange;
        }
        if (other.HasSampleRate) {
          SampleRate = other.SampleRate;
        }
        if (other.HasGuidNo) {
          GuidNo = other.GuidNo;
        }
        if (other.HasGuidTime) {
          GuidTime = other.GuidTime;
        }
        if (other.HasFactorySN) {
          FactorySN = other.FactorySN;
        }
        if (other.HasFactoryTime) {
          FactoryTime = other.FactoryTime;
        }
        if (other.HasSoftVersion) {
          SoftVersion = other.SoftVersion;
        }
        if (other.HasFunction) {
          Function = other.Function;
        }
        if (other.HasEffectiveUseOf) {
          EffectiveUseOf = other.EffectiveUseOf;
        }
        if (other.HasDwKbChangeCount) {
          DwKbChangeCount = other.DwKbChangeCount;
        }
        if (other.HasFirstCaliTime) {
          FirstCaliTime = other.FirstCaliTime;
        }
        if (other.HasLatestCaliTime) {
          LatestCaliTime = other.LatestCaliTime;
        }
        if (other.HasDwLatestCaliSoftWareVer) {
          DwLatestCaliSoftWareVer = other.DwLatestCaliSoftWareVer;
        }
        if (other.HasDwLatestCaliToolingVer) {
          DwLatestCaliToolingVer = other.DwLatestCaliToolingVer;
        }
        if (other.HasBtLatestCaliWorker) {
          BtLatestCaliWorker = other.BtLatestCaliWorker;
        }
        if (other.HasDwCnp) {
          DwCnp = other.DwCnp;
        }
        if (other.HasCnpTime) {
          CnpTime = other.CnpTime;
        }
        // Unknown fields from other are combined with this builder's own, so they are kept too.
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      /// <summary>
      /// Uses the empty extension registry for the two-argument overload.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        // Runs before the loop because the cases below write into result's fields directly and
        // bypass the setters that would otherwise call PrepareBuilder.
        PrepareBuilder();
        // Created only when the first unrecognized field appears, starting from the fields already
        // held, so nothing is allocated when every tag is known.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        // ReadTag returns false at the end of input, which ends the loop normally.
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag that comes with a name identifies the field by its name. Binary search over
          // the sorted names finds its tag, for example "VolRange" gives 61.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoXwjInfo83FieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoXwjInfo83FieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              // A name with no match is stored as an unknown field rather than rejected, and
              // continue skips the switch.
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // Zero is never a valid tag, so a zero tag without a name fails the parse.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag means this message was being read as a group inside an outer
              // message. Reading stops here, after any unknown fields gathered so far are stored.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              // Any other unrecognized tag is kept in unknownFields so it survives a later write.
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              // ReadUInt32 returns whether it read a value, and that result becomes the presence
              // flag directly.
              result.hasXwjNo = input.ReadUInt32(ref result.xwjNo_);
              break;
            }
            case 16: {
              result.hasXwjChannel = input.ReadUInt32(ref result.xwjChannel_);
              break;
            }
            case 24: {
              result.hasChlType = input.ReadUInt32(ref result.chlType_);
              break;
            }
            // 37 = (4 << 3) | 5, a fixed 32-bit float. Tags 45, 61, 69 and 77 are fields 5, 7, 8
            // and 9 in the same form.
            case 37: {
              result.hasChgRange = input.ReadFloat(ref result.chgRange_);
              break;
            }
            case 45: {
              result.hasDChgRange = input.ReadFloat(ref result.dChgRange_);
              break;
            }
            // Field 6 arrives either as 50 = (6 << 3) | 2, a length-prefixed run of floats, or as
            // 53 = (6 << 3) | 5, a single float. Both forms append to the list.
            case 50:
            case 53: {
              input.ReadFloatArray(tag, field_name, result.currRange_);
              break;
            }
            case 61: {
              result.hasVolRange = input.ReadFloat(ref result.volRange_);
              break;
            }
            case 69: {
              result.hasTempRange = input.ReadFloat(ref result.tempRange_);
              break;
            }
            case 77: {
              result.hasInnerResRange = input.ReadFloat(ref result.innerResRange_);
              break;
            }
            case 80: {
              result.hasSampleRate = input.ReadUInt32(ref result.sampleRate_);
              break;
            }
            case 90: {
              // 90 = (11 << 3) | 2, length-delimited bytes. Tags 98, 106, 114 and 122 are fields
              // 12 to 15 in the same form.
              result.hasGuidNo = input.ReadBytes(ref result.guidNo_);
              break;
            }
            case 98: {
              result.hasGuidTime = input.ReadBytes(ref result.guidTime_);
              break;
            }
            case 106: {
              result.hasFactorySN = input.ReadBytes(ref result.factorySN_);
              break;
            }
            case 114: {
              result.hasFactoryTime = input.ReadBytes(ref result.factoryTime_);
              break;
            }
            case 122: {
              result.hasSoftVersion = input.ReadBytes(ref result.softVersion_);
              break;
            }
            case 128: {
              // 128 = (16 << 3) | 0, the first two-byte tag in this message.
              result.hasFunction = input.ReadUInt32(ref result.function_);
              break;
            }
            case 138: {
              result.hasEffectiveUseOf = input.ReadBytes(ref result.effectiveUseOf_);
              break;
            }
            case 144: {
              result.hasDwKbChangeCount = input.ReadUInt32(ref result.dwKbChangeCount_);
              break;
            }
            case 154: {
              result.hasFirstCaliTime = input.ReadBytes(ref result.firstCaliTime_);
              break;
            }
            case 162: {
              result.hasLatestCaliTime = input.ReadBytes(ref result.latestCaliTime_);
              break;
            }
            case 168: {
              result.hasDwLatestCaliSoftWareVer = input.ReadUInt32(ref result.dwLatestCaliSoftWareVer_);
              break;
            }
            case 176: {
              result.hasDwLatestCaliToolingVer = input.ReadUInt32(ref result.dwLatestCaliToolingVer_);
              break;
            }
            case 186: {
              result.hasBtLatestCaliWorker = input.ReadBytes(ref result.btLatestCaliWorker_);
              break;
            }
            case 192: {
              result.hasDwCnp = input.ReadUInt32(ref result.dwCnp_);
              break;
            }
            case 202: {
              result.hasCnpTime = input.ReadBytes(ref result.cnpTime_);
              break;
            }
          }
        }

        // Stores the unknown fields gathered during the loop in place of the earlier set, which
        // they already include.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      /// <summary>
      /// Reads directly from result without PrepareBuilder, so queries never cause a copy.
      /// </summary>
      public bool HasXwjNo {
        get { return result.hasXwjNo; }
      }

      [global::System.CLSCompliant(false)]
      public uint XwjNo {
        get { return result.XwjNo; }
        // Assignment goes through SetXwjNo, so it copies on first write just as the setter does.
        set { SetXwjNo(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetXwjNo(uint value) {
        PrepareBuilder();
        result.hasXwjNo = true;
        result.xwjNo_ = value;
        return this;
      }

      /// <summary>
      /// Clears the presence flag and resets the value to 0, so HasXwjNo becomes false and WriteTo
      /// skips field 1.
      /// </summary>
      public Builder ClearXwjNo() {
        PrepareBuilder();
        result.hasXwjNo = false;
        result.xwjNo_ = 0;
        return this;
      }

      public bool HasXwjChannel {
        get { return result.hasXwjChannel; }
      }

      [global::System.CLSCompliant(false)]
      public uint XwjChannel {
        get { return result.XwjChannel; }
        set { SetXwjChannel(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetXwjChannel(uint value) {
        PrepareBuilder();
        result.hasXwjChannel = true;
        result.xwjChannel_ = value;
        return this;
      }

      public Builder ClearXwjChannel() {
        PrepareBuilder();
        result.hasXwjChannel = false;
        result.xwjChannel_ = 0;
        return this;
      }

      public bool HasChlType {
        get { return result.hasChlType; }
      }

      [global::System.CLSCompliant(false)]
      public uint ChlType {
        get { return result.ChlType; }
        set { SetChlType(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetChlType(uint value) {
        PrepareBuilder();
        result.hasChlType = true;
        result.chlType_ = value;
        return this;
      }

      public Builder ClearChlType() {
        PrepareBuilder();
        result.hasChlType = false;
        result.chlType_ = 0;
        return this;
      }

      public bool HasChgRange {
        get { return result.hasChgRange; }
      }

      public float ChgRange {
        get { return result.ChgRange; }
        set { SetChgRange(value); }
      }

      /// <summary>
      /// Field 4 takes any float value, and its encoded size stays at five bytes, tag included.
      /// </summary>
      public Builder SetChgRange(float value) {
        PrepareBuilder();
        result.hasChgRange = true;
        result.chgRange_ = value;
        return this;
      }

      public Builder ClearChgRange() {
        PrepareBuilder();
        result.hasChgRange = false;
        result.chgRange_ = 0F;
        return this;
      }

      public bool HasDChgRange {
        get { return result.hasDChgRange; }
      }

      public float DChgRange {
        get { return result.DChgRange; }
        set { SetDChgRange(value); }
      }

      /// <summary>
      /// Field 5 is written under tag 45 = (5 &lt;&lt; 3) | 5.
      /// </summary>
      public Builder SetDChgRange(float value) {
        PrepareBuilder();
        result.hasDChgRange = true;
        result.dChgRange_ = value;
        return this;
      }

      public Builder ClearDChgRange() {
        PrepareBuilder();
        result.hasDChgRange = false;
        result.dChgRange_ = 0F;
        return this;
      }

      /// <summary>
      /// Returns the live, writable list of the private copy, so edits made through it go straight
      /// into the message being built, until BuildPartial freezes it.
      /// </summary>
      public pbc::IPopsicleList<float> CurrRangeList {
        get { return PrepareBuilder().currRange_; }
      }

      public int CurrRangeCount {
        get { return result.CurrRangeCount; }
      }

      /// <summary>
      /// Reads through result without copying, which makes it cheap even while result is still
      /// shared.
      /// </summary>
      public float GetCurrRange(int index) {
        return result.GetCurrRange(index);
      }

      /// <summary>
      /// Replaces an existing element in the private copy, so the index must already exist.
      /// </summary>
      public Builder SetCurrRange(int index, float value) {
        PrepareBuilder();
        result.currRange_[index] = value;
        return this;
      }

      public Builder AddCurrRange(float value) {
        PrepareBuilder();
        result.currRange_.Add(value);
        return this;
      }

      /// <summary>
      /// Appends all given values in order after the existing elements.
      /// </summary>
      public Builder AddRangeCurrRange(scg::IEnumerable<float> values) {
        PrepareBuilder();
        result.currRange_.Add(values);
        return this;
      }

      /// <summary>
      /// Empties only the private copy, so a message the builder was sharing keeps its elements.
      /// </summary>
      public Builder ClearCurrRange() {
        PrepareBuilder();
        result.currRange_.Clear();
        return this;
      }

      public bool HasVolRange {
        get { return result.hasVolRange; }
      }

      public float VolRange {
        get { return result.VolRange; }
        set { SetVolRange(value); }
      }

      /// <summary>
      /// Field 7 is written under tag 61 = (7 &lt;&lt; 3) | 5.
      /// </summary>
      public Builder SetVolRange(float value) {
        PrepareBuilder();
        result.hasVolRange = true;
        result.volRange_ = value;
        return this;
      }

      public Builder ClearVolRange() {
        PrepareBuilder();
        result.hasVolRange = false;
        result.volRange_ = 0F;
        return this;
      }

      public bool HasTempRange {
        get { return result.hasTempRange; }
      }

      public float TempRange {
        get { return result.TempRange; }
        set { SetTempRange(value); }
      }

      /// <summary>
      /// Field 8 is written under tag 69 = (8 &lt;&lt; 3) | 5.
      /// </summary>
      public Builder SetTempRange(float value) {
        PrepareBuilder();
        result.hasTempRange = true;
        result.tempRange_ = value;
        return this;
      }

      public Builder ClearTempRange() {
        PrepareBuilder();
        result.hasTempRange = false;
        result.tempRange_ = 0F;
        return this;
      }

      public bool HasInnerResRange {
        get { return result.hasInnerResRange; }
      }

      public float InnerResRange {
        get { return result.InnerResRange; }
        set { SetInnerResRange(value); }
      }

      /// <summary>
      /// Field 9 is written under tag 77 = (9 &lt;&lt; 3) | 5.
      /// </summary>
      public Builder SetInnerResRange(float value) {
        PrepareBuilder();
        result.hasInnerResRange = true;
        result.innerResRange_ = value;
        return this;
      }

      public Builder ClearInnerResRange() {
        PrepareBuilder();
        result.hasInnerResRange = false;
        result.innerResRange_ = 0F;
        return this;
      }

      public bool HasSampleRate {
        get { return result.hasSampleRate; }
      }

      [global::System.CLSCompliant(false)]
      public uint SampleRate {
        get { return result.SampleRate; }
        set { SetSampleRate(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetSampleRate(uint value) {
        PrepareBuilder();
        result.hasSampleRate = true;
        result.sampleRate_ = value;
        return this;
      }

      public Builder ClearSampleRate() {
        PrepareBuilder();
        result.hasSampleRate = false;
        result.sampleRate_ = 0;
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
      /// Rejects null before PrepareBuilder runs, so a failed call leaves the builder as it was and
      /// causes no copy.
      /// </summary>
      public Builder SetGuidNo(pb::ByteString value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasGuidNo = true;
        result.guidNo_ = value;
        return this;
      }

      /// <summary>
      /// Resets to ByteString.Empty, not null, so the getter keeps returning a usable value.
      /// </summary>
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
      /// Field 12 is written under tag 98 = (12 &lt;&lt; 3) | 2, followed by its length and bytes.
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

      public bool HasFactorySN {
        get { return result.hasFactorySN; }
      }

      public pb::ByteString FactorySN {
        get { return result.FactorySN; }
        set { SetFactorySN(value); }
      }

      /// <summary>
      /// Field 13 is written under tag 106 = (13 &lt;&lt; 3) | 2.
      /// </summary>
      public Builder SetFactorySN(pb::ByteString value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasFactorySN = true;
        result.factorySN_ = value;
        return this;
      }

      public Builder ClearFactorySN() {
        PrepareBuilder();
        result.hasFactorySN = false;
        result.factorySN_ = pb::ByteString.Empty;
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
      /// Field 14 is written under tag 114 = (14 &lt;&lt; 3) | 2.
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

      public bool HasSoftVersion {
        get { return result.hasSoftVersion; }
      }

      public pb::ByteString SoftVersion {
        get { return result.SoftVersion; }
        set { SetSoftVersion(value); }
      }

      /// <summary>
      /// Field 15 is written under tag 122 = (15 &lt;&lt; 3) | 2.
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

      public bool HasFunction {
        get { return result.hasFunction; }
      }

      [global::System.CLSCompliant(false)]
      public uint Function {
        get { return result.Function; }
        set { SetFunction(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetFunction(uint value) {
        PrepareBuilder();
        result.hasFunction = true;
        result.function_ = value;
        return this;
      }

      public Builder ClearFunction() {
        PrepareBuilder();
        result.hasFunction = false;
        result.function_ = 0;
        return this;
      }

      public bool HasEffectiveUseOf {
        get { return result.hasEffectiveUseOf; }
      }

      public pb::ByteString EffectiveUseOf {
        get { return result.EffectiveUseOf; }
        set { SetEffectiveUseOf(value); }
      }

      /// <summary>
      /// Field 17 is written under tag 138 = (17 &lt;&lt; 3) | 2.
      /// </summary>
      public Builder SetEffectiveUseOf(pb::ByteString value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasEffectiveUseOf = true;
        result.effectiveUseOf_ = value;
        return this;
      }

      public Builder ClearEffectiveUseOf() {
        PrepareBuilder();
        result.hasEffectiveUseOf = false;
        result.effectiveUseOf_ = pb::ByteString.Empty;
        return this;
      }

      public bool HasDwKbChangeCount {
        get { return result.hasDwKbChangeCount; }
      }

      [global::System.CLSCompliant(false)]
      public uint DwKbChangeCount {
        get { return result.DwKbChangeCount; }
        set { SetDwKbChangeCount(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetDwKbChangeCount(uint value) {
        PrepareBuilder();
        result.hasDwKbChangeCount = true;
        result.dwKbChangeCount_ = value;
        return this;
      }

      public Builder ClearDwKbChangeCount() {
        PrepareBuilder();
        result.hasDwKbChangeCount = false;
        result.dwKbChangeCount_ = 0;
        return this;
      }

      public bool HasFirstCaliTime {
        get { return result.hasFirstCaliTime; }
      }

      public pb::ByteString FirstCaliTime {
        get { return result.FirstCaliTime; }
        set { SetFirstCaliTime(value); }
      }

      /// <summary>
      /// Field 19 is written under tag 154 = (19 &lt;&lt; 3) | 2.
      /// </summary>
      public Builder SetFirstCaliTime(pb::ByteString value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasFirstCaliTime = true;
        result.firstCaliTime_ = value;
        return this;
      }

      public Builder ClearFirstCaliTime() {
        PrepareBuilder();
        result.hasFirstCaliTime = false;
        result.firstCaliTime_ = pb::ByteString.Empty;
        return this;
      }

      public bool HasLatestCaliTime {
        get { return result.hasLatestCaliTime; }
      }

      public pb::ByteString LatestCaliTime {
        get { return result.LatestCaliTime; }
        set { SetLatestCaliTime(value); }
      }

      /// <summary>
      /// Field 20 is written under tag 162 = (20 &lt;&lt; 3) | 2.
      /// </summary>
      public Builder SetLatestCaliTime(pb::ByteString value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasLatestCaliTime = true;
        result.latestCaliTime_ = value;
        return this;
      }

      public Builder ClearLatestCaliTime() {
        PrepareBuilder();
        result.hasLatestCaliTime = false;
        result.latestCaliTime_ = pb::ByteString.Empty;
        return this;
      }

      public bool HasDwLatestCaliSoftWareVer {
        get { return result.hasDwLatestCaliSoftWareVer; }
      }

      [global::System.CLSCompliant(false)]
      public uint DwLatestCaliSoftWareVer {
        get { return result.DwLatestCaliSoftWareVer; }
        set { SetDwLatestCaliSoftWareVer(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetDwLatestCaliSoftWareVer(uint value) {
        PrepareBuilder();
        result.hasDwLatestCaliSoftWareVer = true;
        result.dwLatestCaliSoftWareVer_ = value;
        return this;
      }

      public Builder ClearDwLatestCaliSoftWareVer() {
        PrepareBuilder();
        result.hasDwLatestCaliSoftWareVer = false;
        result.dwLatestCaliSoftWareVer_ = 0;
        return this;
      }

      public bool HasDwLatestCaliToolingVer {
        get { return result.hasDwLatestCaliToolingVer; }
      }

      [global::System.CLSCompliant(false)]
      public uint DwLatestCaliToolingVer {
        get { return result.DwLatestCaliToolingVer; }
        set { SetDwLatestCaliToolingVer(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetDwLatestCaliToolingVer(uint value) {
        PrepareBuilder();
        result.hasDwLatestCaliToolingVer = true;
        result.dwLatestCaliToolingVer_ = value;
        return this;
      }

      public Builder ClearDwLatestCaliToolingVer() {
        PrepareBuilder();
        result.hasDwLatestCaliToolingVer = false;
        result.dwLatestCaliToolingVer_ = 0;
        return this;
      }

      public bool HasBtLatestCaliWorker {
        get { return result.hasBtLatestCaliWorker; }
      }

      public pb::ByteString BtLatestCaliWorker {
        get { return result.BtLatestCaliWorker; }
        set { SetBtLatestCaliWorker(value); }
      }

      /// <summary>
      /// Field 23 is written under tag 186 = (23 &lt;&lt; 3) | 2.
      /// </summary>
      public Builder SetBtLatestCaliWorker(pb::ByteString value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasBtLatestCaliWorker = true;
        result.btLatestCaliWorker_ = value;
        return this;
      }

      public Builder ClearBtLatestCaliWorker() {
        PrepareBuilder();
        result.hasBtLatestCaliWorker = false;
        result.btLatestCaliWorker_ = pb::ByteString.Empty;
        return this;
      }

      public bool HasDwCnp {
        get { return result.hasDwCnp; }
      }

      [global::System.CLSCompliant(false)]
      public uint DwCnp {
        get { return result.DwCnp; }
        set { SetDwCnp(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetDwCnp(uint value) {
        PrepareBuilder();
        result.hasDwCnp = true;
        result.dwCnp_ = value;
        return this;
      }

      public Builder ClearDwCnp() {
        PrepareBuilder();
        result.hasDwCnp = false;
        result.dwCnp_ = 0;
        return this;
      }

      public bool HasCnpTime {
        get { return result.hasCnpTime; }
      }

      public pb::ByteString CnpTime {
        get { return result.CnpTime; }
        set { SetCnpTime(value); }
      }

      /// <summary>
      /// Field 25, the highest field number, is written last in WriteTo under tag 202 = (25
      /// &lt;&lt; 3) | 2.
      /// </summary>
      public Builder SetCnpTime(pb::ByteString value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasCnpTime = true;
        result.cnpTime_ = value;
        return this;
      }

      /// <summary>
      /// Resets the last field to Empty and clears its flag. As with every Clear method here, only
      /// the builder's private copy is affected.
      /// </summary>
      public Builder ClearCnpTime() {
        PrepareBuilder();
        result.hasCnpTime = false;
        result.cnpTime_ = pb::ByteString.Empty;
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
