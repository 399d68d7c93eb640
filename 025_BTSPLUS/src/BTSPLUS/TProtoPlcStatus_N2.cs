/*
 * Holds one status snapshot of eleven optional unsigned integers and a repeated list of
 * TProtoPlcN2Value entries, and converts it to and from the protobuf wire format. A built message
 * is read-only. The nested Builder uses copy-on-write: it copies a shared read-only instance only
 * on its first change, and BuildPartial freezes its result again. The static ParseFrom methods
 * route input through a fresh Builder whose MergeFrom loop assigns known tags to fields and keeps
 * unknown ones, which WriteTo writes back after the known fields. SerializedSize and WriteTo share
 * one memoized size, and the static constructor must fill the parallel name and tag tables before
 * any parsing.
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
  /// Message TProtoPlcStatus_N2 of PlcStatusInfo.proto (BTSPLUS.PlcStatusInfo), fields and numbers as its embedded descriptor gives them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoPlcStatus_N2 : pb::GeneratedMessage<TProtoPlcStatus_N2, TProtoPlcStatus_N2.Builder>, ProtoInterface {
    /// <summary>
    /// The one empty, read-only instance. Builders start from it and Clear returns to it. MergeFrom
    /// compares against it by reference so it can skip merging an empty message.
    /// </summary>
    private static readonly TProtoPlcStatus_N2 defaultInstance;

    /// <summary>
    /// The names are in ordinal order, with capitals before lowercase, so "value" comes last.
    /// MergeFrom finds a name here with Array.BinarySearch, so a name added out of order would make
    /// lookups fail.
    /// </summary>
    private static readonly string[] _tProtoPlcStatus_N2FieldNames;

    /// <summary>
    /// Each wire tag sits at the same index as its name and is the field number shifted left three
    /// bits, ORed with the wire type. For example, ComStatus is 11&lt;&lt;3|0 = 88 (varint) and
    /// value is 12&lt;&lt;3|2 = 98 (length-delimited message).
    /// </summary>
    private static readonly uint[] _tProtoPlcStatus_N2FieldTags;

    static TProtoPlcStatus_N2() {
      // MakeReadOnly freezes the empty value list, so the shared default can never gain entries.
      defaultInstance = new TProtoPlcStatus_N2().MakeReadOnly();
      _tProtoPlcStatus_N2FieldNames = new string[] { "ComStatus", "CylinderIn", "CylinderOut", "DoorState", "HasTray", "HighAir", "LowAir", "PressState", "SmokeWarm", "TrayIn", "WZY", "value",  };
      _tProtoPlcStatus_N2FieldTags = new uint[] { 88, 16, 24, 72, 80, 48, 56, 64, 32, 8, 40, 98,  };
      // Reading PlcStatusInfo.Descriptor runs that class's static initialization, so the
      // descriptor and accessor table returned by Descriptor and InternalFieldAccessors exist
      // before they are used. The comparison result is thrown away.
      object.ReferenceEquals(global::BTSPLUS.PlcStatusInfo.Descriptor, null);
    }

    /// <summary>
    /// The constructor is private, so new instances come only from the static constructor and from
    /// Builder.PrepareBuilder.
    /// </summary>
    private TProtoPlcStatus_N2() { }

    public static TProtoPlcStatus_N2 DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoPlcStatus_N2 DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoPlcStatus_N2 ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.PlcStatusInfo.internal__static_BTSPLUS_TProtoPlcStatus_N2__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoPlcStatus_N2, TProtoPlcStatus_N2.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.PlcStatusInfo.internal__static_BTSPLUS_TProtoPlcStatus_N2__FieldAccessorTable; }
    }

    public const int TrayInFieldNumber = 1;

    /// <summary>
    /// Each scalar field pairs a presence flag with its value, and the flag alone decides whether
    /// the field is written. A field set to 0 is still sent, while an unset field reads back as 0
    /// and is left out.
    /// </summary>
    private bool hasTrayIn;

    private uint trayIn_ = 0;

    public bool HasTrayIn {
      get { return hasTrayIn; }
    }

    [global::System.CLSCompliant(false)]
    public uint TrayIn {
      get { return trayIn_; }
    }

    public const int CylinderInFieldNumber = 2;

    private bool hasCylinderIn;

    private uint cylinderIn_ = 0;

    public bool HasCylinderIn {
      get { return hasCylinderIn; }
    }

    [global::System.CLSCompliant(false)]
    public uint CylinderIn {
      get { return cylinderIn_; }
    }

    public const int CylinderOutFieldNumber = 3;

    private bool hasCylinderOut;

    private uint cylinderOut_ = 0;

    public bool HasCylinderOut {
      get { return hasCylinderOut; }
    }

    [global::System.CLSCompliant(false)]
    public uint CylinderOut {
      get { return cylinderOut_; }
    }

    public const int SmokeWarmFieldNumber = 4;

    private bool hasSmokeWarm;

    private uint smokeWarm_ = 0;

    public bool HasSmokeWarm {
      get { return hasSmokeWarm; }
    }

    [global::System.CLSCompliant(false)]
    public uint SmokeWarm {
      get { return smokeWarm_; }
    }

    public const int WZYFieldNumber = 5;

    private bool hasWZY;

    private uint wZY_ = 0;

    public bool HasWZY {
      get { return hasWZY; }
    }

    [global::System.CLSCompliant(false)]
    public uint WZY {
      get { return wZY_; }
    }

    public const int HighAirFieldNumber = 6;

    private bool hasHighAir;

    private uint highAir_ = 0;

    public bool HasHighAir {
      get { return hasHighAir; }
    }

    [global::System.CLSCompliant(false)]
    public uint HighAir {
      get { return highAir_; }
    }

    public const int LowAirFieldNumber = 7;

    private bool hasLowAir;

    private uint lowAir_ = 0;

    public bool HasLowAir {
      get { return hasLowAir; }
    }

    [global::System.CLSCompliant(false)]
    public uint LowAir {
      get { return lowAir_; }
    }

    public const int PressStateFieldNumber = 8;

    private bool hasPressState;

    private uint pressState_ = 0;

    public bool HasPressState {
      get { return hasPressState; }
    }

    [global::System.CLSCompliant(false)]
    public uint PressState {
      get { return pressState_; }
    }

    public const int DoorStateFieldNumber = 9;

    private bool hasDoorState;

    private uint doorState_ = 0;

    public bool HasDoorState {
      get { return hasDoorState; }
    }

    [global::System.CLSCompliant(false)]
    public uint DoorState {
      get { return doorState_; }
    }

    public const int HasTrayFieldNumber = 10;

    private bool hasHasTray;

    private uint hasTray_ = 0;

    public bool HasHasTray {
      get { return hasHasTray; }
    }

    [global::System.CLSCompliant(false)]
    public uint HasTray {
      get { return hasTray_; }
    }

    public const int ComStatusFieldNumber = 11;

    private bool hasComStatus;

    private uint comStatus_ = 0;

    public bool HasComStatus {
      get { return hasComStatus; }
    }

    [global::System.CLSCompliant(false)]
    public uint ComStatus {
      get { return comStatus_; }
    }

    public const int ValueFieldNumber = 12;

    /// <summary>
    /// Repeated field 12 has no presence flag, and an empty list counts as absent. MakeReadOnly
    /// freezes this list when the message is built.
    /// </summary>
    private pbc::PopsicleList<global::BTSPLUS.TProtoPlcN2Value> value_ = new pbc::PopsicleList<global::BTSPLUS.TProtoPlcN2Value>();

    /// <summary>
    /// The list is wrapped read-only so holders of a message cannot change it. Builder.ValueList
    /// gives out the mutable list instead.
    /// </summary>
    public scg::IList<global::BTSPLUS.TProtoPlcN2Value> ValueList {
      get { return pbc::Lists.AsReadOnly(value_); }
    }

    public int ValueCount {
      get { return value_.Count; }
    }

    /// <summary>
    /// The index must lie in 0 to ValueCount-1.
    /// </summary>
    public global::BTSPLUS.TProtoPlcN2Value GetValue(int index) {
      return value_[index];
    }

    /// <summary>
    /// No field is required, so every instance counts as initialized and BuildParsed never rejects
    /// a message for missing fields.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // This fills memoizedSerializedSize before writing, so later SerializedSize reads reuse it.
      CalcSerializedSize();
      // Fields are written in field-number order, and each name index points into the sorted
      // table. For example, TrayIn (field 1) uses field_names[9] and ComStatus (field 11) uses
      // field_names[0].
      string[] field_names = _tProtoPlcStatus_N2FieldNames;
      if (hasTrayIn) {
        output.WriteUInt32(1, field_names[9], TrayIn);
      }
      if (hasCylinderIn) {
        output.WriteUInt32(2, field_names[1], CylinderIn);
      }
      if (hasCylinderOut) {
        output.WriteUInt32(3, field_names[2], CylinderOut);
      }
      if (hasSmokeWarm) {
        output.WriteUInt32(4, field_names[8], SmokeWarm);
      }
      if (hasWZY) {
        output.WriteUInt32(5, field_names[10], WZY);
      }
      if (hasHighAir) {
        output.WriteUInt32(6, field_names[5], HighAir);
      }
      if (hasLowAir) {
        output.WriteUInt32(7, field_names[6], LowAir);
      }
      if (hasPressState) {
        output.WriteUInt32(8, field_names[7], PressState);
      }
      if (hasDoorState) {
        output.WriteUInt32(9, field_names[3], DoorState);
      }
      if (hasHasTray) {
        output.WriteUInt32(10, field_names[4], HasTray);
      }
      if (hasComStatus) {
        output.WriteUInt32(11, field_names[0], ComStatus);
      }
      // An empty list writes nothing, which matches CalcSerializedSize adding 0 for it.
      if (value_.Count > 0) {
        output.WriteMessageArray(12, field_names[11], value_);
      }
      // Unknown fields kept from parsing are written last, so data this type does not recognize
      // survives a parse-and-write round trip.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// A value of -1 means the size is not computed yet, since a real size is never negative.
    /// Nothing in this class resets the cache once it is set.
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
    /// The size is the sum, over each present field, of its tag size and varint size. For example,
    /// TrayIn = 300 costs 1 tag byte plus 2 varint bytes = 3. With no field set, no entries and no
    /// unknown fields, the result is 0.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasTrayIn) {
        size += pb::CodedOutputStream.ComputeUInt32Size(1, TrayIn);
      }
      if (hasCylinderIn) {
        size += pb::CodedOutputStream.ComputeUInt32Size(2, CylinderIn);
      }
      if (hasCylinderOut) {
        size += pb::CodedOutputStream.ComputeUInt32Size(3, CylinderOut);
      }
      if (hasSmokeWarm) {
        size += pb::CodedOutputStream.ComputeUInt32Size(4, SmokeWarm);
      }
      if (hasWZY) {
        size += pb::CodedOutputStream.ComputeUInt32Size(5, WZY);
      }
      if (hasHighAir) {
        size += pb::CodedOutputStream.ComputeUInt32Size(6, HighAir);
      }
      if (hasLowAir) {
        size += pb::CodedOutputStream.ComputeUInt32Size(7, LowAir);
      }
      if (hasPressState) {
        size += pb::CodedOutputStream.ComputeUInt32Size(8, PressState);
      }
      if (hasDoorState) {
        size += pb::CodedOutputStream.ComputeUInt32Size(9, DoorState);
      }
      if (hasHasTray) {
        size += pb::CodedOutputStream.ComputeUInt32Size(10, HasTray);
      }
      if (hasComStatus) {
        size += pb::CodedOutputStream.ComputeUInt32Size(11, ComStatus);
      }
      // Each entry adds its own tag, length prefix and body. An entry whose body is 5 bytes costs
      // 1 + 1 + 5 = 7.
      foreach (global::BTSPLUS.TProtoPlcN2Value element in ValueList) {
        size += pb::CodedOutputStream.ComputeMessageSize(12, element);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// All ParseFrom overloads share one path: a fresh Builder merges the input, then BuildParsed
    /// returns the frozen result. The cast is needed because this MergeFrom overload returns the
    /// base builder type.
    /// </summary>
    public static TProtoPlcStatus_N2 ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoPlcStatus_N2 ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoPlcStatus_N2 ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoPlcStatus_N2 ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoPlcStatus_N2 ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoPlcStatus_N2 ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TProtoPlcStatus_N2 ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoPlcStatus_N2 ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// The delimited variants read a length prefix before the body, so several messages can follow
    /// one another in one stream.
    /// </summary>
    public static TProtoPlcStatus_N2 ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static TProtoPlcStatus_N2 ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Only the list needs freezing, because the message itself has no setters for its scalars.
    /// </summary>
    private TProtoPlcStatus_N2 MakeReadOnly() {
      value_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    /// <summary>
    /// The new builder shares this instance, and it is copied only if the builder changes
    /// something.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(TProtoPlcStatus_N2 prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoPlcStatus_N2, TProtoPlcStatus_N2.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      internal Builder(TProtoPlcStatus_N2 cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// When this is true, result may be shared with others (the default instance, a prototype
      /// passed in, or a message already built), so it must be copied before any change.
      /// </summary>
      private bool resultIsReadOnly;

      /// <summary>
      /// The message being filled in place. After BuildPartial, this same object is what the caller
      /// receives.
      /// </summary>
      private TProtoPlcStatus_N2 result;

      /// <summary>
      /// Every mutator calls this copy-on-write step. The flag is cleared before
      /// MergeFrom(original) because MergeFrom itself calls PrepareBuilder; if the order were
      /// reversed, that call would copy again and recurse without end. Merging from DefaultInstance
      /// returns at once, so a new builder's first change costs only the allocation.
      /// </summary>
      private TProtoPlcStatus_N2 PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoPlcStatus_N2 original = result;
          result = new TProtoPlcStatus_N2();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TProtoPlcStatus_N2 MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// The current result is replaced rather than emptied, because a message already handed out
      /// by BuildPartial must not change.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared by both builders. A mutable one is copied through
      /// MergeFrom, so two builders never change the same object.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.TProtoPlcStatus_N2.Descriptor; }
      }

      public override TProtoPlcStatus_N2 DefaultInstanceForType {
        get { return TProtoPlcStatus_N2.DefaultInstance; }
      }

      /// <summary>
      /// This freezes the result and hands it out. The next change through this builder goes
      /// through PrepareBuilder onto a copy, so the returned message stays as it was. Calling it
      /// twice with no change in between returns the same instance.
      /// </summary>
      public override TProtoPlcStatus_N2 BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Messages of any other type go through the base class's merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoPlcStatus_N2) {
          return MergeFrom((TProtoPlcStatus_N2) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Scalars present in other overwrite ours, and absent ones leave ours untouched. The list is
      /// appended to, not replaced, so 2 entries here and 3 in other give 5. The unknown fields of
      /// both are combined.
      /// </summary>
      public override Builder MergeFrom(TProtoPlcStatus_N2 other) {
        if (other == TProtoPlcStatus_N2.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasTrayIn) {
          TrayIn = other.TrayIn;
        }
        if (other.HasCylinderIn) {
          CylinderIn = other.CylinderIn;
        }
        if (other.HasCylinderOut) {
          CylinderOut = other.CylinderOut;
        }
        if (other.HasSmokeWarm) {
          SmokeWarm = other.SmokeWarm;
        }
        if (other.HasWZY) {
          WZY = other.WZY;
        }
        if (other.HasHighAir) {
          HighAir = other.HighAir;
        }
        if (other.HasLowAir) {
          LowAir = other.LowAir;
        }
        if (other.HasPressState) {
          PressState = other.PressState;
        }
        if (other.HasDoorState) {
          DoorState = other.DoorState;
        }
        if (other.HasHasTray) {
          HasTray = other.HasTray;
        }
        if (other.HasComStatus) {
          ComStatus = other.ComStatus;
        }
        if (other.value_.Count != 0) {
          result.value_.Add(other.value_);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until ReadTag returns false at the end of input, assigning each known tag into
      /// result. A scalar tag seen twice keeps its last value, while tag 98 appends entries every
      /// time it appears.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        // The unknown-field builder is created only when the first unknown tag arrives. It is
        // seeded with the fields already held, so earlier unknown data is kept, and it is stored
        // back before each return.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A tag of 0 with a name comes from inputs that identify fields by name. The name is
          // mapped to its tag through the sorted tables, and a name not found is kept as an
          // unknown field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoPlcStatus_N2FieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoPlcStatus_N2FieldTags[field_ordinal];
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
              // A tag of 0 with no name is not a valid field, so parsing stops with an exception.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message inside an enclosing group. Unknown fields are
              // saved and reading stops here, leaving the rest of the input to the caller.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              // Any other tag is stored as an unknown field rather than dropped.
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              // ReadUInt32 returns whether it read a value, and that result becomes the presence
              // flag.
              result.hasTrayIn = input.ReadUInt32(ref result.trayIn_);
              break;
            }
            case 16: {
              result.hasCylinderIn = input.ReadUInt32(ref result.cylinderIn_);
              break;
            }
            case 24: {
              result.hasCylinderOut = input.ReadUInt32(ref result.cylinderOut_);
              break;
            }
            case 32: {
              result.hasSmokeWarm = input.ReadUInt32(ref result.smokeWarm_);
              break;
            }
            case 40: {
              result.hasWZY = input.ReadUInt32(ref result.wZY_);
              break;
            }
            case 48: {
              result.hasHighAir = input.ReadUInt32(ref result.highAir_);
              break;
            }
            case 56: {
              result.hasLowAir = input.ReadUInt32(ref result.lowAir_);
              break;
            }
            case 64: {
              result.hasPressState = input.ReadUInt32(ref result.pressState_);
              break;
            }
            case 72: {
              result.hasDoorState = input.ReadUInt32(ref result.doorState_);
              break;
            }
            case 80: {
              result.hasHasTray = input.ReadUInt32(ref result.hasTray_);
              break;
            }
            case 88: {
              result.hasComStatus = input.ReadUInt32(ref result.comStatus_);
              break;
            }
            case 98: {
              // Each entry is parsed from the TProtoPlcN2Value default instance and appended to
              // result.value_.
              input.ReadMessageArray(tag, field_name, result.value_, global::BTSPLUS.TProtoPlcN2Value.DefaultInstance, extensionRegistry);
              break;
            }
          }
        }

        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      /// <summary>
      /// The builder's getters read result without calling PrepareBuilder, so inspecting a builder
      /// never forces a copy.
      /// </summary>
      public bool HasTrayIn {
        get { return result.hasTrayIn; }
      }

      [global::System.CLSCompliant(false)]
      public uint TrayIn {
        get { return result.TrayIn; }
        set { SetTrayIn(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetTrayIn(uint value) {
        PrepareBuilder();
        result.hasTrayIn = true;
        result.trayIn_ = value;
        return this;
      }

      /// <summary>
      /// Clearing resets both the flag and the value to 0, so the field is left out of the output.
      /// </summary>
      public Builder ClearTrayIn() {
        PrepareBuilder();
        result.hasTrayIn = false;
        result.trayIn_ = 0;
        return this;
      }

      public bool HasCylinderIn {
        get { return result.hasCylinderIn; }
      }

      [global::System.CLSCompliant(false)]
      public uint CylinderIn {
        get { return result.CylinderIn; }
        set { SetCylinderIn(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetCylinderIn(uint value) {
        PrepareBuilder();
        result.hasCylinderIn = true;
        result.cylinderIn_ = value;
        return this;
      }

      public Builder ClearCylinderIn() {
        PrepareBuilder();
        result.hasCylinderIn = false;
        result.cylinderIn_ = 0;
        return this;
      }

      public bool HasCylinderOut {
        get { return result.hasCylinderOut; }
      }

      [global::System.CLSCompliant(false)]
      public uint CylinderOut {
        get { return result.CylinderOut; }
        set { SetCylinderOut(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetCylinderOut(uint value) {
        PrepareBuilder();
        result.hasCylinderOut = true;
        result.cylinderOut_ = value;
        return this;
      }

      public Builder ClearCylinderOut() {
        PrepareBuilder();
        result.hasCylinderOut = false;
        result.cylinderOut_ = 0;
        return this;
      }

      public bool HasSmokeWarm {
        get { return result.hasSmokeWarm; }
      }

      [global::System.CLSCompliant(false)]
      public uint SmokeWarm {
        get { return result.SmokeWarm; }
        set { SetSmokeWarm(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetSmokeWarm(uint value) {
        PrepareBuilder();
        result.hasSmokeWarm = true;
        result.smokeWarm_ = value;
        return this;
      }

      public Builder ClearSmokeWarm() {
        PrepareBuilder();
        result.hasSmokeWarm = false;
        result.smokeWarm_ = 0;
        return this;
      }

      public bool HasWZY {
        get { return result.hasWZY; }
      }

      [global::System.CLSCompliant(false)]
      public uint WZY {
        get { return result.WZY; }
        set { SetWZY(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetWZY(uint value) {
        PrepareBuilder();
        result.hasWZY = true;
        result.wZY_ = value;
        return this;
      }

      public Builder ClearWZY() {
        PrepareBuilder();
        result.hasWZY = false;
        result.wZY_ = 0;
        return this;
      }

      public bool HasHighAir {
        get { return result.hasHighAir; }
      }

      [global::System.CLSCompliant(false)]
      public uint HighAir {
        get { return result.HighAir; }
        set { SetHighAir(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetHighAir(uint value) {
        PrepareBuilder();
        result.hasHighAir = true;
        result.highAir_ = value;
        return this;
      }

      public Builder ClearHighAir() {
        PrepareBuilder();
        result.hasHighAir = false;
        result.highAir_ = 0;
        return this;
      }

      public bool HasLowAir {
        get { return result.hasLowAir; }
      }

      [global::System.CLSCompliant(false)]
      public uint LowAir {
        get { return result.LowAir; }
        set { SetLowAir(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetLowAir(uint value) {
        PrepareBuilder();
        result.hasLowAir = true;
        result.lowAir_ = value;
        return this;
      }

      public Builder ClearLowAir() {
        PrepareBuilder();
        result.hasLowAir = false;
        result.lowAir_ = 0;
        return this;
      }

      public bool HasPressState {
        get { return result.hasPressState; }
      }

      [global::System.CLSCompliant(false)]
      public uint PressState {
        get { return result.PressState; }
        set { SetPressState(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetPressState(uint value) {
        PrepareBuilder();
        result.hasPressState = true;
        result.pressState_ = value;
        return this;
      }

      public Builder ClearPressState() {
        PrepareBuilder();
        result.hasPressState = false;
        result.pressState_ = 0;
        return this;
      }

      public bool HasDoorState {
        get { return result.hasDoorState; }
      }

      [global::System.CLSCompliant(false)]
      public uint DoorState {
        get { return result.DoorState; }
        set { SetDoorState(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetDoorState(uint value) {
        PrepareBuilder();
        result.hasDoorState = true;
        result.doorState_ = value;
        return this;
      }

      public Builder ClearDoorState() {
        PrepareBuilder();
        result.hasDoorState = false;
        result.doorState_ = 0;
        return this;
      }

      public bool HasHasTray {
        get { return result.hasHasTray; }
      }

      [global::System.CLSCompliant(false)]
      public uint HasTray {
        get { return result.HasTray; }
        set { SetHasTray(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetHasTray(uint value) {
        PrepareBuilder();
        result.hasHasTray = true;
        result.hasTray_ = value;
        return this;
      }

      public Builder ClearHasTray() {
        PrepareBuilder();
        result.hasHasTray = false;
        result.hasTray_ = 0;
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

      /// <summary>
      /// This calls PrepareBuilder, so the returned list belongs to this builder's own mutable
      /// result. Changes made through it go straight into the next built message.
      /// </summary>
      public pbc::IPopsicleList<global::BTSPLUS.TProtoPlcN2Value> ValueList {
        get { return PrepareBuilder().value_; }
      }

      /// <summary>
      /// Reading the count does not force a copy.
      /// </summary>
      public int ValueCount {
        get { return result.ValueCount; }
      }

      public global::BTSPLUS.TProtoPlcN2Value GetValue(int index) {
        return result.GetValue(index);
      }

      /// <summary>
      /// Null is refused before any copy is made. The index must lie in 0 to ValueCount-1, and the
      /// entry at that index is replaced.
      /// </summary>
      public Builder SetValue(int index, global::BTSPLUS.TProtoPlcN2Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.value_[index] = value;
        return this;
      }

      /// <summary>
      /// The nested builder is built at the moment of the call, so later changes to builderForValue
      /// do not reach this list.
      /// </summary>
      public Builder SetValue(int index, global::BTSPLUS.TProtoPlcN2Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.value_[index] = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Appends to the end of the list after refusing null.
      /// </summary>
      public Builder AddValue(global::BTSPLUS.TProtoPlcN2Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.value_.Add(value);
        return this;
      }

      public Builder AddValue(global::BTSPLUS.TProtoPlcN2Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.value_.Add(builderForValue.Build());
        return this;
      }

      /// <summary>
      /// Appends each element of the sequence to the end of the list, in order.
      /// </summary>
      public Builder AddRangeValue(scg::IEnumerable<global::BTSPLUS.TProtoPlcN2Value> values) {
        PrepareBuilder();
        result.value_.Add(values);
        return this;
      }

      /// <summary>
      /// Empties only the list; the scalar fields keep their values.
      /// </summary>
      public Builder ClearValue() {
        PrepareBuilder();
        result.value_.Clear();
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
