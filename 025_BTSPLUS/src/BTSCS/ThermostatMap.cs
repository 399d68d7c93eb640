/*
 * Holds four required int32 identifiers (ThermostatID, FloorID, UnitID, ChlID) as an immutable
 * protocol buffer message, with a Builder for creating, merging and parsing. The Builder shares a
 * read-only message until its first change and then works on a private copy. BuildPartial hands
 * that copy out and marks it read-only, so a finished message is never mutated. Writing goes
 * through WriteTo, which fills the cached size first. Every ParseFrom overload merges into a new
 * Builder and calls BuildParsed, which checks IsInitialized, so all four fields must be present in
 * the input.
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
  /// Message ThermostatMap of ProtocGetTempMap.proto (BTSCS.Proto.ProtocGetTempMap), fields and numbers as its embedded descriptor gives them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class ThermostatMap : pb::GeneratedMessage<ThermostatMap, ThermostatMap.Builder> {
    /// <summary>
    /// Empty shared message with no field set. Comparing against it by reference lets MergeFrom
    /// skip no-op merges, and new or cleared builders point to it.
    /// </summary>
    private static readonly ThermostatMap defaultInstance;

    /// <summary>
    /// Names sorted by ordinal comparison (ChlID, FloorID, ThermostatID, UnitID), which
    /// Array.BinarySearch in MergeFrom depends on. A new name must be inserted at its sorted
    /// position.
    /// </summary>
    private static readonly string[] _thermostatMapFieldNames;

    /// <summary>
    /// Each tag lines up with the name at the same index and equals field number times 8, because
    /// all four are varints. For example, ChlID is field 4, giving 32, and ThermostatID is field 1,
    /// giving 8.
    /// </summary>
    private static readonly uint[] _thermostatMapFieldTags;

    static ThermostatMap() {
      defaultInstance = new ThermostatMap().MakeReadOnly();
      _thermostatMapFieldNames = new string[] { "ChlID", "FloorID", "ThermostatID", "UnitID",  };
      _thermostatMapFieldTags = new uint[] { 32, 16, 8, 24,  };
      // The result is thrown away. The call only forces the ProtocGetTempMap descriptor class to
      // initialize before this message type is used.
      object.ReferenceEquals(global::BTSCS.Proto.ProtocGetTempMap.Descriptor, null);
    }

    /// <summary>
    /// Private, so instances come only from the static default or from the Builder's copy step.
    /// </summary>
    private ThermostatMap() { }

    public static ThermostatMap DefaultInstance {
      get { return defaultInstance; }
    }

    public override ThermostatMap DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override ThermostatMap ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSCS.Proto.ProtocGetTempMap.internal__static_BTSCS_ThermostatMap__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<ThermostatMap, ThermostatMap.Builder> InternalFieldAccessors {
      get { return global::BTSCS.Proto.ProtocGetTempMap.internal__static_BTSCS_ThermostatMap__FieldAccessorTable; }
    }

    public const int ThermostatIDFieldNumber = 1;

    /// <summary>
    /// Presence is kept apart from the value because an ID of 0 cannot be told from an unset field
    /// by value alone.
    /// </summary>
    private bool hasThermostatID;

    private int thermostatID_ = 0;

    public bool HasThermostatID {
      get { return hasThermostatID; }
    }

    public int ThermostatID {
      get { return thermostatID_; }
    }

    public const int FloorIDFieldNumber = 2;

    private bool hasFloorID;

    private int floorID_ = 0;

    public bool HasFloorID {
      get { return hasFloorID; }
    }

    public int FloorID {
      get { return floorID_; }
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

    public const int ChlIDFieldNumber = 4;

    private bool hasChlID;

    private int chlID_ = 0;

    public bool HasChlID {
      get { return hasChlID; }
    }

    public int ChlID {
      get { return chlID_; }
    }

    /// <summary>
    /// All four IDs are required. A message missing any of them is not initialized, and so cannot
    /// come out of a parse.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasThermostatID) return false;
        if (!hasFloorID) return false;
        if (!hasUnitID) return false;
        if (!hasChlID) return false;
        return true;
      }
    }

    /// <summary>
    /// Emits set fields in field-number order, then any unknown fields kept from parsing, so
    /// unrecognized data is passed through unchanged.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _thermostatMapFieldNames;
      if (hasThermostatID) {
        // Index 2 is ThermostatID's position in the alphabetically sorted names array. Each write
        // call here pairs a field number with that sorted position, not with the number.
        output.WriteInt32(1, field_names[2], ThermostatID);
      }
      if (hasFloorID) {
        output.WriteInt32(2, field_names[1], FloorID);
      }
      if (hasUnitID) {
        output.WriteInt32(3, field_names[3], UnitID);
      }
      if (hasChlID) {
        output.WriteInt32(4, field_names[0], ChlID);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 marks the size as not yet computed, since an empty message legitimately has size 0.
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
    /// Sums one tag byte plus the varint length for each set field, then adds the unknown fields,
    /// and caches the total. For example, with all four IDs between 0 and 127 the size is 4 × 2 = 8
    /// bytes. An ID of 128 needs a two-byte varint, raising the total to 9.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasThermostatID) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, ThermostatID);
      }
      if (hasFloorID) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, FloorID);
      }
      if (hasUnitID) {
        size += pb::CodedOutputStream.ComputeInt32Size(3, UnitID);
      }
      if (hasChlID) {
        size += pb::CodedOutputStream.ComputeInt32Size(4, ChlID);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    public static ThermostatMap ParseFrom(pb::ByteString data) {
      // The cast back to Builder is needed because the inherited MergeFrom overloads return the
      // builder's interface type.
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static ThermostatMap ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static ThermostatMap ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static ThermostatMap ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static ThermostatMap ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static ThermostatMap ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static ThermostatMap ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static ThermostatMap ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Expects a length prefix before the message bytes and reads only that many bytes, leaving the
    /// stream at the start of the next message.
    /// </summary>
    public static ThermostatMap ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static ThermostatMap ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Does nothing but return the instance. Immutability comes from the Builder never writing to a
    /// result it has marked read-only.
    /// </summary>
    private ThermostatMap MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(ThermostatMap prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<ThermostatMap, ThermostatMap.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      /// <summary>
      /// Starts out sharing the default instance, so creating a builder costs no copy until a field
      /// is set.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// Shares the given message without copying. The first setter copies it through
      /// PrepareBuilder, so the prototype is never modified.
      /// </summary>
      internal Builder(ThermostatMap cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;

      private ThermostatMap result;

      /// <summary>
      /// Every mutator goes through this method. If result is shared, it replaces it with a new
      /// message and merges the old values into it. Reads through the getters skip this method.
      /// </summary>
      private ThermostatMap PrepareBuilder() {
        if (resultIsReadOnly) {
          ThermostatMap original = result;
          result = new ThermostatMap();
          // The flag must be cleared before MergeFrom, because MergeFrom calls PrepareBuilder
          // again. Clearing it first makes that inner call return at once instead of copying
          // again.
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override ThermostatMap MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A clone of a read-only builder shares the same message, which is harmless because both
      /// will copy on write. A writable result is copied so the two builders stay independent.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSCS.ThermostatMap.Descriptor; }
      }

      public override ThermostatMap DefaultInstanceForType {
        get { return ThermostatMap.DefaultInstance; }
      }

      /// <summary>
      /// Marks result read-only so later setters on this builder make a new copy rather than
      /// changing the returned message.
      /// </summary>
      public override ThermostatMap BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Other message types go to the base class merge, which works through descriptors.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is ThermostatMap) {
          return MergeFrom((ThermostatMap) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(ThermostatMap other) {
        // Merging the default adds nothing, so returning early avoids an unneeded copy.
        if (other == ThermostatMap.DefaultInstance) return this;
        PrepareBuilder();
        // Only fields set on other are copied. Fields other lacks keep their current values here,
        // and unknown fields are combined afterwards.
        if (other.HasThermostatID) {
          ThermostatID = other.ThermostatID;
        }
        if (other.HasFloorID) {
          FloorID = other.FloorID;
        }
        if (other.HasUnitID) {
          UnitID = other.UnitID;
        }
        if (other.HasChlID) {
          ChlID = other.ChlID;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Loops over tags until the input ends. Known tags write straight into result, which
      /// PrepareBuilder made writable. Any other tag goes to an unknown-field builder, created on
      /// first need from the current UnknownFields. An end-group tag stops reading early.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // Name-keyed input gives tag 0 plus a field name. The name is translated to its binary
          // tag with the sorted arrays. Unmatched names are kept as unknown fields.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_thermostatMapFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _thermostatMapFieldTags[field_ordinal];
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
              // Tag 0 with no name cannot be valid, so parsing fails with an exception.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // This tag belongs to an enclosing group. Unknown fields gathered so far are stored,
              // and control returns, leaving the rest of the input unread.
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
              // ReadInt32 fills the field by reference, and its return value becomes the has-flag.
              // A later copy of the same tag replaces the earlier value.
              result.hasThermostatID = input.ReadInt32(ref result.thermostatID_);
              break;
            }
            case 16: {
              result.hasFloorID = input.ReadInt32(ref result.floorID_);
              break;
            }
            case 24: {
              result.hasUnitID = input.ReadInt32(ref result.unitID_);
              break;
            }
            case 32: {
              result.hasChlID = input.ReadInt32(ref result.chlID_);
              break;
            }
          }
        }

        // The unknown-field set is replaced only when some unknown tag was actually read.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasThermostatID {
        get { return result.hasThermostatID; }
      }

      public int ThermostatID {
        get { return result.ThermostatID; }
        set { SetThermostatID(value); }
      }

      /// <summary>
      /// Setting any value, including 0, marks the field present, which is what IsInitialized
      /// checks.
      /// </summary>
      public Builder SetThermostatID(int value) {
        PrepareBuilder();
        result.hasThermostatID = true;
        result.thermostatID_ = value;
        return this;
      }

      /// <summary>
      /// Resets the value to 0 and marks it absent, so a message built afterwards fails
      /// IsInitialized until the field is set again.
      /// </summary>
      public Builder ClearThermostatID() {
        PrepareBuilder();
        result.hasThermostatID = false;
        result.thermostatID_ = 0;
        return this;
      }

      public bool HasFloorID {
        get { return result.hasFloorID; }
      }

      public int FloorID {
        get { return result.FloorID; }
        set { SetFloorID(value); }
      }

      public Builder SetFloorID(int value) {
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

      public bool HasChlID {
        get { return result.hasChlID; }
      }

      public int ChlID {
        get { return result.ChlID; }
        set { SetChlID(value); }
      }

      public Builder SetChlID(int value) {
        PrepareBuilder();
        result.hasChlID = true;
        result.chlID_ = value;
        return this;
      }

      public Builder ClearChlID() {
        PrepareBuilder();
        result.hasChlID = false;
        result.chlID_ = 0;
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
