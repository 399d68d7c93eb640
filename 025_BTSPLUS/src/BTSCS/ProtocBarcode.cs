/*
 * Holds an immutable message with three integer ids, byte-string Guid, StepName, TestName and
 * BatchNo, an integer BackupNo, a repeated list of Barcode messages and an integer IsCycleStart.
 * Values are set only through the nested Builder, which copies on write from a read-only instance
 * in PrepareBuilder and freezes its result in BuildPartial. The static ParseFrom overloads create
 * a Builder, feed the input to its tag-driven MergeFrom and build the result. WriteTo and
 * CalcSerializedSize handle only fields whose has-flag is set, plus any unknown fields kept while
 * parsing. The descriptor and accessor table live in static fields of BTSCS.Proto.ProtocCmd, whose
 * initialization this type's static constructor forces.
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
  /// Message ProtocBarcode of ProtocCmd.proto (BTSCS.Proto.ProtocCmd). The project does not carry that .proto file: its fields are the ones
  /// the callers use, with their types, numbered as the descriptor in that holder records them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class ProtocBarcode : pb::GeneratedMessage<ProtocBarcode, ProtocBarcode.Builder>, ProtoInterface {
    /// <summary>
    /// One shared, frozen, empty instance: new builders start from it, and MergeFrom returns at
    /// once when given it.
    /// </summary>
    private static readonly ProtocBarcode defaultInstance;

    /// <summary>
    /// Names are kept in ordinal sort order because MergeFrom looks them up with a binary search;
    /// entry i pairs with entry i of _protocBarcodeFieldTags.
    /// </summary>
    private static readonly string[] _protocBarcodeFieldNames;

    /// <summary>
    /// Each tag is the field number shifted left by three, OR'd with the wire type. For example,
    /// DevType (1, varint) gives 8, and Guid (4, length-delimited) gives 4*8+2 = 34.
    /// </summary>
    private static readonly uint[] _protocBarcodeFieldTags;

    static ProtocBarcode() {
      defaultInstance = new ProtocBarcode().MakeReadOnly();
      _protocBarcodeFieldNames = new string[] { "BackupNo", "BatchNo", "DevID", "DevType", "Guid", "IsCycleStart", "StartBarcode", "StepName", "TestName", "UnitID",  };
      _protocBarcodeFieldTags = new uint[] { 64, 58, 16, 8, 34, 80, 74, 42, 50, 24,  };
      // The comparison result is discarded. The line only reads ProtocCmd.Descriptor so that
      // holder's static constructor fills the fields that Descriptor and InternalFieldAccessors
      // return.
      object.ReferenceEquals(global::BTSCS.Proto.ProtocCmd.Descriptor, null);
    }

    /// <summary>
    /// Private, so instances come only from the default instance, the builder and parsing.
    /// </summary>
    private ProtocBarcode() { }

    public static ProtocBarcode DefaultInstance {
      get { return defaultInstance; }
    }

    public override ProtocBarcode DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override ProtocBarcode ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSCS.Proto.ProtocCmd.internal__static_BTSCS_ProtocBarcode__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<ProtocBarcode, ProtocBarcode.Builder> InternalFieldAccessors {
      get { return global::BTSCS.Proto.ProtocCmd.internal__static_BTSCS_ProtocBarcode__FieldAccessorTable; }
    }

    public const int DevTypeFieldNumber = 1;

    /// <summary>
    /// The has-flag is kept apart from the value, so an explicit 0 differs from an absent field;
    /// only the flag decides whether the field is written.
    /// </summary>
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

    public const int GuidFieldNumber = 4;

    private bool hasGuid;

    /// <summary>
    /// An unset field reads back as ByteString.Empty, never null.
    /// </summary>
    private pb::ByteString guid_ = pb::ByteString.Empty;

    public bool HasGuid {
      get { return hasGuid; }
    }

    public pb::ByteString Guid {
      get { return guid_; }
    }

    public const int StepNameFieldNumber = 5;

    private bool hasStepName;

    private pb::ByteString stepName_ = pb::ByteString.Empty;

    public bool HasStepName {
      get { return hasStepName; }
    }

    public pb::ByteString StepName {
      get { return stepName_; }
    }

    public const int TestNameFieldNumber = 6;

    private bool hasTestName;

    private pb::ByteString testName_ = pb::ByteString.Empty;

    public bool HasTestName {
      get { return hasTestName; }
    }

    public pb::ByteString TestName {
      get { return testName_; }
    }

    public const int BatchNoFieldNumber = 7;

    private bool hasBatchNo;

    private pb::ByteString batchNo_ = pb::ByteString.Empty;

    public bool HasBatchNo {
      get { return hasBatchNo; }
    }

    public pb::ByteString BatchNo {
      get { return batchNo_; }
    }

    public const int BackupNoFieldNumber = 8;

    private bool hasBackupNo;

    private int backupNo_ = 0;

    public bool HasBackupNo {
      get { return hasBackupNo; }
    }

    public int BackupNo {
      get { return backupNo_; }
    }

    public const int StartBarcodeFieldNumber = 9;

    /// <summary>
    /// The list is mutable while a builder fills it; MakeReadOnly freezes it when the message is
    /// built.
    /// </summary>
    private pbc::PopsicleList<global::Barcode> startBarcode_ = new pbc::PopsicleList<global::Barcode>();

    public scg::IList<global::Barcode> StartBarcodeList {
      // Callers get a read-only view, so a built message's list cannot be changed through this
      // property.
      get { return pbc::Lists.AsReadOnly(startBarcode_); }
    }

    public int StartBarcodeCount {
      get { return startBarcode_.Count; }
    }

    public global::Barcode GetStartBarcode(int index) {
      return startBarcode_[index];
    }

    public const int IsCycleStartFieldNumber = 10;

    private bool hasIsCycleStart;

    private int isCycleStart_ = 0;

    public bool HasIsCycleStart {
      get { return hasIsCycleStart; }
    }

    public int IsCycleStart {
      get { return isCycleStart_; }
    }

    /// <summary>
    /// The check depends only on the Barcode elements, so an empty list counts as initialized.
    /// </summary>
    public override bool IsInitialized {
      get {
        foreach (global::Barcode element in StartBarcodeList) {
          if (!element.IsInitialized) return false;
        }
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills the size cache before any bytes are written; the returned value is not used here.
      CalcSerializedSize();
      // The names array is indexed by sorted position, not field number: field 1, DevType, is at
      // index 3.
      string[] field_names = _protocBarcodeFieldNames;
      if (hasDevType) {
        output.WriteInt32(1, field_names[3], DevType);
      }
      if (hasDevID) {
        output.WriteInt32(2, field_names[2], DevID);
      }
      if (hasUnitID) {
        output.WriteInt32(3, field_names[9], UnitID);
      }
      if (hasGuid) {
        output.WriteBytes(4, field_names[4], Guid);
      }
      if (hasStepName) {
        output.WriteBytes(5, field_names[7], StepName);
      }
      if (hasTestName) {
        output.WriteBytes(6, field_names[8], TestName);
      }
      if (hasBatchNo) {
        output.WriteBytes(7, field_names[1], BatchNo);
      }
      if (hasBackupNo) {
        output.WriteInt32(8, field_names[0], BackupNo);
      }
      // The repeated field is written only when it has elements, each as its own tag-74,
      // length-prefixed record.
      if (startBarcode_.Count > 0) {
        output.WriteMessageArray(9, field_names[6], startBarcode_);
      }
      if (hasIsCycleStart) {
        output.WriteInt32(10, field_names[5], IsCycleStart);
      }
      // Unknown fields kept from parsing are written last, after the known fields in field-number
      // order.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means not yet computed. The cached value stays valid because a built message no longer
    /// changes.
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
    /// Adds up tag plus value size per present field. For example, DevType = 5 costs 1 tag byte + 1
    /// varint byte = 2, while a negative int32 takes 10 bytes for the value.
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
      if (hasGuid) {
        size += pb::CodedOutputStream.ComputeBytesSize(4, Guid);
      }
      if (hasStepName) {
        size += pb::CodedOutputStream.ComputeBytesSize(5, StepName);
      }
      if (hasTestName) {
        size += pb::CodedOutputStream.ComputeBytesSize(6, TestName);
      }
      if (hasBatchNo) {
        size += pb::CodedOutputStream.ComputeBytesSize(7, BatchNo);
      }
      if (hasBackupNo) {
        size += pb::CodedOutputStream.ComputeInt32Size(8, BackupNo);
      }
      // Each element's size includes its tag and length prefix, so n elements add n separate
      // records.
      foreach (global::Barcode element in StartBarcodeList) {
        size += pb::CodedOutputStream.ComputeMessageSize(9, element);
      }
      if (hasIsCycleStart) {
        size += pb::CodedOutputStream.ComputeInt32Size(10, IsCycleStart);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// Every ParseFrom overload starts from a fresh builder, merges the whole input, then calls
    /// BuildParsed, which reports a result that is not initialized as a parse error.
    /// </summary>
    public static ProtocBarcode ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static ProtocBarcode ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static ProtocBarcode ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static ProtocBarcode ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static ProtocBarcode ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static ProtocBarcode ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static ProtocBarcode ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static ProtocBarcode ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Reads a varint length prefix first, then exactly that many bytes, so several messages can
    /// follow one another on one stream.
    /// </summary>
    public static ProtocBarcode ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static ProtocBarcode ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Only the repeated list needs freezing; scalar fields have no setters outside Builder.
    /// </summary>
    private ProtocBarcode MakeReadOnly() {
      startBarcode_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    /// <summary>
    /// The new builder shares this instance until its first change, so no copy is made up front.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(ProtocBarcode prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<ProtocBarcode, ProtocBarcode.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      /// <summary>
      /// Starts on the shared default marked read-only, so the first write copies it instead of
      /// altering DefaultInstance.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      internal Builder(ProtocBarcode cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;

      private ProtocBarcode result;

      /// <summary>
      /// Copies on write. Before the first change after construction, Clone or BuildPartial, it
      /// replaces result with a fresh message and merges the old one into it. Every setter and
      /// MergeFrom calls it before touching result, so a message already handed out is never
      /// changed.
      /// </summary>
      private ProtocBarcode PrepareBuilder() {
        if (resultIsReadOnly) {
          ProtocBarcode original = result;
          result = new ProtocBarcode();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override ProtocBarcode MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Goes back to the shared default without allocating; the next write copies again.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared by both builders. A mutable one is copied, because
      /// otherwise both would write into the same message.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSCS.ProtocBarcode.Descriptor; }
      }

      public override ProtocBarcode DefaultInstanceForType {
        get { return ProtocBarcode.DefaultInstance; }
      }

      /// <summary>
      /// Returns result and marks it read-only, so a later setter on this builder copies first
      /// instead of changing the returned message. No IsInitialized check is done here.
      /// </summary>
      public override ProtocBarcode BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Messages of other types go to the base implementation.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is ProtocBarcode) {
          return MergeFrom((ProtocBarcode) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(ProtocBarcode other) {
        // Reference comparison: merging the default instance changes nothing and skips the copy.
        if (other == ProtocBarcode.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasDevType) {
          // Scalars present in other overwrite; absent ones leave this builder's values. For
          // example, DevType 3 merged with other.DevType 5 becomes 5, but stays 3 if other lacks
          // DevType.
          DevType = other.DevType;
        }
        if (other.HasDevID) {
          DevID = other.DevID;
        }
        if (other.HasUnitID) {
          UnitID = other.UnitID;
        }
        if (other.HasGuid) {
          Guid = other.Guid;
        }
        if (other.HasStepName) {
          StepName = other.StepName;
        }
        if (other.HasTestName) {
          TestName = other.TestName;
        }
        if (other.HasBatchNo) {
          BatchNo = other.BatchNo;
        }
        if (other.HasBackupNo) {
          BackupNo = other.BackupNo;
        }
        if (other.startBarcode_.Count != 0) {
          // Repeated elements are appended, not replaced: 2 existing plus 3 from other gives 5.
          result.startBarcode_.Add(other.startBarcode_);
        }
        if (other.HasIsCycleStart) {
          IsCycleStart = other.IsCycleStart;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the input ends (ReadTag returns false) or an end-group tag appears,
      /// writing straight into result once PrepareBuilder has made it mutable.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a name comes from input that identifies fields by name. The name is
          // mapped to its wire tag through the sorted arrays, and a name not found is kept as an
          // unknown field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_protocBarcodeFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _protocBarcodeFieldTags[field_ordinal];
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
              // A zero tag without a name is not a valid field and aborts the parse.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag means this message was read as a group. It stops here and stores
              // the unknown fields gathered so far.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // The unknown-field builder is created only once, seeded with the existing unknown
              // fields, so unrecognized tags are kept and written out again by WriteTo.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              // ReadInt32 reports whether a value was read, and that result becomes the has-flag.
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
              result.hasGuid = input.ReadBytes(ref result.guid_);
              break;
            }
            case 42: {
              result.hasStepName = input.ReadBytes(ref result.stepName_);
              break;
            }
            case 50: {
              result.hasTestName = input.ReadBytes(ref result.testName_);
              break;
            }
            case 58: {
              result.hasBatchNo = input.ReadBytes(ref result.batchNo_);
              break;
            }
            case 64: {
              result.hasBackupNo = input.ReadInt32(ref result.backupNo_);
              break;
            }
            case 74: {
              // Each occurrence of tag 74 parses one Barcode, using Barcode.DefaultInstance as the
              // prototype, and appends it, so elements accumulate across occurrences and earlier
              // merges.
              input.ReadMessageArray(tag, field_name, result.startBarcode_, global::Barcode.DefaultInstance, extensionRegistry);
              break;
            }
            case 80: {
              result.hasIsCycleStart = input.ReadInt32(ref result.isCycleStart_);
              break;
            }
          }
        }

        // On normal end of input the gathered unknown fields replace the builder's set.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasDevType {
        get { return result.hasDevType; }
      }

      /// <summary>
      /// Getters read result directly and never call PrepareBuilder, so reading does not trigger a
      /// copy.
      /// </summary>
      public int DevType {
        get { return result.DevType; }
        set { SetDevType(value); }
      }

      /// <summary>
      /// Setting also raises the has-flag, so an explicit 0 is still serialized.
      /// </summary>
      public Builder SetDevType(int value) {
        PrepareBuilder();
        result.hasDevType = true;
        result.devType_ = value;
        return this;
      }

      /// <summary>
      /// Clearing drops the has-flag and restores the default, so the field is omitted on write.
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

      public bool HasGuid {
        get { return result.hasGuid; }
      }

      public pb::ByteString Guid {
        get { return result.Guid; }
        set { SetGuid(value); }
      }

      public Builder SetGuid(pb::ByteString value) {
        // A null value is rejected before PrepareBuilder runs, so a failed call leaves the
        // builder's state untouched.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasGuid = true;
        result.guid_ = value;
        return this;
      }

      public Builder ClearGuid() {
        PrepareBuilder();
        result.hasGuid = false;
        result.guid_ = pb::ByteString.Empty;
        return this;
      }

      public bool HasStepName {
        get { return result.hasStepName; }
      }

      public pb::ByteString StepName {
        get { return result.StepName; }
        set { SetStepName(value); }
      }

      public Builder SetStepName(pb::ByteString value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasStepName = true;
        result.stepName_ = value;
        return this;
      }

      public Builder ClearStepName() {
        PrepareBuilder();
        result.hasStepName = false;
        result.stepName_ = pb::ByteString.Empty;
        return this;
      }

      public bool HasTestName {
        get { return result.hasTestName; }
      }

      public pb::ByteString TestName {
        get { return result.TestName; }
        set { SetTestName(value); }
      }

      public Builder SetTestName(pb::ByteString value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasTestName = true;
        result.testName_ = value;
        return this;
      }

      public Builder ClearTestName() {
        PrepareBuilder();
        result.hasTestName = false;
        result.testName_ = pb::ByteString.Empty;
        return this;
      }

      public bool HasBatchNo {
        get { return result.hasBatchNo; }
      }

      public pb::ByteString BatchNo {
        get { return result.BatchNo; }
        set { SetBatchNo(value); }
      }

      public Builder SetBatchNo(pb::ByteString value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasBatchNo = true;
        result.batchNo_ = value;
        return this;
      }

      public Builder ClearBatchNo() {
        PrepareBuilder();
        result.hasBatchNo = false;
        result.batchNo_ = pb::ByteString.Empty;
        return this;
      }

      public bool HasBackupNo {
        get { return result.hasBackupNo; }
      }

      public int BackupNo {
        get { return result.BackupNo; }
        set { SetBackupNo(value); }
      }

      public Builder SetBackupNo(int value) {
        PrepareBuilder();
        result.hasBackupNo = true;
        result.backupNo_ = value;
        return this;
      }

      public Builder ClearBackupNo() {
        PrepareBuilder();
        result.hasBackupNo = false;
        result.backupNo_ = 0;
        return this;
      }

      public pbc::IPopsicleList<global::Barcode> StartBarcodeList {
        // Calls PrepareBuilder and returns the live list inside result, so changes made through it
        // go straight into the message being built.
        get { return PrepareBuilder().startBarcode_; }
      }

      public int StartBarcodeCount {
        get { return result.StartBarcodeCount; }
      }

      public global::Barcode GetStartBarcode(int index) {
        return result.GetStartBarcode(index);
      }

      /// <summary>
      /// The index must refer to an existing element; the element at that position is replaced.
      /// </summary>
      public Builder SetStartBarcode(int index, global::Barcode value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.startBarcode_[index] = value;
        return this;
      }

      public Builder SetStartBarcode(int index, global::Barcode.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        // Builds the given builder now, so later changes to that builder do not reach this list.
        result.startBarcode_[index] = builderForValue.Build();
        return this;
      }

      public Builder AddStartBarcode(global::Barcode value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.startBarcode_.Add(value);
        return this;
      }

      public Builder AddStartBarcode(global::Barcode.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.startBarcode_.Add(builderForValue.Build());
        return this;
      }

      /// <summary>
      /// Appends the values in enumeration order after any existing elements.
      /// </summary>
      public Builder AddRangeStartBarcode(scg::IEnumerable<global::Barcode> values) {
        PrepareBuilder();
        result.startBarcode_.Add(values);
        return this;
      }

      /// <summary>
      /// Empties only the Barcode list; all other fields keep their values.
      /// </summary>
      public Builder ClearStartBarcode() {
        PrepareBuilder();
        result.startBarcode_.Clear();
        return this;
      }

      public bool HasIsCycleStart {
        get { return result.hasIsCycleStart; }
      }

      public int IsCycleStart {
        get { return result.IsCycleStart; }
        set { SetIsCycleStart(value); }
      }

      /// <summary>
      /// Any int is accepted; the has-flag is raised whatever the value, including 0.
      /// </summary>
      public Builder SetIsCycleStart(int value) {
        PrepareBuilder();
        result.hasIsCycleStart = true;
        result.isCycleStart_ = value;
        return this;
      }

      public Builder ClearIsCycleStart() {
        PrepareBuilder();
        result.hasIsCycleStart = false;
        result.isCycleStart_ = 0;
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
