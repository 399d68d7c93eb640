/*
 * Defines an immutable protocol-buffer message with sixteen fields (unsigned numbers, three
 * repeated lists, floats, byte strings and an enum) and its mutable Builder, on the
 * Google.ProtocolBuffers runtime. Instances come from a Builder, which works copy-on-write: it
 * starts on a shared read-only instance, copies it on the first change, and BuildPartial freezes
 * the copy and hands it out. Parsing goes through Builder.MergeFrom over a coded input stream,
 * which maps wire tags or field names to fields and keeps anything it does not recognize in
 * UnknownFields. WriteTo and CalcSerializedSize walk the same fields in field-number order, emit
 * only fields that are set or non-empty, and cache the total size.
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
  /// Message TProtoXwjInfo of DevInfo.proto (BTSPLUS.Proto.DevInfo), fields and numbers as its embedded descriptor gives them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoXwjInfo : pb::GeneratedMessage<TProtoXwjInfo, TProtoXwjInfo.Builder>, ProtoInterface {
    /// <summary>
    /// Shared empty, frozen instance built once in the static constructor; Builders start from it
    /// and MergeFrom treats it as a no-op source by reference comparison.
    /// </summary>
    private static readonly TProtoXwjInfo defaultInstance;

    /// <summary>
    /// Field names kept in ordinal sort order, because Builder.MergeFrom finds a name here with
    /// Array.BinarySearch; adding a name out of order would break that lookup for every name.
    /// </summary>
    private static readonly string[] _tProtoXwjInfoFieldNames;

    /// <summary>
    /// Wire tags parallel to the name array, index for index, so a name found by binary search
    /// converts straight to its tag.
    /// </summary>
    private static readonly uint[] _tProtoXwjInfoFieldTags;

    /// <summary>
    /// Builds the default instance and the two lookup tables once, before any member of the type is
    /// used.
    /// </summary>
    static TProtoXwjInfo() {
      defaultInstance = new TProtoXwjInfo().MakeReadOnly();
      // Sorted ordinally: "DataType" comes before "DchgCurRange" because 'a' sorts before 'c', and
      // "XwjChannel", "XwjNo", "XwjType" follow byte order.
      _tProtoXwjInfoFieldNames = new string[] { "ChgCurRange", "DataType", "DchgCurRange", "FactorySN", "FactoryTime", "GuidNo", "GuidTime", "InnerResRange", "Language", "SampleRate", "SoftVersion", "TempRange", "VolRange", "XwjChannel", "XwjNo", "XwjType",  };
      // Each tag is field number shifted left three bits, ORed with wire type: ChgCurRange is
      // field 4 with 32-bit wire type 5, so 4<<3|5 = 37; XwjNo is field 1 varint, so 8; XwjType is
      // field 16 varint, so 128.
      _tProtoXwjInfoFieldTags = new uint[] { 37, 26, 45, 98, 106, 82, 90, 69, 120, 72, 114, 61, 53, 16, 8, 128,  };
      // Reading DevInfo.Descriptor forces that class's type initializer to run, so the descriptor
      // and accessor tables used by Descriptor and InternalFieldAccessors exist before they are
      // asked for.
      object.ReferenceEquals(global::BTSPLUS.Proto.DevInfo.Descriptor, null);
    }

    /// <summary>
    /// Private, so new instances come only from the static constructor and from
    /// Builder.PrepareBuilder.
    /// </summary>
    private TProtoXwjInfo() { }

    public static TProtoXwjInfo DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoXwjInfo DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoXwjInfo ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.Proto.DevInfo.internal__static_BTSPLUS_TProtoXwjInfo__Descriptor; }
    }

    /// <summary>
    /// Reflection-style field access for the base GeneratedMessage comes from DevInfo's accessor
    /// table rather than from this class.
    /// </summary>
    protected override pb::FieldAccess.FieldAccessorTable<TProtoXwjInfo, TProtoXwjInfo.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.Proto.DevInfo.internal__static_BTSPLUS_TProtoXwjInfo__FieldAccessorTable; }
    }

    /// <summary>
    /// Field numbers here must match the tags in the lookup table and the cases in
    /// Builder.MergeFrom; changing one means changing all three.
    /// </summary>
    public const int XwjNoFieldNumber = 1;

    /// <summary>
    /// Presence flag for field 1; WriteTo, CalcSerializedSize and MergeFrom test this flag, not the
    /// value, so a set value of 0 is still written and merged.
    /// </summary>
    private bool hasXwjNo;

    /// <summary>
    /// Holds 0 when unset; read HasXwjNo to tell an explicit 0 from an absent field.
    /// </summary>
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

    public const int DataTypeFieldNumber = 3;

    /// <summary>
    /// Repeated field held in a PopsicleList, which MakeReadOnly freezes; on a built message it
    /// cannot be changed, and Builder copies it before editing.
    /// </summary>
    private pbc::PopsicleList<global::BTSPLUS.TAuxData> dataType_ = new pbc::PopsicleList<global::BTSPLUS.TAuxData>();

    /// <summary>
    /// Callers get a read-only view over the internal list, so they cannot change a built message
    /// through it.
    /// </summary>
    public scg::IList<global::BTSPLUS.TAuxData> DataTypeList {
      get { return pbc::Lists.AsReadOnly(dataType_); }
    }

    public int DataTypeCount {
      get { return dataType_.Count; }
    }

    /// <summary>
    /// Indexes the list directly; an index outside 0..DataTypeCount-1 throws from the list.
    /// </summary>
    public global::BTSPLUS.TAuxData GetDataType(int index) {
      return dataType_[index];
    }

    public const int ChgCurRangeFieldNumber = 4;

    /// <summary>
    /// Repeated float list; an empty list is simply not written and adds nothing to the size.
    /// </summary>
    private pbc::PopsicleList<float> chgCurRange_ = new pbc::PopsicleList<float>();

    public scg::IList<float> ChgCurRangeList {
      get { return pbc::Lists.AsReadOnly(chgCurRange_); }
    }

    public int ChgCurRangeCount {
      get { return chgCurRange_.Count; }
    }

    public float GetChgCurRange(int index) {
      return chgCurRange_[index];
    }

    public const int DchgCurRangeFieldNumber = 5;

    /// <summary>
    /// Same layout and rules as the ChgCurRange list, on field 5 (tags 42 and 45).
    /// </summary>
    private pbc::PopsicleList<float> dchgCurRange_ = new pbc::PopsicleList<float>();

    public scg::IList<float> DchgCurRangeList {
      get { return pbc::Lists.AsReadOnly(dchgCurRange_); }
    }

    public int DchgCurRangeCount {
      get { return dchgCurRange_.Count; }
    }

    public float GetDchgCurRange(int index) {
      return dchgCurRange_[index];
    }

    public const int VolRangeFieldNumber = 6;

    private bool hasVolRange;

    /// <summary>
    /// Defaults to 0F when unset; HasVolRange tells an explicit zero from absence.
    /// </summary>
    private float volRange_ = 0F;

    public bool HasVolRange {
      get { return hasVolRange; }
    }

    public float VolRange {
      get { return volRange_; }
    }

    public const int TempRangeFieldNumber = 7;

    private bool hasTempRange;

    private float tempRange_ = 0F;

    public bool HasTempRange {
      get { return hasTempRange; }
    }

    public float TempRange {
      get { return tempRange_; }
    }

    public const int InnerResRangeFieldNumber = 8;

    private bool hasInnerResRange;

    private float innerResRange_ = 0F;

    public bool HasInnerResRange {
      get { return hasInnerResRange; }
    }

    public float InnerResRange {
      get { return innerResRange_; }
    }

    public const int SampleRateFieldNumber = 9;

    private bool hasSampleRate;

    private uint sampleRate_ = 0;

    public bool HasSampleRate {
      get { return hasSampleRate; }
    }

    [global::System.CLSCompliant(false)]
    public uint SampleRate {
      get { return sampleRate_; }
    }

    public const int GuidNoFieldNumber = 10;

    private bool hasGuidNo;

    /// <summary>
    /// Starts as the empty ByteString rather than null; Builder setters reject null, so a byte
    /// field never holds null.
    /// </summary>
    private pb::ByteString guidNo_ = pb::ByteString.Empty;

    public bool HasGuidNo {
      get { return hasGuidNo; }
    }

    public pb::ByteString GuidNo {
      get { return guidNo_; }
    }

    public const int GuidTimeFieldNumber = 11;

    private bool hasGuidTime;

    private pb::ByteString guidTime_ = pb::ByteString.Empty;

    public bool HasGuidTime {
      get { return hasGuidTime; }
    }

    public pb::ByteString GuidTime {
      get { return guidTime_; }
    }

    public const int FactorySNFieldNumber = 12;

    private bool hasFactorySN;

    private pb::ByteString factorySN_ = pb::ByteString.Empty;

    public bool HasFactorySN {
      get { return hasFactorySN; }
    }

    public pb::ByteString FactorySN {
      get { return factorySN_; }
    }

    public const int FactoryTimeFieldNumber = 13;

    private bool hasFactoryTime;

    private pb::ByteString factoryTime_ = pb::ByteString.Empty;

    public bool HasFactoryTime {
      get { return hasFactoryTime; }
    }

    public pb::ByteString FactoryTime {
      get { return factoryTime_; }
    }

    public const int SoftVersionFieldNumber = 14;

    private bool hasSoftVersion;

    private pb::ByteString softVersion_ = pb::ByteString.Empty;

    public bool HasSoftVersion {
      get { return hasSoftVersion; }
    }

    public pb::ByteString SoftVersion {
      get { return softVersion_; }
    }

    public const int LanguageFieldNumber = 15;

    private bool hasLanguage;

    private uint language_ = 0;

    public bool HasLanguage {
      get { return hasLanguage; }
    }

    [global::System.CLSCompliant(false)]
    public uint Language {
      get { return language_; }
    }

    public const int XwjTypeFieldNumber = 16;

    private bool hasXwjType;

    /// <summary>
    /// Unset value is txtUndefine; HasXwjType, not this value, decides whether the field is
    /// written.
    /// </summary>
    private global::BTSPLUS.TProtoXWJType xwjType_ = global::BTSPLUS.TProtoXWJType.txtUndefine;

    public bool HasXwjType {
      get { return hasXwjType; }
    }

    public global::BTSPLUS.TProtoXWJType XwjType {
      get { return xwjType_; }
    }

    /// <summary>
    /// The message has no required fields to check, so it returns true whatever its contents and
    /// the initialization check on build never fails.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Writes set fields in ascending field-number order, then any unknown fields kept from
    /// parsing, so round-tripped data keeps fields this class does not know.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills memoizedSerializedSize before writing, so any later SerializedSize read is a cached
      // lookup.
      CalcSerializedSize();
      // Indexes into the sorted name array, not field numbers: field_names[14] is "XwjNo" and
      // field_names[13] is "XwjChannel"; keep these indices in step with the sorted order.
      string[] field_names = _tProtoXwjInfoFieldNames;
      if (hasXwjNo) {
        output.WriteUInt32(1, field_names[14], XwjNo);
      }
      if (hasXwjChannel) {
        output.WriteUInt32(2, field_names[13], XwjChannel);
      }
      // Repeated fields are tested by count instead of a presence flag; an empty list writes
      // nothing.
      if (dataType_.Count > 0) {
        output.WriteMessageArray(3, field_names[1], dataType_);
      }
      if (chgCurRange_.Count > 0) {
        output.WriteFloatArray(4, field_names[0], chgCurRange_);
      }
      if (dchgCurRange_.Count > 0) {
        output.WriteFloatArray(5, field_names[2], dchgCurRange_);
      }
      // Floats go out as 4-byte fixed values under tag 53 (6<<3|5).
      if (hasVolRange) {
        output.WriteFloat(6, field_names[12], VolRange);
      }
      if (hasTempRange) {
        output.WriteFloat(7, field_names[11], TempRange);
      }
      if (hasInnerResRange) {
        output.WriteFloat(8, field_names[7], InnerResRange);
      }
      if (hasSampleRate) {
        output.WriteUInt32(9, field_names[9], SampleRate);
      }
      if (hasGuidNo) {
        output.WriteBytes(10, field_names[5], GuidNo);
      }
      if (hasGuidTime) {
        output.WriteBytes(11, field_names[6], GuidTime);
      }
      if (hasFactorySN) {
        output.WriteBytes(12, field_names[3], FactorySN);
      }
      if (hasFactoryTime) {
        output.WriteBytes(13, field_names[4], FactoryTime);
      }
      if (hasSoftVersion) {
        output.WriteBytes(14, field_names[10], SoftVersion);
      }
      if (hasLanguage) {
        output.WriteUInt32(15, field_names[8], Language);
      }
      if (hasXwjType) {
        // Passes the enum both as its int wire value and as the enum value itself.
        output.WriteEnum(16, field_names[15], (int) XwjType, XwjType);
      }
      // Unknown fields come from parsing or merging; they are written last, after the known
      // fields.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means not yet computed; any other value is the cached byte count from CalcSerializedSize.
    /// </summary>
    private int memoizedSerializedSize = -1;

    /// <summary>
    /// Returns the cached size when present, else computes and caches it.
    /// </summary>
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        return CalcSerializedSize();
      }
    }

    /// <summary>
    /// Sums tag plus payload bytes for each present field, with the same presence tests as WriteTo,
    /// so the result matches what WriteTo emits.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      // Starts from zero only on the first call; later calls return at the cache check above.
      size = 0;
      if (hasXwjNo) {
        size += pb::CodedOutputStream.ComputeUInt32Size(1, XwjNo);
      }
      if (hasXwjChannel) {
        size += pb::CodedOutputStream.ComputeUInt32Size(2, XwjChannel);
      }
      // Each nested message adds its tag, a length prefix and its own SerializedSize, through
      // ComputeMessageSize.
      foreach (global::BTSPLUS.TAuxData element in DataTypeList) {
        size += pb::CodedOutputStream.ComputeMessageSize(3, element);
      }
      {
        int dataSize = 0;
        // Each float takes a fixed 4 bytes whatever its value.
        dataSize = 4 * chgCurRange_.Count;
        size += dataSize;
        // Adds one tag byte per element, since tag 37 fits in one varint byte and each element
        // carries its own tag; for 3 floats that is 3*4 + 3*1 = 15 bytes.
        size += 1 * chgCurRange_.Count;
      }
      {
        int dataSize = 0;
        dataSize = 4 * dchgCurRange_.Count;
        size += dataSize;
        // Same count for field 5 with tag 45: n floats cost 5*n bytes, and an empty list adds 0.
        size += 1 * dchgCurRange_.Count;
      }
      if (hasVolRange) {
        size += pb::CodedOutputStream.ComputeFloatSize(6, VolRange);
      }
      if (hasTempRange) {
        size += pb::CodedOutputStream.ComputeFloatSize(7, TempRange);
      }
      if (hasInnerResRange) {
        size += pb::CodedOutputStream.ComputeFloatSize(8, InnerResRange);
      }
      if (hasSampleRate) {
        size += pb::CodedOutputStream.ComputeUInt32Size(9, SampleRate);
      }
      if (hasGuidNo) {
        size += pb::CodedOutputStream.ComputeBytesSize(10, GuidNo);
      }
      if (hasGuidTime) {
        size += pb::CodedOutputStream.ComputeBytesSize(11, GuidTime);
      }
      if (hasFactorySN) {
        size += pb::CodedOutputStream.ComputeBytesSize(12, FactorySN);
      }
      if (hasFactoryTime) {
        size += pb::CodedOutputStream.ComputeBytesSize(13, FactoryTime);
      }
      if (hasSoftVersion) {
        size += pb::CodedOutputStream.ComputeBytesSize(14, SoftVersion);
      }
      if (hasLanguage) {
        size += pb::CodedOutputStream.ComputeUInt32Size(15, Language);
      }
      if (hasXwjType) {
        // Tag 128 is 16<<3, which needs two varint bytes, so this field costs at least 3 bytes.
        size += pb::CodedOutputStream.ComputeEnumSize(16, (int) XwjType);
      }
      // Adds unknown fields so the cached size also covers what UnknownFields.WriteTo emits.
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// Every ParseFrom overload runs the same path: a fresh Builder, MergeFrom over the input, then
    /// BuildParsed to freeze the result.
    /// </summary>
    public static TProtoXwjInfo ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoXwjInfo ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoXwjInfo ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoXwjInfo ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoXwjInfo ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoXwjInfo ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TProtoXwjInfo ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoXwjInfo ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Reads a length prefix first and parses only that many bytes, so several messages can follow
    /// one another in a stream.
    /// </summary>
    public static TProtoXwjInfo ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static TProtoXwjInfo ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Freezes the three repeated lists so no later Add or indexed set can change them; singular
    /// fields are kept unchanged by the Builder's copy-on-write.
    /// </summary>
    private TProtoXwjInfo MakeReadOnly() {
      dataType_.MakeReadOnly();
      chgCurRange_.MakeReadOnly();
      dchgCurRange_.MakeReadOnly();
      return this;
    }

    /// <summary>
    /// A new Builder starts on the shared default instance and allocates nothing until its first
    /// change.
    /// </summary>
    public static Builder CreateBuilder() { return new Builder(); }

    /// <summary>
    /// The Builder shares this frozen instance and copies it only when a change is made.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    /// <summary>
    /// Builder starts in read-only mode over the prototype, so the prototype itself is never
    /// changed.
    /// </summary>
    public static Builder CreateBuilder(TProtoXwjInfo prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoXwjInfo, TProtoXwjInfo.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      /// <summary>
      /// Points at the shared default instance and marks it read-only, so the first setter triggers
      /// a copy.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// Shares the given instance without copying; PrepareBuilder copies it before the first
      /// change.
      /// </summary>
      internal Builder(TProtoXwjInfo cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result is shared or already handed out by BuildPartial; any change must first
      /// call PrepareBuilder, which copies.
      /// </summary>
      private bool resultIsReadOnly;

      /// <summary>
      /// The message being filled in; it is either a shared frozen instance or a private one only
      /// this Builder changes.
      /// </summary>
      private TProtoXwjInfo result;

      /// <summary>
      /// Copy-on-write step every mutator calls first: if result is shared, it makes a fresh
      /// instance and merges the old one into it, so built messages and the default instance never
      /// change.
      /// </summary>
      private TProtoXwjInfo PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoXwjInfo original = result;
          result = new TProtoXwjInfo();
          resultIsReadOnly = false;
          // Runs after resultIsReadOnly is cleared, so the PrepareBuilder call inside MergeFrom
          // sees a private result and does not copy again.
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      /// <summary>
      /// Base-class access to the message goes through PrepareBuilder, so it always gets a private,
      /// editable instance.
      /// </summary>
      protected override TProtoXwjInfo MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Drops all content by pointing back at the shared default; nothing is cleared in place, so
      /// messages built earlier stay intact.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared between both Builders; an editable one is copied into a
      /// new Builder so the two do not share changes.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.TProtoXwjInfo.Descriptor; }
      }

      public override TProtoXwjInfo DefaultInstanceForType {
        get { return TProtoXwjInfo.DefaultInstance; }
      }

      /// <summary>
      /// Returns the same instance again if nothing changed since the last build; otherwise freezes
      /// the lists and marks the result read-only, so further changes on this Builder work on a
      /// copy.
      /// </summary>
      public override TProtoXwjInfo BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        // Set before MakeReadOnly returns, so a later setter on this Builder copies instead of
        // changing the message just handed out.
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Messages of this exact type take the typed merge; any other message goes through the base
      /// class's reflection-based merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoXwjInfo) {
          return MergeFrom((TProtoXwjInfo) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Singular fields overwrite only when set in other, repeated fields append after existing
      /// items, and unknown fields are merged in; merging a message with 2 ChgCurRange floats into
      /// one with 3 leaves 5.
      /// </summary>
      public override Builder MergeFrom(TProtoXwjInfo other) {
        // Reference check against the shared empty instance skips all work, including the copy in
        // PrepareBuilder.
        if (other == TProtoXwjInfo.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasXwjNo) {
          XwjNo = other.XwjNo;
        }
        if (other.HasXwjChannel) {
          XwjChannel = other.XwjChannel;
        }
        // Reads other's private list directly; since Add appends, duplicates are kept, not
        // removed.
        if (other.dataType_.Count != 0) {
          result.dataType_.Add(other.dataType_);
        }
        if (other.chgCurRange_.Count != 0) {
          result.chgCurRange_.Add(other.chgCurRange_);
        }
        if (other.dchgCurRange_.Count != 0) {
          result.dchgCurRange_.Add(other.dchgCurRange_);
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
        if (other.HasLanguage) {
          Language = other.Language;
        }
        if (other.HasXwjType) {
          XwjType = other.XwjType;
        }
        // Carries over unknown fields from other so they are written again by WriteTo.
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      /// <summary>
      /// Parses with an empty extension registry.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the stream ends or an end-group tag appears, assigning known fields
      /// straight into result and keeping others in an unknown-field builder made only when first
      /// needed.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        // Stays null unless an unrecognized field or enum value shows up, so plain inputs never
        // replace UnknownFields.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        // ReadTag returns false at end of input, which ends the loop normally.
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a name comes from inputs that identify fields by name; the name is
          // turned into a real tag before the switch.
          if(tag == 0 && field_name != null) {
            // Ordinal binary search over the sorted names; "VolRange" is found at index 12, which
            // maps to tag 53 and then to the VolRange case below.
            int field_ordinal = global::System.Array.BinarySearch(_tProtoXwjInfoFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoXwjInfoFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              // A name not in the table is stored as unknown and the loop moves to the next tag
              // without reaching the switch.
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          // The default case sits above the numbered cases, but C# picks a case by value, not by
          // order.
          switch (tag) {
            // A zero tag that was not turned into a real one above is invalid input and aborts
            // parsing with an exception.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag means this message was read as a group inside another; parsing
              // stops here and the outer reader continues.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // Any tag without a case, including a known field number sent with a different wire
              // type, is kept as unknown.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            // Field 1 as varint (1<<3|0); ReadUInt32 writes into the field by reference and its
            // result sets the presence flag.
            case 8: {
              result.hasXwjNo = input.ReadUInt32(ref result.xwjNo_);
              break;
            }
            case 16: {
              result.hasXwjChannel = input.ReadUInt32(ref result.xwjChannel_);
              break;
            }
            // Each tag-26 occurrence parses a TAuxData and appends it to the list.
            case 26: {
              input.ReadMessageArray(tag, field_name, result.dataType_, global::BTSPLUS.TAuxData.DefaultInstance, extensionRegistry);
              break;
            }
            // Tag 34 is field 4 in length-delimited (packed) form and 37 the single fixed32 form;
            // both go to the same list, so either encoding parses.
            case 34:
            case 37: {
              input.ReadFloatArray(tag, field_name, result.chgCurRange_);
              break;
            }
            // Same dual handling for field 5: 42 is packed, 45 a single float.
            case 42:
            case 45: {
              input.ReadFloatArray(tag, field_name, result.dchgCurRange_);
              break;
            }
            // Field 6 as a 32-bit float, tag 6<<3|5 = 53.
            case 53: {
              result.hasVolRange = input.ReadFloat(ref result.volRange_);
              break;
            }
            case 61: {
              result.hasTempRange = input.ReadFloat(ref result.tempRange_);
              break;
            }
            case 69: {
              result.hasInnerResRange = input.ReadFloat(ref result.innerResRange_);
              break;
            }
            case 72: {
              result.hasSampleRate = input.ReadUInt32(ref result.sampleRate_);
              break;
            }
            // Field 10 length-delimited, tag 10<<3|2 = 82; the same pattern covers tags 90, 98,
            // 106 and 114.
            case 82: {
              result.hasGuidNo = input.ReadBytes(ref result.guidNo_);
              break;
            }
            case 90: {
              result.hasGuidTime = input.ReadBytes(ref result.guidTime_);
              break;
            }
            case 98: {
              result.hasFactorySN = input.ReadBytes(ref result.factorySN_);
              break;
            }
            case 106: {
              result.hasFactoryTime = input.ReadBytes(ref result.factoryTime_);
              break;
            }
            case 114: {
              result.hasSoftVersion = input.ReadBytes(ref result.softVersion_);
              break;
            }
            case 120: {
              result.hasLanguage = input.ReadUInt32(ref result.language_);
              break;
            }
            // Field 16 varint, tag 128.
            case 128: {
              object unknown;
              // ReadEnum returns true only for a value defined in TProtoXWJType; then the field is
              // set.
              if(input.ReadEnum(ref result.xwjType_, out unknown)) {
                result.hasXwjType = true;
              } else if(unknown is int) {
                if (unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                // Keeps the unrecognized number as varint field 16 in unknown fields, so it is
                // written out again instead of being lost.
                unknownFields.MergeVarintField(16, (ulong)(int)unknown);
              }
              break;
            }
          }
        }

        // Replaces UnknownFields only if something unknown was seen in this call.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasXwjNo {
        get { return result.hasXwjNo; }
      }

      [global::System.CLSCompliant(false)]
      public uint XwjNo {
        get { return result.XwjNo; }
        set { SetXwjNo(value); }
      }

      /// <summary>
      /// Every setter calls PrepareBuilder first and returns this, so calls can be chained.
      /// </summary>
      [global::System.CLSCompliant(false)]
      public Builder SetXwjNo(uint value) {
        PrepareBuilder();
        result.hasXwjNo = true;
        result.xwjNo_ = value;
        return this;
      }

      /// <summary>
      /// Resets both the flag and the value, so the field is neither written nor merged until set
      /// again.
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

      /// <summary>
      /// Returns the live, editable list of a private copy; changes made through it go straight
      /// into the message being built.
      /// </summary>
      public pbc::IPopsicleList<global::BTSPLUS.TAuxData> DataTypeList {
        get { return PrepareBuilder().dataType_; }
      }

      /// <summary>
      /// Read-only queries use result without PrepareBuilder, so they never trigger a copy.
      /// </summary>
      public int DataTypeCount {
        get { return result.DataTypeCount; }
      }

      public global::BTSPLUS.TAuxData GetDataType(int index) {
        return result.GetDataType(index);
      }

      /// <summary>
      /// Rejects null before copying; an index outside the current list throws from the list.
      /// </summary>
      public Builder SetDataType(int index, global::BTSPLUS.TAuxData value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.dataType_[index] = value;
        return this;
      }

      /// <summary>
      /// Builds the nested Builder now, so later changes to that Builder do not affect this list.
      /// </summary>
      public Builder SetDataType(int index, global::BTSPLUS.TAuxData.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.dataType_[index] = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Null is rejected so the list never holds a null element for WriteTo and size calculation
      /// to trip over.
      /// </summary>
      public Builder AddDataType(global::BTSPLUS.TAuxData value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.dataType_.Add(value);
        return this;
      }

      public Builder AddDataType(global::BTSPLUS.TAuxData.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.dataType_.Add(builderForValue.Build());
        return this;
      }

      /// <summary>
      /// Appends all given values through the list's Add overload for sequences.
      /// </summary>
      public Builder AddRangeDataType(scg::IEnumerable<global::BTSPLUS.TAuxData> values) {
        PrepareBuilder();
        result.dataType_.Add(values);
        return this;
      }

      /// <summary>
      /// Empties the private copy's list; messages built earlier keep their own frozen lists.
      /// </summary>
      public Builder ClearDataType() {
        PrepareBuilder();
        result.dataType_.Clear();
        return this;
      }

      /// <summary>
      /// Live editable list of floats on a private copy, like DataTypeList.
      /// </summary>
      public pbc::IPopsicleList<float> ChgCurRangeList {
        get { return PrepareBuilder().chgCurRange_; }
      }

      public int ChgCurRangeCount {
        get { return result.ChgCurRangeCount; }
      }

      public float GetChgCurRange(int index) {
        return result.GetChgCurRange(index);
      }

      /// <summary>
      /// Floats need no null check; the index must be inside the current list.
      /// </summary>
      public Builder SetChgCurRange(int index, float value) {
        PrepareBuilder();
        result.chgCurRange_[index] = value;
        return this;
      }

      public Builder AddChgCurRange(float value) {
        PrepareBuilder();
        result.chgCurRange_.Add(value);
        return this;
      }

      public Builder AddRangeChgCurRange(scg::IEnumerable<float> values) {
        PrepareBuilder();
        result.chgCurRange_.Add(values);
        return this;
      }

      public Builder ClearChgCurRange() {
        PrepareBuilder();
        result.chgCurRange_.Clear();
        return this;
      }

      public pbc::IPopsicleList<float> DchgCurRangeList {
        get { return PrepareBuilder().dchgCurRange_; }
      }

      public int DchgCurRangeCount {
        get { return result.DchgCurRangeCount; }
      }

      public float GetDchgCurRange(int index) {
        return result.GetDchgCurRange(index);
      }

      public Builder SetDchgCurRange(int index, float value) {
        PrepareBuilder();
        result.dchgCurRange_[index] = value;
        return this;
      }

      public Builder AddDchgCurRange(float value) {
        PrepareBuilder();
        result.dchgCurRange_.Add(value);
        return this;
      }

      public Builder AddRangeDchgCurRange(scg::IEnumerable<float> values) {
        PrepareBuilder();
        result.dchgCurRange_.Add(values);
        return this;
      }

      public Builder ClearDchgCurRange() {
        PrepareBuilder();
        result.dchgCurRange_.Clear();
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
      /// Any float is stored, including 0F and NaN; the presence flag, not the value, decides
      /// whether it is written.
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
      /// Null is rejected, keeping the invariant that byte fields hold a ByteString, empty when
      /// unset.
      /// </summary>
      public Builder SetGuidNo(pb::ByteString value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasGuidNo = true;
        result.guidNo_ = value;
        return this;
      }

      /// <summary>
      /// Resets to the empty ByteString instead of null, matching the field's initial value.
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

      public bool HasLanguage {
        get { return result.hasLanguage; }
      }

      [global::System.CLSCompliant(false)]
      public uint Language {
        get { return result.Language; }
        set { SetLanguage(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetLanguage(uint value) {
        PrepareBuilder();
        result.hasLanguage = true;
        result.language_ = value;
        return this;
      }

      public Builder ClearLanguage() {
        PrepareBuilder();
        result.hasLanguage = false;
        result.language_ = 0;
        return this;
      }

      public bool HasXwjType {
        get { return result.hasXwjType; }
      }

      public global::BTSPLUS.TProtoXWJType XwjType {
        get { return result.XwjType; }
        set { SetXwjType(value); }
      }

      /// <summary>
      /// The value is stored as given, with no check that it is a defined member of TProtoXWJType.
      /// </summary>
      public Builder SetXwjType(global::BTSPLUS.TProtoXWJType value) {
        PrepareBuilder();
        result.hasXwjType = true;
        result.xwjType_ = value;
        return this;
      }

      /// <summary>
      /// Resets to txtUndefine and clears the flag, so the field is not written until set again.
      /// </summary>
      public Builder ClearXwjType() {
        PrepareBuilder();
        result.hasXwjType = false;
        result.xwjType_ = global::BTSPLUS.TProtoXWJType.txtUndefine;
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
