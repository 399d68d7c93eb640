/*
 * Holds one ProtocSetDBC protocol-buffer message: three optional int32 values, two optional uint32
 * counts, an optional SMBus path string and four repeated lists of DBCItem or SmbusItem. Each
 * scalar has a has-flag, so an unset field can be told apart from a zero. A message cannot change
 * once frozen; all edits go through the nested Builder, which shares a read-only message until its
 * first edit and then copies it into a private mutable one. Every ParseFrom overload feeds
 * Builder.MergeFrom(ICodedInputStream), which dispatches on wire tags, and BuildParsed then
 * freezes the result. WriteTo first computes and caches the size, then emits each present field in
 * field-number order, followed by any unknown fields kept from parsing.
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
  /// Message ProtocSetDBC of ProtocCmd.proto (BTSCS.Proto.ProtocCmd). The project does not carry that .proto file: its fields are the ones
  /// the callers use, with their types, numbered as the descriptor in that holder records them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class ProtocSetDBC : pb::GeneratedMessage<ProtocSetDBC, ProtocSetDBC.Builder>, ProtoInterface {
    /// <summary>
    /// Shared empty, frozen instance. Builders point at it until their first edit, and MergeFrom
    /// compares against it by reference to skip merges that would add nothing.
    /// </summary>
    private static readonly ProtocSetDBC defaultInstance;

    /// <summary>
    /// Field names used by the name-keyed input path. Each entry lines up by index with
    /// _protocSetDBCFieldTags, and WriteTo picks names from it by index: index 3 is DevType and
    /// index 9 is UnitID.
    /// </summary>
    private static readonly string[] _protocSetDBCFieldNames;

    /// <summary>
    /// Each wire tag is the field number shifted left three bits plus the wire type. For example, 8
    /// is field 1 as a varint (1&lt;&lt;3|0) and 82 is field 10 length-delimited (10&lt;&lt;3|2),
    /// matching the numbered cases in Builder.MergeFrom.
    /// </summary>
    private static readonly uint[] _protocSetDBCFieldTags;

    static ProtocSetDBC() {
      // Freezing the four lists means the shared default can't be changed through any reference to
      // it.
      defaultInstance = new ProtocSetDBC().MakeReadOnly();
      _protocSetDBCFieldNames = new string[] { "CanDbcCount", "CustomVarGroup", "DevID", "DevType", "DBC485Data", "DBCData", "Rs485DbcCount", "SmbusData", "SmbusPath", "UnitID",  };
      _protocSetDBCFieldTags = new uint[] { 40, 82, 16, 8, 50, 34, 56, 66, 74, 24,  };
      // Reading ProtocCmd.Descriptor makes that holder class finish its static setup, so
      // Descriptor and InternalFieldAccessors below find their tables ready. The comparison result
      // is discarded.
      object.ReferenceEquals(global::BTSCS.Proto.ProtocCmd.Descriptor, null);
    }

    /// <summary>
    /// Private, so instances come only from the static default or from a Builder.
    /// </summary>
    private ProtocSetDBC() { }

    public static ProtocSetDBC DefaultInstance {
      get { return defaultInstance; }
    }

    public override ProtocSetDBC DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override ProtocSetDBC ThisMessage {
      get { return this; }
    }

    /// <summary>
    /// The descriptor and the accessor table both come from the ProtocCmd holder and serve the base
    /// class's descriptor-driven members.
    /// </summary>
    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSCS.Proto.ProtocCmd.internal__static_BTSCS_ProtocSetDBC__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<ProtocSetDBC, ProtocSetDBC.Builder> InternalFieldAccessors {
      get { return global::BTSCS.Proto.ProtocCmd.internal__static_BTSCS_ProtocSetDBC__FieldAccessorTable; }
    }

    /// <summary>
    /// DevType, DevID and UnitID follow one pattern: a has-flag plus a value defaulting to 0. The
    /// value is written only when the flag is set, so an explicitly set 0 still goes on the wire.
    /// </summary>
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

    public const int DBCDataFieldNumber = 4;

    /// <summary>
    /// Repeated field 4. A PopsicleList stays writable until MakeReadOnly freezes it, which happens
    /// when the owning message is built.
    /// </summary>
    private pbc::PopsicleList<global::BTSCS.DBCItem> dBCData_ = new pbc::PopsicleList<global::BTSCS.DBCItem>();

    /// <summary>
    /// Callers get a read-only view, so a built message's list can't be changed through this
    /// property.
    /// </summary>
    public scg::IList<global::BTSCS.DBCItem> DBCDataList {
      get { return pbc::Lists.AsReadOnly(dBCData_); }
    }

    public int DBCDataCount {
      get { return dBCData_.Count; }
    }

    /// <summary>
    /// The index goes straight to the list with no check here, so it must lie in 0..DBCDataCount-1.
    /// </summary>
    public global::BTSCS.DBCItem GetDBCData(int index) {
      return dBCData_[index];
    }

    /// <summary>
    /// The two counts are unsigned, so they are written with WriteUInt32 and sized with
    /// ComputeUInt32Size. A value below 128 takes one varint byte after the tag.
    /// </summary>
    public const int CanDbcCountFieldNumber = 5;

    private bool hasCanDbcCount;

    private uint canDbcCount_ = 0;

    public bool HasCanDbcCount {
      get { return hasCanDbcCount; }
    }

    /// <summary>
    /// uint lies outside the CLS, so this member is marked as not CLS-compliant.
    /// </summary>
    [global::System.CLSCompliant(false)]
    public uint CanDbcCount {
      get { return canDbcCount_; }
    }

    public const int DBC485DataFieldNumber = 6;

    /// <summary>
    /// Repeated field 6. It holds the same DBCItem type as field 4 but in a separate list, with its
    /// own tag 50.
    /// </summary>
    private pbc::PopsicleList<global::BTSCS.DBCItem> dBC485Data_ = new pbc::PopsicleList<global::BTSCS.DBCItem>();

    public scg::IList<global::BTSCS.DBCItem> DBC485DataList {
      get { return pbc::Lists.AsReadOnly(dBC485Data_); }
    }

    public int DBC485DataCount {
      get { return dBC485Data_.Count; }
    }

    public global::BTSCS.DBCItem GetDBC485Data(int index) {
      return dBC485Data_[index];
    }

    public const int Rs485DbcCountFieldNumber = 7;

    private bool hasRs485DbcCount;

    private uint rs485DbcCount_ = 0;

    public bool HasRs485DbcCount {
      get { return hasRs485DbcCount; }
    }

    [global::System.CLSCompliant(false)]
    public uint Rs485DbcCount {
      get { return rs485DbcCount_; }
    }

    public const int SmbusDataFieldNumber = 8;

    /// <summary>
    /// Repeated field 8, the only list of SmbusItem rather than DBCItem.
    /// </summary>
    private pbc::PopsicleList<global::BTSCS.SmbusItem> smbusData_ = new pbc::PopsicleList<global::BTSCS.SmbusItem>();

    public scg::IList<global::BTSCS.SmbusItem> SmbusDataList {
      get { return pbc::Lists.AsReadOnly(smbusData_); }
    }

    public int SmbusDataCount {
      get { return smbusData_.Count; }
    }

    public global::BTSCS.SmbusItem GetSmbusData(int index) {
      return smbusData_[index];
    }

    public const int SmbusPathFieldNumber = 9;

    private bool hasSmbusPath;

    /// <summary>
    /// Defaults to the empty string rather than null, and the Builder's setter refuses null.
    /// </summary>
    private string smbusPath_ = "";

    public bool HasSmbusPath {
      get { return hasSmbusPath; }
    }

    public string SmbusPath {
      get { return smbusPath_; }
    }

    public const int CustomVarGroupFieldNumber = 10;

    /// <summary>
    /// Repeated field 10, another DBCItem list, written last among the fields.
    /// </summary>
    private pbc::PopsicleList<global::BTSCS.DBCItem> customVarGroup_ = new pbc::PopsicleList<global::BTSCS.DBCItem>();

    public scg::IList<global::BTSCS.DBCItem> CustomVarGroupList {
      get { return pbc::Lists.AsReadOnly(customVarGroup_); }
    }

    public int CustomVarGroupCount {
      get { return customVarGroup_.Count; }
    }

    public global::BTSCS.DBCItem GetCustomVarGroup(int index) {
      return customVarGroup_[index];
    }

    /// <summary>
    /// The message has no required scalars of its own. It is therefore initialized unless a nested
    /// item in one of the four lists reports otherwise, and an empty message counts as initialized.
    /// </summary>
    public override bool IsInitialized {
      get {
        foreach (global::BTSCS.DBCItem element in DBCDataList) {
          if (!element.IsInitialized) return false;
        }
        foreach (global::BTSCS.DBCItem element in DBC485DataList) {
          if (!element.IsInitialized) return false;
        }
        foreach (global::BTSCS.SmbusItem element in SmbusDataList) {
          if (!element.IsInitialized) return false;
        }
        foreach (global::BTSCS.DBCItem element in CustomVarGroupList) {
          if (!element.IsInitialized) return false;
        }
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Computing the size first caches this message's size and, through ComputeMessageSize, each
      // nested item's size. WriteMessageArray can then reuse those for the length prefixes; the
      // return value itself is not needed here.
      CalcSerializedSize();
      string[] field_names = _protocSetDBCFieldNames;
      // Fields go out in ascending field number, each only when present. A list is written only
      // when non-empty, and each element becomes its own record under tag 34, 50, 66 or 82.
      if (hasDevType) {
        output.WriteInt32(1, field_names[3], DevType);
      }
      if (hasDevID) {
        output.WriteInt32(2, field_names[2], DevID);
      }
      if (hasUnitID) {
        output.WriteInt32(3, field_names[9], UnitID);
      }
      if (dBCData_.Count > 0) {
        output.WriteMessageArray(4, field_names[5], dBCData_);
      }
      if (hasCanDbcCount) {
        output.WriteUInt32(5, field_names[0], CanDbcCount);
      }
      if (dBC485Data_.Count > 0) {
        output.WriteMessageArray(6, field_names[4], dBC485Data_);
      }
      if (hasRs485DbcCount) {
        output.WriteUInt32(7, field_names[6], Rs485DbcCount);
      }
      if (smbusData_.Count > 0) {
        output.WriteMessageArray(8, field_names[7], smbusData_);
      }
      if (hasSmbusPath) {
        output.WriteString(9, field_names[8], SmbusPath);
      }
      if (customVarGroup_.Count > 0) {
        output.WriteMessageArray(10, field_names[1], customVarGroup_);
      }
      // Unknown fields kept from parsing are written last, so data under unrecognised tags
      // survives a parse-and-write round trip.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means not yet computed, since any real size is 0 or more.
    /// </summary>
    private int memoizedSerializedSize = -1;

    /// <summary>
    /// Returns the cached size when present, else computes and caches it.
    /// </summary>
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        return CalcSerializedSize();
      }
    }

    /// <summary>
    /// Sums tag plus payload size for each present field. With only DevType=1 and UnitID=300 set:
    /// field 1 is 1 tag byte + 1 varint byte = 2, and field 3 is 1 + 2 (300 needs two varint bytes)
    /// = 3, giving 5 in total. A negative int32 takes 10 payload bytes, so DevID=-1 alone costs 11.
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
      foreach (global::BTSCS.DBCItem element in DBCDataList) {
        size += pb::CodedOutputStream.ComputeMessageSize(4, element);
      }
      if (hasCanDbcCount) {
        size += pb::CodedOutputStream.ComputeUInt32Size(5, CanDbcCount);
      }
      foreach (global::BTSCS.DBCItem element in DBC485DataList) {
        size += pb::CodedOutputStream.ComputeMessageSize(6, element);
      }
      if (hasRs485DbcCount) {
        size += pb::CodedOutputStream.ComputeUInt32Size(7, Rs485DbcCount);
      }
      foreach (global::BTSCS.SmbusItem element in SmbusDataList) {
        size += pb::CodedOutputStream.ComputeMessageSize(8, element);
      }
      if (hasSmbusPath) {
        size += pb::CodedOutputStream.ComputeStringSize(9, SmbusPath);
      }
      foreach (global::BTSCS.DBCItem element in CustomVarGroupList) {
        size += pb::CodedOutputStream.ComputeMessageSize(10, element);
      }
      size += UnknownFields.SerializedSize;
      // Stored so later SerializedSize and WriteTo calls reuse it instead of walking the lists
      // again.
      memoizedSerializedSize = size;
      return size;
    }

    public static ProtocSetDBC ParseFrom(pb::ByteString data) {
      // Every ParseFrom overload starts from a fresh builder, merges the whole input and then
      // freezes the result with BuildParsed. Input that ends inside a field, or that carries tag 0
      // without a name, throws during the merge.
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    /// <summary>
    /// The registry is only passed on to nested parsing; this message declares no extension
    /// handling of its own.
    /// </summary>
    public static ProtocSetDBC ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static ProtocSetDBC ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static ProtocSetDBC ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static ProtocSetDBC ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static ProtocSetDBC ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static ProtocSetDBC ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static ProtocSetDBC ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Reads a varint length prefix first and parses only that many bytes, so several messages can
    /// follow one another on the same stream.
    /// </summary>
    public static ProtocSetDBC ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static ProtocSetDBC ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Freezes only the four lists; the message exposes no setters for its scalars, so after this
    /// it can't change. It returns this so the static constructor and BuildPartial can chain on it.
    /// </summary>
    private ProtocSetDBC MakeReadOnly() {
      dBCData_.MakeReadOnly();
      dBC485Data_.MakeReadOnly();
      smbusData_.MakeReadOnly();
      customVarGroup_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    /// <summary>
    /// Wraps this instance without copying; the copy happens on the builder's first edit.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(ProtocSetDBC prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<ProtocSetDBC, ProtocSetDBC.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      /// <summary>
      /// Starts by sharing the default instance marked read-only, so creating a builder allocates
      /// no message.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      internal Builder(ProtocSetDBC cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result may be shared with other holders and must not be written to.
      /// </summary>
      private bool resultIsReadOnly;

      private ProtocSetDBC result;

      /// <summary>
      /// Copy-on-write: on the first edit the shared result is replaced by a new private instance,
      /// and the old contents are merged into it. MergeFrom calls back into this method, but the
      /// flag is already false by then, so the call doesn't loop. Every mutating member calls this
      /// before touching result.
      /// </summary>
      private ProtocSetDBC PrepareBuilder() {
        if (resultIsReadOnly) {
          ProtocSetDBC original = result;
          result = new ProtocSetDBC();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      /// <summary>
      /// Reading MessageBeingBuilt counts as an edit and so triggers the copy.
      /// </summary>
      protected override ProtocSetDBC MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Drops every field by pointing back at the shared default. No list is cleared in place, so
      /// a message built earlier is left untouched.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared by the clone. A mutable one has to be copied, or edits
      /// through either builder would show up in both.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSCS.ProtocSetDBC.Descriptor; }
      }

      public override ProtocSetDBC DefaultInstanceForType {
        get { return ProtocSetDBC.DefaultInstance; }
      }

      /// <summary>
      /// A second call returns the same frozen instance. After freezing, the flag is set so the
      /// next edit makes a copy rather than changing the message already returned. No
      /// initialization check happens here.
      /// </summary>
      public override ProtocSetDBC BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// A message of this exact type goes to the typed merge; any other message is merged by the
      /// base class through descriptors.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is ProtocSetDBC) {
          return MergeFrom((ProtocSetDBC) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(ProtocSetDBC other) {
        // The reference comparison makes merging the empty default a no-op that avoids a copy.
        if (other == ProtocSetDBC.DefaultInstance) return this;
        PrepareBuilder();
        // A scalar from other overwrites this builder's value only when it is set there; unset
        // ones leave the current values. Lists are appended, not replaced: merging a message with
        // 2 DBCData items into a builder holding 3 gives 5.
        if (other.HasDevType) {
          DevType = other.DevType;
        }
        if (other.HasDevID) {
          DevID = other.DevID;
        }
        if (other.HasUnitID) {
          UnitID = other.UnitID;
        }
        if (other.dBCData_.Count != 0) {
          result.dBCData_.Add(other.dBCData_);
        }
        if (other.HasCanDbcCount) {
          CanDbcCount = other.CanDbcCount;
        }
        if (other.dBC485Data_.Count != 0) {
          result.dBC485Data_.Add(other.dBC485Data_);
        }
        if (other.HasRs485DbcCount) {
          Rs485DbcCount = other.Rs485DbcCount;
        }
        if (other.smbusData_.Count != 0) {
          result.smbusData_.Add(other.smbusData_);
        }
        if (other.HasSmbusPath) {
          SmbusPath = other.SmbusPath;
        }
        if (other.customVarGroup_.Count != 0) {
          result.customVarGroup_.Add(other.customVarGroup_);
        }
        // Unknown fields from both sides are combined rather than overwritten.
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        // Created lazily from the current unknown fields, so parsing input that has only known
        // tags builds no set.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        // ReadTag returns false at the end of input, and each pass through the loop consumes
        // exactly one field.
        while (input.ReadTag(out tag, out field_name)) {
          // Tag 0 with a name comes from inputs that identify fields by name. The name is looked
          // up in _protocSetDBCFieldNames with an ordinal binary search, and when found, the tag
          // at the same index replaces 0: "UnitID" sits at index 9, becomes tag 24 and is read as
          // field 3. Names not found are kept as unknown fields.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_protocSetDBCFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _protocSetDBCFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          // In a C# switch the position of default does not matter; the numbered cases below still
          // match their own tags.
          switch (tag) {
            case 0: {
              // A tag still 0 here is neither a wire tag nor a matched name, which is invalid
              // input.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is read as a nested group. The unknown
              // fields gathered so far are stored before returning.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              // Any unrecognised tag is kept as unknown so that WriteTo emits it again. This
              // includes a known field number with a different wire type, such as 32 for field 4.
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              // ReadInt32 fills the field by reference and its return value sets the has-flag. A
              // later occurrence of the same tag overwrites the earlier value.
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
            case 34: {
              // Each occurrence appends a parsed DBCItem, using the default instance as the
              // prototype, so repeated tag 34 records build up in input order.
              input.ReadMessageArray(tag, field_name, result.dBCData_, global::BTSCS.DBCItem.DefaultInstance, extensionRegistry);
              break;
            }
            case 40: {
              result.hasCanDbcCount = input.ReadUInt32(ref result.canDbcCount_);
              break;
            }
            case 50: {
              input.ReadMessageArray(tag, field_name, result.dBC485Data_, global::BTSCS.DBCItem.DefaultInstance, extensionRegistry);
              break;
            }
            case 56: {
              result.hasRs485DbcCount = input.ReadUInt32(ref result.rs485DbcCount_);
              break;
            }
            case 66: {
              // SmbusItem entries are parsed against SmbusItem's default and append to their own
              // list just like the DBCItem cases.
              input.ReadMessageArray(tag, field_name, result.smbusData_, global::BTSCS.SmbusItem.DefaultInstance, extensionRegistry);
              break;
            }
            case 74: {
              // A repeated tag 74 replaces the path, so the last occurrence wins.
              result.hasSmbusPath = input.ReadString(ref result.smbusPath_);
              break;
            }
            case 82: {
              input.ReadMessageArray(tag, field_name, result.customVarGroup_, global::BTSCS.DBCItem.DefaultInstance, extensionRegistry);
              break;
            }
          }
        }

        // Reached at the end of input. The collected set replaces the builder's unknown fields,
        // and it already contained the old ones.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasDevType {
        get { return result.hasDevType; }
      }

      /// <summary>
      /// The getter reads result without copying; only the setter counts as an edit.
      /// </summary>
      public int DevType {
        get { return result.DevType; }
        set { SetDevType(value); }
      }

      public Builder SetDevType(int value) {
        PrepareBuilder();
        result.hasDevType = true;
        result.devType_ = value;
        return this;
      }

      /// <summary>
      /// Clearing resets both the flag and the value, so WriteTo omits the field. By contrast,
      /// SetDevType(0) keeps the flag and writes two bytes: tag 8 and a zero varint.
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

      /// <summary>
      /// Returns the live mutable list after the copy step, so Add or Clear through it edits the
      /// message being built directly. The next build freezes that list with the message, so keep
      /// no reference to it across a build.
      /// </summary>
      public pbc::IPopsicleList<global::BTSCS.DBCItem> DBCDataList {
        get { return PrepareBuilder().dBCData_; }
      }

      /// <summary>
      /// Count and Get read result directly, without triggering a copy.
      /// </summary>
      public int DBCDataCount {
        get { return result.DBCDataCount; }
      }

      public global::BTSCS.DBCItem GetDBCData(int index) {
        return result.GetDBCData(index);
      }

      /// <summary>
      /// Rejects null before the copy step, so a failed call leaves the builder as it was. The
      /// index must already exist in the list.
      /// </summary>
      public Builder SetDBCData(int index, global::BTSCS.DBCItem value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.dBCData_[index] = value;
        return this;
      }

      /// <summary>
      /// The nested builder is built at this point, so later changes to it don't reach this list.
      /// </summary>
      public Builder SetDBCData(int index, global::BTSCS.DBCItem.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.dBCData_[index] = builderForValue.Build();
        return this;
      }

      public Builder AddDBCData(global::BTSCS.DBCItem value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.dBCData_.Add(value);
        return this;
      }

      public Builder AddDBCData(global::BTSCS.DBCItem.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.dBCData_.Add(builderForValue.Build());
        return this;
      }

      /// <summary>
      /// Appends all of values after the existing items, in order.
      /// </summary>
      public Builder AddRangeDBCData(scg::IEnumerable<global::BTSCS.DBCItem> values) {
        PrepareBuilder();
        result.dBCData_.Add(values);
        return this;
      }

      /// <summary>
      /// Clears in place. A message built earlier keeps its own frozen list, because PrepareBuilder
      /// swapped in a fresh copy first.
      /// </summary>
      public Builder ClearDBCData() {
        PrepareBuilder();
        result.dBCData_.Clear();
        return this;
      }

      public bool HasCanDbcCount {
        get { return result.hasCanDbcCount; }
      }

      [global::System.CLSCompliant(false)]
      public uint CanDbcCount {
        get { return result.CanDbcCount; }
        set { SetCanDbcCount(value); }
      }

      /// <summary>
      /// Any uint is accepted. A 0 is stored with the flag set and is still written.
      /// </summary>
      [global::System.CLSCompliant(false)]
      public Builder SetCanDbcCount(uint value) {
        PrepareBuilder();
        result.hasCanDbcCount = true;
        result.canDbcCount_ = value;
        return this;
      }

      public Builder ClearCanDbcCount() {
        PrepareBuilder();
        result.hasCanDbcCount = false;
        result.canDbcCount_ = 0;
        return this;
      }

      /// <summary>
      /// Same live-list rule as DBCDataList: edits land directly in the message being built.
      /// </summary>
      public pbc::IPopsicleList<global::BTSCS.DBCItem> DBC485DataList {
        get { return PrepareBuilder().dBC485Data_; }
      }

      public int DBC485DataCount {
        get { return result.DBC485DataCount; }
      }

      public global::BTSCS.DBCItem GetDBC485Data(int index) {
        return result.GetDBC485Data(index);
      }

      public Builder SetDBC485Data(int index, global::BTSCS.DBCItem value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.dBC485Data_[index] = value;
        return this;
      }

      public Builder SetDBC485Data(int index, global::BTSCS.DBCItem.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.dBC485Data_[index] = builderForValue.Build();
        return this;
      }

      public Builder AddDBC485Data(global::BTSCS.DBCItem value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.dBC485Data_.Add(value);
        return this;
      }

      public Builder AddDBC485Data(global::BTSCS.DBCItem.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.dBC485Data_.Add(builderForValue.Build());
        return this;
      }

      /// <summary>
      /// Appends after the existing items; the field-4 list is untouched.
      /// </summary>
      public Builder AddRangeDBC485Data(scg::IEnumerable<global::BTSCS.DBCItem> values) {
        PrepareBuilder();
        result.dBC485Data_.Add(values);
        return this;
      }

      public Builder ClearDBC485Data() {
        PrepareBuilder();
        result.dBC485Data_.Clear();
        return this;
      }

      /// <summary>
      /// Reports only the flag; Rs485DbcCount reads 0 both when unset and when explicitly set to 0.
      /// </summary>
      public bool HasRs485DbcCount {
        get { return result.hasRs485DbcCount; }
      }

      [global::System.CLSCompliant(false)]
      public uint Rs485DbcCount {
        get { return result.Rs485DbcCount; }
        set { SetRs485DbcCount(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetRs485DbcCount(uint value) {
        PrepareBuilder();
        result.hasRs485DbcCount = true;
        result.rs485DbcCount_ = value;
        return this;
      }

      public Builder ClearRs485DbcCount() {
        PrepareBuilder();
        result.hasRs485DbcCount = false;
        result.rs485DbcCount_ = 0;
        return this;
      }

      /// <summary>
      /// Live list of SmbusItem, following the same copy-then-expose rule as the DBCItem lists.
      /// </summary>
      public pbc::IPopsicleList<global::BTSCS.SmbusItem> SmbusDataList {
        get { return PrepareBuilder().smbusData_; }
      }

      public int SmbusDataCount {
        get { return result.SmbusDataCount; }
      }

      public global::BTSCS.SmbusItem GetSmbusData(int index) {
        return result.GetSmbusData(index);
      }

      public Builder SetSmbusData(int index, global::BTSCS.SmbusItem value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.smbusData_[index] = value;
        return this;
      }

      public Builder SetSmbusData(int index, global::BTSCS.SmbusItem.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.smbusData_[index] = builderForValue.Build();
        return this;
      }

      public Builder AddSmbusData(global::BTSCS.SmbusItem value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.smbusData_.Add(value);
        return this;
      }

      public Builder AddSmbusData(global::BTSCS.SmbusItem.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.smbusData_.Add(builderForValue.Build());
        return this;
      }

      /// <summary>
      /// Appends all of values after the existing SmbusItem entries.
      /// </summary>
      public Builder AddRangeSmbusData(scg::IEnumerable<global::BTSCS.SmbusItem> values) {
        PrepareBuilder();
        result.smbusData_.Add(values);
        return this;
      }

      public Builder ClearSmbusData() {
        PrepareBuilder();
        result.smbusData_.Clear();
        return this;
      }

      public bool HasSmbusPath {
        get { return result.hasSmbusPath; }
      }

      public string SmbusPath {
        get { return result.SmbusPath; }
        set { SetSmbusPath(value); }
      }

      /// <summary>
      /// Null is refused with an exception. An empty string is allowed and, with the flag set, is
      /// written as tag 74 with a zero length, two bytes in total.
      /// </summary>
      public Builder SetSmbusPath(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasSmbusPath = true;
        result.smbusPath_ = value;
        return this;
      }

      /// <summary>
      /// Goes back to empty and unset, so the path is no longer written.
      /// </summary>
      public Builder ClearSmbusPath() {
        PrepareBuilder();
        result.hasSmbusPath = false;
        result.smbusPath_ = "";
        return this;
      }

      /// <summary>
      /// Live list for field 10; edits through it go straight into the message being built.
      /// </summary>
      public pbc::IPopsicleList<global::BTSCS.DBCItem> CustomVarGroupList {
        get { return PrepareBuilder().customVarGroup_; }
      }

      public int CustomVarGroupCount {
        get { return result.CustomVarGroupCount; }
      }

      public global::BTSCS.DBCItem GetCustomVarGroup(int index) {
        return result.GetCustomVarGroup(index);
      }

      /// <summary>
      /// Replaces an existing entry only; the index must be below CustomVarGroupCount.
      /// </summary>
      public Builder SetCustomVarGroup(int index, global::BTSCS.DBCItem value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.customVarGroup_[index] = value;
        return this;
      }

      public Builder SetCustomVarGroup(int index, global::BTSCS.DBCItem.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.customVarGroup_[index] = builderForValue.Build();
        return this;
      }

      public Builder AddCustomVarGroup(global::BTSCS.DBCItem value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.customVarGroup_.Add(value);
        return this;
      }

      public Builder AddCustomVarGroup(global::BTSCS.DBCItem.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.customVarGroup_.Add(builderForValue.Build());
        return this;
      }

      /// <summary>
      /// Appends all of values after the existing entries, in order.
      /// </summary>
      public Builder AddRangeCustomVarGroup(scg::IEnumerable<global::BTSCS.DBCItem> values) {
        PrepareBuilder();
        result.customVarGroup_.Add(values);
        return this;
      }

      /// <summary>
      /// Empties field 10 only; the other three lists keep their items.
      /// </summary>
      public Builder ClearCustomVarGroup() {
        PrepareBuilder();
        result.customVarGroup_.Clear();
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
