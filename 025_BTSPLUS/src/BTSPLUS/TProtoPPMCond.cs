/*
 * Holds one immutable protocol-buffer message with five optional sub-message fields, and a Builder
 * that is the only way to fill it. Parsing goes ParseFrom → Builder.MergeFrom(stream) → per-tag
 * merge into the builder's private result → BuildParsed. Writing goes WriteTo → CalcSerializedSize
 * → one length-delimited record per set field, then any unknown fields. The builder shares its
 * result with built messages until the next change, and copies it before any write through
 * PrepareBuilder. Each field pairs a has-flag with a reference, and the flag alone decides whether
 * the field is written or merged.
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
  /// Message TProtoPPMCond of StepInfo.proto (BTSPLUS.StepInfo), fields and numbers as its embedded descriptor gives them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoPPMCond : pb::GeneratedMessage<TProtoPPMCond, TProtoPPMCond.Builder>, ProtoInterface {
    /// <summary>
    /// Shared empty message, created once by the static constructor. Getters of unset fields in
    /// other types, builders after Clear, and the early exit in MergeFrom all compare against or
    /// hand out this one reference.
    /// </summary>
    private static readonly TProtoPPMCond defaultInstance;

    /// <summary>
    /// Field names in ordinal sort order. MergeFrom binary-searches this array, so any new name
    /// must keep the order and stay aligned with _tProtoPPMCondFieldTags.
    /// </summary>
    private static readonly string[] _tProtoPPMCondFieldNames;

    /// <summary>
    /// Wire tags parallel to the names: field number shifted left by three, OR'd with wire type 2
    /// (length-delimited). For example F3 gives 3&lt;&lt;3|2 = 26.
    /// </summary>
    private static readonly uint[] _tProtoPPMCondFieldTags;

    static TProtoPPMCond() {
      defaultInstance = new TProtoPPMCond().MakeReadOnly();
      _tProtoPPMCondFieldNames = new string[] { "F1", "F2", "F3", "F4", "F5",  };
      _tProtoPPMCondFieldTags = new uint[] { 10, 18, 26, 34, 42,  };
      // Reads StepInfo.Descriptor only so that type's static setup runs when this class is first
      // used; the result is thrown away.
      object.ReferenceEquals(global::BTSPLUS.StepInfo.Descriptor, null);
    }

    /// <summary>
    /// Private, so instances come only from the static constructor or from Builder.PrepareBuilder.
    /// </summary>
    private TProtoPPMCond() { }

    public static TProtoPPMCond DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoPPMCond DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoPPMCond ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.StepInfo.internal__static_BTSPLUS_TProtoPPMCond__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoPPMCond, TProtoPPMCond.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.StepInfo.internal__static_BTSPLUS_TProtoPPMCond__FieldAccessorTable; }
    }

    public const int F1FieldNumber = 1;

    /// <summary>
    /// Presence flag. It is set by the builder's Set/Merge methods and cleared by Clear,
    /// independent of whether f1_ holds the default instance.
    /// </summary>
    private bool hasF1;

    private global::BTSPLUS.TProtoUpLowerLimit f1_;

    public bool HasF1 {
      get { return hasF1; }
    }

    /// <summary>
    /// Never returns null: an unset field yields the sub-type's DefaultInstance, so callers must
    /// use HasF1 to tell unset from set-to-empty.
    /// </summary>
    public global::BTSPLUS.TProtoUpLowerLimit F1 {
      get { return f1_ ?? global::BTSPLUS.TProtoUpLowerLimit.DefaultInstance; }
    }

    public const int F2FieldNumber = 2;

    private bool hasF2;

    private global::BTSPLUS.TProtoUpLowerLimit f2_;

    public bool HasF2 {
      get { return hasF2; }
    }

    public global::BTSPLUS.TProtoUpLowerLimit F2 {
      get { return f2_ ?? global::BTSPLUS.TProtoUpLowerLimit.DefaultInstance; }
    }

    public const int F3FieldNumber = 3;

    private bool hasF3;

    private global::BTSPLUS.TProtoContinuous f3_;

    public bool HasF3 {
      get { return hasF3; }
    }

    public global::BTSPLUS.TProtoContinuous F3 {
      get { return f3_ ?? global::BTSPLUS.TProtoContinuous.DefaultInstance; }
    }

    public const int F4FieldNumber = 4;

    private bool hasF4;

    private global::BTSPLUS.TProtoSuddenChange f4_;

    public bool HasF4 {
      get { return hasF4; }
    }

    public global::BTSPLUS.TProtoSuddenChange F4 {
      get { return f4_ ?? global::BTSPLUS.TProtoSuddenChange.DefaultInstance; }
    }

    public const int F5FieldNumber = 5;

    private bool hasF5;

    private global::BTSPLUS.TProtoSuddenChange f5_;

    public bool HasF5 {
      get { return hasF5; }
    }

    public global::BTSPLUS.TProtoSuddenChange F5 {
      get { return f5_ ?? global::BTSPLUS.TProtoSuddenChange.DefaultInstance; }
    }

    /// <summary>
    /// Always true; none of the five sub-messages is checked.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills memoizedSerializedSize before writing; the fields below are then written only when
      // their flag is set, in field-number order.
      CalcSerializedSize();
      string[] field_names = _tProtoPPMCondFieldNames;
      if (hasF1) {
        output.WriteMessage(1, field_names[0], F1);
      }
      if (hasF2) {
        output.WriteMessage(2, field_names[1], F2);
      }
      if (hasF3) {
        output.WriteMessage(3, field_names[2], F3);
      }
      if (hasF4) {
        output.WriteMessage(4, field_names[3], F4);
      }
      if (hasF5) {
        output.WriteMessage(5, field_names[4], F5);
      }
      // Unknown fields kept from parsing are written after the known ones, so a round trip keeps
      // data this type does not recognise.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means "not yet computed". Once CalcSerializedSize stores a value, it is returned on every
    /// later call without recounting.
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
    /// Sums the tagged, length-prefixed size of each set field plus the unknown fields. For
    /// example, only F1 set with an empty sub-message gives 1 tag byte + 1 length byte = 2.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasF1) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, F1);
      }
      if (hasF2) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, F2);
      }
      if (hasF3) {
        size += pb::CodedOutputStream.ComputeMessageSize(3, F3);
      }
      if (hasF4) {
        size += pb::CodedOutputStream.ComputeMessageSize(4, F4);
      }
      if (hasF5) {
        size += pb::CodedOutputStream.ComputeMessageSize(5, F5);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// Every ParseFrom overload runs the same path: a fresh builder merges the whole input, then
    /// BuildParsed turns it into the message.
    /// </summary>
    public static TProtoPPMCond ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoPPMCond ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoPPMCond ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoPPMCond ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoPPMCond ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoPPMCond ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TProtoPPMCond ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoPPMCond ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// The delimited variants first read a varint length and then parse exactly that many bytes, so
    /// several messages can follow each other on one stream.
    /// </summary>
    public static TProtoPPMCond ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static TProtoPPMCond ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Returns the same object unchanged; read-only behaviour comes from the builder's
    /// resultIsReadOnly flag, not from any change here.
    /// </summary>
    private TProtoPPMCond MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    /// <summary>
    /// The new builder shares this instance and copies it only on the first change, so ToBuilder
    /// costs nothing until a setter is called.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(TProtoPPMCond prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoPPMCond, TProtoPPMCond.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      /// <summary>
      /// Starts by sharing the default instance, flagged read-only so that the first write
      /// allocates a private copy.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      internal Builder(TProtoPPMCond cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result may also be held outside this builder (the default instance, a
      /// prototype, or a message already built). While true, result must not be mutated in place.
      /// </summary>
      private bool resultIsReadOnly;

      private TProtoPPMCond result;

      /// <summary>
      /// Copy-on-write step that every mutator calls first. When result is shared, a new empty
      /// message is made and the old contents are merged into it. Starting from DefaultInstance,
      /// that merge returns at once, so the copy stays empty.
      /// </summary>
      private TProtoPPMCond PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoPPMCond original = result;
          result = new TProtoPPMCond();
          resultIsReadOnly = false;
          // Runs after the flag is cleared, so the nested PrepareBuilder call inside MergeFrom
          // sees a private result and does not copy again.
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TProtoPPMCond MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Drops all fields by pointing back at the shared default instance; no allocation happens
      /// until the next change.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared by both builders because either one copies it before
      /// writing. A private result has to be copied now so the two builders stay independent.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.TProtoPPMCond.Descriptor; }
      }

      public override TProtoPPMCond DefaultInstanceForType {
        get { return TProtoPPMCond.DefaultInstance; }
      }

      /// <summary>
      /// Marks result as shared and hands it out, so later changes on this builder copy first and
      /// never alter the returned message. Calling it twice without changes returns the same
      /// object.
      /// </summary>
      public override TProtoPPMCond BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Same-type messages take the typed field-by-field path; any other IMessage goes to the base
      /// class.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoPPMCond) {
          return MergeFrom((TProtoPPMCond) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(TProtoPPMCond other) {
        // Reference check only: merging the shared empty instance changes nothing, so even the
        // copy-on-write step is skipped.
        if (other == TProtoPPMCond.DefaultInstance) return this;
        PrepareBuilder();
        // Only fields present in other are merged, and through MergeFx, so a set sub-message is
        // combined with the existing one rather than replacing it.
        if (other.HasF1) {
          MergeF1(other.F1);
        }
        if (other.HasF2) {
          MergeF2(other.F2);
        }
        if (other.HasF3) {
          MergeF3(other.F3);
        }
        if (other.HasF4) {
          MergeF4(other.F4);
        }
        if (other.HasF5) {
          MergeF5(other.F5);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        // Created only when the first unrecognised field turns up, seeded with the unknown fields
        // already held, and stored back once parsing stops.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        // Reads until the input reports no further tag, which for binary input means end of data
        // or end of the enclosing length limit.
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a name comes from input that identifies fields by name. The name is
          // mapped to its binary tag so the switch below handles both forms alike.
          if(tag == 0 && field_name != null) {
            // Ordinal comparison matches the sort order of _tProtoPPMCondFieldNames. A miss
            // returns a negative index, and the field is then kept as unknown.
            int field_ordinal = global::System.Array.BinarySearch(_tProtoPPMCondFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoPPMCondFieldTags[field_ordinal];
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
              // A zero tag with no name cannot be a real field and stops the parse with an
              // exception.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it sits inside a group. Unknown fields
              // gathered so far are saved before the early return.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // Any other unrecognised tag is read and kept in the unknown set, not dropped, so
              // WriteTo can emit it again.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            // Tag 10 is F1. When F1 is already set, the incoming bytes are merged on top of it, so
            // a field that appears twice in the input is combined, not overwritten.
            case 10: {
              global::BTSPLUS.TProtoUpLowerLimit.Builder subBuilder = global::BTSPLUS.TProtoUpLowerLimit.CreateBuilder();
              if (result.hasF1) {
                subBuilder.MergeFrom(F1);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              // Assigning through the F1 property calls SetF1, which also sets hasF1 and runs the
              // copy-on-write check.
              F1 = subBuilder.BuildPartial();
              break;
            }
            case 18: {
              global::BTSPLUS.TProtoUpLowerLimit.Builder subBuilder = global::BTSPLUS.TProtoUpLowerLimit.CreateBuilder();
              if (result.hasF2) {
                subBuilder.MergeFrom(F2);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              F2 = subBuilder.BuildPartial();
              break;
            }
            case 26: {
              global::BTSPLUS.TProtoContinuous.Builder subBuilder = global::BTSPLUS.TProtoContinuous.CreateBuilder();
              if (result.hasF3) {
                subBuilder.MergeFrom(F3);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              F3 = subBuilder.BuildPartial();
              break;
            }
            case 34: {
              global::BTSPLUS.TProtoSuddenChange.Builder subBuilder = global::BTSPLUS.TProtoSuddenChange.CreateBuilder();
              if (result.hasF4) {
                subBuilder.MergeFrom(F4);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              F4 = subBuilder.BuildPartial();
              break;
            }
            case 42: {
              global::BTSPLUS.TProtoSuddenChange.Builder subBuilder = global::BTSPLUS.TProtoSuddenChange.CreateBuilder();
              if (result.hasF5) {
                subBuilder.MergeFrom(F5);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              F5 = subBuilder.BuildPartial();
              break;
            }
          }
        }

        // Reached when the input ends without an end-group tag; unknown fields are attached only
        // if at least one was seen.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasF1 {
        get { return result.hasF1; }
      }

      public global::BTSPLUS.TProtoUpLowerLimit F1 {
        get { return result.F1; }
        set { SetF1(value); }
      }

      /// <summary>
      /// Rejects null, then replaces F1 outright with the given reference, discarding any earlier
      /// value.
      /// </summary>
      public Builder SetF1(global::BTSPLUS.TProtoUpLowerLimit value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasF1 = true;
        result.f1_ = value;
        return this;
      }

      /// <summary>
      /// Builds the given builder immediately and stores the resulting message; later changes to
      /// that builder do not reach F1.
      /// </summary>
      public Builder SetF1(global::BTSPLUS.TProtoUpLowerLimit.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasF1 = true;
        result.f1_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Merges when F1 already holds a non-default value: a sub-builder seeded from the current
      /// value takes in value field by field. Otherwise value is stored as is, since there is
      /// nothing to combine with.
      /// </summary>
      public Builder MergeF1(global::BTSPLUS.TProtoUpLowerLimit value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasF1 &&
            result.f1_ != global::BTSPLUS.TProtoUpLowerLimit.DefaultInstance) {
            result.f1_ = global::BTSPLUS.TProtoUpLowerLimit.CreateBuilder(result.f1_).MergeFrom(value).BuildPartial();
        } else {
          result.f1_ = value;
        }
        result.hasF1 = true;
        return this;
      }

      /// <summary>
      /// Setting the reference to null makes the F1 getter fall back to the default instance, and
      /// the cleared flag keeps F1 out of WriteTo and size counting.
      /// </summary>
      public Builder ClearF1() {
        PrepareBuilder();
        result.hasF1 = false;
        result.f1_ = null;
        return this;
      }

      public bool HasF2 {
        get { return result.hasF2; }
      }

      public global::BTSPLUS.TProtoUpLowerLimit F2 {
        get { return result.F2; }
        set { SetF2(value); }
      }

      /// <summary>
      /// F2 has the same type as F1 and follows the same set, merge and clear rules on its own flag
      /// and reference.
      /// </summary>
      public Builder SetF2(global::BTSPLUS.TProtoUpLowerLimit value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasF2 = true;
        result.f2_ = value;
        return this;
      }

      public Builder SetF2(global::BTSPLUS.TProtoUpLowerLimit.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasF2 = true;
        result.f2_ = builderForValue.Build();
        return this;
      }

      public Builder MergeF2(global::BTSPLUS.TProtoUpLowerLimit value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasF2 &&
            result.f2_ != global::BTSPLUS.TProtoUpLowerLimit.DefaultInstance) {
            result.f2_ = global::BTSPLUS.TProtoUpLowerLimit.CreateBuilder(result.f2_).MergeFrom(value).BuildPartial();
        } else {
          result.f2_ = value;
        }
        result.hasF2 = true;
        return this;
      }

      public Builder ClearF2() {
        PrepareBuilder();
        result.hasF2 = false;
        result.f2_ = null;
        return this;
      }

      public bool HasF3 {
        get { return result.hasF3; }
      }

      public global::BTSPLUS.TProtoContinuous F3 {
        get { return result.F3; }
        set { SetF3(value); }
      }

      /// <summary>
      /// F3 uses the continuous sub-message type. Its setters replace the value and reject null,
      /// like those of F1.
      /// </summary>
      public Builder SetF3(global::BTSPLUS.TProtoContinuous value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasF3 = true;
        result.f3_ = value;
        return this;
      }

      public Builder SetF3(global::BTSPLUS.TProtoContinuous.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasF3 = true;
        result.f3_ = builderForValue.Build();
        return this;
      }

      public Builder MergeF3(global::BTSPLUS.TProtoContinuous value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasF3 &&
            result.f3_ != global::BTSPLUS.TProtoContinuous.DefaultInstance) {
            result.f3_ = global::BTSPLUS.TProtoContinuous.CreateBuilder(result.f3_).MergeFrom(value).BuildPartial();
        } else {
          result.f3_ = value;
        }
        result.hasF3 = true;
        return this;
      }

      public Builder ClearF3() {
        PrepareBuilder();
        result.hasF3 = false;
        result.f3_ = null;
        return this;
      }

      public bool HasF4 {
        get { return result.hasF4; }
      }

      public global::BTSPLUS.TProtoSuddenChange F4 {
        get { return result.F4; }
        set { SetF4(value); }
      }

      /// <summary>
      /// F4 and F5 share one sub-message type but are separate fields with separate tags (34 and
      /// 42) and separate flags.
      /// </summary>
      public Builder SetF4(global::BTSPLUS.TProtoSuddenChange value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasF4 = true;
        result.f4_ = value;
        return this;
      }

      public Builder SetF4(global::BTSPLUS.TProtoSuddenChange.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasF4 = true;
        result.f4_ = builderForValue.Build();
        return this;
      }

      public Builder MergeF4(global::BTSPLUS.TProtoSuddenChange value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasF4 &&
            result.f4_ != global::BTSPLUS.TProtoSuddenChange.DefaultInstance) {
            result.f4_ = global::BTSPLUS.TProtoSuddenChange.CreateBuilder(result.f4_).MergeFrom(value).BuildPartial();
        } else {
          result.f4_ = value;
        }
        result.hasF4 = true;
        return this;
      }

      public Builder ClearF4() {
        PrepareBuilder();
        result.hasF4 = false;
        result.f4_ = null;
        return this;
      }

      public bool HasF5 {
        get { return result.hasF5; }
      }

      public global::BTSPLUS.TProtoSuddenChange F5 {
        get { return result.F5; }
        set { SetF5(value); }
      }

      public Builder SetF5(global::BTSPLUS.TProtoSuddenChange value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasF5 = true;
        result.f5_ = value;
        return this;
      }

      public Builder SetF5(global::BTSPLUS.TProtoSuddenChange.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasF5 = true;
        result.f5_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Same merge rule as MergeF1: combine with an existing non-default value, otherwise store
      /// value directly. hasF5 is set in both branches.
      /// </summary>
      public Builder MergeF5(global::BTSPLUS.TProtoSuddenChange value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasF5 &&
            result.f5_ != global::BTSPLUS.TProtoSuddenChange.DefaultInstance) {
            result.f5_ = global::BTSPLUS.TProtoSuddenChange.CreateBuilder(result.f5_).MergeFrom(value).BuildPartial();
        } else {
          result.f5_ = value;
        }
        result.hasF5 = true;
        return this;
      }

      /// <summary>
      /// Clears only F5; the other four fields and the unknown fields stay unchanged.
      /// </summary>
      public Builder ClearF5() {
        PrepareBuilder();
        result.hasF5 = false;
        result.f5_ = null;
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
