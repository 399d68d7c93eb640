/*
 * Holds one immutable protocol-buffer message with three optional uint fields (Plc, Level,
 * ProtoType) and two repeated nested message lists (CustomPack, SpecialPack), and converts it to
 * and from the wire format. Instances change only through the nested Builder. The Builder starts
 * from a shared read-only message, copies it into a private instance on the first edit, and
 * freezes that instance again in BuildPartial. Parsing runs through the Builder's
 * MergeFrom(ICodedInputStream), while WriteTo and CalcSerializedSize walk the same fields in
 * field-number order and share one memoized size. Each scalar keeps a has-flag beside its value,
 * so an explicit zero is still written.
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
  /// Message TProtoExtDevCtrlDataLevelInfo of StepInfo.proto (BTSPLUS.StepInfo), fields and numbers as its embedded descriptor gives them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoExtDevCtrlDataLevelInfo : pb::GeneratedMessage<TProtoExtDevCtrlDataLevelInfo, TProtoExtDevCtrlDataLevelInfo.Builder>, ProtoInterface {
    /// <summary>
    /// Shared empty, read-only message. Builders start from it, and MergeFrom treats an argument
    /// that is reference-equal to it as a no-op.
    /// </summary>
    private static readonly TProtoExtDevCtrlDataLevelInfo defaultInstance;

    /// <summary>
    /// Names are in ordinal sort order so the parser can binary-search them. The name at each index
    /// pairs with the tag at the same index in the tags array.
    /// </summary>
    private static readonly string[] _tProtoExtDevCtrlDataLevelInfoFieldNames;

    /// <summary>
    /// Each tag is the field number shifted left three bits plus the wire type. For example, Plc is
    /// field 1 with varint type 0, giving 8, and CustomPack is field 4 with length-delimited type
    /// 2, giving 34.
    /// </summary>
    private static readonly uint[] _tProtoExtDevCtrlDataLevelInfoFieldTags;

    /// <summary>
    /// The default instance is built with frozen lists before either lookup table is filled.
    /// </summary>
    static TProtoExtDevCtrlDataLevelInfo() {
      defaultInstance = new TProtoExtDevCtrlDataLevelInfo().MakeReadOnly();
      _tProtoExtDevCtrlDataLevelInfoFieldNames = new string[] { "CustomPack", "Level", "Plc", "ProtoType", "SpecialPack",  };
      _tProtoExtDevCtrlDataLevelInfoFieldTags = new uint[] { 34, 16, 8, 24, 42,  };
      // Reads StepInfo.Descriptor only to trigger StepInfo's static setup, which the Descriptor
      // and InternalFieldAccessors properties below depend on; the comparison result is discarded.
      object.ReferenceEquals(global::BTSPLUS.StepInfo.Descriptor, null);
    }

    /// <summary>
    /// Private, so outside code gets instances only through DefaultInstance, a Builder or
    /// ParseFrom.
    /// </summary>
    private TProtoExtDevCtrlDataLevelInfo() { }

    public static TProtoExtDevCtrlDataLevelInfo DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoExtDevCtrlDataLevelInfo DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoExtDevCtrlDataLevelInfo ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.StepInfo.internal__static_BTSPLUS_TProtoExtDevCtrlDataLevelInfo__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoExtDevCtrlDataLevelInfo, TProtoExtDevCtrlDataLevelInfo.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.StepInfo.internal__static_BTSPLUS_TProtoExtDevCtrlDataLevelInfo__FieldAccessorTable; }
    }

    public const int PlcFieldNumber = 1;

    /// <summary>
    /// Set by the builder or parser even when the value is 0, so HasPlc can tell an explicit zero
    /// from an absent field.
    /// </summary>
    private bool hasPlc;

    private uint plc_ = 0;

    public bool HasPlc {
      get { return hasPlc; }
    }

    [global::System.CLSCompliant(false)]
    public uint Plc {
      get { return plc_; }
    }

    public const int LevelFieldNumber = 2;

    private bool hasLevel;

    private uint level_ = 0;

    public bool HasLevel {
      get { return hasLevel; }
    }

    [global::System.CLSCompliant(false)]
    public uint Level {
      get { return level_; }
    }

    public const int ProtoTypeFieldNumber = 3;

    private bool hasProtoType;

    private uint protoType_ = 0;

    public bool HasProtoType {
      get { return hasProtoType; }
    }

    [global::System.CLSCompliant(false)]
    public uint ProtoType {
      get { return protoType_; }
    }

    public const int CustomPackFieldNumber = 4;

    /// <summary>
    /// Mutable only while a builder owns this instance and frozen by MakeReadOnly. The order of
    /// additions is the order written to the wire.
    /// </summary>
    private pbc::PopsicleList<global::BTSPLUS.TProtoExtDevCtrlDataCustomPackInfo> customPack_ = new pbc::PopsicleList<global::BTSPLUS.TProtoExtDevCtrlDataCustomPackInfo>();

    public scg::IList<global::BTSPLUS.TProtoExtDevCtrlDataCustomPackInfo> CustomPackList {
      // Returns a read-only view, so callers of a built message cannot add or remove entries.
      get { return pbc::Lists.AsReadOnly(customPack_); }
    }

    public int CustomPackCount {
      get { return customPack_.Count; }
    }

    /// <summary>
    /// The index must lie in 0 to CustomPackCount - 1, which the list indexer enforces.
    /// </summary>
    public global::BTSPLUS.TProtoExtDevCtrlDataCustomPackInfo GetCustomPack(int index) {
      return customPack_[index];
    }

    public const int SpecialPackFieldNumber = 5;

    private pbc::PopsicleList<global::BTSPLUS.TProtoExtDevCtrlDataSpecialPackInfo> specialPack_ = new pbc::PopsicleList<global::BTSPLUS.TProtoExtDevCtrlDataSpecialPackInfo>();

    public scg::IList<global::BTSPLUS.TProtoExtDevCtrlDataSpecialPackInfo> SpecialPackList {
      get { return pbc::Lists.AsReadOnly(specialPack_); }
    }

    public int SpecialPackCount {
      get { return specialPack_.Count; }
    }

    public global::BTSPLUS.TProtoExtDevCtrlDataSpecialPackInfo GetSpecialPack(int index) {
      return specialPack_[index];
    }

    /// <summary>
    /// Always true, whatever fields are set, so no field is treated as required.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Emits set scalars, then non-empty lists, then preserved unknown fields, in ascending field
    /// number. The field_names indexes follow the sorted name table, not the field numbers: 2 is
    /// Plc, 1 is Level, 3 is ProtoType, 0 is CustomPack and 4 is SpecialPack.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Computes and caches the total size first, so later SerializedSize reads return the cached
      // value.
      CalcSerializedSize();
      string[] field_names = _tProtoExtDevCtrlDataLevelInfoFieldNames;
      if (hasPlc) {
        output.WriteUInt32(1, field_names[2], Plc);
      }
      if (hasLevel) {
        output.WriteUInt32(2, field_names[1], Level);
      }
      if (hasProtoType) {
        output.WriteUInt32(3, field_names[3], ProtoType);
      }
      if (customPack_.Count > 0) {
        output.WriteMessageArray(4, field_names[0], customPack_);
      }
      if (specialPack_.Count > 0) {
        output.WriteMessageArray(5, field_names[4], specialPack_);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means the size has not been computed yet; any other value is the cached byte count.
    /// Nothing in this class resets it once it is set.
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
    /// Sums each present field's tag-plus-value size. Example: Plc = 1 and Level = 300, with empty
    /// lists and no unknown fields, give 2 bytes for Plc (tag 8, value 1) plus 3 for Level (tag 16,
    /// two-byte varint for 300), for a total of 5.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasPlc) {
        size += pb::CodedOutputStream.ComputeUInt32Size(1, Plc);
      }
      if (hasLevel) {
        size += pb::CodedOutputStream.ComputeUInt32Size(2, Level);
      }
      if (hasProtoType) {
        size += pb::CodedOutputStream.ComputeUInt32Size(3, ProtoType);
      }
      // Each element adds its tag, its length prefix and its own serialized size; an empty list
      // adds nothing.
      foreach (global::BTSPLUS.TProtoExtDevCtrlDataCustomPackInfo element in CustomPackList) {
        size += pb::CodedOutputStream.ComputeMessageSize(4, element);
      }
      foreach (global::BTSPLUS.TProtoExtDevCtrlDataSpecialPackInfo element in SpecialPackList) {
        size += pb::CodedOutputStream.ComputeMessageSize(5, element);
      }
      // Counts the unknown fields kept from parsing, so the size matches what WriteTo re-emits.
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// Every ParseFrom overload merges the input into a fresh builder and returns the frozen result
    /// through BuildParsed. A zero tag without a name throws InvalidProtocolBufferException from
    /// MergeFrom.
    /// </summary>
    public static TProtoExtDevCtrlDataLevelInfo ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoExtDevCtrlDataLevelInfo ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoExtDevCtrlDataLevelInfo ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoExtDevCtrlDataLevelInfo ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoExtDevCtrlDataLevelInfo ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoExtDevCtrlDataLevelInfo ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TProtoExtDevCtrlDataLevelInfo ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoExtDevCtrlDataLevelInfo ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Reads a varint length prefix first and parses only that many bytes, so several messages can
    /// sit one after another on the same stream.
    /// </summary>
    public static TProtoExtDevCtrlDataLevelInfo ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static TProtoExtDevCtrlDataLevelInfo ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Freezes both lists in place and returns the same instance. The scalars need no freezing
    /// because the message exposes no setters for them.
    /// </summary>
    private TProtoExtDevCtrlDataLevelInfo MakeReadOnly() {
      customPack_.MakeReadOnly();
      specialPack_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    /// <summary>
    /// The new builder shares this instance until its first edit and then copies it.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(TProtoExtDevCtrlDataLevelInfo prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoExtDevCtrlDataLevelInfo, TProtoExtDevCtrlDataLevelInfo.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      /// <summary>
      /// Starts on the shared default instance; nothing is allocated until an edit calls
      /// PrepareBuilder.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// Shares cloneFrom without copying. The read-only flag makes the first edit copy it, so
      /// cloneFrom itself is never altered.
      /// </summary>
      internal Builder(TProtoExtDevCtrlDataLevelInfo cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result may be held elsewhere: the default instance, a prototype, or a message
      /// already returned by BuildPartial. While it is set, every mutator must go through
      /// PrepareBuilder.
      /// </summary>
      private bool resultIsReadOnly;

      private TProtoExtDevCtrlDataLevelInfo result;

      /// <summary>
      /// Copy-on-write step. It swaps in a new empty message and clears the flag before calling
      /// MergeFrom, so MergeFrom's own PrepareBuilder call does not recurse, then copies the old
      /// contents in.
      /// </summary>
      private TProtoExtDevCtrlDataLevelInfo PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoExtDevCtrlDataLevelInfo original = result;
          result = new TProtoExtDevCtrlDataLevelInfo();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TProtoExtDevCtrlDataLevelInfo MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Points back at the shared default instance, so it drops the current contents without
      /// touching any message already built.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared with the clone. An editable one is copied through
      /// MergeFrom, so the two builders never edit the same instance.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.TProtoExtDevCtrlDataLevelInfo.Descriptor; }
      }

      public override TProtoExtDevCtrlDataLevelInfo DefaultInstanceForType {
        get { return TProtoExtDevCtrlDataLevelInfo.DefaultInstance; }
      }

      /// <summary>
      /// Freezes result and marks it read-only, so the returned message is never changed by later
      /// edits to this builder, which will copy it first. A second call returns the same instance.
      /// </summary>
      public override TProtoExtDevCtrlDataLevelInfo BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Messages of the same type take the typed path; any other message goes to the base class
      /// merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoExtDevCtrlDataLevelInfo) {
          return MergeFrom((TProtoExtDevCtrlDataLevelInfo) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Scalars present in other overwrite this builder's values, other's list entries are
      /// appended after existing ones, and unknown fields are merged. Example: merging Level = 3
      /// and two CustomPack entries into a builder holding Level = 1 and one entry gives Level = 3
      /// and three entries.
      /// </summary>
      public override Builder MergeFrom(TProtoExtDevCtrlDataLevelInfo other) {
        // Merging the default instance would change nothing, so the copy-on-write step is skipped
        // as well.
        if (other == TProtoExtDevCtrlDataLevelInfo.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasPlc) {
          Plc = other.Plc;
        }
        if (other.HasLevel) {
          Level = other.Level;
        }
        if (other.HasProtoType) {
          ProtoType = other.ProtoType;
        }
        if (other.customPack_.Count != 0) {
          result.customPack_.Add(other.customPack_);
        }
        if (other.specialPack_.Count != 0) {
          result.specialPack_.Add(other.specialPack_);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the stream ends or an end-group tag arrives. Fields are overwritten or
      /// appended as in MergeFrom(message), and unrecognised ones are collected into an
      /// unknown-field set that is built only at the exit points.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a name comes from name-keyed input. The name is mapped to its wire tag
          // through the sorted tables, and a name not found there is kept as an unknown field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoExtDevCtrlDataLevelInfoFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoExtDevCtrlDataLevelInfoFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          // Tag 0 without a name is invalid. Tags 8, 16 and 24 are the three varint scalars, and
          // 34 and 42 are the two message lists.
          switch (tag) {
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is read as a group. The unknown fields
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
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              // The has-flag takes ReadUInt32's return value, so it is set together with the value
              // when the read succeeds.
              result.hasPlc = input.ReadUInt32(ref result.plc_);
              break;
            }
            case 16: {
              result.hasLevel = input.ReadUInt32(ref result.level_);
              break;
            }
            case 24: {
              result.hasProtoType = input.ReadUInt32(ref result.protoType_);
              break;
            }
            case 34: {
              // Each occurrence of tag 34 appends to the list, so repeated entries accumulate
              // rather than replace one another.
              input.ReadMessageArray(tag, field_name, result.customPack_, global::BTSPLUS.TProtoExtDevCtrlDataCustomPackInfo.DefaultInstance, extensionRegistry);
              break;
            }
            case 42: {
              input.ReadMessageArray(tag, field_name, result.specialPack_, global::BTSPLUS.TProtoExtDevCtrlDataSpecialPackInfo.DefaultInstance, extensionRegistry);
              break;
            }
          }
        }

        // The stored unknown-field set is replaced only when at least one unknown field was seen.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasPlc {
        get { return result.hasPlc; }
      }

      [global::System.CLSCompliant(false)]
      public uint Plc {
        get { return result.Plc; }
        set { SetPlc(value); }
      }

      /// <summary>
      /// Setting 0 still marks the field present, so it will be written.
      /// </summary>
      [global::System.CLSCompliant(false)]
      public Builder SetPlc(uint value) {
        PrepareBuilder();
        result.hasPlc = true;
        result.plc_ = value;
        return this;
      }

      /// <summary>
      /// Resets the field to absent and zero, so WriteTo skips it.
      /// </summary>
      public Builder ClearPlc() {
        PrepareBuilder();
        result.hasPlc = false;
        result.plc_ = 0;
        return this;
      }

      public bool HasLevel {
        get { return result.hasLevel; }
      }

      [global::System.CLSCompliant(false)]
      public uint Level {
        get { return result.Level; }
        set { SetLevel(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetLevel(uint value) {
        PrepareBuilder();
        result.hasLevel = true;
        result.level_ = value;
        return this;
      }

      public Builder ClearLevel() {
        PrepareBuilder();
        result.hasLevel = false;
        result.level_ = 0;
        return this;
      }

      public bool HasProtoType {
        get { return result.hasProtoType; }
      }

      [global::System.CLSCompliant(false)]
      public uint ProtoType {
        get { return result.ProtoType; }
        set { SetProtoType(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetProtoType(uint value) {
        PrepareBuilder();
        result.hasProtoType = true;
        result.protoType_ = value;
        return this;
      }

      public Builder ClearProtoType() {
        PrepareBuilder();
        result.hasProtoType = false;
        result.protoType_ = 0;
        return this;
      }

      /// <summary>
      /// Returns the live list of the editable copy, so changes made through it go straight into
      /// the message being built.
      /// </summary>
      public pbc::IPopsicleList<global::BTSPLUS.TProtoExtDevCtrlDataCustomPackInfo> CustomPackList {
        get { return PrepareBuilder().customPack_; }
      }

      public int CustomPackCount {
        get { return result.CustomPackCount; }
      }

      public global::BTSPLUS.TProtoExtDevCtrlDataCustomPackInfo GetCustomPack(int index) {
        return result.GetCustomPack(index);
      }

      /// <summary>
      /// Replaces the entry at an existing index. Null is rejected before any copy is made.
      /// </summary>
      public Builder SetCustomPack(int index, global::BTSPLUS.TProtoExtDevCtrlDataCustomPackInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.customPack_[index] = value;
        return this;
      }

      /// <summary>
      /// Builds the given builder immediately, so later edits to that builder do not affect the
      /// stored entry.
      /// </summary>
      public Builder SetCustomPack(int index, global::BTSPLUS.TProtoExtDevCtrlDataCustomPackInfo.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.customPack_[index] = builderForValue.Build();
        return this;
      }

      public Builder AddCustomPack(global::BTSPLUS.TProtoExtDevCtrlDataCustomPackInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.customPack_.Add(value);
        return this;
      }

      public Builder AddCustomPack(global::BTSPLUS.TProtoExtDevCtrlDataCustomPackInfo.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.customPack_.Add(builderForValue.Build());
        return this;
      }

      /// <summary>
      /// Appends all values in enumeration order after the existing entries.
      /// </summary>
      public Builder AddRangeCustomPack(scg::IEnumerable<global::BTSPLUS.TProtoExtDevCtrlDataCustomPackInfo> values) {
        PrepareBuilder();
        result.customPack_.Add(values);
        return this;
      }

      public Builder ClearCustomPack() {
        PrepareBuilder();
        result.customPack_.Clear();
        return this;
      }

      /// <summary>
      /// Like CustomPackList, this is the live editable list, not a read-only view.
      /// </summary>
      public pbc::IPopsicleList<global::BTSPLUS.TProtoExtDevCtrlDataSpecialPackInfo> SpecialPackList {
        get { return PrepareBuilder().specialPack_; }
      }

      public int SpecialPackCount {
        get { return result.SpecialPackCount; }
      }

      public global::BTSPLUS.TProtoExtDevCtrlDataSpecialPackInfo GetSpecialPack(int index) {
        return result.GetSpecialPack(index);
      }

      public Builder SetSpecialPack(int index, global::BTSPLUS.TProtoExtDevCtrlDataSpecialPackInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.specialPack_[index] = value;
        return this;
      }

      public Builder SetSpecialPack(int index, global::BTSPLUS.TProtoExtDevCtrlDataSpecialPackInfo.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.specialPack_[index] = builderForValue.Build();
        return this;
      }

      public Builder AddSpecialPack(global::BTSPLUS.TProtoExtDevCtrlDataSpecialPackInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.specialPack_.Add(value);
        return this;
      }

      public Builder AddSpecialPack(global::BTSPLUS.TProtoExtDevCtrlDataSpecialPackInfo.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.specialPack_.Add(builderForValue.Build());
        return this;
      }

      public Builder AddRangeSpecialPack(scg::IEnumerable<global::BTSPLUS.TProtoExtDevCtrlDataSpecialPackInfo> values) {
        PrepareBuilder();
        result.specialPack_.Add(values);
        return this;
      }

      /// <summary>
      /// Empties only this builder's copy; a message built earlier keeps its entries because it was
      /// frozen and copied away from.
      /// </summary>
      public Builder ClearSpecialPack() {
        PrepareBuilder();
        result.specialPack_.Clear();
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
