/*
 * Defines an immutable protocol buffer message holding an optional pair of float limits, Upper and
 * Lower, plus an optional unsigned 32-bit LiveTime, along with its copy-on-write Builder. The
 * static ParseFrom overloads pass input through a fresh Builder's MergeFrom loop, which sends each
 * wire tag to its field, keeps unrecognized tags as unknown fields, and finishes with BuildParsed.
 * WriteTo emits present fields in field-number order, then the unknown fields, using a size
 * computed once and cached.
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
  /// Message TProtoUpLowerLimit of StepInfo.proto (BTSPLUS.StepInfo), fields and numbers as its embedded descriptor gives them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoUpLowerLimit : pb::GeneratedMessage<TProtoUpLowerLimit, TProtoUpLowerLimit.Builder>, ProtoInterface {
    /// <summary>
    /// Shared empty instance: new builders start from it, and MergeFrom returns at once when given
    /// it.
    /// </summary>
    private static readonly TProtoUpLowerLimit defaultInstance;

    /// <summary>
    /// Sorted in ordinal order, where uppercase letters come before lowercase, so "liveTime" comes
    /// last and BinarySearch works. A name-keyed input has to spell it exactly "liveTime" for the
    /// ordinal lookup to find it.
    /// </summary>
    private static readonly string[] _tProtoUpLowerLimitFieldNames;

    /// <summary>
    /// Tags are (field number &lt;&lt; 3) | wire type, in name order: Lower is field 2 as 32-bit
    /// fixed, so (2 &lt;&lt; 3) | 5 = 21; Upper is field 1, so (1 &lt;&lt; 3) | 5 = 13; liveTime is
    /// field 3 varint, so (3 &lt;&lt; 3) | 0 = 24.
    /// </summary>
    private static readonly uint[] _tProtoUpLowerLimitFieldTags;

    static TProtoUpLowerLimit() {
      defaultInstance = new TProtoUpLowerLimit().MakeReadOnly();
      _tProtoUpLowerLimitFieldNames = new string[] { "Lower", "Upper", "liveTime",  };
      _tProtoUpLowerLimitFieldTags = new uint[] { 21, 13, 24,  };
      // The comparison is thrown away; reading StepInfo.Descriptor only forces that class's static
      // initialization, which builds the descriptor and accessor table used below.
      object.ReferenceEquals(global::BTSPLUS.StepInfo.Descriptor, null);
    }

    /// <summary>
    /// Private, so instances come only from the static initializer or from a Builder.
    /// </summary>
    private TProtoUpLowerLimit() { }

    public static TProtoUpLowerLimit DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoUpLowerLimit DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoUpLowerLimit ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.StepInfo.internal__static_BTSPLUS_TProtoUpLowerLimit__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoUpLowerLimit, TProtoUpLowerLimit.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.StepInfo.internal__static_BTSPLUS_TProtoUpLowerLimit__FieldAccessorTable; }
    }

    public const int UpperFieldNumber = 1;

    /// <summary>
    /// Presence flags let Upper = 0F or LiveTime = 0 be told apart from a field that was never set.
    /// </summary>
    private bool hasUpper;

    private float upper_ = 0F;

    public bool HasUpper {
      get { return hasUpper; }
    }

    public float Upper {
      get { return upper_; }
    }

    public const int LowerFieldNumber = 2;

    private bool hasLower;

    private float lower_ = 0F;

    public bool HasLower {
      get { return hasLower; }
    }

    public float Lower {
      get { return lower_; }
    }

    public const int LiveTimeFieldNumber = 3;

    private bool hasLiveTime;

    private uint liveTime_ = 0;

    public bool HasLiveTime {
      get { return hasLiveTime; }
    }

    [global::System.CLSCompliant(false)]
    public uint LiveTime {
      get { return liveTime_; }
    }

    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Fills the size cache, then writes Upper, Lower and LiveTime as fields 1, 2 and 3. Because
    /// the names are sorted, Upper uses field_names[1] and Lower uses field_names[0]. Unknown
    /// fields follow so parsed data survives a round trip.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _tProtoUpLowerLimitFieldNames;
      if (hasUpper) {
        output.WriteFloat(1, field_names[1], Upper);
      }
      if (hasLower) {
        output.WriteFloat(2, field_names[0], Lower);
      }
      if (hasLiveTime) {
        output.WriteUInt32(3, field_names[2], LiveTime);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 stands for not yet computed. The value is never recomputed, which holds because builders
    /// copy a message before changing one already handed out.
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
    /// Each float costs a fixed 5 bytes (tag plus 4), and LiveTime costs a tag byte plus its varint
    /// length. For example, both limits plus LiveTime = 1000 give 5 + 5 + (1 + 2) = 13 bytes,
    /// before unknown fields.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasUpper) {
        size += pb::CodedOutputStream.ComputeFloatSize(1, Upper);
      }
      if (hasLower) {
        size += pb::CodedOutputStream.ComputeFloatSize(2, Lower);
      }
      if (hasLiveTime) {
        size += pb::CodedOutputStream.ComputeUInt32Size(3, LiveTime);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// Every ParseFrom overload merges into a new Builder and ends with BuildParsed; a malformed
    /// input throws from the merge, so no partial message comes back.
    /// </summary>
    public static TProtoUpLowerLimit ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoUpLowerLimit ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoUpLowerLimit ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoUpLowerLimit ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoUpLowerLimit ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoUpLowerLimit ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TProtoUpLowerLimit ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoUpLowerLimit ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Reads a length prefix and parses only that many bytes, which lets several of these messages
    /// follow each other on one stream.
    /// </summary>
    public static TProtoUpLowerLimit ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static TProtoUpLowerLimit ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Returns the same object; only the Builder's resultIsReadOnly flag keeps a handed-out message
    /// from being changed.
    /// </summary>
    private TProtoUpLowerLimit MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    /// <summary>
    /// The new Builder shares this message until PrepareBuilder copies it on the first change.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(TProtoUpLowerLimit prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoUpLowerLimit, TProtoUpLowerLimit.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      /// <summary>
      /// Starts on the shared default and is marked read-only, so the default itself is never
      /// altered.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      internal Builder(TProtoUpLowerLimit cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result may be shared with the default, a prototype, or a message already
      /// returned by BuildPartial.
      /// </summary>
      private bool resultIsReadOnly;

      private TProtoUpLowerLimit result;

      /// <summary>
      /// Copies a shared result before any change. The flag is cleared before MergeFrom(original),
      /// so the PrepareBuilder call inside MergeFrom returns without a second copy. Merging then
      /// fills the fresh message with the values that were present.
      /// </summary>
      private TProtoUpLowerLimit PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoUpLowerLimit original = result;
          result = new TProtoUpLowerLimit();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TProtoUpLowerLimit MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Drops back to the shared default; no allocation happens until the next change.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A shared result stays shared by the clone; a private one is merged into a new Builder so
      /// the two builders never change the same message.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.TProtoUpLowerLimit.Descriptor; }
      }

      public override TProtoUpLowerLimit DefaultInstanceForType {
        get { return TProtoUpLowerLimit.DefaultInstance; }
      }

      /// <summary>
      /// Flags result as shared and returns it, so further changes on this builder go to a copy and
      /// the returned message keeps its values.
      /// </summary>
      public override TProtoUpLowerLimit BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Same-type messages use the typed merge below; anything else goes to the base class's
      /// generic merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoUpLowerLimit) {
          return MergeFrom((TProtoUpLowerLimit) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Only fields present in other overwrite this builder's values. For example, merging other
      /// {Lower = 1.5} into {Upper = 9, Lower = 0} gives {Upper = 9, Lower = 1.5}. Other's unknown
      /// fields are merged in as well.
      /// </summary>
      public override Builder MergeFrom(TProtoUpLowerLimit other) {
        if (other == TProtoUpLowerLimit.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasUpper) {
          Upper = other.Upper;
        }
        if (other.HasLower) {
          Lower = other.Lower;
        }
        if (other.HasLiveTime) {
          LiveTime = other.LiveTime;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads until the input ends. A tag of 0 with a name is looked up in the sorted name table
      /// and replaced by its numeric tag, and an unmatched name is stored as an unknown field. A
      /// bare tag 0 throws. An end-group tag ends this message early. Any other unexpected tag is
      /// kept as an unknown field.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        // Built lazily from the unknown fields already held, and assigned back only when at least
        // one was added.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoUpLowerLimitFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoUpLowerLimitFieldTags[field_ordinal];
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
            // Tags 13, 21 and 24 are fields 1, 2 and 3 in numeric form. Each read writes directly
            // into result, which PrepareBuilder has made private, and sets the presence flag from
            // its return value.
            case 13: {
              result.hasUpper = input.ReadFloat(ref result.upper_);
              break;
            }
            case 21: {
              result.hasLower = input.ReadFloat(ref result.lower_);
              break;
            }
            case 24: {
              result.hasLiveTime = input.ReadUInt32(ref result.liveTime_);
              break;
            }
          }
        }

        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasUpper {
        get { return result.hasUpper; }
      }

      public float Upper {
        get { return result.Upper; }
        set { SetUpper(value); }
      }

      /// <summary>
      /// Calls PrepareBuilder first so a shared message is copied rather than changed, then marks
      /// Upper present with whatever float is given.
      /// </summary>
      public Builder SetUpper(float value) {
        PrepareBuilder();
        result.hasUpper = true;
        result.upper_ = value;
        return this;
      }

      /// <summary>
      /// Clears presence and restores 0F, so WriteTo and MergeFrom ignore Upper again.
      /// </summary>
      public Builder ClearUpper() {
        PrepareBuilder();
        result.hasUpper = false;
        result.upper_ = 0F;
        return this;
      }

      public bool HasLower {
        get { return result.hasLower; }
      }

      public float Lower {
        get { return result.Lower; }
        set { SetLower(value); }
      }

      public Builder SetLower(float value) {
        PrepareBuilder();
        result.hasLower = true;
        result.lower_ = value;
        return this;
      }

      public Builder ClearLower() {
        PrepareBuilder();
        result.hasLower = false;
        result.lower_ = 0F;
        return this;
      }

      public bool HasLiveTime {
        get { return result.hasLiveTime; }
      }

      [global::System.CLSCompliant(false)]
      public uint LiveTime {
        get { return result.LiveTime; }
        set { SetLiveTime(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetLiveTime(uint value) {
        PrepareBuilder();
        result.hasLiveTime = true;
        result.liveTime_ = value;
        return this;
      }

      /// <summary>
      /// Clears presence and resets the value to 0, so field 3 is skipped on write.
      /// </summary>
      public Builder ClearLiveTime() {
        PrepareBuilder();
        result.hasLiveTime = false;
        result.liveTime_ = 0;
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
