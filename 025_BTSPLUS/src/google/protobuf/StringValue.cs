/*
 * Carries one optional string as field 1 and reads and writes it as a protocol buffer message.
 * Instances are immutable once built. The nested Builder shares a starting message until its first
 * change, then copies it through MergeFrom. The static ParseFrom overloads push input through a
 * Builder's tag loop, which stores the string and keeps other fields as unknown fields. WriteTo
 * emits the string only when it was set, after the byte size has been computed and cached.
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
  /// Message StringValue of google/protobuf/wrappers.proto (google.protobuf.Wrappers), fields and numbers as its embedded descriptor gives them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class StringValue : pb::GeneratedMessage<StringValue, StringValue.Builder> {
    private static readonly StringValue defaultInstance;

    /// <summary>
    /// Must stay sorted ordinally because lookups use Array.BinarySearch. Each name lines up by
    /// index with its tag.
    /// </summary>
    private static readonly string[] _stringValueFieldNames;

    /// <summary>
    /// Tag 10 is field 1 with wire type 2 (length-delimited): 1*8+2 = 10.
    /// </summary>
    private static readonly uint[] _stringValueFieldTags;

    static StringValue() {
      defaultInstance = new StringValue().MakeReadOnly();
      _stringValueFieldNames = new string[] { "value",  };
      _stringValueFieldTags = new uint[] { 10,  };
      // Reading Wrappers.Descriptor triggers that class's static initialization, so the descriptor
      // and accessor table referenced below are available.
      object.ReferenceEquals(global::google.protobuf.Wrappers.Descriptor, null);
    }

    private StringValue() { }

    public static StringValue DefaultInstance {
      get { return defaultInstance; }
    }

    public override StringValue DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override StringValue ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::google.protobuf.Wrappers.internal__static_google_protobuf_StringValue__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<StringValue, StringValue.Builder> InternalFieldAccessors {
      get { return global::google.protobuf.Wrappers.internal__static_google_protobuf_StringValue__FieldAccessorTable; }
    }

    public const int ValueFieldNumber = 1;

    private bool hasValue;

    /// <summary>
    /// Starts as the empty string, not null, so Value is never null on an unset message.
    /// </summary>
    private string value_ = "";

    public bool HasValue {
      get { return hasValue; }
    }

    public string Value {
      get { return value_; }
    }

    /// <summary>
    /// There are no required fields, so this is always true.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Computes and caches the size before writing; the number returned is not used.
      CalcSerializedSize();
      string[] field_names = _stringValueFieldNames;
      if (hasValue) {
        output.WriteString(1, field_names[0], Value);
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
    /// Example: "abc" costs 1 tag byte, 1 length byte and 3 UTF-8 bytes, 5 in all. Unknown fields
    /// are added on top. The total is then stored so later calls skip the work.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasValue) {
        size += pb::CodedOutputStream.ComputeStringSize(1, Value);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    public static StringValue ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static StringValue ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static StringValue ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static StringValue ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static StringValue ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static StringValue ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static StringValue ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static StringValue ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Reads a length-prefixed message, which lets several messages be read in turn from one
    /// stream.
    /// </summary>
    public static StringValue ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static StringValue ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    private StringValue MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(StringValue prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<StringValue, StringValue.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// Shares cloneFrom without copying. The first change triggers PrepareBuilder, which copies
      /// it.
      /// </summary>
      internal Builder(StringValue cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;

      private StringValue result;

      /// <summary>
      /// Copy-on-write. Clearing resultIsReadOnly before MergeFrom(original) is needed because
      /// MergeFrom calls PrepareBuilder again; with the flag still set, the recursion would not
      /// stop.
      /// </summary>
      private StringValue PrepareBuilder() {
        if (resultIsReadOnly) {
          StringValue original = result;
          result = new StringValue();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override StringValue MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// Keeps sharing when result is read-only. Otherwise it copies, so later changes to either
      /// builder do not show in the other.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::google.protobuf.StringValue.Descriptor; }
      }

      public override StringValue DefaultInstanceForType {
        get { return StringValue.DefaultInstance; }
      }

      /// <summary>
      /// After the flag is set, the returned message is never changed by this builder, because
      /// every setter copies first.
      /// </summary>
      public override StringValue BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is StringValue) {
          return MergeFrom((StringValue) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// A set string in other replaces this builder's value. An unset one leaves it alone, and
      /// unknown fields are merged either way.
      /// </summary>
      public override Builder MergeFrom(StringValue other) {
        if (other == StringValue.DefaultInstance) return this;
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
        // Built only when the first unknown field shows up, starting from the unknown fields
        // already present. It is assigned back at the end.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // Inputs that name their fields pass tag 0 with a name. A match on "value" becomes tag
          // 10, and anything else is kept as an unknown field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_stringValueFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _stringValueFieldTags[field_ordinal];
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
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // End-group tag: this message was embedded as a group and is complete, so the method
              // returns and leaves the rest of the stream unread.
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
              // ReadString writes into value_ by reference, and its result sets hasValue. Repeated
              // occurrences leave the last string read.
              result.hasValue = input.ReadString(ref result.value_);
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

      public string Value {
        get { return result.Value; }
        set { SetValue(value); }
      }

      public Builder SetValue(string value) {
        // Null is rejected before PrepareBuilder, so a failed call makes no copy and leaves result
        // unchanged, and value_ never holds null.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasValue = true;
        result.value_ = value;
        return this;
      }

      /// <summary>
      /// Restores the empty string as well as clearing the flag, so Value stays non-null after
      /// clearing.
      /// </summary>
      public Builder ClearValue() {
        PrepareBuilder();
        result.hasValue = false;
        result.value_ = "";
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
