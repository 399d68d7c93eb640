/*
 * Holds a message with five optional sub-messages of type TProtoPPMCond (LResi, RResi, UResi,
 * DResi, Press) and converts it to and from the protocol buffer wire format. Values are built
 * through the nested Builder. The Builder shares an immutable instance until its first change and
 * then works on a copy, and BuildPartial hands the instance out and marks it shared again. Parsing
 * runs through the Builder's stream MergeFrom, which maps wire tags or field names onto per-field
 * merge logic. Writing goes through WriteTo, which first computes and caches the size. Each field
 * pairs a has-flag with a backing reference, and the flag, not the reference, decides whether the
 * field is written or merged.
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
  /// Message TProtoPPMUserDefinedCombination of StepInfo.proto (BTSPLUS.StepInfo), fields and numbers as its embedded descriptor gives them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoPPMUserDefinedCombination : pb::GeneratedMessage<TProtoPPMUserDefinedCombination, TProtoPPMUserDefinedCombination.Builder>, ProtoInterface {
    /// <summary>
    /// The shared empty message returned by DefaultInstance and used as the starting and reset
    /// state of every Builder; MergeFrom compares against it by reference to skip merging an empty
    /// message.
    /// </summary>
    private static readonly TProtoPPMUserDefinedCombination defaultInstance;

    /// <summary>
    /// Field names in ordinal sort order, which the Array.BinarySearch in MergeFrom requires;
    /// WriteTo indexes into it by this sorted position, so LResi is index 1 and DResi index 0.
    /// </summary>
    private static readonly string[] _tProtoPPMUserDefinedCombinationFieldNames;

    /// <summary>
    /// Wire tags parallel to the names array: field number times 8 plus wire type 2
    /// (length-delimited), e.g. DResi is field 4, so 4 * 8 + 2 = 34. Reordering one array without
    /// the other would map names onto the wrong fields.
    /// </summary>
    private static readonly uint[] _tProtoPPMUserDefinedCombinationFieldTags;

    static TProtoPPMUserDefinedCombination() {
      defaultInstance = new TProtoPPMUserDefinedCombination().MakeReadOnly();
      _tProtoPPMUserDefinedCombinationFieldNames = new string[] { "DResi", "LResi", "Press", "RResi", "UResi",  };
      _tProtoPPMUserDefinedCombinationFieldTags = new uint[] { 34, 10, 42, 18, 26,  };
      // Reading StepInfo's descriptor forces that class's static initializer to run, so the
      // descriptor and accessor table returned below exist before first use; the comparison result
      // is discarded.
      object.ReferenceEquals(global::BTSPLUS.StepInfo.Descriptor, null);
    }

    /// <summary>
    /// Private, so instances come only from the static default or from a Builder.
    /// </summary>
    private TProtoPPMUserDefinedCombination() { }

    public static TProtoPPMUserDefinedCombination DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoPPMUserDefinedCombination DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoPPMUserDefinedCombination ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.StepInfo.internal__static_BTSPLUS_TProtoPPMUserDefinedCombination__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoPPMUserDefinedCombination, TProtoPPMUserDefinedCombination.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.StepInfo.internal__static_BTSPLUS_TProtoPPMUserDefinedCombination__FieldAccessorTable; }
    }

    public const int LResiFieldNumber = 1;

    private bool hasLResi;

    /// <summary>
    /// Stays null until set; the LResi getter substitutes the default instance, so callers never
    /// get null, and hasLResi alone records presence.
    /// </summary>
    private global::BTSPLUS.TProtoPPMCond lResi_;

    public bool HasLResi {
      get { return hasLResi; }
    }

    public global::BTSPLUS.TProtoPPMCond LResi {
      get { return lResi_ ?? global::BTSPLUS.TProtoPPMCond.DefaultInstance; }
    }

    public const int RResiFieldNumber = 2;

    private bool hasRResi;

    private global::BTSPLUS.TProtoPPMCond rResi_;

    public bool HasRResi {
      get { return hasRResi; }
    }

    public global::BTSPLUS.TProtoPPMCond RResi {
      get { return rResi_ ?? global::BTSPLUS.TProtoPPMCond.DefaultInstance; }
    }

    public const int UResiFieldNumber = 3;

    private bool hasUResi;

    private global::BTSPLUS.TProtoPPMCond uResi_;

    public bool HasUResi {
      get { return hasUResi; }
    }

    public global::BTSPLUS.TProtoPPMCond UResi {
      get { return uResi_ ?? global::BTSPLUS.TProtoPPMCond.DefaultInstance; }
    }

    public const int DResiFieldNumber = 4;

    private bool hasDResi;

    private global::BTSPLUS.TProtoPPMCond dResi_;

    public bool HasDResi {
      get { return hasDResi; }
    }

    public global::BTSPLUS.TProtoPPMCond DResi {
      get { return dResi_ ?? global::BTSPLUS.TProtoPPMCond.DefaultInstance; }
    }

    public const int PressFieldNumber = 5;

    private bool hasPress;

    private global::BTSPLUS.TProtoPPMCond press_;

    public bool HasPress {
      get { return hasPress; }
    }

    public global::BTSPLUS.TProtoPPMCond Press {
      get { return press_ ?? global::BTSPLUS.TProtoPPMCond.DefaultInstance; }
    }

    /// <summary>
    /// No field is required, so every instance, even an empty one, counts as complete.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Fields are written in field-number order 1 to 5, each only when its has-flag is set; the
    /// names passed come from the sorted array by position. Unknown fields kept from parsing go
    /// last, so they survive a parse-and-write round trip.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Called for its side effect of filling the size cache before any bytes are written; the
      // returned size is not used here.
      CalcSerializedSize();
      string[] field_names = _tProtoPPMUserDefinedCombinationFieldNames;
      if (hasLResi) {
        output.WriteMessage(1, field_names[1], LResi);
      }
      if (hasRResi) {
        output.WriteMessage(2, field_names[3], RResi);
      }
      if (hasUResi) {
        output.WriteMessage(3, field_names[4], UResi);
      }
      if (hasDResi) {
        output.WriteMessage(4, field_names[0], DResi);
      }
      if (hasPress) {
        output.WriteMessage(5, field_names[2], Press);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means not yet computed; once a size is stored it is never reset, so it reflects the field
    /// values at the first call.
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
    /// Each set field costs its one-byte tag, a length prefix and the sub-message's own size; for
    /// example a set LResi whose TProtoPPMCond body is 3 bytes adds 1 + 1 + 3 = 5. Unset fields add
    /// nothing, so an empty message without unknown fields has size 0.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasLResi) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, LResi);
      }
      if (hasRResi) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, RResi);
      }
      if (hasUResi) {
        size += pb::CodedOutputStream.ComputeMessageSize(3, UResi);
      }
      if (hasDResi) {
        size += pb::CodedOutputStream.ComputeMessageSize(4, DResi);
      }
      if (hasPress) {
        size += pb::CodedOutputStream.ComputeMessageSize(5, Press);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// Every ParseFrom overload takes the same path: a fresh Builder merges the input and
    /// BuildParsed returns the message; exceptions for malformed input propagate out of MergeFrom.
    /// </summary>
    public static TProtoPPMUserDefinedCombination ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoPPMUserDefinedCombination ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoPPMUserDefinedCombination ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoPPMUserDefinedCombination ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoPPMUserDefinedCombination ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoPPMUserDefinedCombination ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TProtoPPMUserDefinedCombination ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoPPMUserDefinedCombination ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// The delimited variants read a length prefix first, so several messages can be read one after
    /// another from a single stream.
    /// </summary>
    public static TProtoPPMUserDefinedCombination ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static TProtoPPMUserDefinedCombination ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Returns the same instance unchanged; read-only status is tracked only by the Builder's
    /// resultIsReadOnly flag.
    /// </summary>
    private TProtoPPMUserDefinedCombination MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    /// <summary>
    /// The new builder shares this instance and copies it only when a mutator runs, so this message
    /// is never modified through it.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(TProtoPPMUserDefinedCombination prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoPPMUserDefinedCombination, TProtoPPMUserDefinedCombination.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      /// <summary>
      /// Points at the shared default instance and marks it read-only, so nothing is allocated
      /// until the first change.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// Shares cloneFrom without copying; PrepareBuilder copies it before any write.
      /// </summary>
      internal Builder(TProtoPPMUserDefinedCombination cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result may be held elsewhere (the default instance, a prototype or a message
      /// already returned); every mutator must call PrepareBuilder before writing to result.
      /// </summary>
      private bool resultIsReadOnly;

      private TProtoPPMUserDefinedCombination result;

      /// <summary>
      /// Copy-on-write step: a shared result is replaced by a fresh instance and the old values are
      /// merged in. The flag is cleared before MergeFrom(original) because that merge calls
      /// PrepareBuilder itself, and with the flag already false it does not copy again.
      /// </summary>
      private TProtoPPMUserDefinedCombination PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoPPMUserDefinedCombination original = result;
          result = new TProtoPPMUserDefinedCombination();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TProtoPPMUserDefinedCombination MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Resets by sharing the default instance again rather than clearing fields in place, so a
      /// message already handed out by BuildPartial keeps its values.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can safely be shared by both builders; a private one is copied through
      /// MergeFrom so the two builders never write to the same instance.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.TProtoPPMUserDefinedCombination.Descriptor; }
      }

      public override TProtoPPMUserDefinedCombination DefaultInstanceForType {
        get { return TProtoPPMUserDefinedCombination.DefaultInstance; }
      }

      /// <summary>
      /// Marks result shared and returns it; a later mutator on this builder copies first, so the
      /// returned message keeps its values. Calling it again without changes returns the same
      /// instance.
      /// </summary>
      public override TProtoPPMUserDefinedCombination BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Messages of any other type are passed to the base class MergeFrom.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoPPMUserDefinedCombination) {
          return MergeFrom((TProtoPPMUserDefinedCombination) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Skips the default instance by reference. Sub-messages present in other are merged into
      /// existing ones through the MergeX methods rather than replacing them, so values set only in
      /// the current LResi survive; unknown fields are combined as well.
      /// </summary>
      public override Builder MergeFrom(TProtoPPMUserDefinedCombination other) {
        if (other == TProtoPPMUserDefinedCombination.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasLResi) {
          MergeLResi(other.LResi);
        }
        if (other.HasRResi) {
          MergeRResi(other.RResi);
        }
        if (other.HasUResi) {
          MergeUResi(other.UResi);
        }
        if (other.HasDResi) {
          MergeDResi(other.DResi);
        }
        if (other.HasPress) {
          MergePress(other.Press);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the input ends. A zero tag with a name comes from name-keyed input; the
      /// name is binary-searched and mapped to its wire tag, e.g. "Press" is found at index 2 and
      /// becomes tag 42. Unrecognised names and tags go into an unknown-field set created lazily
      /// from the current one. An end-group tag stops reading and returns, while a zero tag without
      /// a name throws InvalidTag.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoPPMUserDefinedCombinationFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoPPMUserDefinedCombinationFieldTags[field_ordinal];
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
            // When LResi is already present, its value is loaded into the sub-builder first, so a
            // repeated occurrence of field 1 in the input merges into it instead of replacing it;
            // assigning LResi sets the has-flag.
            case 10: {
              global::BTSPLUS.TProtoPPMCond.Builder subBuilder = global::BTSPLUS.TProtoPPMCond.CreateBuilder();
              if (result.hasLResi) {
                subBuilder.MergeFrom(LResi);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              LResi = subBuilder.BuildPartial();
              break;
            }
            // Same merge-on-repeat handling for field 2, RResi; tags 26, 34 and 42 below do the
            // same for UResi, DResi and Press.
            case 18: {
              global::BTSPLUS.TProtoPPMCond.Builder subBuilder = global::BTSPLUS.TProtoPPMCond.CreateBuilder();
              if (result.hasRResi) {
                subBuilder.MergeFrom(RResi);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              RResi = subBuilder.BuildPartial();
              break;
            }
            case 26: {
              global::BTSPLUS.TProtoPPMCond.Builder subBuilder = global::BTSPLUS.TProtoPPMCond.CreateBuilder();
              if (result.hasUResi) {
                subBuilder.MergeFrom(UResi);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              UResi = subBuilder.BuildPartial();
              break;
            }
            case 34: {
              global::BTSPLUS.TProtoPPMCond.Builder subBuilder = global::BTSPLUS.TProtoPPMCond.CreateBuilder();
              if (result.hasDResi) {
                subBuilder.MergeFrom(DResi);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              DResi = subBuilder.BuildPartial();
              break;
            }
            case 42: {
              global::BTSPLUS.TProtoPPMCond.Builder subBuilder = global::BTSPLUS.TProtoPPMCond.CreateBuilder();
              if (result.hasPress) {
                subBuilder.MergeFrom(Press);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              Press = subBuilder.BuildPartial();
              break;
            }
          }
        }

        // The unknown-field set is replaced only when something was added to it, leaving the
        // existing set untouched otherwise.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasLResi {
        get { return result.hasLResi; }
      }

      public global::BTSPLUS.TProtoPPMCond LResi {
        get { return result.LResi; }
        set { SetLResi(value); }
      }

      /// <summary>
      /// Rejects null, then stores the reference as given and marks the field present.
      /// </summary>
      public Builder SetLResi(global::BTSPLUS.TProtoPPMCond value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasLResi = true;
        result.lResi_ = value;
        return this;
      }

      /// <summary>
      /// Stores the result of builderForValue.Build(), so the field holds a built message, not the
      /// builder.
      /// </summary>
      public Builder SetLResi(global::BTSPLUS.TProtoPPMCond.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasLResi = true;
        result.lResi_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// If the field already holds a value other than the default instance, value is merged on top
      /// of it through a TProtoPPMCond builder; otherwise value is stored directly. Either way the
      /// field ends up present.
      /// </summary>
      public Builder MergeLResi(global::BTSPLUS.TProtoPPMCond value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasLResi &&
            result.lResi_ != global::BTSPLUS.TProtoPPMCond.DefaultInstance) {
            result.lResi_ = global::BTSPLUS.TProtoPPMCond.CreateBuilder(result.lResi_).MergeFrom(value).BuildPartial();
        } else {
          result.lResi_ = value;
        }
        result.hasLResi = true;
        return this;
      }

      /// <summary>
      /// Nulls the reference, so the getter falls back to the default instance and the field is no
      /// longer written or merged.
      /// </summary>
      public Builder ClearLResi() {
        PrepareBuilder();
        result.hasLResi = false;
        result.lResi_ = null;
        return this;
      }

      public bool HasRResi {
        get { return result.hasRResi; }
      }

      public global::BTSPLUS.TProtoPPMCond RResi {
        get { return result.RResi; }
        set { SetRResi(value); }
      }

      public Builder SetRResi(global::BTSPLUS.TProtoPPMCond value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasRResi = true;
        result.rResi_ = value;
        return this;
      }

      public Builder SetRResi(global::BTSPLUS.TProtoPPMCond.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasRResi = true;
        result.rResi_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Same merge rule as MergeLResi, applied to RResi.
      /// </summary>
      public Builder MergeRResi(global::BTSPLUS.TProtoPPMCond value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasRResi &&
            result.rResi_ != global::BTSPLUS.TProtoPPMCond.DefaultInstance) {
            result.rResi_ = global::BTSPLUS.TProtoPPMCond.CreateBuilder(result.rResi_).MergeFrom(value).BuildPartial();
        } else {
          result.rResi_ = value;
        }
        result.hasRResi = true;
        return this;
      }

      public Builder ClearRResi() {
        PrepareBuilder();
        result.hasRResi = false;
        result.rResi_ = null;
        return this;
      }

      public bool HasUResi {
        get { return result.hasUResi; }
      }

      public global::BTSPLUS.TProtoPPMCond UResi {
        get { return result.UResi; }
        set { SetUResi(value); }
      }

      public Builder SetUResi(global::BTSPLUS.TProtoPPMCond value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasUResi = true;
        result.uResi_ = value;
        return this;
      }

      public Builder SetUResi(global::BTSPLUS.TProtoPPMCond.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasUResi = true;
        result.uResi_ = builderForValue.Build();
        return this;
      }

      public Builder MergeUResi(global::BTSPLUS.TProtoPPMCond value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasUResi &&
            result.uResi_ != global::BTSPLUS.TProtoPPMCond.DefaultInstance) {
            result.uResi_ = global::BTSPLUS.TProtoPPMCond.CreateBuilder(result.uResi_).MergeFrom(value).BuildPartial();
        } else {
          result.uResi_ = value;
        }
        result.hasUResi = true;
        return this;
      }

      public Builder ClearUResi() {
        PrepareBuilder();
        result.hasUResi = false;
        result.uResi_ = null;
        return this;
      }

      public bool HasDResi {
        get { return result.hasDResi; }
      }

      public global::BTSPLUS.TProtoPPMCond DResi {
        get { return result.DResi; }
        set { SetDResi(value); }
      }

      public Builder SetDResi(global::BTSPLUS.TProtoPPMCond value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasDResi = true;
        result.dResi_ = value;
        return this;
      }

      public Builder SetDResi(global::BTSPLUS.TProtoPPMCond.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasDResi = true;
        result.dResi_ = builderForValue.Build();
        return this;
      }

      public Builder MergeDResi(global::BTSPLUS.TProtoPPMCond value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasDResi &&
            result.dResi_ != global::BTSPLUS.TProtoPPMCond.DefaultInstance) {
            result.dResi_ = global::BTSPLUS.TProtoPPMCond.CreateBuilder(result.dResi_).MergeFrom(value).BuildPartial();
        } else {
          result.dResi_ = value;
        }
        result.hasDResi = true;
        return this;
      }

      public Builder ClearDResi() {
        PrepareBuilder();
        result.hasDResi = false;
        result.dResi_ = null;
        return this;
      }

      public bool HasPress {
        get { return result.hasPress; }
      }

      public global::BTSPLUS.TProtoPPMCond Press {
        get { return result.Press; }
        set { SetPress(value); }
      }

      public Builder SetPress(global::BTSPLUS.TProtoPPMCond value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasPress = true;
        result.press_ = value;
        return this;
      }

      public Builder SetPress(global::BTSPLUS.TProtoPPMCond.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasPress = true;
        result.press_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Same merge rule as MergeLResi, applied to Press.
      /// </summary>
      public Builder MergePress(global::BTSPLUS.TProtoPPMCond value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasPress &&
            result.press_ != global::BTSPLUS.TProtoPPMCond.DefaultInstance) {
            result.press_ = global::BTSPLUS.TProtoPPMCond.CreateBuilder(result.press_).MergeFrom(value).BuildPartial();
        } else {
          result.press_ = value;
        }
        result.hasPress = true;
        return this;
      }

      /// <summary>
      /// Clearing Press makes its getter return the default instance and drops field 5 from output.
      /// </summary>
      public Builder ClearPress() {
        PrepareBuilder();
        result.hasPress = false;
        result.press_ = null;
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
