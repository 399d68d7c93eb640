/*
 * Holds one protobuf message with three optional unsigned-integer fields: TimeRealUnit as field 1,
 * ValueRealUnit as field 2 and TimeMode as field 3. It encodes, sizes and parses them. A message
 * instance stays fixed once handed out, and changes are made through the nested Builder, which
 * shares an instance until its first edit and then works on a copy. The static ParseFrom methods
 * feed input into a new Builder and build the result. Each field keeps a presence flag, and only
 * flagged fields reach the output.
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
  /// Message TProtoSimStartInfo of PutFile.proto (BTSPLUS.PutFile), fields and numbers as its embedded descriptor gives them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoSimStartInfo : pb::GeneratedMessage<TProtoSimStartInfo, TProtoSimStartInfo.Builder>, ProtoInterface {
    /// <summary>
    /// Shared empty instance. Builders start on it, and a merge of it is skipped by reference
    /// comparison.
    /// </summary>
    private static readonly TProtoSimStartInfo defaultInstance;

    /// <summary>
    /// Sorted ordinally for the binary search in MergeFrom. That puts TimeMode, field 3, at index
    /// 0, so index and field number differ here.
    /// </summary>
    private static readonly string[] _tProtoSimStartInfoFieldNames;

    /// <summary>
    /// Aligned with the sorted names: TimeMode 3&lt;&lt;3 = 24, TimeRealUnit 1&lt;&lt;3 = 8,
    /// ValueRealUnit 2&lt;&lt;3 = 16. All use wire type 0, varint.
    /// </summary>
    private static readonly uint[] _tProtoSimStartInfoFieldTags;

    static TProtoSimStartInfo() {
      defaultInstance = new TProtoSimStartInfo().MakeReadOnly();
      _tProtoSimStartInfoFieldNames = new string[] { "TimeMode", "TimeRealUnit", "ValueRealUnit",  };
      _tProtoSimStartInfoFieldTags = new uint[] { 24, 8, 16,  };
      // Touching PutFile.Descriptor runs PutFile's static initialization, so the descriptor and
      // accessor table read below are ready. The result is unused.
      object.ReferenceEquals(global::BTSPLUS.PutFile.Descriptor, null);
    }

    /// <summary>
    /// Only the static constructor and Builder create instances.
    /// </summary>
    private TProtoSimStartInfo() { }

    public static TProtoSimStartInfo DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoSimStartInfo DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoSimStartInfo ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.PutFile.internal__static_BTSPLUS_TProtoSimStartInfo__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoSimStartInfo, TProtoSimStartInfo.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.PutFile.internal__static_BTSPLUS_TProtoSimStartInfo__FieldAccessorTable; }
    }

    public const int TimeRealUnitFieldNumber = 1;

    /// <summary>
    /// The flag, not the value, decides presence. A TimeRealUnit explicitly set to 0 is still
    /// present and is written.
    /// </summary>
    private bool hasTimeRealUnit;

    private uint timeRealUnit_ = 0;

    public bool HasTimeRealUnit {
      get { return hasTimeRealUnit; }
    }

    [global::System.CLSCompliant(false)]
    public uint TimeRealUnit {
      get { return timeRealUnit_; }
    }

    public const int ValueRealUnitFieldNumber = 2;

    private bool hasValueRealUnit;

    private uint valueRealUnit_ = 0;

    public bool HasValueRealUnit {
      get { return hasValueRealUnit; }
    }

    [global::System.CLSCompliant(false)]
    public uint ValueRealUnit {
      get { return valueRealUnit_; }
    }

    public const int TimeModeFieldNumber = 3;

    private bool hasTimeMode;

    private uint timeMode_ = 0;

    public bool HasTimeMode {
      get { return hasTimeMode; }
    }

    [global::System.CLSCompliant(false)]
    public uint TimeMode {
      get { return timeMode_; }
    }

    /// <summary>
    /// With no fields checked, this is always true, so a build never fails for a missing value.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Emits flagged fields in field-number order 1, 2, 3, then any unknown fields carried over
    /// from parsing or merging.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Stores the size in the cache before writing, so SerializedSize later needs no recount.
      CalcSerializedSize();
      string[] field_names = _tProtoSimStartInfoFieldNames;
      if (hasTimeRealUnit) {
        // field_names[1] is TimeRealUnit because the names array is sorted, not ordered by field
        // number.
        output.WriteUInt32(1, field_names[1], TimeRealUnit);
      }
      if (hasValueRealUnit) {
        output.WriteUInt32(2, field_names[2], ValueRealUnit);
      }
      if (hasTimeMode) {
        output.WriteUInt32(3, field_names[0], TimeMode);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 marks the size as not yet known. It is set once and then kept, because Builder copies a
    /// read-only instance before any change.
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
    /// Example: TimeRealUnit 1000 takes 1 tag + 2 varint bytes = 3, ValueRealUnit 1 takes 2, and
    /// TimeMode set to 0 still takes 2 because its flag is set. The total is 7 plus unknown fields.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasTimeRealUnit) {
        size += pb::CodedOutputStream.ComputeUInt32Size(1, TimeRealUnit);
      }
      if (hasValueRealUnit) {
        size += pb::CodedOutputStream.ComputeUInt32Size(2, ValueRealUnit);
      }
      if (hasTimeMode) {
        size += pb::CodedOutputStream.ComputeUInt32Size(3, TimeMode);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// Each ParseFrom overload loads its input into a new builder and returns the built message.
    /// Registry overloads hand the registry to unknown-field parsing.
    /// </summary>
    public static TProtoSimStartInfo ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoSimStartInfo ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoSimStartInfo ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoSimStartInfo ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoSimStartInfo ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoSimStartInfo ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TProtoSimStartInfo ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoSimStartInfo ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Expects a length prefix before the message bytes, so consecutive messages on one stream can
    /// be read in turn.
    /// </summary>
    public static TProtoSimStartInfo ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static TProtoSimStartInfo ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Hands back the same object. Builder's resultIsReadOnly flag is what guards against changes.
    /// </summary>
    private TProtoSimStartInfo MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    /// <summary>
    /// The builder starts out sharing this message, and its first change copies it, leaving this
    /// instance untouched.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(TProtoSimStartInfo prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoSimStartInfo, TProtoSimStartInfo.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      /// <summary>
      /// Starts on the shared default, marked read-only, so nothing is allocated until a setter
      /// runs.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      internal Builder(TProtoSimStartInfo cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// Set whenever result might be the shared default or a message already returned from
      /// BuildPartial.
      /// </summary>
      private bool resultIsReadOnly;

      private TProtoSimStartInfo result;

      /// <summary>
      /// Replaces a read-only result with a fresh copy before the first change. The flag must be
      /// false before MergeFrom(original), since MergeFrom and the setters call back into this
      /// method and would otherwise loop forever. Merging the default instance returns at once and
      /// leaves the copy empty.
      /// </summary>
      private TProtoSimStartInfo PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoSimStartInfo original = result;
          result = new TProtoSimStartInfo();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TProtoSimStartInfo MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Switches back to the shared default rather than zeroing the current result, so messages
      /// already built keep their values.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result is safely shared. A mutable one is merged into a new builder so the two
      /// builders never share an editable instance.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.TProtoSimStartInfo.Descriptor; }
      }

      public override TProtoSimStartInfo DefaultInstanceForType {
        get { return TProtoSimStartInfo.DefaultInstance; }
      }

      /// <summary>
      /// Returns result and marks it read-only. Repeated calls with no edits in between return the
      /// same instance, and any later edit works on a copy.
      /// </summary>
      public override TProtoSimStartInfo BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Messages of another type are merged by the base class.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoSimStartInfo) {
          return MergeFrom((TProtoSimStartInfo) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Copies only fields present in other. For example, merging a message with only TimeMode 2
      /// into a builder holding TimeRealUnit 1000 leaves TimeRealUnit 1000 and sets TimeMode 2.
      /// </summary>
      public override Builder MergeFrom(TProtoSimStartInfo other) {
        if (other == TProtoSimStartInfo.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasTimeRealUnit) {
          TimeRealUnit = other.TimeRealUnit;
        }
        if (other.HasValueRealUnit) {
          ValueRealUnit = other.ValueRealUnit;
        }
        if (other.HasTimeMode) {
          TimeMode = other.TimeMode;
        }
        // The other message's unknown fields are added to those already held.
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Loops over tags until the input is exhausted or an end-group tag is met. Each ReadUInt32
      /// writes through ref and reports success, which becomes the field's flag.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A name-based reader reports tag 0 with a field name. The name is binary-searched in
          // the sorted array and turned into a wire tag. Unmatched names become unknown fields and
          // the loop continues.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoSimStartInfoFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoSimStartInfoFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                // The unknown-field builder is made only when first needed, starting from the
                // fields already held, so none are lost.
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // A zero tag without a name is invalid and aborts parsing with an exception.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag closes this message inside a group. Gathered unknown fields are
              // saved before leaving.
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
            // Tag 8 is field 1 as a varint. Field 1 arriving with another wire type lands in
            // default and is kept as unknown.
            case 8: {
              result.hasTimeRealUnit = input.ReadUInt32(ref result.timeRealUnit_);
              break;
            }
            case 16: {
              result.hasValueRealUnit = input.ReadUInt32(ref result.valueRealUnit_);
              break;
            }
            case 24: {
              result.hasTimeMode = input.ReadUInt32(ref result.timeMode_);
              break;
            }
          }
        }

        // On normal end of input, the gathered unknown fields are stored once.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      /// <summary>
      /// Reads result directly, so inspecting the builder never triggers a copy.
      /// </summary>
      public bool HasTimeRealUnit {
        get { return result.hasTimeRealUnit; }
      }

      [global::System.CLSCompliant(false)]
      public uint TimeRealUnit {
        get { return result.TimeRealUnit; }
        set { SetTimeRealUnit(value); }
      }

      /// <summary>
      /// Any uint is accepted, 0 included. The flag is set, so even 0 is written.
      /// </summary>
      [global::System.CLSCompliant(false)]
      public Builder SetTimeRealUnit(uint value) {
        PrepareBuilder();
        result.hasTimeRealUnit = true;
        result.timeRealUnit_ = value;
        return this;
      }

      /// <summary>
      /// Resets the flag and the value to 0, so the field drops out of output and HasTimeRealUnit
      /// reads false.
      /// </summary>
      public Builder ClearTimeRealUnit() {
        PrepareBuilder();
        result.hasTimeRealUnit = false;
        result.timeRealUnit_ = 0;
        return this;
      }

      public bool HasValueRealUnit {
        get { return result.hasValueRealUnit; }
      }

      [global::System.CLSCompliant(false)]
      public uint ValueRealUnit {
        get { return result.ValueRealUnit; }
        set { SetValueRealUnit(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetValueRealUnit(uint value) {
        PrepareBuilder();
        result.hasValueRealUnit = true;
        result.valueRealUnit_ = value;
        return this;
      }

      public Builder ClearValueRealUnit() {
        PrepareBuilder();
        result.hasValueRealUnit = false;
        result.valueRealUnit_ = 0;
        return this;
      }

      public bool HasTimeMode {
        get { return result.hasTimeMode; }
      }

      [global::System.CLSCompliant(false)]
      public uint TimeMode {
        get { return result.TimeMode; }
        set { SetTimeMode(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetTimeMode(uint value) {
        PrepareBuilder();
        result.hasTimeMode = true;
        result.timeMode_ = value;
        return this;
      }

      public Builder ClearTimeMode() {
        PrepareBuilder();
        result.hasTimeMode = false;
        result.timeMode_ = 0;
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
