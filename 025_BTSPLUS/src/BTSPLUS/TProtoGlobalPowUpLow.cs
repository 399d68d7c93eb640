/*
 * Holds a protocol-buffer message with two TCndOperator conditions and two optional FloatValue
 * wrappers, and reads and writes it in the protobuf wire format. The TProtoGlobalPowUpLow message
 * is never edited directly: it exposes presence flags and values, and all changes go through its
 * nested Builder. The Builder shares a read-only message until its first edit and then works on a
 * private copy. Parsing runs through Builder.MergeFrom(ICodedInputStream), which dispatches on
 * wire tags 8, 18, 24 and 34 for fields 1 to 4. WriteTo and CalcSerializedSize emit and size the
 * same present fields in field-number order, followed by any unknown fields kept from the input.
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
  /// Message TProtoGlobalPowUpLow of StepInfo.proto (BTSPLUS.StepInfo), fields and numbers as its embedded descriptor gives them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoGlobalPowUpLow : pb::GeneratedMessage<TProtoGlobalPowUpLow, TProtoGlobalPowUpLow.Builder>, ProtoInterface {
    /// <summary>
    /// Shared empty message with every field unset. It is returned by DefaultInstance, and builders
    /// start from it as their read-only result.
    /// </summary>
    private static readonly TProtoGlobalPowUpLow defaultInstance;

    /// <summary>
    /// Field names in ordinal sort order, so that MergeFrom can binary-search a name read from
    /// name-keyed input. This order differs from field-number order, which is why WriteTo takes
    /// PowH from index 2 and OperatorConditionL from index 1.
    /// </summary>
    private static readonly string[] _tProtoGlobalPowUpLowFieldNames;

    /// <summary>
    /// Wire tags at the same indexes as the names. A tag is field number × 8 + wire type:
    /// OperatorConditionH is 1×8+0 = 8 (varint) and PowH is 2×8+2 = 18 (length-delimited). A new
    /// field needs its name inserted at its sorted position and its tag at the same index.
    /// </summary>
    private static readonly uint[] _tProtoGlobalPowUpLowFieldTags;

    static TProtoGlobalPowUpLow() {
      defaultInstance = new TProtoGlobalPowUpLow().MakeReadOnly();
      _tProtoGlobalPowUpLowFieldNames = new string[] { "OperatorConditionH", "OperatorConditionL", "PowH", "PowL",  };
      _tProtoGlobalPowUpLowFieldTags = new uint[] { 8, 24, 18, 34,  };
      // Reads StepInfo.Descriptor only to force StepInfo's static initialization, so that the
      // descriptor and accessor table returned below exist; the comparison result is discarded.
      object.ReferenceEquals(global::BTSPLUS.StepInfo.Descriptor, null);
    }

    /// <summary>
    /// Private, so instances come only from the static initializer and from builders, including
    /// parsing.
    /// </summary>
    private TProtoGlobalPowUpLow() { }

    public static TProtoGlobalPowUpLow DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoGlobalPowUpLow DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoGlobalPowUpLow ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.StepInfo.internal__static_BTSPLUS_TProtoGlobalPowUpLow__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoGlobalPowUpLow, TProtoGlobalPowUpLow.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.StepInfo.internal__static_BTSPLUS_TProtoGlobalPowUpLow__FieldAccessorTable; }
    }

    public const int OperatorConditionHFieldNumber = 1;

    /// <summary>
    /// Presence flag, set by the builder's setters and by parsing and cleared by the Clear methods.
    /// The field is written only when this is true, even if its value is coNone.
    /// </summary>
    private bool hasOperatorConditionH;

    private global::BTSPLUS.TCndOperator operatorConditionH_ = global::BTSPLUS.TCndOperator.coNone;

    public bool HasOperatorConditionH {
      get { return hasOperatorConditionH; }
    }

    public global::BTSPLUS.TCndOperator OperatorConditionH {
      get { return operatorConditionH_; }
    }

    public const int PowHFieldNumber = 2;

    private bool hasPowH;

    /// <summary>
    /// Null until set. The PowH getter substitutes FloatValue.DefaultInstance, so callers never get
    /// null and must use HasPowH to tell whether the field is present.
    /// </summary>
    private global::google.protobuf.FloatValue powH_;

    public bool HasPowH {
      get { return hasPowH; }
    }

    public global::google.protobuf.FloatValue PowH {
      get { return powH_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    public const int OperatorConditionLFieldNumber = 3;

    private bool hasOperatorConditionL;

    private global::BTSPLUS.TCndOperator operatorConditionL_ = global::BTSPLUS.TCndOperator.coNone;

    public bool HasOperatorConditionL {
      get { return hasOperatorConditionL; }
    }

    public global::BTSPLUS.TCndOperator OperatorConditionL {
      get { return operatorConditionL_; }
    }

    public const int PowLFieldNumber = 4;

    private bool hasPowL;

    private global::google.protobuf.FloatValue powL_;

    public bool HasPowL {
      get { return hasPowL; }
    }

    public global::google.protobuf.FloatValue PowL {
      get { return powL_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    /// <summary>
    /// Returns true unconditionally, because there is no required field to check.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Writes the present fields in field-number order 1 to 4, then the unknown fields kept from
    /// parsing. The size is computed first so the memoized value is filled before any output.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _tProtoGlobalPowUpLowFieldNames;
      if (hasOperatorConditionH) {
        output.WriteEnum(1, field_names[0], (int) OperatorConditionH, OperatorConditionH);
      }
      if (hasPowH) {
        output.WriteMessage(2, field_names[2], PowH);
      }
      if (hasOperatorConditionL) {
        output.WriteEnum(3, field_names[1], (int) OperatorConditionL, OperatorConditionL);
      }
      if (hasPowL) {
        output.WriteMessage(4, field_names[3], PowL);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// Cached encoded size, where -1 means not yet computed. Once set, later calls return it
    /// without recounting.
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
    /// Adds up each present field's tag and payload size, plus the size of the unknown fields.
    /// Example: with only OperatorConditionH set to an enum value below 128, ComputeEnumSize counts
    /// one tag byte and one varint byte, so the total is 2 plus the unknown fields.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasOperatorConditionH) {
        size += pb::CodedOutputStream.ComputeEnumSize(1, (int) OperatorConditionH);
      }
      if (hasPowH) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, PowH);
      }
      if (hasOperatorConditionL) {
        size += pb::CodedOutputStream.ComputeEnumSize(3, (int) OperatorConditionL);
      }
      if (hasPowL) {
        size += pb::CodedOutputStream.ComputeMessageSize(4, PowL);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// Every ParseFrom overload follows the same path: a fresh builder merges the input, and
    /// BuildParsed turns the builder into the message. The overloads that take a registry pass it
    /// on to the merge.
    /// </summary>
    public static TProtoGlobalPowUpLow ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoGlobalPowUpLow ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoGlobalPowUpLow ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoGlobalPowUpLow ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoGlobalPowUpLow ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoGlobalPowUpLow ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TProtoGlobalPowUpLow ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoGlobalPowUpLow ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Reads a single length-prefixed message, so several messages can follow one another in the
    /// same stream.
    /// </summary>
    public static TProtoGlobalPowUpLow ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static TProtoGlobalPowUpLow ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Returns the same instance. Whether a message may still be written is tracked only by the
    /// builder's resultIsReadOnly flag.
    /// </summary>
    private TProtoGlobalPowUpLow MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    /// <summary>
    /// The new builder shares this message and copies it only on its first edit.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(TProtoGlobalPowUpLow prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoGlobalPowUpLow, TProtoGlobalPowUpLow.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      /// <summary>
      /// Starts by sharing the default instance; PrepareBuilder swaps in a fresh message before any
      /// write.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      internal Builder(TProtoGlobalPowUpLow cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result may be shared with other holders and must not be written to.
      /// </summary>
      private bool resultIsReadOnly;

      private TProtoGlobalPowUpLow result;

      /// <summary>
      /// Copy-on-write step that every mutator calls first. When result is shared, it swaps in a
      /// new empty message, clears the flag, and then merges the old fields back in. The flag must
      /// be cleared before MergeFrom, because MergeFrom calls PrepareBuilder itself and would
      /// otherwise start the copy again without end.
      /// </summary>
      private TProtoGlobalPowUpLow PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoGlobalPowUpLow original = result;
          result = new TProtoGlobalPowUpLow();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TProtoGlobalPowUpLow MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Points back at the shared default, leaving untouched any message this builder has already
      /// handed out.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A shared result can simply be shared again. A private one is copied field by field, so the
      /// two builders never write to the same message.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.TProtoGlobalPowUpLow.Descriptor; }
      }

      public override TProtoGlobalPowUpLow DefaultInstanceForType {
        get { return TProtoGlobalPowUpLow.DefaultInstance; }
      }

      /// <summary>
      /// Hands out result and marks it as shared, so the next edit on this builder copies it
      /// instead of changing the returned message. Two calls with no edit between them return the
      /// same instance.
      /// </summary>
      public override TProtoGlobalPowUpLow BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Messages of any other type are left to the base class merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoGlobalPowUpLow) {
          return MergeFrom((TProtoGlobalPowUpLow) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Merging the default instance does nothing; the check compares references. Enum fields that
      /// are set in other overwrite these ones, set FloatValue fields are merged through MergePowH
      /// and MergePowL, and unknown fields are combined.
      /// </summary>
      public override Builder MergeFrom(TProtoGlobalPowUpLow other) {
        if (other == TProtoGlobalPowUpLow.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasOperatorConditionH) {
          OperatorConditionH = other.OperatorConditionH;
        }
        if (other.HasPowH) {
          MergePowH(other.PowH);
        }
        if (other.HasOperatorConditionL) {
          OperatorConditionL = other.OperatorConditionL;
        }
        if (other.HasPowL) {
          MergePowL(other.PowL);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the input ends or an end-group tag arrives. The unknown-field builder is
      /// created only when first needed, seeded from the existing unknown fields, and stored back
      /// at the end.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a name comes from input that keys fields by name. The name is looked
          // up in the sorted table and mapped to its wire tag: for example, "PowL" is found at
          // index 3 and becomes tag 34. Names not in the table are kept as unknown fields.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoGlobalPowUpLowFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoGlobalPowUpLowFieldTags[field_ordinal];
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
              // A zero tag without a name cannot identify a field.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is being read as a group inside another
              // message; the unknown fields collected so far are saved before returning.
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
              object unknown;
              // ReadEnum stores the value and returns true only for a defined TCndOperator. An
              // undefined number comes back in unknown and is kept as varint field 1 among the
              // unknown fields, so it is written out again while HasOperatorConditionH stays
              // unchanged.
              if(input.ReadEnum(ref result.operatorConditionH_, out unknown)) {
                result.hasOperatorConditionH = true;
              } else if(unknown is int) {
                if (unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                unknownFields.MergeVarintField(1, (ulong)(int)unknown);
              }
              break;
            }
            case 18: {
              // A repeated field 2 is merged into the value already read rather than replacing it:
              // the sub-builder starts from the current PowH and the new bytes are read on top.
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasPowH) {
                subBuilder.MergeFrom(PowH);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              PowH = subBuilder.BuildPartial();
              break;
            }
            case 24: {
              object unknown;
              // Handled like field 1; an undefined value is kept as unknown varint field 3.
              if(input.ReadEnum(ref result.operatorConditionL_, out unknown)) {
                result.hasOperatorConditionL = true;
              } else if(unknown is int) {
                if (unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                unknownFields.MergeVarintField(3, (ulong)(int)unknown);
              }
              break;
            }
            case 34: {
              // A repeated field 4 is merged with the earlier PowL in the same way as field 2.
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasPowL) {
                subBuilder.MergeFrom(PowL);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              PowL = subBuilder.BuildPartial();
              break;
            }
          }
        }

        // Saves the unknown fields collected in the loop; when none were seen, the existing set
        // stays as it was.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasOperatorConditionH {
        get { return result.hasOperatorConditionH; }
      }

      public global::BTSPLUS.TCndOperator OperatorConditionH {
        get { return result.OperatorConditionH; }
        set { SetOperatorConditionH(value); }
      }

      /// <summary>
      /// Accepts any TCndOperator value, coNone included, and marks the field present.
      /// </summary>
      public Builder SetOperatorConditionH(global::BTSPLUS.TCndOperator value) {
        PrepareBuilder();
        result.hasOperatorConditionH = true;
        result.operatorConditionH_ = value;
        return this;
      }

      /// <summary>
      /// Resets the value to coNone and clears presence, so the field is no longer written.
      /// </summary>
      public Builder ClearOperatorConditionH() {
        PrepareBuilder();
        result.hasOperatorConditionH = false;
        result.operatorConditionH_ = global::BTSPLUS.TCndOperator.coNone;
        return this;
      }

      public bool HasPowH {
        get { return result.hasPowH; }
      }

      public global::google.protobuf.FloatValue PowH {
        get { return result.PowH; }
        set { SetPowH(value); }
      }

      /// <summary>
      /// Rejects null; use ClearPowH to remove the value.
      /// </summary>
      public Builder SetPowH(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasPowH = true;
        result.powH_ = value;
        return this;
      }

      /// <summary>
      /// Stores the message that builderForValue.Build() returns at the time of this call.
      /// </summary>
      public Builder SetPowH(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasPowH = true;
        result.powH_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Merges into the current value only when one is present and is not the shared FloatValue
      /// default; otherwise value is stored as it is. Either way the field ends up marked present.
      /// </summary>
      public Builder MergePowH(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasPowH &&
            result.powH_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.powH_ = global::google.protobuf.FloatValue.CreateBuilder(result.powH_).MergeFrom(value).BuildPartial();
        } else {
          result.powH_ = value;
        }
        result.hasPowH = true;
        return this;
      }

      /// <summary>
      /// After this the getter falls back to FloatValue.DefaultInstance.
      /// </summary>
      public Builder ClearPowH() {
        PrepareBuilder();
        result.hasPowH = false;
        result.powH_ = null;
        return this;
      }

      public bool HasOperatorConditionL {
        get { return result.hasOperatorConditionL; }
      }

      public global::BTSPLUS.TCndOperator OperatorConditionL {
        get { return result.OperatorConditionL; }
        set { SetOperatorConditionL(value); }
      }

      /// <summary>
      /// Same rules as SetOperatorConditionH, for field 3.
      /// </summary>
      public Builder SetOperatorConditionL(global::BTSPLUS.TCndOperator value) {
        PrepareBuilder();
        result.hasOperatorConditionL = true;
        result.operatorConditionL_ = value;
        return this;
      }

      public Builder ClearOperatorConditionL() {
        PrepareBuilder();
        result.hasOperatorConditionL = false;
        result.operatorConditionL_ = global::BTSPLUS.TCndOperator.coNone;
        return this;
      }

      public bool HasPowL {
        get { return result.hasPowL; }
      }

      public global::google.protobuf.FloatValue PowL {
        get { return result.PowL; }
        set { SetPowL(value); }
      }

      /// <summary>
      /// Rejects null, like SetPowH.
      /// </summary>
      public Builder SetPowL(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasPowL = true;
        result.powL_ = value;
        return this;
      }

      public Builder SetPowL(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasPowL = true;
        result.powL_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Same merge rule as MergePowH, applied to field 4.
      /// </summary>
      public Builder MergePowL(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasPowL &&
            result.powL_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.powL_ = global::google.protobuf.FloatValue.CreateBuilder(result.powL_).MergeFrom(value).BuildPartial();
        } else {
          result.powL_ = value;
        }
        result.hasPowL = true;
        return this;
      }

      /// <summary>
      /// After this the PowL getter returns FloatValue.DefaultInstance and field 4 is not written.
      /// </summary>
      public Builder ClearPowL() {
        PrepareBuilder();
        result.hasPowL = false;
        result.powL_ = null;
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
