/*
 * Holds one thermostat unit as an immutable protocol buffers message with three optional uint32
 * fields: TherID (1), Floor (2) and ChNo (3). Values are set only through the nested Builder,
 * which copies the shared message on its first edit and freezes it again on build. The ParseFrom
 * overloads run input through Builder.MergeFrom and then build. Each field carries a has-flag, so
 * an unset field and an explicit 0 differ, and only set fields are written. The encoded size is
 * computed once and cached.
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
  /// Message TThermostatUnit of ThermostatMap.proto (BTSPLUS.ThermostatMap), fields and numbers as its embedded descriptor gives them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TThermostatUnit : pb::GeneratedMessage<TThermostatUnit, TThermostatUnit.Builder>, ProtoInterface {
    /// <summary>
    /// Shared empty message that builders start from; merging it adds nothing.
    /// </summary>
    private static readonly TThermostatUnit defaultInstance;

    /// <summary>
    /// Names in ordinal sort order for the binary search in MergeFrom; WriteTo indexes it by
    /// position, so TherID is entry 2.
    /// </summary>
    private static readonly string[] _tThermostatUnitFieldNames;

    /// <summary>
    /// Wire tags matching the names: each field number shifted left three bits with varint type 0,
    /// so ChNo is 3&lt;&lt;3 = 24.
    /// </summary>
    private static readonly uint[] _tThermostatUnitFieldTags;

    static TThermostatUnit() {
      defaultInstance = new TThermostatUnit().MakeReadOnly();
      _tThermostatUnitFieldNames = new string[] { "ChNo", "Floor", "TherID",  };
      _tThermostatUnitFieldTags = new uint[] { 24, 16, 8,  };
      // Reads the descriptor only so that ThermostatMap's static setup runs; the comparison result
      // is discarded.
      object.ReferenceEquals(global::BTSPLUS.ThermostatMap.Descriptor, null);
    }

    /// <summary>
    /// Private, so instances come only from the static constructor and Builder.PrepareBuilder.
    /// </summary>
    private TThermostatUnit() { }

    public static TThermostatUnit DefaultInstance {
      get { return defaultInstance; }
    }

    public override TThermostatUnit DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TThermostatUnit ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.ThermostatMap.internal__static_BTSPLUS_TThermostatUnit__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TThermostatUnit, TThermostatUnit.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.ThermostatMap.internal__static_BTSPLUS_TThermostatUnit__FieldAccessorTable; }
    }

    public const int TherIDFieldNumber = 1;

    /// <summary>
    /// Set-flag for TherID; WriteTo and MergeFrom test it rather than the value.
    /// </summary>
    private bool hasTherID;

    private uint therID_ = 0;

    public bool HasTherID {
      get { return hasTherID; }
    }

    [global::System.CLSCompliant(false)]
    public uint TherID {
      // Returns 0 when the field is unset; HasTherID tells that case apart from a stored 0.
      get { return therID_; }
    }

    public const int FloorFieldNumber = 2;

    private bool hasFloor;

    private uint floor_ = 0;

    public bool HasFloor {
      get { return hasFloor; }
    }

    [global::System.CLSCompliant(false)]
    public uint Floor {
      get { return floor_; }
    }

    public const int ChNoFieldNumber = 3;

    private bool hasChNo;

    private uint chNo_ = 0;

    public bool HasChNo {
      get { return hasChNo; }
    }

    [global::System.CLSCompliant(false)]
    public uint ChNo {
      get { return chNo_; }
    }

    public override bool IsInitialized {
      get {
        // No field is required, so every message counts as complete.
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills the size cache before writing; the return value is not used here.
      CalcSerializedSize();
      string[] field_names = _tThermostatUnitFieldNames;
      if (hasTherID) {
        // Field 1 uses names[2] because the name table is sorted by name, not ordered by field
        // number.
        output.WriteUInt32(1, field_names[2], TherID);
      }
      if (hasFloor) {
        output.WriteUInt32(2, field_names[1], Floor);
      }
      if (hasChNo) {
        output.WriteUInt32(3, field_names[0], ChNo);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 marks the size as not yet computed.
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
      if (hasTherID) {
        // Each set field costs one tag byte plus its varint, so TherID 5 takes 2 bytes and TherID
        // 300 takes 3.
        size += pb::CodedOutputStream.ComputeUInt32Size(1, TherID);
      }
      if (hasFloor) {
        size += pb::CodedOutputStream.ComputeUInt32Size(2, Floor);
      }
      if (hasChNo) {
        size += pb::CodedOutputStream.ComputeUInt32Size(3, ChNo);
      }
      // Unknown fields kept from parsing are counted, so they round-trip through WriteTo.
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    public static TThermostatUnit ParseFrom(pb::ByteString data) {
      // All parse overloads share one path: a new builder, a merge of the input, then BuildParsed.
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TThermostatUnit ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TThermostatUnit ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TThermostatUnit ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TThermostatUnit ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TThermostatUnit ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TThermostatUnit ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TThermostatUnit ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TThermostatUnit ParseDelimitedFrom(global::System.IO.Stream input) {
      // Expects a length prefix before the message bytes.
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static TThermostatUnit ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    private TThermostatUnit MakeReadOnly() {
      // With no lists there is nothing to freeze; the fields are assigned only by the Builder's
      // code.
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(TThermostatUnit prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TThermostatUnit, TThermostatUnit.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      public Builder() {
        // Starts on the shared default; nothing is allocated until the first edit.
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      internal Builder(TThermostatUnit cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result is a shared frozen message that must be copied before any write.
      /// </summary>
      private bool resultIsReadOnly;

      private TThermostatUnit result;

      /// <summary>
      /// Copy-on-write step: it swaps in a new message and clears the flag before merging the old
      /// one, so the inner PrepareBuilder call from MergeFrom returns at once.
      /// </summary>
      private TThermostatUnit PrepareBuilder() {
        if (resultIsReadOnly) {
          TThermostatUnit original = result;
          result = new TThermostatUnit();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TThermostatUnit MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        // Discards all edits by returning to the shared default.
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      public override Builder Clone() {
        // A frozen result is shared; a mutable one is copied, so the clone's edits stay separate.
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.TThermostatUnit.Descriptor; }
      }

      public override TThermostatUnit DefaultInstanceForType {
        get { return TThermostatUnit.DefaultInstance; }
      }

      public override TThermostatUnit BuildPartial() {
        // Freezes what it returns, so the next edit on this builder copies it instead of changing
        // the built message.
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TThermostatUnit) {
          return MergeFrom((TThermostatUnit) other);
        } else {
          // Other message types go to the base builder's general merge.
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(TThermostatUnit other) {
        // The default has no fields set, so merging it returns early without forcing a copy.
        if (other == TThermostatUnit.DefaultInstance) return this;
        PrepareBuilder();
        // Only fields set in other overwrite; unset ones leave this builder's values alone.
        if (other.HasTherID) {
          TherID = other.TherID;
        }
        if (other.HasFloor) {
          Floor = other.Floor;
        }
        if (other.HasChNo) {
          ChNo = other.ChNo;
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
          // Name-based input arrives as tag 0 with a name, which binary search maps to its wire
          // tag. For example, "Floor" is index 1 and becomes 16, and unmatched names become
          // unknown fields.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tThermostatUnitFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tThermostatUnitFieldTags[field_ordinal];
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
              // A zero tag without a name is rejected.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag closes this message when it is read as a group, and unknown
              // fields are stored first.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              // Any other tag is kept as an unknown field.
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              // ReadUInt32 stores the value through the ref and returns whether it read one, and
              // that result becomes the flag.
              result.hasTherID = input.ReadUInt32(ref result.therID_);
              break;
            }
            case 16: {
              result.hasFloor = input.ReadUInt32(ref result.floor_);
              break;
            }
            case 24: {
              result.hasChNo = input.ReadUInt32(ref result.chNo_);
              break;
            }
          }
        }

        // Reached at the end of input.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasTherID {
        // Reads use result directly and never trigger a copy.
        get { return result.hasTherID; }
      }

      [global::System.CLSCompliant(false)]
      public uint TherID {
        get { return result.TherID; }
        set { SetTherID(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetTherID(uint value) {
        PrepareBuilder();
        // The flag is set together with the value, so a 0 is still written.
        result.hasTherID = true;
        result.therID_ = value;
        return this;
      }

      public Builder ClearTherID() {
        PrepareBuilder();
        result.hasTherID = false;
        // Clearing also resets the value, so the getter reads 0.
        result.therID_ = 0;
        return this;
      }

      public bool HasFloor {
        get { return result.hasFloor; }
      }

      [global::System.CLSCompliant(false)]
      public uint Floor {
        get { return result.Floor; }
        set { SetFloor(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetFloor(uint value) {
        PrepareBuilder();
        result.hasFloor = true;
        result.floor_ = value;
        return this;
      }

      public Builder ClearFloor() {
        PrepareBuilder();
        result.hasFloor = false;
        result.floor_ = 0;
        return this;
      }

      public bool HasChNo {
        get { return result.hasChNo; }
      }

      [global::System.CLSCompliant(false)]
      public uint ChNo {
        get { return result.ChNo; }
        set { SetChNo(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetChNo(uint value) {
        PrepareBuilder();
        result.hasChNo = true;
        result.chNo_ = value;
        return this;
      }

      public Builder ClearChNo() {
        PrepareBuilder();
        result.hasChNo = false;
        result.chNo_ = 0;
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
