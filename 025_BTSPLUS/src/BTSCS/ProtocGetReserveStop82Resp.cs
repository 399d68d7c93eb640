/*
 * Holds one response message with five optional int32 fields (DevType, DevID, UnitID, Result,
 * ChannelID) and an optional byte buffer (ReserveStopBuf), and converts it to and from the
 * protocol buffer wire format. Instances are immutable from outside: they are filled only through
 * the nested Builder, which works on a copy-on-write basis, so messages handed out by Build,
 * ParseFrom or DefaultInstance are never changed afterwards. A stream is read by
 * Builder.MergeFrom, which turns each tag into a field write and keeps unrecognised fields so that
 * WriteTo can emit them again. WriteTo and SerializedSize share a cached size, computed once per
 * instance.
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
  /// Message ProtocGetReserveStop82Resp of ProtocCmd.proto (BTSCS.Proto.ProtocCmd). The project does not carry that .proto file: its fields are the ones
  /// the callers use, with their types, numbered as the descriptor in that holder records them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class ProtocGetReserveStop82Resp : pb::GeneratedMessage<ProtocGetReserveStop82Resp, ProtocGetReserveStop82Resp.Builder>, ProtoRespInterface {
    /// <summary>
    /// Shared empty message that every new or cleared Builder starts from; MergeFrom compares
    /// against it by reference and treats it as having nothing to copy.
    /// </summary>
    private static readonly ProtocGetReserveStop82Resp defaultInstance;

    /// <summary>
    /// Names are kept in ordinal sort order, not field-number order, because MergeFrom looks them
    /// up with Array.BinarySearch; WriteTo therefore indexes this array by sorted position, so
    /// DevType is at index 2.
    /// </summary>
    private static readonly string[] _protocGetReserveStop82RespFieldNames;

    /// <summary>
    /// Parallel to the name array: each entry is the wire tag for the name at the same index,
    /// computed as field number shifted left by 3 plus the wire type. ChannelID is field 5, varint,
    /// so 5*8+0 = 40; ReserveStopBuf is field 6, length-delimited, so 6*8+2 = 50.
    /// </summary>
    private static readonly uint[] _protocGetReserveStop82RespFieldTags;

    static ProtocGetReserveStop82Resp() {
      defaultInstance = new ProtocGetReserveStop82Resp().MakeReadOnly();
      _protocGetReserveStop82RespFieldNames = new string[] { "ChannelID", "DevID", "DevType", "ReserveStopBuf", "Result", "UnitID",  };
      _protocGetReserveStop82RespFieldTags = new uint[] { 40, 16, 8, 50, 32, 24,  };
      // Reading the holder's Descriptor runs that class's static initialisation, so the descriptor
      // and accessor table used by Descriptor and InternalFieldAccessors exist before they are
      // needed; the comparison result is discarded.
      object.ReferenceEquals(global::BTSCS.Proto.ProtocCmd.Descriptor, null);
    }

    /// <summary>
    /// Private, so instances come only from the static constructor and from Builder.PrepareBuilder.
    /// </summary>
    private ProtocGetReserveStop82Resp() { }

    public static ProtocGetReserveStop82Resp DefaultInstance {
      get { return defaultInstance; }
    }

    public override ProtocGetReserveStop82Resp DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override ProtocGetReserveStop82Resp ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSCS.Proto.ProtocCmd.internal__static_BTSCS_ProtocGetReserveStop82Resp__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<ProtocGetReserveStop82Resp, ProtocGetReserveStop82Resp.Builder> InternalFieldAccessors {
      get { return global::BTSCS.Proto.ProtocCmd.internal__static_BTSCS_ProtocGetReserveStop82Resp__FieldAccessorTable; }
    }

    /// <summary>
    /// Field numbers must agree with the tags in the MergeFrom switch and the tag array: field 1
    /// with varint wire type gives tag 8.
    /// </summary>
    public const int DevTypeFieldNumber = 1;

    /// <summary>
    /// Each has flag tells a field set to its default apart from an unset one; only fields whose
    /// flag is true are sized, written, or copied by MergeFrom.
    /// </summary>
    private bool hasDevType;

    private int devType_ = 0;

    public bool HasDevType {
      get { return hasDevType; }
    }

    public int DevType {
      get { return devType_; }
    }

    public const int DevIDFieldNumber = 2;

    private bool hasDevID;

    private int devID_ = 0;

    public bool HasDevID {
      get { return hasDevID; }
    }

    public int DevID {
      get { return devID_; }
    }

    public const int UnitIDFieldNumber = 3;

    private bool hasUnitID;

    private int unitID_ = 0;

    public bool HasUnitID {
      get { return hasUnitID; }
    }

    public int UnitID {
      get { return unitID_; }
    }

    public const int ResultFieldNumber = 4;

    private bool hasResult;

    private int result_ = 0;

    public bool HasResult {
      get { return hasResult; }
    }

    public int Result {
      get { return result_; }
    }

    public const int ChannelIDFieldNumber = 5;

    private bool hasChannelID;

    private int channelID_ = 0;

    public bool HasChannelID {
      get { return hasChannelID; }
    }

    public int ChannelID {
      get { return channelID_; }
    }

    public const int ReserveStopBufFieldNumber = 6;

    private bool hasReserveStopBuf;

    /// <summary>
    /// Starts as ByteString.Empty and the setter rejects null, so the getter never returns null
    /// even when HasReserveStopBuf is false.
    /// </summary>
    private pb::ByteString reserveStopBuf_ = pb::ByteString.Empty;

    public bool HasReserveStopBuf {
      get { return hasReserveStopBuf; }
    }

    public pb::ByteString ReserveStopBuf {
      get { return reserveStopBuf_; }
    }

    /// <summary>
    /// Every field is optional, so any instance, including the default one, counts as complete.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// CalcSerializedSize is called first so the size is cached before any bytes go out. Fields are
    /// written in ascending field-number order, each only when its has flag is set, and retained
    /// unknown fields are appended after them.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _protocGetReserveStop82RespFieldNames;
      if (hasDevType) {
        output.WriteInt32(1, field_names[2], DevType);
      }
      if (hasDevID) {
        output.WriteInt32(2, field_names[1], DevID);
      }
      if (hasUnitID) {
        output.WriteInt32(3, field_names[5], UnitID);
      }
      if (hasResult) {
        output.WriteInt32(4, field_names[4], Result);
      }
      if (hasChannelID) {
        output.WriteInt32(5, field_names[0], ChannelID);
      }
      if (hasReserveStopBuf) {
        output.WriteBytes(6, field_names[3], ReserveStopBuf);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means not yet computed; nothing in this class resets it once it is set.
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
    /// Worked example: DevType 3 costs 1 tag byte plus 1 varint byte = 2, DevID 300 costs 1 plus 2
    /// = 3, and a 4-byte ReserveStopBuf costs 1 tag byte, 1 length byte and 4 data bytes = 6,
    /// giving 11. A negative int32 is sign-extended and takes 10 varint bytes.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasDevType) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, DevType);
      }
      if (hasDevID) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, DevID);
      }
      if (hasUnitID) {
        size += pb::CodedOutputStream.ComputeInt32Size(3, UnitID);
      }
      if (hasResult) {
        size += pb::CodedOutputStream.ComputeInt32Size(4, Result);
      }
      if (hasChannelID) {
        size += pb::CodedOutputStream.ComputeInt32Size(5, ChannelID);
      }
      if (hasReserveStopBuf) {
        size += pb::CodedOutputStream.ComputeBytesSize(6, ReserveStopBuf);
      }
      // Unknown fields kept from parsing are counted so the cached size matches what WriteTo
      // emits.
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// Every ParseFrom overload follows the same path: a fresh Builder, MergeFrom on the given
    /// input, then BuildParsed to get the finished message.
    /// </summary>
    public static ProtocGetReserveStop82Resp ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static ProtocGetReserveStop82Resp ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static ProtocGetReserveStop82Resp ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static ProtocGetReserveStop82Resp ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static ProtocGetReserveStop82Resp ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static ProtocGetReserveStop82Resp ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static ProtocGetReserveStop82Resp ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static ProtocGetReserveStop82Resp ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Delimited forms first read a varint length prefix and then parse exactly that many bytes, so
    /// several messages can follow one another on the same stream.
    /// </summary>
    public static ProtocGetReserveStop82Resp ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static ProtocGetReserveStop82Resp ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Returns the same instance unchanged; read-only status is tracked by the builder's
    /// resultIsReadOnly flag, not by the message itself.
    /// </summary>
    private ProtocGetReserveStop82Resp MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    /// <summary>
    /// The new builder shares this instance and only copies it when its first change is made.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(ProtocGetReserveStop82Resp prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<ProtocGetReserveStop82Resp, ProtocGetReserveStop82Resp.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      /// <summary>
      /// Starts on the shared default instance and marks it read-only, so the first write makes a
      /// private copy instead of altering DefaultInstance.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      internal Builder(ProtocGetReserveStop82Resp cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True whenever result may be seen outside this builder (the default instance, a cloned-from
      /// message, or one already built); every mutating path checks it through PrepareBuilder.
      /// </summary>
      private bool resultIsReadOnly;

      private ProtocGetReserveStop82Resp result;

      /// <summary>
      /// Copy-on-write step: a shared result is replaced by a new instance into which the old
      /// values are merged. The flag is cleared before MergeFrom so the nested PrepareBuilder call
      /// does nothing; when the original is DefaultInstance the merge returns at once and leaves
      /// the new instance empty.
      /// </summary>
      private ProtocGetReserveStop82Resp PrepareBuilder() {
        if (resultIsReadOnly) {
          ProtocGetReserveStop82Resp original = result;
          result = new ProtocGetReserveStop82Resp();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override ProtocGetReserveStop82Resp MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Points back at the shared default rather than clearing fields in place, so a message
      /// already returned by Build stays intact.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared by both builders, since each copies before writing; a
      /// private result is copied at once so that later edits to one builder do not reach the
      /// other.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSCS.ProtocGetReserveStop82Resp.Descriptor; }
      }

      public override ProtocGetReserveStop82Resp DefaultInstanceForType {
        get { return ProtocGetReserveStop82Resp.DefaultInstance; }
      }

      /// <summary>
      /// Hands out the current instance and marks it read-only, so a later setter copies first and
      /// the returned message never changes.
      /// </summary>
      public override ProtocGetReserveStop82Resp BuildPartial() {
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
        if (other is ProtocGetReserveStop82Resp) {
          return MergeFrom((ProtocGetReserveStop82Resp) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Only fields set on other overwrite this builder; unset ones leave current values. For
      /// example, if the builder holds DevID 7 and other has only Result 0 set, DevID stays 7 and
      /// Result becomes 0 with HasResult true.
      /// </summary>
      public override Builder MergeFrom(ProtocGetReserveStop82Resp other) {
        if (other == ProtocGetReserveStop82Resp.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasDevType) {
          DevType = other.DevType;
        }
        if (other.HasDevID) {
          DevID = other.DevID;
        }
        if (other.HasUnitID) {
          UnitID = other.UnitID;
        }
        if (other.HasResult) {
          Result = other.Result;
        }
        if (other.HasChannelID) {
          ChannelID = other.ChannelID;
        }
        if (other.HasReserveStopBuf) {
          ReserveStopBuf = other.ReserveStopBuf;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tag after tag until the input ends or an end-group tag appears, writing each known
      /// field straight into result after PrepareBuilder has made it private.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a name comes from input that identifies fields by name; the name is
          // mapped to its tag through the sorted name array, and names not found are stored as
          // unknown fields.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_protocGetReserveStop82RespFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _protocGetReserveStop82RespFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // Tag 0 is never valid on the wire, so the parse fails here.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message inside an enclosing group; control returns and
              // the rest of the stream is left to the caller.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // The unknown-field builder is created on first need, seeded with any unknown fields
              // already present, so they are kept and not lost.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            // ReadInt32 fills the field through the ref argument and its return value becomes the
            // has flag; a repeated tag simply replaces the earlier value.
            case 8: {
              result.hasDevType = input.ReadInt32(ref result.devType_);
              break;
            }
            case 16: {
              result.hasDevID = input.ReadInt32(ref result.devID_);
              break;
            }
            case 24: {
              result.hasUnitID = input.ReadInt32(ref result.unitID_);
              break;
            }
            case 32: {
              result.hasResult = input.ReadInt32(ref result.result_);
              break;
            }
            case 40: {
              result.hasChannelID = input.ReadInt32(ref result.channelID_);
              break;
            }
            // Tag 50 is field 6 with length-delimited wire type; the bytes read replace any
            // earlier buffer.
            case 50: {
              result.hasReserveStopBuf = input.ReadBytes(ref result.reserveStopBuf_);
              break;
            }
          }
        }

        // Unknown fields collected during the loop are attached only when some were found, so an
        // input with none leaves UnknownFields untouched.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasDevType {
        get { return result.hasDevType; }
      }

      /// <summary>
      /// Getters read result directly without PrepareBuilder, so inspecting a builder never
      /// triggers a copy.
      /// </summary>
      public int DevType {
        get { return result.DevType; }
        set { SetDevType(value); }
      }

      /// <summary>
      /// Every setter calls PrepareBuilder before writing, which keeps a shared or already built
      /// instance unchanged.
      /// </summary>
      public Builder SetDevType(int value) {
        PrepareBuilder();
        result.hasDevType = true;
        result.devType_ = value;
        return this;
      }

      /// <summary>
      /// Clearing drops the has flag and restores 0, so the field is no longer sized or written.
      /// </summary>
      public Builder ClearDevType() {
        PrepareBuilder();
        result.hasDevType = false;
        result.devType_ = 0;
        return this;
      }

      public bool HasDevID {
        get { return result.hasDevID; }
      }

      public int DevID {
        get { return result.DevID; }
        set { SetDevID(value); }
      }

      public Builder SetDevID(int value) {
        PrepareBuilder();
        result.hasDevID = true;
        result.devID_ = value;
        return this;
      }

      public Builder ClearDevID() {
        PrepareBuilder();
        result.hasDevID = false;
        result.devID_ = 0;
        return this;
      }

      public bool HasUnitID {
        get { return result.hasUnitID; }
      }

      public int UnitID {
        get { return result.UnitID; }
        set { SetUnitID(value); }
      }

      public Builder SetUnitID(int value) {
        PrepareBuilder();
        result.hasUnitID = true;
        result.unitID_ = value;
        return this;
      }

      public Builder ClearUnitID() {
        PrepareBuilder();
        result.hasUnitID = false;
        result.unitID_ = 0;
        return this;
      }

      public bool HasResult {
        get { return result.hasResult; }
      }

      public int Result {
        get { return result.Result; }
        set { SetResult(value); }
      }

      public Builder SetResult(int value) {
        PrepareBuilder();
        result.hasResult = true;
        result.result_ = value;
        return this;
      }

      public Builder ClearResult() {
        PrepareBuilder();
        result.hasResult = false;
        result.result_ = 0;
        return this;
      }

      public bool HasChannelID {
        get { return result.hasChannelID; }
      }

      public int ChannelID {
        get { return result.ChannelID; }
        set { SetChannelID(value); }
      }

      public Builder SetChannelID(int value) {
        PrepareBuilder();
        result.hasChannelID = true;
        result.channelID_ = value;
        return this;
      }

      public Builder ClearChannelID() {
        PrepareBuilder();
        result.hasChannelID = false;
        result.channelID_ = 0;
        return this;
      }

      public bool HasReserveStopBuf {
        get { return result.hasReserveStopBuf; }
      }

      public pb::ByteString ReserveStopBuf {
        get { return result.ReserveStopBuf; }
        set { SetReserveStopBuf(value); }
      }

      /// <summary>
      /// The null check comes before PrepareBuilder, so a rejected call leaves the builder without
      /// copying or changing anything.
      /// </summary>
      public Builder SetReserveStopBuf(pb::ByteString value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasReserveStopBuf = true;
        result.reserveStopBuf_ = value;
        return this;
      }

      /// <summary>
      /// Resets to ByteString.Empty rather than null, keeping the getter non-null.
      /// </summary>
      public Builder ClearReserveStopBuf() {
        PrepareBuilder();
        result.hasReserveStopBuf = false;
        result.reserveStopBuf_ = pb::ByteString.Empty;
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
