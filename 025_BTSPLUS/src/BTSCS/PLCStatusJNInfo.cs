/*
 * Holds six repeated unsigned 32-bit integer lists as a protocol buffer message and converts it to
 * and from the wire format with the Google.ProtocolBuffers library. A built message cannot be
 * changed: it is read through its read-only list views and getters, and all changes go through the
 * nested Builder. The Builder shares a read-only message until its first change, copies it then,
 * and freezes it again in BuildPartial. Parsing runs ParseFrom into Builder.MergeFrom, which sends
 * each tag to one list and keeps unrecognised fields in UnknownFields. Writing runs WriteTo, which
 * first computes and caches the size. The static constructor builds the shared empty instance and
 * the name-to-tag tables the parser searches, so it must run before any of this.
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
  /// Message PLCStatusJNInfo of ProtocCmd.proto (BTSCS.Proto.ProtocCmd). The project does not carry that .proto file: its fields are the ones
  /// the callers use, with their types, numbered as the descriptor in that holder records them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class PLCStatusJNInfo : pb::GeneratedMessage<PLCStatusJNInfo, PLCStatusJNInfo.Builder> {
    /// <summary>
    /// Empty, frozen message shared by every new Builder and by Builder.Clear; Builder.MergeFrom
    /// compares against it by reference to skip empty merges.
    /// </summary>
    private static readonly PLCStatusJNInfo defaultInstance;

    /// <summary>
    /// Field names in ordinal sorted order, which Array.BinarySearch in the parser depends on.
    /// Index i here pairs with tag i in _pLCStatusJNInfoFieldTags, and WriteTo picks names by these
    /// indices, so Status is index 4.
    /// </summary>
    private static readonly string[] _pLCStatusJNInfoFieldNames;

    /// <summary>
    /// Varint wire tags, each the field number times 8 plus wire type 0, in the same order as the
    /// names: Auto is field 3, so 3 * 8 = 24.
    /// </summary>
    private static readonly uint[] _pLCStatusJNInfoFieldTags;

    static PLCStatusJNInfo() {
      defaultInstance = new PLCStatusJNInfo().MakeReadOnly();
      _pLCStatusJNInfoFieldNames = new string[] { "Auto", "Location", "ProcessStatus", "RotateStatus", "Status", "TrayStatus",  };
      _pLCStatusJNInfoFieldTags = new uint[] { 24, 16, 48, 40, 8, 32,  };
      // Reading ProtocCmd.Descriptor makes that class run its static initialization before this
      // type is used; the comparison result itself is discarded.
      object.ReferenceEquals(global::BTSCS.Proto.ProtocCmd.Descriptor, null);
    }

    /// <summary>
    /// Private, so instances are created only inside this class: the default instance and the fresh
    /// copies made by Builder.PrepareBuilder.
    /// </summary>
    private PLCStatusJNInfo() { }

    public static PLCStatusJNInfo DefaultInstance {
      get { return defaultInstance; }
    }

    public override PLCStatusJNInfo DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override PLCStatusJNInfo ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSCS.Proto.ProtocCmd.internal__static_BTSCS_PLCStatusJNInfo__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<PLCStatusJNInfo, PLCStatusJNInfo.Builder> InternalFieldAccessors {
      get { return global::BTSCS.Proto.ProtocCmd.internal__static_BTSCS_PLCStatusJNInfo__FieldAccessorTable; }
    }

    /// <summary>
    /// Field number on the wire; the parser accepts tag 8 (one varint value) and tag 10 (a packed,
    /// length-prefixed run) for it.
    /// </summary>
    public const int StatusFieldNumber = 1;

    /// <summary>
    /// Backing list for field 1; it stays writable until MakeReadOnly freezes it when the message
    /// is built or becomes the default instance.
    /// </summary>
    private pbc::PopsicleList<uint> status_ = new pbc::PopsicleList<uint>();

    /// <summary>
    /// Read-only wrapper over the live list, so holders of a built message cannot change it; edits
    /// go through the Builder.
    /// </summary>
    public scg::IList<uint> StatusList {
      get { return pbc::Lists.AsReadOnly(status_); }
    }

    public int StatusCount {
      get { return status_.Count; }
    }

    /// <summary>
    /// Index must lie between 0 and StatusCount - 1.
    /// </summary>
    public uint GetStatus(int index) {
      return status_[index];
    }

    /// <summary>
    /// Location, Auto, TrayStatus, RotateStatus and ProcessStatus follow the same pattern as
    /// Status, each with its own field number and backing list.
    /// </summary>
    public const int LocationFieldNumber = 2;

    private pbc::PopsicleList<uint> location_ = new pbc::PopsicleList<uint>();

    public scg::IList<uint> LocationList {
      get { return pbc::Lists.AsReadOnly(location_); }
    }

    public int LocationCount {
      get { return location_.Count; }
    }

    public uint GetLocation(int index) {
      return location_[index];
    }

    public const int AutoFieldNumber = 3;

    private pbc::PopsicleList<uint> auto_ = new pbc::PopsicleList<uint>();

    public scg::IList<uint> AutoList {
      get { return pbc::Lists.AsReadOnly(auto_); }
    }

    public int AutoCount {
      get { return auto_.Count; }
    }

    public uint GetAuto(int index) {
      return auto_[index];
    }

    public const int TrayStatusFieldNumber = 4;

    private pbc::PopsicleList<uint> trayStatus_ = new pbc::PopsicleList<uint>();

    public scg::IList<uint> TrayStatusList {
      get { return pbc::Lists.AsReadOnly(trayStatus_); }
    }

    public int TrayStatusCount {
      get { return trayStatus_.Count; }
    }

    public uint GetTrayStatus(int index) {
      return trayStatus_[index];
    }

    public const int RotateStatusFieldNumber = 5;

    private pbc::PopsicleList<uint> rotateStatus_ = new pbc::PopsicleList<uint>();

    public scg::IList<uint> RotateStatusList {
      get { return pbc::Lists.AsReadOnly(rotateStatus_); }
    }

    public int RotateStatusCount {
      get { return rotateStatus_.Count; }
    }

    public uint GetRotateStatus(int index) {
      return rotateStatus_[index];
    }

    public const int ProcessStatusFieldNumber = 6;

    private pbc::PopsicleList<uint> processStatus_ = new pbc::PopsicleList<uint>();

    public scg::IList<uint> ProcessStatusList {
      get { return pbc::Lists.AsReadOnly(processStatus_); }
    }

    public int ProcessStatusCount {
      get { return processStatus_.Count; }
    }

    public uint GetProcessStatus(int index) {
      return processStatus_[index];
    }

    /// <summary>
    /// No field is required and every list may be empty, so any instance, even the empty default,
    /// counts as complete.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Computing the size first fills memoizedSerializedSize, so later SerializedSize reads
      // return the cached value.
      CalcSerializedSize();
      string[] field_names = _pLCStatusJNInfoFieldNames;
      // Empty lists write nothing; fields go out in field-number order 1 to 6, not in the order of
      // the sorted name table, and each value carries its own tag.
      if (status_.Count > 0) {
        output.WriteUInt32Array(1, field_names[4], status_);
      }
      if (location_.Count > 0) {
        output.WriteUInt32Array(2, field_names[1], location_);
      }
      if (auto_.Count > 0) {
        output.WriteUInt32Array(3, field_names[0], auto_);
      }
      if (trayStatus_.Count > 0) {
        output.WriteUInt32Array(4, field_names[5], trayStatus_);
      }
      if (rotateStatus_.Count > 0) {
        output.WriteUInt32Array(5, field_names[3], rotateStatus_);
      }
      if (processStatus_.Count > 0) {
        output.WriteUInt32Array(6, field_names[2], processStatus_);
      }
      // Fields read from input that this message does not know are written back after the known
      // ones, so they survive a parse and rewrite.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means not yet computed; once set, it is returned without recounting.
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
    /// Sums, for each list, the varint length of every value plus one tag byte per value, since
    /// values are written singly and tags 8 to 48 each fit in one byte. Example: Status {1, 300}
    /// takes 1 + 2 data bytes and 2 tag bytes, 5 bytes in all.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      {
        int dataSize = 0;
        foreach (uint element in StatusList) {
          dataSize += pb::CodedOutputStream.ComputeUInt32SizeNoTag(element);
        }
        size += dataSize;
        // One tag byte per element matches the unpacked form that WriteTo emits; an empty list
        // adds nothing.
        size += 1 * status_.Count;
      }
      {
        int dataSize = 0;
        foreach (uint element in LocationList) {
          dataSize += pb::CodedOutputStream.ComputeUInt32SizeNoTag(element);
        }
        size += dataSize;
        size += 1 * location_.Count;
      }
      {
        int dataSize = 0;
        foreach (uint element in AutoList) {
          dataSize += pb::CodedOutputStream.ComputeUInt32SizeNoTag(element);
        }
        size += dataSize;
        size += 1 * auto_.Count;
      }
      {
        int dataSize = 0;
        foreach (uint element in TrayStatusList) {
          dataSize += pb::CodedOutputStream.ComputeUInt32SizeNoTag(element);
        }
        size += dataSize;
        size += 1 * trayStatus_.Count;
      }
      {
        int dataSize = 0;
        foreach (uint element in RotateStatusList) {
          dataSize += pb::CodedOutputStream.ComputeUInt32SizeNoTag(element);
        }
        size += dataSize;
        size += 1 * rotateStatus_.Count;
      }
      {
        int dataSize = 0;
        foreach (uint element in ProcessStatusList) {
          dataSize += pb::CodedOutputStream.ComputeUInt32SizeNoTag(element);
        }
        size += dataSize;
        size += 1 * processStatus_.Count;
      }
      // Unknown fields are counted so the total matches what WriteTo writes.
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// Each overload starts from a fresh Builder, merges the input into it and returns the result
    /// through BuildParsed; the builder is then dropped, so nothing else holds the new message for
    /// writing.
    /// </summary>
    public static PLCStatusJNInfo ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static PLCStatusJNInfo ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static PLCStatusJNInfo ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static PLCStatusJNInfo ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static PLCStatusJNInfo ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static PLCStatusJNInfo ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static PLCStatusJNInfo ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static PLCStatusJNInfo ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Reads a length prefix first and then only that many bytes, so several messages can follow
    /// one another in one stream.
    /// </summary>
    public static PLCStatusJNInfo ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static PLCStatusJNInfo ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Freezes all six lists and returns this so the call can be chained; from here on the instance
    /// may be shared and must not change.
    /// </summary>
    private PLCStatusJNInfo MakeReadOnly() {
      status_.MakeReadOnly();
      location_.MakeReadOnly();
      auto_.MakeReadOnly();
      trayStatus_.MakeReadOnly();
      rotateStatus_.MakeReadOnly();
      processStatus_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    /// <summary>
    /// The new builder shares this very instance; nothing is copied until the builder's first
    /// change.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(PLCStatusJNInfo prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<PLCStatusJNInfo, PLCStatusJNInfo.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      /// <summary>
      /// Starts by sharing the empty default instance, marked read-only, so the first change copies
      /// it instead of altering the shared message.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// Shares cloneFrom; the copy is deferred to PrepareBuilder and made only if this builder is
      /// changed.
      /// </summary>
      internal Builder(PLCStatusJNInfo cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result may be seen elsewhere (the default instance, a prototype, or a message
      /// already returned by BuildPartial) and so must not be changed in place.
      /// </summary>
      private bool resultIsReadOnly;

      private PLCStatusJNInfo result;

      /// <summary>
      /// Copy-on-write step every mutator calls first: when result is shared, it swaps in a fresh
      /// message, merges the old content into it and returns the writable copy.
      /// </summary>
      private PLCStatusJNInfo PrepareBuilder() {
        if (resultIsReadOnly) {
          PLCStatusJNInfo original = result;
          result = new PLCStatusJNInfo();
          // The flag is cleared before MergeFrom because MergeFrom calls PrepareBuilder again and,
          // with the flag still set, would start another copy and recurse without end.
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override PLCStatusJNInfo MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Points back to the shared empty instance instead of clearing lists, so a message already
      /// built from this builder keeps its values.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A shared result can be shared by the clone as well; a writable one is copied by merging,
      /// so the two builders never write to the same lists.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSCS.PLCStatusJNInfo.Descriptor; }
      }

      public override PLCStatusJNInfo DefaultInstanceForType {
        get { return PLCStatusJNInfo.DefaultInstance; }
      }

      /// <summary>
      /// Marks result shared and freezes its lists before returning it; a later change on this
      /// builder copies it first, so the returned message stays as it was. Two calls without a
      /// change in between return the same instance.
      /// </summary>
      public override PLCStatusJNInfo BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Messages of this type take the field-by-field path below; any other message goes to the
      /// base class.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is PLCStatusJNInfo) {
          return MergeFrom((PLCStatusJNInfo) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(PLCStatusJNInfo other) {
        // Merging the default instance adds nothing, so it returns before PrepareBuilder and no
        // copy is made.
        if (other == PLCStatusJNInfo.DefaultInstance) return this;
        PrepareBuilder();
        if (other.status_.Count != 0) {
          // Repeated fields merge by appending: merging {2, 3} into a builder holding {1} gives
          // {1, 2, 3}, with nothing replaced or de-duplicated.
          result.status_.Add(other.status_);
        }
        if (other.location_.Count != 0) {
          result.location_.Add(other.location_);
        }
        if (other.auto_.Count != 0) {
          result.auto_.Add(other.auto_);
        }
        if (other.trayStatus_.Count != 0) {
          result.trayStatus_.Add(other.trayStatus_);
        }
        if (other.rotateStatus_.Count != 0) {
          result.rotateStatus_.Add(other.rotateStatus_);
        }
        if (other.processStatus_.Count != 0) {
          result.processStatus_.Add(other.processStatus_);
        }
        // Unknown fields of the other message are merged too, so they are kept through the copy.
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the input reports no more, appending straight into result's lists;
      /// unknown tags are collected aside and stored into UnknownFields at the end or at an
      /// end-group tag.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        // Created only on the first unknown field, starting from the current UnknownFields, so
        // input with only known fields never builds one.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a name comes from input that identifies fields by name; a known name
          // becomes that field's varint tag through the paired tables, and an unknown one is
          // stored as an unknown field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_pLCStatusJNInfoFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _pLCStatusJNInfoFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // Tag 0 without a name is not a valid field tag, so parsing stops with an exception.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag closes this message when it is read as a group inside another;
              // the loop returns here and leaves the rest of the input to the caller.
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
            // Each field accepts two tags: field * 8 for a single varint value and field * 8 + 2
            // for a packed, length-prefixed run, here 8 and 10 for Status. Both append to what the
            // list already holds.
            case 10:
            case 8: {
              input.ReadUInt32Array(tag, field_name, result.status_);
              break;
            }
            case 18:
            case 16: {
              input.ReadUInt32Array(tag, field_name, result.location_);
              break;
            }
            case 26:
            case 24: {
              input.ReadUInt32Array(tag, field_name, result.auto_);
              break;
            }
            case 34:
            case 32: {
              input.ReadUInt32Array(tag, field_name, result.trayStatus_);
              break;
            }
            case 42:
            case 40: {
              input.ReadUInt32Array(tag, field_name, result.rotateStatus_);
              break;
            }
            case 50:
            case 48: {
              input.ReadUInt32Array(tag, field_name, result.processStatus_);
              break;
            }
          }
        }

        // Unknown fields are stored once, after the whole input has been read.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      /// <summary>
      /// Makes result writable and hands out its live list, so changes through it land in the
      /// message. A list taken before BuildPartial belongs to the built message, which BuildPartial
      /// then freezes.
      /// </summary>
      public pbc::IPopsicleList<uint> StatusList {
        get { return PrepareBuilder().status_; }
      }

      /// <summary>
      /// Reads result without PrepareBuilder, since counting needs no private copy.
      /// </summary>
      public int StatusCount {
        get { return result.StatusCount; }
      }

      public uint GetStatus(int index) {
        return result.GetStatus(index);
      }

      /// <summary>
      /// Replaces an existing element only; index must be below StatusCount, and AddStatus is the
      /// way to grow the list.
      /// </summary>
      public Builder SetStatus(int index, uint value) {
        PrepareBuilder();
        result.status_[index] = value;
        return this;
      }

      public Builder AddStatus(uint value) {
        PrepareBuilder();
        result.status_.Add(value);
        return this;
      }

      /// <summary>
      /// Appends the values of the sequence in order after the existing ones.
      /// </summary>
      public Builder AddRangeStatus(scg::IEnumerable<uint> values) {
        PrepareBuilder();
        result.status_.Add(values);
        return this;
      }

      /// <summary>
      /// Empties only the builder's own copy; a shared or built message keeps its values because
      /// PrepareBuilder copies first.
      /// </summary>
      public Builder ClearStatus() {
        PrepareBuilder();
        result.status_.Clear();
        return this;
      }

      /// <summary>
      /// The Location, Auto, TrayStatus, RotateStatus and ProcessStatus members from here on work
      /// like the Status members above, each on its own list.
      /// </summary>
      public pbc::IPopsicleList<uint> LocationList {
        get { return PrepareBuilder().location_; }
      }

      public int LocationCount {
        get { return result.LocationCount; }
      }

      public uint GetLocation(int index) {
        return result.GetLocation(index);
      }

      public Builder SetLocation(int index, uint value) {
        PrepareBuilder();
        result.location_[index] = value;
        return this;
      }

      public Builder AddLocation(uint value) {
        PrepareBuilder();
        result.location_.Add(value);
        return this;
      }

      public Builder AddRangeLocation(scg::IEnumerable<uint> values) {
        PrepareBuilder();
        result.location_.Add(values);
        return this;
      }

      public Builder ClearLocation() {
        PrepareBuilder();
        result.location_.Clear();
        return this;
      }

      public pbc::IPopsicleList<uint> AutoList {
        get { return PrepareBuilder().auto_; }
      }

      public int AutoCount {
        get { return result.AutoCount; }
      }

      public uint GetAuto(int index) {
        return result.GetAuto(index);
      }

      public Builder SetAuto(int index, uint value) {
        PrepareBuilder();
        result.auto_[index] = value;
        return this;
      }

      public Builder AddAuto(uint value) {
        PrepareBuilder();
        result.auto_.Add(value);
        return this;
      }

      public Builder AddRangeAuto(scg::IEnumerable<uint> values) {
        PrepareBuilder();
        result.auto_.Add(values);
        return this;
      }

      public Builder ClearAuto() {
        PrepareBuilder();
        result.auto_.Clear();
        return this;
      }

      public pbc::IPopsicleList<uint> TrayStatusList {
        get { return PrepareBuilder().trayStatus_; }
      }

      public int TrayStatusCount {
        get { return result.TrayStatusCount; }
      }

      public uint GetTrayStatus(int index) {
        return result.GetTrayStatus(index);
      }

      public Builder SetTrayStatus(int index, uint value) {
        PrepareBuilder();
        result.trayStatus_[index] = value;
        return this;
      }

      public Builder AddTrayStatus(uint value) {
        PrepareBuilder();
        result.trayStatus_.Add(value);
        return this;
      }

      public Builder AddRangeTrayStatus(scg::IEnumerable<uint> values) {
        PrepareBuilder();
        result.trayStatus_.Add(values);
        return this;
      }

      public Builder ClearTrayStatus() {
        PrepareBuilder();
        result.trayStatus_.Clear();
        return this;
      }

      public pbc::IPopsicleList<uint> RotateStatusList {
        get { return PrepareBuilder().rotateStatus_; }
      }

      public int RotateStatusCount {
        get { return result.RotateStatusCount; }
      }

      public uint GetRotateStatus(int index) {
        return result.GetRotateStatus(index);
      }

      public Builder SetRotateStatus(int index, uint value) {
        PrepareBuilder();
        result.rotateStatus_[index] = value;
        return this;
      }

      public Builder AddRotateStatus(uint value) {
        PrepareBuilder();
        result.rotateStatus_.Add(value);
        return this;
      }

      public Builder AddRangeRotateStatus(scg::IEnumerable<uint> values) {
        PrepareBuilder();
        result.rotateStatus_.Add(values);
        return this;
      }

      public Builder ClearRotateStatus() {
        PrepareBuilder();
        result.rotateStatus_.Clear();
        return this;
      }

      /// <summary>
      /// Like StatusList, this returns the live, writable list of the builder's private copy.
      /// </summary>
      public pbc::IPopsicleList<uint> ProcessStatusList {
        get { return PrepareBuilder().processStatus_; }
      }

      public int ProcessStatusCount {
        get { return result.ProcessStatusCount; }
      }

      public uint GetProcessStatus(int index) {
        return result.GetProcessStatus(index);
      }

      /// <summary>
      /// Replaces an existing element only; index must be below ProcessStatusCount.
      /// </summary>
      public Builder SetProcessStatus(int index, uint value) {
        PrepareBuilder();
        result.processStatus_[index] = value;
        return this;
      }

      public Builder AddProcessStatus(uint value) {
        PrepareBuilder();
        result.processStatus_.Add(value);
        return this;
      }

      public Builder AddRangeProcessStatus(scg::IEnumerable<uint> values) {
        PrepareBuilder();
        result.processStatus_.Add(values);
        return this;
      }

      /// <summary>
      /// Clears only the builder's private copy, leaving any message already built untouched.
      /// </summary>
      public Builder ClearProcessStatus() {
        PrepareBuilder();
        result.processStatus_.Clear();
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
