/*
 * Defines an immutable protocol-buffer message with a float, three wrapped floats, a wrapped
 * unsigned delay and a repeated list of TProtoLoopResiCurrSection entries, plus the Builder that
 * creates and edits it. A built message never changes, and every edit goes through Builder.
 * Builder shares its source message until the first change and then works on a private copy.
 * ParseFrom sends input through Builder.MergeFrom, which routes each wire tag to a field, and
 * BuildParsed freezes the result. WriteTo caches the size, then writes the fields in field-number
 * order and ends with any unknown fields kept from parsing.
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
  /// Message TProtoLoopResi of StepInfo.proto (BTSPLUS.StepInfo), fields and numbers as its embedded descriptor gives them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoLoopResi : pb::GeneratedMessage<TProtoLoopResi, TProtoLoopResi.Builder>, ProtoInterface {
    /// <summary>
    /// Shared empty message built once in the static constructor, with its list frozen. MergeFrom
    /// compares against it by reference to skip work, and a new Builder starts from it.
    /// </summary>
    private static readonly TProtoLoopResi defaultInstance;

    /// <summary>
    /// Names are sorted in ordinal order so MergeFrom can find them with Array.BinarySearch.
    /// WriteTo indexes this array by sorted position, so LoopResi is entry 1, not entry 0.
    /// </summary>
    private static readonly string[] _tProtoLoopResiFieldNames;

    /// <summary>
    /// Wire tags in the same order as the names; each is the field number shifted left three bits
    /// plus the wire type. CurrSections is 5&lt;&lt;3|2 = 42 and LoopResi is 1&lt;&lt;3|5 = 13, a
    /// 32-bit float. Reordering one array without the other maps names to the wrong fields.
    /// </summary>
    private static readonly uint[] _tProtoLoopResiFieldTags;

    /// <summary>
    /// Runs once before first use. The default instance is made read-only here, so any builder that
    /// starts from it copies before writing.
    /// </summary>
    static TProtoLoopResi() {
      defaultInstance = new TProtoLoopResi().MakeReadOnly();
      _tProtoLoopResiFieldNames = new string[] { "CurrSections", "LoopResi", "LoopResiDelay", "LoopResiDetalVol", "LoopResiDiffCur", "LoopResiDiffVol",  };
      _tProtoLoopResiFieldTags = new uint[] { 42, 13, 50, 18, 34, 26,  };
      // Reading StepInfo.Descriptor runs StepInfo's static initialization, so the descriptor and
      // accessor table returned below exist when first asked for. The comparison result is
      // discarded.
      object.ReferenceEquals(global::BTSPLUS.StepInfo.Descriptor, null);
    }

    /// <summary>
    /// Private, so instances come only from the default instance or from Builder.PrepareBuilder.
    /// </summary>
    private TProtoLoopResi() { }

    public static TProtoLoopResi DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoLoopResi DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoLoopResi ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.StepInfo.internal__static_BTSPLUS_TProtoLoopResi__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoLoopResi, TProtoLoopResi.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.StepInfo.internal__static_BTSPLUS_TProtoLoopResi__FieldAccessorTable; }
    }

    public const int LoopResiFieldNumber = 1;

    private bool hasLoopResi;

    /// <summary>
    /// Holds 0 when unset; only HasLoopResi tells an explicit 0 apart from an absent field.
    /// </summary>
    private float loopResi_ = 0F;

    public bool HasLoopResi {
      get { return hasLoopResi; }
    }

    public float LoopResi {
      get { return loopResi_; }
    }

    public const int LoopResiDetalVolFieldNumber = 2;

    private bool hasLoopResiDetalVol;

    /// <summary>
    /// Null until set. The getter substitutes FloatValue.DefaultInstance so callers never get null,
    /// and HasLoopResiDetalVol reports whether the field was actually present.
    /// </summary>
    private global::google.protobuf.FloatValue loopResiDetalVol_;

    public bool HasLoopResiDetalVol {
      get { return hasLoopResiDetalVol; }
    }

    public global::google.protobuf.FloatValue LoopResiDetalVol {
      get { return loopResiDetalVol_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    public const int LoopResiDiffVolFieldNumber = 3;

    private bool hasLoopResiDiffVol;

    private global::google.protobuf.FloatValue loopResiDiffVol_;

    public bool HasLoopResiDiffVol {
      get { return hasLoopResiDiffVol; }
    }

    public global::google.protobuf.FloatValue LoopResiDiffVol {
      get { return loopResiDiffVol_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    public const int LoopResiDiffCurFieldNumber = 4;

    private bool hasLoopResiDiffCur;

    private global::google.protobuf.FloatValue loopResiDiffCur_;

    public bool HasLoopResiDiffCur {
      get { return hasLoopResiDiffCur; }
    }

    public global::google.protobuf.FloatValue LoopResiDiffCur {
      get { return loopResiDiffCur_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    public const int CurrSectionsFieldNumber = 5;

    /// <summary>
    /// Repeated field 5. MakeReadOnly freezes it once the message is built, after which only a
    /// Builder copy can change its entries.
    /// </summary>
    private pbc::PopsicleList<global::BTSPLUS.TProtoLoopResiCurrSection> currSections_ = new pbc::PopsicleList<global::BTSPLUS.TProtoLoopResiCurrSection>();

    public scg::IList<global::BTSPLUS.TProtoLoopResiCurrSection> CurrSectionsList {
      // Wrapped read-only so a built message can't be altered through the list it hands out.
      get { return pbc::Lists.AsReadOnly(currSections_); }
    }

    public int CurrSectionsCount {
      get { return currSections_.Count; }
    }

    public global::BTSPLUS.TProtoLoopResiCurrSection GetCurrSections(int index) {
      // Index must lie in 0..CurrSectionsCount-1.
      return currSections_[index];
    }

    public const int LoopResiDelayFieldNumber = 6;

    private bool hasLoopResiDelay;

    /// <summary>
    /// Unsigned delay wrapped in UInt32Value so its presence is tracked. It is null until set and
    /// read through the getter as UInt32Value.DefaultInstance.
    /// </summary>
    private global::google.protobuf.UInt32Value loopResiDelay_;

    public bool HasLoopResiDelay {
      get { return hasLoopResiDelay; }
    }

    public global::google.protobuf.UInt32Value LoopResiDelay {
      get { return loopResiDelay_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    /// <summary>
    /// No field is required, so every instance counts as complete, even an empty parsed one, and
    /// BuildParsed never rejects a message for missing fields.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills the size cache for this message, and through ComputeMessageSize for its nested
      // messages, before any byte is written.
      CalcSerializedSize();
      string[] field_names = _tProtoLoopResiFieldNames;
      // Fields go out in field-number order 1 to 6, while the names come from their sorted
      // positions. Unset fields and an empty list write nothing.
      if (hasLoopResi) {
        output.WriteFloat(1, field_names[1], LoopResi);
      }
      if (hasLoopResiDetalVol) {
        output.WriteMessage(2, field_names[3], LoopResiDetalVol);
      }
      if (hasLoopResiDiffVol) {
        output.WriteMessage(3, field_names[5], LoopResiDiffVol);
      }
      if (hasLoopResiDiffCur) {
        output.WriteMessage(4, field_names[4], LoopResiDiffCur);
      }
      if (currSections_.Count > 0) {
        // Each element is written as its own tag-42 length-delimited record.
        output.WriteMessageArray(5, field_names[0], currSections_);
      }
      if (hasLoopResiDelay) {
        output.WriteMessage(6, field_names[2], LoopResiDelay);
      }
      // Unknown fields kept from parsing are written last, so data for fields this type doesn't
      // know survives a parse-then-write round trip.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means not yet computed; a real size is never negative, so it can't clash with a cached
    /// value. Nothing shown resets it, which matches a message being frozen once a builder hands it
    /// out.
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
    /// Adds tag size plus payload size for each present field. For example, LoopResi alone gives 1
    /// tag byte plus 4 float bytes = 5. Each list element adds its own tag, length prefix and body.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasLoopResi) {
        size += pb::CodedOutputStream.ComputeFloatSize(1, LoopResi);
      }
      if (hasLoopResiDetalVol) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, LoopResiDetalVol);
      }
      if (hasLoopResiDiffVol) {
        size += pb::CodedOutputStream.ComputeMessageSize(3, LoopResiDiffVol);
      }
      if (hasLoopResiDiffCur) {
        size += pb::CodedOutputStream.ComputeMessageSize(4, LoopResiDiffCur);
      }
      // An empty list adds 0.
      foreach (global::BTSPLUS.TProtoLoopResiCurrSection element in CurrSectionsList) {
        size += pb::CodedOutputStream.ComputeMessageSize(5, element);
      }
      if (hasLoopResiDelay) {
        size += pb::CodedOutputStream.ComputeMessageSize(6, LoopResiDelay);
      }
      size += UnknownFields.SerializedSize;
      // Stored so SerializedSize and later WriteTo calls skip this walk.
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// Every ParseFrom overload fills a fresh Builder from the input and freezes it with
    /// BuildParsed. Malformed input throws from MergeFrom instead of yielding a partial message.
    /// </summary>
    public static TProtoLoopResi ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoLoopResi ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoLoopResi ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoLoopResi ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoLoopResi ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoLoopResi ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TProtoLoopResi ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoLoopResi ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Reads a varint length prefix first and parses only that many bytes, so several messages can
    /// follow each other on one stream.
    /// </summary>
    public static TProtoLoopResi ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static TProtoLoopResi ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Freezes the repeated list so later Add or set calls on it fail. Scalar and wrapper fields
    /// need no freezing because only Builder writes them.
    /// </summary>
    private TProtoLoopResi MakeReadOnly() {
      currSections_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    /// <summary>
    /// The new builder shares this message and copies it only on the first edit, so this call is
    /// cheap and leaves this message unchanged.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(TProtoLoopResi prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoLoopResi, TProtoLoopResi.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      /// <summary>
      /// Starts on the shared default instance, marked read-only so the first edit makes a private
      /// copy rather than changing it.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// Shares cloneFrom until an edit, so the caller's message stays as it was.
      /// </summary>
      internal Builder(TProtoLoopResi cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result may be held outside this builder: the default, a cloned source, or a
      /// message already returned by BuildPartial. Every mutator checks it through PrepareBuilder.
      /// </summary>
      private bool resultIsReadOnly;

      private TProtoLoopResi result;

      /// <summary>
      /// Copy-on-write: swaps a shared result for a new message and merges the old one in. The flag
      /// is cleared before MergeFrom, because MergeFrom calls PrepareBuilder again and would
      /// otherwise copy without end. Example: CreateBuilder(m).SetLoopResi(2) copies m's fields
      /// into a new message and sets 2 there, leaving m untouched.
      /// </summary>
      private TProtoLoopResi PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoLoopResi original = result;
          result = new TProtoLoopResi();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      /// <summary>
      /// Going through PrepareBuilder means the message returned is always this builder's own copy,
      /// never a shared one.
      /// </summary>
      protected override TProtoLoopResi MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Points back to the shared default rather than clearing fields in place; the next edit
      /// copies it.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared by both builders. An editable one must be copied, or both
      /// builders would write into the same message.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.TProtoLoopResi.Descriptor; }
      }

      public override TProtoLoopResi DefaultInstanceForType {
        get { return TProtoLoopResi.DefaultInstance; }
      }

      /// <summary>
      /// Marks the result shared and freezes its list, so later edits through this builder copy
      /// first and never change the message just returned. Calling it twice without edits in
      /// between returns the same instance.
      /// </summary>
      public override TProtoLoopResi BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Messages of any other type fall through to the base class's generic merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoLoopResi) {
          return MergeFrom((TProtoLoopResi) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// LoopResi is overwritten when other has it set, wrapper fields merge field by field, list
      /// entries are appended and unknown fields are combined. For example, 3 sections here and 2
      /// in other give 5, with other's after these.
      /// </summary>
      public override Builder MergeFrom(TProtoLoopResi other) {
        // The reference check against the default skips all work, including the copy
        // PrepareBuilder would make.
        if (other == TProtoLoopResi.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasLoopResi) {
          LoopResi = other.LoopResi;
        }
        if (other.HasLoopResiDetalVol) {
          MergeLoopResiDetalVol(other.LoopResiDetalVol);
        }
        if (other.HasLoopResiDiffVol) {
          MergeLoopResiDiffVol(other.LoopResiDiffVol);
        }
        if (other.HasLoopResiDiffCur) {
          MergeLoopResiDiffCur(other.LoopResiDiffCur);
        }
        if (other.currSections_.Count != 0) {
          // Appends; existing entries are never replaced.
          result.currSections_.Add(other.currSections_);
        }
        if (other.HasLoopResiDelay) {
          MergeLoopResiDelay(other.LoopResiDelay);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the input ends or an end-group tag appears, sending known tags to fields
      /// and keeping the rest as unknown fields. Fields may arrive in any order and may repeat: a
      /// repeated scalar keeps the last value, a repeated wrapper merges.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        // Created only when the first unknown field appears, seeded with any unknown fields
        // already present, and stored back at each exit.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag paired with a name means the input named the field. The name is looked up
          // in the sorted array and replaced by its numeric tag; for example "LoopResiDelay" is at
          // position 2 and gives tag 50.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoLoopResiFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoLoopResiFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              // An unrecognised name is kept as an unknown field and the switch is skipped.
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            case 0: {
              // Tag 0 without a name is never valid, so parsing stops with an exception.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // The end tag of an enclosing group ends this message; unknown fields gathered so
              // far are saved before returning.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              // Any other tag is kept as unknown rather than rejected, including a known field
              // number with an unexpected wire type.
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 13: {
              // Tag 13 is field 1 with wire type 5 (32-bit). ReadFloat writes straight into the
              // field and returns whether a value was read, which becomes the presence flag.
              result.hasLoopResi = input.ReadFloat(ref result.loopResi_);
              break;
            }
            case 18: {
              // Tag 18 is field 2, length-delimited. Any earlier value is merged into the new
              // sub-builder first, so a field sent twice combines both parts instead of the second
              // replacing the first.
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasLoopResiDetalVol) {
                subBuilder.MergeFrom(LoopResiDetalVol);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              LoopResiDetalVol = subBuilder.BuildPartial();
              break;
            }
            case 26: {
              // Tag 26 is field 3, handled the same way as field 2.
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasLoopResiDiffVol) {
                subBuilder.MergeFrom(LoopResiDiffVol);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              LoopResiDiffVol = subBuilder.BuildPartial();
              break;
            }
            case 34: {
              // Tag 34 is field 4, handled the same way.
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasLoopResiDiffCur) {
                subBuilder.MergeFrom(LoopResiDiffCur);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              LoopResiDiffCur = subBuilder.BuildPartial();
              break;
            }
            case 42: {
              // Tag 42 is field 5. ReadMessageArray parses the element and appends it to the
              // result's list, so occurrences build up in input order.
              input.ReadMessageArray(tag, field_name, result.currSections_, global::BTSPLUS.TProtoLoopResiCurrSection.DefaultInstance, extensionRegistry);
              break;
            }
            case 50: {
              // Tag 50 is field 6, a UInt32Value merged like the float wrappers.
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasLoopResiDelay) {
                subBuilder.MergeFrom(LoopResiDelay);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              LoopResiDelay = subBuilder.BuildPartial();
              break;
            }
          }
        }

        // Normal end of input: saves the unknown fields collected during this call.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasLoopResi {
        get { return result.hasLoopResi; }
      }

      /// <summary>
      /// The getter reads the current result without copying; the setter goes through SetLoopResi,
      /// which copies first if needed.
      /// </summary>
      public float LoopResi {
        get { return result.LoopResi; }
        set { SetLoopResi(value); }
      }

      /// <summary>
      /// Presence is set together with the value, so even 0 is written on output.
      /// </summary>
      public Builder SetLoopResi(float value) {
        PrepareBuilder();
        result.hasLoopResi = true;
        result.loopResi_ = value;
        return this;
      }

      /// <summary>
      /// Resets to 0 and clears presence, so the field is left out when written.
      /// </summary>
      public Builder ClearLoopResi() {
        PrepareBuilder();
        result.hasLoopResi = false;
        result.loopResi_ = 0F;
        return this;
      }

      public bool HasLoopResiDetalVol {
        get { return result.hasLoopResiDetalVol; }
      }

      public global::google.protobuf.FloatValue LoopResiDetalVol {
        get { return result.LoopResiDetalVol; }
        set { SetLoopResiDetalVol(value); }
      }

      /// <summary>
      /// Refuses null, and replaces any earlier value completely, unlike MergeLoopResiDetalVol.
      /// </summary>
      public Builder SetLoopResiDetalVol(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasLoopResiDetalVol = true;
        result.loopResiDetalVol_ = value;
        return this;
      }

      /// <summary>
      /// Builds builderForValue now, so later changes to that builder don't reach this message.
      /// </summary>
      public Builder SetLoopResiDetalVol(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasLoopResiDetalVol = true;
        result.loopResiDetalVol_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Merges field by field into an existing value that is present and not the shared default.
      /// Otherwise value is stored as given. Either way the field ends up present.
      /// </summary>
      public Builder MergeLoopResiDetalVol(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasLoopResiDetalVol &&
            result.loopResiDetalVol_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.loopResiDetalVol_ = global::google.protobuf.FloatValue.CreateBuilder(result.loopResiDetalVol_).MergeFrom(value).BuildPartial();
        } else {
          result.loopResiDetalVol_ = value;
        }
        result.hasLoopResiDetalVol = true;
        return this;
      }

      /// <summary>
      /// With the value nulled and the flag cleared, the getter yields FloatValue.DefaultInstance
      /// and field 2 is not written.
      /// </summary>
      public Builder ClearLoopResiDetalVol() {
        PrepareBuilder();
        result.hasLoopResiDetalVol = false;
        result.loopResiDetalVol_ = null;
        return this;
      }

      public bool HasLoopResiDiffVol {
        get { return result.hasLoopResiDiffVol; }
      }

      public global::google.protobuf.FloatValue LoopResiDiffVol {
        get { return result.LoopResiDiffVol; }
        set { SetLoopResiDiffVol(value); }
      }

      public Builder SetLoopResiDiffVol(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasLoopResiDiffVol = true;
        result.loopResiDiffVol_ = value;
        return this;
      }

      public Builder SetLoopResiDiffVol(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasLoopResiDiffVol = true;
        result.loopResiDiffVol_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Same merge rule as MergeLoopResiDetalVol, applied to field 3.
      /// </summary>
      public Builder MergeLoopResiDiffVol(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasLoopResiDiffVol &&
            result.loopResiDiffVol_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.loopResiDiffVol_ = global::google.protobuf.FloatValue.CreateBuilder(result.loopResiDiffVol_).MergeFrom(value).BuildPartial();
        } else {
          result.loopResiDiffVol_ = value;
        }
        result.hasLoopResiDiffVol = true;
        return this;
      }

      public Builder ClearLoopResiDiffVol() {
        PrepareBuilder();
        result.hasLoopResiDiffVol = false;
        result.loopResiDiffVol_ = null;
        return this;
      }

      public bool HasLoopResiDiffCur {
        get { return result.hasLoopResiDiffCur; }
      }

      public global::google.protobuf.FloatValue LoopResiDiffCur {
        get { return result.LoopResiDiffCur; }
        set { SetLoopResiDiffCur(value); }
      }

      public Builder SetLoopResiDiffCur(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasLoopResiDiffCur = true;
        result.loopResiDiffCur_ = value;
        return this;
      }

      public Builder SetLoopResiDiffCur(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasLoopResiDiffCur = true;
        result.loopResiDiffCur_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Same merge rule, applied to field 4.
      /// </summary>
      public Builder MergeLoopResiDiffCur(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasLoopResiDiffCur &&
            result.loopResiDiffCur_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.loopResiDiffCur_ = global::google.protobuf.FloatValue.CreateBuilder(result.loopResiDiffCur_).MergeFrom(value).BuildPartial();
        } else {
          result.loopResiDiffCur_ = value;
        }
        result.hasLoopResiDiffCur = true;
        return this;
      }

      public Builder ClearLoopResiDiffCur() {
        PrepareBuilder();
        result.hasLoopResiDiffCur = false;
        result.loopResiDiffCur_ = null;
        return this;
      }

      /// <summary>
      /// Returns the result's live list after forcing a private copy, so edits change only this
      /// builder's message. A list fetched before BuildPartial becomes frozen with the built
      /// message; fetch it again after building.
      /// </summary>
      public pbc::IPopsicleList<global::BTSPLUS.TProtoLoopResiCurrSection> CurrSectionsList {
        get { return PrepareBuilder().currSections_; }
      }

      public int CurrSectionsCount {
        get { return result.CurrSectionsCount; }
      }

      /// <summary>
      /// Reads without copying.
      /// </summary>
      public global::BTSPLUS.TProtoLoopResiCurrSection GetCurrSections(int index) {
        return result.GetCurrSections(index);
      }

      /// <summary>
      /// Replaces the entry at an existing index and never inserts, so index must be below
      /// CurrSectionsCount.
      /// </summary>
      public Builder SetCurrSections(int index, global::BTSPLUS.TProtoLoopResiCurrSection value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.currSections_[index] = value;
        return this;
      }

      public Builder SetCurrSections(int index, global::BTSPLUS.TProtoLoopResiCurrSection.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.currSections_[index] = builderForValue.Build();
        return this;
      }

      public Builder AddCurrSections(global::BTSPLUS.TProtoLoopResiCurrSection value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.currSections_.Add(value);
        return this;
      }

      public Builder AddCurrSections(global::BTSPLUS.TProtoLoopResiCurrSection.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.currSections_.Add(builderForValue.Build());
        return this;
      }

      /// <summary>
      /// Appends every element of values after the existing ones.
      /// </summary>
      public Builder AddRangeCurrSections(scg::IEnumerable<global::BTSPLUS.TProtoLoopResiCurrSection> values) {
        PrepareBuilder();
        result.currSections_.Add(values);
        return this;
      }

      /// <summary>
      /// Empties only this builder's copy; messages already built keep their entries.
      /// </summary>
      public Builder ClearCurrSections() {
        PrepareBuilder();
        result.currSections_.Clear();
        return this;
      }

      public bool HasLoopResiDelay {
        get { return result.hasLoopResiDelay; }
      }

      public global::google.protobuf.UInt32Value LoopResiDelay {
        get { return result.LoopResiDelay; }
        set { SetLoopResiDelay(value); }
      }

      /// <summary>
      /// Refuses null and replaces any earlier delay.
      /// </summary>
      public Builder SetLoopResiDelay(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasLoopResiDelay = true;
        result.loopResiDelay_ = value;
        return this;
      }

      public Builder SetLoopResiDelay(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasLoopResiDelay = true;
        result.loopResiDelay_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Same rule as the float wrappers: combine with a present non-default value, otherwise store
      /// value itself.
      /// </summary>
      public Builder MergeLoopResiDelay(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasLoopResiDelay &&
            result.loopResiDelay_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.loopResiDelay_ = global::google.protobuf.UInt32Value.CreateBuilder(result.loopResiDelay_).MergeFrom(value).BuildPartial();
        } else {
          result.loopResiDelay_ = value;
        }
        result.hasLoopResiDelay = true;
        return this;
      }

      /// <summary>
      /// Afterwards the getter returns UInt32Value.DefaultInstance and field 6 is left out on
      /// output.
      /// </summary>
      public Builder ClearLoopResiDelay() {
        PrepareBuilder();
        result.hasLoopResiDelay = false;
        result.loopResiDelay_ = null;
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
