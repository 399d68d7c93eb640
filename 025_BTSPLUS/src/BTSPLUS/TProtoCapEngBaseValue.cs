/*
 * Holds one protocol-buffer message with three optional fields: an unsigned ClearValue (field 1)
 * and two floats, CapValue (field 2) and EngValue (field 3). Each field has a presence flag so an
 * absent field is told apart from zero. A built message is never edited; the nested Builder shares
 * a read-only message until its first edit, then copies it and edits the copy. Writing emits
 * present fields in field-number order plus kept unknown fields, and the byte count is cached.
 * Parsing loops over tags from a coded stream, accepting either numeric tags or field names.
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
  /// Message TProtoCapEngBaseValue of StepInfo.proto (BTSPLUS.StepInfo), fields and numbers as its embedded descriptor gives them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoCapEngBaseValue : pb::GeneratedMessage<TProtoCapEngBaseValue, TProtoCapEngBaseValue.Builder>, ProtoInterface {
    /// <summary>
    /// Shared empty message used as the builder's starting point and as Clear's reset target;
    /// MergeFrom ignores it by reference.
    /// </summary>
    private static readonly TProtoCapEngBaseValue defaultInstance;

    /// <summary>
    /// Sorted by ordinal comparison for the parser's binary search; each name's wire tag sits at
    /// the same index in the tag array.
    /// </summary>
    private static readonly string[] _tProtoCapEngBaseValueFieldNames;

    /// <summary>
    /// Wire tags combine field number and wire type: ClearValue is (1&lt;&lt;3)|0 = 8 for a varint,
    /// while the floats use the fixed 32-bit type 5, giving (2&lt;&lt;3)|5 = 21 and (3&lt;&lt;3)|5
    /// = 29.
    /// </summary>
    private static readonly uint[] _tProtoCapEngBaseValueFieldTags;

    static TProtoCapEngBaseValue() {
      defaultInstance = new TProtoCapEngBaseValue().MakeReadOnly();
      _tProtoCapEngBaseValueFieldNames = new string[] { "CapValue", "ClearValue", "EngValue",  };
      _tProtoCapEngBaseValueFieldTags = new uint[] { 21, 8, 29,  };
      // Touching StepInfo.Descriptor runs StepInfo's static setup first, so the descriptor and
      // accessor table referenced below are ready; the result is unused.
      object.ReferenceEquals(global::BTSPLUS.StepInfo.Descriptor, null);
    }

    private TProtoCapEngBaseValue() { }

    public static TProtoCapEngBaseValue DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoCapEngBaseValue DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoCapEngBaseValue ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.StepInfo.internal__static_BTSPLUS_TProtoCapEngBaseValue__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoCapEngBaseValue, TProtoCapEngBaseValue.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.StepInfo.internal__static_BTSPLUS_TProtoCapEngBaseValue__FieldAccessorTable; }
    }

    public const int ClearValueFieldNumber = 1;

    /// <summary>
    /// True only after SetClearValue or a parsed read; while false, ClearValue reads as 0 and is
    /// left out of the output.
    /// </summary>
    private bool hasClearValue;

    private uint clearValue_ = 0;

    public bool HasClearValue {
      get { return hasClearValue; }
    }

    [global::System.CLSCompliant(false)]
    public uint ClearValue {
      get { return clearValue_; }
    }

    public const int CapValueFieldNumber = 2;

    private bool hasCapValue;

    /// <summary>
    /// Starts at 0F, which is also what an absent CapValue reads as, so HasCapValue is the only way
    /// to tell absent from zero.
    /// </summary>
    private float capValue_ = 0F;

    public bool HasCapValue {
      get { return hasCapValue; }
    }

    public float CapValue {
      get { return capValue_; }
    }

    public const int EngValueFieldNumber = 3;

    private bool hasEngValue;

    private float engValue_ = 0F;

    public bool HasEngValue {
      get { return hasEngValue; }
    }

    public float EngValue {
      get { return engValue_; }
    }

    /// <summary>
    /// With no required fields, every instance counts as initialized.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Fills the size cache, then writes fields by number; their labels come from the sorted name
    /// array, where ClearValue is index 1, CapValue index 0 and EngValue index 2.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _tProtoCapEngBaseValueFieldNames;
      if (hasClearValue) {
        output.WriteUInt32(1, field_names[1], ClearValue);
      }
      if (hasCapValue) {
        output.WriteFloat(2, field_names[0], CapValue);
      }
      if (hasEngValue) {
        output.WriteFloat(3, field_names[2], EngValue);
      }
      // Unknown fields kept from parsing are appended so they are not lost on re-serialization.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means no size has been computed yet; real sizes are never negative.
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
    /// Each float always costs 5 bytes (1 tag plus 4 data bytes) whatever its value, while
    /// ClearValue varies. ClearValue 5 costs 2 bytes, so a message with all three fields set and no
    /// unknown fields totals 2 + 5 + 5 = 12.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasClearValue) {
        size += pb::CodedOutputStream.ComputeUInt32Size(1, ClearValue);
      }
      if (hasCapValue) {
        size += pb::CodedOutputStream.ComputeFloatSize(2, CapValue);
      }
      if (hasEngValue) {
        size += pb::CodedOutputStream.ComputeFloatSize(3, EngValue);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// Each ParseFrom overload merges the input into a new builder and returns the message produced
    /// by BuildParsed.
    /// </summary>
    public static TProtoCapEngBaseValue ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoCapEngBaseValue ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoCapEngBaseValue ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoCapEngBaseValue ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoCapEngBaseValue ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoCapEngBaseValue ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TProtoCapEngBaseValue ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoCapEngBaseValue ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// The delimited variants expect a length prefix, allowing several messages to be read one
    /// after another from one stream.
    /// </summary>
    public static TProtoCapEngBaseValue ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static TProtoCapEngBaseValue ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Returns the same instance; immutability comes from the builder's resultIsReadOnly flag, not
    /// from anything done here.
    /// </summary>
    private TProtoCapEngBaseValue MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(TProtoCapEngBaseValue prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoCapEngBaseValue, TProtoCapEngBaseValue.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      /// <summary>
      /// No allocation happens until the first edit; until then the builder reads from the shared
      /// default.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// The given message is shared read-only; the first edit copies it, so the message passed in
      /// never changes.
      /// </summary>
      internal Builder(TProtoCapEngBaseValue cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;

      private TProtoCapEngBaseValue result;

      /// <summary>
      /// Called by every mutator. A shared result is replaced by a new empty message whose present
      /// fields are then copied from the old one. The flag is cleared before MergeFrom, since
      /// MergeFrom calls PrepareBuilder and would otherwise loop.
      /// </summary>
      private TProtoCapEngBaseValue PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoCapEngBaseValue original = result;
          result = new TProtoCapEngBaseValue();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TProtoCapEngBaseValue MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// Sharing is allowed only while the result is read-only; otherwise the clone gets its own
      /// copy so edits stay separate.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.TProtoCapEngBaseValue.Descriptor; }
      }

      public override TProtoCapEngBaseValue DefaultInstanceForType {
        get { return TProtoCapEngBaseValue.DefaultInstance; }
      }

      /// <summary>
      /// Marks the result read-only before returning it, so later edits on this builder copy first
      /// and do not reach the returned message.
      /// </summary>
      public override TProtoCapEngBaseValue BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Messages of another type are handed to the base merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoCapEngBaseValue) {
          return MergeFrom((TProtoCapEngBaseValue) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(TProtoCapEngBaseValue other) {
        // Merging the empty default has no effect, so it returns before PrepareBuilder would copy
        // anything.
        if (other == TProtoCapEngBaseValue.DefaultInstance) return this;
        PrepareBuilder();
        // Fields absent in other leave this builder's values alone. Merging {CapValue=2.5} into
        // {ClearValue=1, CapValue=0} gives {ClearValue=1, CapValue=2.5}.
        if (other.HasClearValue) {
          ClearValue = other.ClearValue;
        }
        if (other.HasCapValue) {
          CapValue = other.CapValue;
        }
        if (other.HasEngValue) {
          EngValue = other.EngValue;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Fills result directly until the stream ends or an end-group tag appears. Unknown fields
      /// collect in a lazily created builder seeded from the existing set, and are stored when the
      /// loop exits.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // When the reader supplies a field name instead of a number, the name is looked up; a
          // match yields its wire tag, and a miss keeps the field as unknown.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoCapEngBaseValueFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoCapEngBaseValueFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // Tag 0 is not a valid field tag, so it aborts parsing with an exception.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag closes this message when it is embedded as a group; collected
              // unknown fields are saved first.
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
              result.hasClearValue = input.ReadUInt32(ref result.clearValue_);
              break;
            }
            case 21: {
              // A float with a different wire type carries a different tag, so it falls to the
              // default branch and is kept as an unknown field instead of being read here.
              result.hasCapValue = input.ReadFloat(ref result.capValue_);
              break;
            }
            case 29: {
              result.hasEngValue = input.ReadFloat(ref result.engValue_);
              break;
            }
          }
        }

        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasClearValue {
        get { return result.hasClearValue; }
      }

      [global::System.CLSCompliant(false)]
      public uint ClearValue {
        get { return result.ClearValue; }
        set { SetClearValue(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetClearValue(uint value) {
        PrepareBuilder();
        result.hasClearValue = true;
        result.clearValue_ = value;
        return this;
      }

      /// <summary>
      /// Clears the ClearValue field (field 1): its flag is reset and its value returns to 0.
      /// </summary>
      public Builder ClearClearValue() {
        PrepareBuilder();
        result.hasClearValue = false;
        result.clearValue_ = 0;
        return this;
      }

      public bool HasCapValue {
        get { return result.hasCapValue; }
      }

      public float CapValue {
        get { return result.CapValue; }
        set { SetCapValue(value); }
      }

      /// <summary>
      /// Any float, including NaN or infinity, is stored as given; no range check is made.
      /// </summary>
      public Builder SetCapValue(float value) {
        PrepareBuilder();
        result.hasCapValue = true;
        result.capValue_ = value;
        return this;
      }

      public Builder ClearCapValue() {
        PrepareBuilder();
        result.hasCapValue = false;
        result.capValue_ = 0F;
        return this;
      }

      public bool HasEngValue {
        get { return result.hasEngValue; }
      }

      public float EngValue {
        get { return result.EngValue; }
        set { SetEngValue(value); }
      }

      public Builder SetEngValue(float value) {
        PrepareBuilder();
        result.hasEngValue = true;
        result.engValue_ = value;
        return this;
      }

      /// <summary>
      /// Resets EngValue to 0F and drops its presence flag, so it is left out of the next
      /// serialization.
      /// </summary>
      public Builder ClearEngValue() {
        PrepareBuilder();
        result.hasEngValue = false;
        result.engValue_ = 0F;
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
