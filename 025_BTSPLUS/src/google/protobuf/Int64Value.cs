/*
 * Wraps one optional signed 64-bit integer as field 1 and serializes it in the protocol buffer
 * binary format. Built instances are not changed. Changes go through the nested Builder, which
 * copies its shared starting message only on the first change (copy-on-write). Parsing always runs
 * through a new Builder: its tag loop stores field 1, sets the unknown-field set aside for
 * everything else, and BuildParsed then hands out the result. WriteTo computes and caches the size
 * first, writes the value only if it was set, and then writes the unknown fields.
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
  /// Message Int64Value of google/protobuf/wrappers.proto (google.protobuf.Wrappers), fields and numbers as its embedded descriptor gives them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class Int64Value : pb::GeneratedMessage<Int64Value, Int64Value.Builder> {
    private static readonly Int64Value defaultInstance;

    /// <summary>
    /// Kept in ordinal order for the BinarySearch in the parser; index i matches index i of the tag
    /// array.
    /// </summary>
    private static readonly string[] _int64ValueFieldNames;

    /// <summary>
    /// Tag 8 is field 1 with the varint wire type 0. It is the same tag as in the 32-bit wrapper
    /// because only the value's width differs, not its encoding.
    /// </summary>
    private static readonly uint[] _int64ValueFieldTags;

    static Int64Value() {
      defaultInstance = new Int64Value().MakeReadOnly();
      _int64ValueFieldNames = new string[] { "value",  };
      _int64ValueFieldTags = new uint[] { 8,  };
      // The access forces the Wrappers static constructor to run, so the descriptor fields it sets
      // are ready. The boolean result is not used.
      object.ReferenceEquals(global::google.protobuf.Wrappers.Descriptor, null);
    }

    private Int64Value() { }

    public static Int64Value DefaultInstance {
      get { return defaultInstance; }
    }

    public override Int64Value DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override Int64Value ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::google.protobuf.Wrappers.internal__static_google_protobuf_Int64Value__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<Int64Value, Int64Value.Builder> InternalFieldAccessors {
      get { return global::google.protobuf.Wrappers.internal__static_google_protobuf_Int64Value__FieldAccessorTable; }
    }

    public const int ValueFieldNumber = 1;

    /// <summary>
    /// Separates "set to 0" from "not set". Only a set field is serialized, so HasValue survives a
    /// round trip.
    /// </summary>
    private bool hasValue;

    private long value_ = 0L;

    public bool HasValue {
      get { return hasValue; }
    }

    public long Value {
      get { return value_; }
    }

    public override bool IsInitialized {
      get {
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills memoizedSerializedSize before output begins; the return value is ignored here.
      CalcSerializedSize();
      string[] field_names = _int64ValueFieldNames;
      if (hasValue) {
        output.WriteInt64(1, field_names[0], Value);
      }
      UnknownFields.WriteTo(output);
    }

    private int memoizedSerializedSize = -1;

    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        return CalcSerializedSize();
      }
    }

    /// <summary>
    /// Example: Value 1 takes 1 tag byte plus 1 varint byte, 2 bytes in all. Value 300 needs 9 bits
    /// and so a 2-byte varint, 3 bytes in all. Value -1 takes the full 10-byte varint, 11 bytes in
    /// all. Unknown fields are added on top, and the total is then cached.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasValue) {
        size += pb::CodedOutputStream.ComputeInt64Size(1, Value);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// Every ParseFrom overload follows the same path: a new Builder, a MergeFrom of the input,
    /// then BuildParsed.
    /// </summary>
    public static Int64Value ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static Int64Value ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static Int64Value ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static Int64Value ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static Int64Value ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static Int64Value ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static Int64Value ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static Int64Value ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static Int64Value ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static Int64Value ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    private Int64Value MakeReadOnly() {
      return this;
    }

    /// <summary>
    /// A builder made here starts from the shared default instance. ToBuilder instead starts from
    /// this message.
    /// </summary>
    public static Builder CreateBuilder() { return new Builder(); }

    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(Int64Value prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<Int64Value, Int64Value.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      internal Builder(Int64Value cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;

      private Int64Value result;

      /// <summary>
      /// The flag is set false before MergeFrom(original) is called. That call runs PrepareBuilder
      /// again and must find the flag already cleared, or it would recurse without end.
      /// </summary>
      private Int64Value PrepareBuilder() {
        if (resultIsReadOnly) {
          Int64Value original = result;
          result = new Int64Value();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override Int64Value MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Reverts to the shared default without allocating, leaving any earlier built message
      /// intact.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::google.protobuf.Int64Value.Descriptor; }
      }

      public override Int64Value DefaultInstanceForType {
        get { return Int64Value.DefaultInstance; }
      }

      /// <summary>
      /// Marks result as handed out. A later setter or merge on this builder works on a fresh copy.
      /// </summary>
      public override Int64Value BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is Int64Value) {
          return MergeFrom((Int64Value) other);
        } else {
          // A message of another type is merged by the base class's general merge logic.
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(Int64Value other) {
        // Merging the shared default adds nothing, so the method returns before PrepareBuilder can
        // allocate.
        if (other == Int64Value.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasValue) {
          Value = other.Value;
        }
        // The other message's unknown fields are merged in as well, so they are kept in the
        // result.
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        // The loop ends when ReadTag returns false, which happens at the end of input.
        while (input.ReadTag(out tag, out field_name)) {
          // Named fields come in with tag 0. "value" maps to tag 8, and any other name becomes an
          // unknown field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_int64ValueFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _int64ValueFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // Tag 0 without a name is never a valid field, so an InvalidTag exception is thrown.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // Stops at an end-group tag, leaving the rest of the stream for the enclosing
              // message.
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
              // ReadInt64 writes straight into value_ by reference, and its boolean result sets
              // hasValue. Later occurrences overwrite earlier ones.
              result.hasValue = input.ReadInt64(ref result.value_);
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

      public long Value {
        get { return result.Value; }
        set { SetValue(value); }
      }

      public Builder SetValue(long value) {
        PrepareBuilder();
        result.hasValue = true;
        result.value_ = value;
        return this;
      }

      /// <summary>
      /// Returns the field to its unset state: HasValue false and Value 0.
      /// </summary>
      public Builder ClearValue() {
        PrepareBuilder();
        result.hasValue = false;
        result.value_ = 0L;
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
