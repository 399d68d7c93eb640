/*
 * Holds an immutable protocol buffers message with four optional unsigned fields, Hour, Minutes,
 * Sec and DTime, each paired with a presence flag, and converts it to and from the wire format.
 * Reading goes through the nested Builder: ParseFrom creates one, MergeFrom fills it tag by tag
 * from the input, and BuildParsed returns the finished message. A builder points at a shared
 * read-only instance until its first change and only then copies it into a fresh one, so
 * DefaultInstance and every built message stay unchanged. Writing emits only fields whose flag is
 * set, in field-number order, followed by any unknown fields kept from parsing.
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
  /// Message TProtoAbsEndTime of StepInfo.proto (BTSPLUS.StepInfo), fields and numbers as its embedded descriptor gives them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoAbsEndTime : pb::GeneratedMessage<TProtoAbsEndTime, TProtoAbsEndTime.Builder>, ProtoInterface {
    /// <summary>
    /// Shared empty message with every presence flag false; new builders start from it, and
    /// MergeFrom treats it as having nothing to merge.
    /// </summary>
    private static readonly TProtoAbsEndTime defaultInstance;

    /// <summary>
    /// Field names in ordinal order rather than field-number order, because the reader finds names
    /// with Array.BinarySearch; "DTime" sorts before "Hour", so it sits at index 0.
    /// </summary>
    private static readonly string[] _tProtoAbsEndTimeFieldNames;

    /// <summary>
    /// Wire tags parallel to the names array: each is the field number shifted left three bits plus
    /// wire type 0 (varint), so Hour, field 1, gives 8 and DTime, field 4, gives 32.
    /// </summary>
    private static readonly uint[] _tProtoAbsEndTimeFieldTags;

    static TProtoAbsEndTime() {
      defaultInstance = new TProtoAbsEndTime().MakeReadOnly();
      _tProtoAbsEndTimeFieldNames = new string[] { "DTime", "Hour", "Minutes", "Sec",  };
      _tProtoAbsEndTimeFieldTags = new uint[] { 32, 8, 16, 24,  };
      // Reads StepInfo.Descriptor only so that StepInfo's static initialisation runs before this
      // type is used; the comparison result is discarded.
      object.ReferenceEquals(global::BTSPLUS.StepInfo.Descriptor, null);
    }

    /// <summary>
    /// Private, so instances come only from the static default or from a Builder.
    /// </summary>
    private TProtoAbsEndTime() { }

    public static TProtoAbsEndTime DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoAbsEndTime DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoAbsEndTime ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.StepInfo.internal__static_BTSPLUS_TProtoAbsEndTime__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoAbsEndTime, TProtoAbsEndTime.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.StepInfo.internal__static_BTSPLUS_TProtoAbsEndTime__FieldAccessorTable; }
    }

    public const int HourFieldNumber = 1;

    /// <summary>
    /// Needed because 0 is both the default and a legal value: only this flag tells an unset Hour
    /// from one set to 0, and WriteTo, CalcSerializedSize and MergeFrom test the flag, not the
    /// value.
    /// </summary>
    private bool hasHour;

    private uint hour_ = 0;

    public bool HasHour {
      get { return hasHour; }
    }

    [global::System.CLSCompliant(false)]
    public uint Hour {
      get { return hour_; }
    }

    public const int MinutesFieldNumber = 2;

    private bool hasMinutes;

    private uint minutes_ = 0;

    public bool HasMinutes {
      get { return hasMinutes; }
    }

    [global::System.CLSCompliant(false)]
    public uint Minutes {
      get { return minutes_; }
    }

    public const int SecFieldNumber = 3;

    private bool hasSec;

    private uint sec_ = 0;

    public bool HasSec {
      get { return hasSec; }
    }

    [global::System.CLSCompliant(false)]
    public uint Sec {
      get { return sec_; }
    }

    public const int DTimeFieldNumber = 4;

    private bool hasDTime;

    private uint dTime_ = 0;

    public bool HasDTime {
      get { return hasDTime; }
    }

    [global::System.CLSCompliant(false)]
    public uint DTime {
      get { return dTime_; }
    }

    /// <summary>
    /// No field is required, so a message with no flags set still counts as initialized.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Called only to fill memoizedSerializedSize before writing; its return value is not used
      // here.
      CalcSerializedSize();
      // The names array is in alphabetical order, so Hour uses field_names[1] and DTime uses
      // field_names[0]; reordering that array without changing these indexes would pair names with
      // the wrong field numbers.
      string[] field_names = _tProtoAbsEndTimeFieldNames;
      if (hasHour) {
        output.WriteUInt32(1, field_names[1], Hour);
      }
      if (hasMinutes) {
        output.WriteUInt32(2, field_names[2], Minutes);
      }
      if (hasSec) {
        output.WriteUInt32(3, field_names[3], Sec);
      }
      if (hasDTime) {
        output.WriteUInt32(4, field_names[0], DTime);
      }
      // Unknown fields kept from parsing are written after the known ones, so a parse-and-write
      // round trip preserves them.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means not yet computed, since any real size is zero or more.
    /// </summary>
    private int memoizedSerializedSize = -1;

    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        return CalcSerializedSize();
      }
    }

    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      // Worked example: Hour 14, Minutes 30, Sec 5, DTime 300 give one tag byte each, one varint
      // byte for each value under 128 and two bytes for 300, so 2 + 2 + 2 + 3 = 9 bytes before
      // unknown fields.
      size = 0;
      if (hasHour) {
        size += pb::CodedOutputStream.ComputeUInt32Size(1, Hour);
      }
      if (hasMinutes) {
        size += pb::CodedOutputStream.ComputeUInt32Size(2, Minutes);
      }
      if (hasSec) {
        size += pb::CodedOutputStream.ComputeUInt32Size(3, Sec);
      }
      if (hasDTime) {
        size += pb::CodedOutputStream.ComputeUInt32Size(4, DTime);
      }
      size += UnknownFields.SerializedSize;
      // Cached so later calls skip the count; nothing in this class ever resets it.
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// Every ParseFrom overload takes one path: a fresh builder merges the input and BuildParsed
    /// returns the message; empty input yields a message with no field set.
    /// </summary>
    public static TProtoAbsEndTime ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoAbsEndTime ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoAbsEndTime ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoAbsEndTime ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoAbsEndTime ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoAbsEndTime ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TProtoAbsEndTime ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoAbsEndTime ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Reads a varint length prefix before the message body, so several messages can follow one
    /// another on one stream.
    /// </summary>
    public static TProtoAbsEndTime ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static TProtoAbsEndTime ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Returns the same instance without copying or freezing; immutability comes from the builder
    /// setting resultIsReadOnly and copying before its next write.
    /// </summary>
    private TProtoAbsEndTime MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    /// <summary>
    /// The new builder shares this instance and copies it only on its first change, so editing the
    /// builder never alters this message.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(TProtoAbsEndTime prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoAbsEndTime, TProtoAbsEndTime.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      /// <summary>
      /// Starts on the shared default and marks it read-only, so the first setter copies it instead
      /// of changing DefaultInstance.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      internal Builder(TProtoAbsEndTime cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result may be shared, such as DefaultInstance, a prototype or a message already
      /// returned by BuildPartial; every mutator calls PrepareBuilder, which checks it.
      /// </summary>
      private bool resultIsReadOnly;

      private TProtoAbsEndTime result;

      /// <summary>
      /// Copy-on-write step. The flag is cleared before MergeFrom(original) because MergeFrom calls
      /// PrepareBuilder again; with the flag still true that call would recurse without end. When
      /// original is the default, MergeFrom returns at once and the fresh instance stays empty.
      /// </summary>
      private TProtoAbsEndTime PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoAbsEndTime original = result;
          result = new TProtoAbsEndTime();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TProtoAbsEndTime MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Points back at the shared default without allocating; the next setter copies it again.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared by both builders; a result still being changed is copied,
      /// otherwise two builders would write into one instance.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.TProtoAbsEndTime.Descriptor; }
      }

      public override TProtoAbsEndTime DefaultInstanceForType {
        get { return TProtoAbsEndTime.DefaultInstance; }
      }

      /// <summary>
      /// Marks the result read-only so this builder never changes the returned message again; a
      /// later setter copies first. Two calls with no change between them return the same instance.
      /// </summary>
      public override TProtoAbsEndTime BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Messages of this type take the field-by-field merge below; any other IMessage is passed to
      /// the base class.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoAbsEndTime) {
          return MergeFrom((TProtoAbsEndTime) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Only fields set in other overwrite: if this holds Hour 5 and other has only Minutes 30,
      /// the result has Hour 5 and Minutes 30. Using the setters also sets the presence flags.
      /// </summary>
      public override Builder MergeFrom(TProtoAbsEndTime other) {
        if (other == TProtoAbsEndTime.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasHour) {
          Hour = other.Hour;
        }
        if (other.HasMinutes) {
          Minutes = other.Minutes;
        }
        if (other.HasSec) {
          Sec = other.Sec;
        }
        if (other.HasDTime) {
          DTime = other.DTime;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        // Makes result private to this builder, so the cases below can write into its fields
        // directly.
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A tag of 0 with a name comes from input that names fields instead of numbering them;
          // the name is mapped to its tag by binary search, for example "Sec" finds index 3 and
          // tag 24, while an unknown name is kept as an unknown field and the loop moves on.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoAbsEndTimeFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoAbsEndTimeFieldTags[field_ordinal];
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
              // A tag of 0 without a name is not a valid field, so parsing stops with an
              // exception.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is read as a group inside another
              // message; unknown fields are saved before returning.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // Created on first need and seeded from the current unknown fields, so ones gathered
              // earlier are kept.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              // ReadUInt32 writes straight into the field, and its return value becomes the
              // presence flag.
              result.hasHour = input.ReadUInt32(ref result.hour_);
              break;
            }
            case 16: {
              result.hasMinutes = input.ReadUInt32(ref result.minutes_);
              break;
            }
            case 24: {
              result.hasSec = input.ReadUInt32(ref result.sec_);
              break;
            }
            case 32: {
              result.hasDTime = input.ReadUInt32(ref result.dTime_);
              break;
            }
          }
        }

        // Stored only if any unknown field was seen, so input with only known tags leaves
        // UnknownFields as it was.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasHour {
        get { return result.hasHour; }
      }

      [global::System.CLSCompliant(false)]
      public uint Hour {
        get { return result.Hour; }
        set { SetHour(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetHour(uint value) {
        PrepareBuilder();
        result.hasHour = true;
        result.hour_ = value;
        return this;
      }

      /// <summary>
      /// Clearing sets the value back to 0 and the flag to false, so WriteTo skips the field.
      /// </summary>
      public Builder ClearHour() {
        PrepareBuilder();
        result.hasHour = false;
        result.hour_ = 0;
        return this;
      }

      public bool HasMinutes {
        get { return result.hasMinutes; }
      }

      [global::System.CLSCompliant(false)]
      public uint Minutes {
        get { return result.Minutes; }
        set { SetMinutes(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetMinutes(uint value) {
        PrepareBuilder();
        result.hasMinutes = true;
        result.minutes_ = value;
        return this;
      }

      public Builder ClearMinutes() {
        PrepareBuilder();
        result.hasMinutes = false;
        result.minutes_ = 0;
        return this;
      }

      public bool HasSec {
        get { return result.hasSec; }
      }

      [global::System.CLSCompliant(false)]
      public uint Sec {
        get { return result.Sec; }
        set { SetSec(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetSec(uint value) {
        PrepareBuilder();
        result.hasSec = true;
        result.sec_ = value;
        return this;
      }

      public Builder ClearSec() {
        PrepareBuilder();
        result.hasSec = false;
        result.sec_ = 0;
        return this;
      }

      public bool HasDTime {
        get { return result.hasDTime; }
      }

      [global::System.CLSCompliant(false)]
      public uint DTime {
        get { return result.DTime; }
        set { SetDTime(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetDTime(uint value) {
        // Like the other setters, copies a shared result before changing it.
        PrepareBuilder();
        result.hasDTime = true;
        result.dTime_ = value;
        return this;
      }

      public Builder ClearDTime() {
        PrepareBuilder();
        result.hasDTime = false;
        result.dTime_ = 0;
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
