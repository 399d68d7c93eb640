/*
 * Defines an immutable protocol-buffer message with three optional fields, two holding FloatValue
 * and one holding UInt32Value, along with the builder that produces it. Parsing goes through a
 * fresh Builder. Its MergeFrom reads tags from a coded stream into a private result instance, and
 * BuildParsed then hands that instance out. Serialization walks the same fields in field-number
 * order, using WriteTo and a cached size. A Builder shares its result with the message it started
 * from until the first change, when PrepareBuilder copies it, so a message already handed out is
 * not altered by later builder calls. The names, tags, field numbers and parse cases must stay
 * aligned with each other.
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
  /// Message TProtoSuperDiff of StepInfo.proto (BTSPLUS.StepInfo), fields and numbers as its embedded descriptor gives them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoSuperDiff : pb::GeneratedMessage<TProtoSuperDiff, TProtoSuperDiff.Builder>, ProtoInterface {
    /// <summary>
    /// The one shared empty instance, with every field unset. DefaultInstance returns it, new
    /// builders start from it, and MergeFrom treats a reference to it as nothing to merge.
    /// </summary>
    private static readonly TProtoSuperDiff defaultInstance;

    /// <summary>
    /// Names are kept in ordinal (case-sensitive) order, so "VolAbs" and "VolPer" come before
    /// "liveTime". The parse loop binary-searches this array, so a new name must go in at its
    /// sorted place and its tag at the same index.
    /// </summary>
    private static readonly string[] _tProtoSuperDiffFieldNames;

    /// <summary>
    /// Holds the tag for each name at the same index. Each tag is the field number times 8 plus
    /// wire type 2 (length-delimited), so field 3 gives 3*8+2 = 26.
    /// </summary>
    private static readonly uint[] _tProtoSuperDiffFieldTags;

    static TProtoSuperDiff() {
      // MakeReadOnly has nothing to freeze in this type, so this simply stores the blank instance.
      defaultInstance = new TProtoSuperDiff().MakeReadOnly();
      _tProtoSuperDiffFieldNames = new string[] { "VolAbs", "VolPer", "liveTime",  };
      _tProtoSuperDiffFieldTags = new uint[] { 10, 18, 26,  };
      // Reading StepInfo.Descriptor forces StepInfo's static initialization to run; the comparison
      // result is discarded.
      object.ReferenceEquals(global::BTSPLUS.StepInfo.Descriptor, null);
    }

    /// <summary>
    /// Private, so instances come only from the static default or from a Builder.
    /// </summary>
    private TProtoSuperDiff() { }

    public static TProtoSuperDiff DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoSuperDiff DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoSuperDiff ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.StepInfo.internal__static_BTSPLUS_TProtoSuperDiff__Descriptor; }
    }

    /// <summary>
    /// Hands the base class the per-field accessor table held by StepInfo.
    /// </summary>
    protected override pb::FieldAccess.FieldAccessorTable<TProtoSuperDiff, TProtoSuperDiff.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.StepInfo.internal__static_BTSPLUS_TProtoSuperDiff__FieldAccessorTable; }
    }

    public const int VolAbsFieldNumber = 1;

    /// <summary>
    /// The presence flag alone decides whether VolAbs is written, counted in the size or merged,
    /// independently of the stored value.
    /// </summary>
    private bool hasVolAbs;

    /// <summary>
    /// Null while unset or after ClearVolAbs; the getter substitutes FloatValue.DefaultInstance, so
    /// callers never receive null.
    /// </summary>
    private global::google.protobuf.FloatValue volAbs_;

    public bool HasVolAbs {
      get { return hasVolAbs; }
    }

    public global::google.protobuf.FloatValue VolAbs {
      get { return volAbs_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    public const int VolPerFieldNumber = 2;

    private bool hasVolPer;

    private global::google.protobuf.FloatValue volPer_;

    public bool HasVolPer {
      get { return hasVolPer; }
    }

    public global::google.protobuf.FloatValue VolPer {
      get { return volPer_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    public const int LiveTimeFieldNumber = 3;

    private bool hasLiveTime;

    /// <summary>
    /// Same null-until-set rule as volAbs_, with UInt32Value.DefaultInstance as the substitute.
    /// </summary>
    private global::google.protobuf.UInt32Value liveTime_;

    public bool HasLiveTime {
      get { return hasLiveTime; }
    }

    public global::google.protobuf.UInt32Value LiveTime {
      get { return liveTime_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    /// <summary>
    /// No field is checked, so every instance reports itself initialized, the default one included.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Writes present fields in ascending field number, each as a length-delimited sub-message,
    /// then appends any unknown fields kept from parsing so that they survive a round trip.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills the size cache before writing; the returned value is not used here.
      CalcSerializedSize();
      string[] field_names = _tProtoSuperDiffFieldNames;
      if (hasVolAbs) {
        output.WriteMessage(1, field_names[0], VolAbs);
      }
      if (hasVolPer) {
        output.WriteMessage(2, field_names[1], VolPer);
      }
      if (hasLiveTime) {
        output.WriteMessage(3, field_names[2], LiveTime);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means the size has not been computed yet. A real size is never negative, so the marker
    /// cannot clash with one.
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
    /// Sums the tagged size of each present field plus the unknown fields and stores the total. An
    /// instance with nothing set and no unknown fields comes to 0, and later calls return the
    /// stored value.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasVolAbs) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, VolAbs);
      }
      if (hasVolPer) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, VolPer);
      }
      if (hasLiveTime) {
        size += pb::CodedOutputStream.ComputeMessageSize(3, LiveTime);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// All ParseFrom overloads follow one path: a fresh builder merges the whole input and
    /// BuildParsed returns the result. They differ only in input source and extension registry.
    /// </summary>
    public static TProtoSuperDiff ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoSuperDiff ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoSuperDiff ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoSuperDiff ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoSuperDiff ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoSuperDiff ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TProtoSuperDiff ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoSuperDiff ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// The delimited variants first read a length prefix and then only that many bytes, so several
    /// messages can be read one after another from one stream.
    /// </summary>
    public static TProtoSuperDiff ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static TProtoSuperDiff ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Called by BuildPartial and by the static constructor; it returns the same instance
    /// unchanged.
    /// </summary>
    private TProtoSuperDiff MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    /// <summary>
    /// The builder shares this instance until its first change, so converting costs no copy and
    /// leaves this message as it is.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(TProtoSuperDiff prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoSuperDiff, TProtoSuperDiff.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      /// <summary>
      /// Starts from the shared default, marked read-only so that the first change makes a private
      /// copy.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// Shares cloneFrom without copying it; PrepareBuilder copies it on the first write.
      /// </summary>
      internal Builder(TProtoSuperDiff cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result may also be held elsewhere: the default, a prototype, or a message
      /// already returned by BuildPartial. Every mutator goes through PrepareBuilder, which checks
      /// this flag.
      /// </summary>
      private bool resultIsReadOnly;

      private TProtoSuperDiff result;

      /// <summary>
      /// Copy-on-write step: swaps in a new blank instance and merges the shared one into it. The
      /// flag is cleared before MergeFrom because MergeFrom calls PrepareBuilder again and would
      /// otherwise recurse. When the original is the default instance, MergeFrom returns at once
      /// and the copy stays blank.
      /// </summary>
      private TProtoSuperDiff PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoSuperDiff original = result;
          result = new TProtoSuperDiff();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TProtoSuperDiff MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Swaps back to the shared default without allocating; a message built earlier keeps its
      /// contents.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can also be shared by the clone. A private result is copied by merging
      /// it into a fresh builder, so the two builders never share mutable state.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.TProtoSuperDiff.Descriptor; }
      }

      public override TProtoSuperDiff DefaultInstanceForType {
        get { return TProtoSuperDiff.DefaultInstance; }
      }

      /// <summary>
      /// Marks the result read-only and returns it. Any later change on this builder copies first,
      /// so the returned message keeps its contents. A second call with no changes in between
      /// returns the same instance.
      /// </summary>
      public override TProtoSuperDiff BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// A message of the same type takes the typed field-by-field merge; any other message goes to
      /// the base class merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoSuperDiff) {
          return MergeFrom((TProtoSuperDiff) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Merges only the fields that other has set. Message fields are combined through the Merge
      /// methods rather than replaced, and unknown fields are appended. Merging the default
      /// instance returns before PrepareBuilder, so a shared result stays shared.
      /// </summary>
      public override Builder MergeFrom(TProtoSuperDiff other) {
        if (other == TProtoSuperDiff.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasVolAbs) {
          MergeVolAbs(other.VolAbs);
        }
        if (other.HasVolPer) {
          MergeVolPer(other.VolPer);
        }
        if (other.HasLiveTime) {
          MergeLiveTime(other.LiveTime);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the stream reports its end, filling result in place. Unknown fields go
      /// into a builder created only on the first unknown tag and seeded with the existing
      /// UnknownFields, so earlier ones are kept.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a name comes from input that identifies fields by name. The name is
          // mapped to its tag by binary search over the sorted names; an unmatched name is kept as
          // an unknown field and the loop moves on.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoSuperDiffFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoSuperDiffFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // A zero tag with no name is not a valid field, so parsing stops with an exception.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is read as a group inside another;
              // unknown fields gathered so far are committed before returning.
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
            // Field 1: the sub-builder is seeded with any value already present, so a field that
            // appears twice in the input is merged rather than overwritten. It is then stored
            // through the VolAbs setter, which also sets the presence flag.
            case 10: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasVolAbs) {
                subBuilder.MergeFrom(VolAbs);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              VolAbs = subBuilder.BuildPartial();
              break;
            }
            // Field 2 gets the same merge-then-store handling.
            case 18: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasVolPer) {
                subBuilder.MergeFrom(VolPer);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              VolPer = subBuilder.BuildPartial();
              break;
            }
            // Field 3 uses UInt32Value with the same merge-then-store steps.
            case 26: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasLiveTime) {
                subBuilder.MergeFrom(LiveTime);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              LiveTime = subBuilder.BuildPartial();
              break;
            }
          }
        }

        // Commits unknown fields only if some were seen, so input without any leaves UnknownFields
        // untouched.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasVolAbs {
        get { return result.hasVolAbs; }
      }

      /// <summary>
      /// Reading does not trigger a copy; the setter goes through SetVolAbs and so rejects null.
      /// </summary>
      public global::google.protobuf.FloatValue VolAbs {
        get { return result.VolAbs; }
        set { SetVolAbs(value); }
      }

      /// <summary>
      /// Stores value by reference, replacing any earlier value instead of merging, and marks the
      /// field present. A null value throws before anything changes.
      /// </summary>
      public Builder SetVolAbs(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasVolAbs = true;
        result.volAbs_ = value;
        return this;
      }

      /// <summary>
      /// Stores the result of builderForValue.Build() taken at this call, not the builder itself.
      /// </summary>
      public Builder SetVolAbs(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasVolAbs = true;
        result.volAbs_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Combines with the existing value only when one is set and it is not the shared default;
      /// otherwise value is stored directly. Either way the field ends up present, even when value
      /// is the default instance.
      /// </summary>
      public Builder MergeVolAbs(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasVolAbs &&
            result.volAbs_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.volAbs_ = global::google.protobuf.FloatValue.CreateBuilder(result.volAbs_).MergeFrom(value).BuildPartial();
        } else {
          result.volAbs_ = value;
        }
        result.hasVolAbs = true;
        return this;
      }

      /// <summary>
      /// Drops both presence and value; afterwards the getter yields FloatValue.DefaultInstance and
      /// the field is left out of writes and size.
      /// </summary>
      public Builder ClearVolAbs() {
        PrepareBuilder();
        result.hasVolAbs = false;
        result.volAbs_ = null;
        return this;
      }

      public bool HasVolPer {
        get { return result.hasVolPer; }
      }

      public global::google.protobuf.FloatValue VolPer {
        get { return result.VolPer; }
        set { SetVolPer(value); }
      }

      /// <summary>
      /// Same replace-and-mark rule as SetVolAbs, for field 2.
      /// </summary>
      public Builder SetVolPer(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasVolPer = true;
        result.volPer_ = value;
        return this;
      }

      public Builder SetVolPer(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasVolPer = true;
        result.volPer_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Same rule as MergeVolAbs: merge into a non-default existing value, otherwise store value
      /// as it is.
      /// </summary>
      public Builder MergeVolPer(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasVolPer &&
            result.volPer_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.volPer_ = global::google.protobuf.FloatValue.CreateBuilder(result.volPer_).MergeFrom(value).BuildPartial();
        } else {
          result.volPer_ = value;
        }
        result.hasVolPer = true;
        return this;
      }

      public Builder ClearVolPer() {
        PrepareBuilder();
        result.hasVolPer = false;
        result.volPer_ = null;
        return this;
      }

      public bool HasLiveTime {
        get { return result.hasLiveTime; }
      }

      public global::google.protobuf.UInt32Value LiveTime {
        get { return result.LiveTime; }
        set { SetLiveTime(value); }
      }

      /// <summary>
      /// Replaces field 3 outright and marks it present; null throws first.
      /// </summary>
      public Builder SetLiveTime(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasLiveTime = true;
        result.liveTime_ = value;
        return this;
      }

      public Builder SetLiveTime(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasLiveTime = true;
        result.liveTime_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Merges into an existing non-default UInt32Value, otherwise stores value; the field is
      /// marked present in both cases.
      /// </summary>
      public Builder MergeLiveTime(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasLiveTime &&
            result.liveTime_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.liveTime_ = global::google.protobuf.UInt32Value.CreateBuilder(result.liveTime_).MergeFrom(value).BuildPartial();
        } else {
          result.liveTime_ = value;
        }
        result.hasLiveTime = true;
        return this;
      }

      /// <summary>
      /// After this, LiveTime reads as UInt32Value.DefaultInstance and is neither written nor
      /// merged.
      /// </summary>
      public Builder ClearLiveTime() {
        PrepareBuilder();
        result.hasLiveTime = false;
        result.liveTime_ = null;
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
