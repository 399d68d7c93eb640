/*
 * Defines ProtocGetTempMapResp, an immutable protocol buffer message with four integers (DevType,
 * DevID, UnitID, Result) and two repeated lists of ThermostatMap and OtherDevMap messages,
 * together with its mutable Builder. Parsing always goes through a Builder: each static ParseFrom
 * creates one, MergeFrom reads tags from the input into the builder's working instance, and
 * BuildParsed freezes the result. Writing goes the other way: WriteTo emits set fields in
 * field-number order after CalcSerializedSize has cached the byte count. The Builder shares a
 * frozen instance until its first change and then copies it, so a built message never changes
 * afterward.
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
  /// Message ProtocGetTempMapResp of ProtocGetTempMap.proto (BTSCS.Proto.ProtocGetTempMap), fields and numbers as its embedded descriptor gives them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class ProtocGetTempMapResp : pb::GeneratedMessage<ProtocGetTempMapResp, ProtocGetTempMapResp.Builder>, ProtoRespInterface {
    /// <summary>
    /// Frozen, empty instance shared by every new or cleared Builder; MergeFrom compares against it
    /// by reference so that merging an empty message does nothing.
    /// </summary>
    private static readonly ProtocGetTempMapResp defaultInstance;

    /// <summary>
    /// Field names in ordinal sort order, which the Array.BinarySearch in MergeFrom requires;
    /// WriteTo indexes into this sorted order, so inserting a name shifts the indices used there.
    /// </summary>
    private static readonly string[] _protocGetTempMapRespFieldNames;

    /// <summary>
    /// Wire tags parallel to the sorted names; each is the field number shifted left three bits
    /// plus the wire type, e.g. ChlMaps is (5 &lt;&lt; 3) | 2 = 42 (length-delimited) and DevType
    /// is (1 &lt;&lt; 3) | 0 = 8 (varint).
    /// </summary>
    private static readonly uint[] _protocGetTempMapRespFieldTags;

    /// <summary>
    /// Runs once before first use: builds the frozen default instance and fills the name and tag
    /// tables that parsing by field name relies on.
    /// </summary>
    static ProtocGetTempMapResp() {
      defaultInstance = new ProtocGetTempMapResp().MakeReadOnly();
      _protocGetTempMapRespFieldNames = new string[] { "ChlMaps", "DevID", "DevType", "OtherMaps", "Result", "UnitID",  };
      _protocGetTempMapRespFieldTags = new uint[] { 42, 16, 8, 50, 32, 24,  };
      // Reads the file descriptor so that its static setup runs now; the comparison result is
      // discarded.
      object.ReferenceEquals(global::BTSCS.Proto.ProtocGetTempMap.Descriptor, null);
    }

    /// <summary>
    /// Private, so instances only come from the default instance or from a Builder.
    /// </summary>
    private ProtocGetTempMapResp() { }

    public static ProtocGetTempMapResp DefaultInstance {
      get { return defaultInstance; }
    }

    public override ProtocGetTempMapResp DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override ProtocGetTempMapResp ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSCS.Proto.ProtocGetTempMap.internal__static_BTSCS_ProtocGetTempMapResp__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<ProtocGetTempMapResp, ProtocGetTempMapResp.Builder> InternalFieldAccessors {
      get { return global::BTSCS.Proto.ProtocGetTempMap.internal__static_BTSCS_ProtocGetTempMapResp__FieldAccessorTable; }
    }

    #region Nested types
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static partial class Types {
      public enum ClsCmd {
        CLS_CMD = 32986,
      }

    }
    #endregion

    /// <summary>
    /// DevType is field 1 and required: IsInitialized fails without it.
    /// </summary>
    public const int DevTypeFieldNumber = 1;

    /// <summary>
    /// The presence flag is kept apart from the value, so a field explicitly set to 0 is still
    /// written while an unset one is skipped.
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

    /// <summary>
    /// UnitID, field 3, is optional: it is written when set but IsInitialized does not demand it.
    /// </summary>
    public const int UnitIDFieldNumber = 3;

    private bool hasUnitID;

    private int unitID_ = 0;

    public bool HasUnitID {
      get { return hasUnitID; }
    }

    public int UnitID {
      get { return unitID_; }
    }

    /// <summary>
    /// Result, field 4, is required like DevType and DevID.
    /// </summary>
    public const int ResultFieldNumber = 4;

    private bool hasResult;

    private int result_ = 0;

    public bool HasResult {
      get { return hasResult; }
    }

    public int Result {
      get { return result_; }
    }

    public const int ChlMapsFieldNumber = 5;

    /// <summary>
    /// Repeated field 5; MakeReadOnly freezes this list once the message is built, and parsing or
    /// merging appends to it rather than replacing it.
    /// </summary>
    private pbc::PopsicleList<global::BTSCS.ThermostatMap> chlMaps_ = new pbc::PopsicleList<global::BTSCS.ThermostatMap>();

    /// <summary>
    /// Returns a read-only view, so callers cannot edit a built message's list; edits go through
    /// Builder.ChlMapsList instead.
    /// </summary>
    public scg::IList<global::BTSCS.ThermostatMap> ChlMapsList {
      get { return pbc::Lists.AsReadOnly(chlMaps_); }
    }

    public int ChlMapsCount {
      get { return chlMaps_.Count; }
    }

    /// <summary>
    /// Plain list index; index must lie between 0 and ChlMapsCount - 1.
    /// </summary>
    public global::BTSCS.ThermostatMap GetChlMaps(int index) {
      return chlMaps_[index];
    }

    public const int OtherMapsFieldNumber = 6;

    private pbc::PopsicleList<global::BTSCS.OtherDevMap> otherMaps_ = new pbc::PopsicleList<global::BTSCS.OtherDevMap>();

    public scg::IList<global::BTSCS.OtherDevMap> OtherMapsList {
      get { return pbc::Lists.AsReadOnly(otherMaps_); }
    }

    public int OtherMapsCount {
      get { return otherMaps_.Count; }
    }

    public global::BTSCS.OtherDevMap GetOtherMaps(int index) {
      return otherMaps_[index];
    }

    /// <summary>
    /// True only when DevType, DevID and Result are set and every nested ThermostatMap and
    /// OtherDevMap reports itself initialized; the parse paths end in BuildParsed, which checks
    /// this.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasDevType) return false;
        if (!hasDevID) return false;
        if (!hasResult) return false;
        foreach (global::BTSCS.ThermostatMap element in ChlMapsList) {
          if (!element.IsInitialized) return false;
        }
        foreach (global::BTSCS.OtherDevMap element in OtherMapsList) {
          if (!element.IsInitialized) return false;
        }
        return true;
      }
    }

    /// <summary>
    /// Writes set scalars in field-number order 1 to 4, then the two repeated lists, then any
    /// unknown fields kept from parsing.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills the size caches, including those of nested messages, before anything is written; the
      // returned number is not needed here.
      CalcSerializedSize();
      string[] field_names = _protocGetTempMapRespFieldNames;
      // field_names[2] is "DevType" in the sorted table; the name travels with the number for
      // outputs that write field names.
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
      // A repeated field is written only when non-empty, so an empty list produces no bytes at
      // all.
      if (chlMaps_.Count > 0) {
        output.WriteMessageArray(5, field_names[0], chlMaps_);
      }
      if (otherMaps_.Count > 0) {
        output.WriteMessageArray(6, field_names[3], otherMaps_);
      }
      // Unknown fields preserved from parsing are written back unchanged at the end.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means not yet computed; any other value is the cached byte count.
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
    /// Sums the encoded size of every set field and caches it. Example: DevType = 5 alone costs
    /// ComputeInt32Size(1, 5) = 1 tag byte + 1 value byte = 2, while DevType = -1 costs 1 + 10
    /// because negative int32 varints are sign-extended to 64 bits. The cache is only written here,
    /// which holds because a message does not change after it is built.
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
      // Each element adds a tag byte, a length prefix and its own size, e.g. a 3-byte
      // ThermostatMap costs 1 + 1 + 3 = 5.
      foreach (global::BTSCS.ThermostatMap element in ChlMapsList) {
        size += pb::CodedOutputStream.ComputeMessageSize(5, element);
      }
      foreach (global::BTSCS.OtherDevMap element in OtherMapsList) {
        size += pb::CodedOutputStream.ComputeMessageSize(6, element);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// Every ParseFrom overload creates a fresh Builder, merges the whole input and calls
    /// BuildParsed, so a message missing a required field makes the parse fail instead of returning
    /// a partial object.
    /// </summary>
    public static ProtocGetTempMapResp ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static ProtocGetTempMapResp ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static ProtocGetTempMapResp ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static ProtocGetTempMapResp ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static ProtocGetTempMapResp ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static ProtocGetTempMapResp ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static ProtocGetTempMapResp ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static ProtocGetTempMapResp ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Delimited form: reads a varint length first and then only that many bytes, so several
    /// messages can follow one another in one stream.
    /// </summary>
    public static ProtocGetTempMapResp ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static ProtocGetTempMapResp ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Freezes both lists and returns this; called once for the default instance and again whenever
    /// a Builder finishes.
    /// </summary>
    private ProtocGetTempMapResp MakeReadOnly() {
      chlMaps_.MakeReadOnly();
      otherMaps_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    /// <summary>
    /// The new Builder shares this frozen instance and copies it only on its first change.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(ProtocGetTempMapResp prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<ProtocGetTempMapResp, ProtocGetTempMapResp.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      /// <summary>
      /// Starts on the shared default instance, marked read-only so that the first change makes a
      /// private copy.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      internal Builder(ProtocGetTempMapResp cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result may be shared (the default instance, a prototype or a message already
      /// built); every mutator goes through PrepareBuilder, which copies before writing.
      /// </summary>
      private bool resultIsReadOnly;

      private ProtocGetTempMapResp result;

      /// <summary>
      /// Copy on write: when result is shared, swaps in a new empty message and merges the old one
      /// into it. The flag is cleared before MergeFrom, whose own PrepareBuilder call then finds it
      /// false; in the other order the two would call each other without end.
      /// </summary>
      private ProtocGetTempMapResp PrepareBuilder() {
        if (resultIsReadOnly) {
          ProtocGetTempMapResp original = result;
          result = new ProtocGetTempMapResp();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override ProtocGetTempMapResp MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Drops all state by pointing back at the shared default instance; nothing is copied until
      /// the next change.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A shared result is simply shared again; a private, changing one is copied by merging, so
      /// the clone and this builder do not affect each other afterward.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSCS.ProtocGetTempMapResp.Descriptor; }
      }

      public override ProtocGetTempMapResp DefaultInstanceForType {
        get { return ProtocGetTempMapResp.DefaultInstance; }
      }

      /// <summary>
      /// Freezes the working instance and marks it shared, so later edits through this builder copy
      /// it first and the returned message stays as it is. A second call without edits returns the
      /// same object.
      /// </summary>
      public override ProtocGetTempMapResp BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Messages of this type take the typed merge below; any other message goes through the base
      /// class merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is ProtocGetTempMapResp) {
          return MergeFrom((ProtocGetTempMapResp) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Set scalars in other overwrite this builder's values, unset ones leave them alone; lists
      /// append, so ChlMaps [a] merged with [b, c] gives [a, b, c]. Unknown fields are merged as
      /// well.
      /// </summary>
      public override Builder MergeFrom(ProtocGetTempMapResp other) {
        // Reference check against the default instance: the empty message adds nothing, so no copy
        // is made.
        if (other == ProtocGetTempMapResp.DefaultInstance) return this;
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
        if (other.chlMaps_.Count != 0) {
          result.chlMaps_.Add(other.chlMaps_);
        }
        if (other.otherMaps_.Count != 0) {
          result.otherMaps_.Add(other.otherMaps_);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the input ends or an end-group tag appears, storing known fields straight
      /// into result and collecting others in an unknown-field builder that is created only when
      /// first needed.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a name comes from an input that names its fields; the name is looked
          // up in the sorted table and replaced by its numeric tag, or kept as an unknown field if
          // not found.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_protocGetTempMapRespFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _protocGetTempMapRespFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          // Tag 0 without a name is invalid and throws. The default label comes first, but C#
          // matches labels by value, so the known tags still reach their own cases.
          switch (tag) {
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is nested as a group; collected unknown
              // fields are committed before returning.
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
              // ReadInt32 stores the value by reference and returns whether it read one, which
              // becomes the presence flag; a repeated tag for the same scalar overwrites the
              // earlier value.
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
            case 42: {
              // Reads ThermostatMap elements using the default instance as the prototype and
              // appends them after any elements already in the list.
              input.ReadMessageArray(tag, field_name, result.chlMaps_, global::BTSCS.ThermostatMap.DefaultInstance, extensionRegistry);
              break;
            }
            case 50: {
              input.ReadMessageArray(tag, field_name, result.otherMaps_, global::BTSCS.OtherDevMap.DefaultInstance, extensionRegistry);
              break;
            }
          }
        }

        // Commits unknown fields only if any were seen, so a parse with none keeps the existing
        // set.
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
      /// Copies first if shared, then sets the flag and the value; returns the builder so calls can
      /// be chained.
      /// </summary>
      public Builder SetDevType(int value) {
        PrepareBuilder();
        result.hasDevType = true;
        result.devType_ = value;
        return this;
      }

      /// <summary>
      /// Resets both the flag and the value, so the field is skipped on write and reads back as 0;
      /// as a required field it also makes IsInitialized false until set again.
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

      /// <summary>
      /// Returns the live list of the private working instance, not a view: edits change the
      /// message being built, and a reference kept past BuildPartial points at the now frozen list.
      /// </summary>
      public pbc::IPopsicleList<global::BTSCS.ThermostatMap> ChlMapsList {
        get { return PrepareBuilder().chlMaps_; }
      }

      public int ChlMapsCount {
        get { return result.ChlMapsCount; }
      }

      public global::BTSCS.ThermostatMap GetChlMaps(int index) {
        return result.GetChlMaps(index);
      }

      /// <summary>
      /// Replaces an existing element at index; a null value is rejected before any copy is made.
      /// </summary>
      public Builder SetChlMaps(int index, global::BTSCS.ThermostatMap value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.chlMaps_[index] = value;
        return this;
      }

      /// <summary>
      /// Calls Build on the nested builder, so a finished message is stored rather than the builder
      /// itself.
      /// </summary>
      public Builder SetChlMaps(int index, global::BTSCS.ThermostatMap.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.chlMaps_[index] = builderForValue.Build();
        return this;
      }

      public Builder AddChlMaps(global::BTSCS.ThermostatMap value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.chlMaps_.Add(value);
        return this;
      }

      public Builder AddChlMaps(global::BTSCS.ThermostatMap.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.chlMaps_.Add(builderForValue.Build());
        return this;
      }

      /// <summary>
      /// Appends all values in order after the existing elements.
      /// </summary>
      public Builder AddRangeChlMaps(scg::IEnumerable<global::BTSCS.ThermostatMap> values) {
        PrepareBuilder();
        result.chlMaps_.Add(values);
        return this;
      }

      /// <summary>
      /// Empties the private copy's list; a shared instance is copied first, so messages already
      /// built keep their elements.
      /// </summary>
      public Builder ClearChlMaps() {
        PrepareBuilder();
        result.chlMaps_.Clear();
        return this;
      }

      public pbc::IPopsicleList<global::BTSCS.OtherDevMap> OtherMapsList {
        get { return PrepareBuilder().otherMaps_; }
      }

      public int OtherMapsCount {
        get { return result.OtherMapsCount; }
      }

      public global::BTSCS.OtherDevMap GetOtherMaps(int index) {
        return result.GetOtherMaps(index);
      }

      public Builder SetOtherMaps(int index, global::BTSCS.OtherDevMap value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.otherMaps_[index] = value;
        return this;
      }

      public Builder SetOtherMaps(int index, global::BTSCS.OtherDevMap.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.otherMaps_[index] = builderForValue.Build();
        return this;
      }

      public Builder AddOtherMaps(global::BTSCS.OtherDevMap value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.otherMaps_.Add(value);
        return this;
      }

      public Builder AddOtherMaps(global::BTSCS.OtherDevMap.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.otherMaps_.Add(builderForValue.Build());
        return this;
      }

      public Builder AddRangeOtherMaps(scg::IEnumerable<global::BTSCS.OtherDevMap> values) {
        PrepareBuilder();
        result.otherMaps_.Add(values);
        return this;
      }

      public Builder ClearOtherMaps() {
        PrepareBuilder();
        result.otherMaps_.Clear();
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
