/*
 * Holds one thermostat-map record as an immutable protocol buffers message: three optional uint32
 * scalars (ThermostatID, FloorID, DevType) and two repeated uint32 lists (Chs, DevIDs). Instances
 * come only through the nested Builder, which edits a private copy and freezes it again on build.
 * The ParseFrom overloads feed input through Builder.MergeFrom and then build. Each scalar keeps a
 * has-flag beside its value, so an unset field and an explicit 0 stay apart, and WriteTo emits
 * only set scalars and non-empty lists. The encoded size is worked out once and cached in
 * memoizedSerializedSize.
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
  /// Message TThermostatMap of ThermostatMap.proto (BTSPLUS.ThermostatMap), fields and numbers as its embedded descriptor gives them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TThermostatMap : pb::GeneratedMessage<TThermostatMap, TThermostatMap.Builder>, ProtoInterface {
    /// <summary>
    /// Shared empty message, frozen in the static constructor; builders start from it, and
    /// MergeFrom treats it as a source that adds nothing.
    /// </summary>
    private static readonly TThermostatMap defaultInstance;

    /// <summary>
    /// Field names in ordinal sort order, as Array.BinarySearch in the stream MergeFrom requires;
    /// WriteTo indexes it by position, so ThermostatID is entry 4 and Chs entry 0.
    /// </summary>
    private static readonly string[] _tThermostatMapFieldNames;

    /// <summary>
    /// Wire tags parallel to the names above: each field number shifted left three bits with varint
    /// wire type 0, so ThermostatID is 1&lt;&lt;3 = 8 and DevIDs is 5&lt;&lt;3 = 40.
    /// </summary>
    private static readonly uint[] _tThermostatMapFieldTags;

    static TThermostatMap() {
      defaultInstance = new TThermostatMap().MakeReadOnly();
      _tThermostatMapFieldNames = new string[] { "Chs", "DevIDs", "DevType", "FloorID", "ThermostatID",  };
      _tThermostatMapFieldTags = new uint[] { 24, 40, 32, 16, 8,  };
      // Reads the descriptor only so that ThermostatMap's static setup runs before this type is
      // used; the comparison result is discarded.
      object.ReferenceEquals(global::BTSPLUS.ThermostatMap.Descriptor, null);
    }

    /// <summary>
    /// Private, so instances come only from the static constructor and Builder.PrepareBuilder.
    /// </summary>
    private TThermostatMap() { }

    public static TThermostatMap DefaultInstance {
      get { return defaultInstance; }
    }

    public override TThermostatMap DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TThermostatMap ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.ThermostatMap.internal__static_BTSPLUS_TThermostatMap__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TThermostatMap, TThermostatMap.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.ThermostatMap.internal__static_BTSPLUS_TThermostatMap__FieldAccessorTable; }
    }

    public const int ThermostatIDFieldNumber = 1;

    /// <summary>
    /// Set-flag for field 1; WriteTo and MergeFrom test it instead of the value, so an explicitly
    /// set 0 is still written and merged.
    /// </summary>
    private bool hasThermostatID;

    private uint thermostatID_ = 0;

    public bool HasThermostatID {
      get { return hasThermostatID; }
    }

    [global::System.CLSCompliant(false)]
    public uint ThermostatID {
      get { return thermostatID_; }
    }

    public const int FloorIDFieldNumber = 2;

    private bool hasFloorID;

    private uint floorID_ = 0;

    public bool HasFloorID {
      get { return hasFloorID; }
    }

    [global::System.CLSCompliant(false)]
    public uint FloorID {
      get { return floorID_; }
    }

    public const int ChsFieldNumber = 3;

    /// <summary>
    /// Mutable until MakeReadOnly freezes it; the message exposes it only through read-only views,
    /// while the Builder writes to it directly.
    /// </summary>
    private pbc::PopsicleList<uint> chs_ = new pbc::PopsicleList<uint>();

    [global::System.CLSCompliant(false)]
    public scg::IList<uint> ChsList {
      get { return pbc::Lists.AsReadOnly(chs_); }
    }

    public int ChsCount {
      get { return chs_.Count; }
    }

    [global::System.CLSCompliant(false)]
    public uint GetChs(int index) {
      // Indexes the list directly; index must be an existing position from 0 to ChsCount - 1.
      return chs_[index];
    }

    public const int DevTypeFieldNumber = 4;

    private bool hasDevType;

    private uint devType_ = 0;

    public bool HasDevType {
      get { return hasDevType; }
    }

    [global::System.CLSCompliant(false)]
    public uint DevType {
      get { return devType_; }
    }

    public const int DevIDsFieldNumber = 5;

    private pbc::PopsicleList<uint> devIDs_ = new pbc::PopsicleList<uint>();

    [global::System.CLSCompliant(false)]
    public scg::IList<uint> DevIDsList {
      get { return pbc::Lists.AsReadOnly(devIDs_); }
    }

    public int DevIDsCount {
      get { return devIDs_.Count; }
    }

    [global::System.CLSCompliant(false)]
    public uint GetDevIDs(int index) {
      return devIDs_[index];
    }

    public override bool IsInitialized {
      get {
        // No field is required, so any mix of set and unset fields counts as complete.
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Computes and caches the encoded size before writing; the return value is not used here.
      CalcSerializedSize();
      string[] field_names = _tThermostatMapFieldNames;
      if (hasThermostatID) {
        // Names are looked up by their sorted position, not by field number, so field 1 uses
        // names[4].
        output.WriteUInt32(1, field_names[4], ThermostatID);
      }
      if (hasFloorID) {
        output.WriteUInt32(2, field_names[3], FloorID);
      }
      // Lists are written only when non-empty; each element goes out with its own tag, which the
      // one-byte-per-element term in CalcSerializedSize counts.
      if (chs_.Count > 0) {
        output.WriteUInt32Array(3, field_names[0], chs_);
      }
      if (hasDevType) {
        output.WriteUInt32(4, field_names[2], DevType);
      }
      if (devIDs_.Count > 0) {
        output.WriteUInt32Array(5, field_names[1], devIDs_);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 marks the size as not yet computed; a real size is never negative.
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
      if (hasThermostatID) {
        size += pb::CodedOutputStream.ComputeUInt32Size(1, ThermostatID);
      }
      if (hasFloorID) {
        size += pb::CodedOutputStream.ComputeUInt32Size(2, FloorID);
      }
      {
        // Repeated values are counted as separate varints: each element costs its varint length
        // plus one tag byte. For Chs = {1, 300}, the data is 1 + 2 = 3 bytes, and 2 tag bytes
        // bring the total to 5.
        int dataSize = 0;
        foreach (uint element in ChsList) {
          dataSize += pb::CodedOutputStream.ComputeUInt32SizeNoTag(element);
        }
        size += dataSize;
        size += 1 * chs_.Count;
      }
      if (hasDevType) {
        size += pb::CodedOutputStream.ComputeUInt32Size(4, DevType);
      }
      {
        int dataSize = 0;
        foreach (uint element in DevIDsList) {
          dataSize += pb::CodedOutputStream.ComputeUInt32SizeNoTag(element);
        }
        size += dataSize;
        // DevIDs uses tag 40, which also fits in one byte per element.
        size += 1 * devIDs_.Count;
      }
      // Unknown fields kept from parsing are counted, so they round-trip through WriteTo.
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    public static TThermostatMap ParseFrom(pb::ByteString data) {
      // Every ParseFrom overload takes the same path: a fresh builder, a merge of the input, then
      // BuildParsed.
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TThermostatMap ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TThermostatMap ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TThermostatMap ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TThermostatMap ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TThermostatMap ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TThermostatMap ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TThermostatMap ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TThermostatMap ParseDelimitedFrom(global::System.IO.Stream input) {
      // Reads a length prefix first, so several messages can follow one another in one stream.
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static TThermostatMap ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Freezes both lists so they no longer accept changes; scalar fields are assigned only by the
    /// Builder's code.
    /// </summary>
    private TThermostatMap MakeReadOnly() {
      chs_.MakeReadOnly();
      devIDs_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    /// <summary>
    /// The returned builder shares this message until its first edit, when PrepareBuilder copies
    /// it.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(TThermostatMap prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TThermostatMap, TThermostatMap.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      /// <summary>
      /// Starts on the shared default marked read-only, so nothing is allocated until the first
      /// edit.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      internal Builder(TThermostatMap cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result is a shared frozen message (the default, a prototype or an already built
      /// one) that must be copied before any write.
      /// </summary>
      private bool resultIsReadOnly;

      private TThermostatMap result;

      /// <summary>
      /// Copy-on-write step that every mutator calls first: it swaps in a new message, clears the
      /// flag, then merges the old one in. The flag is cleared before MergeFrom because MergeFrom
      /// calls PrepareBuilder again, and that call must return at once rather than recurse.
      /// </summary>
      private TThermostatMap PrepareBuilder() {
        if (resultIsReadOnly) {
          TThermostatMap original = result;
          result = new TThermostatMap();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TThermostatMap MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        // Drops all edits by pointing back at the shared default; no copy happens until the next
        // edit.
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      public override Builder Clone() {
        // A frozen result can be shared by both builders; a mutable one is copied through
        // MergeFrom so the two builders never edit the same lists.
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.TThermostatMap.Descriptor; }
      }

      public override TThermostatMap DefaultInstanceForType {
        get { return TThermostatMap.DefaultInstance; }
      }

      /// <summary>
      /// Returns the current message and freezes it; the builder then treats it as shared, so a
      /// later edit copies it rather than changing what was returned.
      /// </summary>
      public override TThermostatMap BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TThermostatMap) {
          return MergeFrom((TThermostatMap) other);
        } else {
          // Messages of other types go to the base builder's general merge.
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(TThermostatMap other) {
        // Merging the default adds nothing, so it returns before PrepareBuilder forces a copy.
        if (other == TThermostatMap.DefaultInstance) return this;
        PrepareBuilder();
        // Scalars overwrite only when set in other; lists append and keep duplicates, so Chs {1,
        // 2} merged with {2, 3} gives {1, 2, 2, 3}.
        if (other.HasThermostatID) {
          ThermostatID = other.ThermostatID;
        }
        if (other.HasFloorID) {
          FloorID = other.FloorID;
        }
        if (other.chs_.Count != 0) {
          result.chs_.Add(other.chs_);
        }
        if (other.HasDevType) {
          DevType = other.DevType;
        }
        if (other.devIDs_.Count != 0) {
          result.devIDs_.Add(other.devIDs_);
        }
        // Unknown fields from other are merged in as well.
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        // Created only when the first unrecognised field arrives, seeded with the unknown fields
        // already held.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // Tag 0 with a name comes from name-based input. The name is looked up in the sorted
          // name table and replaced by its wire tag, and unmatched names are kept as unknown
          // fields. For example, "FloorID" is found at index 3 and becomes tag 16.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tThermostatMapFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tThermostatMapFieldTags[field_ordinal];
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
              // A zero tag with no name is not a valid field.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is read as a group; unknown fields
              // gathered so far are stored before returning.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              // Any other tag is kept as an unknown field rather than dropped.
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              // ReadUInt32 writes the value through the ref and returns whether it read one, and
              // that result becomes the set-flag.
              result.hasThermostatID = input.ReadUInt32(ref result.thermostatID_);
              break;
            }
            case 16: {
              result.hasFloorID = input.ReadUInt32(ref result.floorID_);
              break;
            }
            // Both encodings of field 3 are accepted: 26 is the length-delimited packed form (3<<3
            // | 2) and 24 a single varint; ReadUInt32Array appends to the list either way.
            case 26:
            case 24: {
              input.ReadUInt32Array(tag, field_name, result.chs_);
              break;
            }
            case 32: {
              result.hasDevType = input.ReadUInt32(ref result.devType_);
              break;
            }
            // Field 5 likewise: 42 is the packed form and 40 a single value.
            case 42:
            case 40: {
              input.ReadUInt32Array(tag, field_name, result.devIDs_);
              break;
            }
          }
        }

        // Reached when the input runs out of tags.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasThermostatID {
        // Reads go straight to result and never trigger a copy.
        get { return result.hasThermostatID; }
      }

      [global::System.CLSCompliant(false)]
      public uint ThermostatID {
        get { return result.ThermostatID; }
        set { SetThermostatID(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetThermostatID(uint value) {
        PrepareBuilder();
        // The flag is set together with the value, so WriteTo emits the field even when it is 0.
        result.hasThermostatID = true;
        result.thermostatID_ = value;
        return this;
      }

      public Builder ClearThermostatID() {
        PrepareBuilder();
        result.hasThermostatID = false;
        // Resets the value too, so the getter returns 0 after clearing.
        result.thermostatID_ = 0;
        return this;
      }

      public bool HasFloorID {
        get { return result.hasFloorID; }
      }

      [global::System.CLSCompliant(false)]
      public uint FloorID {
        get { return result.FloorID; }
        set { SetFloorID(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetFloorID(uint value) {
        PrepareBuilder();
        result.hasFloorID = true;
        result.floorID_ = value;
        return this;
      }

      public Builder ClearFloorID() {
        PrepareBuilder();
        result.hasFloorID = false;
        result.floorID_ = 0;
        return this;
      }

      [global::System.CLSCompliant(false)]
      public pbc::IPopsicleList<uint> ChsList {
        // Returns the live list after copying, so edits through it change this builder's message
        // directly.
        get { return PrepareBuilder().chs_; }
      }

      public int ChsCount {
        get { return result.ChsCount; }
      }

      [global::System.CLSCompliant(false)]
      public uint GetChs(int index) {
        return result.GetChs(index);
      }

      [global::System.CLSCompliant(false)]
      public Builder SetChs(int index, uint value) {
        PrepareBuilder();
        // index must name an existing element; AddChs is the way to grow the list.
        result.chs_[index] = value;
        return this;
      }

      [global::System.CLSCompliant(false)]
      public Builder AddChs(uint value) {
        PrepareBuilder();
        result.chs_.Add(value);
        return this;
      }

      [global::System.CLSCompliant(false)]
      public Builder AddRangeChs(scg::IEnumerable<uint> values) {
        PrepareBuilder();
        // Appends all values after the existing ones.
        result.chs_.Add(values);
        return this;
      }

      public Builder ClearChs() {
        PrepareBuilder();
        result.chs_.Clear();
        return this;
      }

      public bool HasDevType {
        get { return result.hasDevType; }
      }

      [global::System.CLSCompliant(false)]
      public uint DevType {
        get { return result.DevType; }
        set { SetDevType(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetDevType(uint value) {
        PrepareBuilder();
        result.hasDevType = true;
        result.devType_ = value;
        return this;
      }

      public Builder ClearDevType() {
        PrepareBuilder();
        result.hasDevType = false;
        result.devType_ = 0;
        return this;
      }

      [global::System.CLSCompliant(false)]
      public pbc::IPopsicleList<uint> DevIDsList {
        // Live DevIDs list, copied first in the same way as ChsList.
        get { return PrepareBuilder().devIDs_; }
      }

      public int DevIDsCount {
        get { return result.DevIDsCount; }
      }

      [global::System.CLSCompliant(false)]
      public uint GetDevIDs(int index) {
        return result.GetDevIDs(index);
      }

      [global::System.CLSCompliant(false)]
      public Builder SetDevIDs(int index, uint value) {
        PrepareBuilder();
        // index must name an existing element of DevIDs.
        result.devIDs_[index] = value;
        return this;
      }

      [global::System.CLSCompliant(false)]
      public Builder AddDevIDs(uint value) {
        PrepareBuilder();
        result.devIDs_.Add(value);
        return this;
      }

      [global::System.CLSCompliant(false)]
      public Builder AddRangeDevIDs(scg::IEnumerable<uint> values) {
        PrepareBuilder();
        result.devIDs_.Add(values);
        return this;
      }

      public Builder ClearDevIDs() {
        PrepareBuilder();
        result.devIDs_.Clear();
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
