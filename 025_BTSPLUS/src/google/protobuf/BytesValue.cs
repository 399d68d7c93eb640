/*
 * Wraps one optional byte string as a protocol buffer message and converts it to and from the wire
 * format. Every parse path creates a Builder, merges the input into it and builds an immutable
 * BytesValue. The Builder shares a read-only instance until its first change and only then copies
 * it, so a built message is never altered. The encoded size is computed once and cached. WriteTo
 * emits field 1 only when it was set, followed by any unknown fields.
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
  /// Message BytesValue of google/protobuf/wrappers.proto (google.protobuf.Wrappers), fields and numbers as its embedded descriptor gives them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class BytesValue : pb::GeneratedMessage<BytesValue, BytesValue.Builder> {
    /// <summary>
    /// Shared empty message. New builders start from it, and MergeFrom treats a reference to it as
    /// having nothing to merge.
    /// </summary>
    private static readonly BytesValue defaultInstance;

    private static readonly string[] _bytesValueFieldNames;

    private static readonly uint[] _bytesValueFieldTags;

    static BytesValue() {
      defaultInstance = new BytesValue().MakeReadOnly();
      _bytesValueFieldNames = new string[] { "value",  };
      // Runs parallel to _bytesValueFieldNames, which must stay sorted for the binary search in
      // MergeFrom. Tag 10 is field 1 shifted left three bits with wire type 2 (length-delimited),
      // the form bytes take.
      _bytesValueFieldTags = new uint[] { 10,  };
      // Reading Wrappers.Descriptor forces that class's static initialization to run first; the
      // result of the comparison is discarded.
      object.ReferenceEquals(global::google.protobuf.Wrappers.Descriptor, null);
    }

    private BytesValue() { }

    public static BytesValue DefaultInstance {
      get { return defaultInstance; }
    }

    public override BytesValue DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override BytesValue ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::google.protobuf.Wrappers.internal__static_google_protobuf_BytesValue__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<BytesValue, BytesValue.Builder> InternalFieldAccessors {
      get { return global::google.protobuf.Wrappers.internal__static_google_protobuf_BytesValue__FieldAccessorTable; }
    }

    public const int ValueFieldNumber = 1;

    /// <summary>
    /// Presence is tracked apart from value_, so an explicitly set empty string is distinct from an
    /// unset field.
    /// </summary>
    private bool hasValue;

    /// <summary>
    /// Starts as ByteString.Empty, and ClearValue resets it to Empty.
    /// </summary>
    private pb::ByteString value_ = pb::ByteString.Empty;

    public bool HasValue {
      get { return hasValue; }
    }

    public pb::ByteString Value {
      get { return value_; }
    }

    /// <summary>
    /// No field is required, so there is nothing to check and this is always true.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Fills the size cache before writing. Field 1 goes out only when hasValue is set, and unknown
    /// fields always follow it.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _bytesValueFieldNames;
      if (hasValue) {
        output.WriteBytes(1, field_names[0], Value);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// A value of -1 means the size has not been computed yet. Once filled, the value is reused,
    /// which relies on the message not changing afterwards.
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
    /// For example, a set 3-byte value costs one tag byte, one length byte and the 3 bytes, 5 in
    /// all. A set empty value still costs 2, while an unset one costs 0.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasValue) {
        size += pb::CodedOutputStream.ComputeBytesSize(1, Value);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// Each parse overload merges into a fresh builder and finishes with BuildParsed. The registry
    /// overloads pass the registry on to the merge.
    /// </summary>
    public static BytesValue ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static BytesValue ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static BytesValue ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static BytesValue ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static BytesValue ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static BytesValue ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static BytesValue ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static BytesValue ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Reads a length prefix and then only that many bytes as one message, so several messages can
    /// follow one another on a stream.
    /// </summary>
    public static BytesValue ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static BytesValue ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    private BytesValue MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(BytesValue prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<BytesValue, BytesValue.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      internal Builder(BytesValue cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result may be shared, as the default, a prototype or an already built message,
      /// and so must not be written to.
      /// </summary>
      private bool resultIsReadOnly;

      private BytesValue result;

      /// <summary>
      /// Copy-on-write step that every mutator runs first. The flag is cleared before
      /// MergeFrom(original), so MergeFrom's own call back here returns at once instead of copying
      /// again.
      /// </summary>
      private BytesValue PrepareBuilder() {
        if (resultIsReadOnly) {
          BytesValue original = result;
          result = new BytesValue();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override BytesValue MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared with the clone. A mutable one is copied, so the two
      /// builders never write to the same instance.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::google.protobuf.BytesValue.Descriptor; }
      }

      public override BytesValue DefaultInstanceForType {
        get { return BytesValue.DefaultInstance; }
      }

      /// <summary>
      /// Marking result read-only means a later change on this builder copies first, so the
      /// returned message stays as it was. Repeated calls without changes return the same instance.
      /// </summary>
      public override BytesValue BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is BytesValue) {
          return MergeFrom((BytesValue) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Only a set field overwrites, and it goes through SetValue. Merging a message without a
      /// value leaves the builder's bytes as they were. Unknown fields from other are combined with
      /// this builder's.
      /// </summary>
      public override Builder MergeFrom(BytesValue other) {
        if (other == BytesValue.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasValue) {
          Value = other.Value;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads until the input ends or an end-group tag appears. A field given by name instead of
      /// by tag is mapped through the name table, and unknown names are kept as unknown fields. The
      /// unknown-field builder is created on first need from the existing unknown fields and
      /// replaces them at the end.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_bytesValueFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _bytesValueFieldTags[field_ordinal];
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
              // Tag 0 is never valid on the wire, so the input is rejected.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // Ends this message when it was parsed inside a group, storing any pending unknown
              // fields before returning.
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
            case 10: {
              // Reads straight into the message field; the returned flag becomes hasValue.
              result.hasValue = input.ReadBytes(ref result.value_);
              break;
            }
          }
        }

        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasValue {
        get { return result.hasValue; }
      }

      public pb::ByteString Value {
        get { return result.Value; }
        set { SetValue(value); }
      }

      /// <summary>
      /// ThrowIfNull runs before PrepareBuilder, so if it throws, the builder is left unchanged.
      /// Setting an empty string still makes HasValue true.
      /// </summary>
      public Builder SetValue(pb::ByteString value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasValue = true;
        result.value_ = value;
        return this;
      }

      /// <summary>
      /// Restores the unset state, so HasValue is false and WriteTo omits field 1.
      /// </summary>
      public Builder ClearValue() {
        PrepareBuilder();
        result.hasValue = false;
        result.value_ = pb::ByteString.Empty;
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
