/*
 * Defines a protocol buffer message with six optional fields: the byte strings StartGuid and
 * ESFile, the unsigned values Crc32, ChNo and TestID, and a nested TProtoOneDf message DF. Each
 * field pairs a value with a has-flag. WriteTo and CalcSerializedSize emit only the fields whose
 * flag is set, in field-number order, followed by the unknown fields. Values can be set only
 * through the nested Builder, which reads wire tags in MergeFrom, copies its shared result before
 * writing to it, and hands that result out from BuildPartial. Merging one message into another
 * overwrites the plain fields that are set in the source, and merges DF into the existing DF.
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
  /// Message TPacketESFileInfo of PlusCmd.proto (BTSPLUS.PlusCmd). The project does not carry that .proto file: its fields are the ones
  /// the callers use, with their types, numbered as the descriptor in that holder records them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TPacketESFileInfo : pb::GeneratedMessage<TPacketESFileInfo, TPacketESFileInfo.Builder>, ProtoInterface {
    /// <summary>
    /// Shared message with every field absent. New builders start from it, and the typed MergeFrom
    /// skips it by reference.
    /// </summary>
    private static readonly TPacketESFileInfo defaultInstance;

    private static readonly string[] _tPacketESFileInfoFieldNames;

    private static readonly uint[] _tPacketESFileInfoFieldTags;

    static TPacketESFileInfo() {
      defaultInstance = new TPacketESFileInfo().MakeReadOnly();
      // The names are in ordinal sort order, which the BinarySearch in MergeFrom depends on. Each
      // tag at the same index is field number times 8 plus wire type. For example, StartGuid at
      // index 4 is 1*8+2 = 10 (length-delimited), and ChNo at index 0 is 5*8+0 = 40 (varint). A
      // new field must go into both arrays at its sorted position, and the name indexes used in
      // WriteTo must follow that order.
      _tPacketESFileInfoFieldNames = new string[] { "ChNo", "Crc32", "DF", "ESFile", "StartGuid", "TestID",  };
      _tPacketESFileInfoFieldTags = new uint[] { 40, 24, 34, 18, 10, 48,  };
      // Reading PlusCmd.Descriptor makes sure the holder's static setup has run. The comparison
      // itself is discarded.
      object.ReferenceEquals(global::BTSPLUS.PlusCmd.Descriptor, null);
    }

    private TPacketESFileInfo() { }

    public static TPacketESFileInfo DefaultInstance {
      get { return defaultInstance; }
    }

    public override TPacketESFileInfo DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TPacketESFileInfo ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.PlusCmd.internal__static_BTSPLUS_TPacketESFileInfo__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TPacketESFileInfo, TPacketESFileInfo.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.PlusCmd.internal__static_BTSPLUS_TPacketESFileInfo__FieldAccessorTable; }
    }

    public const int StartGuidFieldNumber = 1;

    private bool hasStartGuid;

    /// <summary>
    /// Defaults to the empty byte string rather than null, so the getter never returns null when
    /// the field is absent.
    /// </summary>
    private pb::ByteString startGuid_ = pb::ByteString.Empty;

    public bool HasStartGuid {
      get { return hasStartGuid; }
    }

    public pb::ByteString StartGuid {
      get { return startGuid_; }
    }

    public const int ESFileFieldNumber = 2;

    private bool hasESFile;

    /// <summary>
    /// Same default as StartGuid: empty, never null.
    /// </summary>
    private pb::ByteString eSFile_ = pb::ByteString.Empty;

    public bool HasESFile {
      get { return hasESFile; }
    }

    public pb::ByteString ESFile {
      get { return eSFile_; }
    }

    public const int Crc32FieldNumber = 3;

    private bool hasCrc32;

    /// <summary>
    /// Holds 0 when the field is absent. HasCrc32 is what tells an absent value apart from an
    /// explicit 0; the same holds for ChNo and TestID.
    /// </summary>
    private uint crc32_ = 0;

    public bool HasCrc32 {
      get { return hasCrc32; }
    }

    [global::System.CLSCompliant(false)]
    public uint Crc32 {
      get { return crc32_; }
    }

    public const int DFFieldNumber = 4;

    private bool hasDF;

    /// <summary>
    /// Null until the field is set. The DF getter falls back to TProtoOneDf.DefaultInstance, so
    /// callers never read null.
    /// </summary>
    private global::BTSPLUS.TProtoOneDf dF_;

    public bool HasDF {
      get { return hasDF; }
    }

    public global::BTSPLUS.TProtoOneDf DF {
      get { return dF_ ?? global::BTSPLUS.TProtoOneDf.DefaultInstance; }
    }

    public const int ChNoFieldNumber = 5;

    private bool hasChNo;

    private uint chNo_ = 0;

    public bool HasChNo {
      get { return hasChNo; }
    }

    [global::System.CLSCompliant(false)]
    public uint ChNo {
      get { return chNo_; }
    }

    public const int TestIDFieldNumber = 6;

    private bool hasTestID;

    private uint testID_ = 0;

    public bool HasTestID {
      get { return hasTestID; }
    }

    [global::System.CLSCompliant(false)]
    public uint TestID {
      get { return testID_; }
    }

    /// <summary>
    /// This is always true, because none of the six fields is required.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Fields are written in number order 1 to 6, each with its name taken by index from the sorted
    /// names array: StartGuid is index 4, ESFile 3, Crc32 1, DF 2, ChNo 0 and TestID 5. A field
    /// whose has-flag is clear is skipped even if its value is non-zero.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _tPacketESFileInfoFieldNames;
      if (hasStartGuid) {
        output.WriteBytes(1, field_names[4], StartGuid);
      }
      if (hasESFile) {
        output.WriteBytes(2, field_names[3], ESFile);
      }
      if (hasCrc32) {
        output.WriteUInt32(3, field_names[1], Crc32);
      }
      if (hasDF) {
        output.WriteMessage(4, field_names[2], DF);
      }
      if (hasChNo) {
        output.WriteUInt32(5, field_names[0], ChNo);
      }
      if (hasTestID) {
        output.WriteUInt32(6, field_names[5], TestID);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// A value of -1 means the size is not yet computed. Once set, the value is returned from then
    /// on.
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
    /// Adds the tag and encoded value of each present field. For example, a set Crc32 of 300 costs
    /// one tag byte and two varint bytes, 3 bytes in all. DF adds its own size plus a length
    /// prefix. The total is stored in memoizedSerializedSize and returned directly on later calls.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasStartGuid) {
        size += pb::CodedOutputStream.ComputeBytesSize(1, StartGuid);
      }
      if (hasESFile) {
        size += pb::CodedOutputStream.ComputeBytesSize(2, ESFile);
      }
      if (hasCrc32) {
        size += pb::CodedOutputStream.ComputeUInt32Size(3, Crc32);
      }
      if (hasDF) {
        size += pb::CodedOutputStream.ComputeMessageSize(4, DF);
      }
      if (hasChNo) {
        size += pb::CodedOutputStream.ComputeUInt32Size(5, ChNo);
      }
      if (hasTestID) {
        size += pb::CodedOutputStream.ComputeUInt32Size(6, TestID);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// Every ParseFrom overload creates a fresh builder, merges the whole input and calls
    /// BuildParsed. Malformed input surfaces as the exception thrown while merging.
    /// </summary>
    public static TPacketESFileInfo ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TPacketESFileInfo ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TPacketESFileInfo ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TPacketESFileInfo ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TPacketESFileInfo ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TPacketESFileInfo ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TPacketESFileInfo ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TPacketESFileInfo ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// A length prefix is read first, then exactly that many bytes. This lets several messages
    /// follow one another in one stream.
    /// </summary>
    public static TPacketESFileInfo ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static TPacketESFileInfo ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Returns the same object. Whether it may still change is tracked only by the builder's
    /// resultIsReadOnly flag.
    /// </summary>
    private TPacketESFileInfo MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    /// <summary>
    /// The new builder shares this instance and copies it only when a setter or merge first needs
    /// to write.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(TPacketESFileInfo prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TPacketESFileInfo, TPacketESFileInfo.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      /// <summary>
      /// Starts from the shared default instance marked read-only, so the first write makes a
      /// private copy instead of changing the default.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      internal Builder(TPacketESFileInfo cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;

      private TPacketESFileInfo result;

      /// <summary>
      /// Copy on write: a shared result is replaced by a new instance, and the old contents are
      /// merged into it. The flag is cleared before MergeFrom, so the PrepareBuilder call inside
      /// MergeFrom returns at once instead of recursing.
      /// </summary>
      private TPacketESFileInfo PrepareBuilder() {
        if (resultIsReadOnly) {
          TPacketESFileInfo original = result;
          result = new TPacketESFileInfo();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TPacketESFileInfo MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Points back at the default instance without changing the old result, which may already be
      /// held by a built message.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A shared result can be shared again. A private one is merged into a new builder, so the
      /// two builders never write to one object.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.TPacketESFileInfo.Descriptor; }
      }

      public override TPacketESFileInfo DefaultInstanceForType {
        get { return TPacketESFileInfo.DefaultInstance; }
      }

      /// <summary>
      /// Returns the current result and marks it as shared. A later setter on this builder copies
      /// first, so the returned message keeps its values.
      /// </summary>
      public override TPacketESFileInfo BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// A TProtoOneDf or any other type goes through the library's descriptor-based merge. Only
      /// this exact type takes the typed path.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TPacketESFileInfo) {
          return MergeFrom((TPacketESFileInfo) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Only fields set in other are copied. StartGuid, ESFile, Crc32, ChNo and TestID replace
      /// this builder's values, while DF goes through MergeDF so the two nested messages are
      /// combined rather than replaced.
      /// </summary>
      public override Builder MergeFrom(TPacketESFileInfo other) {
        if (other == TPacketESFileInfo.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasStartGuid) {
          StartGuid = other.StartGuid;
        }
        if (other.HasESFile) {
          ESFile = other.ESFile;
        }
        if (other.HasCrc32) {
          Crc32 = other.Crc32;
        }
        if (other.HasDF) {
          MergeDF(other.DF);
        }
        if (other.HasChNo) {
          ChNo = other.ChNo;
        }
        if (other.HasTestID) {
          TestID = other.TestID;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the stream ends or an end-group tag appears. Unrecognized fields collect
      /// in an unknown-field builder seeded from the current set and created only when first
      /// needed. That builder is stored back only at the end.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A field reported by name resolves to its wire tag through the parallel arrays. For
          // example, "TestID" is found at index 5, becomes 48, and is then handled by the case for
          // 48. A name not found goes to the unknown fields.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tPacketESFileInfoFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tPacketESFileInfoFieldTags[field_ordinal];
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
              // Tag 0 never names a valid field, so the parse stops with an exception.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is read as a group. The unknown fields
              // gathered so far are stored before returning.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // Any tag without a case of its own, including a known field number sent with a
              // different wire type, is kept as an unknown field.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 10: {
              // Reads a length-prefixed byte string straight into the field, and the has-flag
              // takes the reader's return value.
              result.hasStartGuid = input.ReadBytes(ref result.startGuid_);
              break;
            }
            case 18: {
              result.hasESFile = input.ReadBytes(ref result.eSFile_);
              break;
            }
            case 24: {
              // Reads a varint into the field. Tags 40 and 48 below do the same for ChNo and
              // TestID.
              result.hasCrc32 = input.ReadUInt32(ref result.crc32_);
              break;
            }
            case 34: {
              // If DF is already present, the incoming bytes are merged onto the existing value
              // instead of replacing it, so DF occurring twice in a stream accumulates. The result
              // goes in through the DF setter, which also sets the flag.
              global::BTSPLUS.TProtoOneDf.Builder subBuilder = global::BTSPLUS.TProtoOneDf.CreateBuilder();
              if (result.hasDF) {
                subBuilder.MergeFrom(DF);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              DF = subBuilder.BuildPartial();
              break;
            }
            case 40: {
              result.hasChNo = input.ReadUInt32(ref result.chNo_);
              break;
            }
            case 48: {
              result.hasTestID = input.ReadUInt32(ref result.testID_);
              break;
            }
          }
        }

        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasStartGuid {
        get { return result.hasStartGuid; }
      }

      public pb::ByteString StartGuid {
        get { return result.StartGuid; }
        set { SetStartGuid(value); }
      }

      /// <summary>
      /// Null is rejected before PrepareBuilder runs, so a failed call leaves the builder
      /// unchanged. Otherwise the flag is set and the ByteString is stored as given.
      /// </summary>
      public Builder SetStartGuid(pb::ByteString value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasStartGuid = true;
        result.startGuid_ = value;
        return this;
      }

      /// <summary>
      /// Resets both the flag and the value to the state of a field that was never set.
      /// </summary>
      public Builder ClearStartGuid() {
        PrepareBuilder();
        result.hasStartGuid = false;
        result.startGuid_ = pb::ByteString.Empty;
        return this;
      }

      public bool HasESFile {
        get { return result.hasESFile; }
      }

      public pb::ByteString ESFile {
        get { return result.ESFile; }
        set { SetESFile(value); }
      }

      /// <summary>
      /// Same rules as SetStartGuid: null is rejected first, then the flag and value are set
      /// together.
      /// </summary>
      public Builder SetESFile(pb::ByteString value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasESFile = true;
        result.eSFile_ = value;
        return this;
      }

      public Builder ClearESFile() {
        PrepareBuilder();
        result.hasESFile = false;
        result.eSFile_ = pb::ByteString.Empty;
        return this;
      }

      public bool HasCrc32 {
        get { return result.hasCrc32; }
      }

      [global::System.CLSCompliant(false)]
      public uint Crc32 {
        get { return result.Crc32; }
        set { SetCrc32(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetCrc32(uint value) {
        PrepareBuilder();
        result.hasCrc32 = true;
        result.crc32_ = value;
        return this;
      }

      public Builder ClearCrc32() {
        PrepareBuilder();
        result.hasCrc32 = false;
        result.crc32_ = 0;
        return this;
      }

      public bool HasDF {
        get { return result.hasDF; }
      }

      public global::BTSPLUS.TProtoOneDf DF {
        get { return result.DF; }
        set { SetDF(value); }
      }

      /// <summary>
      /// Replaces DF outright, unlike MergeDF. Null is rejected before the builder is touched.
      /// </summary>
      public Builder SetDF(global::BTSPLUS.TProtoOneDf value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasDF = true;
        result.dF_ = value;
        return this;
      }

      /// <summary>
      /// Stores the message that builderForValue's Build produces at the moment of this call.
      /// </summary>
      public Builder SetDF(global::BTSPLUS.TProtoOneDf.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasDF = true;
        result.dF_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// When DF is already set to something other than the default instance, the two are combined
      /// through a TProtoOneDf builder, with value's set fields winning. Otherwise value is stored
      /// directly. In either case the flag ends up set.
      /// </summary>
      public Builder MergeDF(global::BTSPLUS.TProtoOneDf value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasDF &&
            result.dF_ != global::BTSPLUS.TProtoOneDf.DefaultInstance) {
            result.dF_ = global::BTSPLUS.TProtoOneDf.CreateBuilder(result.dF_).MergeFrom(value).BuildPartial();
        } else {
          result.dF_ = value;
        }
        result.hasDF = true;
        return this;
      }

      /// <summary>
      /// Sets the value back to null, so the DF getter again returns the default instance.
      /// </summary>
      public Builder ClearDF() {
        PrepareBuilder();
        result.hasDF = false;
        result.dF_ = null;
        return this;
      }

      public bool HasChNo {
        get { return result.hasChNo; }
      }

      [global::System.CLSCompliant(false)]
      public uint ChNo {
        get { return result.ChNo; }
        set { SetChNo(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetChNo(uint value) {
        PrepareBuilder();
        result.hasChNo = true;
        result.chNo_ = value;
        return this;
      }

      public Builder ClearChNo() {
        PrepareBuilder();
        result.hasChNo = false;
        result.chNo_ = 0;
        return this;
      }

      public bool HasTestID {
        get { return result.hasTestID; }
      }

      [global::System.CLSCompliant(false)]
      public uint TestID {
        get { return result.TestID; }
        set { SetTestID(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetTestID(uint value) {
        PrepareBuilder();
        result.hasTestID = true;
        result.testID_ = value;
        return this;
      }

      public Builder ClearTestID() {
        PrepareBuilder();
        result.hasTestID = false;
        result.testID_ = 0;
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
