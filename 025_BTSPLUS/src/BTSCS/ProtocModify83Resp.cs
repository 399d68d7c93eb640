/*
 * Defines a second message from the same descriptor holder, with eight fields and a copy-on-write
 * Builder; IsInitialized requires seven of them, all but UnitID. Data flows the same way as for
 * the request: ParseFrom fills a Builder through MergeFrom and finishes with BuildParsed, and
 * WriteTo fixes the cached size, then writes present fields in field-number order plus unknown
 * fields. From Result onward the field numbers differ from the request: ChlID is 5 here and 4
 * there, Guid is 6 against 5, and StepID is 7 against 6. The two types therefore cannot read each
 * other's bytes field for field.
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
  /// Message ProtocModify83Resp of ProtocModify83.proto (BTSCS.Proto.ProtocModify83), fields and numbers as its embedded descriptor gives them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class ProtocModify83Resp : pb::GeneratedMessage<ProtocModify83Resp, ProtocModify83Resp.Builder>, ProtoRespInterface {
    /// <summary>
    /// Empty shared instance; Builders start from it and MergeFrom skips it by reference.
    /// </summary>
    private static readonly ProtocModify83Resp defaultInstance;

    private static readonly string[] _protocModify83RespFieldNames;

    private static readonly uint[] _protocModify83RespFieldTags;

    static ProtocModify83Resp() {
      defaultInstance = new ProtocModify83Resp().MakeReadOnly();
      // Names must stay in ordinal order for the binary search in MergeFrom, with tags lined up by
      // index; e.g. SeqID at index 5 maps to 8 << 3 | 0 = 64, a varint.
      _protocModify83RespFieldNames = new string[] { "ChlID", "DevID", "DevType", "Guid", "Result", "SeqID", "StepID", "UnitID",  };
      _protocModify83RespFieldTags = new uint[] { 40, 16, 8, 50, 32, 64, 56, 24,  };
      // Touched only so the shared descriptor holder initializes; the comparison result is thrown
      // away.
      object.ReferenceEquals(global::BTSCS.Proto.ProtocModify83.Descriptor, null);
    }

    private ProtocModify83Resp() { }

    public static ProtocModify83Resp DefaultInstance {
      get { return defaultInstance; }
    }

    public override ProtocModify83Resp DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override ProtocModify83Resp ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSCS.Proto.ProtocModify83.internal__static_BTSCS_ProtocModify83Resp__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<ProtocModify83Resp, ProtocModify83Resp.Builder> InternalFieldAccessors {
      get { return global::BTSCS.Proto.ProtocModify83.internal__static_BTSCS_ProtocModify83Resp__FieldAccessorTable; }
    }

    #region Nested types
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static partial class Types {
      /// <summary>
      /// Holds one number, CLS_CMD, which is not used elsewhere in this class.
      /// </summary>
      public enum ClsCmd {
        CLS_CMD = 33005,
      }

    }
    #endregion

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

    /// <summary>
    /// Required by IsInitialized, unlike UnitID.
    /// </summary>
    public const int ResultFieldNumber = 4;

    private bool hasResult;

    private int result_ = 0;

    public bool HasResult {
      get { return hasResult; }
    }

    public int Result {
      get { return result_; }
    }

    public const int ChlIDFieldNumber = 5;

    private bool hasChlID;

    private int chlID_ = 0;

    public bool HasChlID {
      get { return hasChlID; }
    }

    public int ChlID {
      get { return chlID_; }
    }

    public const int GuidFieldNumber = 6;

    private bool hasGuid;

    private pb::ByteString guid_ = pb::ByteString.Empty;

    public bool HasGuid {
      get { return hasGuid; }
    }

    public pb::ByteString Guid {
      get { return guid_; }
    }

    public const int StepIDFieldNumber = 7;

    private bool hasStepID;

    private int stepID_ = 0;

    public bool HasStepID {
      get { return hasStepID; }
    }

    public int StepID {
      get { return stepID_; }
    }

    public const int SeqIDFieldNumber = 8;

    private bool hasSeqID;

    /// <summary>
    /// An unsigned value written as a plain varint: 300 takes 2 bytes and 4294967295 at most 5,
    /// with none of the 10-byte sign extension that negative int fields get.
    /// </summary>
    private uint seqID_ = 0;

    public bool HasSeqID {
      get { return hasSeqID; }
    }

    /// <summary>
    /// Marked non-CLS-compliant because uint is outside the Common Language Specification; the
    /// Builder's SeqID members carry the same mark.
    /// </summary>
    [global::System.CLSCompliant(false)]
    public uint SeqID {
      get { return seqID_; }
    }

    /// <summary>
    /// Seven fields must be set and only UnitID may be missing; a reply lacking just SeqID reports
    /// false, and ParseFrom then refuses it.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasDevType) return false;
        if (!hasDevID) return false;
        if (!hasResult) return false;
        if (!hasChlID) return false;
        if (!hasGuid) return false;
        if (!hasStepID) return false;
        if (!hasSeqID) return false;
        return true;
      }
    }

    /// <summary>
    /// Writes in field-number order; the name argument comes from the sorted array, e.g. Result
    /// uses index 4 and SeqID index 5.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _protocModify83RespFieldNames;
      if (hasDevType) {
        output.WriteInt32(1, field_names[2], DevType);
      }
      if (hasDevID) {
        output.WriteInt32(2, field_names[1], DevID);
      }
      if (hasUnitID) {
        output.WriteInt32(3, field_names[7], UnitID);
      }
      if (hasResult) {
        output.WriteInt32(4, field_names[4], Result);
      }
      if (hasChlID) {
        output.WriteInt32(5, field_names[0], ChlID);
      }
      if (hasGuid) {
        output.WriteBytes(6, field_names[3], Guid);
      }
      if (hasStepID) {
        output.WriteInt32(7, field_names[6], StepID);
      }
      if (hasSeqID) {
        output.WriteUInt32(8, field_names[5], SeqID);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means not computed; once set it is reused, so the message must not change after its size
    /// is first taken.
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
    /// Example: DevType = 1, DevID = 2, Result = 0, ChlID = 3 and StepID = 4 cost 2 bytes each, and
    /// SeqID = 300 costs 1 + 2 = 3, for 13 in all; a 16-byte Guid adds 18, giving 31 before unknown
    /// fields.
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
      if (hasResult) {
        size += pb::CodedOutputStream.ComputeInt32Size(4, Result);
      }
      if (hasChlID) {
        size += pb::CodedOutputStream.ComputeInt32Size(5, ChlID);
      }
      if (hasGuid) {
        size += pb::CodedOutputStream.ComputeBytesSize(6, Guid);
      }
      if (hasStepID) {
        size += pb::CodedOutputStream.ComputeInt32Size(7, StepID);
      }
      if (hasSeqID) {
        size += pb::CodedOutputStream.ComputeUInt32Size(8, SeqID);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// Merges the bytes into a new Builder and finishes with BuildParsed, so input missing any of
    /// the seven required fields raises an error instead of returning a message.
    /// </summary>
    public static ProtocModify83Resp ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static ProtocModify83Resp ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static ProtocModify83Resp ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static ProtocModify83Resp ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static ProtocModify83Resp ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static ProtocModify83Resp ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static ProtocModify83Resp ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static ProtocModify83Resp ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Expects a varint byte count before the message and reads only that many bytes.
    /// </summary>
    public static ProtocModify83Resp ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static ProtocModify83Resp ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Identity; the instance stays unchanged because the Builder copies before any later write.
    /// </summary>
    private ProtocModify83Resp MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(ProtocModify83Resp prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<ProtocModify83Resp, ProtocModify83Resp.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      /// <summary>
      /// Starts on the shared default marked read-only, so nothing is allocated until the first
      /// setter.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      internal Builder(ProtocModify83Resp cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// Set while result may be shared with a caller or with DefaultInstance.
      /// </summary>
      private bool resultIsReadOnly;

      private ProtocModify83Resp result;

      /// <summary>
      /// Copies on first write: a fresh message, with the flag cleared before the merge so the
      /// setters MergeFrom uses do not copy again, then the old values merged in.
      /// </summary>
      private ProtocModify83Resp PrepareBuilder() {
        if (resultIsReadOnly) {
          ProtocModify83Resp original = result;
          result = new ProtocModify83Resp();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override ProtocModify83Resp MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// Shares the result while it is read-only; otherwise copies it so the two Builders stay
      /// independent.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSCS.ProtocModify83Resp.Descriptor; }
      }

      public override ProtocModify83Resp DefaultInstanceForType {
        get { return ProtocModify83Resp.DefaultInstance; }
      }

      /// <summary>
      /// Skips the required-field check and returns the same object on repeat calls until something
      /// changes.
      /// </summary>
      public override ProtocModify83Resp BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Other message types go to the library's descriptor-based merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is ProtocModify83Resp) {
          return MergeFrom((ProtocModify83Resp) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Present fields in other replace ours and absent ones leave ours, with presence, not value,
      /// deciding. E.g. ours Result = 1 and other Result = 0 with HasResult true gives 0.
      /// </summary>
      public override Builder MergeFrom(ProtocModify83Resp other) {
        // Merging the empty default changes nothing, so the copy is skipped.
        if (other == ProtocModify83Resp.DefaultInstance) return this;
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
        if (other.HasResult) {
          Result = other.Result;
        }
        if (other.HasChlID) {
          ChlID = other.ChlID;
        }
        if (other.HasGuid) {
          Guid = other.Guid;
        }
        if (other.HasStepID) {
          StepID = other.StepID;
        }
        if (other.HasSeqID) {
          SeqID = other.SeqID;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Loops over tags until the stream ends or a group end tag arrives. Known fields go straight
      /// into result, which PrepareBuilder has made private, and a repeated field keeps the last
      /// value.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // Name-keyed input: the name is looked up in the sorted array and replaced by its tag,
          // e.g. "Guid" gives index 3 and tag 50; names not found are stored as unknown fields.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_protocModify83RespFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _protocModify83RespFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // A bare zero tag is invalid and aborts the parse.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // Group end: stores the collected unknown fields and returns early, leaving the rest
              // of the stream to the caller.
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
            // Tag 32 = 4 << 3 | 0 reads Result here, while in the request the same tag carries
            // ChlID.
            case 32: {
              result.hasResult = input.ReadInt32(ref result.result_);
              break;
            }
            case 40: {
              result.hasChlID = input.ReadInt32(ref result.chlID_);
              break;
            }
            case 50: {
              result.hasGuid = input.ReadBytes(ref result.guid_);
              break;
            }
            case 56: {
              result.hasStepID = input.ReadInt32(ref result.stepID_);
              break;
            }
            // Tag 64 reads SeqID as unsigned, matching the WriteUInt32 in WriteTo.
            case 64: {
              result.hasSeqID = input.ReadUInt32(ref result.seqID_);
              break;
            }
          }
        }

        // Unknown fields are replaced only when some were read.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      /// <summary>
      /// Builder getters read flags and values from result directly, so reading never triggers a
      /// copy.
      /// </summary>
      public bool HasDevType {
        get { return result.hasDevType; }
      }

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

      public bool HasResult {
        get { return result.hasResult; }
      }

      public int Result {
        get { return result.Result; }
        set { SetResult(value); }
      }

      public Builder SetResult(int value) {
        PrepareBuilder();
        result.hasResult = true;
        result.result_ = value;
        return this;
      }

      public Builder ClearResult() {
        PrepareBuilder();
        result.hasResult = false;
        result.result_ = 0;
        return this;
      }

      public bool HasChlID {
        get { return result.hasChlID; }
      }

      public int ChlID {
        get { return result.ChlID; }
        set { SetChlID(value); }
      }

      public Builder SetChlID(int value) {
        PrepareBuilder();
        result.hasChlID = true;
        result.chlID_ = value;
        return this;
      }

      public Builder ClearChlID() {
        PrepareBuilder();
        result.hasChlID = false;
        result.chlID_ = 0;
        return this;
      }

      public bool HasGuid {
        get { return result.hasGuid; }
      }

      public pb::ByteString Guid {
        get { return result.Guid; }
        set { SetGuid(value); }
      }

      /// <summary>
      /// Rejects null before copying, so a failed call changes nothing.
      /// </summary>
      public Builder SetGuid(pb::ByteString value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasGuid = true;
        result.guid_ = value;
        return this;
      }

      public Builder ClearGuid() {
        PrepareBuilder();
        result.hasGuid = false;
        // An empty ByteString rather than null keeps Guid non-null.
        result.guid_ = pb::ByteString.Empty;
        return this;
      }

      public bool HasStepID {
        get { return result.hasStepID; }
      }

      public int StepID {
        get { return result.StepID; }
        set { SetStepID(value); }
      }

      public Builder SetStepID(int value) {
        PrepareBuilder();
        result.hasStepID = true;
        result.stepID_ = value;
        return this;
      }

      public Builder ClearStepID() {
        PrepareBuilder();
        result.hasStepID = false;
        result.stepID_ = 0;
        return this;
      }

      public bool HasSeqID {
        get { return result.hasSeqID; }
      }

      [global::System.CLSCompliant(false)]
      public uint SeqID {
        get { return result.SeqID; }
        set { SetSeqID(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetSeqID(uint value) {
        PrepareBuilder();
        result.hasSeqID = true;
        result.seqID_ = value;
        return this;
      }

      /// <summary>
      /// Clearing a required field makes IsInitialized false until it is set again.
      /// </summary>
      public Builder ClearSeqID() {
        PrepareBuilder();
        result.hasSeqID = false;
        result.seqID_ = 0;
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
