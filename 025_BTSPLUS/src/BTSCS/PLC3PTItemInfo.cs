/*
 * Carries twelve optional numbers as a protocol buffer message: three unsigned ones (Status,
 * CtrlType, ErrCode) and nine signed ones (Press and the EvnTemp family). The message is filled
 * and parsed only through its nested Builder. The unsigned fields use uint32 encoding, while Press
 * and every EvnTemp field use int32, which accepts negative values at a cost of ten bytes each on
 * the wire. Parsing fills the builder's private instance by wire tag and keeps unknown fields.
 * Building marks that instance read-only through a flag, so later builder writes copy it first.
 * Writing emits the present fields in field-number order using a cached byte size.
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
  /// Message PLC3PTItemInfo of ProtocCmd.proto (BTSCS.Proto.ProtocCmd). The project does not carry that .proto file: its fields are the ones
  /// the callers use, with their types, numbered as the descriptor in that holder records them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class PLC3PTItemInfo : pb::GeneratedMessage<PLC3PTItemInfo, PLC3PTItemInfo.Builder> {
    /// <summary>
    /// Shared empty message that every builder starts from and that Clear returns to; builders copy
    /// it before writing, so it keeps all fields unset.
    /// </summary>
    private static readonly PLC3PTItemInfo defaultInstance;

    /// <summary>
    /// Names in ordinal order so Array.BinarySearch can find them. EvnTempRight comes after
    /// EvnTemp8 because 'R' sorts after every digit, and EvnTemp comes before EvnTemp3 as its
    /// prefix. A new name must go in at its sorted position, or lookups by name fail.
    /// </summary>
    private static readonly string[] _pLC3PTItemInfoFieldNames;

    /// <summary>
    /// Tags match the names above index for index, each one field number * 8 + 0 for varint.
    /// EvnTempRight is field 6, giving 48, and EvnTemp8 is field 12, giving 96.
    /// </summary>
    private static readonly uint[] _pLC3PTItemInfoFieldTags;

    static PLC3PTItemInfo() {
      defaultInstance = new PLC3PTItemInfo().MakeReadOnly();
      _pLC3PTItemInfoFieldNames = new string[] { "CtrlType", "ErrCode", "EvnTemp", "EvnTemp3", "EvnTemp4", "EvnTemp5", "EvnTemp6", "EvnTemp7", "EvnTemp8", "EvnTempRight", "Press", "Status",  };
      _pLC3PTItemInfoFieldTags = new uint[] { 32, 40, 24, 56, 64, 72, 80, 88, 96, 48, 16, 8,  };
      // Reads the ProtocCmd descriptor only to run that class's static initialisation before
      // Descriptor and InternalFieldAccessors are used; the result is discarded.
      object.ReferenceEquals(global::BTSCS.Proto.ProtocCmd.Descriptor, null);
    }

    /// <summary>
    /// Private, so new instances come only from the static initialiser and from PrepareBuilder.
    /// </summary>
    private PLC3PTItemInfo() { }

    public static PLC3PTItemInfo DefaultInstance {
      get { return defaultInstance; }
    }

    public override PLC3PTItemInfo DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override PLC3PTItemInfo ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSCS.Proto.ProtocCmd.internal__static_BTSCS_PLC3PTItemInfo__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<PLC3PTItemInfo, PLC3PTItemInfo.Builder> InternalFieldAccessors {
      get { return global::BTSCS.Proto.ProtocCmd.internal__static_BTSCS_PLC3PTItemInfo__FieldAccessorTable; }
    }

    /// <summary>
    /// Field 1, unsigned. HasStatus is the only way to tell an explicit 0 from an unset field,
    /// since both read as 0.
    /// </summary>
    public const int StatusFieldNumber = 1;

    private bool hasStatus;

    private uint status_ = 0;

    public bool HasStatus {
      get { return hasStatus; }
    }

    public uint Status {
      get { return status_; }
    }

    /// <summary>
    /// Signed, so negative values survive a round trip, but under int32 encoding each negative
    /// value costs ten bytes on the wire.
    /// </summary>
    public const int PressFieldNumber = 2;

    private bool hasPress;

    private int press_ = 0;

    public bool HasPress {
      get { return hasPress; }
    }

    public int Press {
      get { return press_; }
    }

    public const int EvnTempFieldNumber = 3;

    private bool hasEvnTemp;

    private int evnTemp_ = 0;

    public bool HasEvnTemp {
      get { return hasEvnTemp; }
    }

    public int EvnTemp {
      get { return evnTemp_; }
    }

    public const int CtrlTypeFieldNumber = 4;

    private bool hasCtrlType;

    private uint ctrlType_ = 0;

    public bool HasCtrlType {
      get { return hasCtrlType; }
    }

    public uint CtrlType {
      get { return ctrlType_; }
    }

    public const int ErrCodeFieldNumber = 5;

    private bool hasErrCode;

    private uint errCode_ = 0;

    public bool HasErrCode {
      get { return hasErrCode; }
    }

    public uint ErrCode {
      get { return errCode_; }
    }

    /// <summary>
    /// Field 6, placed before the numbered temperatures. EvnTemp3 to EvnTemp8 take field numbers 7
    /// to 12, each equal to its name's digit plus 4.
    /// </summary>
    public const int EvnTempRightFieldNumber = 6;

    private bool hasEvnTempRight;

    private int evnTempRight_ = 0;

    public bool HasEvnTempRight {
      get { return hasEvnTempRight; }
    }

    public int EvnTempRight {
      get { return evnTempRight_; }
    }

    public const int EvnTemp3FieldNumber = 7;

    private bool hasEvnTemp3;

    private int evnTemp3_ = 0;

    public bool HasEvnTemp3 {
      get { return hasEvnTemp3; }
    }

    public int EvnTemp3 {
      get { return evnTemp3_; }
    }

    public const int EvnTemp4FieldNumber = 8;

    private bool hasEvnTemp4;

    private int evnTemp4_ = 0;

    public bool HasEvnTemp4 {
      get { return hasEvnTemp4; }
    }

    public int EvnTemp4 {
      get { return evnTemp4_; }
    }

    public const int EvnTemp5FieldNumber = 9;

    private bool hasEvnTemp5;

    private int evnTemp5_ = 0;

    public bool HasEvnTemp5 {
      get { return hasEvnTemp5; }
    }

    public int EvnTemp5 {
      get { return evnTemp5_; }
    }

    public const int EvnTemp6FieldNumber = 10;

    private bool hasEvnTemp6;

    private int evnTemp6_ = 0;

    public bool HasEvnTemp6 {
      get { return hasEvnTemp6; }
    }

    public int EvnTemp6 {
      get { return evnTemp6_; }
    }

    public const int EvnTemp7FieldNumber = 11;

    private bool hasEvnTemp7;

    private int evnTemp7_ = 0;

    public bool HasEvnTemp7 {
      get { return hasEvnTemp7; }
    }

    public int EvnTemp7 {
      get { return evnTemp7_; }
    }

    public const int EvnTemp8FieldNumber = 12;

    private bool hasEvnTemp8;

    private int evnTemp8_ = 0;

    public bool HasEvnTemp8 {
      get { return hasEvnTemp8; }
    }

    public int EvnTemp8 {
      get { return evnTemp8_; }
    }

    /// <summary>
    /// No field is required, so any instance, even an empty one, passes this check.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Unsigned fields go through WriteUInt32 and signed ones through WriteInt32, which
    /// sign-extends negatives. The name index follows the sorted array: Status is entry 11 and
    /// Press entry 10. Unknown fields kept from parsing are appended after field 12.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _pLC3PTItemInfoFieldNames;
      if (hasStatus) {
        output.WriteUInt32(1, field_names[11], Status);
      }
      if (hasPress) {
        output.WriteInt32(2, field_names[10], Press);
      }
      if (hasEvnTemp) {
        output.WriteInt32(3, field_names[2], EvnTemp);
      }
      if (hasCtrlType) {
        output.WriteUInt32(4, field_names[0], CtrlType);
      }
      if (hasErrCode) {
        output.WriteUInt32(5, field_names[1], ErrCode);
      }
      if (hasEvnTempRight) {
        output.WriteInt32(6, field_names[9], EvnTempRight);
      }
      if (hasEvnTemp3) {
        output.WriteInt32(7, field_names[3], EvnTemp3);
      }
      if (hasEvnTemp4) {
        output.WriteInt32(8, field_names[4], EvnTemp4);
      }
      if (hasEvnTemp5) {
        output.WriteInt32(9, field_names[5], EvnTemp5);
      }
      if (hasEvnTemp6) {
        output.WriteInt32(10, field_names[6], EvnTemp6);
      }
      if (hasEvnTemp7) {
        output.WriteInt32(11, field_names[7], EvnTemp7);
      }
      if (hasEvnTemp8) {
        output.WriteInt32(12, field_names[8], EvnTemp8);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 marks a size not computed yet; it is filled on the first SerializedSize or WriteTo call
    /// and reused afterwards.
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
    /// For each present field, adds one tag byte, since every tag up to 96 is below 128, plus the
    /// varint length of the value. For example, EvnTemp = 25 costs 1 + 1 = 2 bytes, EvnTemp = -5
    /// costs 1 + 10 = 11 bytes, and Status set explicitly to 0 still costs 2 bytes.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasStatus) {
        size += pb::CodedOutputStream.ComputeUInt32Size(1, Status);
      }
      if (hasPress) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, Press);
      }
      if (hasEvnTemp) {
        size += pb::CodedOutputStream.ComputeInt32Size(3, EvnTemp);
      }
      if (hasCtrlType) {
        size += pb::CodedOutputStream.ComputeUInt32Size(4, CtrlType);
      }
      if (hasErrCode) {
        size += pb::CodedOutputStream.ComputeUInt32Size(5, ErrCode);
      }
      if (hasEvnTempRight) {
        size += pb::CodedOutputStream.ComputeInt32Size(6, EvnTempRight);
      }
      if (hasEvnTemp3) {
        size += pb::CodedOutputStream.ComputeInt32Size(7, EvnTemp3);
      }
      if (hasEvnTemp4) {
        size += pb::CodedOutputStream.ComputeInt32Size(8, EvnTemp4);
      }
      if (hasEvnTemp5) {
        size += pb::CodedOutputStream.ComputeInt32Size(9, EvnTemp5);
      }
      if (hasEvnTemp6) {
        size += pb::CodedOutputStream.ComputeInt32Size(10, EvnTemp6);
      }
      if (hasEvnTemp7) {
        size += pb::CodedOutputStream.ComputeInt32Size(11, EvnTemp7);
      }
      if (hasEvnTemp8) {
        size += pb::CodedOutputStream.ComputeInt32Size(12, EvnTemp8);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// Every overload creates a builder from the default instance, merges the input into it and
    /// returns the built message; a zero tag in the input throws.
    /// </summary>
    public static PLC3PTItemInfo ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static PLC3PTItemInfo ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static PLC3PTItemInfo ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static PLC3PTItemInfo ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static PLC3PTItemInfo ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static PLC3PTItemInfo ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static PLC3PTItemInfo ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static PLC3PTItemInfo ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Reads a varint length prefix and then that many bytes, leaving the stream at the start of
    /// whatever follows.
    /// </summary>
    public static PLC3PTItemInfo ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static PLC3PTItemInfo ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Returns the instance unchanged; whether it may still be written to is decided only by the
    /// owning builder's resultIsReadOnly flag.
    /// </summary>
    private PLC3PTItemInfo MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    /// <summary>
    /// The returned builder shares this message until its first setter call, which copies it, so
    /// the message itself is never altered.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    /// <summary>
    /// Same as ToBuilder but static: the prototype stays shared and read-only until the builder's
    /// first write.
    /// </summary>
    public static Builder CreateBuilder(PLC3PTItemInfo prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<PLC3PTItemInfo, PLC3PTItemInfo.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      /// <summary>
      /// Begins with the shared default instance, so a builder that is never written to allocates
      /// no message.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// Used by ToBuilder and Clone to start from an existing message without copying it.
      /// </summary>
      internal Builder(PLC3PTItemInfo cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// Set whenever result may be seen outside this builder. PrepareBuilder copies before any
      /// write while it is true.
      /// </summary>
      private bool resultIsReadOnly;

      private PLC3PTItemInfo result;

      /// <summary>
      /// When result is shared, replaces it with a new instance and copies the present fields and
      /// unknown fields over. Clearing the flag before MergeFrom matters, because MergeFrom calls
      /// PrepareBuilder again and would otherwise keep copying without end.
      /// </summary>
      private PLC3PTItemInfo PrepareBuilder() {
        if (resultIsReadOnly) {
          PLC3PTItemInfo original = result;
          result = new PLC3PTItemInfo();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override PLC3PTItemInfo MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Returns to the shared default instance without touching the previous result, so messages
      /// already built stay as they were.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared safely between both builders, but a private one is copied
      /// so that later setters on either builder do not affect the other.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSCS.PLC3PTItemInfo.Descriptor; }
      }

      public override PLC3PTItemInfo DefaultInstanceForType {
        get { return PLC3PTItemInfo.DefaultInstance; }
      }

      /// <summary>
      /// Marks the result read-only and returns it. A later write on this builder copies first, so
      /// the returned message stays fixed.
      /// </summary>
      public override PLC3PTItemInfo BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Any other message type is merged by the base class through descriptors.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is PLC3PTItemInfo) {
          return MergeFrom((PLC3PTItemInfo) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Copies only the fields present in other, through the setters, so fields other lacks keep
      /// this builder's values; for example, merging a message that has only ErrCode changes
      /// ErrCode alone. The default instance adds nothing and returns at once.
      /// </summary>
      public override Builder MergeFrom(PLC3PTItemInfo other) {
        if (other == PLC3PTItemInfo.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasStatus) {
          Status = other.Status;
        }
        if (other.HasPress) {
          Press = other.Press;
        }
        if (other.HasEvnTemp) {
          EvnTemp = other.EvnTemp;
        }
        if (other.HasCtrlType) {
          CtrlType = other.CtrlType;
        }
        if (other.HasErrCode) {
          ErrCode = other.ErrCode;
        }
        if (other.HasEvnTempRight) {
          EvnTempRight = other.EvnTempRight;
        }
        if (other.HasEvnTemp3) {
          EvnTemp3 = other.EvnTemp3;
        }
        if (other.HasEvnTemp4) {
          EvnTemp4 = other.EvnTemp4;
        }
        if (other.HasEvnTemp5) {
          EvnTemp5 = other.EvnTemp5;
        }
        if (other.HasEvnTemp6) {
          EvnTemp6 = other.EvnTemp6;
        }
        if (other.HasEvnTemp7) {
          EvnTemp7 = other.EvnTemp7;
        }
        if (other.HasEvnTemp8) {
          EvnTemp8 = other.EvnTemp8;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Loops until ReadTag returns false at end of input. A name-based reader yields tag 0 plus a
      /// name, which the binary search maps to a tag; names that are not found are stored as
      /// unknown fields. An end-group tag stops early for nested use, and a zero tag without a name
      /// throws.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        // Built on the first unknown field only, seeded with the unknown fields already held, so
        // known-only input never allocates it.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_pLC3PTItemInfoFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _pLC3PTItemInfoFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          // Cases match on the whole tag, wire type included. For example, field 2 sent as fixed64
          // arrives as tag 17 rather than 16: it falls to the default branch and is kept as
          // unknown, while Press stays unset.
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
            case 8: {
              result.hasStatus = input.ReadUInt32(ref result.status_);
              break;
            }
            case 16: {
              // Reads a varint as int32, so the ten-byte encoding that WriteInt32 produces for a
              // negative value comes back as the same negative number.
              result.hasPress = input.ReadInt32(ref result.press_);
              break;
            }
            case 24: {
              result.hasEvnTemp = input.ReadInt32(ref result.evnTemp_);
              break;
            }
            case 32: {
              result.hasCtrlType = input.ReadUInt32(ref result.ctrlType_);
              break;
            }
            case 40: {
              result.hasErrCode = input.ReadUInt32(ref result.errCode_);
              break;
            }
            case 48: {
              result.hasEvnTempRight = input.ReadInt32(ref result.evnTempRight_);
              break;
            }
            case 56: {
              result.hasEvnTemp3 = input.ReadInt32(ref result.evnTemp3_);
              break;
            }
            case 64: {
              result.hasEvnTemp4 = input.ReadInt32(ref result.evnTemp4_);
              break;
            }
            case 72: {
              result.hasEvnTemp5 = input.ReadInt32(ref result.evnTemp5_);
              break;
            }
            case 80: {
              result.hasEvnTemp6 = input.ReadInt32(ref result.evnTemp6_);
              break;
            }
            case 88: {
              result.hasEvnTemp7 = input.ReadInt32(ref result.evnTemp7_);
              break;
            }
            case 96: {
              result.hasEvnTemp8 = input.ReadInt32(ref result.evnTemp8_);
              break;
            }
          }
        }

        // Keeps the unknown fields gathered in the loop so that a later WriteTo re-emits them
        // unchanged.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasStatus {
        get { return result.hasStatus; }
      }

      public uint Status {
        get { return result.Status; }
        set { SetStatus(value); }
      }

      /// <summary>
      /// Setters copy a shared result before writing, set the value and its presence flag, and
      /// return the builder for chaining.
      /// </summary>
      public Builder SetStatus(uint value) {
        PrepareBuilder();
        result.hasStatus = true;
        result.status_ = value;
        return this;
      }

      /// <summary>
      /// Resets both the value and the presence flag, so the field is left out of the size and the
      /// output.
      /// </summary>
      public Builder ClearStatus() {
        PrepareBuilder();
        result.hasStatus = false;
        result.status_ = 0;
        return this;
      }

      public bool HasPress {
        get { return result.hasPress; }
      }

      public int Press {
        get { return result.Press; }
        set { SetPress(value); }
      }

      /// <summary>
      /// Accepts any int, negative values included; encoding such a value through WriteInt32 takes
      /// ten bytes.
      /// </summary>
      public Builder SetPress(int value) {
        PrepareBuilder();
        result.hasPress = true;
        result.press_ = value;
        return this;
      }

      public Builder ClearPress() {
        PrepareBuilder();
        result.hasPress = false;
        result.press_ = 0;
        return this;
      }

      public bool HasEvnTemp {
        get { return result.hasEvnTemp; }
      }

      public int EvnTemp {
        get { return result.EvnTemp; }
        set { SetEvnTemp(value); }
      }

      public Builder SetEvnTemp(int value) {
        PrepareBuilder();
        result.hasEvnTemp = true;
        result.evnTemp_ = value;
        return this;
      }

      public Builder ClearEvnTemp() {
        PrepareBuilder();
        result.hasEvnTemp = false;
        result.evnTemp_ = 0;
        return this;
      }

      public bool HasCtrlType {
        get { return result.hasCtrlType; }
      }

      public uint CtrlType {
        get { return result.CtrlType; }
        set { SetCtrlType(value); }
      }

      public Builder SetCtrlType(uint value) {
        PrepareBuilder();
        result.hasCtrlType = true;
        result.ctrlType_ = value;
        return this;
      }

      public Builder ClearCtrlType() {
        PrepareBuilder();
        result.hasCtrlType = false;
        result.ctrlType_ = 0;
        return this;
      }

      public bool HasErrCode {
        get { return result.hasErrCode; }
      }

      public uint ErrCode {
        get { return result.ErrCode; }
        set { SetErrCode(value); }
      }

      public Builder SetErrCode(uint value) {
        PrepareBuilder();
        result.hasErrCode = true;
        result.errCode_ = value;
        return this;
      }

      public Builder ClearErrCode() {
        PrepareBuilder();
        result.hasErrCode = false;
        result.errCode_ = 0;
        return this;
      }

      public bool HasEvnTempRight {
        get { return result.hasEvnTempRight; }
      }

      public int EvnTempRight {
        get { return result.EvnTempRight; }
        set { SetEvnTempRight(value); }
      }

      public Builder SetEvnTempRight(int value) {
        PrepareBuilder();
        result.hasEvnTempRight = true;
        result.evnTempRight_ = value;
        return this;
      }

      public Builder ClearEvnTempRight() {
        PrepareBuilder();
        result.hasEvnTempRight = false;
        result.evnTempRight_ = 0;
        return this;
      }

      public bool HasEvnTemp3 {
        get { return result.hasEvnTemp3; }
      }

      public int EvnTemp3 {
        get { return result.EvnTemp3; }
        set { SetEvnTemp3(value); }
      }

      public Builder SetEvnTemp3(int value) {
        PrepareBuilder();
        result.hasEvnTemp3 = true;
        result.evnTemp3_ = value;
        return this;
      }

      public Builder ClearEvnTemp3() {
        PrepareBuilder();
        result.hasEvnTemp3 = false;
        result.evnTemp3_ = 0;
        return this;
      }

      public bool HasEvnTemp4 {
        get { return result.hasEvnTemp4; }
      }

      public int EvnTemp4 {
        get { return result.EvnTemp4; }
        set { SetEvnTemp4(value); }
      }

      public Builder SetEvnTemp4(int value) {
        PrepareBuilder();
        result.hasEvnTemp4 = true;
        result.evnTemp4_ = value;
        return this;
      }

      public Builder ClearEvnTemp4() {
        PrepareBuilder();
        result.hasEvnTemp4 = false;
        result.evnTemp4_ = 0;
        return this;
      }

      public bool HasEvnTemp5 {
        get { return result.hasEvnTemp5; }
      }

      public int EvnTemp5 {
        get { return result.EvnTemp5; }
        set { SetEvnTemp5(value); }
      }

      public Builder SetEvnTemp5(int value) {
        PrepareBuilder();
        result.hasEvnTemp5 = true;
        result.evnTemp5_ = value;
        return this;
      }

      public Builder ClearEvnTemp5() {
        PrepareBuilder();
        result.hasEvnTemp5 = false;
        result.evnTemp5_ = 0;
        return this;
      }

      public bool HasEvnTemp6 {
        get { return result.hasEvnTemp6; }
      }

      public int EvnTemp6 {
        get { return result.EvnTemp6; }
        set { SetEvnTemp6(value); }
      }

      public Builder SetEvnTemp6(int value) {
        PrepareBuilder();
        result.hasEvnTemp6 = true;
        result.evnTemp6_ = value;
        return this;
      }

      public Builder ClearEvnTemp6() {
        PrepareBuilder();
        result.hasEvnTemp6 = false;
        result.evnTemp6_ = 0;
        return this;
      }

      public bool HasEvnTemp7 {
        get { return result.hasEvnTemp7; }
      }

      public int EvnTemp7 {
        get { return result.EvnTemp7; }
        set { SetEvnTemp7(value); }
      }

      public Builder SetEvnTemp7(int value) {
        PrepareBuilder();
        result.hasEvnTemp7 = true;
        result.evnTemp7_ = value;
        return this;
      }

      public Builder ClearEvnTemp7() {
        PrepareBuilder();
        result.hasEvnTemp7 = false;
        result.evnTemp7_ = 0;
        return this;
      }

      public bool HasEvnTemp8 {
        get { return result.hasEvnTemp8; }
      }

      public int EvnTemp8 {
        get { return result.EvnTemp8; }
        set { SetEvnTemp8(value); }
      }

      public Builder SetEvnTemp8(int value) {
        PrepareBuilder();
        result.hasEvnTemp8 = true;
        result.evnTemp8_ = value;
        return this;
      }

      public Builder ClearEvnTemp8() {
        PrepareBuilder();
        result.hasEvnTemp8 = false;
        result.evnTemp8_ = 0;
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
