/*
 * Holds one immutable protocol-buffer message: eight optional scalar and byte fields plus a
 * repeated list of UnitChl64Info entries, with a nested Builder as the only way to set them. A
 * Builder starts by sharing a read-only instance and copies it into a private, writable one on its
 * first change (PrepareBuilder). BuildPartial then freezes that instance and hands it out, so
 * later builder edits copy again rather than alter a message already returned. Parsing runs
 * CreateBuilder, then MergeFrom on the input, then BuildParsed; writing runs WriteTo, which first
 * fixes the memoized size. Each scalar keeps a has-flag beside its value, and only flagged fields
 * and a non-empty list reach the wire.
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
  /// Message ProtocReserveStop82 of ProtocReserveStop82.proto (BTSCS.Proto.ProtocReserveStop82). The project does not carry that .proto file: its fields are the ones
  /// the callers use, with their types, numbered as the descriptor in that holder records them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class ProtocReserveStop82 : pb::GeneratedMessage<ProtocReserveStop82, ProtocReserveStop82.Builder>, ProtoInterface {
    /// <summary>
    /// Shared empty, read-only instance: new builders and Clear point at it, and merging it into a
    /// builder returns at once without copying anything.
    /// </summary>
    private static readonly ProtocReserveStop82 defaultInstance;

    /// <summary>
    /// Kept in ordinal sort order because MergeFrom looks names up with Array.BinarySearch;
    /// positions follow that sort, not field numbers, so DevType is index 1 and DevID is index 0.
    /// </summary>
    private static readonly string[] _protocReserveStop82FieldNames;

    /// <summary>
    /// Parallel to the names array, index for index. Each tag is the field number shifted left
    /// three bits ORed with the wire type, 0 for varint and 2 for length-delimited: Guid is field
    /// 4, so 4*8+2 = 34, and DevID is field 2, so 2*8+0 = 16.
    /// </summary>
    private static readonly uint[] _protocReserveStop82FieldTags;

    static ProtocReserveStop82() {
      // The default instance is frozen at once, so its empty UnitChl list can never gain entries
      // through a builder that shares it.
      defaultInstance = new ProtocReserveStop82().MakeReadOnly();
      _protocReserveStop82FieldNames = new string[] { "DevID", "DevType", "Guid", "ReserveStopBuf", "ReserveStopBufLen", "ReserveStopOpType", "UnitChl", "UnitCount", "UnitID",  };
      _protocReserveStop82FieldTags = new uint[] { 16, 8, 34, 74, 64, 56, 42, 48, 24,  };
    }

    /// <summary>
    /// Private, so instances come only from the static default or from a Builder.
    /// </summary>
    private ProtocReserveStop82() { }

    public static ProtocReserveStop82 DefaultInstance {
      get { return defaultInstance; }
    }

    public override ProtocReserveStop82 DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override ProtocReserveStop82 ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSCS.Proto.ProtocReserveStop82.internal__static_BTSCS_ProtocReserveStop82__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<ProtocReserveStop82, ProtocReserveStop82.Builder> InternalFieldAccessors {
      get { return global::BTSCS.Proto.ProtocReserveStop82.internal__static_BTSCS_ProtocReserveStop82__FieldAccessorTable; }
    }

    public const int DevTypeFieldNumber = 1;

    /// <summary>
    /// The flag separates "never set" from "set to 0": the getter returns 0 either way, but only a
    /// flagged field is written or merged.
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

    public const int GuidFieldNumber = 4;

    private bool hasGuid;

    /// <summary>
    /// Starts as the empty byte string, so the getter never returns null even when HasGuid is
    /// false.
    /// </summary>
    private pb::ByteString guid_ = pb::ByteString.Empty;

    public bool HasGuid {
      get { return hasGuid; }
    }

    public pb::ByteString Guid {
      get { return guid_; }
    }

    public const int UnitChlFieldNumber = 5;

    /// <summary>
    /// Repeated field with no has-flag; an empty list means absent. MakeReadOnly freezes it once
    /// the message is built.
    /// </summary>
    private pbc::PopsicleList<global::UnitChl64Info> unitChl_ = new pbc::PopsicleList<global::UnitChl64Info>();

    public scg::IList<global::UnitChl64Info> UnitChlList {
      // Callers get a read-only wrapper; changes go through the Builder's list.
      get { return pbc::Lists.AsReadOnly(unitChl_); }
    }

    public int UnitChlCount {
      get { return unitChl_.Count; }
    }

    public global::UnitChl64Info GetUnitChl(int index) {
      // An index outside 0..UnitChlCount-1 throws from the list itself.
      return unitChl_[index];
    }

    public const int UnitCountFieldNumber = 6;

    private bool hasUnitCount;

    private int unitCount_ = 0;

    public bool HasUnitCount {
      get { return hasUnitCount; }
    }

    public int UnitCount {
      get { return unitCount_; }
    }

    public const int ReserveStopOpTypeFieldNumber = 7;

    private bool hasReserveStopOpType;

    private int reserveStopOpType_ = 0;

    public bool HasReserveStopOpType {
      get { return hasReserveStopOpType; }
    }

    public int ReserveStopOpType {
      get { return reserveStopOpType_; }
    }

    public const int ReserveStopBufLenFieldNumber = 8;

    private bool hasReserveStopBufLen;

    private int reserveStopBufLen_ = 0;

    public bool HasReserveStopBufLen {
      get { return hasReserveStopBufLen; }
    }

    public int ReserveStopBufLen {
      get { return reserveStopBufLen_; }
    }

    public const int ReserveStopBufFieldNumber = 9;

    private bool hasReserveStopBuf;

    private pb::ByteString reserveStopBuf_ = pb::ByteString.Empty;

    public bool HasReserveStopBuf {
      get { return hasReserveStopBuf; }
    }

    public pb::ByteString ReserveStopBuf {
      get { return reserveStopBuf_; }
    }

    /// <summary>
    /// No field here is required, so the only way to be uninitialized is a nested UnitChl64Info
    /// entry that reports itself uninitialized.
    /// </summary>
    public override bool IsInitialized {
      get {
        foreach (global::UnitChl64Info element in UnitChlList) {
          if (!element.IsInitialized) return false;
        }
        return true;
      }
    }

    /// <summary>
    /// Writes fields in field-number order, not in the sorted-name order. The names passed along
    /// come from the sorted array by index (DevType uses field_names[1]); a binary stream
    /// identifies fields by number.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fixes memoizedSerializedSize before any bytes go out; the return value is not used here.
      CalcSerializedSize();
      string[] field_names = _protocReserveStop82FieldNames;
      if (hasDevType) {
        output.WriteInt32(1, field_names[1], DevType);
      }
      if (hasDevID) {
        output.WriteInt32(2, field_names[0], DevID);
      }
      if (hasUnitID) {
        output.WriteInt32(3, field_names[8], UnitID);
      }
      if (hasGuid) {
        output.WriteBytes(4, field_names[2], Guid);
      }
      // Each entry is written under tag 42 as a length-delimited nested message; an empty list
      // writes nothing.
      if (unitChl_.Count > 0) {
        output.WriteMessageArray(5, field_names[6], unitChl_);
      }
      if (hasUnitCount) {
        output.WriteInt32(6, field_names[7], UnitCount);
      }
      if (hasReserveStopOpType) {
        output.WriteInt32(7, field_names[5], ReserveStopOpType);
      }
      if (hasReserveStopBufLen) {
        output.WriteInt32(8, field_names[4], ReserveStopBufLen);
      }
      if (hasReserveStopBuf) {
        output.WriteBytes(9, field_names[3], ReserveStopBuf);
      }
      // Unknown fields kept from parsing go last, so data this class does not recognise survives a
      // parse-and-write round trip.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 marks "not yet computed"; once set, the value is never reset, which holds only because a
    /// built message no longer changes.
    /// </summary>
    private int memoizedSerializedSize = -1;

    /// <summary>
    /// Returns the cached size if present, otherwise computes and caches it.
    /// </summary>
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        return CalcSerializedSize();
      }
    }

    /// <summary>
    /// Sums the encoded size of every field that will be written. DevType = 5 costs 2 bytes (1 tag
    /// byte + 1 varint byte); a 16-byte Guid costs 18 (tag, length byte, 16 data bytes). A negative
    /// int32 is encoded as a 10-byte varint, so DevType = -1 costs 11.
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
      if (hasGuid) {
        size += pb::CodedOutputStream.ComputeBytesSize(4, Guid);
      }
      // Each entry adds its tag, its length prefix and its own serialized size; entries are
      // iterated even when the list is empty, which adds 0.
      foreach (global::UnitChl64Info element in UnitChlList) {
        size += pb::CodedOutputStream.ComputeMessageSize(5, element);
      }
      if (hasUnitCount) {
        size += pb::CodedOutputStream.ComputeInt32Size(6, UnitCount);
      }
      if (hasReserveStopOpType) {
        size += pb::CodedOutputStream.ComputeInt32Size(7, ReserveStopOpType);
      }
      if (hasReserveStopBufLen) {
        size += pb::CodedOutputStream.ComputeInt32Size(8, ReserveStopBufLen);
      }
      if (hasReserveStopBuf) {
        size += pb::CodedOutputStream.ComputeBytesSize(9, ReserveStopBuf);
      }
      // Unknown fields count too, matching what WriteTo emits.
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    public static ProtocReserveStop82 ParseFrom(pb::ByteString data) {
      // Every ParseFrom overload follows the same path: a fresh builder merges the input, then
      // BuildParsed turns it into the message.
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static ProtocReserveStop82 ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static ProtocReserveStop82 ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static ProtocReserveStop82 ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static ProtocReserveStop82 ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static ProtocReserveStop82 ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static ProtocReserveStop82 ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static ProtocReserveStop82 ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static ProtocReserveStop82 ParseDelimitedFrom(global::System.IO.Stream input) {
      // The delimited form reads a varint length prefix and then only that many bytes, so several
      // messages can sit one after another in one stream.
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static ProtocReserveStop82 ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Only the list needs freezing; the scalar fields are private and written only by the Builder,
    /// which stops touching this instance once it is read-only.
    /// </summary>
    private ProtocReserveStop82 MakeReadOnly() {
      unitChl_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    /// <summary>
    /// The new builder shares this instance and copies it only on its first change.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(ProtocReserveStop82 prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<ProtocReserveStop82, ProtocReserveStop82.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      public Builder() {
        // Starts from the shared default; the first setter replaces it with a writable copy.
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      internal Builder(ProtocReserveStop82 cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result may be shared with a built message or the default instance, so it must
      /// not be written to.
      /// </summary>
      private bool resultIsReadOnly;

      private ProtocReserveStop82 result;

      /// <summary>
      /// Copy-on-write step called before every mutation. From a read-only result it allocates a
      /// blank instance, clears the flag, then merges the original in. The nested MergeFrom calls
      /// PrepareBuilder again, but the flag is already false, so nothing recurses; a
      /// default-instance original returns early and leaves the blank instance as is.
      /// </summary>
      private ProtocReserveStop82 PrepareBuilder() {
        if (resultIsReadOnly) {
          ProtocReserveStop82 original = result;
          result = new ProtocReserveStop82();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override ProtocReserveStop82 MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Drops any pending edits by pointing back at the shared default, without allocating.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared by both builders. A writable one is copied by merging, so
      /// the two builders never change the same instance.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSCS.ProtocReserveStop82.Descriptor; }
      }

      public override ProtocReserveStop82 DefaultInstanceForType {
        get { return ProtocReserveStop82.DefaultInstance; }
      }

      /// <summary>
      /// Freezes and returns result, and marks it read-only so the next edit through this builder
      /// works on a copy. Calling it twice without edits returns the same instance.
      /// </summary>
      public override ProtocReserveStop82 BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Messages of this exact type take the field-by-field merge below; any other message goes to
      /// the base class's generic merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is ProtocReserveStop82) {
          return MergeFrom((ProtocReserveStop82) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Scalars and byte fields set in other overwrite this builder's values; fields other leaves
      /// unset are kept. UnitChl entries are appended, not replaced, so merging the same message
      /// twice doubles the list.
      /// </summary>
      public override Builder MergeFrom(ProtocReserveStop82 other) {
        if (other == ProtocReserveStop82.DefaultInstance) return this;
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
        if (other.HasGuid) {
          Guid = other.Guid;
        }
        // Appends other's entries to this builder's list; other's list is not altered.
        if (other.unitChl_.Count != 0) {
          result.unitChl_.Add(other.unitChl_);
        }
        if (other.HasUnitCount) {
          UnitCount = other.UnitCount;
        }
        if (other.HasReserveStopOpType) {
          ReserveStopOpType = other.ReserveStopOpType;
        }
        if (other.HasReserveStopBufLen) {
          ReserveStopBufLen = other.ReserveStopBufLen;
        }
        if (other.HasReserveStopBuf) {
          ReserveStopBuf = other.ReserveStopBuf;
        }
        // Unknown fields from other are merged into this builder's set.
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tag after tag until the input ends or an end-group tag is met. Each known tag stores
      /// its value and sets its has-flag; repeated scalars in the stream overwrite, and repeated
      /// UnitChl records append. Unknown tags go to a lazily created set seeded from the existing
      /// unknown fields.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a name comes from a name-based reader: the name is looked up in the
          // sorted array and swapped for its tag, so "Guid" becomes 34. A name not found there is
          // stored as an unknown field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_protocReserveStop82FieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _protocReserveStop82FieldTags[field_ordinal];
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
              // A zero tag with no name is not a valid field, so parsing stops with an exception.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag closes the group this message was read from; the collected
              // unknown fields are saved before returning, as at the normal end.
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
              // Tag 8 is field 1 as a varint. The has-flag takes ReadInt32's result, so it is set
              // only when a value was read.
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
            case 34: {
              // Tag 34 is field 4, length-delimited: a length varint then that many bytes.
              result.hasGuid = input.ReadBytes(ref result.guid_);
              break;
            }
            case 42: {
              // Tag 42 is field 5; the reader adds the entries it reads to the list, parsing each
              // from the UnitChl64Info default instance.
              input.ReadMessageArray(tag, field_name, result.unitChl_, global::UnitChl64Info.DefaultInstance, extensionRegistry);
              break;
            }
            case 48: {
              result.hasUnitCount = input.ReadInt32(ref result.unitCount_);
              break;
            }
            case 56: {
              result.hasReserveStopOpType = input.ReadInt32(ref result.reserveStopOpType_);
              break;
            }
            case 64: {
              result.hasReserveStopBufLen = input.ReadInt32(ref result.reserveStopBufLen_);
              break;
            }
            case 74: {
              // Tag 74 is field 9, length-delimited like Guid; tags 48, 56 and 64 above are fields
              // 6, 7 and 8 as varints.
              result.hasReserveStopBuf = input.ReadBytes(ref result.reserveStopBuf_);
              break;
            }
          }
        }

        // Unknown fields are written back only when at least one was met, so a clean parse keeps
        // the existing set.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasDevType {
        get { return result.hasDevType; }
      }

      public int DevType {
        get { return result.DevType; }
        set { SetDevType(value); }
      }

      /// <summary>
      /// Every setter calls PrepareBuilder first, so a message returned earlier by BuildPartial is
      /// never changed.
      /// </summary>
      public Builder SetDevType(int value) {
        PrepareBuilder();
        result.hasDevType = true;
        result.devType_ = value;
        return this;
      }

      /// <summary>
      /// Clearing resets both the flag and the value, so the field is neither written nor merged
      /// afterwards.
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

      public bool HasGuid {
        get { return result.hasGuid; }
      }

      public pb::ByteString Guid {
        get { return result.Guid; }
        set { SetGuid(value); }
      }

      /// <summary>
      /// Null is rejected before any copy is made, so a failed call leaves the builder unchanged.
      /// </summary>
      public Builder SetGuid(pb::ByteString value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasGuid = true;
        result.guid_ = value;
        return this;
      }

      public Builder ClearGuid() {
        PrepareBuilder();
        result.hasGuid = false;
        result.guid_ = pb::ByteString.Empty;
        return this;
      }

      /// <summary>
      /// Returns the live, writable list after a copy-on-write, so adding to it changes this
      /// builder directly; it stays usable until the next BuildPartial freezes it.
      /// </summary>
      public pbc::IPopsicleList<global::UnitChl64Info> UnitChlList {
        get { return PrepareBuilder().unitChl_; }
      }

      public int UnitChlCount {
        get { return result.UnitChlCount; }
      }

      public global::UnitChl64Info GetUnitChl(int index) {
        return result.GetUnitChl(index);
      }

      /// <summary>
      /// Replaces an existing entry; the index must already exist, as this never grows the list.
      /// </summary>
      public Builder SetUnitChl(int index, global::UnitChl64Info value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.unitChl_[index] = value;
        return this;
      }

      /// <summary>
      /// The given builder is built at this moment, so later changes to it do not reach this list.
      /// </summary>
      public Builder SetUnitChl(int index, global::UnitChl64Info.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.unitChl_[index] = builderForValue.Build();
        return this;
      }

      public Builder AddUnitChl(global::UnitChl64Info value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.unitChl_.Add(value);
        return this;
      }

      public Builder AddUnitChl(global::UnitChl64Info.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.unitChl_.Add(builderForValue.Build());
        return this;
      }

      /// <summary>
      /// Appends every element of values in enumeration order to the end of the list.
      /// </summary>
      public Builder AddRangeUnitChl(scg::IEnumerable<global::UnitChl64Info> values) {
        PrepareBuilder();
        result.unitChl_.Add(values);
        return this;
      }

      /// <summary>
      /// Empties the list, so no field 5 entries are written afterwards.
      /// </summary>
      public Builder ClearUnitChl() {
        PrepareBuilder();
        result.unitChl_.Clear();
        return this;
      }

      public bool HasUnitCount {
        get { return result.hasUnitCount; }
      }

      public int UnitCount {
        get { return result.UnitCount; }
        set { SetUnitCount(value); }
      }

      /// <summary>
      /// Any int is accepted and marks the field present, including 0.
      /// </summary>
      public Builder SetUnitCount(int value) {
        PrepareBuilder();
        result.hasUnitCount = true;
        result.unitCount_ = value;
        return this;
      }

      public Builder ClearUnitCount() {
        PrepareBuilder();
        result.hasUnitCount = false;
        result.unitCount_ = 0;
        return this;
      }

      public bool HasReserveStopOpType {
        get { return result.hasReserveStopOpType; }
      }

      public int ReserveStopOpType {
        get { return result.ReserveStopOpType; }
        set { SetReserveStopOpType(value); }
      }

      public Builder SetReserveStopOpType(int value) {
        PrepareBuilder();
        result.hasReserveStopOpType = true;
        result.reserveStopOpType_ = value;
        return this;
      }

      public Builder ClearReserveStopOpType() {
        PrepareBuilder();
        result.hasReserveStopOpType = false;
        result.reserveStopOpType_ = 0;
        return this;
      }

      public bool HasReserveStopBufLen {
        get { return result.hasReserveStopBufLen; }
      }

      public int ReserveStopBufLen {
        get { return result.ReserveStopBufLen; }
        set { SetReserveStopBufLen(value); }
      }

      public Builder SetReserveStopBufLen(int value) {
        PrepareBuilder();
        result.hasReserveStopBufLen = true;
        result.reserveStopBufLen_ = value;
        return this;
      }

      public Builder ClearReserveStopBufLen() {
        PrepareBuilder();
        result.hasReserveStopBufLen = false;
        result.reserveStopBufLen_ = 0;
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
      /// Stores the bytes as given; nothing here checks them against ReserveStopBufLen, which is
      /// set separately.
      /// </summary>
      public Builder SetReserveStopBuf(pb::ByteString value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasReserveStopBuf = true;
        result.reserveStopBuf_ = value;
        return this;
      }

      /// <summary>
      /// Resets to the empty byte string and clears the flag, so field 9 is not written afterwards.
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
