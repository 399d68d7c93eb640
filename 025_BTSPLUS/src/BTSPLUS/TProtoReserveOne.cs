/*
 * Wraps one optional embedded TProtoStepReserve message, StepReserve as field 1, in an immutable
 * protocol-buffer message with a copy-on-write Builder. Parsing creates a Builder, reads tag 10
 * into a sub-builder for StepReserve, keeps any other tag or unknown field name as unknown fields,
 * and then builds. Setting replaces the embedded message, while merging combines it field by field
 * with any value already present, both in MergeFrom and when the field appears more than once in
 * the input. When StepReserve is unset its getter returns TProtoStepReserve.DefaultInstance rather
 * than null.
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
  /// Message TProtoReserveOne of PlusCmd.proto (BTSPLUS.PlusCmd). The project does not carry that .proto file: its fields are the ones
  /// the callers use, with their types, numbered as the descriptor in that holder records them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoReserveOne : pb::GeneratedMessage<TProtoReserveOne, TProtoReserveOne.Builder>, ProtoInterface {
    /// <summary>
    /// Empty shared instance; every new Builder starts from it, and merging it into a Builder
    /// changes nothing.
    /// </summary>
    private static readonly TProtoReserveOne defaultInstance;

    /// <summary>
    /// Single-entry name table searched with Array.BinarySearch when a reader supplies field names
    /// instead of tags.
    /// </summary>
    private static readonly string[] _tProtoReserveOneFieldNames;

    /// <summary>
    /// Tag 10 is field 1 with the length-delimited wire type ((1&lt;&lt;3)|2), the form embedded
    /// messages use.
    /// </summary>
    private static readonly uint[] _tProtoReserveOneFieldTags;

    static TProtoReserveOne() {
      defaultInstance = new TProtoReserveOne().MakeReadOnly();
      _tProtoReserveOneFieldNames = new string[] { "StepReserve",  };
      _tProtoReserveOneFieldTags = new uint[] { 10,  };
      // Touches the PlusCmd descriptor so that class's static initializer runs first; the
      // comparison itself is unused.
      object.ReferenceEquals(global::BTSPLUS.PlusCmd.Descriptor, null);
    }

    private TProtoReserveOne() { }

    public static TProtoReserveOne DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoReserveOne DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoReserveOne ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.PlusCmd.internal__static_BTSPLUS_TProtoReserveOne__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoReserveOne, TProtoReserveOne.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.PlusCmd.internal__static_BTSPLUS_TProtoReserveOne__FieldAccessorTable; }
    }

    public const int StepReserveFieldNumber = 1;

    /// <summary>
    /// This flag, not a null check on stepReserve_, decides whether the field is written and
    /// counted in the size.
    /// </summary>
    private bool hasStepReserve;

    /// <summary>
    /// Null on a fresh message and after ClearStepReserve; the StepReserve getter covers that case.
    /// </summary>
    private global::BTSPLUS.TProtoStepReserve stepReserve_;

    public bool HasStepReserve {
      get { return hasStepReserve; }
    }

    /// <summary>
    /// Never returns null: an unset field reads as the default TProtoStepReserve, so callers use
    /// HasStepReserve to tell an absent value from an empty one.
    /// </summary>
    public global::BTSPLUS.TProtoStepReserve StepReserve {
      get { return stepReserve_ ?? global::BTSPLUS.TProtoStepReserve.DefaultInstance; }
    }

    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Writes StepReserve as a length-prefixed embedded message only when present, then the
    /// preserved unknown fields.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _tProtoReserveOneFieldNames;
      if (hasStepReserve) {
        output.WriteMessage(1, field_names[0], StepReserve);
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
    /// The embedded message costs one tag byte, a varint length and its own serialized size; for
    /// example a StepReserve of 20 bytes adds 1 + 1 + 20 = 22. The total is memoized, so it is
    /// computed once per instance.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasStepReserve) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, StepReserve);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// Each overload runs the same sequence: a fresh Builder, a merge of the input, then
    /// BuildParsed.
    /// </summary>
    public static TProtoReserveOne ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoReserveOne ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoReserveOne ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoReserveOne ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoReserveOne ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoReserveOne ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TProtoReserveOne ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoReserveOne ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Expects a varint length before the message bytes and stops at that length, so one stream can
    /// carry consecutive messages.
    /// </summary>
    public static TProtoReserveOne ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static TProtoReserveOne ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    private TProtoReserveOne MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(TProtoReserveOne prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoReserveOne, TProtoReserveOne.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      internal Builder(TProtoReserveOne cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;

      private TProtoReserveOne result;

      /// <summary>
      /// Replaces a shared result with a new message and merges the old content into it before the
      /// first change. resultIsReadOnly is cleared before the merge because MergeFrom calls back
      /// into this method and would otherwise copy again without end.
      /// </summary>
      private TProtoReserveOne PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoReserveOne original = result;
          result = new TProtoReserveOne();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TProtoReserveOne MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Drops back to the shared default without touching the previous result, which may already
      /// belong to a built message.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared by both builders; an editable one is merged into a new
      /// Builder so edits on one builder never show in the other.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.TProtoReserveOne.Descriptor; }
      }

      public override TProtoReserveOne DefaultInstanceForType {
        get { return TProtoReserveOne.DefaultInstance; }
      }

      /// <summary>
      /// Returns the result without an initialization check and marks it shared; the next setter
      /// then copies instead of altering the returned message.
      /// </summary>
      public override TProtoReserveOne BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoReserveOne) {
          return MergeFrom((TProtoReserveOne) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// StepReserve is merged, not replaced, so fields of an existing embedded value survive
      /// unless other sets them; passing the default instance returns without changes.
      /// </summary>
      public override Builder MergeFrom(TProtoReserveOne other) {
        if (other == TProtoReserveOne.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasStepReserve) {
          MergeStepReserve(other.StepReserve);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Loops until ReadTag reports the end. Name-based readers give tag 0 plus a name, which is
      /// mapped to a tag through the sorted tables or else kept as an unknown field. Tag 0 with no
      /// name throws, an end-group tag returns early after saving unknown fields, and unrecognized
      /// tags go to a lazily created unknown-field builder that starts from the existing unknown
      /// fields.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoReserveOneFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoReserveOneFieldTags[field_ordinal];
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
              // Seeds the sub-builder with the value already present, if any, so a second
              // occurrence of tag 10 merges into the first instead of replacing it.
              global::BTSPLUS.TProtoStepReserve.Builder subBuilder = global::BTSPLUS.TProtoStepReserve.CreateBuilder();
              if (result.hasStepReserve) {
                subBuilder.MergeFrom(StepReserve);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              // Goes through the StepReserve setter, which sets the presence flag and rejects
              // null.
              StepReserve = subBuilder.BuildPartial();
              break;
            }
          }
        }

        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      /// <summary>
      /// Reads straight from result, so it never triggers the copy in PrepareBuilder.
      /// </summary>
      public bool HasStepReserve {
        get { return result.hasStepReserve; }
      }

      public global::BTSPLUS.TProtoStepReserve StepReserve {
        get { return result.StepReserve; }
        set { SetStepReserve(value); }
      }

      /// <summary>
      /// Null is rejected before any copy of the result is made; the given message is stored by
      /// reference.
      /// </summary>
      public Builder SetStepReserve(global::BTSPLUS.TProtoStepReserve value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasStepReserve = true;
        result.stepReserve_ = value;
        return this;
      }

      /// <summary>
      /// Stores the message returned by builderForValue.Build() at the time of the call.
      /// </summary>
      public Builder SetStepReserve(global::BTSPLUS.TProtoStepReserve.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasStepReserve = true;
        result.stepReserve_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// If a StepReserve is already set and is not the default instance, a new builder is seeded
      /// with it and value is merged on top; if the field is unset or holds the default, value is
      /// stored as given. Either way the field ends up present.
      /// </summary>
      public Builder MergeStepReserve(global::BTSPLUS.TProtoStepReserve value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasStepReserve &&
            result.stepReserve_ != global::BTSPLUS.TProtoStepReserve.DefaultInstance) {
            result.stepReserve_ = global::BTSPLUS.TProtoStepReserve.CreateBuilder(result.stepReserve_).MergeFrom(value).BuildPartial();
        } else {
          result.stepReserve_ = value;
        }
        result.hasStepReserve = true;
        return this;
      }

      /// <summary>
      /// Stores null; the getter then falls back to the default instance and the field is no longer
      /// written.
      /// </summary>
      public Builder ClearStepReserve() {
        PrepareBuilder();
        result.hasStepReserve = false;
        result.stepReserve_ = null;
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
