/*
 * Carries a FixLevel value plus nine repeated fields as a protocol buffer message: Status items,
 * the float lists Temp, RealPress, SetPress and SetTemp, the byte-string BarCode list, and the
 * unsigned lists BatSerialNo, FixComeFrom and LocationAddr. Builders start from a shared frozen
 * default and copy it on their first change through PrepareBuilder; MakeReadOnly freezes every
 * list once the message is built. WriteTo emits the fields in number order, except that field 8
 * comes before field 6, and gives each repeated element its own tag. CalcSerializedSize measures
 * that same layout once and caches it, and parsing accepts each scalar list in both packed and
 * unpacked form while keeping unrecognized fields.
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
  /// Message TProtoAUStatus of PlcStatusInfo.proto (BTSPLUS.PlcStatusInfo), fields and numbers as its embedded descriptor gives them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoAUStatus : pb::GeneratedMessage<TProtoAUStatus, TProtoAUStatus.Builder>, ProtoInterface {
    /// <summary>
    /// Shared frozen empty message. Builders start from it, and MergeFrom returns at once when
    /// handed this instance.
    /// </summary>
    private static readonly TProtoAUStatus defaultInstance;

    /// <summary>
    /// Names are sorted ordinally for BinarySearch, so an array index differs from the field
    /// number: "FixLevel" sits at index 3 but is field 1.
    /// </summary>
    private static readonly string[] _tProtoAUStatusFieldNames;

    private static readonly uint[] _tProtoAUStatusFieldTags;

    static TProtoAUStatus() {
      defaultInstance = new TProtoAUStatus().MakeReadOnly();
      _tProtoAUStatusFieldNames = new string[] { "BarCode", "BatSerialNo", "FixComeFrom", "FixLevel", "LocationAddr", "RealPress", "SetPress", "SetTemp", "Status", "Temp",  };
      // Each tag matches the name at the same index. 58 is field 7 length-delimited (7 << 3 | 2),
      // 37 is field 4 as fixed 32-bit (4 << 3 | 5), and 8 is field 1 as a varint. Float fields use
      // the 4-byte wire type and unsigned fields use varints.
      _tProtoAUStatusFieldTags = new uint[] { 58, 64, 48, 8, 72, 37, 45, 85, 18, 29,  };
      // Reads the PlcStatusInfo holder's Descriptor only so that its static initialization runs
      // first. The comparison result is discarded.
      object.ReferenceEquals(global::BTSPLUS.PlcStatusInfo.Descriptor, null);
    }

    private TProtoAUStatus() { }

    public static TProtoAUStatus DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoAUStatus DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoAUStatus ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.PlcStatusInfo.internal__static_BTSPLUS_TProtoAUStatus__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoAUStatus, TProtoAUStatus.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.PlcStatusInfo.internal__static_BTSPLUS_TProtoAUStatus__FieldAccessorTable; }
    }

    public const int FixLevelFieldNumber = 1;

    /// <summary>
    /// Tells an explicit 0 apart from an unset FixLevel; WriteTo writes field 1 only when this flag
    /// is set.
    /// </summary>
    private bool hasFixLevel;

    private uint fixLevel_ = 0;

    public bool HasFixLevel {
      get { return hasFixLevel; }
    }

    [global::System.CLSCompliant(false)]
    public uint FixLevel {
      get { return fixLevel_; }
    }

    public const int StatusFieldNumber = 2;

    /// <summary>
    /// Holds nested TProtoAUStatusItem messages, each written as its own length-delimited field 2.
    /// </summary>
    private pbc::PopsicleList<global::BTSPLUS.TProtoAUStatusItem> status_ = new pbc::PopsicleList<global::BTSPLUS.TProtoAUStatusItem>();

    public scg::IList<global::BTSPLUS.TProtoAUStatusItem> StatusList {
      get { return pbc::Lists.AsReadOnly(status_); }
    }

    public int StatusCount {
      get { return status_.Count; }
    }

    public global::BTSPLUS.TProtoAUStatusItem GetStatus(int index) {
      return status_[index];
    }

    public const int TempFieldNumber = 3;

    private pbc::PopsicleList<float> temp_ = new pbc::PopsicleList<float>();

    public scg::IList<float> TempList {
      get { return pbc::Lists.AsReadOnly(temp_); }
    }

    public int TempCount {
      get { return temp_.Count; }
    }

    public float GetTemp(int index) {
      return temp_[index];
    }

    public const int RealPressFieldNumber = 4;

    private pbc::PopsicleList<float> realPress_ = new pbc::PopsicleList<float>();

    public scg::IList<float> RealPressList {
      get { return pbc::Lists.AsReadOnly(realPress_); }
    }

    public int RealPressCount {
      get { return realPress_.Count; }
    }

    public float GetRealPress(int index) {
      return realPress_[index];
    }

    public const int SetPressFieldNumber = 5;

    private pbc::PopsicleList<float> setPress_ = new pbc::PopsicleList<float>();

    public scg::IList<float> SetPressList {
      get { return pbc::Lists.AsReadOnly(setPress_); }
    }

    public int SetPressCount {
      get { return setPress_.Count; }
    }

    public float GetSetPress(int index) {
      return setPress_[index];
    }

    /// <summary>
    /// Field numbers do not follow declaration order: BarCode is 7 and BatSerialNo is 8, while
    /// FixComeFrom, declared after them, is 6.
    /// </summary>
    public const int BarCodeFieldNumber = 7;

    private pbc::PopsicleList<pb::ByteString> barCode_ = new pbc::PopsicleList<pb::ByteString>();

    public scg::IList<pb::ByteString> BarCodeList {
      get { return pbc::Lists.AsReadOnly(barCode_); }
    }

    public int BarCodeCount {
      get { return barCode_.Count; }
    }

    public pb::ByteString GetBarCode(int index) {
      return barCode_[index];
    }

    public const int BatSerialNoFieldNumber = 8;

    private pbc::PopsicleList<uint> batSerialNo_ = new pbc::PopsicleList<uint>();

    [global::System.CLSCompliant(false)]
    public scg::IList<uint> BatSerialNoList {
      get { return pbc::Lists.AsReadOnly(batSerialNo_); }
    }

    public int BatSerialNoCount {
      get { return batSerialNo_.Count; }
    }

    [global::System.CLSCompliant(false)]
    public uint GetBatSerialNo(int index) {
      return batSerialNo_[index];
    }

    /// <summary>
    /// Field 6 is declared after field 8, and WriteTo also writes it after field 8; a reader
    /// dispatches on the tag, so the order does not affect parsing.
    /// </summary>
    public const int FixComeFromFieldNumber = 6;

    private pbc::PopsicleList<uint> fixComeFrom_ = new pbc::PopsicleList<uint>();

    [global::System.CLSCompliant(false)]
    public scg::IList<uint> FixComeFromList {
      get { return pbc::Lists.AsReadOnly(fixComeFrom_); }
    }

    public int FixComeFromCount {
      get { return fixComeFrom_.Count; }
    }

    [global::System.CLSCompliant(false)]
    public uint GetFixComeFrom(int index) {
      return fixComeFrom_[index];
    }

    public const int LocationAddrFieldNumber = 9;

    private pbc::PopsicleList<uint> locationAddr_ = new pbc::PopsicleList<uint>();

    [global::System.CLSCompliant(false)]
    public scg::IList<uint> LocationAddrList {
      get { return pbc::Lists.AsReadOnly(locationAddr_); }
    }

    public int LocationAddrCount {
      get { return locationAddr_.Count; }
    }

    [global::System.CLSCompliant(false)]
    public uint GetLocationAddr(int index) {
      return locationAddr_[index];
    }

    public const int SetTempFieldNumber = 10;

    private pbc::PopsicleList<float> setTemp_ = new pbc::PopsicleList<float>();

    public scg::IList<float> SetTempList {
      get { return pbc::Lists.AsReadOnly(setTemp_); }
    }

    public int SetTempCount {
      get { return setTemp_.Count; }
    }

    public float GetSetTemp(int index) {
      return setTemp_[index];
    }

    /// <summary>
    /// Always reports true, so building never fails on missing values. Nested Status items are not
    /// checked here.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills memoizedSerializedSize before writing; the return value is not used here.
      CalcSerializedSize();
      string[] field_names = _tProtoAUStatusFieldNames;
      if (hasFixLevel) {
        // field_names follows the sorted table, so index 3 is "FixLevel", 8 is "Status" and 9 is
        // "Temp".
        output.WriteUInt32(1, field_names[3], FixLevel);
      }
      if (status_.Count > 0) {
        // Writes each Status item as its own length-prefixed message under field 2.
        output.WriteMessageArray(2, field_names[8], status_);
      }
      if (temp_.Count > 0) {
        // Floats are written unpacked, one tag per value, which matches the one tag byte per
        // element that CalcSerializedSize adds.
        output.WriteFloatArray(3, field_names[9], temp_);
      }
      if (realPress_.Count > 0) {
        output.WriteFloatArray(4, field_names[5], realPress_);
      }
      if (setPress_.Count > 0) {
        output.WriteFloatArray(5, field_names[6], setPress_);
      }
      if (barCode_.Count > 0) {
        // BarCode entries go out as length-prefixed bytes under tag 58, one entry per tag.
        output.WriteBytesArray(7, field_names[0], barCode_);
      }
      if (batSerialNo_.Count > 0) {
        output.WriteUInt32Array(8, field_names[1], batSerialNo_);
      }
      if (fixComeFrom_.Count > 0) {
        output.WriteUInt32Array(6, field_names[2], fixComeFrom_);
      }
      if (locationAddr_.Count > 0) {
        output.WriteUInt32Array(9, field_names[4], locationAddr_);
      }
      if (setTemp_.Count > 0) {
        output.WriteFloatArray(10, field_names[7], setTemp_);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means the size has not been computed yet; any other value is returned unchanged.
    /// </summary>
    private int memoizedSerializedSize = -1;

    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        return CalcSerializedSize();
      }
    }

    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasFixLevel) {
        size += pb::CodedOutputStream.ComputeUInt32Size(1, FixLevel);
      }
      foreach (global::BTSPLUS.TProtoAUStatusItem element in StatusList) {
        // ComputeMessageSize already counts the tag, the length prefix and the item's own size, so
        // no separate tag count is added for Status.
        size += pb::CodedOutputStream.ComputeMessageSize(2, element);
      }
      {
        int dataSize = 0;
        // A float always takes 4 bytes whatever its value, so 3 temperatures give 12 data bytes
        // plus 3 tag bytes, for 15 in total.
        dataSize = 4 * temp_.Count;
        size += dataSize;
        size += 1 * temp_.Count;
      }
      {
        int dataSize = 0;
        dataSize = 4 * realPress_.Count;
        size += dataSize;
        size += 1 * realPress_.Count;
      }
      {
        int dataSize = 0;
        dataSize = 4 * setPress_.Count;
        size += dataSize;
        size += 1 * setPress_.Count;
      }
      {
        int dataSize = 0;
        foreach (pb::ByteString element in BarCodeList) {
          // ComputeBytesSizeNoTag counts the length prefix plus the bytes, so a 5-byte code costs
          // 1 + 5, plus 1 tag byte, for 7 in total.
          dataSize += pb::CodedOutputStream.ComputeBytesSizeNoTag(element);
        }
        size += dataSize;
        size += 1 * barCode_.Count;
      }
      {
        int dataSize = 0;
        foreach (uint element in BatSerialNoList) {
          // Varint size grows with the value: 127 costs 1 byte and 128 costs 2, each plus one tag
          // byte.
          dataSize += pb::CodedOutputStream.ComputeUInt32SizeNoTag(element);
        }
        size += dataSize;
        size += 1 * batSerialNo_.Count;
      }
      {
        int dataSize = 0;
        foreach (uint element in FixComeFromList) {
          dataSize += pb::CodedOutputStream.ComputeUInt32SizeNoTag(element);
        }
        size += dataSize;
        size += 1 * fixComeFrom_.Count;
      }
      {
        int dataSize = 0;
        foreach (uint element in LocationAddrList) {
          dataSize += pb::CodedOutputStream.ComputeUInt32SizeNoTag(element);
        }
        size += dataSize;
        size += 1 * locationAddr_.Count;
      }
      {
        int dataSize = 0;
        // Field 10's tag, 85, still fits in one byte, so counting 1 tag byte per element still
        // holds.
        dataSize = 4 * setTemp_.Count;
        size += dataSize;
        size += 1 * setTemp_.Count;
      }
      // Unknown fields kept from parsing add their own size.
      size += UnknownFields.SerializedSize;
      // The size is cached here, so later calls return without walking the lists again.
      memoizedSerializedSize = size;
      return size;
    }

    public static TProtoAUStatus ParseFrom(pb::ByteString data) {
      // Every ParseFrom overload fills a new Builder and then calls BuildParsed, so the returned
      // message is already frozen.
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoAUStatus ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoAUStatus ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoAUStatus ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoAUStatus ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoAUStatus ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TProtoAUStatus ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoAUStatus ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TProtoAUStatus ParseDelimitedFrom(global::System.IO.Stream input) {
      // Reads a varint length prefix and then parses only that many bytes, which lets several
      // messages share one stream.
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static TProtoAUStatus ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Freezes all nine lists, so changes to a built message are rejected. FixLevel needs no
    /// freezing, because the message class has no setter for it.
    /// </summary>
    private TProtoAUStatus MakeReadOnly() {
      status_.MakeReadOnly();
      temp_.MakeReadOnly();
      realPress_.MakeReadOnly();
      setPress_.MakeReadOnly();
      barCode_.MakeReadOnly();
      batSerialNo_.MakeReadOnly();
      fixComeFrom_.MakeReadOnly();
      locationAddr_.MakeReadOnly();
      setTemp_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(TProtoAUStatus prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoAUStatus, TProtoAUStatus.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      public Builder() {
        // Shares DefaultInstance; because resultIsReadOnly is set, the first edit makes
        // PrepareBuilder copy it.
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// Shares the prototype that ToBuilder passes in; the first edit copies it, so the original
      /// message stays unchanged.
      /// </summary>
      internal Builder(TProtoAUStatus cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;

      private TProtoAUStatus result;

      /// <summary>
      /// Copy-on-write step. The inner MergeFrom does not return here, because resultIsReadOnly is
      /// already false. An original equal to the default instance leaves the copy empty.
      /// </summary>
      private TProtoAUStatus PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoAUStatus original = result;
          result = new TProtoAUStatus();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TProtoAUStatus MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      public override Builder Clone() {
        // A read-only result can be shared, since each builder copies it before editing. A mutable
        // result is copied, so the two builders stay independent.
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.TProtoAUStatus.Descriptor; }
      }

      public override TProtoAUStatus DefaultInstanceForType {
        get { return TProtoAUStatus.DefaultInstance; }
      }

      /// <summary>
      /// Marks the result read-only and freezes its lists. The Builder's next edit copies it, so
      /// the returned message never changes, and a second call returns the same instance.
      /// </summary>
      public override TProtoAUStatus BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoAUStatus) {
          return MergeFrom((TProtoAUStatus) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// FixLevel is overwritten only when other has it set, while every list is appended in order:
      /// a Temp of [20.5] merged with [21.0, 22.0] gives [20.5, 21.0, 22.0]. Unknown fields from
      /// both messages are combined.
      /// </summary>
      public override Builder MergeFrom(TProtoAUStatus other) {
        if (other == TProtoAUStatus.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasFixLevel) {
          FixLevel = other.FixLevel;
        }
        if (other.status_.Count != 0) {
          result.status_.Add(other.status_);
        }
        if (other.temp_.Count != 0) {
          result.temp_.Add(other.temp_);
        }
        if (other.realPress_.Count != 0) {
          result.realPress_.Add(other.realPress_);
        }
        if (other.setPress_.Count != 0) {
          result.setPress_.Add(other.setPress_);
        }
        if (other.barCode_.Count != 0) {
          result.barCode_.Add(other.barCode_);
        }
        if (other.batSerialNo_.Count != 0) {
          result.batSerialNo_.Add(other.batSerialNo_);
        }
        if (other.fixComeFrom_.Count != 0) {
          result.fixComeFrom_.Add(other.fixComeFrom_);
        }
        if (other.locationAddr_.Count != 0) {
          result.locationAddr_.Add(other.locationAddr_);
        }
        if (other.setTemp_.Count != 0) {
          result.setTemp_.Add(other.setTemp_);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag that comes with a name identifies the field by name. The name is mapped to
          // its wire tag through the sorted tables, and names that are not found become unknown
          // fields.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoAUStatusFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoAUStatusFieldTags[field_ordinal];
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
              // A zero tag that has no name is never valid, so parsing stops with an exception.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag means this message was read inside a group, so reading stops and
              // the rest of the input is left to the caller.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // Unrecognized tags are kept so that WriteTo reproduces them. The unknown-field
              // builder is created on first need and starts from the fields already held.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              // ReadUInt32 returns whether a value was read, and that result becomes the has flag.
              result.hasFixLevel = input.ReadUInt32(ref result.fixLevel_);
              break;
            }
            case 18: {
              // Only tag 18 is accepted here, one item per tag. Each item is parsed against
              // TProtoAUStatusItem.DefaultInstance as its prototype, with the same extension
              // registry.
              input.ReadMessageArray(tag, field_name, result.status_, global::BTSPLUS.TProtoAUStatusItem.DefaultInstance, extensionRegistry);
              break;
            }
            // 26 is field 3 as a packed block of floats and 29 is a single fixed 32-bit float.
            // Both forms are appended to Temp.
            case 26:
            case 29: {
              input.ReadFloatArray(tag, field_name, result.temp_);
              break;
            }
            // 34 is a packed RealPress block and 37 is a single value.
            case 34:
            case 37: {
              input.ReadFloatArray(tag, field_name, result.realPress_);
              break;
            }
            // 42 is a packed SetPress block and 45 is a single value.
            case 42:
            case 45: {
              input.ReadFloatArray(tag, field_name, result.setPress_);
              break;
            }
            // Byte strings cannot be packed, so BarCode accepts only tag 58.
            case 58: {
              input.ReadBytesArray(tag, field_name, result.barCode_);
              break;
            }
            // 66 is a packed BatSerialNo block and 64 is a single varint.
            case 66:
            case 64: {
              input.ReadUInt32Array(tag, field_name, result.batSerialNo_);
              break;
            }
            // 50 is a packed FixComeFrom block and 48 is a single varint, both for field 6.
            case 50:
            case 48: {
              input.ReadUInt32Array(tag, field_name, result.fixComeFrom_);
              break;
            }
            // 74 is a packed LocationAddr block and 72 is a single varint, both for field 9.
            case 74:
            case 72: {
              input.ReadUInt32Array(tag, field_name, result.locationAddr_);
              break;
            }
            // 82 is a packed SetTemp block and 85 is a single fixed 32-bit float, both for field
            // 10.
            case 82:
            case 85: {
              input.ReadFloatArray(tag, field_name, result.setTemp_);
              break;
            }
          }
        }

        // Unknown fields are assigned once at the end, and only if at least one was met.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasFixLevel {
        get { return result.hasFixLevel; }
      }

      [global::System.CLSCompliant(false)]
      public uint FixLevel {
        get { return result.FixLevel; }
        set { SetFixLevel(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetFixLevel(uint value) {
        // Sets both the value and the has flag, so WriteTo emits field 1 even when the value is 0.
        PrepareBuilder();
        result.hasFixLevel = true;
        result.fixLevel_ = value;
        return this;
      }

      /// <summary>
      /// Resets FixLevel to unset and 0, so WriteTo leaves field 1 out.
      /// </summary>
      public Builder ClearFixLevel() {
        PrepareBuilder();
        result.hasFixLevel = false;
        result.fixLevel_ = 0;
        return this;
      }

      public pbc::IPopsicleList<global::BTSPLUS.TProtoAUStatusItem> StatusList {
        // Returns the live Status list of the working copy, so edits made through it change the
        // message being built.
        get { return PrepareBuilder().status_; }
      }

      public int StatusCount {
        get { return result.StatusCount; }
      }

      public global::BTSPLUS.TProtoAUStatusItem GetStatus(int index) {
        return result.GetStatus(index);
      }

      public Builder SetStatus(int index, global::BTSPLUS.TProtoAUStatusItem value) {
        // A null value throws before PrepareBuilder runs, so a failed call leaves the builder and
        // its shared result untouched.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.status_[index] = value;
        return this;
      }

      public Builder SetStatus(int index, global::BTSPLUS.TProtoAUStatusItem.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        // Stores the item built from builderForValue at the time of this call. The index must
        // point to an existing element.
        result.status_[index] = builderForValue.Build();
        return this;
      }

      public Builder AddStatus(global::BTSPLUS.TProtoAUStatusItem value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.status_.Add(value);
        return this;
      }

      public Builder AddStatus(global::BTSPLUS.TProtoAUStatusItem.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        // Appends the item built from builderForValue at the time of this call.
        result.status_.Add(builderForValue.Build());
        return this;
      }

      public Builder AddRangeStatus(scg::IEnumerable<global::BTSPLUS.TProtoAUStatusItem> values) {
        PrepareBuilder();
        // Appends every supplied item in enumeration order, after the working copy has been made.
        result.status_.Add(values);
        return this;
      }

      public Builder ClearStatus() {
        PrepareBuilder();
        // Empties the Status list, so WriteTo leaves field 2 out.
        result.status_.Clear();
        return this;
      }

      public pbc::IPopsicleList<float> TempList {
        // Returns the live Temp list of the working copy.
        get { return PrepareBuilder().temp_; }
      }

      public int TempCount {
        get { return result.TempCount; }
      }

      public float GetTemp(int index) {
        return result.GetTemp(index);
      }

      public Builder SetTemp(int index, float value) {
        PrepareBuilder();
        // The index must point to an existing element: this replaces a value and never appends
        // one.
        result.temp_[index] = value;
        return this;
      }

      public Builder AddTemp(float value) {
        PrepareBuilder();
        // Appends one float, which WriteTo later emits under its own tag 29.
        result.temp_.Add(value);
        return this;
      }

      public Builder AddRangeTemp(scg::IEnumerable<float> values) {
        PrepareBuilder();
        result.temp_.Add(values);
        return this;
      }

      public Builder ClearTemp() {
        PrepareBuilder();
        // Empties Temp, so WriteTo leaves field 3 out.
        result.temp_.Clear();
        return this;
      }

      public pbc::IPopsicleList<float> RealPressList {
        // Returns the live RealPress list of the working copy.
        get { return PrepareBuilder().realPress_; }
      }

      public int RealPressCount {
        get { return result.RealPressCount; }
      }

      public float GetRealPress(int index) {
        return result.GetRealPress(index);
      }

      public Builder SetRealPress(int index, float value) {
        PrepareBuilder();
        // The index must point to an existing element; the value is replaced.
        result.realPress_[index] = value;
        return this;
      }

      public Builder AddRealPress(float value) {
        PrepareBuilder();
        result.realPress_.Add(value);
        return this;
      }

      public Builder AddRangeRealPress(scg::IEnumerable<float> values) {
        PrepareBuilder();
        // Appends the values in enumeration order.
        result.realPress_.Add(values);
        return this;
      }

      public Builder ClearRealPress() {
        PrepareBuilder();
        result.realPress_.Clear();
        return this;
      }

      public pbc::IPopsicleList<float> SetPressList {
        // Returns the live SetPress list of the working copy.
        get { return PrepareBuilder().setPress_; }
      }

      public int SetPressCount {
        get { return result.SetPressCount; }
      }

      public float GetSetPress(int index) {
        return result.GetSetPress(index);
      }

      public Builder SetSetPress(int index, float value) {
        PrepareBuilder();
        // The index must point to an existing element; the value is replaced.
        result.setPress_[index] = value;
        return this;
      }

      public Builder AddSetPress(float value) {
        PrepareBuilder();
        result.setPress_.Add(value);
        return this;
      }

      public Builder AddRangeSetPress(scg::IEnumerable<float> values) {
        PrepareBuilder();
        result.setPress_.Add(values);
        return this;
      }

      public Builder ClearSetPress() {
        PrepareBuilder();
        result.setPress_.Clear();
        return this;
      }

      public pbc::IPopsicleList<pb::ByteString> BarCodeList {
        // Returns the live BarCode list of the working copy.
        get { return PrepareBuilder().barCode_; }
      }

      public int BarCodeCount {
        get { return result.BarCodeCount; }
      }

      public pb::ByteString GetBarCode(int index) {
        return result.GetBarCode(index);
      }

      public Builder SetBarCode(int index, pb::ByteString value) {
        // A null ByteString throws before the working copy is made.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.barCode_[index] = value;
        return this;
      }

      public Builder AddBarCode(pb::ByteString value) {
        // A null ByteString throws before the working copy is made; otherwise the entry is
        // appended.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.barCode_.Add(value);
        return this;
      }

      public Builder AddRangeBarCode(scg::IEnumerable<pb::ByteString> values) {
        PrepareBuilder();
        // Appends the entries in enumeration order.
        result.barCode_.Add(values);
        return this;
      }

      public Builder ClearBarCode() {
        PrepareBuilder();
        result.barCode_.Clear();
        return this;
      }

      [global::System.CLSCompliant(false)]
      public pbc::IPopsicleList<uint> BatSerialNoList {
        // Returns the live BatSerialNo list of the working copy.
        get { return PrepareBuilder().batSerialNo_; }
      }

      public int BatSerialNoCount {
        get { return result.BatSerialNoCount; }
      }

      [global::System.CLSCompliant(false)]
      public uint GetBatSerialNo(int index) {
        return result.GetBatSerialNo(index);
      }

      [global::System.CLSCompliant(false)]
      public Builder SetBatSerialNo(int index, uint value) {
        PrepareBuilder();
        // The index must point to an existing element; the value is replaced.
        result.batSerialNo_[index] = value;
        return this;
      }

      [global::System.CLSCompliant(false)]
      public Builder AddBatSerialNo(uint value) {
        PrepareBuilder();
        result.batSerialNo_.Add(value);
        return this;
      }

      [global::System.CLSCompliant(false)]
      public Builder AddRangeBatSerialNo(scg::IEnumerable<uint> values) {
        PrepareBuilder();
        // Appends the values in enumeration order.
        result.batSerialNo_.Add(values);
        return this;
      }

      public Builder ClearBatSerialNo() {
        PrepareBuilder();
        result.batSerialNo_.Clear();
        return this;
      }

      [global::System.CLSCompliant(false)]
      public pbc::IPopsicleList<uint> FixComeFromList {
        // Returns the live FixComeFrom list, whose values WriteTo emits as field 6 after field 8.
        get { return PrepareBuilder().fixComeFrom_; }
      }

      public int FixComeFromCount {
        get { return result.FixComeFromCount; }
      }

      [global::System.CLSCompliant(false)]
      public uint GetFixComeFrom(int index) {
        return result.GetFixComeFrom(index);
      }

      [global::System.CLSCompliant(false)]
      public Builder SetFixComeFrom(int index, uint value) {
        PrepareBuilder();
        // The index must point to an existing element; the value is replaced.
        result.fixComeFrom_[index] = value;
        return this;
      }

      [global::System.CLSCompliant(false)]
      public Builder AddFixComeFrom(uint value) {
        PrepareBuilder();
        result.fixComeFrom_.Add(value);
        return this;
      }

      [global::System.CLSCompliant(false)]
      public Builder AddRangeFixComeFrom(scg::IEnumerable<uint> values) {
        PrepareBuilder();
        result.fixComeFrom_.Add(values);
        return this;
      }

      public Builder ClearFixComeFrom() {
        PrepareBuilder();
        result.fixComeFrom_.Clear();
        return this;
      }

      [global::System.CLSCompliant(false)]
      public pbc::IPopsicleList<uint> LocationAddrList {
        // Returns the live LocationAddr list of the working copy.
        get { return PrepareBuilder().locationAddr_; }
      }

      public int LocationAddrCount {
        get { return result.LocationAddrCount; }
      }

      [global::System.CLSCompliant(false)]
      public uint GetLocationAddr(int index) {
        return result.GetLocationAddr(index);
      }

      [global::System.CLSCompliant(false)]
      public Builder SetLocationAddr(int index, uint value) {
        PrepareBuilder();
        // The index must point to an existing element; the value is replaced.
        result.locationAddr_[index] = value;
        return this;
      }

      [global::System.CLSCompliant(false)]
      public Builder AddLocationAddr(uint value) {
        PrepareBuilder();
        result.locationAddr_.Add(value);
        return this;
      }

      [global::System.CLSCompliant(false)]
      public Builder AddRangeLocationAddr(scg::IEnumerable<uint> values) {
        PrepareBuilder();
        // Appends the values in enumeration order.
        result.locationAddr_.Add(values);
        return this;
      }

      public Builder ClearLocationAddr() {
        PrepareBuilder();
        result.locationAddr_.Clear();
        return this;
      }

      public pbc::IPopsicleList<float> SetTempList {
        // Returns the live SetTemp list of the working copy.
        get { return PrepareBuilder().setTemp_; }
      }

      public int SetTempCount {
        get { return result.SetTempCount; }
      }

      public float GetSetTemp(int index) {
        return result.GetSetTemp(index);
      }

      public Builder SetSetTemp(int index, float value) {
        PrepareBuilder();
        // The index must point to an existing element; the value is replaced.
        result.setTemp_[index] = value;
        return this;
      }

      public Builder AddSetTemp(float value) {
        PrepareBuilder();
        result.setTemp_.Add(value);
        return this;
      }

      public Builder AddRangeSetTemp(scg::IEnumerable<float> values) {
        PrepareBuilder();
        // Appends the floats in enumeration order; each is later written under its own tag 85.
        result.setTemp_.Add(values);
        return this;
      }

      public Builder ClearSetTemp() {
        PrepareBuilder();
        // Empties SetTemp, so WriteTo leaves field 10 out.
        result.setTemp_.Clear();
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
