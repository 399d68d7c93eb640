/*
 * Holds one AutoAdd protocol buffer message and converts it to and from the wire format. The
 * message has five optional scalar fields, three unsigned 32-bit varints and two zigzag-encoded
 * signed 64-bit values, each with its own has-flag. Callers never change a message in place: all
 * edits go through the nested Builder. The Builder shares a read-only message until the first
 * edit, copies it into a private one, and seals it again in BuildPartial or BuildParsed. Parsing
 * runs through Builder.MergeFrom over a coded stream. Writing runs through WriteTo, which first
 * fills the size cache that CalcSerializedSize keeps.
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
  /// Message AutoAdd of DbcBase.proto (BTSPLUS.DbcBase), fields and numbers as its embedded descriptor gives them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class AutoAdd : pb::GeneratedMessage<AutoAdd, AutoAdd.Builder>, ProtoInterface {
    /// <summary>
    /// Shared empty message that every new Builder starts from and that MergeFrom returns early on;
    /// all has-flags are false and all values 0.
    /// </summary>
    private static readonly AutoAdd defaultInstance;

    /// <summary>
    /// Field names in ordinal sort order, as the Array.BinarySearch in the stream merge requires;
    /// entry i pairs with _autoAddFieldTags[i], so adding a field means reordering both arrays
    /// together.
    /// </summary>
    private static readonly string[] _autoAddFieldNames;

    /// <summary>
    /// Each tag is the field number shifted left three bits with the wire type in the low bits:
    /// StartIndex is field 1 as varint, 1&lt;&lt;3|0 = 8; UpperLimit is field 5, 5&lt;&lt;3|0 = 40;
    /// sint64 also uses the varint wire type.
    /// </summary>
    private static readonly uint[] _autoAddFieldTags;

    static AutoAdd() {
      defaultInstance = new AutoAdd().MakeReadOnly();
      _autoAddFieldNames = new string[] { "AddLengthType", "ByteFormat", "StartIndex", "StepLength", "UpperLimit",  };
      _autoAddFieldTags = new uint[] { 16, 24, 8, 32, 40,  };
      // The comparison's result is discarded; the read exists only to run DbcBase's static
      // initialization, whose static fields Descriptor and InternalFieldAccessors below read.
      object.ReferenceEquals(global::BTSPLUS.DbcBase.Descriptor, null);
    }

    /// <summary>
    /// Private, so instances come only from the static initializer and from Builder.PrepareBuilder.
    /// </summary>
    private AutoAdd() { }

    public static AutoAdd DefaultInstance {
      get { return defaultInstance; }
    }

    public override AutoAdd DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override AutoAdd ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.DbcBase.internal__static_BTSPLUS_AutoAdd__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<AutoAdd, AutoAdd.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.DbcBase.internal__static_BTSPLUS_AutoAdd__FieldAccessorTable; }
    }

    public const int StartIndexFieldNumber = 1;

    /// <summary>
    /// Kept apart from the value so an explicit 0 differs from unset: SetStartIndex(0) makes
    /// HasStartIndex true and WriteTo emits it, while a never-set field is skipped.
    /// </summary>
    private bool hasStartIndex;

    private uint startIndex_ = 0;

    public bool HasStartIndex {
      get { return hasStartIndex; }
    }

    [global::System.CLSCompliant(false)]
    public uint StartIndex {
      get { return startIndex_; }
    }

    public const int AddLengthTypeFieldNumber = 2;

    private bool hasAddLengthType;

    private uint addLengthType_ = 0;

    public bool HasAddLengthType {
      get { return hasAddLengthType; }
    }

    [global::System.CLSCompliant(false)]
    public uint AddLengthType {
      get { return addLengthType_; }
    }

    public const int ByteFormatFieldNumber = 3;

    private bool hasByteFormat;

    private uint byteFormat_ = 0;

    public bool HasByteFormat {
      get { return hasByteFormat; }
    }

    [global::System.CLSCompliant(false)]
    public uint ByteFormat {
      get { return byteFormat_; }
    }

    public const int StepLengthFieldNumber = 4;

    private bool hasStepLength;

    private long stepLength_ = 0;

    public bool HasStepLength {
      get { return hasStepLength; }
    }

    public long StepLength {
      get { return stepLength_; }
    }

    public const int UpperLimitFieldNumber = 5;

    private bool hasUpperLimit;

    private long upperLimit_ = 0;

    public bool HasUpperLimit {
      get { return hasUpperLimit; }
    }

    public long UpperLimit {
      get { return upperLimit_; }
    }

    /// <summary>
    /// Always true because no field is required, so parsing and building never reject a message for
    /// a missing value.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills memoizedSerializedSize before writing; the returned size is not used here.
      CalcSerializedSize();
      // The names are in sorted order, not field-number order, so each write picks its name by
      // sorted index: StartIndex is entry 2 and AddLengthType entry 0.
      string[] field_names = _autoAddFieldNames;
      if (hasStartIndex) {
        output.WriteUInt32(1, field_names[2], StartIndex);
      }
      if (hasAddLengthType) {
        output.WriteUInt32(2, field_names[0], AddLengthType);
      }
      if (hasByteFormat) {
        output.WriteUInt32(3, field_names[1], ByteFormat);
      }
      if (hasStepLength) {
        // WriteSInt64 zigzag-maps before varint encoding, so small negatives stay short:
        // StepLength -1 maps to 1 and takes one byte after the tag, where a plain int64 -1 would
        // take ten.
        output.WriteSInt64(4, field_names[3], StepLength);
      }
      if (hasUpperLimit) {
        output.WriteSInt64(5, field_names[4], UpperLimit);
      }
      // Fields that parsing did not recognise are written after the known ones, so a
      // parse-and-write round trip keeps them.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means not yet computed; caching is sound because a message never changes after the
    /// builder hands it out.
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
    /// Adds tag plus payload for each set field and stores the total. Example: StartIndex 5 gives
    /// ComputeUInt32Size 1+1 = 2, and UpperLimit -3 gives zigzag 5 and so 1+1 = 2, for 4 plus any
    /// unknown fields.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasStartIndex) {
        size += pb::CodedOutputStream.ComputeUInt32Size(1, StartIndex);
      }
      if (hasAddLengthType) {
        size += pb::CodedOutputStream.ComputeUInt32Size(2, AddLengthType);
      }
      if (hasByteFormat) {
        size += pb::CodedOutputStream.ComputeUInt32Size(3, ByteFormat);
      }
      if (hasStepLength) {
        size += pb::CodedOutputStream.ComputeSInt64Size(4, StepLength);
      }
      if (hasUpperLimit) {
        size += pb::CodedOutputStream.ComputeSInt64Size(5, UpperLimit);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// Every ParseFrom overload takes the same path: a fresh builder merges the input, the cast
    /// recovers Builder from the base-typed return value, and BuildParsed seals the message.
    /// </summary>
    public static AutoAdd ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static AutoAdd ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static AutoAdd ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static AutoAdd ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static AutoAdd ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static AutoAdd ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static AutoAdd ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static AutoAdd ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Reads a varint length prefix and then exactly that many bytes as the message, so several
    /// messages can follow one another on one stream.
    /// </summary>
    public static AutoAdd ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static AutoAdd ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Returns the same object unchanged; read-only status lives in the builder's resultIsReadOnly
    /// flag, not in the message.
    /// </summary>
    private AutoAdd MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    /// <summary>
    /// The new builder shares this instance until its first edit, so ToBuilder copies nothing by
    /// itself.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(AutoAdd prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<AutoAdd, AutoAdd.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      internal Builder(AutoAdd cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result may be shared (the default instance, a prototype or an already built
      /// message) and must be copied before any write.
      /// </summary>
      private bool resultIsReadOnly;

      private AutoAdd result;

      /// <summary>
      /// Copy-on-write step that every mutator calls first: a shared result is replaced by a fresh
      /// message filled through MergeFrom. The flag is cleared before that merge, so the merge's
      /// own PrepareBuilder call sees false and does not recurse.
      /// </summary>
      private AutoAdd PrepareBuilder() {
        if (resultIsReadOnly) {
          AutoAdd original = result;
          result = new AutoAdd();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override AutoAdd MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Drops the current message rather than clearing its fields, so a message already returned
      /// by BuildPartial stays as it was.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A shared result can be shared again; a private one is copied through a merge so the two
      /// builders never write into the same message.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.AutoAdd.Descriptor; }
      }

      public override AutoAdd DefaultInstanceForType {
        get { return AutoAdd.DefaultInstance; }
      }

      /// <summary>
      /// Sets the flag so the next edit copies again and the returned message stays fixed; with no
      /// edit in between, repeated calls return the same instance.
      /// </summary>
      public override AutoAdd BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is AutoAdd) {
          return MergeFrom((AutoAdd) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(AutoAdd other) {
        // Merging the default instance adds nothing, so it returns before PrepareBuilder would
        // copy a shared result for no reason.
        if (other == AutoAdd.DefaultInstance) return this;
        PrepareBuilder();
        // Only fields set in other are taken, and each one overwrites: merging StartIndex 3 into a
        // builder holding 7 leaves 3, while an unset StartIndex in other keeps 7.
        if (other.HasStartIndex) {
          StartIndex = other.StartIndex;
        }
        if (other.HasAddLengthType) {
          AddLengthType = other.AddLengthType;
        }
        if (other.HasByteFormat) {
          ByteFormat = other.ByteFormat;
        }
        if (other.HasStepLength) {
          StepLength = other.StepLength;
        }
        if (other.HasUpperLimit) {
          UpperLimit = other.UpperLimit;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the stream ends or an end-group tag closes this message, storing known
      /// fields directly into the now private result; a field seen twice keeps its last value.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        // Created on the first unknown field only, seeded with the unknown fields already held so
        // earlier ones are kept.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a name comes from a reader that supplies field names; the name is
          // mapped through the sorted table to the tag the switch expects, and names not in the
          // table become unknown fields.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_autoAddFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _autoAddFieldTags[field_ordinal];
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
              // Reached only for tag 0 without a name, which is never a valid field tag.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag means this message was read as a group inside an outer one;
              // parsing stops here and leaves the rest of the stream to the caller.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              // Unlisted tags land here, including a known field number sent with another wire
              // type, such as field 1 as tag 10; they are kept and written back by WriteTo.
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              result.hasStartIndex = input.ReadUInt32(ref result.startIndex_);
              break;
            }
            case 16: {
              result.hasAddLengthType = input.ReadUInt32(ref result.addLengthType_);
              break;
            }
            case 24: {
              result.hasByteFormat = input.ReadUInt32(ref result.byteFormat_);
              break;
            }
            case 32: {
              // ReadSInt64 undoes the zigzag mapping, so a wire value of 1 is stored as -1.
              result.hasStepLength = input.ReadSInt64(ref result.stepLength_);
              break;
            }
            case 40: {
              result.hasUpperLimit = input.ReadSInt64(ref result.upperLimit_);
              break;
            }
          }
        }

        // At stream end the collected unknown fields replace the old set; when none were met the
        // existing set is left as it is.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasStartIndex {
        get { return result.hasStartIndex; }
      }

      [global::System.CLSCompliant(false)]
      public uint StartIndex {
        get { return result.StartIndex; }
        set { SetStartIndex(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetStartIndex(uint value) {
        PrepareBuilder();
        result.hasStartIndex = true;
        result.startIndex_ = value;
        return this;
      }

      /// <summary>
      /// Resets flag and value together, so the field reads 0 and is left out of WriteTo and the
      /// size, the same as a never-set field.
      /// </summary>
      public Builder ClearStartIndex() {
        PrepareBuilder();
        result.hasStartIndex = false;
        result.startIndex_ = 0;
        return this;
      }

      public bool HasAddLengthType {
        get { return result.hasAddLengthType; }
      }

      [global::System.CLSCompliant(false)]
      public uint AddLengthType {
        get { return result.AddLengthType; }
        set { SetAddLengthType(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetAddLengthType(uint value) {
        PrepareBuilder();
        result.hasAddLengthType = true;
        result.addLengthType_ = value;
        return this;
      }

      public Builder ClearAddLengthType() {
        PrepareBuilder();
        result.hasAddLengthType = false;
        result.addLengthType_ = 0;
        return this;
      }

      public bool HasByteFormat {
        get { return result.hasByteFormat; }
      }

      [global::System.CLSCompliant(false)]
      public uint ByteFormat {
        get { return result.ByteFormat; }
        set { SetByteFormat(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetByteFormat(uint value) {
        PrepareBuilder();
        result.hasByteFormat = true;
        result.byteFormat_ = value;
        return this;
      }

      public Builder ClearByteFormat() {
        PrepareBuilder();
        result.hasByteFormat = false;
        result.byteFormat_ = 0;
        return this;
      }

      public bool HasStepLength {
        get { return result.hasStepLength; }
      }

      public long StepLength {
        get { return result.StepLength; }
        set { SetStepLength(value); }
      }

      /// <summary>
      /// Any long is valid; negative values cost little on the wire because of the zigzag encoding.
      /// </summary>
      public Builder SetStepLength(long value) {
        PrepareBuilder();
        result.hasStepLength = true;
        result.stepLength_ = value;
        return this;
      }

      public Builder ClearStepLength() {
        PrepareBuilder();
        result.hasStepLength = false;
        result.stepLength_ = 0;
        return this;
      }

      public bool HasUpperLimit {
        get { return result.hasUpperLimit; }
      }

      public long UpperLimit {
        get { return result.UpperLimit; }
        set { SetUpperLimit(value); }
      }

      public Builder SetUpperLimit(long value) {
        PrepareBuilder();
        result.hasUpperLimit = true;
        result.upperLimit_ = value;
        return this;
      }

      /// <summary>
      /// Restores the unset state: HasUpperLimit false and UpperLimit 0.
      /// </summary>
      public Builder ClearUpperLimit() {
        PrepareBuilder();
        result.hasUpperLimit = false;
        result.upperLimit_ = 0;
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
