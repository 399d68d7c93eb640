/*
 * Holds seven optional unsigned numbers (status, inlet and two outlet temperatures, pressure,
 * pressure setpoint and ComeFrom) as a protocol buffer message that can only be filled through its
 * nested Builder. Parsing sends the bytes through a new Builder's MergeFrom, which writes each
 * field into the builder's private result instance by wire tag and keeps any unrecognised fields;
 * BuildParsed then returns that instance. Builders share an instance until their first write and
 * copy it at that point, so a message that has been handed out is not changed by later builder
 * calls. Writing emits every field whose presence flag is set, in field-number order, then the
 * kept unknown fields, using a byte size that is computed once and cached.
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
  /// Message PLC10PPMCoolInfo of ProtocCmd.proto (BTSCS.Proto.ProtocCmd). The project does not carry that .proto file: its fields are the ones
  /// the callers use, with their types, numbered as the descriptor in that holder records them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class PLC10PPMCoolInfo : pb::GeneratedMessage<PLC10PPMCoolInfo, PLC10PPMCoolInfo.Builder> {
    /// <summary>
    /// Shared empty message. Every builder starts from it and Clear returns to it, so it must stay
    /// unmodified; builders copy it before any write.
    /// </summary>
    private static readonly PLC10PPMCoolInfo defaultInstance;

    /// <summary>
    /// Field names sorted in ordinal (byte-wise) order, not field-number order, because MergeFrom
    /// looks names up with Array.BinarySearch. A new name must be inserted at its sorted position.
    /// </summary>
    private static readonly string[] _pLC10PPMCoolInfoFieldNames;

    /// <summary>
    /// Wire tags kept index for index with the names above, where tag = field number * 8 + wire
    /// type 0 (varint). ComeFrom, field 7, is therefore 56, and Status, field 1, is 8.
    /// </summary>
    private static readonly uint[] _pLC10PPMCoolInfoFieldTags;

    static PLC10PPMCoolInfo() {
      defaultInstance = new PLC10PPMCoolInfo().MakeReadOnly();
      _pLC10PPMCoolInfoFieldNames = new string[] { "ComeFrom", "Press", "PressSet", "Status", "TempIn", "TempOut1", "TempOut2",  };
      _pLC10PPMCoolInfoFieldTags = new uint[] { 56, 40, 48, 8, 16, 24, 32,  };
      // Reads the ProtocCmd descriptor only so that class's static initialisation runs before the
      // Descriptor and accessor-table properties below are used; the comparison result is
      // discarded.
      object.ReferenceEquals(global::BTSCS.Proto.ProtocCmd.Descriptor, null);
    }

    /// <summary>
    /// Private, so instances come only from the static initialiser and from Builder.PrepareBuilder.
    /// </summary>
    private PLC10PPMCoolInfo() { }

    public static PLC10PPMCoolInfo DefaultInstance {
      get { return defaultInstance; }
    }

    public override PLC10PPMCoolInfo DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override PLC10PPMCoolInfo ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSCS.Proto.ProtocCmd.internal__static_BTSCS_PLC10PPMCoolInfo__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<PLC10PPMCoolInfo, PLC10PPMCoolInfo.Builder> InternalFieldAccessors {
      get { return global::BTSCS.Proto.ProtocCmd.internal__static_BTSCS_PLC10PPMCoolInfo__FieldAccessorTable; }
    }

    /// <summary>
    /// Field number 1 on the wire. The presence flag separates an explicit 0 from an unset field,
    /// because the getter returns 0 in both cases.
    /// </summary>
    public const int StatusFieldNumber = 1;

    private bool hasStatus;

    private uint status_ = 0;

    public bool HasStatus {
      get { return hasStatus; }
    }

    public uint Status {
      get { return status_; }
    }

    public const int TempInFieldNumber = 2;

    private bool hasTempIn;

    private uint tempIn_ = 0;

    public bool HasTempIn {
      get { return hasTempIn; }
    }

    public uint TempIn {
      get { return tempIn_; }
    }

    public const int TempOut1FieldNumber = 3;

    private bool hasTempOut1;

    private uint tempOut1_ = 0;

    public bool HasTempOut1 {
      get { return hasTempOut1; }
    }

    public uint TempOut1 {
      get { return tempOut1_; }
    }

    public const int TempOut2FieldNumber = 4;

    private bool hasTempOut2;

    private uint tempOut2_ = 0;

    public bool HasTempOut2 {
      get { return hasTempOut2; }
    }

    public uint TempOut2 {
      get { return tempOut2_; }
    }

    public const int PressFieldNumber = 5;

    private bool hasPress;

    private uint press_ = 0;

    public bool HasPress {
      get { return hasPress; }
    }

    public uint Press {
      get { return press_; }
    }

    public const int PressSetFieldNumber = 6;

    private bool hasPressSet;

    private uint pressSet_ = 0;

    public bool HasPressSet {
      get { return hasPressSet; }
    }

    public uint PressSet {
      get { return pressSet_; }
    }

    public const int ComeFromFieldNumber = 7;

    private bool hasComeFrom;

    private uint comeFrom_ = 0;

    public bool HasComeFrom {
      get { return hasComeFrom; }
    }

    public uint ComeFrom {
      get { return comeFrom_; }
    }

    /// <summary>
    /// No field is required, so every instance counts as complete.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// The second argument indexes the sorted name array (Status is entry 3, ComeFrom entry 0) and
    /// is used by writers that work with names. CalcSerializedSize runs first so the cached size
    /// exists before any bytes go out.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _pLC10PPMCoolInfoFieldNames;
      if (hasStatus) {
        output.WriteUInt32(1, field_names[3], Status);
      }
      if (hasTempIn) {
        output.WriteUInt32(2, field_names[4], TempIn);
      }
      if (hasTempOut1) {
        output.WriteUInt32(3, field_names[5], TempOut1);
      }
      if (hasTempOut2) {
        output.WriteUInt32(4, field_names[6], TempOut2);
      }
      if (hasPress) {
        output.WriteUInt32(5, field_names[1], Press);
      }
      if (hasPressSet) {
        output.WriteUInt32(6, field_names[2], PressSet);
      }
      if (hasComeFrom) {
        output.WriteUInt32(7, field_names[0], ComeFrom);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means the size has not been computed yet. CalcSerializedSize fills it once, and every
    /// later call reuses it.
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
    /// Adds, for each present field, one tag byte plus the varint length of its value. For example,
    /// Press = 300 in field 5 costs 1 + 2 = 3 bytes, an unset field costs nothing, and an empty
    /// message with no unknown fields is 0 bytes.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasStatus) {
        size += pb::CodedOutputStream.ComputeUInt32Size(1, Status);
      }
      if (hasTempIn) {
        size += pb::CodedOutputStream.ComputeUInt32Size(2, TempIn);
      }
      if (hasTempOut1) {
        size += pb::CodedOutputStream.ComputeUInt32Size(3, TempOut1);
      }
      if (hasTempOut2) {
        size += pb::CodedOutputStream.ComputeUInt32Size(4, TempOut2);
      }
      if (hasPress) {
        size += pb::CodedOutputStream.ComputeUInt32Size(5, Press);
      }
      if (hasPressSet) {
        size += pb::CodedOutputStream.ComputeUInt32Size(6, PressSet);
      }
      if (hasComeFrom) {
        size += pb::CodedOutputStream.ComputeUInt32Size(7, ComeFrom);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// Every ParseFrom overload merges its input into a new builder that starts from the default
    /// instance and returns the parsed message. A zero tag makes MergeFrom throw
    /// InvalidProtocolBufferException.
    /// </summary>
    public static PLC10PPMCoolInfo ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static PLC10PPMCoolInfo ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static PLC10PPMCoolInfo ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static PLC10PPMCoolInfo ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static PLC10PPMCoolInfo ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static PLC10PPMCoolInfo ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static PLC10PPMCoolInfo ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static PLC10PPMCoolInfo ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Reads a varint length prefix and then only that many bytes, so several messages can follow
    /// one another on a single stream.
    /// </summary>
    public static PLC10PPMCoolInfo ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static PLC10PPMCoolInfo ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Returns the same instance unchanged. Read-only status is tracked by the builder's
    /// resultIsReadOnly flag, not inside the message.
    /// </summary>
    private PLC10PPMCoolInfo MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    /// <summary>
    /// The new builder shares this instance until its first write, so ToBuilder itself copies
    /// nothing.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(PLC10PPMCoolInfo prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<PLC10PPMCoolInfo, PLC10PPMCoolInfo.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      /// <summary>
      /// Starts from the shared default instance marked read-only, so nothing is allocated until a
      /// field is set.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      internal Builder(PLC10PPMCoolInfo cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result is shared: the default instance, a prototype or a message already handed
      /// out. The next write must copy it first.
      /// </summary>
      private bool resultIsReadOnly;

      private PLC10PPMCoolInfo result;

      /// <summary>
      /// Copy-on-write: puts in a fresh instance and copies the old one's present fields and
      /// unknown fields into it. The flag is cleared before MergeFrom because MergeFrom and the
      /// setters call PrepareBuilder again, which would otherwise copy again without end.
      /// </summary>
      private PLC10PPMCoolInfo PrepareBuilder() {
        if (resultIsReadOnly) {
          PLC10PPMCoolInfo original = result;
          result = new PLC10PPMCoolInfo();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override PLC10PPMCoolInfo MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Points back at the shared default instance, which drops this builder's values; any message
      /// already built from it stays as it was.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A shared result can be shared by the clone as well. A private result is copied so the two
      /// builders never write into the same instance.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSCS.PLC10PPMCoolInfo.Descriptor; }
      }

      public override PLC10PPMCoolInfo DefaultInstanceForType {
        get { return PLC10PPMCoolInfo.DefaultInstance; }
      }

      /// <summary>
      /// Marks the result read-only and hands it out; a later setter on this builder copies first,
      /// so the returned message keeps its values. Two calls with no write in between return the
      /// same instance.
      /// </summary>
      public override PLC10PPMCoolInfo BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Messages of any other type go to the base class's descriptor-driven merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is PLC10PPMCoolInfo) {
          return MergeFrom((PLC10PPMCoolInfo) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Only fields present in other overwrite this builder's values, and absent ones keep what
      /// the builder has. Merging the default instance returns at once without copying.
      /// </summary>
      public override Builder MergeFrom(PLC10PPMCoolInfo other) {
        if (other == PLC10PPMCoolInfo.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasStatus) {
          Status = other.Status;
        }
        if (other.HasTempIn) {
          TempIn = other.TempIn;
        }
        if (other.HasTempOut1) {
          TempOut1 = other.TempOut1;
        }
        if (other.HasTempOut2) {
          TempOut2 = other.TempOut2;
        }
        if (other.HasPress) {
          Press = other.Press;
        }
        if (other.HasPressSet) {
          PressSet = other.PressSet;
        }
        if (other.HasComeFrom) {
          ComeFrom = other.ComeFrom;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the reader reports end of input. A reader that supplies field names gives
      /// tag 0 together with a name; the name is looked up in the sorted array and replaced by its
      /// tag. Unknown names and unknown numeric tags are kept as unknown fields, an end-group tag
      /// ends this message early, and tag 0 without a name is rejected.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        // Created only on the first unknown field, starting from the unknown fields already held,
        // so input with none allocates nothing.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_pLC10PPMCoolInfoFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _pLC10PPMCoolInfoFieldTags[field_ordinal];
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
            case 8: {
              // The read's success becomes the presence flag. If the same field appears twice, the
              // later value overwrites the earlier one.
              result.hasStatus = input.ReadUInt32(ref result.status_);
              break;
            }
            case 16: {
              result.hasTempIn = input.ReadUInt32(ref result.tempIn_);
              break;
            }
            case 24: {
              result.hasTempOut1 = input.ReadUInt32(ref result.tempOut1_);
              break;
            }
            case 32: {
              result.hasTempOut2 = input.ReadUInt32(ref result.tempOut2_);
              break;
            }
            case 40: {
              result.hasPress = input.ReadUInt32(ref result.press_);
              break;
            }
            case 48: {
              result.hasPressSet = input.ReadUInt32(ref result.pressSet_);
              break;
            }
            case 56: {
              result.hasComeFrom = input.ReadUInt32(ref result.comeFrom_);
              break;
            }
          }
        }

        // Stores the collected unknown fields so that WriteTo writes them back out.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasStatus {
        get { return result.hasStatus; }
      }

      public uint Status {
        get { return result.Status; }
        set { SetStatus(value); }
      }

      /// <summary>
      /// Each setter copies a shared result first, then sets the value and its presence flag, and
      /// returns the builder so calls can be chained.
      /// </summary>
      public Builder SetStatus(uint value) {
        PrepareBuilder();
        result.hasStatus = true;
        result.status_ = value;
        return this;
      }

      /// <summary>
      /// Clears the presence flag as well as the value, so WriteTo and CalcSerializedSize skip this
      /// field afterwards.
      /// </summary>
      public Builder ClearStatus() {
        PrepareBuilder();
        result.hasStatus = false;
        result.status_ = 0;
        return this;
      }

      public bool HasTempIn {
        get { return result.hasTempIn; }
      }

      public uint TempIn {
        get { return result.TempIn; }
        set { SetTempIn(value); }
      }

      public Builder SetTempIn(uint value) {
        PrepareBuilder();
        result.hasTempIn = true;
        result.tempIn_ = value;
        return this;
      }

      public Builder ClearTempIn() {
        PrepareBuilder();
        result.hasTempIn = false;
        result.tempIn_ = 0;
        return this;
      }

      public bool HasTempOut1 {
        get { return result.hasTempOut1; }
      }

      public uint TempOut1 {
        get { return result.TempOut1; }
        set { SetTempOut1(value); }
      }

      public Builder SetTempOut1(uint value) {
        PrepareBuilder();
        result.hasTempOut1 = true;
        result.tempOut1_ = value;
        return this;
      }

      public Builder ClearTempOut1() {
        PrepareBuilder();
        result.hasTempOut1 = false;
        result.tempOut1_ = 0;
        return this;
      }

      public bool HasTempOut2 {
        get { return result.hasTempOut2; }
      }

      public uint TempOut2 {
        get { return result.TempOut2; }
        set { SetTempOut2(value); }
      }

      public Builder SetTempOut2(uint value) {
        PrepareBuilder();
        result.hasTempOut2 = true;
        result.tempOut2_ = value;
        return this;
      }

      public Builder ClearTempOut2() {
        PrepareBuilder();
        result.hasTempOut2 = false;
        result.tempOut2_ = 0;
        return this;
      }

      public bool HasPress {
        get { return result.hasPress; }
      }

      public uint Press {
        get { return result.Press; }
        set { SetPress(value); }
      }

      public Builder SetPress(uint value) {
        PrepareBuilder();
        result.hasPress = true;
        result.press_ = value;
        return this;
      }

      public Builder ClearPress() {
        PrepareBuilder();
        result.hasPress = false;
        result.press_ = 0;
        return this;
      }

      public bool HasPressSet {
        get { return result.hasPressSet; }
      }

      public uint PressSet {
        get { return result.PressSet; }
        set { SetPressSet(value); }
      }

      public Builder SetPressSet(uint value) {
        PrepareBuilder();
        result.hasPressSet = true;
        result.pressSet_ = value;
        return this;
      }

      public Builder ClearPressSet() {
        PrepareBuilder();
        result.hasPressSet = false;
        result.pressSet_ = 0;
        return this;
      }

      public bool HasComeFrom {
        get { return result.hasComeFrom; }
      }

      public uint ComeFrom {
        get { return result.ComeFrom; }
        set { SetComeFrom(value); }
      }

      public Builder SetComeFrom(uint value) {
        PrepareBuilder();
        result.hasComeFrom = true;
        result.comeFrom_ = value;
        return this;
      }

      public Builder ClearComeFrom() {
        PrepareBuilder();
        result.hasComeFrom = false;
        result.comeFrom_ = 0;
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
