/*
 * Holds one optional 32-bit float as field 1 and converts it to and from the protocol buffer wire
 * format. A built message is never changed in place. All changes go through the nested Builder,
 * which shares an existing instance until the first change and then works on a private copy.
 * Parsing runs through a fresh Builder: its stream MergeFrom fills the field and keeps everything
 * else as unknown fields, and BuildParsed then returns the message. Writing caches the byte size
 * first, then emits the float only when it was set, followed by any kept unknown fields.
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
  /// Message FloatValue of google/protobuf/wrappers.proto (google.protobuf.Wrappers), fields and numbers as its embedded descriptor gives them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class FloatValue : pb::GeneratedMessage<FloatValue, FloatValue.Builder> {
    private static readonly FloatValue defaultInstance;

    /// <summary>
    /// Names must stay in ordinal order because the parser looks them up with Array.BinarySearch.
    /// The entry at index i pairs with the tag at index i in the tag array.
    /// </summary>
    private static readonly string[] _floatValueFieldNames;

    /// <summary>
    /// Tag 13 is field number 1 shifted left by three bits, ORed with wire type 5 (fixed 32-bit):
    /// 1*8+5 = 13.
    /// </summary>
    private static readonly uint[] _floatValueFieldTags;

    static FloatValue() {
      defaultInstance = new FloatValue().MakeReadOnly();
      _floatValueFieldNames = new string[] { "value",  };
      _floatValueFieldTags = new uint[] { 13,  };
      // Reading Wrappers.Descriptor runs that type's static initializer, so the descriptor and
      // accessor table returned below exist before first use. The comparison result is thrown
      // away.
      object.ReferenceEquals(global::google.protobuf.Wrappers.Descriptor, null);
    }

    private FloatValue() { }

    public static FloatValue DefaultInstance {
      get { return defaultInstance; }
    }

    public override FloatValue DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override FloatValue ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::google.protobuf.Wrappers.internal__static_google_protobuf_FloatValue__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<FloatValue, FloatValue.Builder> InternalFieldAccessors {
      get { return global::google.protobuf.Wrappers.internal__static_google_protobuf_FloatValue__FieldAccessorTable; }
    }

    public const int ValueFieldNumber = 1;

    /// <summary>
    /// Presence is tracked apart from value_. An explicitly set 0 is still written, while an unset
    /// field is skipped.
    /// </summary>
    private bool hasValue;

    private float value_ = 0F;

    public bool HasValue {
      get { return hasValue; }
    }

    public float Value {
      get { return value_; }
    }

    public override bool IsInitialized {
      get {
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills the size memo before any bytes are written; the returned number is not used here.
      CalcSerializedSize();
      string[] field_names = _floatValueFieldNames;
      if (hasValue) {
        output.WriteFloat(1, field_names[0], Value);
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
    /// Computes the size once and keeps it in memoizedSerializedSize, which relies on the message
    /// not changing after it is built. Example: a set float costs 1 tag byte plus 4 data bytes, 5
    /// in all, plus the size of any unknown fields.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasValue) {
        size += pb::CodedOutputStream.ComputeFloatSize(1, Value);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// Each overload merges its input into a new Builder that starts from the default instance,
    /// then calls BuildParsed to get the finished message.
    /// </summary>
    public static FloatValue ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static FloatValue ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static FloatValue ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static FloatValue ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static FloatValue ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static FloatValue ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static FloatValue ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static FloatValue ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static FloatValue ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static FloatValue ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Returns the same instance. Whether it may still be changed is tracked only by the Builder's
    /// resultIsReadOnly flag.
    /// </summary>
    private FloatValue MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(FloatValue prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<FloatValue, FloatValue.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      /// <summary>
      /// Shares DefaultInstance and marks it read-only, so nothing is allocated until the first
      /// setter or merge needs a private copy.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      internal Builder(FloatValue cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;

      private FloatValue result;

      /// <summary>
      /// Copy-on-write step that runs before every change. The flag must be cleared before
      /// MergeFrom(original): MergeFrom calls PrepareBuilder itself, and with the flag still set it
      /// would recurse without end.
      /// </summary>
      private FloatValue PrepareBuilder() {
        if (resultIsReadOnly) {
          FloatValue original = result;
          result = new FloatValue();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override FloatValue MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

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
        get { return global::google.protobuf.FloatValue.Descriptor; }
      }

      public override FloatValue DefaultInstanceForType {
        get { return FloatValue.DefaultInstance; }
      }

      /// <summary>
      /// Setting the flag hands result to the caller. Any later change on this builder first
      /// copies, so the returned message stays as it was.
      /// </summary>
      public override FloatValue BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is FloatValue) {
          return MergeFrom((FloatValue) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(FloatValue other) {
        // Merging the default changes nothing, so the method returns early without making a
        // private copy.
        if (other == FloatValue.DefaultInstance) return this;
        PrepareBuilder();
        // Only a set field overwrites. Merging a message with HasValue false keeps this builder's
        // current value.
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
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag that comes with a name means the input names its fields. The name is looked
          // up in the sorted table and replaced by its binary tag.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_floatValueFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _floatValueFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // A zero tag without a name is invalid, so parsing stops with an exception.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag closes this message when it is embedded as a group, so reading
              // stops here without consuming more of the stream.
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
              // ReadFloat stores into value_ by reference, and its boolean result becomes the
              // presence flag. If field 1 appears several times, the last one wins.
              result.hasValue = input.ReadFloat(ref result.value_);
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

      public float Value {
        get { return result.Value; }
        set { SetValue(value); }
      }

      public Builder SetValue(float value) {
        PrepareBuilder();
        result.hasValue = true;
        result.value_ = value;
        return this;
      }

      /// <summary>
      /// Marks the field unset and restores 0, so the next WriteTo emits nothing for it.
      /// </summary>
      public Builder ClearValue() {
        PrepareBuilder();
        result.hasValue = false;
        result.value_ = 0F;
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
