/*
 * Defines the SmbusItem protocol buffer message and its nested Builder. The message is an
 * immutable record: scalar fields named for a chip, a register and read and write settings, a byte
 * string, and a repeated list of BitItem messages. Builder shares a result instance until the
 * first change, copies it on write, and freezes it again on BuildPartial, so a built SmbusItem
 * never changes afterwards. Parsing runs from the static ParseFrom overloads into
 * Builder.MergeFrom(ICodedInputStream), which dispatches on wire tags into result's fields.
 * Serialization runs through WriteTo, which writes each field whose has-flag is set, in
 * field-number order.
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
  /// Message SmbusItem of ProtocDbcBase.proto (BTSCS.ProtocDbcBase), fields and numbers as its embedded descriptor gives them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class SmbusItem : pb::GeneratedMessage<SmbusItem, SmbusItem.Builder> {
    /// <summary>
    /// Shared empty message with every has-flag false and a frozen BitData list. New builders and
    /// Clear point at it without allocating, and MergeFrom skips it by a reference check.
    /// </summary>
    private static readonly SmbusItem defaultInstance;

    /// <summary>
    /// Field names kept in ordinal sort order so that MergeFrom can find one with
    /// Array.BinarySearch. Adding or renaming a name without keeping the sort order breaks lookups
    /// by name.
    /// </summary>
    private static readonly string[] _smbusItemFieldNames;

    /// <summary>
    /// Wire tag for the name at the same index: field number shifted left three bits, plus the wire
    /// type. Index 0, AdjacentInterval, is 25&lt;&lt;3|0 = 200 (varint), and index 1, BitData, is
    /// 15&lt;&lt;3|2 = 122 (length-delimited). The two arrays must stay parallel.
    /// </summary>
    private static readonly uint[] _smbusItemFieldTags;

    /// <summary>
    /// Runs once, before SmbusItem is first used, so defaultInstance and both lookup tables exist
    /// before any builder or parse needs them.
    /// </summary>
    static SmbusItem() {
      // MakeReadOnly freezes the shared instance's BitData list, so nothing can append to the
      // default message.
      defaultInstance = new SmbusItem().MakeReadOnly();
      _smbusItemFieldNames = new string[] { "AdjacentInterval", "BitData", "ChipAddress", "ChipAddressLen", "ChipComment", "ChipName", "ChipType", "CommFrequency", "InterfaceID", "Producer", "ReadInterval", "ReadLen", "ReadMode", "ReadNum", "ReadWrite", "RegisterAddress", "RegisterComment", "RegisterLength", "RegisterName", "SendIndex", "SignalType", "WriteData", "WriteInterval", "WriteMode", "WriteNum",  };
      _smbusItemFieldTags = new uint[] { 200, 122, 48, 56, 74, 34, 42, 24, 8, 66, 152, 144, 128, 136, 104, 88, 114, 96, 82, 192, 16, 186, 176, 160, 168,  };
      // Reading ProtocDbcBase.Descriptor makes that class's static initialization run now, so
      // Descriptor and InternalFieldAccessors find its static fields set. The result of the
      // comparison is discarded.
      object.ReferenceEquals(global::BTSCS.ProtocDbcBase.Descriptor, null);
    }

    /// <summary>
    /// Private, so instances come only from the static initializer and from Builder.PrepareBuilder.
    /// </summary>
    private SmbusItem() { }

    public static SmbusItem DefaultInstance {
      get { return defaultInstance; }
    }

    /// <summary>
    /// Both default-instance properties return the same shared empty message.
    /// </summary>
    public override SmbusItem DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    /// <summary>
    /// Lets base-class code get the concrete type without a cast.
    /// </summary>
    protected override SmbusItem ThisMessage {
      get { return this; }
    }

    /// <summary>
    /// The descriptor and the accessor table both live on ProtocDbcBase; the base class uses them
    /// for access by descriptor rather than through these fields.
    /// </summary>
    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSCS.ProtocDbcBase.internal__static_BTSCS_SmbusItem__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<SmbusItem, SmbusItem.Builder> InternalFieldAccessors {
      get { return global::BTSCS.ProtocDbcBase.internal__static_BTSCS_SmbusItem__FieldAccessorTable; }
    }

    /// <summary>
    /// Each scalar field has a number constant, a has-flag, a backing value that starts at its
    /// default (0, an empty string or ByteString.Empty) and a read-only getter. The flag, not the
    /// value, decides whether the field is written, so a field explicitly set to 0 still goes on
    /// the wire.
    /// </summary>
    public const int InterfaceIDFieldNumber = 1;

    /// <summary>
    /// Set only by the builder or by the parser; it tells a field set to 0 apart from one never
    /// set.
    /// </summary>
    private bool hasInterfaceID;

    private uint interfaceID_ = 0;

    public bool HasInterfaceID {
      get { return hasInterfaceID; }
    }

    /// <summary>
    /// Marked non-CLS-compliant because uint is not a CLS type; the same applies to every uint
    /// property in this class.
    /// </summary>
    [global::System.CLSCompliant(false)]
    public uint InterfaceID {
      get { return interfaceID_; }
    }

    public const int SignalTypeFieldNumber = 2;

    private bool hasSignalType;

    private uint signalType_ = 0;

    public bool HasSignalType {
      get { return hasSignalType; }
    }

    [global::System.CLSCompliant(false)]
    public uint SignalType {
      get { return signalType_; }
    }

    public const int CommFrequencyFieldNumber = 3;

    private bool hasCommFrequency;

    private uint commFrequency_ = 0;

    public bool HasCommFrequency {
      get { return hasCommFrequency; }
    }

    [global::System.CLSCompliant(false)]
    public uint CommFrequency {
      get { return commFrequency_; }
    }

    public const int ChipNameFieldNumber = 4;

    private bool hasChipName;

    /// <summary>
    /// Starts as an empty string so that ChipName never returns null, even when HasChipName is
    /// false.
    /// </summary>
    private string chipName_ = "";

    public bool HasChipName {
      get { return hasChipName; }
    }

    /// <summary>
    /// Returns the stored string or the empty default; check HasChipName to tell the two apart.
    /// </summary>
    public string ChipName {
      get { return chipName_; }
    }

    public const int ChipTypeFieldNumber = 5;

    private bool hasChipType;

    private string chipType_ = "";

    public bool HasChipType {
      get { return hasChipType; }
    }

    public string ChipType {
      get { return chipType_; }
    }

    public const int ChipAddressFieldNumber = 6;

    private bool hasChipAddress;

    private uint chipAddress_ = 0;

    public bool HasChipAddress {
      get { return hasChipAddress; }
    }

    [global::System.CLSCompliant(false)]
    public uint ChipAddress {
      get { return chipAddress_; }
    }

    public const int ChipAddressLenFieldNumber = 7;

    private bool hasChipAddressLen;

    private uint chipAddressLen_ = 0;

    public bool HasChipAddressLen {
      get { return hasChipAddressLen; }
    }

    [global::System.CLSCompliant(false)]
    public uint ChipAddressLen {
      get { return chipAddressLen_; }
    }

    public const int ProducerFieldNumber = 8;

    private bool hasProducer;

    private string producer_ = "";

    public bool HasProducer {
      get { return hasProducer; }
    }

    public string Producer {
      get { return producer_; }
    }

    public const int ChipCommentFieldNumber = 9;

    private bool hasChipComment;

    private string chipComment_ = "";

    public bool HasChipComment {
      get { return hasChipComment; }
    }

    public string ChipComment {
      get { return chipComment_; }
    }

    public const int RegisterNameFieldNumber = 10;

    private bool hasRegisterName;

    private string registerName_ = "";

    public bool HasRegisterName {
      get { return hasRegisterName; }
    }

    public string RegisterName {
      get { return registerName_; }
    }

    public const int RegisterAddressFieldNumber = 11;

    private bool hasRegisterAddress;

    private uint registerAddress_ = 0;

    public bool HasRegisterAddress {
      get { return hasRegisterAddress; }
    }

    [global::System.CLSCompliant(false)]
    public uint RegisterAddress {
      get { return registerAddress_; }
    }

    public const int RegisterLengthFieldNumber = 12;

    private bool hasRegisterLength;

    private uint registerLength_ = 0;

    public bool HasRegisterLength {
      get { return hasRegisterLength; }
    }

    [global::System.CLSCompliant(false)]
    public uint RegisterLength {
      get { return registerLength_; }
    }

    public const int ReadWriteFieldNumber = 13;

    private bool hasReadWrite;

    private uint readWrite_ = 0;

    public bool HasReadWrite {
      get { return hasReadWrite; }
    }

    [global::System.CLSCompliant(false)]
    public uint ReadWrite {
      get { return readWrite_; }
    }

    public const int RegisterCommentFieldNumber = 14;

    private bool hasRegisterComment;

    private string registerComment_ = "";

    public bool HasRegisterComment {
      get { return hasRegisterComment; }
    }

    public string RegisterComment {
      get { return registerComment_; }
    }

    public const int BitDataFieldNumber = 15;

    /// <summary>
    /// BitData has no has-flag: an empty list means the field is absent. Each instance owns its own
    /// list, and MakeReadOnly freezes it once the message is built.
    /// </summary>
    private pbc::PopsicleList<global::BTSCS.BitItem> bitData_ = new pbc::PopsicleList<global::BTSCS.BitItem>();

    public scg::IList<global::BTSCS.BitItem> BitDataList {
      // Wraps the list read-only, so callers of a built message cannot add to it.
      get { return pbc::Lists.AsReadOnly(bitData_); }
    }

    public int BitDataCount {
      get { return bitData_.Count; }
    }

    /// <summary>
    /// The index must lie in 0..BitDataCount-1.
    /// </summary>
    public global::BTSCS.BitItem GetBitData(int index) {
      return bitData_[index];
    }

    public const int ReadModeFieldNumber = 16;

    private bool hasReadMode;

    private uint readMode_ = 0;

    public bool HasReadMode {
      get { return hasReadMode; }
    }

    [global::System.CLSCompliant(false)]
    public uint ReadMode {
      get { return readMode_; }
    }

    public const int ReadNumFieldNumber = 17;

    private bool hasReadNum;

    private uint readNum_ = 0;

    public bool HasReadNum {
      get { return hasReadNum; }
    }

    [global::System.CLSCompliant(false)]
    public uint ReadNum {
      get { return readNum_; }
    }

    public const int ReadLenFieldNumber = 18;

    private bool hasReadLen;

    private uint readLen_ = 0;

    public bool HasReadLen {
      get { return hasReadLen; }
    }

    [global::System.CLSCompliant(false)]
    public uint ReadLen {
      get { return readLen_; }
    }

    public const int ReadIntervalFieldNumber = 19;

    private bool hasReadInterval;

    private uint readInterval_ = 0;

    public bool HasReadInterval {
      get { return hasReadInterval; }
    }

    [global::System.CLSCompliant(false)]
    public uint ReadInterval {
      get { return readInterval_; }
    }

    public const int WriteModeFieldNumber = 20;

    private bool hasWriteMode;

    private uint writeMode_ = 0;

    public bool HasWriteMode {
      get { return hasWriteMode; }
    }

    [global::System.CLSCompliant(false)]
    public uint WriteMode {
      get { return writeMode_; }
    }

    public const int WriteNumFieldNumber = 21;

    private bool hasWriteNum;

    private uint writeNum_ = 0;

    public bool HasWriteNum {
      get { return hasWriteNum; }
    }

    [global::System.CLSCompliant(false)]
    public uint WriteNum {
      get { return writeNum_; }
    }

    public const int WriteIntervalFieldNumber = 22;

    private bool hasWriteInterval;

    private uint writeInterval_ = 0;

    public bool HasWriteInterval {
      get { return hasWriteInterval; }
    }

    [global::System.CLSCompliant(false)]
    public uint WriteInterval {
      get { return writeInterval_; }
    }

    public const int WriteDataFieldNumber = 23;

    private bool hasWriteData;

    /// <summary>
    /// Starts as ByteString.Empty, so WriteData is never null even when unset.
    /// </summary>
    private pb::ByteString writeData_ = pb::ByteString.Empty;

    public bool HasWriteData {
      get { return hasWriteData; }
    }

    public pb::ByteString WriteData {
      get { return writeData_; }
    }

    public const int SendIndexFieldNumber = 24;

    private bool hasSendIndex;

    private uint sendIndex_ = 0;

    public bool HasSendIndex {
      get { return hasSendIndex; }
    }

    [global::System.CLSCompliant(false)]
    public uint SendIndex {
      get { return sendIndex_; }
    }

    public const int AdjacentIntervalFieldNumber = 25;

    private bool hasAdjacentInterval;

    private uint adjacentInterval_ = 0;

    public bool HasAdjacentInterval {
      get { return hasAdjacentInterval; }
    }

    [global::System.CLSCompliant(false)]
    public uint AdjacentInterval {
      get { return adjacentInterval_; }
    }

    /// <summary>
    /// True only when the ten required fields are set and every BitItem reports itself initialized.
    /// The required fields are InterfaceID, SignalType, CommFrequency, ChipName, ChipAddress,
    /// ChipAddressLen, RegisterName, RegisterAddress, RegisterLength and ReadWrite; the others are
    /// optional. Checks stop at the first field that is missing, and an empty BitData list passes.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasInterfaceID) return false;
        if (!hasSignalType) return false;
        if (!hasCommFrequency) return false;
        if (!hasChipName) return false;
        if (!hasChipAddress) return false;
        if (!hasChipAddressLen) return false;
        if (!hasRegisterName) return false;
        if (!hasRegisterAddress) return false;
        if (!hasRegisterLength) return false;
        if (!hasReadWrite) return false;
        // A single uninitialized element makes the whole message uninitialized.
        foreach (global::BTSCS.BitItem element in BitDataList) {
          if (!element.IsInitialized) return false;
        }
        return true;
      }
    }

    /// <summary>
    /// Writes the set fields in ascending field-number order, then any unknown fields kept from
    /// parsing. The field_names indexes are positions in the sorted name table, not field numbers:
    /// InterfaceID is field 1 but name index 8.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills the size cache before writing; the returned value is not used here.
      CalcSerializedSize();
      string[] field_names = _smbusItemFieldNames;
      if (hasInterfaceID) {
        output.WriteUInt32(1, field_names[8], InterfaceID);
      }
      if (hasSignalType) {
        output.WriteUInt32(2, field_names[20], SignalType);
      }
      if (hasCommFrequency) {
        output.WriteUInt32(3, field_names[7], CommFrequency);
      }
      if (hasChipName) {
        output.WriteString(4, field_names[5], ChipName);
      }
      if (hasChipType) {
        output.WriteString(5, field_names[6], ChipType);
      }
      if (hasChipAddress) {
        output.WriteUInt32(6, field_names[2], ChipAddress);
      }
      if (hasChipAddressLen) {
        output.WriteUInt32(7, field_names[3], ChipAddressLen);
      }
      if (hasProducer) {
        output.WriteString(8, field_names[9], Producer);
      }
      if (hasChipComment) {
        output.WriteString(9, field_names[4], ChipComment);
      }
      if (hasRegisterName) {
        output.WriteString(10, field_names[18], RegisterName);
      }
      if (hasRegisterAddress) {
        output.WriteUInt32(11, field_names[15], RegisterAddress);
      }
      if (hasRegisterLength) {
        output.WriteUInt32(12, field_names[17], RegisterLength);
      }
      if (hasReadWrite) {
        output.WriteUInt32(13, field_names[14], ReadWrite);
      }
      if (hasRegisterComment) {
        output.WriteString(14, field_names[16], RegisterComment);
      }
      // The whole list is written under field 15, one length-delimited entry per element; an empty
      // list writes nothing.
      if (bitData_.Count > 0) {
        output.WriteMessageArray(15, field_names[1], bitData_);
      }
      if (hasReadMode) {
        output.WriteUInt32(16, field_names[12], ReadMode);
      }
      if (hasReadNum) {
        output.WriteUInt32(17, field_names[13], ReadNum);
      }
      if (hasReadLen) {
        output.WriteUInt32(18, field_names[11], ReadLen);
      }
      if (hasReadInterval) {
        output.WriteUInt32(19, field_names[10], ReadInterval);
      }
      if (hasWriteMode) {
        output.WriteUInt32(20, field_names[23], WriteMode);
      }
      if (hasWriteNum) {
        output.WriteUInt32(21, field_names[24], WriteNum);
      }
      if (hasWriteInterval) {
        output.WriteUInt32(22, field_names[22], WriteInterval);
      }
      // Written even when it is an empty ByteString, as long as the flag is set.
      if (hasWriteData) {
        output.WriteBytes(23, field_names[21], WriteData);
      }
      if (hasSendIndex) {
        output.WriteUInt32(24, field_names[19], SendIndex);
      }
      if (hasAdjacentInterval) {
        output.WriteUInt32(25, field_names[0], AdjacentInterval);
      }
      // Unknown fields go last, so data whose tags are not in this message survives a
      // parse-then-write round trip.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// A value of -1 means the size has not been computed yet. The cache is never cleared, so the
    /// size must not be taken until the builder has finished changing the instance.
    /// </summary>
    private int memoizedSerializedSize = -1;

    /// <summary>
    /// Returns the cached value when one exists; otherwise it computes the size once.
    /// </summary>
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        return CalcSerializedSize();
      }
    }

    /// <summary>
    /// Sums, for each set field, the encoded size of its tag plus its value, as CodedOutputStream
    /// reckons it. Each BitItem adds its tag and length-prefixed body, and the unknown fields are
    /// added at the end. Example: with only InterfaceID = 5 set, the size is 1 tag byte plus 1
    /// varint byte = 2.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      // Repeated calls, including the one inside WriteTo, return the cached size.
      if (size != -1) return size;

      size = 0;
      if (hasInterfaceID) {
        size += pb::CodedOutputStream.ComputeUInt32Size(1, InterfaceID);
      }
      if (hasSignalType) {
        size += pb::CodedOutputStream.ComputeUInt32Size(2, SignalType);
      }
      if (hasCommFrequency) {
        size += pb::CodedOutputStream.ComputeUInt32Size(3, CommFrequency);
      }
      if (hasChipName) {
        size += pb::CodedOutputStream.ComputeStringSize(4, ChipName);
      }
      if (hasChipType) {
        size += pb::CodedOutputStream.ComputeStringSize(5, ChipType);
      }
      if (hasChipAddress) {
        size += pb::CodedOutputStream.ComputeUInt32Size(6, ChipAddress);
      }
      if (hasChipAddressLen) {
        size += pb::CodedOutputStream.ComputeUInt32Size(7, ChipAddressLen);
      }
      if (hasProducer) {
        size += pb::CodedOutputStream.ComputeStringSize(8, Producer);
      }
      if (hasChipComment) {
        size += pb::CodedOutputStream.ComputeStringSize(9, ChipComment);
      }
      if (hasRegisterName) {
        size += pb::CodedOutputStream.ComputeStringSize(10, RegisterName);
      }
      if (hasRegisterAddress) {
        size += pb::CodedOutputStream.ComputeUInt32Size(11, RegisterAddress);
      }
      if (hasRegisterLength) {
        size += pb::CodedOutputStream.ComputeUInt32Size(12, RegisterLength);
      }
      if (hasReadWrite) {
        size += pb::CodedOutputStream.ComputeUInt32Size(13, ReadWrite);
      }
      if (hasRegisterComment) {
        size += pb::CodedOutputStream.ComputeStringSize(14, RegisterComment);
      }
      // Every element counts; an empty list adds nothing.
      foreach (global::BTSCS.BitItem element in BitDataList) {
        size += pb::CodedOutputStream.ComputeMessageSize(15, element);
      }
      if (hasReadMode) {
        size += pb::CodedOutputStream.ComputeUInt32Size(16, ReadMode);
      }
      if (hasReadNum) {
        size += pb::CodedOutputStream.ComputeUInt32Size(17, ReadNum);
      }
      if (hasReadLen) {
        size += pb::CodedOutputStream.ComputeUInt32Size(18, ReadLen);
      }
      if (hasReadInterval) {
        size += pb::CodedOutputStream.ComputeUInt32Size(19, ReadInterval);
      }
      if (hasWriteMode) {
        size += pb::CodedOutputStream.ComputeUInt32Size(20, WriteMode);
      }
      if (hasWriteNum) {
        size += pb::CodedOutputStream.ComputeUInt32Size(21, WriteNum);
      }
      if (hasWriteInterval) {
        size += pb::CodedOutputStream.ComputeUInt32Size(22, WriteInterval);
      }
      // Counts the length prefix plus the bytes; an empty ByteString still costs its tag and one
      // length byte.
      if (hasWriteData) {
        size += pb::CodedOutputStream.ComputeBytesSize(23, WriteData);
      }
      if (hasSendIndex) {
        size += pb::CodedOutputStream.ComputeUInt32Size(24, SendIndex);
      }
      if (hasAdjacentInterval) {
        size += pb::CodedOutputStream.ComputeUInt32Size(25, AdjacentInterval);
      }
      // Unknown fields are included, so the total matches exactly what WriteTo emits.
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// Every ParseFrom overload creates a fresh builder, merges the whole input into it and
    /// finishes with BuildParsed. BuildParsed rejects a message whose IsInitialized is false, so
    /// input that lacks a required field fails instead of returning a partial message.
    /// </summary>
    public static SmbusItem ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    /// <summary>
    /// The extension registry is passed down to the stream merge, which hands it on to BitItem
    /// parsing and to unknown-field handling.
    /// </summary>
    public static SmbusItem ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// A byte array goes through the same path as a ByteString.
    /// </summary>
    public static SmbusItem ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static SmbusItem ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Reads the stream to its end as a single message.
    /// </summary>
    public static SmbusItem ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static SmbusItem ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static SmbusItem ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static SmbusItem ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// The delimited variants read a varint length prefix first and parse only that many bytes, so
    /// several messages can follow one another in one stream.
    /// </summary>
    public static SmbusItem ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static SmbusItem ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Freezes the only mutable member, the BitData list. Scalar fields can be written only through
    /// a builder, and the builder's resultIsReadOnly flag keeps it from writing to a frozen
    /// instance.
    /// </summary>
    private SmbusItem MakeReadOnly() {
      bitData_.MakeReadOnly();
      return this;
    }

    /// <summary>
    /// Starts an empty builder that shares DefaultInstance.
    /// </summary>
    public static Builder CreateBuilder() { return new Builder(); }

    /// <summary>
    /// Starts a builder that shares this message; the first change copies it, so this message stays
    /// as it is.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    /// <summary>
    /// Same as ToBuilder, called on the prototype.
    /// </summary>
    public static Builder CreateBuilder(SmbusItem prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<SmbusItem, SmbusItem.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      /// <summary>
      /// New builders share DefaultInstance; nothing is allocated until PrepareBuilder runs.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// Shares cloneFrom without copying it. The read-only flag makes the first change copy it, so
      /// the prototype is never modified.
      /// </summary>
      internal Builder(SmbusItem cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result may be a shared or frozen instance that must not change. Every mutating
      /// method calls PrepareBuilder first, which clears it.
      /// </summary>
      private bool resultIsReadOnly;

      /// <summary>
      /// The message being built. After BuildPartial it is the same object the caller holds, which
      /// is why it is frozen at that point.
      /// </summary>
      private SmbusItem result;

      /// <summary>
      /// Copy-on-write: when result is shared, it is replaced with a new instance and the old
      /// contents are merged in. The flag must be cleared before MergeFrom, because MergeFrom calls
      /// PrepareBuilder itself and would otherwise copy again without end. When original is
      /// DefaultInstance, MergeFrom returns at once and result stays empty.
      /// </summary>
      private SmbusItem PrepareBuilder() {
        if (resultIsReadOnly) {
          SmbusItem original = result;
          result = new SmbusItem();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      /// <summary>
      /// Reads result as it is, without copying.
      /// </summary>
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      /// <summary>
      /// The base builder reaches the message through this property, which forces a private copy
      /// first so it can be changed.
      /// </summary>
      protected override SmbusItem MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Drops all fields, the list and the unknown fields at once by pointing back at
      /// DefaultInstance; the previous result is left untouched.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A shared result can simply be shared again. A private result is copied by merging it into
      /// a new builder, so the two builders never touch the same instance. The new builder's list
      /// starts empty, so appending during the merge gives a list equal to this one.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      /// <summary>
      /// Both builder-side properties forward to the message type's statics.
      /// </summary>
      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSCS.SmbusItem.Descriptor; }
      }

      public override SmbusItem DefaultInstanceForType {
        get { return SmbusItem.DefaultInstance; }
      }

      /// <summary>
      /// Freezes result and hands it out without checking IsInitialized. After this, any setter
      /// copies before changing, so the returned message stays as built. A second call with no
      /// changes in between returns the same instance.
      /// </summary>
      public override SmbusItem BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Messages of the same type take the field-by-field path below; any other message goes to
      /// the base-class merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is SmbusItem) {
          return MergeFrom((SmbusItem) other);
        } else {
          // The base merge works through descriptors; the return value is ignored and this builder
          // is returned.
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Overwrites each scalar field that other has set and leaves the rest, appends other's
      /// BitData to the current list, and merges the unknown fields. Example: this builder has
      /// ChipName "A" and BitData [x]; other has ChipName "B", no ChipType and BitData [y, z]. The
      /// result has ChipName "B", keeps this builder's ChipType, and has BitData [x, y, z].
      /// </summary>
      public override Builder MergeFrom(SmbusItem other) {
        // Merging the empty default changes nothing, so the method returns before forcing a copy.
        if (other == SmbusItem.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasInterfaceID) {
          // Goes through the public setter, which also calls PrepareBuilder; the repeat does
          // nothing because the flag is already clear.
          InterfaceID = other.InterfaceID;
        }
        if (other.HasSignalType) {
          SignalType = other.SignalType;
        }
        if (other.HasCommFrequency) {
          CommFrequency = other.CommFrequency;
        }
        if (other.HasChipName) {
          ChipName = other.ChipName;
        }
        if (other.HasChipType) {
          ChipType = other.ChipType;
        }
        if (other.HasChipAddress) {
          ChipAddress = other.ChipAddress;
        }
        if (other.HasChipAddressLen) {
          ChipAddressLen = other.ChipAddressLen;
        }
        if (other.HasProducer) {
          Producer = other.Producer;
        }
        if (other.HasChipComment) {
          ChipComment = other.ChipComment;
        }
        if (other.HasRegisterName) {
          RegisterName = other.RegisterName;
        }
        if (other.HasRegisterAddress) {
          RegisterAddress = other.RegisterAddress;
        }
        if (other.HasRegisterLength) {
          RegisterLength = other.RegisterLength;
        }
        if (other.HasReadWrite) {
          ReadWrite = other.ReadWrite;
        }
        if (other.HasRegisterComment) {
          RegisterComment = other.RegisterComment;
        }
        // Appends rather than replaces; the added elements are the same BitItem objects that other
        // holds.
        if (other.bitData_.Count != 0) {
          result.bitData_.Add(other.bitData_);
        }
        if (other.HasReadMode) {
          ReadMode = other.ReadMode;
        }
        if (other.HasReadNum) {
          ReadNum = other.ReadNum;
        }
        if (other.HasReadLen) {
          ReadLen = other.ReadLen;
        }
        if (other.HasReadInterval) {
          ReadInterval = other.ReadInterval;
        }
        if (other.HasWriteMode) {
          WriteMode = other.WriteMode;
        }
        if (other.HasWriteNum) {
          WriteNum = other.WriteNum;
        }
        if (other.HasWriteInterval) {
          WriteInterval = other.WriteInterval;
        }
        if (other.HasWriteData) {
          // The ByteString is assigned as it is, not copied into a new buffer.
          WriteData = other.WriteData;
        }
        if (other.HasSendIndex) {
          SendIndex = other.SendIndex;
        }
        if (other.HasAdjacentInterval) {
          AdjacentInterval = other.AdjacentInterval;
        }
        // Unknown fields are merged last, combining both sets.
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      /// <summary>
      /// Without a registry, the empty registry is used.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tag after tag until the stream reports no more, storing each known field straight
      /// into result and keeping everything else as unknown fields. When a scalar tag appears
      /// twice, the later value overwrites the earlier one.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        // Makes result private before the ref arguments below write into it and bypass the
        // setters.
        PrepareBuilder();
        // Created only when needed and seeded from the existing UnknownFields, so unknown data
        // gathered earlier is kept; it stays null when every field is recognized.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // Tag 0 with a name comes from inputs that identify fields by name. The name is turned
          // into its wire tag through the sorted tables, for example "ChipName" is index 5, which
          // gives tag 34. A name not in the table is kept as an unknown field, and the loop moves
          // to the next field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_smbusItemFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _smbusItemFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          // Dispatches on the full tag, so a known field number that arrives with a different wire
          // type does not match a case.
          switch (tag) {
            case 0: {
              // A literal tag 0 is never a valid field and throws.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message's fields inside an enclosing group; the
              // collected unknown fields are stored before the early return.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              // Any other unmatched tag, including a known field number with an unexpected wire
              // type, is kept as an unknown field rather than dropped.
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              // ReadUInt32 fills the field by reference, and its return value sets the has-flag,
              // so the value and the flag change together.
              result.hasInterfaceID = input.ReadUInt32(ref result.interfaceID_);
              break;
            }
            case 16: {
              result.hasSignalType = input.ReadUInt32(ref result.signalType_);
              break;
            }
            case 24: {
              result.hasCommFrequency = input.ReadUInt32(ref result.commFrequency_);
              break;
            }
            case 34: {
              // String fields use tag number<<3|2; here 4<<3|2 = 34.
              result.hasChipName = input.ReadString(ref result.chipName_);
              break;
            }
            case 42: {
              result.hasChipType = input.ReadString(ref result.chipType_);
              break;
            }
            case 48: {
              result.hasChipAddress = input.ReadUInt32(ref result.chipAddress_);
              break;
            }
            case 56: {
              result.hasChipAddressLen = input.ReadUInt32(ref result.chipAddressLen_);
              break;
            }
            case 66: {
              result.hasProducer = input.ReadString(ref result.producer_);
              break;
            }
            case 74: {
              result.hasChipComment = input.ReadString(ref result.chipComment_);
              break;
            }
            case 82: {
              result.hasRegisterName = input.ReadString(ref result.registerName_);
              break;
            }
            case 88: {
              result.hasRegisterAddress = input.ReadUInt32(ref result.registerAddress_);
              break;
            }
            case 96: {
              result.hasRegisterLength = input.ReadUInt32(ref result.registerLength_);
              break;
            }
            case 104: {
              result.hasReadWrite = input.ReadUInt32(ref result.readWrite_);
              break;
            }
            case 114: {
              result.hasRegisterComment = input.ReadString(ref result.registerComment_);
              break;
            }
            case 122: {
              // Adds each parsed BitItem to the list, using BitItem.DefaultInstance as the
              // template; every further occurrence of tag 122 appends again.
              input.ReadMessageArray(tag, field_name, result.bitData_, global::BTSCS.BitItem.DefaultInstance, extensionRegistry);
              break;
            }
            case 128: {
              result.hasReadMode = input.ReadUInt32(ref result.readMode_);
              break;
            }
            case 136: {
              result.hasReadNum = input.ReadUInt32(ref result.readNum_);
              break;
            }
            case 144: {
              result.hasReadLen = input.ReadUInt32(ref result.readLen_);
              break;
            }
            case 152: {
              result.hasReadInterval = input.ReadUInt32(ref result.readInterval_);
              break;
            }
            case 160: {
              result.hasWriteMode = input.ReadUInt32(ref result.writeMode_);
              break;
            }
            case 168: {
              result.hasWriteNum = input.ReadUInt32(ref result.writeNum_);
              break;
            }
            case 176: {
              result.hasWriteInterval = input.ReadUInt32(ref result.writeInterval_);
              break;
            }
            case 186: {
              // WriteData arrives as a length-delimited byte string with tag 23<<3|2 = 186.
              result.hasWriteData = input.ReadBytes(ref result.writeData_);
              break;
            }
            case 192: {
              result.hasSendIndex = input.ReadUInt32(ref result.sendIndex_);
              break;
            }
            case 200: {
              result.hasAdjacentInterval = input.ReadUInt32(ref result.adjacentInterval_);
              break;
            }
          }
        }

        // At the end of input, the gathered unknown fields are attached before returning.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      /// <summary>
      /// Builder getters read result directly and never copy, so reading a shared result costs
      /// nothing.
      /// </summary>
      public bool HasInterfaceID {
        get { return result.hasInterfaceID; }
      }

      [global::System.CLSCompliant(false)]
      public uint InterfaceID {
        get { return result.InterfaceID; }
        // Assigning the property is the same as calling SetInterfaceID.
        set { SetInterfaceID(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetInterfaceID(uint value) {
        // Each setter copies a shared result before writing and sets the has-flag, so even a value
        // of 0 is then serialized.
        PrepareBuilder();
        result.hasInterfaceID = true;
        result.interfaceID_ = value;
        return this;
      }

      /// <summary>
      /// Clearing resets the value to its default and the flag to false. The field is then no
      /// longer written, and for a required field IsInitialized turns false again.
      /// </summary>
      public Builder ClearInterfaceID() {
        PrepareBuilder();
        result.hasInterfaceID = false;
        result.interfaceID_ = 0;
        return this;
      }

      public bool HasSignalType {
        get { return result.hasSignalType; }
      }

      [global::System.CLSCompliant(false)]
      public uint SignalType {
        get { return result.SignalType; }
        set { SetSignalType(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetSignalType(uint value) {
        PrepareBuilder();
        result.hasSignalType = true;
        result.signalType_ = value;
        return this;
      }

      public Builder ClearSignalType() {
        PrepareBuilder();
        result.hasSignalType = false;
        result.signalType_ = 0;
        return this;
      }

      public bool HasCommFrequency {
        get { return result.hasCommFrequency; }
      }

      [global::System.CLSCompliant(false)]
      public uint CommFrequency {
        get { return result.CommFrequency; }
        set { SetCommFrequency(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetCommFrequency(uint value) {
        PrepareBuilder();
        result.hasCommFrequency = true;
        result.commFrequency_ = value;
        return this;
      }

      public Builder ClearCommFrequency() {
        PrepareBuilder();
        result.hasCommFrequency = false;
        result.commFrequency_ = 0;
        return this;
      }

      public bool HasChipName {
        get { return result.hasChipName; }
      }

      public string ChipName {
        get { return result.ChipName; }
        set { SetChipName(value); }
      }

      public Builder SetChipName(string value) {
        // String, ByteString and BitItem arguments are null-checked before any copy, so a rejected
        // call leaves the builder unchanged.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasChipName = true;
        result.chipName_ = value;
        return this;
      }

      public Builder ClearChipName() {
        PrepareBuilder();
        result.hasChipName = false;
        result.chipName_ = "";
        return this;
      }

      public bool HasChipType {
        get { return result.hasChipType; }
      }

      public string ChipType {
        get { return result.ChipType; }
        set { SetChipType(value); }
      }

      /// <summary>
      /// ChipType is optional; leaving it unset does not affect IsInitialized.
      /// </summary>
      public Builder SetChipType(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasChipType = true;
        result.chipType_ = value;
        return this;
      }

      public Builder ClearChipType() {
        PrepareBuilder();
        result.hasChipType = false;
        result.chipType_ = "";
        return this;
      }

      public bool HasChipAddress {
        get { return result.hasChipAddress; }
      }

      [global::System.CLSCompliant(false)]
      public uint ChipAddress {
        get { return result.ChipAddress; }
        set { SetChipAddress(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetChipAddress(uint value) {
        PrepareBuilder();
        result.hasChipAddress = true;
        result.chipAddress_ = value;
        return this;
      }

      public Builder ClearChipAddress() {
        PrepareBuilder();
        result.hasChipAddress = false;
        result.chipAddress_ = 0;
        return this;
      }

      public bool HasChipAddressLen {
        get { return result.hasChipAddressLen; }
      }

      [global::System.CLSCompliant(false)]
      public uint ChipAddressLen {
        get { return result.ChipAddressLen; }
        set { SetChipAddressLen(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetChipAddressLen(uint value) {
        PrepareBuilder();
        result.hasChipAddressLen = true;
        result.chipAddressLen_ = value;
        return this;
      }

      public Builder ClearChipAddressLen() {
        PrepareBuilder();
        result.hasChipAddressLen = false;
        result.chipAddressLen_ = 0;
        return this;
      }

      public bool HasProducer {
        get { return result.hasProducer; }
      }

      public string Producer {
        get { return result.Producer; }
        set { SetProducer(value); }
      }

      public Builder SetProducer(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasProducer = true;
        result.producer_ = value;
        return this;
      }

      public Builder ClearProducer() {
        PrepareBuilder();
        result.hasProducer = false;
        result.producer_ = "";
        return this;
      }

      public bool HasChipComment {
        get { return result.hasChipComment; }
      }

      public string ChipComment {
        get { return result.ChipComment; }
        set { SetChipComment(value); }
      }

      public Builder SetChipComment(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasChipComment = true;
        result.chipComment_ = value;
        return this;
      }

      public Builder ClearChipComment() {
        PrepareBuilder();
        result.hasChipComment = false;
        result.chipComment_ = "";
        return this;
      }

      public bool HasRegisterName {
        get { return result.hasRegisterName; }
      }

      public string RegisterName {
        get { return result.RegisterName; }
        set { SetRegisterName(value); }
      }

      public Builder SetRegisterName(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasRegisterName = true;
        result.registerName_ = value;
        return this;
      }

      public Builder ClearRegisterName() {
        PrepareBuilder();
        result.hasRegisterName = false;
        result.registerName_ = "";
        return this;
      }

      public bool HasRegisterAddress {
        get { return result.hasRegisterAddress; }
      }

      [global::System.CLSCompliant(false)]
      public uint RegisterAddress {
        get { return result.RegisterAddress; }
        set { SetRegisterAddress(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetRegisterAddress(uint value) {
        PrepareBuilder();
        result.hasRegisterAddress = true;
        result.registerAddress_ = value;
        return this;
      }

      public Builder ClearRegisterAddress() {
        PrepareBuilder();
        result.hasRegisterAddress = false;
        result.registerAddress_ = 0;
        return this;
      }

      public bool HasRegisterLength {
        get { return result.hasRegisterLength; }
      }

      [global::System.CLSCompliant(false)]
      public uint RegisterLength {
        get { return result.RegisterLength; }
        set { SetRegisterLength(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetRegisterLength(uint value) {
        PrepareBuilder();
        result.hasRegisterLength = true;
        result.registerLength_ = value;
        return this;
      }

      public Builder ClearRegisterLength() {
        PrepareBuilder();
        result.hasRegisterLength = false;
        result.registerLength_ = 0;
        return this;
      }

      public bool HasReadWrite {
        get { return result.hasReadWrite; }
      }

      [global::System.CLSCompliant(false)]
      public uint ReadWrite {
        get { return result.ReadWrite; }
        set { SetReadWrite(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetReadWrite(uint value) {
        PrepareBuilder();
        result.hasReadWrite = true;
        result.readWrite_ = value;
        return this;
      }

      public Builder ClearReadWrite() {
        PrepareBuilder();
        result.hasReadWrite = false;
        result.readWrite_ = 0;
        return this;
      }

      public bool HasRegisterComment {
        get { return result.hasRegisterComment; }
      }

      public string RegisterComment {
        get { return result.RegisterComment; }
        set { SetRegisterComment(value); }
      }

      public Builder SetRegisterComment(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasRegisterComment = true;
        result.registerComment_ = value;
        return this;
      }

      public Builder ClearRegisterComment() {
        PrepareBuilder();
        result.hasRegisterComment = false;
        result.registerComment_ = "";
        return this;
      }

      /// <summary>
      /// Unlike the other getters, this one calls PrepareBuilder and returns the live list. Even
      /// reading it copies a shared result, and changes made through the list go straight into this
      /// builder's result.
      /// </summary>
      public pbc::IPopsicleList<global::BTSCS.BitItem> BitDataList {
        get { return PrepareBuilder().bitData_; }
      }

      /// <summary>
      /// Count and GetBitData read result without copying.
      /// </summary>
      public int BitDataCount {
        get { return result.BitDataCount; }
      }

      public global::BTSCS.BitItem GetBitData(int index) {
        return result.GetBitData(index);
      }

      /// <summary>
      /// Replaces an element that already exists rather than inserting one; the index must lie in
      /// 0..BitDataCount-1.
      /// </summary>
      public Builder SetBitData(int index, global::BTSCS.BitItem value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.bitData_[index] = value;
        return this;
      }

      public Builder SetBitData(int index, global::BTSCS.BitItem.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        // Stores the message that the sub-builder produces at this moment.
        result.bitData_[index] = builderForValue.Build();
        return this;
      }

      public Builder AddBitData(global::BTSCS.BitItem value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.bitData_.Add(value);
        return this;
      }

      public Builder AddBitData(global::BTSCS.BitItem.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.bitData_.Add(builderForValue.Build());
        return this;
      }

      /// <summary>
      /// Appends every element of values, in order, after the current ones.
      /// </summary>
      public Builder AddRangeBitData(scg::IEnumerable<global::BTSCS.BitItem> values) {
        PrepareBuilder();
        result.bitData_.Add(values);
        return this;
      }

      /// <summary>
      /// Empties the list in the private copy only; a shared original keeps its elements.
      /// </summary>
      public Builder ClearBitData() {
        PrepareBuilder();
        result.bitData_.Clear();
        return this;
      }

      public bool HasReadMode {
        get { return result.hasReadMode; }
      }

      [global::System.CLSCompliant(false)]
      public uint ReadMode {
        get { return result.ReadMode; }
        set { SetReadMode(value); }
      }

      /// <summary>
      /// The read and write settings from ReadMode to WriteInterval are optional, so setting or
      /// clearing them never changes IsInitialized.
      /// </summary>
      [global::System.CLSCompliant(false)]
      public Builder SetReadMode(uint value) {
        PrepareBuilder();
        result.hasReadMode = true;
        result.readMode_ = value;
        return this;
      }

      public Builder ClearReadMode() {
        PrepareBuilder();
        result.hasReadMode = false;
        result.readMode_ = 0;
        return this;
      }

      public bool HasReadNum {
        get { return result.hasReadNum; }
      }

      [global::System.CLSCompliant(false)]
      public uint ReadNum {
        get { return result.ReadNum; }
        set { SetReadNum(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetReadNum(uint value) {
        PrepareBuilder();
        result.hasReadNum = true;
        result.readNum_ = value;
        return this;
      }

      public Builder ClearReadNum() {
        PrepareBuilder();
        result.hasReadNum = false;
        result.readNum_ = 0;
        return this;
      }

      public bool HasReadLen {
        get { return result.hasReadLen; }
      }

      [global::System.CLSCompliant(false)]
      public uint ReadLen {
        get { return result.ReadLen; }
        set { SetReadLen(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetReadLen(uint value) {
        PrepareBuilder();
        result.hasReadLen = true;
        result.readLen_ = value;
        return this;
      }

      public Builder ClearReadLen() {
        PrepareBuilder();
        result.hasReadLen = false;
        result.readLen_ = 0;
        return this;
      }

      public bool HasReadInterval {
        get { return result.hasReadInterval; }
      }

      [global::System.CLSCompliant(false)]
      public uint ReadInterval {
        get { return result.ReadInterval; }
        set { SetReadInterval(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetReadInterval(uint value) {
        PrepareBuilder();
        result.hasReadInterval = true;
        result.readInterval_ = value;
        return this;
      }

      public Builder ClearReadInterval() {
        PrepareBuilder();
        result.hasReadInterval = false;
        result.readInterval_ = 0;
        return this;
      }

      public bool HasWriteMode {
        get { return result.hasWriteMode; }
      }

      [global::System.CLSCompliant(false)]
      public uint WriteMode {
        get { return result.WriteMode; }
        set { SetWriteMode(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetWriteMode(uint value) {
        PrepareBuilder();
        result.hasWriteMode = true;
        result.writeMode_ = value;
        return this;
      }

      public Builder ClearWriteMode() {
        PrepareBuilder();
        result.hasWriteMode = false;
        result.writeMode_ = 0;
        return this;
      }

      public bool HasWriteNum {
        get { return result.hasWriteNum; }
      }

      [global::System.CLSCompliant(false)]
      public uint WriteNum {
        get { return result.WriteNum; }
        set { SetWriteNum(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetWriteNum(uint value) {
        PrepareBuilder();
        result.hasWriteNum = true;
        result.writeNum_ = value;
        return this;
      }

      public Builder ClearWriteNum() {
        PrepareBuilder();
        result.hasWriteNum = false;
        result.writeNum_ = 0;
        return this;
      }

      public bool HasWriteInterval {
        get { return result.hasWriteInterval; }
      }

      [global::System.CLSCompliant(false)]
      public uint WriteInterval {
        get { return result.WriteInterval; }
        set { SetWriteInterval(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetWriteInterval(uint value) {
        PrepareBuilder();
        result.hasWriteInterval = true;
        result.writeInterval_ = value;
        return this;
      }

      public Builder ClearWriteInterval() {
        PrepareBuilder();
        result.hasWriteInterval = false;
        result.writeInterval_ = 0;
        return this;
      }

      public bool HasWriteData {
        get { return result.hasWriteData; }
      }

      public pb::ByteString WriteData {
        get { return result.WriteData; }
        set { SetWriteData(value); }
      }

      public Builder SetWriteData(pb::ByteString value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasWriteData = true;
        result.writeData_ = value;
        return this;
      }

      /// <summary>
      /// Resets the bytes to ByteString.Empty and clears the flag, so field 23 is no longer
      /// written.
      /// </summary>
      public Builder ClearWriteData() {
        PrepareBuilder();
        result.hasWriteData = false;
        result.writeData_ = pb::ByteString.Empty;
        return this;
      }

      public bool HasSendIndex {
        get { return result.hasSendIndex; }
      }

      [global::System.CLSCompliant(false)]
      public uint SendIndex {
        get { return result.SendIndex; }
        set { SetSendIndex(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetSendIndex(uint value) {
        // SendIndex and AdjacentInterval follow the same set-and-flag pattern and are optional;
        // when unset, they add nothing to the size or the output.
        PrepareBuilder();
        result.hasSendIndex = true;
        result.sendIndex_ = value;
        return this;
      }

      public Builder ClearSendIndex() {
        PrepareBuilder();
        result.hasSendIndex = false;
        result.sendIndex_ = 0;
        return this;
      }

      public bool HasAdjacentInterval {
        get { return result.hasAdjacentInterval; }
      }

      [global::System.CLSCompliant(false)]
      public uint AdjacentInterval {
        get { return result.AdjacentInterval; }
        set { SetAdjacentInterval(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetAdjacentInterval(uint value) {
        PrepareBuilder();
        result.hasAdjacentInterval = true;
        result.adjacentInterval_ = value;
        return this;
      }

      public Builder ClearAdjacentInterval() {
        PrepareBuilder();
        result.hasAdjacentInterval = false;
        result.adjacentInterval_ = 0;
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
