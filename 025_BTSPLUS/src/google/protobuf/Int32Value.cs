/*
 * Wraps one optional signed 32-bit integer as field 1 and reads and writes it in the protocol
 * buffer binary format. Messages act as immutable values. The nested Builder starts out sharing
 * the default instance or a prototype and copies it only when it is first changed. Static
 * ParseFrom overloads feed bytes, streams or coded input into a new Builder. The Builder's tag
 * loop stores field 1 and keeps unrecognized fields so that they are written back out unchanged.
 * The serialized size is computed once per message and reused by SerializedSize and WriteTo.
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
  /// Message Int32Value of google/protobuf/wrappers.proto (google.protobuf.Wrappers), fields and numbers as its embedded descriptor gives them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class Int32Value : pb::GeneratedMessage<Int32Value, Int32Value.Builder> {
    /// <summary>
    /// Single shared empty message, with HasValue false and Value 0. Builders point at it after
    /// construction or Clear.
    /// </summary>
    private static readonly Int32Value defaultInstance;

    private static readonly string[] _int32ValueFieldNames;

    /// <summary>
    /// Tag 8 is field 1 with wire type 0 (varint): 1*8+0 = 8. It must match the case label in the
    /// parser's switch.
    /// </summary>
    private static readonly uint[] _int32ValueFieldTags;

    static Int32Value() {
      defaultInstance = new Int32Value().MakeReadOnly();
      _int32ValueFieldNames = new string[] { "value",  };
      _int32ValueFieldTags = new uint[] { 8,  };
      // Touching Wrappers.Descriptor makes sure the Wrappers static setup has run before
      // Descriptor or InternalFieldAccessors read its fields.
      object.ReferenceEquals(global::google.protobuf.Wrappers.Descriptor, null);
    }

    private Int32Value() { }

    public static Int32Value DefaultInstance {
      get { return defaultInstance; }
    }

    public override Int32Value DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override Int32Value ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::google.protobuf.Wrappers.internal__static_google_protobuf_Int32Value__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<Int32Value, Int32Value.Builder> InternalFieldAccessors {
      get { return global::google.protobuf.Wrappers.internal__static_google_protobuf_Int32Value__FieldAccessorTable; }
    }

    public const int ValueFieldNumber = 1;

    private bool hasValue;

    private int value_ = 0;

    public bool HasValue {
      get { return hasValue; }
    }

    public int Value {
      get { return value_; }
    }

    /// <summary>
    /// No field is required, so every instance counts as initialized.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _int32ValueFieldNames;
      if (hasValue) {
        output.WriteInt32(1, field_names[0], Value);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// Cache sentinel: -1 means not yet computed. Any real size is 0 or more.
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
    /// Example: Value 150 needs a 1-byte tag plus a 2-byte varint, 3 bytes in all. A negative value
    /// is sign-extended to a 10-byte varint, so -1 costs 11 bytes. Unknown fields are added on top.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasValue) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, Value);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    public static Int32Value ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static Int32Value ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static Int32Value ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static Int32Value ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static Int32Value ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static Int32Value ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static Int32Value ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static Int32Value ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// The delimited form expects the message to be preceded by its length, so several messages can
    /// be read one after another from one stream.
    /// </summary>
    public static Int32Value ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static Int32Value ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    private Int32Value MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(Int32Value prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<Int32Value, Int32Value.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// Used by ToBuilder and CreateBuilder(prototype). The prototype is shared, not copied, until
      /// the builder first changes it.
      /// </summary>
      internal Builder(Int32Value cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result may also be held elsewhere, as the default instance, a prototype or an
      /// already built message, and so must not be changed in place.
      /// </summary>
      private bool resultIsReadOnly;

      private Int32Value result;

      /// <summary>
      /// Called by every mutating method before it touches result. The first call swaps in a new
      /// instance and copies the old contents into it through MergeFrom. Later calls return result
      /// unchanged.
      /// </summary>
      private Int32Value PrepareBuilder() {
        if (resultIsReadOnly) {
          Int32Value original = result;
          result = new Int32Value();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override Int32Value MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Points back at the shared default rather than clearing fields, so a message already handed
      /// out by Build is left untouched.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A shared result can stay shared by the clone. A private one is copied through MergeFrom,
      /// so the two builders never change the same object.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::google.protobuf.Int32Value.Descriptor; }
      }

      public override Int32Value DefaultInstanceForType {
        get { return Int32Value.DefaultInstance; }
      }

      /// <summary>
      /// Returns without copying. Later changes to this builder copy first because of the flag.
      /// </summary>
      public override Int32Value BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is Int32Value) {
          return MergeFrom((Int32Value) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(Int32Value other) {
        if (other == Int32Value.DefaultInstance) return this;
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

      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        // Created lazily on the first unknown field and seeded with the unknown fields already
        // held. It is stored back only when the loop ends or an end-group tag is met.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_int32ValueFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _int32ValueFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              // An unrecognized name is kept as an unknown field, and continue skips the switch.
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // Any other tag is read and kept as an unknown field, so it is written back out by
              // WriteTo rather than lost.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              // Each occurrence of tag 8 overwrites value_, so the last one in the input wins. The
              // boolean from ReadInt32 sets the presence flag.
              result.hasValue = input.ReadInt32(ref result.value_);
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

      /// <summary>
      /// The getter reads result directly and never forces a copy. Only the setter goes through
      /// SetValue and PrepareBuilder.
      /// </summary>
      public int Value {
        get { return result.Value; }
        set { SetValue(value); }
      }

      public Builder SetValue(int value) {
        PrepareBuilder();
        result.hasValue = true;
        result.value_ = value;
        return this;
      }

      /// <summary>
      /// Resets both the flag and the value, so HasValue turns false and Value reads 0 again.
      /// </summary>
      public Builder ClearValue() {
        PrepareBuilder();
        result.hasValue = false;
        result.value_ = 0;
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
