/*
 * Holds one cooling record and converts it to and from the protocol buffers wire format. The
 * record has four optional unsigned values (Status, Press, PressSet and ComeFrom) and a repeated
 * unsigned list, Temp. A built message is read-only, and every change goes through the nested
 * Builder, which points at a frozen message and copies it on the first change. Parsing runs from
 * ParseFrom through Builder.MergeFrom(input) to BuildParsed. Writing runs through WriteTo, which
 * depends on the total that CalcSerializedSize caches. ProtocCmd must be set up before Descriptor
 * or the field accessors are read, and the static constructor makes sure of that.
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
  /// Message PLCM2AUCoolInfo of ProtocCmd.proto (BTSCS.Proto.ProtocCmd). The project does not carry that .proto file: its fields are the ones
  /// the callers use, with their types, numbered as the descriptor in that holder records them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class PLCM2AUCoolInfo : pb::GeneratedMessage<PLCM2AUCoolInfo, PLCM2AUCoolInfo.Builder> {
    /// <summary>
    /// Shared empty message. Every new Builder starts from it, and MergeFrom treats a reference to
    /// it as having nothing to copy.
    /// </summary>
    private static readonly PLCM2AUCoolInfo defaultInstance;

    /// <summary>
    /// Field names in ordinal sorted order, so that Array.BinarySearch in the parser can find them.
    /// WriteTo also picks each field's name from this array by index.
    /// </summary>
    private static readonly string[] _pLCM2AUCoolInfoFieldNames;

    /// <summary>
    /// Wire tags at the same index as their names, each being the field number times 8 plus wire
    /// type 0. ComeFrom is field 4, so its tag is 4*8+0 = 32, and Temp is field 5, so its tag is
    /// 40. When a field is added, the names must stay sorted and both arrays must stay parallel.
    /// </summary>
    private static readonly uint[] _pLCM2AUCoolInfoFieldTags;

    static PLCM2AUCoolInfo() {
      // MakeReadOnly freezes the empty Temp list, so no caller can add values to the shared
      // default.
      defaultInstance = new PLCM2AUCoolInfo().MakeReadOnly();
      _pLCM2AUCoolInfoFieldNames = new string[] { "ComeFrom", "Press", "PressSet", "Status", "Temp",  };
      _pLCM2AUCoolInfoFieldTags = new uint[] { 32, 16, 24, 8, 40,  };
      // Reading ProtocCmd.Descriptor makes that class's static setup run now, and the comparison
      // result is thrown away. Descriptor and InternalFieldAccessors below read values that this
      // setup fills.
      object.ReferenceEquals(global::BTSCS.Proto.ProtocCmd.Descriptor, null);
    }

    /// <summary>
    /// Private, so instances come only from this class and its Builder: DefaultInstance, a
    /// ParseFrom call or a Builder.
    /// </summary>
    private PLCM2AUCoolInfo() { }

    public static PLCM2AUCoolInfo DefaultInstance {
      get { return defaultInstance; }
    }

    public override PLCM2AUCoolInfo DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override PLCM2AUCoolInfo ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSCS.Proto.ProtocCmd.internal__static_BTSCS_PLCM2AUCoolInfo__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<PLCM2AUCoolInfo, PLCM2AUCoolInfo.Builder> InternalFieldAccessors {
      get { return global::BTSCS.Proto.ProtocCmd.internal__static_BTSCS_PLCM2AUCoolInfo__FieldAccessorTable; }
    }

    public const int StatusFieldNumber = 1;

    /// <summary>
    /// Presence flag for Status. It is set by SetStatus or when the parser reads tag 8, and cleared
    /// by ClearStatus. WriteTo and CalcSerializedSize skip the field while it is false, so an
    /// explicit 0 costs 2 bytes when set and nothing when unset.
    /// </summary>
    private bool hasStatus;

    private uint status_ = 0;

    public bool HasStatus {
      get { return hasStatus; }
    }

    /// <summary>
    /// Returns 0 when the field was never set, so use HasStatus to tell an absent value from an
    /// explicit 0.
    /// </summary>
    public uint Status {
      get { return status_; }
    }

    public const int PressFieldNumber = 2;

    /// <summary>
    /// Press, PressSet and ComeFrom follow the same presence rules as Status, with field numbers 2,
    /// 3 and 4.
    /// </summary>
    private bool hasPress;

    private uint press_ = 0;

    public bool HasPress {
      get { return hasPress; }
    }

    public uint Press {
      get { return press_; }
    }

    public const int PressSetFieldNumber = 3;

    private bool hasPressSet;

    private uint pressSet_ = 0;

    public bool HasPressSet {
      get { return hasPressSet; }
    }

    public uint PressSet {
      get { return pressSet_; }
    }

    public const int ComeFromFieldNumber = 4;

    private bool hasComeFrom;

    private uint comeFrom_ = 0;

    public bool HasComeFrom {
      get { return hasComeFrom; }
    }

    public uint ComeFrom {
      get { return comeFrom_; }
    }

    public const int TempFieldNumber = 5;

    /// <summary>
    /// Temp values in wire order. MakeReadOnly freezes the list when the message is built, and
    /// before that only the owning Builder changes it.
    /// </summary>
    private pbc::PopsicleList<uint> temp_ = new pbc::PopsicleList<uint>();

    /// <summary>
    /// Wraps the list in a read-only view, so callers of a built message cannot add or remove
    /// values.
    /// </summary>
    public scg::IList<uint> TempList {
      get { return pbc::Lists.AsReadOnly(temp_); }
    }

    public int TempCount {
      get { return temp_.Count; }
    }

    /// <summary>
    /// The index must lie in 0..TempCount-1, and any other value fails in the list indexer.
    /// </summary>
    public uint GetTemp(int index) {
      return temp_[index];
    }

    /// <summary>
    /// No field is required, so every instance counts as complete and building never fails for
    /// missing values.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Writes present fields in field-number order, each paired with its name taken by index from
    /// the sorted array (Status at index 3, Temp at index 4), then any unknown fields kept from
    /// parsing. CalcSerializedSize runs first, so the total is cached for later SerializedSize
    /// reads.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _pLCM2AUCoolInfoFieldNames;
      if (hasStatus) {
        output.WriteUInt32(1, field_names[3], Status);
      }
      if (hasPress) {
        output.WriteUInt32(2, field_names[1], Press);
      }
      if (hasPressSet) {
        output.WriteUInt32(3, field_names[2], PressSet);
      }
      if (hasComeFrom) {
        output.WriteUInt32(4, field_names[0], ComeFrom);
      }
      // An empty list writes nothing. The size count below allows one tag byte per element, which
      // matches one tag-40 entry for each value.
      if (temp_.Count > 0) {
        output.WriteUInt32Array(5, field_names[4], temp_);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 marks the size as not yet computed, since a real size is never negative.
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
    /// Sums the bytes of each present field, the Temp list and the unknown fields, then stores the
    /// total. Example: Status = 1 gives 2 bytes (tag and value). Temp = {5, 300} gives 1 + 2 value
    /// bytes plus 2 tag bytes, so the total is 7.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasStatus) {
        size += pb::CodedOutputStream.ComputeUInt32Size(1, Status);
      }
      if (hasPress) {
        size += pb::CodedOutputStream.ComputeUInt32Size(2, Press);
      }
      if (hasPressSet) {
        size += pb::CodedOutputStream.ComputeUInt32Size(3, PressSet);
      }
      if (hasComeFrom) {
        size += pb::CodedOutputStream.ComputeUInt32Size(4, ComeFrom);
      }
      {
        int dataSize = 0;
        foreach (uint element in TempList) {
          dataSize += pb::CodedOutputStream.ComputeUInt32SizeNoTag(element);
        }
        size += dataSize;
        // Each Temp element carries its own tag, and tag 40 is below 128, so it costs one varint
        // byte per element.
        size += 1 * temp_.Count;
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// Every ParseFrom overload creates a fresh Builder, merges the input into it and seals the
    /// result with BuildParsed.
    /// </summary>
    public static PLCM2AUCoolInfo ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static PLCM2AUCoolInfo ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static PLCM2AUCoolInfo ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static PLCM2AUCoolInfo ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static PLCM2AUCoolInfo ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static PLCM2AUCoolInfo ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static PLCM2AUCoolInfo ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static PLCM2AUCoolInfo ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Reads a length prefix and then exactly that many bytes, so several messages written one
    /// after another on a stream can be read in turn.
    /// </summary>
    public static PLCM2AUCoolInfo ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static PLCM2AUCoolInfo ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Freezes the Temp list. Plain fields need no freezing because the message has no setters.
    /// Returns this so the static constructor and BuildPartial can chain the call.
    /// </summary>
    private PLCM2AUCoolInfo MakeReadOnly() {
      temp_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(PLCM2AUCoolInfo prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<PLCM2AUCoolInfo, PLCM2AUCoolInfo.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      /// <summary>
      /// Starts from the shared default and marks it read-only, so nothing is copied until the
      /// first change.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// Used by ToBuilder and CreateBuilder(prototype). The prototype itself is shared and copied
      /// only on the first change, so a builder that never changes costs no copy.
      /// </summary>
      internal Builder(PLCM2AUCoolInfo cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result is a frozen, possibly shared message. Every mutating call goes through
      /// PrepareBuilder, which swaps in a private copy.
      /// </summary>
      private bool resultIsReadOnly;

      private PLCM2AUCoolInfo result;

      /// <summary>
      /// Copy-on-write step: on the first change it creates a new empty message and merges the
      /// frozen one into it. resultIsReadOnly is cleared before MergeFrom because MergeFrom, and
      /// the setters it calls, come back into this method. With the flag still set, each of those
      /// calls would start another copy without end.
      /// </summary>
      private PLCM2AUCoolInfo PrepareBuilder() {
        if (resultIsReadOnly) {
          PLCM2AUCoolInfo original = result;
          result = new PLCM2AUCoolInfo();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override PLCM2AUCoolInfo MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Drops every value by pointing back at the shared default, and any private copy in progress
      /// is released.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A frozen result is shared by the clone, while a result still being edited is copied. Later
      /// edits on either builder therefore do not show in the other.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSCS.PLCM2AUCoolInfo.Descriptor; }
      }

      public override PLCM2AUCoolInfo DefaultInstanceForType {
        get { return PLCM2AUCoolInfo.DefaultInstance; }
      }

      /// <summary>
      /// Freezes and returns the message. Because the flag is set again, the next change through
      /// this builder copies first, so the returned message stays unchanged. A builder that never
      /// changed returns its shared message as it is.
      /// </summary>
      public override PLCM2AUCoolInfo BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Messages of this exact type take the typed path below, and any other message goes to the
      /// base merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is PLCM2AUCoolInfo) {
          return MergeFrom((PLCM2AUCoolInfo) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Set singular fields in other overwrite ours, unset ones leave ours alone, and Temp values
      /// are appended. Example: ours has Status 1 and Temp {7}, other has Status 2 and Temp {8, 9},
      /// and the result has Status 2 and Temp {7, 8, 9}. Merging the default returns at once.
      /// </summary>
      public override Builder MergeFrom(PLCM2AUCoolInfo other) {
        if (other == PLCM2AUCoolInfo.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasStatus) {
          Status = other.Status;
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
        if (other.temp_.Count != 0) {
          result.temp_.Add(other.temp_);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the input ends or an end-group tag appears. Known fields go into result
      /// and the rest into unknownFields. A later occurrence of a singular field replaces an
      /// earlier one, while Temp values accumulate.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        // Created only when the first unknown field turns up, and seeded with the unknown fields
        // already held.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // Tag 0 with a name comes from input that identifies fields by name. The sorted name
          // array maps the name to its tag, so "Press" at index 1 gives tag 16. A name not in the
          // array is kept as an unknown field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_pLCM2AUCoolInfoFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _pLCM2AUCoolInfoFieldTags[field_ordinal];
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
              // Tag 0 without a name is not a valid field, so parsing stops with an exception.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it was read as a group inside another one.
              // Unknown fields gathered so far are saved before returning.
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
              // ReadUInt32 fills status_ through the reference, and its result becomes the
              // presence flag.
              result.hasStatus = input.ReadUInt32(ref result.status_);
              break;
            }
            case 16: {
              result.hasPress = input.ReadUInt32(ref result.press_);
              break;
            }
            case 24: {
              result.hasPressSet = input.ReadUInt32(ref result.pressSet_);
              break;
            }
            case 32: {
              result.hasComeFrom = input.ReadUInt32(ref result.comeFrom_);
              break;
            }
            // Temp is field 5. Tag 42 (5*8+2) is the packed form and tag 40 (5*8+0) is a single
            // value; both are accepted and add to the same list.
            case 42:
            case 40: {
              input.ReadUInt32Array(tag, field_name, result.temp_);
              break;
            }
          }
        }

        // Saves the collected unknown fields so WriteTo writes them out again.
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
      /// Marks Status present even when the value is 0, so an explicit 0 is serialized.
      /// </summary>
      public Builder SetStatus(uint value) {
        PrepareBuilder();
        result.hasStatus = true;
        result.status_ = value;
        return this;
      }

      /// <summary>
      /// Makes Status absent again. Setting the value to 0 alone would not stop it from being
      /// written.
      /// </summary>
      public Builder ClearStatus() {
        PrepareBuilder();
        result.hasStatus = false;
        result.status_ = 0;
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

      /// <summary>
      /// Returns the builder's own mutable list. Even reading this property forces the copy in
      /// PrepareBuilder, and changes made through the list go straight into the message being
      /// built.
      /// </summary>
      public pbc::IPopsicleList<uint> TempList {
        get { return PrepareBuilder().temp_; }
      }

      /// <summary>
      /// Reads result without PrepareBuilder, so counting or indexing does not force a copy.
      /// </summary>
      public int TempCount {
        get { return result.TempCount; }
      }

      public uint GetTemp(int index) {
        return result.GetTemp(index);
      }

      /// <summary>
      /// Replaces one element, and the index must lie in 0..TempCount-1.
      /// </summary>
      public Builder SetTemp(int index, uint value) {
        PrepareBuilder();
        result.temp_[index] = value;
        return this;
      }

      public Builder AddTemp(uint value) {
        PrepareBuilder();
        result.temp_.Add(value);
        return this;
      }

      /// <summary>
      /// Appends all values in the order given.
      /// </summary>
      public Builder AddRangeTemp(scg::IEnumerable<uint> values) {
        PrepareBuilder();
        result.temp_.Add(values);
        return this;
      }

      public Builder ClearTemp() {
        PrepareBuilder();
        result.temp_.Clear();
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
