/*
 * Defines an immutable message and its builder. The message holds four int32 status values, two
 * string roots each paired with two uint64 disk figures, and repeated lists of TProtoNoDfDev and
 * TProtoNoDfChl. Each scalar has a has-flag, so only set fields are written and counted in the
 * size; each list is written only when it is not empty. ParseFrom runs through Builder.MergeFrom,
 * which switches on wire tags and fills the builder's private copy directly. The Builder shares a
 * read-only instance until its first change, copies it through PrepareBuilder, and BuildPartial
 * freezes the copy and its lists again.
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
  /// Message TRespClientHeart of PlusCmd.proto (BTSPLUS.PlusCmd). The project does not carry that .proto file: its fields are the ones
  /// the callers use, with their types, numbered as the descriptor in that holder records them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TRespClientHeart : pb::GeneratedMessage<TRespClientHeart, TRespClientHeart.Builder>, ProtoInterface {
    /// <summary>
    /// Shared, read-only, empty instance. Builders start from it and merges of it are skipped.
    /// </summary>
    private static readonly TRespClientHeart defaultInstance;

    private static readonly string[] _tRespClientHeartFieldNames;

    private static readonly uint[] _tRespClientHeartFieldTags;

    static TRespClientHeart() {
      defaultInstance = new TRespClientHeart().MakeReadOnly();
      // Names must stay in ordinal sorted order, because MergeFrom finds them by binary search.
      // That is why NoDfChls comes before NoDfDevs, and why WriteTo picks names by index rather
      // than by field number.
      _tRespClientHeartFieldNames = new string[] { "DbRoot", "DbRootFreeDisk", "DbRootTotalDisk", "DiskStatus", "MemoryStatus", "MysqlStatus", "NdcRoot", "NdcRootFreeDisk", "NdcRootTotalDisk", "NoDfChls", "NoDfDevs", "ThreadStatus",  };
      // Each tag sits at the same position as its name and equals field number times 8 plus wire
      // type. For example, 42 is field 5 (DbRoot) with type 2 for length-delimited data, and 48 is
      // field 6 with type 0 for a varint. 98 and 90 are fields 12 and 11, listed in the order of
      // their names.
      _tRespClientHeartFieldTags = new uint[] { 42, 48, 56, 8, 16, 32, 66, 72, 80, 98, 90, 24,  };
      // Reads PlusCmd.Descriptor only so that PlusCmd's static setup runs when this type is
      // initialized; the comparison result is discarded.
      object.ReferenceEquals(global::BTSPLUS.PlusCmd.Descriptor, null);
    }

    /// <summary>
    /// Private, so instances come only from the static default and from Builder.
    /// </summary>
    private TRespClientHeart() { }

    public static TRespClientHeart DefaultInstance {
      get { return defaultInstance; }
    }

    public override TRespClientHeart DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TRespClientHeart ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.PlusCmd.internal__static_BTSPLUS_TRespClientHeart__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TRespClientHeart, TRespClientHeart.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.PlusCmd.internal__static_BTSPLUS_TRespClientHeart__FieldAccessorTable; }
    }

    /// <summary>
    /// Field number used on the wire. Each field pairs a has-flag with a backing field that
    /// MergeFrom fills by reference.
    /// </summary>
    public const int DiskStatusFieldNumber = 1;

    /// <summary>
    /// Set only by the builder or by parsing. When false, the field is neither written nor counted
    /// in the size.
    /// </summary>
    private bool hasDiskStatus;

    private int diskStatus_ = 0;

    public bool HasDiskStatus {
      get { return hasDiskStatus; }
    }

    /// <summary>
    /// Returns 0 when the field is absent; HasDiskStatus tells an absent field from an explicit 0.
    /// </summary>
    public int DiskStatus {
      get { return diskStatus_; }
    }

    public const int MemoryStatusFieldNumber = 2;

    private bool hasMemoryStatus;

    private int memoryStatus_ = 0;

    public bool HasMemoryStatus {
      get { return hasMemoryStatus; }
    }

    public int MemoryStatus {
      get { return memoryStatus_; }
    }

    public const int ThreadStatusFieldNumber = 3;

    private bool hasThreadStatus;

    private int threadStatus_ = 0;

    public bool HasThreadStatus {
      get { return hasThreadStatus; }
    }

    public int ThreadStatus {
      get { return threadStatus_; }
    }

    public const int MysqlStatusFieldNumber = 4;

    private bool hasMysqlStatus;

    private int mysqlStatus_ = 0;

    public bool HasMysqlStatus {
      get { return hasMysqlStatus; }
    }

    public int MysqlStatus {
      get { return mysqlStatus_; }
    }

    public const int DbRootFieldNumber = 5;

    private bool hasDbRoot;

    /// <summary>
    /// Starts empty. The builder's setter rejects null, and clearing resets the field to empty.
    /// </summary>
    private string dbRoot_ = "";

    public bool HasDbRoot {
      get { return hasDbRoot; }
    }

    public string DbRoot {
      get { return dbRoot_; }
    }

    public const int DbRootFreeDiskFieldNumber = 6;

    private bool hasDbRootFreeDisk;

    private ulong dbRootFreeDisk_ = 0UL;

    public bool HasDbRootFreeDisk {
      get { return hasDbRootFreeDisk; }
    }

    /// <summary>
    /// ulong is not CLS-compliant, which is why every uint64 accessor carries this attribute.
    /// </summary>
    [global::System.CLSCompliant(false)]
    public ulong DbRootFreeDisk {
      get { return dbRootFreeDisk_; }
    }

    public const int DbRootTotalDiskFieldNumber = 7;

    private bool hasDbRootTotalDisk;

    private ulong dbRootTotalDisk_ = 0UL;

    public bool HasDbRootTotalDisk {
      get { return hasDbRootTotalDisk; }
    }

    [global::System.CLSCompliant(false)]
    public ulong DbRootTotalDisk {
      get { return dbRootTotalDisk_; }
    }

    public const int NdcRootFieldNumber = 8;

    private bool hasNdcRoot;

    private string ndcRoot_ = "";

    public bool HasNdcRoot {
      get { return hasNdcRoot; }
    }

    public string NdcRoot {
      get { return ndcRoot_; }
    }

    public const int NdcRootFreeDiskFieldNumber = 9;

    private bool hasNdcRootFreeDisk;

    private ulong ndcRootFreeDisk_ = 0UL;

    public bool HasNdcRootFreeDisk {
      get { return hasNdcRootFreeDisk; }
    }

    [global::System.CLSCompliant(false)]
    public ulong NdcRootFreeDisk {
      get { return ndcRootFreeDisk_; }
    }

    public const int NdcRootTotalDiskFieldNumber = 10;

    private bool hasNdcRootTotalDisk;

    private ulong ndcRootTotalDisk_ = 0UL;

    public bool HasNdcRootTotalDisk {
      get { return hasNdcRootTotalDisk; }
    }

    [global::System.CLSCompliant(false)]
    public ulong NdcRootTotalDisk {
      get { return ndcRootTotalDisk_; }
    }

    public const int NoDfDevsFieldNumber = 11;

    /// <summary>
    /// Repeated field kept in a list that MakeReadOnly freezes when the message is built. Until
    /// then the builder adds to it directly.
    /// </summary>
    private pbc::PopsicleList<global::BTSPLUS.TProtoNoDfDev> noDfDevs_ = new pbc::PopsicleList<global::BTSPLUS.TProtoNoDfDev>();

    /// <summary>
    /// Read-only view, so holders of a built message cannot change its list.
    /// </summary>
    public scg::IList<global::BTSPLUS.TProtoNoDfDev> NoDfDevsList {
      get { return pbc::Lists.AsReadOnly(noDfDevs_); }
    }

    public int NoDfDevsCount {
      get { return noDfDevs_.Count; }
    }

    /// <summary>
    /// Indexes straight into the list, so an index outside 0 to NoDfDevsCount-1 throws.
    /// </summary>
    public global::BTSPLUS.TProtoNoDfDev GetNoDfDevs(int index) {
      return noDfDevs_[index];
    }

    public const int NoDfChlsFieldNumber = 12;

    private pbc::PopsicleList<global::BTSPLUS.TProtoNoDfChl> noDfChls_ = new pbc::PopsicleList<global::BTSPLUS.TProtoNoDfChl>();

    public scg::IList<global::BTSPLUS.TProtoNoDfChl> NoDfChlsList {
      get { return pbc::Lists.AsReadOnly(noDfChls_); }
    }

    public int NoDfChlsCount {
      get { return noDfChls_.Count; }
    }

    public global::BTSPLUS.TProtoNoDfChl GetNoDfChls(int index) {
      return noDfChls_[index];
    }

    /// <summary>
    /// No field is required and list elements are not checked, so this is always true.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Writes set fields in field-number order, 1 to 12, then any unknown fields.
    /// CalcSerializedSize runs first so the size is cached. Names come from the sorted array by
    /// position; for example, field 3 (ThreadStatus) uses index 11.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _tRespClientHeartFieldNames;
      if (hasDiskStatus) {
        output.WriteInt32(1, field_names[3], DiskStatus);
      }
      if (hasMemoryStatus) {
        output.WriteInt32(2, field_names[4], MemoryStatus);
      }
      if (hasThreadStatus) {
        output.WriteInt32(3, field_names[11], ThreadStatus);
      }
      if (hasMysqlStatus) {
        output.WriteInt32(4, field_names[5], MysqlStatus);
      }
      if (hasDbRoot) {
        output.WriteString(5, field_names[0], DbRoot);
      }
      if (hasDbRootFreeDisk) {
        output.WriteUInt64(6, field_names[1], DbRootFreeDisk);
      }
      if (hasDbRootTotalDisk) {
        output.WriteUInt64(7, field_names[2], DbRootTotalDisk);
      }
      if (hasNdcRoot) {
        output.WriteString(8, field_names[6], NdcRoot);
      }
      if (hasNdcRootFreeDisk) {
        output.WriteUInt64(9, field_names[7], NdcRootFreeDisk);
      }
      if (hasNdcRootTotalDisk) {
        output.WriteUInt64(10, field_names[8], NdcRootTotalDisk);
      }
      // An empty list writes nothing. Otherwise every element is written under field 11 as its own
      // length-delimited message.
      if (noDfDevs_.Count > 0) {
        output.WriteMessageArray(11, field_names[10], noDfDevs_);
      }
      if (noDfChls_.Count > 0) {
        output.WriteMessageArray(12, field_names[9], noDfChls_);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means not computed. A built message does not change, so the cached value stays valid.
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
    /// Adds the encoded size of each set field, tag included, then every list element and the
    /// unknown fields. For example, DiskStatus 1 costs 2 bytes (tag 8, value 1) and DbRoot "abc"
    /// costs 5 (tag 42, length 3, three bytes), so a message with only those two has size 7. A
    /// negative status costs 11 bytes, because negative int32 values are sign-extended to ten
    /// varint bytes.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasDiskStatus) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, DiskStatus);
      }
      if (hasMemoryStatus) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, MemoryStatus);
      }
      if (hasThreadStatus) {
        size += pb::CodedOutputStream.ComputeInt32Size(3, ThreadStatus);
      }
      if (hasMysqlStatus) {
        size += pb::CodedOutputStream.ComputeInt32Size(4, MysqlStatus);
      }
      if (hasDbRoot) {
        size += pb::CodedOutputStream.ComputeStringSize(5, DbRoot);
      }
      if (hasDbRootFreeDisk) {
        size += pb::CodedOutputStream.ComputeUInt64Size(6, DbRootFreeDisk);
      }
      if (hasDbRootTotalDisk) {
        size += pb::CodedOutputStream.ComputeUInt64Size(7, DbRootTotalDisk);
      }
      if (hasNdcRoot) {
        size += pb::CodedOutputStream.ComputeStringSize(8, NdcRoot);
      }
      if (hasNdcRootFreeDisk) {
        size += pb::CodedOutputStream.ComputeUInt64Size(9, NdcRootFreeDisk);
      }
      if (hasNdcRootTotalDisk) {
        size += pb::CodedOutputStream.ComputeUInt64Size(10, NdcRootTotalDisk);
      }
      // Each element adds its tag, its length prefix and its own serialized size.
      foreach (global::BTSPLUS.TProtoNoDfDev element in NoDfDevsList) {
        size += pb::CodedOutputStream.ComputeMessageSize(11, element);
      }
      foreach (global::BTSPLUS.TProtoNoDfChl element in NoDfChlsList) {
        size += pb::CodedOutputStream.ComputeMessageSize(12, element);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// Every ParseFrom overload starts a fresh builder, merges the whole input and returns the
    /// finished message. The registry overloads pass the registry on to parsing.
    /// </summary>
    public static TRespClientHeart ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TRespClientHeart ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TRespClientHeart ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TRespClientHeart ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TRespClientHeart ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TRespClientHeart ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TRespClientHeart ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TRespClientHeart ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Reads a length prefix first, so several messages can follow one another on one stream.
    /// </summary>
    public static TRespClientHeart ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static TRespClientHeart ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Freezes both lists so a built message cannot be changed through them. Later builder changes
    /// copy the message first.
    /// </summary>
    private TRespClientHeart MakeReadOnly() {
      noDfDevs_.MakeReadOnly();
      noDfChls_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(TRespClientHeart prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TRespClientHeart, TRespClientHeart.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      /// <summary>
      /// Starts on the shared default, marked read-only so that the first change copies it.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// Shares the given message until the first change.
      /// </summary>
      internal Builder(TRespClientHeart cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;

      private TRespClientHeart result;

      /// <summary>
      /// Copy-on-write step behind every change. For example, after new Builder() then
      /// SetDiskStatus(5), result is still the default. A new instance is made, the merge of the
      /// default returns at once, and then the flag and the value are set on the copy.
      /// </summary>
      private TRespClientHeart PrepareBuilder() {
        if (resultIsReadOnly) {
          TRespClientHeart original = result;
          result = new TRespClientHeart();
          resultIsReadOnly = false;
          // The flag is cleared first because MergeFrom, and the setters it calls, call
          // PrepareBuilder again. With the flag still set, each of those calls would copy again
          // without end.
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TRespClientHeart MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Drops the working copy and goes back to sharing the default; nothing is copied until the
      /// next change.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A shared result can be shared again. A private one is merged into a new builder, so the
      /// two builders never change the same instance.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.TRespClientHeart.Descriptor; }
      }

      public override TRespClientHeart DefaultInstanceForType {
        get { return TRespClientHeart.DefaultInstance; }
      }

      /// <summary>
      /// Hands out the current result and marks it shared, so a later change on this builder copies
      /// it instead of altering the returned message.
      /// </summary>
      public override TRespClientHeart BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Messages of any other type fall back to the base merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TRespClientHeart) {
          return MergeFrom((TRespClientHeart) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(TRespClientHeart other) {
        // Merging the default changes nothing, so this returns before forcing a copy.
        if (other == TRespClientHeart.DefaultInstance) return this;
        PrepareBuilder();
        // Each scalar set in other overwrites this builder's value; unset ones leave the value
        // here untouched.
        if (other.HasDiskStatus) {
          DiskStatus = other.DiskStatus;
        }
        if (other.HasMemoryStatus) {
          MemoryStatus = other.MemoryStatus;
        }
        if (other.HasThreadStatus) {
          ThreadStatus = other.ThreadStatus;
        }
        if (other.HasMysqlStatus) {
          MysqlStatus = other.MysqlStatus;
        }
        if (other.HasDbRoot) {
          DbRoot = other.DbRoot;
        }
        if (other.HasDbRootFreeDisk) {
          DbRootFreeDisk = other.DbRootFreeDisk;
        }
        if (other.HasDbRootTotalDisk) {
          DbRootTotalDisk = other.DbRootTotalDisk;
        }
        if (other.HasNdcRoot) {
          NdcRoot = other.NdcRoot;
        }
        if (other.HasNdcRootFreeDisk) {
          NdcRootFreeDisk = other.NdcRootFreeDisk;
        }
        if (other.HasNdcRootTotalDisk) {
          NdcRootTotalDisk = other.NdcRootTotalDisk;
        }
        // Lists are appended, not replaced: merging a message with 2 devices into a builder
        // holding 3 gives 5.
        if (other.noDfDevs_.Count != 0) {
          result.noDfDevs_.Add(other.noDfDevs_);
        }
        if (other.noDfChls_.Count != 0) {
          result.noDfChls_.Add(other.noDfChls_);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the input ends or an end-group tag closes this message. Known tags are
      /// stored straight into the private copy. Anything else goes to an unknown-field builder that
      /// is created only when first needed and stored back at the end.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a name comes from input keyed by field name. The name is mapped to its
          // tag through the sorted names array, and a name not found is kept as unknown.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tRespClientHeartFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tRespClientHeartFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          // A known field number sent with an unexpected wire type does not match any case. For
          // example, field 1 as length-delimited data (tag 10) falls to default and is kept as
          // unknown.
          switch (tag) {
            case 0: {
              // A zero tag without a name is not valid input and aborts the parse.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag means this message was read as a group inside another, so reading
              // stops here.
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
              // The value is read into the backing field by reference and the returned bool sets
              // the has-flag. A field that occurs twice therefore keeps the later value.
              result.hasDiskStatus = input.ReadInt32(ref result.diskStatus_);
              break;
            }
            case 16: {
              result.hasMemoryStatus = input.ReadInt32(ref result.memoryStatus_);
              break;
            }
            case 24: {
              result.hasThreadStatus = input.ReadInt32(ref result.threadStatus_);
              break;
            }
            case 32: {
              result.hasMysqlStatus = input.ReadInt32(ref result.mysqlStatus_);
              break;
            }
            case 42: {
              result.hasDbRoot = input.ReadString(ref result.dbRoot_);
              break;
            }
            case 48: {
              result.hasDbRootFreeDisk = input.ReadUInt64(ref result.dbRootFreeDisk_);
              break;
            }
            case 56: {
              result.hasDbRootTotalDisk = input.ReadUInt64(ref result.dbRootTotalDisk_);
              break;
            }
            case 66: {
              result.hasNdcRoot = input.ReadString(ref result.ndcRoot_);
              break;
            }
            case 72: {
              result.hasNdcRootFreeDisk = input.ReadUInt64(ref result.ndcRootFreeDisk_);
              break;
            }
            case 80: {
              result.hasNdcRootTotalDisk = input.ReadUInt64(ref result.ndcRootTotalDisk_);
              break;
            }
            case 90: {
              // Appends the elements at this tag to the list, building each one from
              // TProtoNoDfDev.DefaultInstance. Elements arriving between other fields still join
              // the same list in order.
              input.ReadMessageArray(tag, field_name, result.noDfDevs_, global::BTSPLUS.TProtoNoDfDev.DefaultInstance, extensionRegistry);
              break;
            }
            case 98: {
              input.ReadMessageArray(tag, field_name, result.noDfChls_, global::BTSPLUS.TProtoNoDfChl.DefaultInstance, extensionRegistry);
              break;
            }
          }
        }

        // Stored back only if some unknown field was read.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      /// <summary>
      /// Reading through the builder does not call PrepareBuilder, so it never forces a copy.
      /// </summary>
      public bool HasDiskStatus {
        get { return result.hasDiskStatus; }
      }

      public int DiskStatus {
        get { return result.DiskStatus; }
        set { SetDiskStatus(value); }
      }

      /// <summary>
      /// Every setter copies a shared result first, then sets the value and the flag together.
      /// </summary>
      public Builder SetDiskStatus(int value) {
        PrepareBuilder();
        result.hasDiskStatus = true;
        result.diskStatus_ = value;
        return this;
      }

      /// <summary>
      /// Resets both the flag and the value, so the field drops out of the output and reads as 0.
      /// </summary>
      public Builder ClearDiskStatus() {
        PrepareBuilder();
        result.hasDiskStatus = false;
        result.diskStatus_ = 0;
        return this;
      }

      public bool HasMemoryStatus {
        get { return result.hasMemoryStatus; }
      }

      public int MemoryStatus {
        get { return result.MemoryStatus; }
        set { SetMemoryStatus(value); }
      }

      public Builder SetMemoryStatus(int value) {
        PrepareBuilder();
        result.hasMemoryStatus = true;
        result.memoryStatus_ = value;
        return this;
      }

      public Builder ClearMemoryStatus() {
        PrepareBuilder();
        result.hasMemoryStatus = false;
        result.memoryStatus_ = 0;
        return this;
      }

      public bool HasThreadStatus {
        get { return result.hasThreadStatus; }
      }

      public int ThreadStatus {
        get { return result.ThreadStatus; }
        set { SetThreadStatus(value); }
      }

      public Builder SetThreadStatus(int value) {
        PrepareBuilder();
        result.hasThreadStatus = true;
        result.threadStatus_ = value;
        return this;
      }

      public Builder ClearThreadStatus() {
        PrepareBuilder();
        result.hasThreadStatus = false;
        result.threadStatus_ = 0;
        return this;
      }

      public bool HasMysqlStatus {
        get { return result.hasMysqlStatus; }
      }

      public int MysqlStatus {
        get { return result.MysqlStatus; }
        set { SetMysqlStatus(value); }
      }

      public Builder SetMysqlStatus(int value) {
        PrepareBuilder();
        result.hasMysqlStatus = true;
        result.mysqlStatus_ = value;
        return this;
      }

      public Builder ClearMysqlStatus() {
        PrepareBuilder();
        result.hasMysqlStatus = false;
        result.mysqlStatus_ = 0;
        return this;
      }

      public bool HasDbRoot {
        get { return result.hasDbRoot; }
      }

      public string DbRoot {
        get { return result.DbRoot; }
        set { SetDbRoot(value); }
      }

      /// <summary>
      /// Null is rejected before PrepareBuilder, so a failed call leaves the builder unchanged.
      /// </summary>
      public Builder SetDbRoot(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasDbRoot = true;
        result.dbRoot_ = value;
        return this;
      }

      public Builder ClearDbRoot() {
        PrepareBuilder();
        result.hasDbRoot = false;
        result.dbRoot_ = "";
        return this;
      }

      public bool HasDbRootFreeDisk {
        get { return result.hasDbRootFreeDisk; }
      }

      [global::System.CLSCompliant(false)]
      public ulong DbRootFreeDisk {
        get { return result.DbRootFreeDisk; }
        set { SetDbRootFreeDisk(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetDbRootFreeDisk(ulong value) {
        PrepareBuilder();
        result.hasDbRootFreeDisk = true;
        result.dbRootFreeDisk_ = value;
        return this;
      }

      public Builder ClearDbRootFreeDisk() {
        PrepareBuilder();
        result.hasDbRootFreeDisk = false;
        result.dbRootFreeDisk_ = 0UL;
        return this;
      }

      public bool HasDbRootTotalDisk {
        get { return result.hasDbRootTotalDisk; }
      }

      [global::System.CLSCompliant(false)]
      public ulong DbRootTotalDisk {
        get { return result.DbRootTotalDisk; }
        set { SetDbRootTotalDisk(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetDbRootTotalDisk(ulong value) {
        PrepareBuilder();
        result.hasDbRootTotalDisk = true;
        result.dbRootTotalDisk_ = value;
        return this;
      }

      public Builder ClearDbRootTotalDisk() {
        PrepareBuilder();
        result.hasDbRootTotalDisk = false;
        result.dbRootTotalDisk_ = 0UL;
        return this;
      }

      public bool HasNdcRoot {
        get { return result.hasNdcRoot; }
      }

      public string NdcRoot {
        get { return result.NdcRoot; }
        set { SetNdcRoot(value); }
      }

      public Builder SetNdcRoot(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasNdcRoot = true;
        result.ndcRoot_ = value;
        return this;
      }

      public Builder ClearNdcRoot() {
        PrepareBuilder();
        result.hasNdcRoot = false;
        result.ndcRoot_ = "";
        return this;
      }

      public bool HasNdcRootFreeDisk {
        get { return result.hasNdcRootFreeDisk; }
      }

      [global::System.CLSCompliant(false)]
      public ulong NdcRootFreeDisk {
        get { return result.NdcRootFreeDisk; }
        set { SetNdcRootFreeDisk(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetNdcRootFreeDisk(ulong value) {
        PrepareBuilder();
        result.hasNdcRootFreeDisk = true;
        result.ndcRootFreeDisk_ = value;
        return this;
      }

      public Builder ClearNdcRootFreeDisk() {
        PrepareBuilder();
        result.hasNdcRootFreeDisk = false;
        result.ndcRootFreeDisk_ = 0UL;
        return this;
      }

      public bool HasNdcRootTotalDisk {
        get { return result.hasNdcRootTotalDisk; }
      }

      [global::System.CLSCompliant(false)]
      public ulong NdcRootTotalDisk {
        get { return result.NdcRootTotalDisk; }
        set { SetNdcRootTotalDisk(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetNdcRootTotalDisk(ulong value) {
        PrepareBuilder();
        result.hasNdcRootTotalDisk = true;
        result.ndcRootTotalDisk_ = value;
        return this;
      }

      public Builder ClearNdcRootTotalDisk() {
        PrepareBuilder();
        result.hasNdcRootTotalDisk = false;
        result.ndcRootTotalDisk_ = 0UL;
        return this;
      }

      /// <summary>
      /// Returns the result's own mutable list after copying, so additions through it go straight
      /// into the message being built. A reference held across BuildPartial points to the frozen
      /// list, so fetch the list again after building.
      /// </summary>
      public pbc::IPopsicleList<global::BTSPLUS.TProtoNoDfDev> NoDfDevsList {
        get { return PrepareBuilder().noDfDevs_; }
      }

      public int NoDfDevsCount {
        get { return result.NoDfDevsCount; }
      }

      public global::BTSPLUS.TProtoNoDfDev GetNoDfDevs(int index) {
        return result.GetNoDfDevs(index);
      }

      /// <summary>
      /// Replaces an existing element, so the index must lie within the current count.
      /// </summary>
      public Builder SetNoDfDevs(int index, global::BTSPLUS.TProtoNoDfDev value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.noDfDevs_[index] = value;
        return this;
      }

      /// <summary>
      /// Builds the given builder first and stores the finished message.
      /// </summary>
      public Builder SetNoDfDevs(int index, global::BTSPLUS.TProtoNoDfDev.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.noDfDevs_[index] = builderForValue.Build();
        return this;
      }

      public Builder AddNoDfDevs(global::BTSPLUS.TProtoNoDfDev value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.noDfDevs_.Add(value);
        return this;
      }

      public Builder AddNoDfDevs(global::BTSPLUS.TProtoNoDfDev.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.noDfDevs_.Add(builderForValue.Build());
        return this;
      }

      /// <summary>
      /// Appends every value from the sequence, in order, after the existing elements.
      /// </summary>
      public Builder AddRangeNoDfDevs(scg::IEnumerable<global::BTSPLUS.TProtoNoDfDev> values) {
        PrepareBuilder();
        result.noDfDevs_.Add(values);
        return this;
      }

      /// <summary>
      /// Empties only this list; the other fields keep their values.
      /// </summary>
      public Builder ClearNoDfDevs() {
        PrepareBuilder();
        result.noDfDevs_.Clear();
        return this;
      }

      /// <summary>
      /// Same as NoDfDevsList: the result's own mutable list, returned after copying.
      /// </summary>
      public pbc::IPopsicleList<global::BTSPLUS.TProtoNoDfChl> NoDfChlsList {
        get { return PrepareBuilder().noDfChls_; }
      }

      public int NoDfChlsCount {
        get { return result.NoDfChlsCount; }
      }

      public global::BTSPLUS.TProtoNoDfChl GetNoDfChls(int index) {
        return result.GetNoDfChls(index);
      }

      /// <summary>
      /// Replaces an existing element, so the index must lie within the current count.
      /// </summary>
      public Builder SetNoDfChls(int index, global::BTSPLUS.TProtoNoDfChl value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.noDfChls_[index] = value;
        return this;
      }

      public Builder SetNoDfChls(int index, global::BTSPLUS.TProtoNoDfChl.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.noDfChls_[index] = builderForValue.Build();
        return this;
      }

      public Builder AddNoDfChls(global::BTSPLUS.TProtoNoDfChl value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.noDfChls_.Add(value);
        return this;
      }

      public Builder AddNoDfChls(global::BTSPLUS.TProtoNoDfChl.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.noDfChls_.Add(builderForValue.Build());
        return this;
      }

      /// <summary>
      /// Appends every value from the sequence, in order, after the existing elements.
      /// </summary>
      public Builder AddRangeNoDfChls(scg::IEnumerable<global::BTSPLUS.TProtoNoDfChl> values) {
        PrepareBuilder();
        result.noDfChls_.Add(values);
        return this;
      }

      /// <summary>
      /// Empties only this list; the other fields keep their values.
      /// </summary>
      public Builder ClearNoDfChls() {
        PrepareBuilder();
        result.noDfChls_.Clear();
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
