/*
 * Holds an optional unsigned 64-bit number as a protobuf message with one varint field, number 1,
 * and reads it from and writes it to the wire format. Parsing entry points create a Builder, merge
 * the input into it and build. The Builder keeps a single result instance and copies it before the
 * first change whenever it is the shared default, a prototype or an already built message. The
 * descriptor and the accessor table are looked up in Wrappers, whose static constructor the static
 * constructor here forces to run. Each instance computes its serialized size once and caches it.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace google.protobuf {
  #region Messages
  /// <summary>
  /// Message UInt64Value of google/protobuf/wrappers.proto (google.protobuf.Wrappers), fields and numbers as its embedded descriptor gives them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class UInt64Value : pb::GeneratedMessage<UInt64Value, UInt64Value.Builder> {
    /// <summary>
    /// Shared unset instance; builders begin from it, and merging it is skipped by a reference
    /// check.
    /// </summary>
    private static readonly UInt64Value defaultInstance;

    /// <summary>
    /// MergeFrom searches these names by ordinal binary search and uses the found index in the tag
    /// array, so both arrays must keep the same sorted order.
    /// </summary>
    private static readonly string[] _uInt64ValueFieldNames;

    /// <summary>
    /// 8 encodes field 1 with wire type 0: (1 &lt;&lt; 3) | 0.
    /// </summary>
    private static readonly uint[] _uInt64ValueFieldTags;

    static UInt64Value() {
      defaultInstance = new UInt64Value().MakeReadOnly();
      _uInt64ValueFieldNames = new string[] { "value",  };
      _uInt64ValueFieldTags = new uint[] { 8,  };
      // Accessing Wrappers.Descriptor forces the Wrappers static constructor, so the descriptor
      // fields used below are set; the boolean result is discarded.
      object.ReferenceEquals(global::google.protobuf.Wrappers.Descriptor, null);
    }

    private UInt64Value() { }

    public static UInt64Value DefaultInstance {
      get { return defaultInstance; }
    }

    public override UInt64Value DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override UInt64Value ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::google.protobuf.Wrappers.internal__static_google_protobuf_UInt64Value__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<UInt64Value, UInt64Value.Builder> InternalFieldAccessors {
      get { return global::google.protobuf.Wrappers.internal__static_google_protobuf_UInt64Value__FieldAccessorTable; }
    }

    public const int ValueFieldNumber = 1;

    /// <summary>
    /// Kept apart from value_ so that a set 0 and an absent field can be told apart on output.
    /// </summary>
    private bool hasValue;

    private ulong value_ = 0UL;

    public bool HasValue {
      get { return hasValue; }
    }

    [global::System.CLSCompliant(false)]
    public ulong Value {
      get { return value_; }
    }

    /// <summary>
    /// With no required field, every instance reports itself initialized.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Computes and caches the size first; the value returned is not used when writing.
      CalcSerializedSize();
      string[] field_names = _uInt64ValueFieldNames;
      // The field is written only when present; the stream receives both the number 1 and the name
      // "value".
      if (hasValue) {
        output.WriteUInt64(1, field_names[0], Value);
      }
      // Appends the unknown fields read earlier, so fields this type does not know are written
      // back out.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// Starts at -1 to mean not yet computed.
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
    /// Returns the cached size when there is one; otherwise it adds the tag and varint size of a
    /// present value to the unknown-field size. Example: Value 1 costs 2 bytes; ulong.MaxValue
    /// needs ten varint bytes plus one tag byte, 11 in all.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasValue) {
        size += pb::CodedOutputStream.ComputeUInt64Size(1, Value);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// Each ParseFrom overload feeds its input into a new builder and builds the message; they
    /// differ only in the source type and the optional extension registry.
    /// </summary>
    public static UInt64Value ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static UInt64Value ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static UInt64Value ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static UInt64Value ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static UInt64Value ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static UInt64Value ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static UInt64Value ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static UInt64Value ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Expects a varint length before the message and reads only that many bytes, so it can be
    /// called repeatedly on one stream.
    /// </summary>
    public static UInt64Value ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static UInt64Value ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    private UInt64Value MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    /// <summary>
    /// Shares this instance with the new builder until that builder first writes.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(UInt64Value prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<UInt64Value, UInt64Value.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      /// <summary>
      /// Uses the shared default as a start and marks it read-only, so the default itself is never
      /// changed.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// Same sharing as the default constructor, but starting from the given message.
      /// </summary>
      internal Builder(UInt64Value cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// Set while result is shared or already handed out; PrepareBuilder reads it before every
      /// change.
      /// </summary>
      private bool resultIsReadOnly;

      private UInt64Value result;

      /// <summary>
      /// On the first write after sharing, this replaces result with a fresh instance and merges
      /// the old one in. Clearing the flag first matters because MergeFrom calls back into
      /// PrepareBuilder, and with the flag still set it would make another copy.
      /// </summary>
      private UInt64Value PrepareBuilder() {
        if (resultIsReadOnly) {
          UInt64Value original = result;
          result = new UInt64Value();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override UInt64Value MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Replaces result instead of clearing it in place, so messages built earlier are untouched.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared with the clone; a writable one is merged into a new
      /// builder, so later writes on either side stay separate.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::google.protobuf.UInt64Value.Descriptor; }
      }

      public override UInt64Value DefaultInstanceForType {
        get { return UInt64Value.DefaultInstance; }
      }

      /// <summary>
      /// Marks result shared before returning it, so this builder's later setters work on a copy
      /// and the returned message does not change.
      /// </summary>
      public override UInt64Value BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is UInt64Value) {
          return MergeFrom((UInt64Value) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Skips the default, then takes other's value only if it is present. Example: a builder at 7
      /// merging a message with Value 0 set becomes 0; merging an unset message leaves it at 7.
      /// </summary>
      public override Builder MergeFrom(UInt64Value other) {
        if (other == UInt64Value.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasValue) {
          Value = other.Value;
        }
        // Adds other's unknown fields to this builder's unknown fields.
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      /// <summary>
      /// Uses the empty registry, so no extension fields are recognised.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Loops over tags until the input ends or an end-group tag appears, storing field 1 on
      /// result and keeping any other field as unknown. A second field 1 overwrites the first.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        // Built only on the first unknown field, starting from the unknown fields already held.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A named field arrives with tag 0; "value" maps to index 0 and tag 8, and any other
          // name is kept as unknown.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_uInt64ValueFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _uInt64ValueFieldTags[field_ordinal];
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
              // A zero tag without a name is rejected with an exception.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // Ends parsing when this message is the body of a group, after storing the unknown
              // fields gathered so far.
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
              // ReadUInt64 stores into value_ by reference; its return value becomes hasValue.
              result.hasValue = input.ReadUInt64(ref result.value_);
              break;
            }
          }
        }

        // Stores the unknown fields once the loop ends at the end of input.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      /// <summary>
      /// Looks at result without copying it.
      /// </summary>
      public bool HasValue {
        get { return result.hasValue; }
      }

      [global::System.CLSCompliant(false)]
      public ulong Value {
        get { return result.Value; }
        set { SetValue(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetValue(ulong value) {
        PrepareBuilder();
        result.hasValue = true;
        result.value_ = value;
        return this;
      }

      /// <summary>
      /// Resets the value to 0 and marks it absent, so it is not serialized.
      /// </summary>
      public Builder ClearValue() {
        PrepareBuilder();
        result.hasValue = false;
        result.value_ = 0UL;
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
