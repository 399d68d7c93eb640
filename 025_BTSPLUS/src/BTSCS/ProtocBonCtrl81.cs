/*
 * Holds six optional 32-bit integer fields as an immutable protocol buffer message: DevType,
 * DevID, UnitID, HighVacuumCtrl, LowVacuumCtrl and MocorPositivePressureCtrl, with field numbers 1
 * to 6. Values can only be set through the nested Builder; BuildPartial then hands out the
 * builder's own instance. WriteTo encodes only the fields whose presence flag is set, and the
 * static ParseFrom methods decode bytes through Builder.MergeFrom. A message and its builder share
 * one instance until the builder's next change, when PrepareBuilder copies it first.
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
  /// Message ProtocBonCtrl81 of ProtocCmd.proto (BTSCS.Proto.ProtocCmd). The project does not carry that .proto file: its fields are the ones
  /// the callers use, with their types, numbered as the descriptor in that holder records them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class ProtocBonCtrl81 : pb::GeneratedMessage<ProtocBonCtrl81, ProtocBonCtrl81.Builder>, ProtoInterface {
    /// <summary>
    /// Shared empty message with every presence flag false; new builders start from it, and
    /// MergeFrom treats it, by reference, as having nothing to merge.
    /// </summary>
    private static readonly ProtocBonCtrl81 defaultInstance;

    /// <summary>
    /// Names are kept in ordinal sorted order, not field-number order, because MergeFrom looks them
    /// up with Array.BinarySearch; an unsorted entry would make name lookups miss.
    /// </summary>
    private static readonly string[] _protocBonCtrl81FieldNames;

    /// <summary>
    /// Parallel to the names array, so both must be reordered together. Each tag is field number
    /// times 8 plus wire type 0 (varint); for example, HighVacuumCtrl is field 4, giving 32, and
    /// DevID is field 2, giving 16.
    /// </summary>
    private static readonly uint[] _protocBonCtrl81FieldTags;

    static ProtocBonCtrl81() {
      defaultInstance = new ProtocBonCtrl81().MakeReadOnly();
      _protocBonCtrl81FieldNames = new string[] { "DevID", "DevType", "HighVacuumCtrl", "LowVacuumCtrl", "MocorPositivePressureCtrl", "UnitID",  };
      _protocBonCtrl81FieldTags = new uint[] { 16, 8, 32, 40, 48, 24,  };
      // The result is discarded; reading ProtocCmd.Descriptor forces that class's static
      // initialization to run, so the descriptor and accessor-table fields read by Descriptor and
      // InternalFieldAccessors are set first.
      object.ReferenceEquals(global::BTSCS.Proto.ProtocCmd.Descriptor, null);
    }

    /// <summary>
    /// Private, so instances come only from the static constructor and from Builder.PrepareBuilder.
    /// </summary>
    private ProtocBonCtrl81() { }

    public static ProtocBonCtrl81 DefaultInstance {
      get { return defaultInstance; }
    }

    public override ProtocBonCtrl81 DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override ProtocBonCtrl81 ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSCS.Proto.ProtocCmd.internal__static_BTSCS_ProtocBonCtrl81__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<ProtocBonCtrl81, ProtocBonCtrl81.Builder> InternalFieldAccessors {
      get { return global::BTSCS.Proto.ProtocCmd.internal__static_BTSCS_ProtocBonCtrl81__FieldAccessorTable; }
    }

    public const int DevTypeFieldNumber = 1;

    /// <summary>
    /// Each value field starts at 0 and is paired with a has-flag, because the value alone cannot
    /// tell an unset field from an explicit 0; the flag alone decides whether the field is written
    /// or merged.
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

    public const int HighVacuumCtrlFieldNumber = 4;

    private bool hasHighVacuumCtrl;

    private int highVacuumCtrl_ = 0;

    public bool HasHighVacuumCtrl {
      get { return hasHighVacuumCtrl; }
    }

    public int HighVacuumCtrl {
      get { return highVacuumCtrl_; }
    }

    public const int LowVacuumCtrlFieldNumber = 5;

    private bool hasLowVacuumCtrl;

    private int lowVacuumCtrl_ = 0;

    public bool HasLowVacuumCtrl {
      get { return hasLowVacuumCtrl; }
    }

    public int LowVacuumCtrl {
      get { return lowVacuumCtrl_; }
    }

    public const int MocorPositivePressureCtrlFieldNumber = 6;

    private bool hasMocorPositivePressureCtrl;

    private int mocorPositivePressureCtrl_ = 0;

    public bool HasMocorPositivePressureCtrl {
      get { return hasMocorPositivePressureCtrl; }
    }

    public int MocorPositivePressureCtrl {
      get { return mocorPositivePressureCtrl_; }
    }

    /// <summary>
    /// No field is required, so every instance counts as initialized; Builder.IsInitialized
    /// forwards here.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Writes only the flagged fields in field-number order, then any unknown fields kept from
    /// parsing so they survive a round trip. field_names is indexed by sorted position, which is
    /// why DevType uses [1] and UnitID uses [5].
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // The return value is ignored; the call only fills memoizedSerializedSize so a later
      // SerializedSize read finds it cached.
      CalcSerializedSize();
      string[] field_names = _protocBonCtrl81FieldNames;
      if (hasDevType) {
        output.WriteInt32(1, field_names[1], DevType);
      }
      if (hasDevID) {
        output.WriteInt32(2, field_names[0], DevID);
      }
      if (hasUnitID) {
        output.WriteInt32(3, field_names[5], UnitID);
      }
      if (hasHighVacuumCtrl) {
        output.WriteInt32(4, field_names[2], HighVacuumCtrl);
      }
      if (hasLowVacuumCtrl) {
        output.WriteInt32(5, field_names[3], LowVacuumCtrl);
      }
      if (hasMocorPositivePressureCtrl) {
        output.WriteInt32(6, field_names[4], MocorPositivePressureCtrl);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means not yet computed; a real size is never negative, and an empty message with no
    /// unknown fields gives 0.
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
    /// Adds tag plus varint size for each flagged field. For example, DevType = 1 costs 1 + 1 = 2
    /// bytes, an explicit 0 still costs 2, and a negative value costs 1 + 10 = 11 because int32
    /// varints are sign-extended to 64 bits. The cached sum stays valid because, once BuildPartial
    /// returns this instance, its builder copies before changing anything.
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
      if (hasHighVacuumCtrl) {
        size += pb::CodedOutputStream.ComputeInt32Size(4, HighVacuumCtrl);
      }
      if (hasLowVacuumCtrl) {
        size += pb::CodedOutputStream.ComputeInt32Size(5, LowVacuumCtrl);
      }
      if (hasMocorPositivePressureCtrl) {
        size += pb::CodedOutputStream.ComputeInt32Size(6, MocorPositivePressureCtrl);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// Every ParseFrom overload starts from a fresh empty builder, merges the whole input, then
    /// calls BuildParsed. The registry overloads only pass the registry on to unknown-field
    /// parsing.
    /// </summary>
    public static ProtocBonCtrl81 ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static ProtocBonCtrl81 ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static ProtocBonCtrl81 ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static ProtocBonCtrl81 ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static ProtocBonCtrl81 ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static ProtocBonCtrl81 ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static ProtocBonCtrl81 ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static ProtocBonCtrl81 ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// The delimited form first reads a varint length prefix, so several messages can follow one
    /// another in a single stream.
    /// </summary>
    public static ProtocBonCtrl81 ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static ProtocBonCtrl81 ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Freezes nothing itself; read-only state is tracked only by the Builder's resultIsReadOnly
    /// flag.
    /// </summary>
    private ProtocBonCtrl81 MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    /// <summary>
    /// The new builder shares this instance until its first change, so ToBuilder costs no copy.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(ProtocBonCtrl81 prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<ProtocBonCtrl81, ProtocBonCtrl81.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      /// <summary>
      /// Starts by sharing DefaultInstance; nothing is allocated until the first setter or merge.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      internal Builder(ProtocBonCtrl81 cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True whenever result may be seen outside this builder (DefaultInstance, a prototype, or a
      /// message already returned), so it must be copied before any write.
      /// </summary>
      private bool resultIsReadOnly;

      private ProtocBonCtrl81 result;

      /// <summary>
      /// Copy-on-write step called by every mutator. The flag is cleared before MergeFrom(original)
      /// so that MergeFrom's own PrepareBuilder call returns at once instead of recursing. When
      /// original is DefaultInstance, MergeFrom returns early and result stays a new empty message.
      /// </summary>
      private ProtocBonCtrl81 PrepareBuilder() {
        if (resultIsReadOnly) {
          ProtocBonCtrl81 original = result;
          result = new ProtocBonCtrl81();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override ProtocBonCtrl81 MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Drops all values by pointing back at DefaultInstance, without allocating; messages already
      /// built keep their values.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared by both builders, but a writable one is copied so the two
      /// builders cannot change each other's message.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSCS.ProtocBonCtrl81.Descriptor; }
      }

      public override ProtocBonCtrl81 DefaultInstanceForType {
        get { return ProtocBonCtrl81.DefaultInstance; }
      }

      /// <summary>
      /// Returns the builder's own instance without copying and marks it read-only, so this
      /// builder's next setter copies first and the returned message keeps its values.
      /// </summary>
      public override ProtocBonCtrl81 BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Only a ProtocBonCtrl81 takes the typed field-by-field path; any other message type is left
      /// to the base class.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is ProtocBonCtrl81) {
          return MergeFrom((ProtocBonCtrl81) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Copies only the fields that other has set; a set field overwrites this builder's value and
      /// an unset one leaves it alone. For example, if this builder has DevID 5 and other has only
      /// UnitID 2, the result has DevID 5 and UnitID 2.
      /// </summary>
      public override Builder MergeFrom(ProtocBonCtrl81 other) {
        if (other == ProtocBonCtrl81.DefaultInstance) return this;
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
        if (other.HasHighVacuumCtrl) {
          HighVacuumCtrl = other.HighVacuumCtrl;
        }
        if (other.HasLowVacuumCtrl) {
          LowVacuumCtrl = other.LowVacuumCtrl;
        }
        if (other.HasMocorPositivePressureCtrl) {
          MocorPositivePressureCtrl = other.MocorPositivePressureCtrl;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the input ends or an end-group tag appears; a field that occurs twice is
      /// read twice and the last value wins.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // Tag 0 with a name means the input named the field instead of numbering it; the name is
          // mapped to its tag through the parallel arrays, and an unmatched name is kept as an
          // unknown field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_protocBonCtrl81FieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _protocBonCtrl81FieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // Tag 0 without a name is not a valid field tag, so parsing stops with an exception.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            // Catches both unknown field numbers and known numbers with an unexpected wire type;
            // for example, tag 10 (field 1, length-delimited) is stored as unknown and not read
            // into DevType. An end-group tag ends this message when it is read as a group, after
            // saving the unknown fields.
            default: {
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // Created lazily and seeded from the existing UnknownFields, so unknown fields from
              // earlier merges are kept.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            // For each known varint field, ReadInt32 writes the value straight into result, and
            // its return value sets the presence flag.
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
              result.hasHighVacuumCtrl = input.ReadInt32(ref result.highVacuumCtrl_);
              break;
            }
            case 40: {
              result.hasLowVacuumCtrl = input.ReadInt32(ref result.lowVacuumCtrl_);
              break;
            }
            case 48: {
              result.hasMocorPositivePressureCtrl = input.ReadInt32(ref result.mocorPositivePressureCtrl_);
              break;
            }
          }
        }

        // UnknownFields is replaced only if some unknown field was seen, so a clean parse
        // allocates nothing for it.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      /// <summary>
      /// Builder getters read result directly without PrepareBuilder, so reading never triggers a
      /// copy.
      /// </summary>
      public bool HasDevType {
        get { return result.hasDevType; }
      }

      public int DevType {
        get { return result.DevType; }
        set { SetDevType(value); }
      }

      /// <summary>
      /// PrepareBuilder runs first so a shared or already-built message is never changed. The
      /// setter then sets both flag and value and returns this for chaining.
      /// </summary>
      public Builder SetDevType(int value) {
        PrepareBuilder();
        result.hasDevType = true;
        result.devType_ = value;
        return this;
      }

      /// <summary>
      /// Resets the value to 0 and clears the flag, so the getter reads 0 and WriteTo skips the
      /// field.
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

      public bool HasHighVacuumCtrl {
        get { return result.hasHighVacuumCtrl; }
      }

      public int HighVacuumCtrl {
        get { return result.HighVacuumCtrl; }
        set { SetHighVacuumCtrl(value); }
      }

      public Builder SetHighVacuumCtrl(int value) {
        PrepareBuilder();
        result.hasHighVacuumCtrl = true;
        result.highVacuumCtrl_ = value;
        return this;
      }

      public Builder ClearHighVacuumCtrl() {
        PrepareBuilder();
        result.hasHighVacuumCtrl = false;
        result.highVacuumCtrl_ = 0;
        return this;
      }

      public bool HasLowVacuumCtrl {
        get { return result.hasLowVacuumCtrl; }
      }

      public int LowVacuumCtrl {
        get { return result.LowVacuumCtrl; }
        set { SetLowVacuumCtrl(value); }
      }

      public Builder SetLowVacuumCtrl(int value) {
        PrepareBuilder();
        result.hasLowVacuumCtrl = true;
        result.lowVacuumCtrl_ = value;
        return this;
      }

      public Builder ClearLowVacuumCtrl() {
        PrepareBuilder();
        result.hasLowVacuumCtrl = false;
        result.lowVacuumCtrl_ = 0;
        return this;
      }

      public bool HasMocorPositivePressureCtrl {
        get { return result.hasMocorPositivePressureCtrl; }
      }

      public int MocorPositivePressureCtrl {
        get { return result.MocorPositivePressureCtrl; }
        set { SetMocorPositivePressureCtrl(value); }
      }

      public Builder SetMocorPositivePressureCtrl(int value) {
        PrepareBuilder();
        result.hasMocorPositivePressureCtrl = true;
        result.mocorPositivePressureCtrl_ = value;
        return this;
      }

      public Builder ClearMocorPositivePressureCtrl() {
        PrepareBuilder();
        result.hasMocorPositivePressureCtrl = false;
        result.mocorPositivePressureCtrl_ = 0;
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
