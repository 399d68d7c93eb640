/*
 * Defines an immutable protocol-buffer message holding a float, two unsigned 64-bit counts, a list
 * of TProtoDiskInfo messages and an unsigned 32-bit value, along with the builder that produces
 * it. A Builder keeps a private result instance, copied from a shared message on the first change.
 * Its MergeFrom reads tagged scalars straight into that instance's fields and appends list items.
 * BuildPartial, which BuildParsed goes through, then freezes the list and hands the instance out.
 * WriteTo and CalcSerializedSize walk the fields in field-number order, and the sorted names, the
 * tags and the switch cases must stay aligned.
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
  /// Message TProtoSystemInfo of RtData.proto (BTSPLUS.RtData), fields and numbers as its embedded descriptor gives them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoSystemInfo : pb::GeneratedMessage<TProtoSystemInfo, TProtoSystemInfo.Builder>, ProtoInterface {
    private static readonly TProtoSystemInfo defaultInstance;

    /// <summary>
    /// Ordinal sorting puts capitalized names before "batteryStatus" and "DiskInfo" before
    /// "TotalMemory". The array order therefore differs from field-number order, and WriteTo picks
    /// names by sorted position.
    /// </summary>
    private static readonly string[] _tProtoSystemInfoFieldNames;

    /// <summary>
    /// Holds the tag for each sorted name at the same index; each tag is the field number times 8
    /// plus the wire type. CupRate is 1*8+5 = 13 (32-bit fixed), DiskInfo is 4*8+2 = 34
    /// (length-delimited), and TotalMemory 16, UsedMemory 24 and batteryStatus 40 are varints (wire
    /// type 0).
    /// </summary>
    private static readonly uint[] _tProtoSystemInfoFieldTags;

    static TProtoSystemInfo() {
      // MakeReadOnly freezes the empty list as well, so the shared default's list cannot be
      // filled.
      defaultInstance = new TProtoSystemInfo().MakeReadOnly();
      _tProtoSystemInfoFieldNames = new string[] { "CupRate", "DiskInfo", "TotalMemory", "UsedMemory", "batteryStatus",  };
      _tProtoSystemInfoFieldTags = new uint[] { 13, 34, 16, 24, 40,  };
      // Reading RtData.Descriptor forces RtData's static initialization to run; the comparison
      // result is discarded.
      object.ReferenceEquals(global::BTSPLUS.RtData.Descriptor, null);
    }

    private TProtoSystemInfo() { }

    public static TProtoSystemInfo DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoSystemInfo DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoSystemInfo ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.RtData.internal__static_BTSPLUS_TProtoSystemInfo__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoSystemInfo, TProtoSystemInfo.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.RtData.internal__static_BTSPLUS_TProtoSystemInfo__FieldAccessorTable; }
    }

    public const int CupRateFieldNumber = 1;

    private bool hasCupRate;

    /// <summary>
    /// Each scalar keeps a value and a separate presence flag. An unset field reads as 0 but is
    /// neither written nor merged, while a field set to 0 is both.
    /// </summary>
    private float cupRate_ = 0F;

    public bool HasCupRate {
      get { return hasCupRate; }
    }

    public float CupRate {
      get { return cupRate_; }
    }

    public const int TotalMemoryFieldNumber = 2;

    private bool hasTotalMemory;

    private ulong totalMemory_ = 0UL;

    public bool HasTotalMemory {
      get { return hasTotalMemory; }
    }

    /// <summary>
    /// ulong is not a CLS type, hence the attribute on this and the other unsigned members.
    /// </summary>
    [global::System.CLSCompliant(false)]
    public ulong TotalMemory {
      get { return totalMemory_; }
    }

    public const int UsedMemoryFieldNumber = 3;

    private bool hasUsedMemory;

    private ulong usedMemory_ = 0UL;

    public bool HasUsedMemory {
      get { return hasUsedMemory; }
    }

    [global::System.CLSCompliant(false)]
    public ulong UsedMemory {
      get { return usedMemory_; }
    }

    public const int DiskInfoFieldNumber = 4;

    /// <summary>
    /// Repeated field without a presence flag, so an empty list means absent. This list object is
    /// only changed in place and is frozen by MakeReadOnly when the message is built.
    /// </summary>
    private pbc::PopsicleList<global::BTSPLUS.TProtoDiskInfo> diskInfo_ = new pbc::PopsicleList<global::BTSPLUS.TProtoDiskInfo>();

    /// <summary>
    /// Read-only view, so holders of a built message cannot change the list through it.
    /// </summary>
    public scg::IList<global::BTSPLUS.TProtoDiskInfo> DiskInfoList {
      get { return pbc::Lists.AsReadOnly(diskInfo_); }
    }

    public int DiskInfoCount {
      get { return diskInfo_.Count; }
    }

    /// <summary>
    /// index must lie in 0..DiskInfoCount-1; other values fail in the list indexer.
    /// </summary>
    public global::BTSPLUS.TProtoDiskInfo GetDiskInfo(int index) {
      return diskInfo_[index];
    }

    public const int BatteryStatusFieldNumber = 5;

    private bool hasBatteryStatus;

    private uint batteryStatus_ = 0;

    public bool HasBatteryStatus {
      get { return hasBatteryStatus; }
    }

    [global::System.CLSCompliant(false)]
    public uint BatteryStatus {
      get { return batteryStatus_; }
    }

    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Writes present scalars, then the list, then unknown fields, in ascending field number. Names
    /// come from the sorted array, so TotalMemory (field 2) uses field_names[2] and DiskInfo (field
    /// 4) uses field_names[1].
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _tProtoSystemInfoFieldNames;
      if (hasCupRate) {
        output.WriteFloat(1, field_names[0], CupRate);
      }
      if (hasTotalMemory) {
        output.WriteUInt64(2, field_names[2], TotalMemory);
      }
      if (hasUsedMemory) {
        output.WriteUInt64(3, field_names[3], UsedMemory);
      }
      // An empty list writes nothing; otherwise each element goes out as its own field-4 entry.
      if (diskInfo_.Count > 0) {
        output.WriteMessageArray(4, field_names[1], diskInfo_);
      }
      if (hasBatteryStatus) {
        output.WriteUInt32(5, field_names[4], BatteryStatus);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 marks the size as not yet computed; the first computation replaces it and later reads
    /// reuse it.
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
    /// Adds each present scalar, each list element as its own tagged, length-prefixed entry, and
    /// the unknown fields. With nothing set and no unknown fields the total is 0.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasCupRate) {
        // A float always takes 4 bytes plus its 1-byte tag, so 5 when present. The 64-bit and
        // 32-bit counts are varints whose size grows with the value.
        size += pb::CodedOutputStream.ComputeFloatSize(1, CupRate);
      }
      if (hasTotalMemory) {
        size += pb::CodedOutputStream.ComputeUInt64Size(2, TotalMemory);
      }
      if (hasUsedMemory) {
        size += pb::CodedOutputStream.ComputeUInt64Size(3, UsedMemory);
      }
      foreach (global::BTSPLUS.TProtoDiskInfo element in DiskInfoList) {
        size += pb::CodedOutputStream.ComputeMessageSize(4, element);
      }
      if (hasBatteryStatus) {
        size += pb::CodedOutputStream.ComputeUInt32Size(5, BatteryStatus);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// Every ParseFrom overload has a fresh builder merge the whole input and then calls
    /// BuildParsed; they differ only in source and extension registry.
    /// </summary>
    public static TProtoSystemInfo ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoSystemInfo ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoSystemInfo ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoSystemInfo ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoSystemInfo ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoSystemInfo ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TProtoSystemInfo ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoSystemInfo ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Reads a length prefix first and then only that many bytes, leaving the rest of the stream
    /// for the next message.
    /// </summary>
    public static TProtoSystemInfo ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static TProtoSystemInfo ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Freezes the list in place and returns the same instance, so the list of a message that has
    /// been handed out cannot be changed afterwards.
    /// </summary>
    private TProtoSystemInfo MakeReadOnly() {
      diskInfo_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    /// <summary>
    /// The new builder shares this instance until its first change.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(TProtoSystemInfo prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoSystemInfo, TProtoSystemInfo.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      /// <summary>
      /// Starts from the shared default, marked read-only so that the first change makes a private
      /// copy.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      internal Builder(TProtoSystemInfo cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result may also be held elsewhere (the default, a prototype or a built
      /// message); every mutator checks it through PrepareBuilder.
      /// </summary>
      private bool resultIsReadOnly;

      private TProtoSystemInfo result;

      /// <summary>
      /// Copies on first write. The flag is cleared before MergeFrom to stop recursion. MergeFrom
      /// copies present scalars and appends the original's list items into the new instance's own
      /// list, so no list storage is shared with the frozen original.
      /// </summary>
      private TProtoSystemInfo PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoSystemInfo original = result;
          result = new TProtoSystemInfo();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TProtoSystemInfo MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Returns to the shared default without allocating; a message built earlier keeps its
      /// contents.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared; a private one is copied by merging it into a fresh
      /// builder, so the builders do not share a mutable instance.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.TProtoSystemInfo.Descriptor; }
      }

      public override TProtoSystemInfo DefaultInstanceForType {
        get { return TProtoSystemInfo.DefaultInstance; }
      }

      /// <summary>
      /// Freezes and returns result; later changes on this builder copy first. A repeated call
      /// without changes returns the same instance.
      /// </summary>
      public override TProtoSystemInfo BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// A message of the same type is merged field by field; any other message goes to the base
      /// class merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoSystemInfo) {
          return MergeFrom((TProtoSystemInfo) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Present scalars in other overwrite this builder's values instead of being combined.
      /// DiskInfo items are appended after the existing ones, so [a] merged with [b, c] gives [a,
      /// b, c], with duplicates kept. Merging the default instance changes nothing and does not
      /// copy.
      /// </summary>
      public override Builder MergeFrom(TProtoSystemInfo other) {
        if (other == TProtoSystemInfo.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasCupRate) {
          CupRate = other.CupRate;
        }
        if (other.HasTotalMemory) {
          TotalMemory = other.TotalMemory;
        }
        if (other.HasUsedMemory) {
          UsedMemory = other.UsedMemory;
        }
        if (other.diskInfo_.Count != 0) {
          result.diskInfo_.Add(other.diskInfo_);
        }
        if (other.HasBatteryStatus) {
          BatteryStatus = other.BatteryStatus;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the end of input, filling result in place. Unknown fields go into a
      /// builder created on first need and seeded with the existing UnknownFields.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // Input that names fields instead of giving a numeric tag is mapped through binary
          // search on the sorted names; an unmatched name is stored as an unknown field and
          // skipped.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoSystemInfoFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoSystemInfoFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // A zero tag with no name is not a valid field, so parsing stops with an exception.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it sits inside another as a group; unknown
              // fields gathered so far are committed before returning.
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
            // ReadFloat fills the field by reference, and its return value becomes the presence
            // flag. A second occurrence overwrites the first.
            case 13: {
              result.hasCupRate = input.ReadFloat(ref result.cupRate_);
              break;
            }
            // Fields 2 and 3 are read the same way as varint 64-bit values, with the last
            // occurrence winning.
            case 16: {
              result.hasTotalMemory = input.ReadUInt64(ref result.totalMemory_);
              break;
            }
            case 24: {
              result.hasUsedMemory = input.ReadUInt64(ref result.usedMemory_);
              break;
            }
            // Each field-4 occurrence is read as a TProtoDiskInfo based on its default instance
            // and appended, so items keep their input order.
            case 34: {
              input.ReadMessageArray(tag, field_name, result.diskInfo_, global::BTSPLUS.TProtoDiskInfo.DefaultInstance, extensionRegistry);
              break;
            }
            // Field 5 is a varint 32-bit value; a later occurrence replaces an earlier one.
            case 40: {
              result.hasBatteryStatus = input.ReadUInt32(ref result.batteryStatus_);
              break;
            }
          }
        }

        // Commits unknown fields only if some were seen.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasCupRate {
        get { return result.hasCupRate; }
      }

      public float CupRate {
        get { return result.CupRate; }
        set { SetCupRate(value); }
      }

      /// <summary>
      /// Any float is accepted, NaN included. Marking the field present means even 0 is written.
      /// </summary>
      public Builder SetCupRate(float value) {
        PrepareBuilder();
        result.hasCupRate = true;
        result.cupRate_ = value;
        return this;
      }

      /// <summary>
      /// Clearing resets both the flag and the value, so CupRate reads 0 and is left out of output.
      /// </summary>
      public Builder ClearCupRate() {
        PrepareBuilder();
        result.hasCupRate = false;
        result.cupRate_ = 0F;
        return this;
      }

      public bool HasTotalMemory {
        get { return result.hasTotalMemory; }
      }

      [global::System.CLSCompliant(false)]
      public ulong TotalMemory {
        get { return result.TotalMemory; }
        set { SetTotalMemory(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetTotalMemory(ulong value) {
        PrepareBuilder();
        result.hasTotalMemory = true;
        result.totalMemory_ = value;
        return this;
      }

      /// <summary>
      /// TotalMemory reads 0 afterwards and is not written.
      /// </summary>
      public Builder ClearTotalMemory() {
        PrepareBuilder();
        result.hasTotalMemory = false;
        result.totalMemory_ = 0UL;
        return this;
      }

      public bool HasUsedMemory {
        get { return result.hasUsedMemory; }
      }

      [global::System.CLSCompliant(false)]
      public ulong UsedMemory {
        get { return result.UsedMemory; }
        set { SetUsedMemory(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetUsedMemory(ulong value) {
        PrepareBuilder();
        result.hasUsedMemory = true;
        result.usedMemory_ = value;
        return this;
      }

      /// <summary>
      /// UsedMemory reads 0 afterwards and is not written.
      /// </summary>
      public Builder ClearUsedMemory() {
        PrepareBuilder();
        result.hasUsedMemory = false;
        result.usedMemory_ = 0UL;
        return this;
      }

      /// <summary>
      /// Returns the live list of the builder's own result, copying first if needed, so edits
      /// through it change this builder directly.
      /// </summary>
      public pbc::IPopsicleList<global::BTSPLUS.TProtoDiskInfo> DiskInfoList {
        get { return PrepareBuilder().diskInfo_; }
      }

      /// <summary>
      /// Reads the count without triggering a copy.
      /// </summary>
      public int DiskInfoCount {
        get { return result.DiskInfoCount; }
      }

      public global::BTSPLUS.TProtoDiskInfo GetDiskInfo(int index) {
        return result.GetDiskInfo(index);
      }

      /// <summary>
      /// Replaces the element at index, which must already exist; null is rejected before the
      /// copy-on-write step.
      /// </summary>
      public Builder SetDiskInfo(int index, global::BTSPLUS.TProtoDiskInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.diskInfo_[index] = value;
        return this;
      }

      /// <summary>
      /// Stores the result of builderForValue.Build() at index, taken at this call.
      /// </summary>
      public Builder SetDiskInfo(int index, global::BTSPLUS.TProtoDiskInfo.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.diskInfo_[index] = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Appends one item at the end; null is rejected before any copy.
      /// </summary>
      public Builder AddDiskInfo(global::BTSPLUS.TProtoDiskInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.diskInfo_.Add(value);
        return this;
      }

      /// <summary>
      /// Appends the result of builderForValue.Build() taken at this call.
      /// </summary>
      public Builder AddDiskInfo(global::BTSPLUS.TProtoDiskInfo.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.diskInfo_.Add(builderForValue.Build());
        return this;
      }

      /// <summary>
      /// values is passed straight to the list's Add, which appends its items in order after the
      /// existing ones.
      /// </summary>
      public Builder AddRangeDiskInfo(scg::IEnumerable<global::BTSPLUS.TProtoDiskInfo> values) {
        PrepareBuilder();
        result.diskInfo_.Add(values);
        return this;
      }

      /// <summary>
      /// Empties the list; the field then counts as absent and is not written.
      /// </summary>
      public Builder ClearDiskInfo() {
        PrepareBuilder();
        result.diskInfo_.Clear();
        return this;
      }

      public bool HasBatteryStatus {
        get { return result.hasBatteryStatus; }
      }

      [global::System.CLSCompliant(false)]
      public uint BatteryStatus {
        get { return result.BatteryStatus; }
        set { SetBatteryStatus(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetBatteryStatus(uint value) {
        PrepareBuilder();
        result.hasBatteryStatus = true;
        result.batteryStatus_ = value;
        return this;
      }

      /// <summary>
      /// BatteryStatus reads 0 afterwards and is left out of output.
      /// </summary>
      public Builder ClearBatteryStatus() {
        PrepareBuilder();
        result.hasBatteryStatus = false;
        result.batteryStatus_ = 0;
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
