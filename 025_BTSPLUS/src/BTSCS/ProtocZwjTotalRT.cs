/*
 * Holds one message of three optional 32-bit integer fields and two repeated integer lists,
 * PanStatus and DraughtFan, and converts it to and from the protocol buffer wire format. Built
 * messages are never changed; the nested Builder copies a frozen message on its first change,
 * collects fields set by callers or read by MergeFrom, and freezes the copy when built. WriteTo
 * and CalcSerializedSize visit the fields in field-number order and write list elements one tagged
 * value each, while parsing also accepts them in packed form. The static constructor sets up the
 * shared empty instance and the lookup tables the other members rely on.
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
  /// Message ProtocZwjTotalRT of ProtocCmd.proto (BTSCS.Proto.ProtocCmd). The project does not carry that .proto file: its fields are the ones
  /// the callers use, with their types, numbered as the descriptor in that holder records them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class ProtocZwjTotalRT : pb::GeneratedMessage<ProtocZwjTotalRT, ProtocZwjTotalRT.Builder>, ProtoInterface {
    /// <summary>
    /// Shared read-only empty message; builders start on it and MergeFrom ignores it by reference.
    /// </summary>
    private static readonly ProtocZwjTotalRT defaultInstance;

    /// <summary>
    /// Sorted by ordinal string comparison for binary search, so positions differ from field
    /// numbers: UnitID, field 3, sits at index 4.
    /// </summary>
    private static readonly string[] _protocZwjTotalRTFieldNames;

    /// <summary>
    /// Tags matching the names by position, field number times 8 plus wire type 0 for varint:
    /// PanStatus is 4*8 = 32, DraughtFan 5*8 = 40.
    /// </summary>
    private static readonly uint[] _protocZwjTotalRTFieldTags;

    static ProtocZwjTotalRT() {
      defaultInstance = new ProtocZwjTotalRT().MakeReadOnly();
      _protocZwjTotalRTFieldNames = new string[] { "DevID", "DevType", "DraughtFan", "PanStatus", "UnitID",  };
      _protocZwjTotalRTFieldTags = new uint[] { 16, 8, 40, 32, 24,  };
      // Forces the descriptor holder's static initialisation so Descriptor and
      // InternalFieldAccessors resolve; the comparison result is thrown away.
      object.ReferenceEquals(global::BTSCS.Proto.ProtocCmd.Descriptor, null);
    }

    private ProtocZwjTotalRT() { }

    public static ProtocZwjTotalRT DefaultInstance {
      get { return defaultInstance; }
    }

    public override ProtocZwjTotalRT DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override ProtocZwjTotalRT ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSCS.Proto.ProtocCmd.internal__static_BTSCS_ProtocZwjTotalRT__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<ProtocZwjTotalRT, ProtocZwjTotalRT.Builder> InternalFieldAccessors {
      get { return global::BTSCS.Proto.ProtocCmd.internal__static_BTSCS_ProtocZwjTotalRT__FieldAccessorTable; }
    }

    public const int DevTypeFieldNumber = 1;

    /// <summary>
    /// Marks DevType as present; only present scalars are written and sized.
    /// </summary>
    private bool hasDevType;

    private int devType_ = 0;

    public bool HasDevType {
      get { return hasDevType; }
    }

    /// <summary>
    /// Returns 0 when never set; check HasDevType to know whether a 0 was actually sent.
    /// </summary>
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

    public const int PanStatusFieldNumber = 4;

    /// <summary>
    /// Mutable until MakeReadOnly; lists have no presence flag, so an empty list counts as absent.
    /// </summary>
    private pbc::PopsicleList<int> panStatus_ = new pbc::PopsicleList<int>();

    public scg::IList<int> PanStatusList {
      get { return pbc::Lists.AsReadOnly(panStatus_); }
    }

    public int PanStatusCount {
      get { return panStatus_.Count; }
    }

    /// <summary>
    /// Index must lie in 0 to PanStatusCount - 1, else the list's indexer throws.
    /// </summary>
    public int GetPanStatus(int index) {
      return panStatus_[index];
    }

    public const int DraughtFanFieldNumber = 5;

    /// <summary>
    /// Handled exactly like PanStatus, as field 5.
    /// </summary>
    private pbc::PopsicleList<int> draughtFan_ = new pbc::PopsicleList<int>();

    public scg::IList<int> DraughtFanList {
      get { return pbc::Lists.AsReadOnly(draughtFan_); }
    }

    public int DraughtFanCount {
      get { return draughtFan_.Count; }
    }

    public int GetDraughtFan(int index) {
      return draughtFan_[index];
    }

    /// <summary>
    /// No field is required, so building and parsing never fail on missing values.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Caches the size in memoizedSerializedSize; the returned value is not needed for writing.
      CalcSerializedSize();
      string[] field_names = _protocZwjTotalRTFieldNames;
      if (hasDevType) {
        output.WriteInt32(1, field_names[1], DevType);
      }
      if (hasDevID) {
        output.WriteInt32(2, field_names[0], DevID);
      }
      if (hasUnitID) {
        // Name looked up by its sorted position, here "UnitID".
        output.WriteInt32(3, field_names[4], UnitID);
      }
      if (panStatus_.Count > 0) {
        // Writes every element with its own tag 32, unpacked, which is what CalcSerializedSize
        // counts; an empty list writes nothing.
        output.WriteInt32Array(4, field_names[3], panStatus_);
      }
      if (draughtFan_.Count > 0) {
        output.WriteInt32Array(5, field_names[2], draughtFan_);
      }
      // Unknown fields collected while parsing are written back after the known ones.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 marks not yet computed; the stored size is never reset afterwards.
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
    /// Adds each set scalar's tag and varint bytes, each list element's value bytes plus one tag
    /// byte, and the unknown fields.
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
      {
        // PanStatus [1, 300] gives data 1 + 2 = 3 bytes plus 2 tag bytes, 5 in all; a negative
        // int32 takes ten value bytes.
        int dataSize = 0;
        foreach (int element in PanStatusList) {
          dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
        }
        size += dataSize;
        // One byte per element, because tag 32 (and 40 below) fits in a single varint byte.
        size += 1 * panStatus_.Count;
      }
      {
        int dataSize = 0;
        foreach (int element in DraughtFanList) {
          dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
        }
        size += dataSize;
        size += 1 * draughtFan_.Count;
      }
      // Unknown fields count too, since WriteTo writes them back.
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// Every overload creates a fresh builder, merges the input and builds; a nameless tag 0 makes
    /// MergeFrom throw.
    /// </summary>
    public static ProtocZwjTotalRT ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static ProtocZwjTotalRT ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static ProtocZwjTotalRT ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static ProtocZwjTotalRT ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static ProtocZwjTotalRT ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static ProtocZwjTotalRT ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static ProtocZwjTotalRT ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static ProtocZwjTotalRT ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Reads a length prefix first, so only that many bytes of the stream are taken as this
    /// message.
    /// </summary>
    public static ProtocZwjTotalRT ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static ProtocZwjTotalRT ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Freezes both lists, so a built message cannot change even through the builder still holding
    /// it.
    /// </summary>
    private ProtocZwjTotalRT MakeReadOnly() {
      panStatus_.MakeReadOnly();
      draughtFan_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(ProtocZwjTotalRT prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<ProtocZwjTotalRT, ProtocZwjTotalRT.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      /// <summary>
      /// Begins on the shared default, flagged read-only, so nothing is allocated until the first
      /// change.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      internal Builder(ProtocZwjTotalRT cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;

      private ProtocZwjTotalRT result;

      /// <summary>
      /// Copy-on-write entry point for every mutator. The flag is cleared before MergeFrom so the
      /// nested PrepareBuilder call returns immediately; MergeFrom then fills the fresh instance
      /// from the frozen original.
      /// </summary>
      private ProtocZwjTotalRT PrepareBuilder() {
        if (resultIsReadOnly) {
          ProtocZwjTotalRT original = result;
          result = new ProtocZwjTotalRT();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override ProtocZwjTotalRT MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A frozen working message may be shared, since both builders copy before editing; an
      /// unfrozen one is copied so the two never share a mutable instance.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSCS.ProtocZwjTotalRT.Descriptor; }
      }

      public override ProtocZwjTotalRT DefaultInstanceForType {
        get { return ProtocZwjTotalRT.DefaultInstance; }
      }

      /// <summary>
      /// Freezes and returns the working message; the builder keeps pointing at it as read-only, so
      /// later edits copy first and the built message stays unchanged.
      /// </summary>
      public override ProtocZwjTotalRT BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is ProtocZwjTotalRT) {
          return MergeFrom((ProtocZwjTotalRT) other);
        } else {
          // Messages of other types go to the base class's general merge.
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Overwrites scalars only where set in other and appends list values: PanStatus [1] merged
      /// with [2, 3] becomes [1, 2, 3].
      /// </summary>
      public override Builder MergeFrom(ProtocZwjTotalRT other) {
        if (other == ProtocZwjTotalRT.DefaultInstance) return this;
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
        if (other.panStatus_.Count != 0) {
          result.panStatus_.Add(other.panStatus_);
        }
        if (other.draughtFan_.Count != 0) {
          result.draughtFan_.Add(other.draughtFan_);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Loops until ReadTag reports end of input or an end-group tag, placing known fields in the
      /// working message and the rest in an unknown-field set that replaces UnknownFields at the
      /// end, seeded from the existing ones so none are lost.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // Named input: the field name is binary-searched in the sorted table and swapped for its
          // tag, e.g. "PanStatus" at index 3 becomes 32; unknown names go to the unknown fields.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_protocZwjTotalRTFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _protocZwjTotalRTFieldTags[field_ordinal];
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
              // Tag 0 without a name cannot be a field, so the input is rejected.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // Returns early when this message was read as a nested group, keeping the unknown
              // fields collected so far.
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
              // A repeated scalar tag overwrites, so the last value read wins.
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
            // 34 is field 4 with wire type 2, a packed run of values behind one length prefix; 32
            // is one unpacked value. Both append to panStatus_, so either encoding parses.
            case 34:
            case 32: {
              input.ReadInt32Array(tag, field_name, result.panStatus_);
              break;
            }
            // Likewise 42 is packed and 40 unpacked for DraughtFan.
            case 42:
            case 40: {
              input.ReadInt32Array(tag, field_name, result.draughtFan_);
              break;
            }
          }
        }

        // Stores the collected unknown fields at the normal end of input.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasDevType {
        get { return result.hasDevType; }
      }

      /// <summary>
      /// Reading does not trigger the copy; only setting does.
      /// </summary>
      public int DevType {
        get { return result.DevType; }
        set { SetDevType(value); }
      }

      public Builder SetDevType(int value) {
        PrepareBuilder();
        result.hasDevType = true;
        result.devType_ = value;
        return this;
      }

      /// <summary>
      /// Clears flag and value together, so the field drops out of writing and sizing.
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

      /// <summary>
      /// Hands out the working list itself, so callers may edit it directly; even reading it
      /// triggers the copy step.
      /// </summary>
      public pbc::IPopsicleList<int> PanStatusList {
        get { return PrepareBuilder().panStatus_; }
      }

      public int PanStatusCount {
        get { return result.PanStatusCount; }
      }

      /// <summary>
      /// Reads without copying; same index range as the message's GetPanStatus.
      /// </summary>
      public int GetPanStatus(int index) {
        return result.GetPanStatus(index);
      }

      /// <summary>
      /// Replaces an existing element; the index must already exist, as the list is not extended
      /// here.
      /// </summary>
      public Builder SetPanStatus(int index, int value) {
        PrepareBuilder();
        result.panStatus_[index] = value;
        return this;
      }

      public Builder AddPanStatus(int value) {
        PrepareBuilder();
        result.panStatus_.Add(value);
        return this;
      }

      /// <summary>
      /// Appends all values in order after the existing ones.
      /// </summary>
      public Builder AddRangePanStatus(scg::IEnumerable<int> values) {
        PrepareBuilder();
        result.panStatus_.Add(values);
        return this;
      }

      /// <summary>
      /// Empties PanStatus only; the other fields are kept.
      /// </summary>
      public Builder ClearPanStatus() {
        PrepareBuilder();
        result.panStatus_.Clear();
        return this;
      }

      /// <summary>
      /// Same live list access as PanStatusList, for DraughtFan.
      /// </summary>
      public pbc::IPopsicleList<int> DraughtFanList {
        get { return PrepareBuilder().draughtFan_; }
      }

      public int DraughtFanCount {
        get { return result.DraughtFanCount; }
      }

      public int GetDraughtFan(int index) {
        return result.GetDraughtFan(index);
      }

      /// <summary>
      /// Replaces an existing element only; an index at or past DraughtFanCount fails in the list.
      /// </summary>
      public Builder SetDraughtFan(int index, int value) {
        PrepareBuilder();
        result.draughtFan_[index] = value;
        return this;
      }

      public Builder AddDraughtFan(int value) {
        PrepareBuilder();
        result.draughtFan_.Add(value);
        return this;
      }

      /// <summary>
      /// Appends in order, keeping the current elements.
      /// </summary>
      public Builder AddRangeDraughtFan(scg::IEnumerable<int> values) {
        PrepareBuilder();
        result.draughtFan_.Add(values);
        return this;
      }

      /// <summary>
      /// Empties DraughtFan only; the scalars and PanStatus are untouched.
      /// </summary>
      public Builder ClearDraughtFan() {
        PrepareBuilder();
        result.draughtFan_.Clear();
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
