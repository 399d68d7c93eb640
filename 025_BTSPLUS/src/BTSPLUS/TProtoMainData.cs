/*
 * Holds six numbers as an immutable protocol buffer message: Voltage and Current as floats, and
 * ChgCap, DchgCap, ChgEnergy and DchgEnergy as doubles. It reads and writes them in the protobuf
 * wire format. Each field keeps a presence flag beside its value, so an absent field and one sent
 * as zero stay distinct. A message is changed only through its nested Builder, which starts from
 * the shared default instance and copies it on the first edit. Parsing goes through a Builder's
 * MergeFrom and then BuildParsed, and the serialized size is computed once and cached.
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
  /// Message TProtoMainData of PlusCmd.proto (BTSPLUS.PlusCmd). The project does not carry that .proto file: its fields are the ones
  /// the callers use, with their types, numbered as the descriptor in that holder records them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoMainData : pb::GeneratedMessage<TProtoMainData, TProtoMainData.Builder>, ProtoInterface {
    /// <summary>
    /// Shared empty message with every presence flag false; new Builders start from it, and
    /// Builder.MergeFrom compares against it by reference to skip work.
    /// </summary>
    private static readonly TProtoMainData defaultInstance;

    /// <summary>
    /// Names in ordinal sorted order, which the BinarySearch in Builder.MergeFrom needs. Because
    /// this order does not follow field numbers, WriteTo picks each name by index, for example
    /// Voltage at index 5.
    /// </summary>
    private static readonly string[] _tProtoMainDataFieldNames;

    /// <summary>
    /// Wire tags parallel to the names above, each the field number shifted left three bits plus
    /// its wire type. ChgCap is field 3 with type 1 (64-bit), so 3*8+1 = 25; Voltage is field 1
    /// with type 5 (32-bit), so 8+5 = 13.
    /// </summary>
    private static readonly uint[] _tProtoMainDataFieldTags;

    static TProtoMainData() {
      defaultInstance = new TProtoMainData().MakeReadOnly();
      _tProtoMainDataFieldNames = new string[] { "ChgCap", "ChgEnergy", "Current", "DchgCap", "DchgEnergy", "Voltage",  };
      _tProtoMainDataFieldTags = new uint[] { 25, 41, 21, 33, 49, 13,  };
      // Reads PlusCmd.Descriptor only for the effect of the access, so PlusCmd's static state is
      // set up before this class uses its descriptor members; the comparison result is discarded.
      object.ReferenceEquals(global::BTSPLUS.PlusCmd.Descriptor, null);
    }

    private TProtoMainData() { }

    public static TProtoMainData DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoMainData DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoMainData ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.PlusCmd.internal__static_BTSPLUS_TProtoMainData__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoMainData, TProtoMainData.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.PlusCmd.internal__static_BTSPLUS_TProtoMainData__FieldAccessorTable; }
    }

    public const int VoltageFieldNumber = 1;

    /// <summary>
    /// Presence flag for field 1; only parsing or a Builder setter makes it true, and WriteTo and
    /// CalcSerializedSize include the field only when it is.
    /// </summary>
    private bool hasVoltage;

    private float voltage_ = 0F;

    public bool HasVoltage {
      get { return hasVoltage; }
    }

    /// <summary>
    /// Returns 0 when the field was never set; check HasVoltage to tell that apart from a zero that
    /// was actually sent.
    /// </summary>
    public float Voltage {
      get { return voltage_; }
    }

    public const int CurrentFieldNumber = 2;

    private bool hasCurrent;

    private float current_ = 0F;

    public bool HasCurrent {
      get { return hasCurrent; }
    }

    public float Current {
      get { return current_; }
    }

    public const int ChgCapFieldNumber = 3;

    private bool hasChgCap;

    private double chgCap_ = 0D;

    public bool HasChgCap {
      get { return hasChgCap; }
    }

    public double ChgCap {
      get { return chgCap_; }
    }

    public const int DchgCapFieldNumber = 4;

    private bool hasDchgCap;

    private double dchgCap_ = 0D;

    public bool HasDchgCap {
      get { return hasDchgCap; }
    }

    public double DchgCap {
      get { return dchgCap_; }
    }

    public const int ChgEnergyFieldNumber = 5;

    private bool hasChgEnergy;

    private double chgEnergy_ = 0D;

    public bool HasChgEnergy {
      get { return hasChgEnergy; }
    }

    public double ChgEnergy {
      get { return chgEnergy_; }
    }

    public const int DchgEnergyFieldNumber = 6;

    private bool hasDchgEnergy;

    private double dchgEnergy_ = 0D;

    public bool HasDchgEnergy {
      get { return hasDchgEnergy; }
    }

    public double DchgEnergy {
      get { return dchgEnergy_; }
    }

    /// <summary>
    /// Always true because no field is required, so building never fails on a missing field.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Writes the set fields in field-number order, each with its number and its name from the
    /// sorted array, then any unknown fields kept from parsing.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills the cached size before writing; the returned value is not used here.
      CalcSerializedSize();
      string[] field_names = _tProtoMainDataFieldNames;
      if (hasVoltage) {
        output.WriteFloat(1, field_names[5], Voltage);
      }
      if (hasCurrent) {
        output.WriteFloat(2, field_names[2], Current);
      }
      if (hasChgCap) {
        output.WriteDouble(3, field_names[0], ChgCap);
      }
      if (hasDchgCap) {
        output.WriteDouble(4, field_names[3], DchgCap);
      }
      if (hasChgEnergy) {
        output.WriteDouble(5, field_names[1], ChgEnergy);
      }
      if (hasDchgEnergy) {
        output.WriteDouble(6, field_names[4], DchgEnergy);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means not yet computed; once set it is returned without recomputing, so the fields must
    /// not change afterwards.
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
    /// Each set float adds 5 bytes (one tag byte plus four) and each set double adds 9 (one plus
    /// eight). With all six set the size is 2*5 + 4*9 = 46, plus the size of the unknown fields.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasVoltage) {
        size += pb::CodedOutputStream.ComputeFloatSize(1, Voltage);
      }
      if (hasCurrent) {
        size += pb::CodedOutputStream.ComputeFloatSize(2, Current);
      }
      if (hasChgCap) {
        size += pb::CodedOutputStream.ComputeDoubleSize(3, ChgCap);
      }
      if (hasDchgCap) {
        size += pb::CodedOutputStream.ComputeDoubleSize(4, DchgCap);
      }
      if (hasChgEnergy) {
        size += pb::CodedOutputStream.ComputeDoubleSize(5, ChgEnergy);
      }
      if (hasDchgEnergy) {
        size += pb::CodedOutputStream.ComputeDoubleSize(6, DchgEnergy);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// Every ParseFrom overload merges the input into a new Builder and returns the message from
    /// BuildParsed; a field that occurs twice keeps its last value.
    /// </summary>
    public static TProtoMainData ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoMainData ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoMainData ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoMainData ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoMainData ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoMainData ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TProtoMainData ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoMainData ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Reads a length prefix first, so several messages can follow one another in one stream.
    /// </summary>
    public static TProtoMainData ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static TProtoMainData ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Returns the same object unchanged; the message stays read-only because it has no setters and
    /// Builder stops writing to it once BuildPartial has handed it out.
    /// </summary>
    private TProtoMainData MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(TProtoMainData prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoMainData, TProtoMainData.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      /// <summary>
      /// Starts on the shared default instance marked read-only, so nothing is allocated until the
      /// first edit.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      internal Builder(TProtoMainData cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result may be seen outside this builder (the default instance, a prototype or a
      /// message already built); any edit must copy it first.
      /// </summary>
      private bool resultIsReadOnly;

      private TProtoMainData result;

      /// <summary>
      /// Copy-on-write: swaps in a new message and merges the old one into it, so a shared or built
      /// message is never changed. When the old one is the default instance, MergeFrom returns at
      /// once and the copy stays empty.
      /// </summary>
      private TProtoMainData PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoMainData original = result;
          result = new TProtoMainData();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TProtoMainData MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Drops all values and unknown fields by pointing back at the shared default instance.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared by the clone; a mutable one is copied, so later edits on
      /// either builder stay apart.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.TProtoMainData.Descriptor; }
      }

      public override TProtoMainData DefaultInstanceForType {
        get { return TProtoMainData.DefaultInstance; }
      }

      /// <summary>
      /// Marks result read-only before returning it, so the next setter copies rather than alters
      /// the message just returned. Building twice without edits returns the same object.
      /// </summary>
      public override TProtoMainData BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Messages of any other type go through the base class merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoMainData) {
          return MergeFrom((TProtoMainData) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Copies only the fields whose flag is set in other, so fields unset there leave this
      /// builder's values alone. For example, merging a message with only Current = 2 changes
      /// Current and nothing else. Unknown fields are merged as well.
      /// </summary>
      public override Builder MergeFrom(TProtoMainData other) {
        // Reference check: merging the empty default changes nothing and must not trigger a copy.
        if (other == TProtoMainData.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasVoltage) {
          Voltage = other.Voltage;
        }
        if (other.HasCurrent) {
          Current = other.Current;
        }
        if (other.HasChgCap) {
          ChgCap = other.ChgCap;
        }
        if (other.HasDchgCap) {
          DchgCap = other.DchgCap;
        }
        if (other.HasChgEnergy) {
          ChgEnergy = other.ChgEnergy;
        }
        if (other.HasDchgEnergy) {
          DchgEnergy = other.DchgEnergy;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the input ends or an end-group tag appears. Known fields go straight into
      /// result after PrepareBuilder has made it private. The unknown-field builder is created
      /// lazily, seeded with the fields already held, and assigned back only on return.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A tag of 0 with a name comes from input that names fields instead of numbering them.
          // The name is mapped to its binary tag, or kept as an unknown field when no name
          // matches.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoMainDataFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoMainDataFieldTags[field_ordinal];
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
              // Tag 0 without a name is not a valid field, so parsing stops with an exception.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // End of an enclosing group: stop here and leave the rest of the input to the
              // caller.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              // Any other tag is kept as unknown and written back out by WriteTo. This includes a
              // known field number with an unexpected wire type, such as field 1 as a varint (tag
              // 8).
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 13: {
              // ReadFloat fills the value by ref, and its result sets the presence flag.
              result.hasVoltage = input.ReadFloat(ref result.voltage_);
              break;
            }
            case 21: {
              result.hasCurrent = input.ReadFloat(ref result.current_);
              break;
            }
            case 25: {
              result.hasChgCap = input.ReadDouble(ref result.chgCap_);
              break;
            }
            case 33: {
              result.hasDchgCap = input.ReadDouble(ref result.dchgCap_);
              break;
            }
            case 41: {
              result.hasChgEnergy = input.ReadDouble(ref result.chgEnergy_);
              break;
            }
            case 49: {
              result.hasDchgEnergy = input.ReadDouble(ref result.dchgEnergy_);
              break;
            }
          }
        }

        // Reached at the end of input; saves the unknown fields gathered along the way.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasVoltage {
        get { return result.hasVoltage; }
      }

      public float Voltage {
        get { return result.Voltage; }
        set { SetVoltage(value); }
      }

      /// <summary>
      /// Copies result first if it is shared, then sets both value and flag, and returns the
      /// builder so calls can be chained; the other setters below work the same way.
      /// </summary>
      public Builder SetVoltage(float value) {
        PrepareBuilder();
        result.hasVoltage = true;
        result.voltage_ = value;
        return this;
      }

      /// <summary>
      /// Resets the value to 0 and the flag to false, so WriteTo then leaves the field out; the
      /// other Clear methods below do the same for their fields.
      /// </summary>
      public Builder ClearVoltage() {
        PrepareBuilder();
        result.hasVoltage = false;
        result.voltage_ = 0F;
        return this;
      }

      public bool HasCurrent {
        get { return result.hasCurrent; }
      }

      public float Current {
        get { return result.Current; }
        set { SetCurrent(value); }
      }

      public Builder SetCurrent(float value) {
        PrepareBuilder();
        result.hasCurrent = true;
        result.current_ = value;
        return this;
      }

      public Builder ClearCurrent() {
        PrepareBuilder();
        result.hasCurrent = false;
        result.current_ = 0F;
        return this;
      }

      public bool HasChgCap {
        get { return result.hasChgCap; }
      }

      public double ChgCap {
        get { return result.ChgCap; }
        set { SetChgCap(value); }
      }

      public Builder SetChgCap(double value) {
        PrepareBuilder();
        result.hasChgCap = true;
        result.chgCap_ = value;
        return this;
      }

      public Builder ClearChgCap() {
        PrepareBuilder();
        result.hasChgCap = false;
        result.chgCap_ = 0D;
        return this;
      }

      public bool HasDchgCap {
        get { return result.hasDchgCap; }
      }

      public double DchgCap {
        get { return result.DchgCap; }
        set { SetDchgCap(value); }
      }

      public Builder SetDchgCap(double value) {
        PrepareBuilder();
        result.hasDchgCap = true;
        result.dchgCap_ = value;
        return this;
      }

      public Builder ClearDchgCap() {
        PrepareBuilder();
        result.hasDchgCap = false;
        result.dchgCap_ = 0D;
        return this;
      }

      public bool HasChgEnergy {
        get { return result.hasChgEnergy; }
      }

      public double ChgEnergy {
        get { return result.ChgEnergy; }
        set { SetChgEnergy(value); }
      }

      public Builder SetChgEnergy(double value) {
        PrepareBuilder();
        result.hasChgEnergy = true;
        result.chgEnergy_ = value;
        return this;
      }

      public Builder ClearChgEnergy() {
        PrepareBuilder();
        result.hasChgEnergy = false;
        result.chgEnergy_ = 0D;
        return this;
      }

      public bool HasDchgEnergy {
        get { return result.hasDchgEnergy; }
      }

      public double DchgEnergy {
        get { return result.DchgEnergy; }
        set { SetDchgEnergy(value); }
      }

      public Builder SetDchgEnergy(double value) {
        PrepareBuilder();
        result.hasDchgEnergy = true;
        result.dchgEnergy_ = value;
        return this;
      }

      public Builder ClearDchgEnergy() {
        PrepareBuilder();
        result.hasDchgEnergy = false;
        result.dchgEnergy_ = 0D;
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
