/*
 * Holds a protocol-buffer message with two TCndOperator conditions, two optional FloatValue
 * wrappers and an optional UInt32Value wrapper named liveTime, and converts it to and from the
 * protobuf wire format. The TProtoGlobalVoltUpLow message only reports presence flags and values,
 * and every change is made through its nested Builder. The Builder keeps a shared read-only
 * message until the first edit, then copies it. Builder.MergeFrom(ICodedInputStream) maps wire
 * tags 8, 18, 24, 34 and 42 to fields 1 to 5. WriteTo and CalcSerializedSize handle the present
 * fields in field-number order and append any unknown fields kept from input.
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
  /// Message TProtoGlobalVoltUpLow of StepInfo.proto (BTSPLUS.StepInfo), fields and numbers as its embedded descriptor gives them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoGlobalVoltUpLow : pb::GeneratedMessage<TProtoGlobalVoltUpLow, TProtoGlobalVoltUpLow.Builder>, ProtoInterface {
    /// <summary>
    /// Empty message with no field set. DefaultInstance returns it, and new builders share it until
    /// their first edit.
    /// </summary>
    private static readonly TProtoGlobalVoltUpLow defaultInstance;

    /// <summary>
    /// Names kept in ordinal order for the binary search in MergeFrom. Under ordinal comparison
    /// uppercase letters come before lowercase, so "liveTime" sorts after "VoltL" and sits at index
    /// 4; WriteTo picks names by these indexes, not by field number.
    /// </summary>
    private static readonly string[] _tProtoGlobalVoltUpLowFieldNames;

    /// <summary>
    /// Tags at the same indexes as the names, each equal to field number × 8 + wire type. liveTime
    /// is field 5 and length-delimited, so 5×8+2 = 42; the enum fields use wire type 0, giving 8
    /// and 24.
    /// </summary>
    private static readonly uint[] _tProtoGlobalVoltUpLowFieldTags;

    static TProtoGlobalVoltUpLow() {
      defaultInstance = new TProtoGlobalVoltUpLow().MakeReadOnly();
      _tProtoGlobalVoltUpLowFieldNames = new string[] { "OperatorConditionH", "OperatorConditionL", "VoltH", "VoltL", "liveTime",  };
      _tProtoGlobalVoltUpLowFieldTags = new uint[] { 8, 24, 18, 34, 42,  };
      // Touches StepInfo.Descriptor only for its side effect of running StepInfo's static
      // initialization, which creates the descriptor and accessor table used below; the result of
      // the comparison is ignored.
      object.ReferenceEquals(global::BTSPLUS.StepInfo.Descriptor, null);
    }

    /// <summary>
    /// Only the static initializer and the Builder create instances.
    /// </summary>
    private TProtoGlobalVoltUpLow() { }

    public static TProtoGlobalVoltUpLow DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoGlobalVoltUpLow DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoGlobalVoltUpLow ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.StepInfo.internal__static_BTSPLUS_TProtoGlobalVoltUpLow__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoGlobalVoltUpLow, TProtoGlobalVoltUpLow.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.StepInfo.internal__static_BTSPLUS_TProtoGlobalVoltUpLow__FieldAccessorTable; }
    }

    public const int OperatorConditionHFieldNumber = 1;

    /// <summary>
    /// Presence flag. The field is serialized only while it is true, and that holds even when the
    /// value is coNone.
    /// </summary>
    private bool hasOperatorConditionH;

    private global::BTSPLUS.TCndOperator operatorConditionH_ = global::BTSPLUS.TCndOperator.coNone;

    public bool HasOperatorConditionH {
      get { return hasOperatorConditionH; }
    }

    public global::BTSPLUS.TCndOperator OperatorConditionH {
      get { return operatorConditionH_; }
    }

    public const int VoltHFieldNumber = 2;

    private bool hasVoltH;

    /// <summary>
    /// Left null until a value is assigned. The VoltH getter returns FloatValue.DefaultInstance
    /// instead, so presence has to be read from HasVoltH.
    /// </summary>
    private global::google.protobuf.FloatValue voltH_;

    public bool HasVoltH {
      get { return hasVoltH; }
    }

    public global::google.protobuf.FloatValue VoltH {
      get { return voltH_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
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

    public const int VoltLFieldNumber = 4;

    private bool hasVoltL;

    private global::google.protobuf.FloatValue voltL_;

    public bool HasVoltL {
      get { return hasVoltL; }
    }

    public global::google.protobuf.FloatValue VoltL {
      get { return voltL_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    public const int LiveTimeFieldNumber = 5;

    private bool hasLiveTime;

    /// <summary>
    /// Null until set, like the float fields. The getter falls back to UInt32Value.DefaultInstance,
    /// and HasLiveTime reports whether field 5 was present.
    /// </summary>
    private global::google.protobuf.UInt32Value liveTime_;

    public bool HasLiveTime {
      get { return hasLiveTime; }
    }

    public global::google.protobuf.UInt32Value LiveTime {
      get { return liveTime_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    /// <summary>
    /// Always true, because no field of this message is required.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Emits fields 1 to 5 in number order, each only when present, and then the unknown fields. It
    /// calls CalcSerializedSize first so the size cache is filled before writing begins.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _tProtoGlobalVoltUpLowFieldNames;
      if (hasOperatorConditionH) {
        output.WriteEnum(1, field_names[0], (int) OperatorConditionH, OperatorConditionH);
      }
      if (hasVoltH) {
        output.WriteMessage(2, field_names[2], VoltH);
      }
      if (hasOperatorConditionL) {
        output.WriteEnum(3, field_names[1], (int) OperatorConditionL, OperatorConditionL);
      }
      if (hasVoltL) {
        output.WriteMessage(4, field_names[3], VoltL);
      }
      if (hasLiveTime) {
        output.WriteMessage(5, field_names[4], LiveTime);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// Size cache, where -1 means not yet computed. The first computation stores its result here
    /// for all later calls.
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
    /// Totals the tag and payload size of every present field, then adds the unknown fields.
    /// Example: with only OperatorConditionL set to an enum value below 128, the total is 1 tag
    /// byte plus 1 varint byte, so 2 plus the unknown fields.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasOperatorConditionH) {
        size += pb::CodedOutputStream.ComputeEnumSize(1, (int) OperatorConditionH);
      }
      if (hasVoltH) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, VoltH);
      }
      if (hasOperatorConditionL) {
        size += pb::CodedOutputStream.ComputeEnumSize(3, (int) OperatorConditionL);
      }
      if (hasVoltL) {
        size += pb::CodedOutputStream.ComputeMessageSize(4, VoltL);
      }
      if (hasLiveTime) {
        size += pb::CodedOutputStream.ComputeMessageSize(5, LiveTime);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// Each ParseFrom overload creates a builder, merges the input into it, and finishes with
    /// BuildParsed. Overloads with a registry forward it to the merge.
    /// </summary>
    public static TProtoGlobalVoltUpLow ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoGlobalVoltUpLow ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoGlobalVoltUpLow ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoGlobalVoltUpLow ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoGlobalVoltUpLow ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoGlobalVoltUpLow ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TProtoGlobalVoltUpLow ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoGlobalVoltUpLow ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Expects a length prefix before the message, so a stream can carry several messages one after
    /// another.
    /// </summary>
    public static TProtoGlobalVoltUpLow ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static TProtoGlobalVoltUpLow ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Returns this unchanged; the builder's resultIsReadOnly flag is what keeps a handed-out
    /// message from being written to.
    /// </summary>
    private TProtoGlobalVoltUpLow MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    /// <summary>
    /// The returned builder shares this message until it is first edited.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(TProtoGlobalVoltUpLow prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoGlobalVoltUpLow, TProtoGlobalVoltUpLow.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      /// <summary>
      /// Begins with the shared default as a read-only result.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      internal Builder(TProtoGlobalVoltUpLow cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// Marks result as shared, meaning the next write must go to a fresh copy.
      /// </summary>
      private bool resultIsReadOnly;

      private TProtoGlobalVoltUpLow result;

      /// <summary>
      /// Every mutator calls this before writing. If result is shared, a new empty message replaces
      /// it, the flag is cleared, and the old fields are merged in. Clearing the flag before
      /// MergeFrom is required, since MergeFrom calls back into PrepareBuilder and would copy again
      /// and again.
      /// </summary>
      private TProtoGlobalVoltUpLow PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoGlobalVoltUpLow original = result;
          result = new TProtoGlobalVoltUpLow();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TProtoGlobalVoltUpLow MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Drops back to the shared default instead of clearing fields in place, so messages already
      /// built from this builder are not affected.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// Shares a read-only result with the new builder, or copies a private one so that neither
      /// builder can change the other's message.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.TProtoGlobalVoltUpLow.Descriptor; }
      }

      public override TProtoGlobalVoltUpLow DefaultInstanceForType {
        get { return TProtoGlobalVoltUpLow.DefaultInstance; }
      }

      /// <summary>
      /// Returns result and marks it shared; any later edit on this builder then works on a copy,
      /// so the returned message keeps its values.
      /// </summary>
      public override TProtoGlobalVoltUpLow BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Passes messages of another type to the base class merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoGlobalVoltUpLow) {
          return MergeFrom((TProtoGlobalVoltUpLow) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Does nothing when other is the default instance, compared by reference. Present enum
      /// fields overwrite; present VoltH, VoltL and LiveTime are merged through their Merge
      /// methods; unknown fields are combined.
      /// </summary>
      public override Builder MergeFrom(TProtoGlobalVoltUpLow other) {
        if (other == TProtoGlobalVoltUpLow.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasOperatorConditionH) {
          OperatorConditionH = other.OperatorConditionH;
        }
        if (other.HasVoltH) {
          MergeVoltH(other.VoltH);
        }
        if (other.HasOperatorConditionL) {
          OperatorConditionL = other.OperatorConditionL;
        }
        if (other.HasVoltL) {
          MergeVoltL(other.VoltL);
        }
        if (other.HasLiveTime) {
          MergeLiveTime(other.LiveTime);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Loops over tags until the input ends or an end-group tag is read. Unknown fields are
      /// gathered in a builder seeded from the current ones, created only on first need and written
      /// back once at the end.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // Name-keyed input gives tag 0 with a field name. The name is looked up in the sorted
          // table and turned into its wire tag, so "liveTime" becomes tag 42; names not in the
          // table go to the unknown fields.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoGlobalVoltUpLowFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoGlobalVoltUpLowFieldTags[field_ordinal];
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
              // A zero tag with no name identifies no field and stops parsing with an exception.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // When this message is read as a group inside another, its end-group tag returns
              // control to the outer reader after saving the collected unknown fields.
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
              // Only defined TCndOperator values are stored and marked present. An undefined
              // number is kept as varint field 1 among the unknown fields, so it is written out
              // again later.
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
              // If field 2 occurs more than once, each occurrence is merged onto the earlier VoltH
              // by reading it into a sub-builder that starts from the current value.
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasVoltH) {
                subBuilder.MergeFrom(VoltH);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              VoltH = subBuilder.BuildPartial();
              break;
            }
            case 24: {
              object unknown;
              // Works like field 1, but an undefined number goes to unknown varint field 3.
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
              // A repeated field 4 is merged in the same way as field 2.
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasVoltL) {
                subBuilder.MergeFrom(VoltL);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              VoltL = subBuilder.BuildPartial();
              break;
            }
            case 42: {
              // Field 5 is read into a UInt32Value sub-builder, and repeated occurrences merge
              // onto the value already held.
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasLiveTime) {
                subBuilder.MergeFrom(LiveTime);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              LiveTime = subBuilder.BuildPartial();
              break;
            }
          }
        }

        // Stores the gathered unknown fields, if any; otherwise the existing set is left as it
        // was.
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
      /// Stores any TCndOperator value, coNone included, and marks field 1 present.
      /// </summary>
      public Builder SetOperatorConditionH(global::BTSPLUS.TCndOperator value) {
        PrepareBuilder();
        result.hasOperatorConditionH = true;
        result.operatorConditionH_ = value;
        return this;
      }

      /// <summary>
      /// Sets coNone and drops presence, so field 1 is left out of the output.
      /// </summary>
      public Builder ClearOperatorConditionH() {
        PrepareBuilder();
        result.hasOperatorConditionH = false;
        result.operatorConditionH_ = global::BTSPLUS.TCndOperator.coNone;
        return this;
      }

      public bool HasVoltH {
        get { return result.hasVoltH; }
      }

      public global::google.protobuf.FloatValue VoltH {
        get { return result.VoltH; }
        set { SetVoltH(value); }
      }

      /// <summary>
      /// Null is rejected; ClearVoltH is the way to unset the field.
      /// </summary>
      public Builder SetVoltH(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasVoltH = true;
        result.voltH_ = value;
        return this;
      }

      /// <summary>
      /// Keeps the message returned by builderForValue.Build() at the time of the call.
      /// </summary>
      public Builder SetVoltH(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasVoltH = true;
        result.voltH_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Merges with the current VoltH only if it is present and not the shared FloatValue default;
      /// otherwise value replaces it. The field is marked present in both cases.
      /// </summary>
      public Builder MergeVoltH(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasVoltH &&
            result.voltH_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.voltH_ = global::google.protobuf.FloatValue.CreateBuilder(result.voltH_).MergeFrom(value).BuildPartial();
        } else {
          result.voltH_ = value;
        }
        result.hasVoltH = true;
        return this;
      }

      /// <summary>
      /// After this the getter falls back to FloatValue.DefaultInstance.
      /// </summary>
      public Builder ClearVoltH() {
        PrepareBuilder();
        result.hasVoltH = false;
        result.voltH_ = null;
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
      /// Same rules as SetOperatorConditionH, applied to field 3.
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

      public bool HasVoltL {
        get { return result.hasVoltL; }
      }

      public global::google.protobuf.FloatValue VoltL {
        get { return result.VoltL; }
        set { SetVoltL(value); }
      }

      /// <summary>
      /// Null is rejected, as in SetVoltH.
      /// </summary>
      public Builder SetVoltL(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasVoltL = true;
        result.voltL_ = value;
        return this;
      }

      public Builder SetVoltL(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasVoltL = true;
        result.voltL_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Uses the same merge-or-replace rule as MergeVoltH, for field 4.
      /// </summary>
      public Builder MergeVoltL(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasVoltL &&
            result.voltL_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.voltL_ = global::google.protobuf.FloatValue.CreateBuilder(result.voltL_).MergeFrom(value).BuildPartial();
        } else {
          result.voltL_ = value;
        }
        result.hasVoltL = true;
        return this;
      }

      /// <summary>
      /// VoltL reads as FloatValue.DefaultInstance afterwards and field 4 is not written.
      /// </summary>
      public Builder ClearVoltL() {
        PrepareBuilder();
        result.hasVoltL = false;
        result.voltL_ = null;
        return this;
      }

      public bool HasLiveTime {
        get { return result.hasLiveTime; }
      }

      public global::google.protobuf.UInt32Value LiveTime {
        get { return result.LiveTime; }
        set { SetLiveTime(value); }
      }

      /// <summary>
      /// Null is rejected; ClearLiveTime unsets field 5.
      /// </summary>
      public Builder SetLiveTime(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasLiveTime = true;
        result.liveTime_ = value;
        return this;
      }

      /// <summary>
      /// Keeps the UInt32Value that builderForValue.Build() returns at the time of the call.
      /// </summary>
      public Builder SetLiveTime(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasLiveTime = true;
        result.liveTime_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Merges into an existing LiveTime only when it is present and not
      /// UInt32Value.DefaultInstance; otherwise value is stored directly. The field is always
      /// marked present afterwards.
      /// </summary>
      public Builder MergeLiveTime(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasLiveTime &&
            result.liveTime_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.liveTime_ = global::google.protobuf.UInt32Value.CreateBuilder(result.liveTime_).MergeFrom(value).BuildPartial();
        } else {
          result.liveTime_ = value;
        }
        result.hasLiveTime = true;
        return this;
      }

      /// <summary>
      /// LiveTime then reads as UInt32Value.DefaultInstance, and field 5 is omitted from output.
      /// </summary>
      public Builder ClearLiveTime() {
        PrepareBuilder();
        result.hasLiveTime = false;
        result.liveTime_ = null;
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
