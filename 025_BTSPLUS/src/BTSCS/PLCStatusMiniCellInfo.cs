/*
 * Carries a ConnectStatus value that records whether it was set, plus five repeated signed 32-bit
 * lists (Pressure, PressSetting1 to PressSetting3 and Status), and moves them to and from the
 * protobuf wire format. Built messages are immutable. The nested Builder shares a frozen instance
 * until the first change, then works on a private copy that BuildPartial freezes. Parsing fills a
 * fresh Builder from numbered tags or from field names and keeps anything unrecognised in
 * UnknownFields. The serialized size is computed once per instance and cached, and WriteTo depends
 * on that cache.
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
  /// Message PLCStatusMiniCellInfo of ProtocCmd.proto (BTSCS.Proto.ProtocCmd). The project does not carry that .proto file: its fields are the ones
  /// the callers use, with their types, numbered as the descriptor in that holder records them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class PLCStatusMiniCellInfo : pb::GeneratedMessage<PLCStatusMiniCellInfo, PLCStatusMiniCellInfo.Builder> {
    /// <summary>
    /// Shared empty instance, frozen in the static constructor. New Builders point at it, and
    /// merging it is skipped.
    /// </summary>
    private static readonly PLCStatusMiniCellInfo defaultInstance;

    private static readonly string[] _pLCStatusMiniCellInfoFieldNames;

    private static readonly uint[] _pLCStatusMiniCellInfoFieldTags;

    static PLCStatusMiniCellInfo() {
      defaultInstance = new PLCStatusMiniCellInfo().MakeReadOnly();
      // Names are in ordinal order for Array.BinarySearch ("PressSetting" sorts before "Pressure"
      // because 'S' comes before 'u'), and each tag sits at the same index. For example, Pressure
      // is at index 4 with tag 16 (field 2, varint).
      _pLCStatusMiniCellInfoFieldNames = new string[] { "ConnectStatus", "PressSetting1", "PressSetting2", "PressSetting3", "Pressure", "Status",  };
      _pLCStatusMiniCellInfoFieldTags = new uint[] { 8, 24, 32, 40, 16, 48,  };
      // Touching ProtocCmd.Descriptor runs that holder's static initialisation before the
      // descriptor and accessor table are read; the comparison result is unused.
      object.ReferenceEquals(global::BTSCS.Proto.ProtocCmd.Descriptor, null);
    }

    private PLCStatusMiniCellInfo() { }

    public static PLCStatusMiniCellInfo DefaultInstance {
      get { return defaultInstance; }
    }

    public override PLCStatusMiniCellInfo DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override PLCStatusMiniCellInfo ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSCS.Proto.ProtocCmd.internal__static_BTSCS_PLCStatusMiniCellInfo__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<PLCStatusMiniCellInfo, PLCStatusMiniCellInfo.Builder> InternalFieldAccessors {
      get { return global::BTSCS.Proto.ProtocCmd.internal__static_BTSCS_PLCStatusMiniCellInfo__FieldAccessorTable; }
    }

    public const int ConnectStatusFieldNumber = 1;

    /// <summary>
    /// Separates an explicit 0 from an absent value, because connectStatus_ is 0 in both cases.
    /// </summary>
    private bool hasConnectStatus;

    private int connectStatus_ = 0;

    public bool HasConnectStatus {
      get { return hasConnectStatus; }
    }

    public int ConnectStatus {
      get { return connectStatus_; }
    }

    public const int PressureFieldNumber = 2;

    /// <summary>
    /// Each repeated list starts mutable for the Builder and is frozen by MakeReadOnly.
    /// </summary>
    private pbc::PopsicleList<int> pressure_ = new pbc::PopsicleList<int>();

    public scg::IList<int> PressureList {
      get { return pbc::Lists.AsReadOnly(pressure_); }
    }

    public int PressureCount {
      get { return pressure_.Count; }
    }

    public int GetPressure(int index) {
      return pressure_[index];
    }

    public const int PressSetting1FieldNumber = 3;

    private pbc::PopsicleList<int> pressSetting1_ = new pbc::PopsicleList<int>();

    public scg::IList<int> PressSetting1List {
      get { return pbc::Lists.AsReadOnly(pressSetting1_); }
    }

    public int PressSetting1Count {
      get { return pressSetting1_.Count; }
    }

    public int GetPressSetting1(int index) {
      return pressSetting1_[index];
    }

    public const int PressSetting2FieldNumber = 4;

    private pbc::PopsicleList<int> pressSetting2_ = new pbc::PopsicleList<int>();

    public scg::IList<int> PressSetting2List {
      get { return pbc::Lists.AsReadOnly(pressSetting2_); }
    }

    public int PressSetting2Count {
      get { return pressSetting2_.Count; }
    }

    public int GetPressSetting2(int index) {
      return pressSetting2_[index];
    }

    public const int PressSetting3FieldNumber = 5;

    private pbc::PopsicleList<int> pressSetting3_ = new pbc::PopsicleList<int>();

    public scg::IList<int> PressSetting3List {
      get { return pbc::Lists.AsReadOnly(pressSetting3_); }
    }

    public int PressSetting3Count {
      get { return pressSetting3_.Count; }
    }

    public int GetPressSetting3(int index) {
      return pressSetting3_[index];
    }

    public const int StatusFieldNumber = 6;

    private pbc::PopsicleList<int> status_ = new pbc::PopsicleList<int>();

    public scg::IList<int> StatusList {
      get { return pbc::Lists.AsReadOnly(status_); }
    }

    public int StatusCount {
      get { return status_.Count; }
    }

    public int GetStatus(int index) {
      return status_[index];
    }

    /// <summary>
    /// Always true, because no field here has to be present.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Fields are written in field-number order. The names come from the sorted array, which is why
    /// Pressure uses index 4 and PressSetting1 uses index 1. Empty lists write nothing.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _pLCStatusMiniCellInfoFieldNames;
      // Written whenever the flag is set, even when the value is 0.
      if (hasConnectStatus) {
        output.WriteInt32(1, field_names[0], ConnectStatus);
      }
      if (pressure_.Count > 0) {
        output.WriteInt32Array(2, field_names[4], pressure_);
      }
      if (pressSetting1_.Count > 0) {
        output.WriteInt32Array(3, field_names[1], pressSetting1_);
      }
      if (pressSetting2_.Count > 0) {
        output.WriteInt32Array(4, field_names[2], pressSetting2_);
      }
      if (pressSetting3_.Count > 0) {
        output.WriteInt32Array(5, field_names[3], pressSetting3_);
      }
      if (status_.Count > 0) {
        output.WriteInt32Array(6, field_names[5], status_);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means the size has not been computed; other values are returned directly.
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
    /// With ConnectStatus 5 and Pressure {-1, 100}: ConnectStatus costs 2 bytes (tag plus value). A
    /// negative int32 varint takes 10 bytes and 100 takes 1, so dataSize is 11, and two tag bytes
    /// make 13. The total is 15, plus the unknown fields.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasConnectStatus) {
        // ComputeInt32Size includes the tag byte, whereas the list loops below add tags
        // separately.
        size += pb::CodedOutputStream.ComputeInt32Size(1, ConnectStatus);
      }
      {
        int dataSize = 0;
        foreach (int element in PressureList) {
          dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
        }
        size += dataSize;
        // Tags 16 to 48 each fit in one byte, so every element adds one byte; the same holds for
        // the other lists.
        size += 1 * pressure_.Count;
      }
      {
        int dataSize = 0;
        foreach (int element in PressSetting1List) {
          dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
        }
        size += dataSize;
        size += 1 * pressSetting1_.Count;
      }
      {
        int dataSize = 0;
        foreach (int element in PressSetting2List) {
          dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
        }
        size += dataSize;
        size += 1 * pressSetting2_.Count;
      }
      {
        int dataSize = 0;
        foreach (int element in PressSetting3List) {
          dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
        }
        size += dataSize;
        size += 1 * pressSetting3_.Count;
      }
      {
        int dataSize = 0;
        foreach (int element in StatusList) {
          dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
        }
        size += dataSize;
        size += 1 * status_.Count;
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    public static PLCStatusMiniCellInfo ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static PLCStatusMiniCellInfo ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static PLCStatusMiniCellInfo ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static PLCStatusMiniCellInfo ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static PLCStatusMiniCellInfo ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static PLCStatusMiniCellInfo ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static PLCStatusMiniCellInfo ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static PLCStatusMiniCellInfo ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static PLCStatusMiniCellInfo ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static PLCStatusMiniCellInfo ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Only the lists need freezing. ConnectStatus is a value field that the message exposes only
    /// through a getter.
    /// </summary>
    private PLCStatusMiniCellInfo MakeReadOnly() {
      pressure_.MakeReadOnly();
      pressSetting1_.MakeReadOnly();
      pressSetting2_.MakeReadOnly();
      pressSetting3_.MakeReadOnly();
      status_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(PLCStatusMiniCellInfo prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<PLCStatusMiniCellInfo, PLCStatusMiniCellInfo.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      /// <summary>
      /// Starts by sharing the frozen default; PrepareBuilder copies it before the first write.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      internal Builder(PLCStatusMiniCellInfo cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;

      private PLCStatusMiniCellInfo result;

      /// <summary>
      /// Copy-on-write. resultIsReadOnly is cleared before MergeFrom(original), because MergeFrom
      /// calls PrepareBuilder again and would otherwise copy again without end.
      /// </summary>
      private PLCStatusMiniCellInfo PrepareBuilder() {
        if (resultIsReadOnly) {
          PLCStatusMiniCellInfo original = result;
          result = new PLCStatusMiniCellInfo();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override PLCStatusMiniCellInfo MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Returns to the shared default, which drops the working copy and all five lists together.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A frozen result can be shared. A mutable one is merged into a new Builder, so the two
      /// builders never share lists.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSCS.PLCStatusMiniCellInfo.Descriptor; }
      }

      public override PLCStatusMiniCellInfo DefaultInstanceForType {
        get { return PLCStatusMiniCellInfo.DefaultInstance; }
      }

      /// <summary>
      /// Freezes and returns the working copy. Any later change through this Builder makes a new
      /// copy, so the returned message stays unchanged.
      /// </summary>
      public override PLCStatusMiniCellInfo BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is PLCStatusMiniCellInfo) {
          return MergeFrom((PLCStatusMiniCellInfo) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Merging the shared default is a no-op, and no copy is made for it.
      /// </summary>
      public override Builder MergeFrom(PLCStatusMiniCellInfo other) {
        if (other == PLCStatusMiniCellInfo.DefaultInstance) return this;
        PrepareBuilder();
        // ConnectStatus is overwritten only when the other message has it set, so an unset value
        // never clears this one.
        if (other.HasConnectStatus) {
          ConnectStatus = other.ConnectStatus;
        }
        // Repeated lists are appended, not replaced. Pressure {1} merged with {2, 3} gives {1, 2,
        // 3}, and the other lists below behave the same way.
        if (other.pressure_.Count != 0) {
          result.pressure_.Add(other.pressure_);
        }
        if (other.pressSetting1_.Count != 0) {
          result.pressSetting1_.Add(other.pressSetting1_);
        }
        if (other.pressSetting2_.Count != 0) {
          result.pressSetting2_.Add(other.pressSetting2_);
        }
        if (other.pressSetting3_.Count != 0) {
          result.pressSetting3_.Add(other.pressSetting3_);
        }
        if (other.status_.Count != 0) {
          result.status_.Add(other.status_);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the input ends. The unknown-field builder is created only when needed and
      /// is seeded from the current UnknownFields, so nothing already stored is lost.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A reader that names fields gives tag 0 plus a name. Known names become their numeric
          // tag, and unknown ones are kept as unknown fields.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_pLCStatusMiniCellInfoFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _pLCStatusMiniCellInfoFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // A zero tag is not a valid field number, so parsing fails.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag means this message sits inside a group. The unknown fields are
              // saved and control goes back to the caller.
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
            // Each ConnectStatus read replaces the earlier one, so the last occurrence in the
            // input wins. The return value of ReadInt32 sets the presence flag.
            case 8: {
              result.hasConnectStatus = input.ReadInt32(ref result.connectStatus_);
              break;
            }
            // Even tags (16, 24, 32, 40, 48) carry single varints, and the tag two higher carries
            // a packed run for the same field (wire type 2). Both forms append to the list.
            case 18:
            case 16: {
              input.ReadInt32Array(tag, field_name, result.pressure_);
              break;
            }
            case 26:
            case 24: {
              input.ReadInt32Array(tag, field_name, result.pressSetting1_);
              break;
            }
            case 34:
            case 32: {
              input.ReadInt32Array(tag, field_name, result.pressSetting2_);
              break;
            }
            case 42:
            case 40: {
              input.ReadInt32Array(tag, field_name, result.pressSetting3_);
              break;
            }
            case 50:
            case 48: {
              input.ReadInt32Array(tag, field_name, result.status_);
              break;
            }
          }
        }

        // Stores the collected unknown fields only if any were seen, so a clean parse leaves
        // UnknownFields as it was.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasConnectStatus {
        get { return result.hasConnectStatus; }
      }

      /// <summary>
      /// The setter goes through SetConnectStatus, so it also sets the presence flag.
      /// </summary>
      public int ConnectStatus {
        get { return result.ConnectStatus; }
        set { SetConnectStatus(value); }
      }

      /// <summary>
      /// Sets the flag together with the value, so even 0 counts as present and will be written.
      /// </summary>
      public Builder SetConnectStatus(int value) {
        PrepareBuilder();
        result.hasConnectStatus = true;
        result.connectStatus_ = value;
        return this;
      }

      /// <summary>
      /// Resets both the flag and the value, so the field is left out of the output again.
      /// </summary>
      public Builder ClearConnectStatus() {
        PrepareBuilder();
        result.hasConnectStatus = false;
        result.connectStatus_ = 0;
        return this;
      }

      /// <summary>
      /// Returns the working list after copy-on-write, so edits to it go straight into the message
      /// being built.
      /// </summary>
      public pbc::IPopsicleList<int> PressureList {
        get { return PrepareBuilder().pressure_; }
      }

      /// <summary>
      /// Reads do not need a private copy, so this uses result directly without calling
      /// PrepareBuilder.
      /// </summary>
      public int PressureCount {
        get { return result.PressureCount; }
      }

      public int GetPressure(int index) {
        return result.GetPressure(index);
      }

      /// <summary>
      /// The index must already exist in the list.
      /// </summary>
      public Builder SetPressure(int index, int value) {
        PrepareBuilder();
        result.pressure_[index] = value;
        return this;
      }

      public Builder AddPressure(int value) {
        PrepareBuilder();
        result.pressure_.Add(value);
        return this;
      }

      /// <summary>
      /// Appends every value from the sequence after the existing elements.
      /// </summary>
      public Builder AddRangePressure(scg::IEnumerable<int> values) {
        PrepareBuilder();
        result.pressure_.Add(values);
        return this;
      }

      /// <summary>
      /// Clears the working copy, not the shared instance, because PrepareBuilder has already run.
      /// </summary>
      public Builder ClearPressure() {
        PrepareBuilder();
        result.pressure_.Clear();
        return this;
      }

      /// <summary>
      /// As with Pressure, the returned list is the Builder's working copy.
      /// </summary>
      public pbc::IPopsicleList<int> PressSetting1List {
        get { return PrepareBuilder().pressSetting1_; }
      }

      public int PressSetting1Count {
        get { return result.PressSetting1Count; }
      }

      public int GetPressSetting1(int index) {
        return result.GetPressSetting1(index);
      }

      public Builder SetPressSetting1(int index, int value) {
        PrepareBuilder();
        result.pressSetting1_[index] = value;
        return this;
      }

      public Builder AddPressSetting1(int value) {
        PrepareBuilder();
        result.pressSetting1_.Add(value);
        return this;
      }

      public Builder AddRangePressSetting1(scg::IEnumerable<int> values) {
        PrepareBuilder();
        result.pressSetting1_.Add(values);
        return this;
      }

      public Builder ClearPressSetting1() {
        PrepareBuilder();
        result.pressSetting1_.Clear();
        return this;
      }

      /// <summary>
      /// As with Pressure, the returned list is the Builder's working copy.
      /// </summary>
      public pbc::IPopsicleList<int> PressSetting2List {
        get { return PrepareBuilder().pressSetting2_; }
      }

      public int PressSetting2Count {
        get { return result.PressSetting2Count; }
      }

      public int GetPressSetting2(int index) {
        return result.GetPressSetting2(index);
      }

      public Builder SetPressSetting2(int index, int value) {
        PrepareBuilder();
        result.pressSetting2_[index] = value;
        return this;
      }

      public Builder AddPressSetting2(int value) {
        PrepareBuilder();
        result.pressSetting2_.Add(value);
        return this;
      }

      public Builder AddRangePressSetting2(scg::IEnumerable<int> values) {
        PrepareBuilder();
        result.pressSetting2_.Add(values);
        return this;
      }

      public Builder ClearPressSetting2() {
        PrepareBuilder();
        result.pressSetting2_.Clear();
        return this;
      }

      /// <summary>
      /// As with Pressure, the returned list is the Builder's working copy.
      /// </summary>
      public pbc::IPopsicleList<int> PressSetting3List {
        get { return PrepareBuilder().pressSetting3_; }
      }

      public int PressSetting3Count {
        get { return result.PressSetting3Count; }
      }

      public int GetPressSetting3(int index) {
        return result.GetPressSetting3(index);
      }

      public Builder SetPressSetting3(int index, int value) {
        PrepareBuilder();
        result.pressSetting3_[index] = value;
        return this;
      }

      public Builder AddPressSetting3(int value) {
        PrepareBuilder();
        result.pressSetting3_.Add(value);
        return this;
      }

      public Builder AddRangePressSetting3(scg::IEnumerable<int> values) {
        PrepareBuilder();
        result.pressSetting3_.Add(values);
        return this;
      }

      public Builder ClearPressSetting3() {
        PrepareBuilder();
        result.pressSetting3_.Clear();
        return this;
      }

      /// <summary>
      /// Signed here, unlike the unsigned Status list of the MTW message. The returned list is the
      /// working copy.
      /// </summary>
      public pbc::IPopsicleList<int> StatusList {
        get { return PrepareBuilder().status_; }
      }

      public int StatusCount {
        get { return result.StatusCount; }
      }

      public int GetStatus(int index) {
        return result.GetStatus(index);
      }

      /// <summary>
      /// The index must already exist. The write happens only after PrepareBuilder has made result
      /// private to this Builder.
      /// </summary>
      public Builder SetStatus(int index, int value) {
        PrepareBuilder();
        result.status_[index] = value;
        return this;
      }

      public Builder AddStatus(int value) {
        PrepareBuilder();
        result.status_.Add(value);
        return this;
      }

      public Builder AddRangeStatus(scg::IEnumerable<int> values) {
        PrepareBuilder();
        result.status_.Add(values);
        return this;
      }

      public Builder ClearStatus() {
        PrepareBuilder();
        result.status_.Clear();
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
