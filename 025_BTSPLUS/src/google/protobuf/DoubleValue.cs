/*
 * Wraps one optional double as a protocol buffer message and converts it to and from the wire
 * format. Every parse path creates a Builder, merges the input into it and builds an immutable
 * DoubleValue. The Builder shares a read-only instance until its first change and only then copies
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
  /// Message DoubleValue of google/protobuf/wrappers.proto (google.protobuf.Wrappers), fields and numbers as its embedded descriptor gives them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class DoubleValue : pb::GeneratedMessage<DoubleValue, DoubleValue.Builder> {
    /// <summary>
    /// Shared empty message. New builders start from it, and MergeFrom treats a reference to it as
    /// having nothing to merge.
    /// </summary>
    private static readonly DoubleValue defaultInstance;

    private static readonly string[] _doubleValueFieldNames;

    private static readonly uint[] _doubleValueFieldTags;

    static DoubleValue() {
      defaultInstance = new DoubleValue().MakeReadOnly();
      _doubleValueFieldNames = new string[] { "value",  };
      // Runs parallel to _doubleValueFieldNames, which must stay sorted for the binary search in
      // MergeFrom. Tag 9 is field 1 shifted left three bits with wire type 1 (64-bit), the form a
      // double takes.
      _doubleValueFieldTags = new uint[] { 9,  };
      // Reading Wrappers.Descriptor forces that class's static initialization to run first; the
      // result of the comparison is discarded.
      object.ReferenceEquals(global::google.protobuf.Wrappers.Descriptor, null);
    }

    private DoubleValue() { }

    public static DoubleValue DefaultInstance {
      get { return defaultInstance; }
    }

    public override DoubleValue DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override DoubleValue ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::google.protobuf.Wrappers.internal__static_google_protobuf_DoubleValue__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<DoubleValue, DoubleValue.Builder> InternalFieldAccessors {
      get { return global::google.protobuf.Wrappers.internal__static_google_protobuf_DoubleValue__FieldAccessorTable; }
    }

    public const int ValueFieldNumber = 1;

    /// <summary>
    /// Presence is tracked apart from value_, so an explicit 0 is distinct from an unset field.
    /// </summary>
    private bool hasValue;

    private double value_ = 0D;

    public bool HasValue {
      get { return hasValue; }
    }

    public double Value {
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
      string[] field_names = _doubleValueFieldNames;
      if (hasValue) {
        output.WriteDouble(1, field_names[0], Value);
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
    /// For example, a set value takes one tag byte plus eight fixed bytes, so any set double with
    /// no unknown fields gives 9, including 0. An unset value gives 0.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasValue) {
        size += pb::CodedOutputStream.ComputeDoubleSize(1, Value);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// Each parse overload merges into a fresh builder and finishes with BuildParsed. The registry
    /// overloads pass the registry on to the merge.
    /// </summary>
    public static DoubleValue ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static DoubleValue ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static DoubleValue ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static DoubleValue ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static DoubleValue ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static DoubleValue ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static DoubleValue ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static DoubleValue ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Reads a length prefix and then only that many bytes as one message, so several messages can
    /// follow one another on a stream.
    /// </summary>
    public static DoubleValue ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static DoubleValue ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    private DoubleValue MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(DoubleValue prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<DoubleValue, DoubleValue.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      internal Builder(DoubleValue cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result may be shared, as the default, a prototype or an already built message,
      /// and so must not be written to.
      /// </summary>
      private bool resultIsReadOnly;

      private DoubleValue result;

      /// <summary>
      /// Copy-on-write step that every mutator runs first. The flag is cleared before
      /// MergeFrom(original), so MergeFrom's own call back here returns at once instead of copying
      /// again.
      /// </summary>
      private DoubleValue PrepareBuilder() {
        if (resultIsReadOnly) {
          DoubleValue original = result;
          result = new DoubleValue();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override DoubleValue MessageBeingBuilt {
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
        get { return global::google.protobuf.DoubleValue.Descriptor; }
      }

      public override DoubleValue DefaultInstanceForType {
        get { return DoubleValue.DefaultInstance; }
      }

      /// <summary>
      /// Marking result read-only means a later change on this builder copies first, so the
      /// returned message stays as it was. Repeated calls without changes return the same instance.
      /// </summary>
      public override DoubleValue BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is DoubleValue) {
          return MergeFrom((DoubleValue) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Only a set field overwrites. Merging a message without a value into a builder holding 2.5
      /// leaves 2.5. Unknown fields from other are combined with this builder's.
      /// </summary>
      public override Builder MergeFrom(DoubleValue other) {
        if (other == DoubleValue.DefaultInstance) return this;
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
            int field_ordinal = global::System.Array.BinarySearch(_doubleValueFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _doubleValueFieldTags[field_ordinal];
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
            case 9: {
              // Reads straight into the message field; the returned flag becomes hasValue.
              result.hasValue = input.ReadDouble(ref result.value_);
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

      public double Value {
        get { return result.Value; }
        set { SetValue(value); }
      }

      /// <summary>
      /// Setting 0 still makes HasValue true, so the field is then written.
      /// </summary>
      public Builder SetValue(double value) {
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
        result.value_ = 0D;
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
