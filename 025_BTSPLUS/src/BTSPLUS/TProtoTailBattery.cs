/*
 * Holds two optional unsigned counts, FinishedChlCount and TimeOut, as an immutable protocol
 * buffer message, with a mutable Builder that creates and merges it. Every parse runs through a
 * fresh Builder: MergeFrom reads tags from the input, stores each known value with its presence
 * flag, and keeps anything else as unknown fields, then BuildParsed returns the message. WriteTo
 * and SerializedSize emit or measure only the fields whose presence flag is set, followed by the
 * unknown fields. The Builder shares its message with a read-only instance until the first change
 * and then copies it, so setters never alter a message already handed out.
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
  /// Message TProtoTailBattery of StepInfo.proto (BTSPLUS.StepInfo), fields and numbers as its embedded descriptor gives them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoTailBattery : pb::GeneratedMessage<TProtoTailBattery, TProtoTailBattery.Builder>, ProtoInterface {
    /// <summary>
    /// Shared empty message behind DefaultInstance; Builders start from it, and MergeFrom treats a
    /// reference equal to it as having nothing to merge.
    /// </summary>
    private static readonly TProtoTailBattery defaultInstance;

    /// <summary>
    /// Names kept in ordinal order, because Builder.MergeFrom looks them up with Array.BinarySearch
    /// using an ordinal comparer.
    /// </summary>
    private static readonly string[] _tProtoTailBatteryFieldNames;

    /// <summary>
    /// Tags parallel to the names: each is field number times 8 with wire type 0 (varint), so
    /// FinishedChlCount (1) gives 8 and TimeOut (2) gives 16; a name and its tag must stay at the
    /// same index.
    /// </summary>
    private static readonly uint[] _tProtoTailBatteryFieldTags;

    static TProtoTailBattery() {
      defaultInstance = new TProtoTailBattery().MakeReadOnly();
      _tProtoTailBatteryFieldNames = new string[] { "FinishedChlCount", "TimeOut",  };
      _tProtoTailBatteryFieldTags = new uint[] { 8, 16,  };
      // Reads StepInfo.Descriptor only so StepInfo's static initialization runs before this type
      // is first used; the comparison result is discarded.
      object.ReferenceEquals(global::BTSPLUS.StepInfo.Descriptor, null);
    }

    /// <summary>
    /// Private, so instances come only from the static default and from Builder.
    /// </summary>
    private TProtoTailBattery() { }

    public static TProtoTailBattery DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoTailBattery DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoTailBattery ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.StepInfo.internal__static_BTSPLUS_TProtoTailBattery__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoTailBattery, TProtoTailBattery.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.StepInfo.internal__static_BTSPLUS_TProtoTailBattery__FieldAccessorTable; }
    }

    public const int FinishedChlCountFieldNumber = 1;

    /// <summary>
    /// Presence is tracked apart from the value: a FinishedChlCount of 0 with this flag set is
    /// still written, while an unset field reads as 0 and is left out.
    /// </summary>
    private bool hasFinishedChlCount;

    private uint finishedChlCount_ = 0;

    public bool HasFinishedChlCount {
      get { return hasFinishedChlCount; }
    }

    [global::System.CLSCompliant(false)]
    public uint FinishedChlCount {
      get { return finishedChlCount_; }
    }

    public const int TimeOutFieldNumber = 2;

    private bool hasTimeOut;

    private uint timeOut_ = 0;

    public bool HasTimeOut {
      get { return hasTimeOut; }
    }

    [global::System.CLSCompliant(false)]
    public uint TimeOut {
      get { return timeOut_; }
    }

    /// <summary>
    /// Always true: no field is checked, so a message with neither field set builds and writes
    /// normally.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Writes the set fields in field-number order, then the unknown fields kept from parsing or
    /// merging; the CalcSerializedSize call only fills the cached size and its return value is
    /// unused here.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      // Each write passes the field's name next to its number; the indices follow the sorted name
      // array, 0 for FinishedChlCount and 1 for TimeOut.
      string[] field_names = _tProtoTailBatteryFieldNames;
      if (hasFinishedChlCount) {
        output.WriteUInt32(1, field_names[0], FinishedChlCount);
      }
      if (hasTimeOut) {
        output.WriteUInt32(2, field_names[1], TimeOut);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means not yet computed; a computed size is never negative, so the marker cannot clash
    /// with a real size.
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
    /// Adds tag plus varint size for each set field. Example: FinishedChlCount 5 and TimeOut 300
    /// give 2 bytes (one tag byte, one value byte) plus 3 bytes (one tag byte, two value bytes), 5
    /// in all before unknown fields; the sum is cached for later SerializedSize calls.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasFinishedChlCount) {
        size += pb::CodedOutputStream.ComputeUInt32Size(1, FinishedChlCount);
      }
      if (hasTimeOut) {
        size += pb::CodedOutputStream.ComputeUInt32Size(2, TimeOut);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// Each ParseFrom overload merges the input into a new Builder and calls BuildParsed; if a
    /// field appears twice in the input, the later value wins because every read overwrites the
    /// stored one.
    /// </summary>
    public static TProtoTailBattery ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoTailBattery ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoTailBattery ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoTailBattery ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoTailBattery ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoTailBattery ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TProtoTailBattery ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoTailBattery ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// The delimited variants first read a length prefix, so several messages can follow one
    /// another in one stream.
    /// </summary>
    public static TProtoTailBattery ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static TProtoTailBattery ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Returns the same instance; the message stays unchanged only because the Builder copies it
    /// before any change, tracked by resultIsReadOnly.
    /// </summary>
    private TProtoTailBattery MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    /// <summary>
    /// The new Builder shares this message without copying it; the copy is made on its first
    /// change.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(TProtoTailBattery prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoTailBattery, TProtoTailBattery.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      internal Builder(TProtoTailBattery cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result is DefaultInstance, a prototype passed in, or a message already returned
      /// by BuildPartial; such a result must not be changed in place.
      /// </summary>
      private bool resultIsReadOnly;

      private TProtoTailBattery result;

      /// <summary>
      /// Copy-on-write step that every mutator calls first. The flag is cleared before
      /// MergeFrom(original) so that MergeFrom's own PrepareBuilder call finds a writable result
      /// and does not copy again; merging DefaultInstance adds nothing, leaving the new empty
      /// instance.
      /// </summary>
      private TProtoTailBattery PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoTailBattery original = result;
          result = new TProtoTailBattery();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TProtoTailBattery MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared with the clone; a writable one is copied so the two
      /// Builders cannot change each other's message.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.TProtoTailBattery.Descriptor; }
      }

      public override TProtoTailBattery DefaultInstanceForType {
        get { return TProtoTailBattery.DefaultInstance; }
      }

      /// <summary>
      /// Marks result read-only before returning it, so the next setter copies rather than alter
      /// the returned message; two calls with no change in between return the same instance.
      /// </summary>
      public override TProtoTailBattery BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoTailBattery) {
          return MergeFrom((TProtoTailBattery) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Only fields that other has set overwrite this Builder's values. Example: this TimeOut 10
      /// merged with an other holding only FinishedChlCount 3 leaves FinishedChlCount 3 and TimeOut
      /// 10; unknown fields from both are combined.
      /// </summary>
      public override Builder MergeFrom(TProtoTailBattery other) {
        if (other == TProtoTailBattery.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasFinishedChlCount) {
          FinishedChlCount = other.FinishedChlCount;
        }
        if (other.HasTimeOut) {
          TimeOut = other.TimeOut;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads until ReadTag returns false, or until an end-group tag, which closes this message
      /// inside an enclosing group.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a name means the input identified the field by name; a known name is
          // turned into its tag through the parallel arrays, and an unknown name goes straight to
          // the unknown fields without reaching the switch.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoTailBatteryFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoTailBatteryFieldTags[field_ordinal];
            else {
              // Created only when first needed and seeded with the current unknown fields, so
              // earlier ones survive; it is assigned back when the loop ends or a group closes.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          // A zero tag with no name is rejected. Any tag not listed, including a known field
          // number with another wire type such as 10 (field 1, length-delimited), falls into
          // default.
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
            case 8: {
              // ReadUInt32 fills the value by reference, and its return value sets the presence
              // flag.
              result.hasFinishedChlCount = input.ReadUInt32(ref result.finishedChlCount_);
              break;
            }
            case 16: {
              result.hasTimeOut = input.ReadUInt32(ref result.timeOut_);
              break;
            }
          }
        }

        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasFinishedChlCount {
        get { return result.hasFinishedChlCount; }
      }

      [global::System.CLSCompliant(false)]
      public uint FinishedChlCount {
        get { return result.FinishedChlCount; }
        // The setter goes through SetFinishedChlCount, so plain property assignment also copies a
        // read-only result first.
        set { SetFinishedChlCount(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetFinishedChlCount(uint value) {
        PrepareBuilder();
        result.hasFinishedChlCount = true;
        result.finishedChlCount_ = value;
        return this;
      }

      /// <summary>
      /// Resets the value to 0 and drops the presence flag, so the field is left out of the next
      /// write.
      /// </summary>
      public Builder ClearFinishedChlCount() {
        PrepareBuilder();
        result.hasFinishedChlCount = false;
        result.finishedChlCount_ = 0;
        return this;
      }

      public bool HasTimeOut {
        get { return result.hasTimeOut; }
      }

      [global::System.CLSCompliant(false)]
      public uint TimeOut {
        get { return result.TimeOut; }
        set { SetTimeOut(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetTimeOut(uint value) {
        PrepareBuilder();
        result.hasTimeOut = true;
        result.timeOut_ = value;
        return this;
      }

      /// <summary>
      /// Same as ClearFinishedChlCount, for TimeOut: value 0, flag cleared, field omitted on write.
      /// </summary>
      public Builder ClearTimeOut() {
        PrepareBuilder();
        result.hasTimeOut = false;
        result.timeOut_ = 0;
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
