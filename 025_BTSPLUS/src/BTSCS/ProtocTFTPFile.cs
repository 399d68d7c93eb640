/*
 * Holds one request of the ProtocCmd protocol with six optional fields: five 32-bit integers
 * (DevType, DevID, UnitID, Type and Port) and a byte-string FileName, each with its own has-flag.
 * A built message never changes. Edits go through the nested Builder, which points at a shared
 * read-only instance and copies it into a fresh one on the first change. Parsing runs a Builder's
 * MergeFrom over the input and freezes the outcome. Writing emits only flagged fields in number
 * order, plus any unknown fields the parser kept.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace BTSCS {
  #region Messages
  /// <summary>
  /// Message ProtocTFTPFile of ProtocCmd.proto (BTSCS.Proto.ProtocCmd). The project does not carry that .proto file: its fields are the ones
  /// the callers use, with their types, numbered as the descriptor in that holder records them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class ProtocTFTPFile : pb::GeneratedMessage<ProtocTFTPFile, ProtocTFTPFile.Builder>, ProtoInterface {
    /// <summary>
    /// Shared empty message with every field unset. New builders and Clear start from it without
    /// allocating.
    /// </summary>
    private static readonly ProtocTFTPFile defaultInstance;

    /// <summary>
    /// Names in ordinal order so they can be binary-searched. Each one lines up with the tag at the
    /// same index.
    /// </summary>
    private static readonly string[] _protocTFTPFileFieldNames;

    /// <summary>
    /// Each tag is field number × 8 + wire type. FileName, field 5 as length-delimited bytes, is
    /// 42; Port, field 6 as a varint, is 48.
    /// </summary>
    private static readonly uint[] _protocTFTPFileFieldTags;

    static ProtocTFTPFile() {
      defaultInstance = new ProtocTFTPFile().MakeReadOnly();
      _protocTFTPFileFieldNames = new string[] { "DevID", "DevType", "FileName", "Port", "Type", "UnitID",  };
      _protocTFTPFileFieldTags = new uint[] { 16, 8, 42, 48, 32, 24,  };
      // Reading the holder's Descriptor forces its static setup, so the descriptor and accessor
      // table used below are ready.
      object.ReferenceEquals(global::BTSCS.Proto.ProtocCmd.Descriptor, null);
    }

    /// <summary>
    /// Private, so instances arise only in the static constructor and inside Builder.
    /// </summary>
    private ProtocTFTPFile() { }

    public static ProtocTFTPFile DefaultInstance {
      get { return defaultInstance; }
    }

    public override ProtocTFTPFile DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override ProtocTFTPFile ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSCS.Proto.ProtocCmd.internal__static_BTSCS_ProtocTFTPFile__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<ProtocTFTPFile, ProtocTFTPFile.Builder> InternalFieldAccessors {
      get { return global::BTSCS.Proto.ProtocCmd.internal__static_BTSCS_ProtocTFTPFile__FieldAccessorTable; }
    }

    public const int DevTypeFieldNumber = 1;

    private bool hasDevType;

    private int devType_ = 0;

    public bool HasDevType {
      get { return hasDevType; }
    }

    public int DevType {
      get { return devType_; }
    }

    public const int DevIDFieldNumber = 2;

    private bool hasDevID;

    private int devID_ = 0;

    public bool HasDevID {
      get { return hasDevID; }
    }

    public int DevID {
      get { return devID_; }
    }

    public const int UnitIDFieldNumber = 3;

    private bool hasUnitID;

    private int unitID_ = 0;

    public bool HasUnitID {
      get { return hasUnitID; }
    }

    public int UnitID {
      get { return unitID_; }
    }

    public const int TypeFieldNumber = 4;

    private bool hasType;

    private int type_ = 0;

    public bool HasType {
      get { return hasType; }
    }

    public int Type {
      get { return type_; }
    }

    public const int FileNameFieldNumber = 5;

    private bool hasFileName;

    /// <summary>
    /// Starts as the empty ByteString, never null. The has-flag, not emptiness, tells whether a
    /// name was given.
    /// </summary>
    private pb::ByteString fileName_ = pb::ByteString.Empty;

    public bool HasFileName {
      get { return hasFileName; }
    }

    public pb::ByteString FileName {
      get { return fileName_; }
    }

    public const int PortFieldNumber = 6;

    private bool hasPort;

    private int port_ = 0;

    public bool HasPort {
      get { return hasPort; }
    }

    public int Port {
      get { return port_; }
    }

    /// <summary>
    /// No field is checked, so a message with any combination of set fields is reported complete.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Writes fields in number order 1 to 6. The indexes into the sorted names select 1 DevType, 0
    /// DevID, 5 UnitID, 4 Type, 2 FileName and 3 Port.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills the size cache before output starts, so SerializedSize reads are cheap afterwards.
      CalcSerializedSize();
      string[] field_names = _protocTFTPFileFieldNames;
      if (hasDevType) {
        output.WriteInt32(1, field_names[1], DevType);
      }
      if (hasDevID) {
        output.WriteInt32(2, field_names[0], DevID);
      }
      if (hasUnitID) {
        output.WriteInt32(3, field_names[5], UnitID);
      }
      if (hasType) {
        output.WriteInt32(4, field_names[4], Type);
      }
      // A FileName that was set to an empty value is still written as a zero-length entry, unlike
      // an unset one.
      if (hasFileName) {
        output.WriteBytes(5, field_names[2], FileName);
      }
      if (hasPort) {
        output.WriteInt32(6, field_names[3], Port);
      }
      // Unknown fields kept during parsing follow the known ones, so they survive a round trip.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 marks the size as not computed yet. Once computed, the size is cached, even when it is 0.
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
    /// Adds the sizes of flagged fields only. For example, Port = 100 takes 1 tag byte plus 1
    /// varint byte, giving 2, and a 10-byte FileName takes 1 tag byte, 1 length byte and 10 bytes,
    /// giving 12, for 14 in all when nothing else is set.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasDevType) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, DevType);
      }
      if (hasDevID) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, DevID);
      }
      if (hasUnitID) {
        size += pb::CodedOutputStream.ComputeInt32Size(3, UnitID);
      }
      if (hasType) {
        size += pb::CodedOutputStream.ComputeInt32Size(4, Type);
      }
      if (hasFileName) {
        size += pb::CodedOutputStream.ComputeBytesSize(5, FileName);
      }
      if (hasPort) {
        size += pb::CodedOutputStream.ComputeInt32Size(6, Port);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// Each ParseFrom overload merges the full input into a new builder and freezes the result. The
    /// registry, when given, reaches unknown-field parsing.
    /// </summary>
    public static ProtocTFTPFile ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static ProtocTFTPFile ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static ProtocTFTPFile ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static ProtocTFTPFile ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static ProtocTFTPFile ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static ProtocTFTPFile ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static ProtocTFTPFile ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static ProtocTFTPFile ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Consumes a length prefix and then that many bytes, so consecutive messages on one stream can
    /// be read one at a time.
    /// </summary>
    public static ProtocTFTPFile ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static ProtocTFTPFile ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Nothing needs freezing, since every field is a value type or an immutable ByteString. The
    /// builder's read-only flag alone keeps the instance from being changed.
    /// </summary>
    private ProtocTFTPFile MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    /// <summary>
    /// The returned builder shares this message until something is changed.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(ProtocTFTPFile prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<ProtocTFTPFile, ProtocTFTPFile.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      /// <summary>
      /// Begins on the shared default and treats it as read-only, so DefaultInstance itself is
      /// never modified.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// Keeps a reference to cloneFrom. The first edit copies it, leaving cloneFrom as it was.
      /// </summary>
      internal Builder(ProtocTFTPFile cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;

      private ProtocTFTPFile result;

      /// <summary>
      /// Every mutator calls this first. The flag is cleared before MergeFrom(original) because
      /// that merge calls back into PrepareBuilder, and the copy would otherwise start again.
      /// </summary>
      private ProtocTFTPFile PrepareBuilder() {
        if (resultIsReadOnly) {
          ProtocTFTPFile original = result;
          result = new ProtocTFTPFile();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      /// <summary>
      /// Returns a writable instance to the base class by way of the copy-on-write step.
      /// </summary>
      protected override ProtocTFTPFile MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Discards all edits by returning to the shared default without copying anything.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result is simply shared. A writable one is copied through MergeFrom so that
      /// the two builders no longer affect each other.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSCS.ProtocTFTPFile.Descriptor; }
      }

      public override ProtocTFTPFile DefaultInstanceForType {
        get { return ProtocTFTPFile.DefaultInstance; }
      }

      /// <summary>
      /// Marks the instance read-only and returns it, so the next edit on this builder copies
      /// instead of changing the returned message.
      /// </summary>
      public override ProtocTFTPFile BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// A ProtocTFTPFile takes the typed merge, and any other message falls back to the base
      /// class's merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is ProtocTFTPFile) {
          return MergeFrom((ProtocTFTPFile) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Each field set in other replaces ours, while unset fields in other leave ours alone. With
      /// ours Port 5 and other having only Type 2, the result is Port 5 and Type 2. DefaultInstance
      /// is skipped as it sets nothing.
      /// </summary>
      public override Builder MergeFrom(ProtocTFTPFile other) {
        if (other == ProtocTFTPFile.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasDevType) {
          DevType = other.DevType;
        }
        if (other.HasDevID) {
          DevID = other.DevID;
        }
        if (other.HasUnitID) {
          UnitID = other.UnitID;
        }
        if (other.HasType) {
          Type = other.Type;
        }
        if (other.HasFileName) {
          FileName = other.FileName;
        }
        if (other.HasPort) {
          Port = other.Port;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Loops over tags until the input ends or an end-group tag appears. Known tags fill result,
      /// and all others collect in an unknown-field set that is stored only if one was started.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // Input that names fields rather than numbering them arrives with tag 0. The name is
          // looked up in the sorted table and replaced by its wire tag, or kept as an unknown
          // field when not found.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_protocTFTPFileFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _protocTFTPFileFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // A zero tag with no name cannot occur in valid wire data, so parsing fails here.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // Reaching the end of an enclosing group ends this message. The remaining input
              // belongs to the caller.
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
              // The has-flag is taken from whether a value was read. A later occurrence of the
              // same tag replaces the earlier value.
              result.hasDevType = input.ReadInt32(ref result.devType_);
              break;
            }
            case 16: {
              result.hasDevID = input.ReadInt32(ref result.devID_);
              break;
            }
            case 24: {
              result.hasUnitID = input.ReadInt32(ref result.unitID_);
              break;
            }
            case 32: {
              result.hasType = input.ReadInt32(ref result.type_);
              break;
            }
            case 42: {
              // FileName is read as raw bytes with no text decoding.
              result.hasFileName = input.ReadBytes(ref result.fileName_);
              break;
            }
            case 48: {
              result.hasPort = input.ReadInt32(ref result.port_);
              break;
            }
          }
        }

        // When input ends normally, any collected unknown fields replace the builder's set.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      /// <summary>
      /// Builder getters read result directly, so inspecting a builder never forces a copy.
      /// </summary>
      public bool HasDevType {
        get { return result.hasDevType; }
      }

      public int DevType {
        get { return result.DevType; }
        set { SetDevType(value); }
      }

      /// <summary>
      /// Any value, including 0, marks the field present, so it will be written.
      /// </summary>
      public Builder SetDevType(int value) {
        PrepareBuilder();
        result.hasDevType = true;
        result.devType_ = value;
        return this;
      }

      /// <summary>
      /// Clearing resets the flag and returns the value to 0, so the field drops out of output.
      /// </summary>
      public Builder ClearDevType() {
        PrepareBuilder();
        result.hasDevType = false;
        result.devType_ = 0;
        return this;
      }

      public bool HasDevID {
        get { return result.hasDevID; }
      }

      public int DevID {
        get { return result.DevID; }
        set { SetDevID(value); }
      }

      public Builder SetDevID(int value) {
        PrepareBuilder();
        result.hasDevID = true;
        result.devID_ = value;
        return this;
      }

      public Builder ClearDevID() {
        PrepareBuilder();
        result.hasDevID = false;
        result.devID_ = 0;
        return this;
      }

      public bool HasUnitID {
        get { return result.hasUnitID; }
      }

      public int UnitID {
        get { return result.UnitID; }
        set { SetUnitID(value); }
      }

      public Builder SetUnitID(int value) {
        PrepareBuilder();
        result.hasUnitID = true;
        result.unitID_ = value;
        return this;
      }

      public Builder ClearUnitID() {
        PrepareBuilder();
        result.hasUnitID = false;
        result.unitID_ = 0;
        return this;
      }

      public bool HasType {
        get { return result.hasType; }
      }

      public int Type {
        get { return result.Type; }
        set { SetType(value); }
      }

      public Builder SetType(int value) {
        PrepareBuilder();
        result.hasType = true;
        result.type_ = value;
        return this;
      }

      public Builder ClearType() {
        PrepareBuilder();
        result.hasType = false;
        result.type_ = 0;
        return this;
      }

      public bool HasFileName {
        get { return result.hasFileName; }
      }

      public pb::ByteString FileName {
        get { return result.FileName; }
        set { SetFileName(value); }
      }

      /// <summary>
      /// Null is rejected before the copy-on-write step, so a failed call leaves the builder
      /// untouched. The ByteString is stored as given.
      /// </summary>
      public Builder SetFileName(pb::ByteString value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasFileName = true;
        result.fileName_ = value;
        return this;
      }

      /// <summary>
      /// Resets to the empty ByteString rather than null, so reading FileName still returns a
      /// value.
      /// </summary>
      public Builder ClearFileName() {
        PrepareBuilder();
        result.hasFileName = false;
        result.fileName_ = pb::ByteString.Empty;
        return this;
      }

      public bool HasPort {
        get { return result.hasPort; }
      }

      public int Port {
        get { return result.Port; }
        set { SetPort(value); }
      }

      /// <summary>
      /// Port is stored as given, with no range check here.
      /// </summary>
      public Builder SetPort(int value) {
        PrepareBuilder();
        result.hasPort = true;
        result.port_ = value;
        return this;
      }

      public Builder ClearPort() {
        PrepareBuilder();
        result.hasPort = false;
        result.port_ = 0;
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
