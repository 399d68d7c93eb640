/*
 * Defines a message holding a byte-string StepGuid, a repeated list of TStartChl messages and an
 * unsigned IsExist value. A nested builder copies a shared read-only instance on the first change
 * and collects values from setters, other instances or wire input. It hands back a read-only
 * result, and freezing that result also freezes its TStartChl list. Writing and size calculation
 * go through the fields in number order, with one length-delimited entry per list element, and the
 * size is cached once computed.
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
  /// Message TStartChlStep of PlusCmd.proto (BTSPLUS.PlusCmd). The project does not carry that .proto file: its fields are the ones
  /// the callers use, with their types, numbered as the descriptor in that holder records them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TStartChlStep : pb::GeneratedMessage<TStartChlStep, TStartChlStep.Builder>, ProtoInterface {
    /// <summary>
    /// Shared empty read-only instance; builders start from it and MergeFrom ignores it.
    /// </summary>
    private static readonly TStartChlStep defaultInstance;

    private static readonly string[] _tStartChlStepFieldNames;

    private static readonly uint[] _tStartChlStepFieldTags;

    static TStartChlStep() {
      defaultInstance = new TStartChlStep().MakeReadOnly();
      // Names stay in ordinal sorted order for the binary search in MergeFrom, with tags at
      // matching indices. Chs is 18 (field 2, length-delimited, 2*8+2), IsExist is 24 (field 3,
      // varint, 3*8+0) and StepGuid is 10 (field 1, length-delimited, 1*8+2).
      _tStartChlStepFieldNames = new string[] { "Chs", "IsExist", "StepGuid",  };
      _tStartChlStepFieldTags = new uint[] { 18, 24, 10,  };
      // Reading PlusCmd.Descriptor triggers initialization of the PlusCmd type, so the descriptor
      // and accessor tables below exist before use.
      object.ReferenceEquals(global::BTSPLUS.PlusCmd.Descriptor, null);
    }

    private TStartChlStep() { }

    public static TStartChlStep DefaultInstance {
      get { return defaultInstance; }
    }

    public override TStartChlStep DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TStartChlStep ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.PlusCmd.internal__static_BTSPLUS_TStartChlStep__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TStartChlStep, TStartChlStep.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.PlusCmd.internal__static_BTSPLUS_TStartChlStep__FieldAccessorTable; }
    }

    public const int StepGuidFieldNumber = 1;

    private bool hasStepGuid;

    /// <summary>
    /// Starts as the empty byte string so the getter never returns null.
    /// </summary>
    private pb::ByteString stepGuid_ = pb::ByteString.Empty;

    public bool HasStepGuid {
      get { return hasStepGuid; }
    }

    public pb::ByteString StepGuid {
      get { return stepGuid_; }
    }

    public const int ChsFieldNumber = 2;

    /// <summary>
    /// List owned by this instance. MakeReadOnly freezes it when a builder hands the instance out,
    /// and PrepareBuilder gives each new copy its own list.
    /// </summary>
    private pbc::PopsicleList<global::BTSPLUS.TStartChl> chs_ = new pbc::PopsicleList<global::BTSPLUS.TStartChl>();

    /// <summary>
    /// Wraps the list in a read-only view, so callers of a built message cannot add or remove
    /// elements.
    /// </summary>
    public scg::IList<global::BTSPLUS.TStartChl> ChsList {
      get { return pbc::Lists.AsReadOnly(chs_); }
    }

    public int ChsCount {
      get { return chs_.Count; }
    }

    /// <summary>
    /// The index is passed straight to the list, so it must refer to an existing element.
    /// </summary>
    public global::BTSPLUS.TStartChl GetChs(int index) {
      return chs_[index];
    }

    public const int IsExistFieldNumber = 3;

    private bool hasIsExist;

    private uint isExist_ = 0;

    public bool HasIsExist {
      get { return hasIsExist; }
    }

    [global::System.CLSCompliant(false)]
    public uint IsExist {
      get { return isExist_; }
    }

    /// <summary>
    /// There are no required fields here, so every instance reports itself initialized.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// field_names is indexed by sorted position: 2 for StepGuid, 0 for Chs and 1 for IsExist. An
    /// empty list writes nothing, and each element is written as its own field-2 entry.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _tStartChlStepFieldNames;
      if (hasStepGuid) {
        output.WriteBytes(1, field_names[2], StepGuid);
      }
      if (chs_.Count > 0) {
        output.WriteMessageArray(2, field_names[0], chs_);
      }
      if (hasIsExist) {
        output.WriteUInt32(3, field_names[1], IsExist);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means the size has not been computed; once filled, it is reused.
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
    /// Worked example: a 16-byte StepGuid adds 1+1+16=18. Two TStartChl elements, each holding only
    /// ChNo 1, add a tag byte, a length byte and 2 body bytes each, 8 in total. IsExist 1 adds 2.
    /// The cached size is 28 with no unknown fields.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasStepGuid) {
        size += pb::CodedOutputStream.ComputeBytesSize(1, StepGuid);
      }
      foreach (global::BTSPLUS.TStartChl element in ChsList) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, element);
      }
      if (hasIsExist) {
        size += pb::CodedOutputStream.ComputeUInt32Size(3, IsExist);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// Each ParseFrom overload merges the input into a fresh builder and returns the read-only
    /// result of BuildParsed. Nested TStartChl entries are parsed with the same registry.
    /// </summary>
    public static TStartChlStep ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TStartChlStep ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TStartChlStep ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TStartChlStep ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TStartChlStep ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TStartChlStep ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TStartChlStep ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TStartChlStep ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// The delimited variants read a length prefix before the message, so messages can be stacked
    /// on one stream.
    /// </summary>
    public static TStartChlStep ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static TStartChlStep ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Freezes chs_ so the list of a built instance cannot change. Builders that edit afterwards
    /// work on a copied list.
    /// </summary>
    private TStartChlStep MakeReadOnly() {
      chs_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(TStartChlStep prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TStartChlStep, TStartChlStep.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      /// <summary>
      /// Shares DefaultInstance as read-only; nothing is allocated until PrepareBuilder runs.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      internal Builder(TStartChlStep cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result may be shared and must be copied before any change.
      /// </summary>
      private bool resultIsReadOnly;

      private TStartChlStep result;

      /// <summary>
      /// Copy-on-write: the new instance has its own empty list, and the merge appends the
      /// original's elements to it, so builder edits never reach the frozen list. The flag is
      /// cleared before the merge so the merge's own PrepareBuilder call does not loop.
      /// </summary>
      private TStartChlStep PrepareBuilder() {
        if (resultIsReadOnly) {
          TStartChlStep original = result;
          result = new TStartChlStep();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TStartChlStep MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result is shared; an editable one is copied by merging, so the two builders
      /// keep separate lists.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.TStartChlStep.Descriptor; }
      }

      public override TStartChlStep DefaultInstanceForType {
        get { return TStartChlStep.DefaultInstance; }
      }

      /// <summary>
      /// Returns the result after freezing its list through MakeReadOnly. A later edit through this
      /// builder copies first, so the returned message stays unchanged.
      /// </summary>
      public override TStartChlStep BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Instances of this type use the typed merge; other messages go to the base class merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TStartChlStep) {
          return MergeFrom((TStartChlStep) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// StepGuid and IsExist overwrite the builder's values when set in other, while Chs elements
      /// are appended after the existing ones. For example, merging a message with 2 elements into
      /// a builder holding 3 leaves 5.
      /// </summary>
      public override Builder MergeFrom(TStartChlStep other) {
        if (other == TStartChlStep.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasStepGuid) {
          StepGuid = other.StepGuid;
        }
        if (other.chs_.Count != 0) {
          result.chs_.Add(other.chs_);
        }
        if (other.HasIsExist) {
          IsExist = other.IsExist;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the input ends. A zero tag with a name is resolved by binary search to
      /// its numeric tag, and unmatched names and tags go to an unknown-field builder. That builder
      /// is made lazily from the existing UnknownFields, so previously held unknown fields survive.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tStartChlStepFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tStartChlStepFieldTags[field_ordinal];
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
              // A numeric tag of 0 is invalid on the wire, so parsing stops with an exception.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            // Unmatched tags, including fields this type does not declare, are kept as unknown
            // fields. Case order in the switch does not affect matching.
            default: {
              // An end-group tag ends this message when it is nested as a group; collected unknown
              // fields are stored before returning.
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
            // Tag 10 carries StepGuid as bytes. A later occurrence replaces an earlier one.
            case 10: {
              result.hasStepGuid = input.ReadBytes(ref result.stepGuid_);
              break;
            }
            // Each tag-18 entry parses one TStartChl with the same registry and appends it, so
            // elements keep their wire order.
            case 18: {
              input.ReadMessageArray(tag, field_name, result.chs_, global::BTSPLUS.TStartChl.DefaultInstance, extensionRegistry);
              break;
            }
            // Tag 24 carries IsExist as a varint, and the read call's result sets the presence
            // flag.
            case 24: {
              result.hasIsExist = input.ReadUInt32(ref result.isExist_);
              break;
            }
          }
        }

        // Stores the unknown fields collected in the loop; otherwise they would be discarded.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasStepGuid {
        get { return result.hasStepGuid; }
      }

      public pb::ByteString StepGuid {
        get { return result.StepGuid; }
        set { SetStepGuid(value); }
      }

      /// <summary>
      /// Null is rejected before copying, so a failed call leaves the builder unchanged. An empty
      /// byte string is accepted and still counts as set.
      /// </summary>
      public Builder SetStepGuid(pb::ByteString value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasStepGuid = true;
        result.stepGuid_ = value;
        return this;
      }

      /// <summary>
      /// Clears the flag and restores the empty byte string, so StepGuid is no longer written.
      /// </summary>
      public Builder ClearStepGuid() {
        PrepareBuilder();
        result.hasStepGuid = false;
        result.stepGuid_ = pb::ByteString.Empty;
        return this;
      }

      /// <summary>
      /// Calls PrepareBuilder before returning the list, so edits made through it go to this
      /// builder's own copy and never to a shared instance.
      /// </summary>
      public pbc::IPopsicleList<global::BTSPLUS.TStartChl> ChsList {
        get { return PrepareBuilder().chs_; }
      }

      /// <summary>
      /// Reads from result without copying; the count reflects elements added so far.
      /// </summary>
      public int ChsCount {
        get { return result.ChsCount; }
      }

      public global::BTSPLUS.TStartChl GetChs(int index) {
        return result.GetChs(index);
      }

      /// <summary>
      /// Replaces the element already at index, which must exist; value must not be null.
      /// </summary>
      public Builder SetChs(int index, global::BTSPLUS.TStartChl value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.chs_[index] = value;
        return this;
      }

      /// <summary>
      /// Stores the message built from builderForValue at the time of the call.
      /// </summary>
      public Builder SetChs(int index, global::BTSPLUS.TStartChl.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.chs_[index] = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Appends one non-null element after the existing ones.
      /// </summary>
      public Builder AddChs(global::BTSPLUS.TStartChl value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.chs_.Add(value);
        return this;
      }

      public Builder AddChs(global::BTSPLUS.TStartChl.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.chs_.Add(builderForValue.Build());
        return this;
      }

      /// <summary>
      /// Appends every element of values in order after the existing ones.
      /// </summary>
      public Builder AddRangeChs(scg::IEnumerable<global::BTSPLUS.TStartChl> values) {
        PrepareBuilder();
        result.chs_.Add(values);
        return this;
      }

      /// <summary>
      /// Empties this builder's copy of the list; instances already built keep their own frozen
      /// lists.
      /// </summary>
      public Builder ClearChs() {
        PrepareBuilder();
        result.chs_.Clear();
        return this;
      }

      public bool HasIsExist {
        get { return result.hasIsExist; }
      }

      [global::System.CLSCompliant(false)]
      public uint IsExist {
        get { return result.IsExist; }
        set { SetIsExist(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetIsExist(uint value) {
        PrepareBuilder();
        result.hasIsExist = true;
        result.isExist_ = value;
        return this;
      }

      /// <summary>
      /// Resets both flag and value, so IsExist is left out of output.
      /// </summary>
      public Builder ClearIsExist() {
        PrepareBuilder();
        result.hasIsExist = false;
        result.isExist_ = 0;
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
