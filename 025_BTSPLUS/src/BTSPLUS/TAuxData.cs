/*
 * Holds a data type and a count, and moves them to and from the protocol buffer wire format. A
 * message comes from the nested Builder or from ParseFrom, which merges input into a new builder
 * and builds it. The Builder shares the default or a prototype until its first change and then
 * works on a private copy. Enum numbers that TDataType does not define are kept as unknown fields
 * during parsing, so they are written back out. WriteTo and SerializedSize share one cached size.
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
  /// Message TAuxData of DevInfo.proto (BTSPLUS.Proto.DevInfo), fields and numbers as its embedded descriptor gives them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TAuxData : pb::GeneratedMessage<TAuxData, TAuxData.Builder>, ProtoInterface {
    /// <summary>
    /// Shared empty message: builders start from it and merges skip it.
    /// </summary>
    private static readonly TAuxData defaultInstance;

    private static readonly string[] _tAuxDataFieldNames;

    private static readonly uint[] _tAuxDataFieldTags;

    static TAuxData() {
      defaultInstance = new TAuxData().MakeReadOnly();
      _tAuxDataFieldNames = new string[] { "DataType", "TypeCount",  };
      // Names are sorted ordinally for the binary search in MergeFrom, and their tags line up by
      // index: DataType is 1<<3|0 = 8 and TypeCount is 2<<3|0 = 16, both varints.
      _tAuxDataFieldTags = new uint[] { 8, 16,  };
      // Touches the DevInfo holder's Descriptor only so that its static initialization runs first;
      // the result is discarded.
      object.ReferenceEquals(global::BTSPLUS.Proto.DevInfo.Descriptor, null);
    }

    private TAuxData() { }

    public static TAuxData DefaultInstance {
      get { return defaultInstance; }
    }

    public override TAuxData DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TAuxData ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.Proto.DevInfo.internal__static_BTSPLUS_TAuxData__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TAuxData, TAuxData.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.Proto.DevInfo.internal__static_BTSPLUS_TAuxData__FieldAccessorTable; }
    }

    public const int DataTypeFieldNumber = 1;

    /// <summary>
    /// Set when DataType is assigned or read, so a NONE that was set on purpose is still written.
    /// </summary>
    private bool hasDataType;

    /// <summary>
    /// An unset field reads as NONE.
    /// </summary>
    private global::BTSPLUS.TDataType dataType_ = global::BTSPLUS.TDataType.NONE;

    public bool HasDataType {
      get { return hasDataType; }
    }

    public global::BTSPLUS.TDataType DataType {
      get { return dataType_; }
    }

    public const int TypeCountFieldNumber = 2;

    /// <summary>
    /// The has flag, not the value, decides whether TypeCount is written, so a set 0 still goes
    /// out.
    /// </summary>
    private bool hasTypeCount;

    private uint typeCount_ = 0;

    public bool HasTypeCount {
      get { return hasTypeCount; }
    }

    [global::System.CLSCompliant(false)]
    public uint TypeCount {
      get { return typeCount_; }
    }

    public override bool IsInitialized {
      get {
        // Always true because neither field is checked.
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills the size cache before writing.
      CalcSerializedSize();
      string[] field_names = _tAuxDataFieldNames;
      if (hasDataType) {
        // The enum goes out as its integer value under field 1; the name array is ordinal, so
        // DataType is index 0 and TypeCount index 1.
        output.WriteEnum(1, field_names[0], (int) DataType, DataType);
      }
      if (hasTypeCount) {
        output.WriteUInt32(2, field_names[1], TypeCount);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 marks the size as not yet computed; after the first count the value is reused.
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
      if (hasDataType) {
        // Each set field adds one tag byte plus its varint; for example, enum value 3 with
        // TypeCount 10 gives 2 + 2 = 4 bytes.
        size += pb::CodedOutputStream.ComputeEnumSize(1, (int) DataType);
      }
      if (hasTypeCount) {
        size += pb::CodedOutputStream.ComputeUInt32Size(2, TypeCount);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    public static TAuxData ParseFrom(pb::ByteString data) {
      // Each overload fills a fresh builder from the input and builds it; a zero tag throws during
      // the merge.
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TAuxData ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TAuxData ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TAuxData ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TAuxData ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TAuxData ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TAuxData ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TAuxData ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TAuxData ParseDelimitedFrom(global::System.IO.Stream input) {
      // Reads a length prefix and then one message of that length, so messages can follow one
      // another in a stream.
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static TAuxData ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    private TAuxData MakeReadOnly() {
      // Nothing needs freezing because both fields are values; the read-only state lives only in
      // the builder's flag.
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    /// <summary>
    /// The builder shares this instance until its first change.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(TAuxData prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TAuxData, TAuxData.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      public Builder() {
        // Starts on the shared default without allocating.
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      internal Builder(TAuxData cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result is shared and must be copied before any write.
      /// </summary>
      private bool resultIsReadOnly;

      private TAuxData result;

      /// <summary>
      /// Every setter and merge calls this first. Clearing the flag before MergeFrom keeps
      /// MergeFrom's own call from copying again.
      /// </summary>
      private TAuxData PrepareBuilder() {
        if (resultIsReadOnly) {
          TAuxData original = result;
          result = new TAuxData();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TAuxData MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        // Returns to the default rather than resetting fields, so built messages keep their
        // values.
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      public override Builder Clone() {
        // A shared result is passed on as is; a private one is copied so the two builders stay
        // separate.
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.TAuxData.Descriptor; }
      }

      public override TAuxData DefaultInstanceForType {
        get { return TAuxData.DefaultInstance; }
      }

      public override TAuxData BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        // Once handed out, the result counts as shared, so later setters copy it and the returned
        // message does not change.
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TAuxData) {
          return MergeFrom((TAuxData) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(TAuxData other) {
        // The default holds nothing to merge, so no copy is made.
        if (other == TAuxData.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasDataType) {
          // Only the fields set on other overwrite: if other has DataType set and TypeCount unset,
          // this builder's TypeCount is kept.
          DataType = other.DataType;
        }
        if (other.HasTypeCount) {
          TypeCount = other.TypeCount;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // Input that names its fields gives tag 0 and a name; the name is mapped to its tag, and
          // an unknown name becomes an unknown field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tAuxDataFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tAuxDataFieldTags[field_ordinal];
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
              // A zero tag without a name is invalid input.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag closes this message inside an enclosing group, after unknown
              // fields are stored.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // Any other tag is stored in an unknown-field set seeded from the existing one, so
              // it is written back later.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              object unknown;
              // ReadEnum returns true only for a number that TDataType defines, and only then is
              // the flag set.
              if(input.ReadEnum(ref result.dataType_, out unknown)) {
                result.hasDataType = true;
              } else if(unknown is int) {
                if (unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                unknownFields.MergeVarintField(1, (ulong)(int)unknown);
              }
              break;
            }
            case 16: {
              // The flag takes the read result; a repeated field 2 keeps the last value.
              result.hasTypeCount = input.ReadUInt32(ref result.typeCount_);
              break;
            }
          }
        }

        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasDataType {
        get { return result.hasDataType; }
      }

      public global::BTSPLUS.TDataType DataType {
        get { return result.DataType; }
        // Assignment goes through SetDataType, so a shared result is copied first.
        set { SetDataType(value); }
      }

      public Builder SetDataType(global::BTSPLUS.TDataType value) {
        PrepareBuilder();
        result.hasDataType = true;
        result.dataType_ = value;
        return this;
      }

      public Builder ClearDataType() {
        PrepareBuilder();
        result.hasDataType = false;
        // Returns to NONE and clears the flag, so nothing is written.
        result.dataType_ = global::BTSPLUS.TDataType.NONE;
        return this;
      }

      public bool HasTypeCount {
        get { return result.hasTypeCount; }
      }

      [global::System.CLSCompliant(false)]
      public uint TypeCount {
        get { return result.TypeCount; }
        // Assignment goes through SetTypeCount and its copy step.
        set { SetTypeCount(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetTypeCount(uint value) {
        PrepareBuilder();
        result.hasTypeCount = true;
        result.typeCount_ = value;
        return this;
      }

      public Builder ClearTypeCount() {
        PrepareBuilder();
        result.hasTypeCount = false;
        // Sets zero and clears the flag, so the field is left out.
        result.typeCount_ = 0;
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
