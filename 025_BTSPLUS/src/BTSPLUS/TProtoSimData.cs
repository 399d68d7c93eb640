/*
 * Defines a protocol buffer message with three optional fields (an unsigned 32-bit serial, an
 * unsigned 64-bit time point and a float value), plus a Builder that creates and changes it.
 * Parsing always goes through a Builder: the ParseFrom overloads merge input into a new builder
 * and then call BuildParsed. WriteTo emits only the fields whose has-flag is set, followed by any
 * unknown fields kept from parsing. The Builder shares its result instance until the first change;
 * PrepareBuilder then copies it, so built messages and prototypes are never altered afterwards.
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
  /// Message TProtoSimData of PutFile.proto (BTSPLUS.PutFile), fields and numbers as its embedded descriptor gives them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoSimData : pb::GeneratedMessage<TProtoSimData, TProtoSimData.Builder>, ProtoInterface {
    /// <summary>
    /// Shared empty message with every has-flag false; new builders and Clear start from it without
    /// allocating.
    /// </summary>
    private static readonly TProtoSimData defaultInstance;

    /// <summary>
    /// Must stay in ordinal sorted order because the stream parser finds a name here with
    /// Array.BinarySearch; "serial" &lt; "timePoint" &lt; "value" holds.
    /// </summary>
    private static readonly string[] _tProtoSimDataFieldNames;

    /// <summary>
    /// Parallel to the names array: each entry is (field number &lt;&lt; 3) | wire type, so 8 is
    /// field 1 varint, 16 is field 2 varint and 29 is field 3 fixed32 (3*8+5).
    /// </summary>
    private static readonly uint[] _tProtoSimDataFieldTags;

    static TProtoSimData() {
      defaultInstance = new TProtoSimData().MakeReadOnly();
      _tProtoSimDataFieldNames = new string[] { "serial", "timePoint", "value",  };
      _tProtoSimDataFieldTags = new uint[] { 8, 16, 29,  };
      // Reads PutFile.Descriptor only so that PutFile's type initializer runs, which sets up the
      // descriptor and accessor table used below; the comparison result is discarded.
      object.ReferenceEquals(global::BTSPLUS.PutFile.Descriptor, null);
    }

    private TProtoSimData() { }

    public static TProtoSimData DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoSimData DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoSimData ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.PutFile.internal__static_BTSPLUS_TProtoSimData__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoSimData, TProtoSimData.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.PutFile.internal__static_BTSPLUS_TProtoSimData__FieldAccessorTable; }
    }

    public const int SerialFieldNumber = 1;

    private bool hasSerial;

    private uint serial_ = 0;

    public bool HasSerial {
      get { return hasSerial; }
    }

    [global::System.CLSCompliant(false)]
    public uint Serial {
      get { return serial_; }
    }

    public const int TimePointFieldNumber = 2;

    private bool hasTimePoint;

    private ulong timePoint_ = 0UL;

    public bool HasTimePoint {
      get { return hasTimePoint; }
    }

    [global::System.CLSCompliant(false)]
    public ulong TimePoint {
      get { return timePoint_; }
    }

    public const int ValueFieldNumber = 3;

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
        // No field is required, so any instance, including the empty default, counts as
        // initialized.
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills the size cache before writing; the returned value is not used here.
      CalcSerializedSize();
      string[] field_names = _tProtoSimDataFieldNames;
      if (hasSerial) {
        output.WriteUInt32(1, field_names[0], Serial);
      }
      if (hasTimePoint) {
        output.WriteUInt64(2, field_names[1], TimePoint);
      }
      if (hasValue) {
        output.WriteFloat(3, field_names[2], Value);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 marks the size as not yet computed. Caching is sound because a builder never writes into
    /// an instance it has handed out; PrepareBuilder copies it first.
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

      size = 0;
      // Example: Serial 300 costs one tag byte plus a two-byte varint (3), and a set Value costs
      // one tag byte plus four fixed bytes (5), giving 8 before unknown fields.
      if (hasSerial) {
        size += pb::CodedOutputStream.ComputeUInt32Size(1, Serial);
      }
      if (hasTimePoint) {
        size += pb::CodedOutputStream.ComputeUInt64Size(2, TimePoint);
      }
      if (hasValue) {
        size += pb::CodedOutputStream.ComputeFloatSize(3, Value);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    public static TProtoSimData ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoSimData ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoSimData ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoSimData ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoSimData ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoSimData ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TProtoSimData ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoSimData ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TProtoSimData ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static TProtoSimData ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Returns the same instance unchanged; read-only status is tracked by the Builder's
    /// resultIsReadOnly flag, not by the message.
    /// </summary>
    private TProtoSimData MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(TProtoSimData prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoSimData, TProtoSimData.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      /// <summary>
      /// Shares DefaultInstance rather than allocating; the first setter or merge triggers the copy
      /// in PrepareBuilder.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// Holds the prototype by reference and marks it read-only, so later changes go to a copy and
      /// the prototype stays as it was.
      /// </summary>
      internal Builder(TProtoSimData cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;

      private TProtoSimData result;

      /// <summary>
      /// Copy-on-write step that every mutating path calls first. Merging the original into a fresh
      /// instance copies only fields whose has-flag is set plus unknown fields; if the original is
      /// the default, MergeFrom returns at once, which is correct because a new instance is already
      /// empty.
      /// </summary>
      private TProtoSimData PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoSimData original = result;
          result = new TProtoSimData();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TProtoSimData MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      public override Builder Clone() {
        // While the result is read-only, both builders may share it because each copies before
        // writing; otherwise a fresh builder gets its own merged copy, so the two never share a
        // mutable result.
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.TProtoSimData.Descriptor; }
      }

      public override TProtoSimData DefaultInstanceForType {
        get { return TProtoSimData.DefaultInstance; }
      }

      /// <summary>
      /// Marking the result read-only means a later setter on this builder copies first, leaving
      /// the returned message unchanged; repeated calls return the same instance.
      /// </summary>
      public override TProtoSimData BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoSimData) {
          return MergeFrom((TProtoSimData) other);
        } else {
          // Messages of any other type are handled by the library's generic merge.
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(TProtoSimData other) {
        // Only fields set on other overwrite this builder. Example: builder has Serial 5, other
        // has only Value 2.5, so the result has Serial 5 and Value 2.5. The identity check against
        // the default skips work when there is nothing to merge.
        if (other == TProtoSimData.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasSerial) {
          Serial = other.Serial;
        }
        if (other.HasTimePoint) {
          TimePoint = other.TimePoint;
        }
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
        // The copy is made here because the cases below write straight into result's private
        // fields.
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // Tag 0 with a field name comes from name-keyed input; the name is mapped to its numeric
          // tag, and names not in the table are kept as unknown fields.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoSimDataFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoSimDataFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                // Created lazily from the current unknown fields, so those merged earlier are kept
                // rather than replaced.
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            case 0: {
              // Tag 0 without a name is never a valid field, so the input is rejected.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is nested inside a group; unknown
              // fields gathered so far are stored before returning.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // Unrecognised tags, including a known field number with an unexpected wire type
              // (field 3 sent as varint gives tag 24), are kept as unknown fields rather than
              // dropped.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              // The read result becomes the has-flag. If a field appears more than once, the last
              // value read wins.
              result.hasSerial = input.ReadUInt32(ref result.serial_);
              break;
            }
            case 16: {
              result.hasTimePoint = input.ReadUInt64(ref result.timePoint_);
              break;
            }
            case 29: {
              result.hasValue = input.ReadFloat(ref result.value_);
              break;
            }
          }
        }

        // Reached at end of input; the gathered unknown fields replace the builder's set, which
        // already included the earlier ones.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      /// <summary>
      /// Reads result directly without copying, since reading never needs a private instance.
      /// </summary>
      public bool HasSerial {
        get { return result.hasSerial; }
      }

      [global::System.CLSCompliant(false)]
      public uint Serial {
        get { return result.Serial; }
        set { SetSerial(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetSerial(uint value) {
        // Copy first so a shared default or prototype is not changed.
        PrepareBuilder();
        result.hasSerial = true;
        result.serial_ = value;
        return this;
      }

      public Builder ClearSerial() {
        PrepareBuilder();
        // Clearing resets the has-flag as well as the value, so WriteTo and the size calculation
        // skip this field.
        result.hasSerial = false;
        result.serial_ = 0;
        return this;
      }

      public bool HasTimePoint {
        get { return result.hasTimePoint; }
      }

      [global::System.CLSCompliant(false)]
      public ulong TimePoint {
        get { return result.TimePoint; }
        set { SetTimePoint(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetTimePoint(ulong value) {
        PrepareBuilder();
        result.hasTimePoint = true;
        result.timePoint_ = value;
        return this;
      }

      public Builder ClearTimePoint() {
        PrepareBuilder();
        result.hasTimePoint = false;
        result.timePoint_ = 0UL;
        return this;
      }

      public bool HasValue {
        get { return result.hasValue; }
      }

      public float Value {
        get { return result.Value; }
        set { SetValue(value); }
      }

      /// <summary>
      /// Any float is stored as given; the has-flag, not the value, decides whether it is written,
      /// so an explicit 0 is still emitted.
      /// </summary>
      public Builder SetValue(float value) {
        PrepareBuilder();
        result.hasValue = true;
        result.value_ = value;
        return this;
      }

      public Builder ClearValue() {
        PrepareBuilder();
        // Resetting the has-flag drops the field from output; the stored value returns to 0.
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
