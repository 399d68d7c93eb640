/*
 * Carries twenty uint32 status values and one byte-string field (ScanBar, field 10), each optional
 * with its own presence flag, as an immutable protocol-buffer message that can only be changed
 * through its nested Builder. A field is sized and written only when its flag is set, so a present
 * 0 differs on the wire from an absent field, while reading an absent field returns 0 or an empty
 * ByteString. Parsing runs ParseFrom, then Builder.MergeFrom, which switches on each wire tag to
 * fill the builder's private copy before the build hands it back. Builders share the message until
 * the first edit, when PrepareBuilder copies it.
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
  /// Message TProtoPlcStatus_N128 of PlcStatusInfo.proto (BTSPLUS.PlcStatusInfo), fields and numbers as its embedded descriptor gives them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoPlcStatus_N128 : pb::GeneratedMessage<TProtoPlcStatus_N128, TProtoPlcStatus_N128.Builder>, ProtoInterface {
    /// <summary>
    /// Frozen empty message that builders start from and that MergeFrom skips by reference.
    /// </summary>
    private static readonly TProtoPlcStatus_N128 defaultInstance;

    /// <summary>
    /// Ordinal order puts the lowercase "move12" and "move22" after every capitalised name, and
    /// "PreCompleted" before "PressChange". BinarySearch relies on this order, and WriteTo indexes
    /// into the table by the same positions.
    /// </summary>
    private static readonly string[] _tProtoPlcStatus_N128FieldNames;

    /// <summary>
    /// Same positions as the name table; each tag is the field number shifted left three bits with
    /// the wire type. Index 0, AllNG, is field 19 with varint type 0, so 19 times 8 gives 152,
    /// while ScanBar is field 10 with length-delimited type 2, giving 82.
    /// </summary>
    private static readonly uint[] _tProtoPlcStatus_N128FieldTags;

    static TProtoPlcStatus_N128() {
      defaultInstance = new TProtoPlcStatus_N128().MakeReadOnly();
      _tProtoPlcStatus_N128FieldNames = new string[] { "AllNG", "AutoStatus", "BarLegal", "ClampIn", "ClampState", "Cold2Hot", "ComStatus", "Format", "FormatOrCap", "HasBat", "Hot2Cold", "PreCompleted", "PressChange", "ReqProcess", "ScanBar", "Shield", "SrcNo", "TempWarm", "WorkFinish", "move12", "move22",  };
      _tProtoPlcStatus_N128FieldTags = new uint[] { 152, 64, 160, 16, 8, 24, 56, 48, 136, 120, 32, 168, 104, 40, 82, 88, 72, 96, 112, 128, 144,  };
      // Reading the descriptor property forces PlcStatusInfo's static initialization; the
      // comparison's result is unused.
      object.ReferenceEquals(global::BTSPLUS.PlcStatusInfo.Descriptor, null);
    }

    private TProtoPlcStatus_N128() { }

    public static TProtoPlcStatus_N128 DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoPlcStatus_N128 DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoPlcStatus_N128 ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.PlcStatusInfo.internal__static_BTSPLUS_TProtoPlcStatus_N128__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoPlcStatus_N128, TProtoPlcStatus_N128.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.PlcStatusInfo.internal__static_BTSPLUS_TProtoPlcStatus_N128__FieldAccessorTable; }
    }

    /// <summary>
    /// ClampState is field 1, sent as tag 8 (1 shifted left three bits, varint type 0), with its
    /// name at index 4 of the sorted table.
    /// </summary>
    public const int ClampStateFieldNumber = 1;

    private bool hasClampState;

    private uint clampState_ = 0;

    public bool HasClampState {
      get { return hasClampState; }
    }

    [global::System.CLSCompliant(false)]
    public uint ClampState {
      // Returns 0 when the field is absent; HasClampState is what separates absence from an
      // explicit 0.
      get { return clampState_; }
    }

    /// <summary>
    /// ClampIn is field 2: tag 16, name index 3.
    /// </summary>
    public const int ClampInFieldNumber = 2;

    private bool hasClampIn;

    private uint clampIn_ = 0;

    public bool HasClampIn {
      get { return hasClampIn; }
    }

    [global::System.CLSCompliant(false)]
    public uint ClampIn {
      get { return clampIn_; }
    }

    /// <summary>
    /// Cold2Hot is field 3: tag 24, name index 5.
    /// </summary>
    public const int Cold2HotFieldNumber = 3;

    private bool hasCold2Hot;

    private uint cold2Hot_ = 0;

    public bool HasCold2Hot {
      get { return hasCold2Hot; }
    }

    [global::System.CLSCompliant(false)]
    public uint Cold2Hot {
      get { return cold2Hot_; }
    }

    /// <summary>
    /// Hot2Cold is field 4: tag 32, name index 10.
    /// </summary>
    public const int Hot2ColdFieldNumber = 4;

    private bool hasHot2Cold;

    private uint hot2Cold_ = 0;

    public bool HasHot2Cold {
      get { return hasHot2Cold; }
    }

    [global::System.CLSCompliant(false)]
    public uint Hot2Cold {
      get { return hot2Cold_; }
    }

    /// <summary>
    /// ReqProcess is field 5: tag 40, name index 13.
    /// </summary>
    public const int ReqProcessFieldNumber = 5;

    private bool hasReqProcess;

    private uint reqProcess_ = 0;

    public bool HasReqProcess {
      get { return hasReqProcess; }
    }

    [global::System.CLSCompliant(false)]
    public uint ReqProcess {
      get { return reqProcess_; }
    }

    /// <summary>
    /// Format is field 6: tag 48, name index 7. It sorts before FormatOrCap because it is a prefix
    /// of it.
    /// </summary>
    public const int FormatFieldNumber = 6;

    private bool hasFormat;

    private uint format_ = 0;

    public bool HasFormat {
      get { return hasFormat; }
    }

    [global::System.CLSCompliant(false)]
    public uint Format {
      get { return format_; }
    }

    /// <summary>
    /// ComStatus is field 7: tag 56, name index 6.
    /// </summary>
    public const int ComStatusFieldNumber = 7;

    private bool hasComStatus;

    private uint comStatus_ = 0;

    public bool HasComStatus {
      get { return hasComStatus; }
    }

    [global::System.CLSCompliant(false)]
    public uint ComStatus {
      get { return comStatus_; }
    }

    /// <summary>
    /// AutoStatus is field 8: tag 64, name index 1.
    /// </summary>
    public const int AutoStatusFieldNumber = 8;

    private bool hasAutoStatus;

    private uint autoStatus_ = 0;

    public bool HasAutoStatus {
      get { return hasAutoStatus; }
    }

    [global::System.CLSCompliant(false)]
    public uint AutoStatus {
      get { return autoStatus_; }
    }

    /// <summary>
    /// SrcNo is field 9: tag 72, name index 16.
    /// </summary>
    public const int SrcNoFieldNumber = 9;

    private bool hasSrcNo;

    private uint srcNo_ = 0;

    public bool HasSrcNo {
      get { return hasSrcNo; }
    }

    [global::System.CLSCompliant(false)]
    public uint SrcNo {
      get { return srcNo_; }
    }

    /// <summary>
    /// ScanBar is field 10, the only non-integer field: tag 82 carries wire type 2, a length prefix
    /// followed by raw bytes. Its name is at index 14.
    /// </summary>
    public const int ScanBarFieldNumber = 10;

    private bool hasScanBar;

    /// <summary>
    /// Starts as the empty ByteString rather than null, so the getter always returns a usable
    /// value.
    /// </summary>
    private pb::ByteString scanBar_ = pb::ByteString.Empty;

    public bool HasScanBar {
      get { return hasScanBar; }
    }

    public pb::ByteString ScanBar {
      get { return scanBar_; }
    }

    /// <summary>
    /// Shield is field 11: tag 88, name index 15.
    /// </summary>
    public const int ShieldFieldNumber = 11;

    private bool hasShield;

    private uint shield_ = 0;

    public bool HasShield {
      get { return hasShield; }
    }

    [global::System.CLSCompliant(false)]
    public uint Shield {
      get { return shield_; }
    }

    /// <summary>
    /// TempWarm is field 12: tag 96, name index 17.
    /// </summary>
    public const int TempWarmFieldNumber = 12;

    private bool hasTempWarm;

    private uint tempWarm_ = 0;

    public bool HasTempWarm {
      get { return hasTempWarm; }
    }

    [global::System.CLSCompliant(false)]
    public uint TempWarm {
      get { return tempWarm_; }
    }

    /// <summary>
    /// PressChange is field 13: tag 104, name index 12.
    /// </summary>
    public const int PressChangeFieldNumber = 13;

    private bool hasPressChange;

    private uint pressChange_ = 0;

    public bool HasPressChange {
      get { return hasPressChange; }
    }

    [global::System.CLSCompliant(false)]
    public uint PressChange {
      get { return pressChange_; }
    }

    /// <summary>
    /// WorkFinish is field 14: tag 112, name index 18.
    /// </summary>
    public const int WorkFinishFieldNumber = 14;

    private bool hasWorkFinish;

    private uint workFinish_ = 0;

    public bool HasWorkFinish {
      get { return hasWorkFinish; }
    }

    [global::System.CLSCompliant(false)]
    public uint WorkFinish {
      get { return workFinish_; }
    }

    /// <summary>
    /// HasBat is field 15: tag 120, name index 9, the last tag small enough to fit in one varint
    /// byte.
    /// </summary>
    public const int HasBatFieldNumber = 15;

    private bool hasHasBat;

    private uint hasBat_ = 0;

    /// <summary>
    /// The presence test for HasBat is HasHasBat; HasBat itself is the stored uint value, not a
    /// flag.
    /// </summary>
    public bool HasHasBat {
      get { return hasHasBat; }
    }

    [global::System.CLSCompliant(false)]
    public uint HasBat {
      get { return hasBat_; }
    }

    /// <summary>
    /// Move12 is field 16: tag 128, name index 19. In the name table it is spelled "move12", so the
    /// lowercase form is what name-based input must use. From here on, tags need two varint bytes.
    /// </summary>
    public const int Move12FieldNumber = 16;

    private bool hasMove12;

    private uint move12_ = 0;

    public bool HasMove12 {
      get { return hasMove12; }
    }

    [global::System.CLSCompliant(false)]
    public uint Move12 {
      get { return move12_; }
    }

    /// <summary>
    /// FormatOrCap is field 17: tag 136, name index 8.
    /// </summary>
    public const int FormatOrCapFieldNumber = 17;

    private bool hasFormatOrCap;

    private uint formatOrCap_ = 0;

    public bool HasFormatOrCap {
      get { return hasFormatOrCap; }
    }

    [global::System.CLSCompliant(false)]
    public uint FormatOrCap {
      get { return formatOrCap_; }
    }

    /// <summary>
    /// Move22 is field 18: tag 144, name index 20, listed in the name table as "move22".
    /// </summary>
    public const int Move22FieldNumber = 18;

    private bool hasMove22;

    private uint move22_ = 0;

    public bool HasMove22 {
      get { return hasMove22; }
    }

    [global::System.CLSCompliant(false)]
    public uint Move22 {
      get { return move22_; }
    }

    /// <summary>
    /// AllNG is field 19: tag 152, name index 0, first in ordinal order.
    /// </summary>
    public const int AllNGFieldNumber = 19;

    private bool hasAllNG;

    private uint allNG_ = 0;

    public bool HasAllNG {
      get { return hasAllNG; }
    }

    [global::System.CLSCompliant(false)]
    public uint AllNG {
      get { return allNG_; }
    }

    /// <summary>
    /// BarLegal is field 20: tag 160, name index 2.
    /// </summary>
    public const int BarLegalFieldNumber = 20;

    private bool hasBarLegal;

    private uint barLegal_ = 0;

    public bool HasBarLegal {
      get { return hasBarLegal; }
    }

    [global::System.CLSCompliant(false)]
    public uint BarLegal {
      get { return barLegal_; }
    }

    /// <summary>
    /// PreCompleted is field 21, the highest number: tag 168, name index 11.
    /// </summary>
    public const int PreCompletedFieldNumber = 21;

    private bool hasPreCompleted;

    private uint preCompleted_ = 0;

    public bool HasPreCompleted {
      get { return hasPreCompleted; }
    }

    [global::System.CLSCompliant(false)]
    public uint PreCompleted {
      get { return preCompleted_; }
    }

    public override bool IsInitialized {
      get {
        // Nothing is required, so a message with no fields set is still complete.
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Caches the total size before writing, so SerializedSize is a lookup from here on.
      CalcSerializedSize();
      string[] field_names = _tProtoPlcStatus_N128FieldNames;
      if (hasClampState) {
        // Fields go out in field-number order, each only when its flag is set. The name passed
        // alongside comes from the sorted table, so ClampState uses index 4, not 0.
        output.WriteUInt32(1, field_names[4], ClampState);
      }
      if (hasClampIn) {
        output.WriteUInt32(2, field_names[3], ClampIn);
      }
      if (hasCold2Hot) {
        output.WriteUInt32(3, field_names[5], Cold2Hot);
      }
      if (hasHot2Cold) {
        output.WriteUInt32(4, field_names[10], Hot2Cold);
      }
      if (hasReqProcess) {
        output.WriteUInt32(5, field_names[13], ReqProcess);
      }
      if (hasFormat) {
        output.WriteUInt32(6, field_names[7], Format);
      }
      if (hasComStatus) {
        output.WriteUInt32(7, field_names[6], ComStatus);
      }
      if (hasAutoStatus) {
        output.WriteUInt32(8, field_names[1], AutoStatus);
      }
      if (hasSrcNo) {
        output.WriteUInt32(9, field_names[16], SrcNo);
      }
      if (hasScanBar) {
        // Bytes are written with a length prefix, so an empty but present ScanBar still costs two
        // bytes: the tag and a zero length.
        output.WriteBytes(10, field_names[14], ScanBar);
      }
      if (hasShield) {
        output.WriteUInt32(11, field_names[15], Shield);
      }
      if (hasTempWarm) {
        output.WriteUInt32(12, field_names[17], TempWarm);
      }
      if (hasPressChange) {
        output.WriteUInt32(13, field_names[12], PressChange);
      }
      if (hasWorkFinish) {
        output.WriteUInt32(14, field_names[18], WorkFinish);
      }
      if (hasHasBat) {
        output.WriteUInt32(15, field_names[9], HasBat);
      }
      if (hasMove12) {
        output.WriteUInt32(16, field_names[19], Move12);
      }
      if (hasFormatOrCap) {
        output.WriteUInt32(17, field_names[8], FormatOrCap);
      }
      if (hasMove22) {
        output.WriteUInt32(18, field_names[20], Move22);
      }
      if (hasAllNG) {
        output.WriteUInt32(19, field_names[0], AllNG);
      }
      if (hasBarLegal) {
        output.WriteUInt32(20, field_names[2], BarLegal);
      }
      if (hasPreCompleted) {
        output.WriteUInt32(21, field_names[11], PreCompleted);
      }
      // Unknown fields kept from parsing follow all known fields.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means not yet computed; the first CalcSerializedSize call replaces it.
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
    /// Adds the encoded size of each present field plus unknown fields, then caches the total. With
    /// ClampState set to 300 and nothing else, the result is 3: one byte for tag 8 and two for the
    /// varint 300.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasClampState) {
        size += pb::CodedOutputStream.ComputeUInt32Size(1, ClampState);
      }
      if (hasClampIn) {
        size += pb::CodedOutputStream.ComputeUInt32Size(2, ClampIn);
      }
      if (hasCold2Hot) {
        size += pb::CodedOutputStream.ComputeUInt32Size(3, Cold2Hot);
      }
      if (hasHot2Cold) {
        size += pb::CodedOutputStream.ComputeUInt32Size(4, Hot2Cold);
      }
      if (hasReqProcess) {
        size += pb::CodedOutputStream.ComputeUInt32Size(5, ReqProcess);
      }
      if (hasFormat) {
        size += pb::CodedOutputStream.ComputeUInt32Size(6, Format);
      }
      if (hasComStatus) {
        size += pb::CodedOutputStream.ComputeUInt32Size(7, ComStatus);
      }
      if (hasAutoStatus) {
        size += pb::CodedOutputStream.ComputeUInt32Size(8, AutoStatus);
      }
      if (hasSrcNo) {
        size += pb::CodedOutputStream.ComputeUInt32Size(9, SrcNo);
      }
      if (hasScanBar) {
        // Counts the tag, the length prefix and the payload; a 5-byte ScanBar adds 7.
        size += pb::CodedOutputStream.ComputeBytesSize(10, ScanBar);
      }
      if (hasShield) {
        size += pb::CodedOutputStream.ComputeUInt32Size(11, Shield);
      }
      if (hasTempWarm) {
        size += pb::CodedOutputStream.ComputeUInt32Size(12, TempWarm);
      }
      if (hasPressChange) {
        size += pb::CodedOutputStream.ComputeUInt32Size(13, PressChange);
      }
      if (hasWorkFinish) {
        size += pb::CodedOutputStream.ComputeUInt32Size(14, WorkFinish);
      }
      if (hasHasBat) {
        size += pb::CodedOutputStream.ComputeUInt32Size(15, HasBat);
      }
      if (hasMove12) {
        // Tag 128 needs two varint bytes, so Move12 set to 5 contributes 3 bytes, against 2 for
        // any field up to 15 holding the same value.
        size += pb::CodedOutputStream.ComputeUInt32Size(16, Move12);
      }
      if (hasFormatOrCap) {
        size += pb::CodedOutputStream.ComputeUInt32Size(17, FormatOrCap);
      }
      if (hasMove22) {
        size += pb::CodedOutputStream.ComputeUInt32Size(18, Move22);
      }
      if (hasAllNG) {
        size += pb::CodedOutputStream.ComputeUInt32Size(19, AllNG);
      }
      if (hasBarLegal) {
        size += pb::CodedOutputStream.ComputeUInt32Size(20, BarLegal);
      }
      if (hasPreCompleted) {
        size += pb::CodedOutputStream.ComputeUInt32Size(21, PreCompleted);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    public static TProtoPlcStatus_N128 ParseFrom(pb::ByteString data) {
      // Every ParseFrom overload merges the source into a fresh builder and returns BuildParsed's
      // result.
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoPlcStatus_N128 ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoPlcStatus_N128 ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoPlcStatus_N128 ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoPlcStatus_N128 ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoPlcStatus_N128 ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TProtoPlcStatus_N128 ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoPlcStatus_N128 ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TProtoPlcStatus_N128 ParseDelimitedFrom(global::System.IO.Stream input) {
      // Reads a length prefix and then only that many bytes, which allows several messages in one
      // stream.
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static TProtoPlcStatus_N128 ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    private TProtoPlcStatus_N128 MakeReadOnly() {
      // There is no list to freeze, so this simply returns the instance. Immutability comes from
      // the builder copying before any edit once resultIsReadOnly is set.
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    /// <summary>
    /// The returned builder shares this message until its first change.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(TProtoPlcStatus_N128 prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoPlcStatus_N128, TProtoPlcStatus_N128.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      public Builder() {
        // Begins on the shared empty instance, marked read-only, so an unused builder allocates
        // nothing.
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      internal Builder(TProtoPlcStatus_N128 cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True when result may also be referenced elsewhere; every setter and clearer calls
      /// PrepareBuilder to copy first.
      /// </summary>
      private bool resultIsReadOnly;

      private TProtoPlcStatus_N128 result;

      /// <summary>
      /// On the first edit, copies the shared message into a new instance by merging it in. The
      /// flag has to be cleared before MergeFrom, because MergeFrom calls PrepareBuilder itself and
      /// would otherwise recurse.
      /// </summary>
      private TProtoPlcStatus_N128 PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoPlcStatus_N128 original = result;
          result = new TProtoPlcStatus_N128();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TProtoPlcStatus_N128 MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        // Pointing back at the shared empty instance discards every value and flag at once.
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      public override Builder Clone() {
        // A read-only result may be shared with the clone; a mutable one is copied so each builder
        // edits its own instance.
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.TProtoPlcStatus_N128.Descriptor; }
      }

      public override TProtoPlcStatus_N128 DefaultInstanceForType {
        get { return TProtoPlcStatus_N128.DefaultInstance; }
      }

      public override TProtoPlcStatus_N128 BuildPartial() {
        // A second build returns the same instance, and any edit afterwards works on a copy.
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoPlcStatus_N128) {
          return MergeFrom((TProtoPlcStatus_N128) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(TProtoPlcStatus_N128 other) {
        // Merging the shared empty message is a no-op, detected by reference to skip the copy.
        if (other == TProtoPlcStatus_N128.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasClampState) {
          // Each field present in other overwrites this builder's value, and absent ones leave it
          // alone. If this has ClampState 4 and ClampIn 2, and other has only ClampState 7, the
          // result is ClampState 7 and ClampIn 2.
          ClampState = other.ClampState;
        }
        if (other.HasClampIn) {
          ClampIn = other.ClampIn;
        }
        if (other.HasCold2Hot) {
          Cold2Hot = other.Cold2Hot;
        }
        if (other.HasHot2Cold) {
          Hot2Cold = other.Hot2Cold;
        }
        if (other.HasReqProcess) {
          ReqProcess = other.ReqProcess;
        }
        if (other.HasFormat) {
          Format = other.Format;
        }
        if (other.HasComStatus) {
          ComStatus = other.ComStatus;
        }
        if (other.HasAutoStatus) {
          AutoStatus = other.AutoStatus;
        }
        if (other.HasSrcNo) {
          SrcNo = other.SrcNo;
        }
        if (other.HasScanBar) {
          // The ByteString reference is taken over through SetScanBar like the integer fields.
          ScanBar = other.ScanBar;
        }
        if (other.HasShield) {
          Shield = other.Shield;
        }
        if (other.HasTempWarm) {
          TempWarm = other.TempWarm;
        }
        if (other.HasPressChange) {
          PressChange = other.PressChange;
        }
        if (other.HasWorkFinish) {
          WorkFinish = other.WorkFinish;
        }
        if (other.HasHasBat) {
          HasBat = other.HasBat;
        }
        if (other.HasMove12) {
          Move12 = other.Move12;
        }
        if (other.HasFormatOrCap) {
          FormatOrCap = other.FormatOrCap;
        }
        if (other.HasMove22) {
          Move22 = other.Move22;
        }
        if (other.HasAllNG) {
          AllNG = other.AllNG;
        }
        if (other.HasBarLegal) {
          BarLegal = other.BarLegal;
        }
        if (other.HasPreCompleted) {
          PreCompleted = other.PreCompleted;
        }
        // Unknown fields from other are merged into this builder's own as well.
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the input ends or an end-group tag closes an enclosing group. Repeated
      /// occurrences of one field overwrite, so the last value read wins.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a name means the input names its fields. The name is looked up in the
          // sorted table and replaced with its numeric tag, so "AllNG" becomes 152, while an
          // unmatched name is kept as an unknown field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoPlcStatus_N128FieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoPlcStatus_N128FieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            case 0: {
              // A zero tag without a name is malformed and ends the parse with an exception.
              // Values already read remain in result.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // The group end belongs to an enclosing message, so unknown fields collected so far
              // are saved before returning.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              // Unrecognised tags, including known field numbers arriving with an unexpected wire
              // type, are stored as unknown fields and written back out by WriteTo.
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              // The value goes straight into the field through ref, and the read's return value
              // becomes the presence flag.
              result.hasClampState = input.ReadUInt32(ref result.clampState_);
              break;
            }
            case 16: {
              result.hasClampIn = input.ReadUInt32(ref result.clampIn_);
              break;
            }
            case 24: {
              result.hasCold2Hot = input.ReadUInt32(ref result.cold2Hot_);
              break;
            }
            case 32: {
              result.hasHot2Cold = input.ReadUInt32(ref result.hot2Cold_);
              break;
            }
            case 40: {
              result.hasReqProcess = input.ReadUInt32(ref result.reqProcess_);
              break;
            }
            case 48: {
              result.hasFormat = input.ReadUInt32(ref result.format_);
              break;
            }
            case 56: {
              result.hasComStatus = input.ReadUInt32(ref result.comStatus_);
              break;
            }
            case 64: {
              result.hasAutoStatus = input.ReadUInt32(ref result.autoStatus_);
              break;
            }
            case 72: {
              result.hasSrcNo = input.ReadUInt32(ref result.srcNo_);
              break;
            }
            case 82: {
              // Tag 82 is field 10 with wire type 2; the length-prefixed bytes are read directly
              // into scanBar_.
              result.hasScanBar = input.ReadBytes(ref result.scanBar_);
              break;
            }
            case 88: {
              result.hasShield = input.ReadUInt32(ref result.shield_);
              break;
            }
            case 96: {
              result.hasTempWarm = input.ReadUInt32(ref result.tempWarm_);
              break;
            }
            case 104: {
              result.hasPressChange = input.ReadUInt32(ref result.pressChange_);
              break;
            }
            case 112: {
              result.hasWorkFinish = input.ReadUInt32(ref result.workFinish_);
              break;
            }
            case 120: {
              result.hasHasBat = input.ReadUInt32(ref result.hasBat_);
              break;
            }
            case 128: {
              // Tags from 128 upward (fields 16 to 21) occupy two bytes on the wire, but arrive
              // here as plain decoded numbers.
              result.hasMove12 = input.ReadUInt32(ref result.move12_);
              break;
            }
            case 136: {
              result.hasFormatOrCap = input.ReadUInt32(ref result.formatOrCap_);
              break;
            }
            case 144: {
              result.hasMove22 = input.ReadUInt32(ref result.move22_);
              break;
            }
            case 152: {
              result.hasAllNG = input.ReadUInt32(ref result.allNG_);
              break;
            }
            case 160: {
              result.hasBarLegal = input.ReadUInt32(ref result.barLegal_);
              break;
            }
            case 168: {
              result.hasPreCompleted = input.ReadUInt32(ref result.preCompleted_);
              break;
            }
          }
        }

        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasClampState {
        get { return result.hasClampState; }
      }

      [global::System.CLSCompliant(false)]
      public uint ClampState {
        // Reads result directly, so a getter never triggers the copy-on-write.
        get { return result.ClampState; }
        set { SetClampState(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetClampState(uint value) {
        PrepareBuilder();
        result.hasClampState = true;
        result.clampState_ = value;
        return this;
      }

      /// <summary>
      /// Resets both the value and the flag, so WriteTo omits field 1 and HasClampState reports
      /// false.
      /// </summary>
      public Builder ClearClampState() {
        PrepareBuilder();
        result.hasClampState = false;
        result.clampState_ = 0;
        return this;
      }

      public bool HasClampIn {
        get { return result.hasClampIn; }
      }

      [global::System.CLSCompliant(false)]
      public uint ClampIn {
        get { return result.ClampIn; }
        set { SetClampIn(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetClampIn(uint value) {
        PrepareBuilder();
        result.hasClampIn = true;
        result.clampIn_ = value;
        return this;
      }

      public Builder ClearClampIn() {
        PrepareBuilder();
        result.hasClampIn = false;
        result.clampIn_ = 0;
        return this;
      }

      public bool HasCold2Hot {
        get { return result.hasCold2Hot; }
      }

      [global::System.CLSCompliant(false)]
      public uint Cold2Hot {
        get { return result.Cold2Hot; }
        set { SetCold2Hot(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetCold2Hot(uint value) {
        PrepareBuilder();
        result.hasCold2Hot = true;
        result.cold2Hot_ = value;
        return this;
      }

      public Builder ClearCold2Hot() {
        PrepareBuilder();
        result.hasCold2Hot = false;
        result.cold2Hot_ = 0;
        return this;
      }

      public bool HasHot2Cold {
        get { return result.hasHot2Cold; }
      }

      [global::System.CLSCompliant(false)]
      public uint Hot2Cold {
        get { return result.Hot2Cold; }
        set { SetHot2Cold(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetHot2Cold(uint value) {
        // The copy-on-write runs before the flag and value are set, so a message already built
        // from this builder keeps its old Hot2Cold.
        PrepareBuilder();
        result.hasHot2Cold = true;
        result.hot2Cold_ = value;
        return this;
      }

      public Builder ClearHot2Cold() {
        PrepareBuilder();
        result.hasHot2Cold = false;
        result.hot2Cold_ = 0;
        return this;
      }

      public bool HasReqProcess {
        get { return result.hasReqProcess; }
      }

      [global::System.CLSCompliant(false)]
      public uint ReqProcess {
        get { return result.ReqProcess; }
        set { SetReqProcess(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetReqProcess(uint value) {
        PrepareBuilder();
        result.hasReqProcess = true;
        result.reqProcess_ = value;
        return this;
      }

      public Builder ClearReqProcess() {
        PrepareBuilder();
        result.hasReqProcess = false;
        result.reqProcess_ = 0;
        return this;
      }

      public bool HasFormat {
        get { return result.hasFormat; }
      }

      [global::System.CLSCompliant(false)]
      public uint Format {
        get { return result.Format; }
        set { SetFormat(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetFormat(uint value) {
        PrepareBuilder();
        result.hasFormat = true;
        result.format_ = value;
        return this;
      }

      public Builder ClearFormat() {
        PrepareBuilder();
        result.hasFormat = false;
        result.format_ = 0;
        return this;
      }

      public bool HasComStatus {
        get { return result.hasComStatus; }
      }

      [global::System.CLSCompliant(false)]
      public uint ComStatus {
        get { return result.ComStatus; }
        set { SetComStatus(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetComStatus(uint value) {
        PrepareBuilder();
        result.hasComStatus = true;
        result.comStatus_ = value;
        return this;
      }

      public Builder ClearComStatus() {
        PrepareBuilder();
        result.hasComStatus = false;
        result.comStatus_ = 0;
        return this;
      }

      public bool HasAutoStatus {
        get { return result.hasAutoStatus; }
      }

      [global::System.CLSCompliant(false)]
      public uint AutoStatus {
        get { return result.AutoStatus; }
        set { SetAutoStatus(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetAutoStatus(uint value) {
        PrepareBuilder();
        result.hasAutoStatus = true;
        result.autoStatus_ = value;
        return this;
      }

      public Builder ClearAutoStatus() {
        PrepareBuilder();
        result.hasAutoStatus = false;
        result.autoStatus_ = 0;
        return this;
      }

      public bool HasSrcNo {
        get { return result.hasSrcNo; }
      }

      [global::System.CLSCompliant(false)]
      public uint SrcNo {
        get { return result.SrcNo; }
        set { SetSrcNo(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetSrcNo(uint value) {
        PrepareBuilder();
        result.hasSrcNo = true;
        result.srcNo_ = value;
        return this;
      }

      public Builder ClearSrcNo() {
        PrepareBuilder();
        result.hasSrcNo = false;
        result.srcNo_ = 0;
        return this;
      }

      public bool HasScanBar {
        get { return result.hasScanBar; }
      }

      public pb::ByteString ScanBar {
        get { return result.ScanBar; }
        set { SetScanBar(value); }
      }

      public Builder SetScanBar(pb::ByteString value) {
        // Null is rejected; ClearScanBar is the way to make the field absent.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasScanBar = true;
        result.scanBar_ = value;
        return this;
      }

      public Builder ClearScanBar() {
        PrepareBuilder();
        result.hasScanBar = false;
        // Restores the empty ByteString rather than null, matching the field's initial value.
        result.scanBar_ = pb::ByteString.Empty;
        return this;
      }

      public bool HasShield {
        get { return result.hasShield; }
      }

      [global::System.CLSCompliant(false)]
      public uint Shield {
        get { return result.Shield; }
        set { SetShield(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetShield(uint value) {
        PrepareBuilder();
        result.hasShield = true;
        result.shield_ = value;
        return this;
      }

      public Builder ClearShield() {
        PrepareBuilder();
        result.hasShield = false;
        result.shield_ = 0;
        return this;
      }

      public bool HasTempWarm {
        get { return result.hasTempWarm; }
      }

      [global::System.CLSCompliant(false)]
      public uint TempWarm {
        get { return result.TempWarm; }
        set { SetTempWarm(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetTempWarm(uint value) {
        PrepareBuilder();
        result.hasTempWarm = true;
        result.tempWarm_ = value;
        return this;
      }

      public Builder ClearTempWarm() {
        PrepareBuilder();
        result.hasTempWarm = false;
        result.tempWarm_ = 0;
        return this;
      }

      public bool HasPressChange {
        get { return result.hasPressChange; }
      }

      [global::System.CLSCompliant(false)]
      public uint PressChange {
        get { return result.PressChange; }
        set { SetPressChange(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetPressChange(uint value) {
        PrepareBuilder();
        result.hasPressChange = true;
        result.pressChange_ = value;
        return this;
      }

      public Builder ClearPressChange() {
        PrepareBuilder();
        result.hasPressChange = false;
        result.pressChange_ = 0;
        return this;
      }

      public bool HasWorkFinish {
        get { return result.hasWorkFinish; }
      }

      [global::System.CLSCompliant(false)]
      public uint WorkFinish {
        get { return result.WorkFinish; }
        set { SetWorkFinish(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetWorkFinish(uint value) {
        PrepareBuilder();
        result.hasWorkFinish = true;
        result.workFinish_ = value;
        return this;
      }

      public Builder ClearWorkFinish() {
        PrepareBuilder();
        result.hasWorkFinish = false;
        result.workFinish_ = 0;
        return this;
      }

      public bool HasHasBat {
        get { return result.hasHasBat; }
      }

      [global::System.CLSCompliant(false)]
      public uint HasBat {
        get { return result.HasBat; }
        set { SetHasBat(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetHasBat(uint value) {
        PrepareBuilder();
        // The flag set here is hasHasBat; hasBat_ holds the value.
        result.hasHasBat = true;
        result.hasBat_ = value;
        return this;
      }

      public Builder ClearHasBat() {
        PrepareBuilder();
        result.hasHasBat = false;
        // After clearing, HasHasBat is false and HasBat reads 0.
        result.hasBat_ = 0;
        return this;
      }

      public bool HasMove12 {
        get { return result.hasMove12; }
      }

      [global::System.CLSCompliant(false)]
      public uint Move12 {
        get { return result.Move12; }
        set { SetMove12(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetMove12(uint value) {
        // Field 16 is the first with a two-byte tag, so any value set here costs at least 3 bytes
        // on the wire.
        PrepareBuilder();
        result.hasMove12 = true;
        result.move12_ = value;
        return this;
      }

      public Builder ClearMove12() {
        PrepareBuilder();
        result.hasMove12 = false;
        result.move12_ = 0;
        return this;
      }

      public bool HasFormatOrCap {
        get { return result.hasFormatOrCap; }
      }

      [global::System.CLSCompliant(false)]
      public uint FormatOrCap {
        get { return result.FormatOrCap; }
        set { SetFormatOrCap(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetFormatOrCap(uint value) {
        PrepareBuilder();
        result.hasFormatOrCap = true;
        result.formatOrCap_ = value;
        return this;
      }

      public Builder ClearFormatOrCap() {
        PrepareBuilder();
        result.hasFormatOrCap = false;
        result.formatOrCap_ = 0;
        return this;
      }

      public bool HasMove22 {
        get { return result.hasMove22; }
      }

      [global::System.CLSCompliant(false)]
      public uint Move22 {
        get { return result.Move22; }
        set { SetMove22(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetMove22(uint value) {
        PrepareBuilder();
        result.hasMove22 = true;
        result.move22_ = value;
        return this;
      }

      public Builder ClearMove22() {
        PrepareBuilder();
        result.hasMove22 = false;
        result.move22_ = 0;
        return this;
      }

      public bool HasAllNG {
        get { return result.hasAllNG; }
      }

      [global::System.CLSCompliant(false)]
      public uint AllNG {
        get { return result.AllNG; }
        set { SetAllNG(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetAllNG(uint value) {
        PrepareBuilder();
        // AllNG appears first in the name table but is written nineteenth, because WriteTo follows
        // field numbers, not name order.
        result.hasAllNG = true;
        result.allNG_ = value;
        return this;
      }

      public Builder ClearAllNG() {
        PrepareBuilder();
        result.hasAllNG = false;
        result.allNG_ = 0;
        return this;
      }

      public bool HasBarLegal {
        get { return result.hasBarLegal; }
      }

      [global::System.CLSCompliant(false)]
      public uint BarLegal {
        get { return result.BarLegal; }
        set { SetBarLegal(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetBarLegal(uint value) {
        PrepareBuilder();
        result.hasBarLegal = true;
        result.barLegal_ = value;
        return this;
      }

      public Builder ClearBarLegal() {
        PrepareBuilder();
        result.hasBarLegal = false;
        result.barLegal_ = 0;
        return this;
      }

      public bool HasPreCompleted {
        get { return result.hasPreCompleted; }
      }

      [global::System.CLSCompliant(false)]
      public uint PreCompleted {
        get { return result.PreCompleted; }
        set { SetPreCompleted(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetPreCompleted(uint value) {
        PrepareBuilder();
        // PreCompleted is the last field WriteTo emits among the known ones, right before unknown
        // fields.
        result.hasPreCompleted = true;
        result.preCompleted_ = value;
        return this;
      }

      public Builder ClearPreCompleted() {
        PrepareBuilder();
        result.hasPreCompleted = false;
        // Clearing the highest-numbered field shrinks the serialized size by 3 bytes or more,
        // since tag 168 alone takes two.
        result.preCompleted_ = 0;
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
