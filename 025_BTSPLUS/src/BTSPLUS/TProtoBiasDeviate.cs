/*
 * Holds an optional three-float protobuf message: field 1 ValueLower, field 2 ValueUpper and field
 * 3 DetalValue, each with a presence flag so an unset field can be told from one set to 0.
 * Instances are filled only through the nested Builder. The Builder shares a read-only message,
 * copies it on the first change (PrepareBuilder) and hands it back through BuildPartial, after
 * which further changes go to a fresh copy. Parsing runs ParseFrom into
 * Builder.MergeFrom(ICodedInputStream), which maps each wire tag or field name to a field. WriteTo
 * and CalcSerializedSize walk the set fields in field-number order, and the size is cached once
 * computed.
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
  /// Message TProtoBiasDeviate of StepInfo.proto (BTSPLUS.StepInfo), fields and numbers as its embedded descriptor gives them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoBiasDeviate : pb::GeneratedMessage<TProtoBiasDeviate, TProtoBiasDeviate.Builder>, ProtoInterface {
    /// <summary>
    /// Shared empty message with no field set and every value 0. Builders start from it, and
    /// MergeFrom skips work when handed this exact instance.
    /// </summary>
    private static readonly TProtoBiasDeviate defaultInstance;

    /// <summary>
    /// Sorted ordinally because MergeFrom searches it with Array.BinarySearch, which is why
    /// DetalValue (field 3) comes first. Index i here pairs with the tag at index i of
    /// _tProtoBiasDeviateFieldTags.
    /// </summary>
    private static readonly string[] _tProtoBiasDeviateFieldNames;

    /// <summary>
    /// Each wire tag is (field number &lt;&lt; 3) | wire type, and every field is a 32-bit float
    /// with wire type 5. So DetalValue gives 3*8+5 = 29 and ValueLower gives 1*8+5 = 13. The order
    /// follows the names array, not the field numbers.
    /// </summary>
    private static readonly uint[] _tProtoBiasDeviateFieldTags;

    static TProtoBiasDeviate() {
      defaultInstance = new TProtoBiasDeviate().MakeReadOnly();
      _tProtoBiasDeviateFieldNames = new string[] { "DetalValue", "ValueLower", "ValueUpper",  };
      _tProtoBiasDeviateFieldTags = new uint[] { 29, 13, 21,  };
      // The comparison result is discarded. Reading StepInfo.Descriptor makes StepInfo's static
      // initialization run, and the Descriptor and InternalFieldAccessors properties below read
      // StepInfo's static fields.
      object.ReferenceEquals(global::BTSPLUS.StepInfo.Descriptor, null);
    }

    /// <summary>
    /// Private, so outside code gets instances only from DefaultInstance, a Builder or ParseFrom.
    /// </summary>
    private TProtoBiasDeviate() { }

    public static TProtoBiasDeviate DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoBiasDeviate DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoBiasDeviate ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.StepInfo.internal__static_BTSPLUS_TProtoBiasDeviate__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoBiasDeviate, TProtoBiasDeviate.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.StepInfo.internal__static_BTSPLUS_TProtoBiasDeviate__FieldAccessorTable; }
    }

    public const int ValueLowerFieldNumber = 1;

    /// <summary>
    /// Set by the builder or by parsing even when the value is 0. This flag alone decides whether
    /// the field is written, counted in the size and copied by MergeFrom.
    /// </summary>
    private bool hasValueLower;

    private float valueLower_ = 0F;

    public bool HasValueLower {
      get { return hasValueLower; }
    }

    public float ValueLower {
      get { return valueLower_; }
    }

    public const int ValueUpperFieldNumber = 2;

    private bool hasValueUpper;

    private float valueUpper_ = 0F;

    public bool HasValueUpper {
      get { return hasValueUpper; }
    }

    public float ValueUpper {
      get { return valueUpper_; }
    }

    public const int DetalValueFieldNumber = 3;

    private bool hasDetalValue;

    private float detalValue_ = 0F;

    public bool HasDetalValue {
      get { return hasDetalValue; }
    }

    public float DetalValue {
      get { return detalValue_; }
    }

    /// <summary>
    /// Always true because no field is checked, so an empty message counts as complete.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Writes only fields whose flag is set, in field-number order 1, 2, 3, then any unknown fields
    /// kept from parsing. field_names follows the sorted names array, so ValueLower is
    /// field_names[1] and DetalValue is field_names[0].
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills memoizedSerializedSize before writing; the returned value is not used here.
      CalcSerializedSize();
      string[] field_names = _tProtoBiasDeviateFieldNames;
      if (hasValueLower) {
        output.WriteFloat(1, field_names[1], ValueLower);
      }
      if (hasValueUpper) {
        output.WriteFloat(2, field_names[2], ValueUpper);
      }
      if (hasDetalValue) {
        output.WriteFloat(3, field_names[0], DetalValue);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means the size has not been computed yet. It cannot be 0 because 0 is a real size, that
    /// of a message with nothing set.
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
    /// Adds one entry per set field. A float field with a number below 16 costs a one-byte tag plus
    /// four bytes, so with all three set and no unknown fields the size is 3 * 5 = 15. The total is
    /// stored, and later calls return it without recounting.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasValueLower) {
        size += pb::CodedOutputStream.ComputeFloatSize(1, ValueLower);
      }
      if (hasValueUpper) {
        size += pb::CodedOutputStream.ComputeFloatSize(2, ValueUpper);
      }
      if (hasDetalValue) {
        size += pb::CodedOutputStream.ComputeFloatSize(3, DetalValue);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// Each ParseFrom overload reads the input into a fresh Builder through MergeFrom and returns
    /// the message from BuildParsed. The overloads differ only in input type and extension
    /// registry.
    /// </summary>
    public static TProtoBiasDeviate ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoBiasDeviate ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoBiasDeviate ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoBiasDeviate ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoBiasDeviate ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoBiasDeviate ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TProtoBiasDeviate ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoBiasDeviate ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Reads one length-prefixed message through MergeDelimitedFrom, so messages written one after
    /// another on a stream can be read in turn.
    /// </summary>
    public static TProtoBiasDeviate ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static TProtoBiasDeviate ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Returns the same instance unchanged. Read-only state is tracked by the builder's
    /// resultIsReadOnly flag, not by the message.
    /// </summary>
    private TProtoBiasDeviate MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    /// <summary>
    /// The new builder shares this message until its first change.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(TProtoBiasDeviate prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoBiasDeviate, TProtoBiasDeviate.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      /// <summary>
      /// Starts by sharing DefaultInstance, marked read-only, so the first setter copies it instead
      /// of writing into the shared empty message.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// Shares cloneFrom in the same way; the caller's message stays unchanged because
      /// PrepareBuilder copies before any write.
      /// </summary>
      internal Builder(TProtoBiasDeviate cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result may also be held outside this builder: DefaultInstance, a prototype, or
      /// a message returned by BuildPartial. Any change must copy first.
      /// </summary>
      private bool resultIsReadOnly;

      private TProtoBiasDeviate result;

      /// <summary>
      /// Copy-on-write step that every mutator calls first. When result is shared, it swaps in a
      /// new empty message and merges the old one's set fields and unknown fields into it.
      /// resultIsReadOnly must become false before MergeFrom(original), because that merge calls
      /// PrepareBuilder and the setters again and would otherwise recurse back here.
      /// </summary>
      private TProtoBiasDeviate PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoBiasDeviate original = result;
          result = new TProtoBiasDeviate();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TProtoBiasDeviate MessageBeingBuilt {
        // Because this goes through PrepareBuilder, the message returned belongs to this builder
        // alone and may be changed.
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Goes back to sharing DefaultInstance without touching the previous result, which
      /// BuildPartial may already have handed out.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A shared result can simply be shared again. A private one is copied through MergeFrom so
      /// the two builders never write the same message.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.TProtoBiasDeviate.Descriptor; }
      }

      public override TProtoBiasDeviate DefaultInstanceForType {
        get { return TProtoBiasDeviate.DefaultInstance; }
      }

      /// <summary>
      /// Hands out result and marks it shared. Later setters on this builder then work on a copy,
      /// and the returned message keeps its values. Two calls with no change in between return the
      /// same instance.
      /// </summary>
      public override TProtoBiasDeviate BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Messages of this type take the typed field-by-field merge; any other message is left to
      /// the library base class.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoBiasDeviate) {
          return MergeFrom((TProtoBiasDeviate) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Copies only the fields set in other, overwriting the same fields here and keeping the
      /// rest. For example, with ValueLower 1 here and only ValueUpper 2 in other, the result has
      /// both. The reference check skips the shared empty message; another empty instance still
      /// goes through but sets no field.
      /// </summary>
      public override Builder MergeFrom(TProtoBiasDeviate other) {
        if (other == TProtoBiasDeviate.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasValueLower) {
          ValueLower = other.ValueLower;
        }
        if (other.HasValueUpper) {
          ValueUpper = other.ValueUpper;
        }
        if (other.HasDetalValue) {
          DetalValue = other.DetalValue;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until ReadTag returns false at the end of input, or until an end-group tag
      /// arrives. Every field not matched is saved in unknownFields. That builder is created only
      /// on first need, seeded from the current unknown fields so earlier ones are kept, and stored
      /// back before returning.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A reader that identifies fields by name reports tag 0 with that name. The name is
          // replaced by its wire tag through the sorted names array, and an unmatched name is kept
          // as an unknown field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoBiasDeviateFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoBiasDeviateFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          // Case order does not matter in C#: default runs only when no case matches. So a bare
          // tag 0 throws, 13, 21 and 29 fill their fields, and anything else becomes an unknown
          // field.
          switch (tag) {
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message inside an enclosing group, so parsing returns
              // early and leaves the rest of the input to the caller.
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
            case 13: {
              // ReadFloat fills the field in place, and its bool result becomes the presence flag.
              // A field repeated on the wire overwrites, so the last value wins.
              result.hasValueLower = input.ReadFloat(ref result.valueLower_);
              break;
            }
            case 21: {
              result.hasValueUpper = input.ReadFloat(ref result.valueUpper_);
              break;
            }
            case 29: {
              result.hasDetalValue = input.ReadFloat(ref result.detalValue_);
              break;
            }
          }
        }

        // Stores the collected unknown fields so WriteTo emits them again.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      /// <summary>
      /// Reads result directly without PrepareBuilder, so checking a value never triggers a copy.
      /// </summary>
      public bool HasValueLower {
        get { return result.hasValueLower; }
      }

      public float ValueLower {
        get { return result.ValueLower; }
        set { SetValueLower(value); }
      }

      /// <summary>
      /// Sets the flag together with the value, so a 0 set here is still written, unlike a cleared
      /// field.
      /// </summary>
      public Builder SetValueLower(float value) {
        PrepareBuilder();
        result.hasValueLower = true;
        result.valueLower_ = value;
        return this;
      }

      /// <summary>
      /// Removes the field from output and resets the value to 0, the same state as a field never
      /// set.
      /// </summary>
      public Builder ClearValueLower() {
        PrepareBuilder();
        result.hasValueLower = false;
        result.valueLower_ = 0F;
        return this;
      }

      public bool HasValueUpper {
        get { return result.hasValueUpper; }
      }

      public float ValueUpper {
        get { return result.ValueUpper; }
        set { SetValueUpper(value); }
      }

      public Builder SetValueUpper(float value) {
        PrepareBuilder();
        result.hasValueUpper = true;
        result.valueUpper_ = value;
        return this;
      }

      public Builder ClearValueUpper() {
        PrepareBuilder();
        result.hasValueUpper = false;
        result.valueUpper_ = 0F;
        return this;
      }

      public bool HasDetalValue {
        get { return result.hasDetalValue; }
      }

      public float DetalValue {
        get { return result.DetalValue; }
        set { SetDetalValue(value); }
      }

      public Builder SetDetalValue(float value) {
        PrepareBuilder();
        result.hasDetalValue = true;
        result.detalValue_ = value;
        return this;
      }

      public Builder ClearDetalValue() {
        PrepareBuilder();
        result.hasDetalValue = false;
        result.detalValue_ = 0F;
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
