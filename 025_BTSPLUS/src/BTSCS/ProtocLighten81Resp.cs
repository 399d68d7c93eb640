/*
 * Defines the response paired with ProtocLighten81 and its Builder. It carries int32 fields
 * DevType, DevID, UnitID, Result and ErrorUnitCount, plus a repeated list of ErrLightenUnitChl
 * submessages. It is described by the same BTSCS.Proto.ProtocLighten81 holder as the request. The
 * Builder shares a frozen message until the first edit, copies it, and freezes the copy again on
 * BuildPartial. Reading and writing both go through tags 8, 16, 24, 32, 40 and 50 in field-number
 * order, and a response counts as complete only once Result and ErrorUnitCount are set alongside
 * DevType and DevID.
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
  /// Message ProtocLighten81Resp of ProtocLighten81.proto (BTSCS.Proto.ProtocLighten81), fields and numbers as its embedded descriptor gives them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class ProtocLighten81Resp : pb::GeneratedMessage<ProtocLighten81Resp, ProtocLighten81Resp.Builder>, ProtoRespInterface {
    /// <summary>
    /// Frozen empty response that every new Builder starts from; merges recognise it by reference
    /// and skip it.
    /// </summary>
    private static readonly ProtocLighten81Resp defaultInstance;

    /// <summary>
    /// Sorted ordinally for the binary search in MergeFrom, so field 6, ErrorLightenInfo, sits at
    /// index 2 and field 3, UnitID, comes last at index 5.
    /// </summary>
    private static readonly string[] _protocLighten81RespFieldNames;

    /// <summary>
    /// Tags sit at the same indexes as their names. Result, field 4 as a varint, is 4*8+0 = 32;
    /// ErrorLightenInfo, field 6 and length-delimited, is 6*8+2 = 50.
    /// </summary>
    private static readonly uint[] _protocLighten81RespFieldTags;

    static ProtocLighten81Resp() {
      defaultInstance = new ProtocLighten81Resp().MakeReadOnly();
      _protocLighten81RespFieldNames = new string[] { "DevID", "DevType", "ErrorLightenInfo", "ErrorUnitCount", "Result", "UnitID",  };
      _protocLighten81RespFieldTags = new uint[] { 16, 8, 50, 40, 32, 24,  };
      // Touching the shared holder's Descriptor makes its static setup run first; the comparison
      // itself is discarded.
      object.ReferenceEquals(global::BTSCS.Proto.ProtocLighten81.Descriptor, null);
    }

    /// <summary>
    /// Private, so responses are made only through a Builder, parsing or DefaultInstance.
    /// </summary>
    private ProtocLighten81Resp() { }

    public static ProtocLighten81Resp DefaultInstance {
      get { return defaultInstance; }
    }

    public override ProtocLighten81Resp DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override ProtocLighten81Resp ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSCS.Proto.ProtocLighten81.internal__static_BTSCS_ProtocLighten81Resp__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<ProtocLighten81Resp, ProtocLighten81Resp.Builder> InternalFieldAccessors {
      get { return global::BTSCS.Proto.ProtocLighten81.internal__static_BTSCS_ProtocLighten81Resp__FieldAccessorTable; }
    }

    #region Nested types
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static partial class Types {
      public enum ClsCmd {
        CLS_CMD = 32967,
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

    public const int ResultFieldNumber = 4;

    /// <summary>
    /// Set only by the Builder or by parsing; it lets a Result of 0 be sent explicitly and still be
    /// told apart from no Result.
    /// </summary>
    private bool hasResult;

    private int result_ = 0;

    public bool HasResult {
      get { return hasResult; }
    }

    public int Result {
      get { return result_; }
    }

    public const int ErrorUnitCountFieldNumber = 5;

    private bool hasErrorUnitCount;

    private int errorUnitCount_ = 0;

    public bool HasErrorUnitCount {
      get { return hasErrorUnitCount; }
    }

    public int ErrorUnitCount {
      get { return errorUnitCount_; }
    }

    public const int ErrorLightenInfoFieldNumber = 6;

    /// <summary>
    /// Writable only inside a Builder's working copy and frozen by MakeReadOnly when the response
    /// is built.
    /// </summary>
    private pbc::PopsicleList<global::BTSCS.ErrLightenUnitChl> errorLightenInfo_ = new pbc::PopsicleList<global::BTSCS.ErrLightenUnitChl>();

    public scg::IList<global::BTSCS.ErrLightenUnitChl> ErrorLightenInfoList {
      // Read-only view, so callers of a built response cannot add or remove error entries.
      get { return pbc::Lists.AsReadOnly(errorLightenInfo_); }
    }

    public int ErrorLightenInfoCount {
      get { return errorLightenInfo_.Count; }
    }

    /// <summary>
    /// Passes the index straight to the list indexer without a check of its own.
    /// </summary>
    public global::BTSCS.ErrLightenUnitChl GetErrorLightenInfo(int index) {
      return errorLightenInfo_[index];
    }

    public override bool IsInitialized {
      // Requires DevType, DevID, Result and ErrorUnitCount, while UnitID may be missing.
      // ErrorUnitCount is not compared with the list length, so ErrorUnitCount 2 with an empty
      // list still passes; each listed element must itself be initialized.
      get {
        if (!hasDevType) return false;
        if (!hasDevID) return false;
        if (!hasResult) return false;
        if (!hasErrorUnitCount) return false;
        foreach (global::BTSCS.ErrLightenUnitChl element in ErrorLightenInfoList) {
          if (!element.IsInitialized) return false;
        }
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Sizes are cached before writing, both this response's and, through ComputeMessageSize,
      // each element's.
      CalcSerializedSize();
      // The name is chosen by sorted index: Result uses index 4, ErrorUnitCount index 3 and UnitID
      // index 5.
      string[] field_names = _protocLighten81RespFieldNames;
      if (hasDevType) {
        output.WriteInt32(1, field_names[1], DevType);
      }
      if (hasDevID) {
        output.WriteInt32(2, field_names[0], DevID);
      }
      if (hasUnitID) {
        output.WriteInt32(3, field_names[5], UnitID);
      }
      if (hasResult) {
        output.WriteInt32(4, field_names[4], Result);
      }
      if (hasErrorUnitCount) {
        output.WriteInt32(5, field_names[3], ErrorUnitCount);
      }
      // An empty list writes nothing, so a reader cannot tell it apart from a response that never
      // had entries.
      if (errorLightenInfo_.Count > 0) {
        output.WriteMessageArray(6, field_names[2], errorLightenInfo_);
      }
      // Unknown fields kept from parsing are written after the known ones, so they survive a round
      // trip.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 marks a size not yet computed, since any real size is at least 0.
    /// </summary>
    private int memoizedSerializedSize = -1;

    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        return CalcSerializedSize();
      }
    }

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
      // An explicitly set Result of 0 still costs 2 bytes, one for the tag and one for the varint,
      // while an unset Result costs none.
      if (hasResult) {
        size += pb::CodedOutputStream.ComputeInt32Size(4, Result);
      }
      if (hasErrorUnitCount) {
        size += pb::CodedOutputStream.ComputeInt32Size(5, ErrorUnitCount);
      }
      // Each error entry adds a tag byte, a length prefix and its own size.
      foreach (global::BTSCS.ErrLightenUnitChl element in ErrorLightenInfoList) {
        size += pb::CodedOutputStream.ComputeMessageSize(6, element);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    public static ProtocLighten81Resp ParseFrom(pb::ByteString data) {
      // Each overload merges the input into a fresh Builder and ends with BuildParsed, so the
      // response is frozen from the moment it is returned.
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static ProtocLighten81Resp ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static ProtocLighten81Resp ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static ProtocLighten81Resp ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static ProtocLighten81Resp ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static ProtocLighten81Resp ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static ProtocLighten81Resp ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static ProtocLighten81Resp ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static ProtocLighten81Resp ParseDelimitedFrom(global::System.IO.Stream input) {
      // Reads a length prefix and then exactly that many bytes, so consecutive responses on one
      // stream stay separated.
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static ProtocLighten81Resp ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    private ProtocLighten81Resp MakeReadOnly() {
      // Only the list needs freezing, since the response has no setters for its scalars.
      errorLightenInfo_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(ProtocLighten81Resp prototype) {
      // The Builder holds the prototype read-only and copies it on the first change, so the
      // prototype is never modified.
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<ProtocLighten81Resp, ProtocLighten81Resp.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      public Builder() {
        // No copy is made until an edit; until then result is the shared default.
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      internal Builder(ProtocLighten81Resp cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// Tells whether result may be shared and must be copied before any write.
      /// </summary>
      private bool resultIsReadOnly;

      private ProtocLighten81Resp result;

      /// <summary>
      /// Runs before every change. Clearing the flag before merging matters because MergeFrom calls
      /// back into this method, and a still-true flag would trigger another copy in an endless
      /// loop.
      /// </summary>
      private ProtocLighten81Resp PrepareBuilder() {
        if (resultIsReadOnly) {
          ProtocLighten81Resp original = result;
          result = new ProtocLighten81Resp();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override ProtocLighten81Resp MessageBeingBuilt {
        // Handing out the prepared copy keeps library-side edits off shared responses.
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        // Discards the working copy in favour of the shared default, at no copying cost.
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      public override Builder Clone() {
        // A frozen result can be shared by both Builders. An editable one is copied into the
        // clone, so later edits on either Builder stay separate.
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSCS.ProtocLighten81Resp.Descriptor; }
      }

      public override ProtocLighten81Resp DefaultInstanceForType {
        get { return ProtocLighten81Resp.DefaultInstance; }
      }

      public override ProtocLighten81Resp BuildPartial() {
        // Building again without changes returns the same response. Otherwise the copy is frozen
        // and marked shared, so the next edit starts a new copy and the returned response stays
        // unchanged.
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        // Responses of another type fall back to the library's generic merge.
        if (other is ProtocLighten81Resp) {
          return MergeFrom((ProtocLighten81Resp) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(ProtocLighten81Resp other) {
        // The shared default has nothing to merge, so no copy is made for it.
        if (other == ProtocLighten81Resp.DefaultInstance) return this;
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
        // Set scalars from other win: merging Result 1 onto Result 0 gives 1, and an unset Result
        // in other keeps ours.
        if (other.HasResult) {
          Result = other.Result;
        }
        if (other.HasErrorUnitCount) {
          ErrorUnitCount = other.ErrorUnitCount;
        }
        // Error entries accumulate: merging one entry into a list of two leaves three.
        if (other.errorLightenInfo_.Count != 0) {
          result.errorLightenInfo_.Add(other.errorLightenInfo_);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        // The loop writes parsed values straight into result, so result has to be the private
        // copy.
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A name-only field, with tag 0, is looked up in the sorted names. "Result" is at index
          // 4 and becomes tag 32, while an unknown name is saved as an unknown field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_protocLighten81RespFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _protocLighten81RespFieldTags[field_ordinal];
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
              // A zero tag with no name cannot name any field.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag means this response was embedded as a group and is complete, so
              // collected unknown fields are stored before leaving.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // Unlisted tags, and listed field numbers with an unexpected wire type, are kept as
              // unknown fields.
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
            case 32: {
              // The return value of ReadInt32 becomes the presence flag; a repeated Result tag
              // leaves the last value read.
              result.hasResult = input.ReadInt32(ref result.result_);
              break;
            }
            case 40: {
              result.hasErrorUnitCount = input.ReadInt32(ref result.errorUnitCount_);
              break;
            }
            case 50: {
              // Every occurrence appends an ErrLightenUnitChl, parsed with its DefaultInstance as
              // prototype.
              input.ReadMessageArray(tag, field_name, result.errorLightenInfo_, global::BTSCS.ErrLightenUnitChl.DefaultInstance, extensionRegistry);
              break;
            }
          }
        }

        // End of input: the collected unknown fields replace the old set only if any were read.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasDevType {
        // Reading does not call PrepareBuilder, so a Builder can be inspected without triggering a
        // copy.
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

      /// <summary>
      /// Marks Result present and stores it; the Builder is returned for chaining.
      /// </summary>
      public Builder SetResult(int value) {
        PrepareBuilder();
        result.hasResult = true;
        result.result_ = value;
        return this;
      }

      public Builder ClearResult() {
        PrepareBuilder();
        // Resetting the flag leaves Result out of output again and makes IsInitialized false until
        // it is set.
        result.hasResult = false;
        result.result_ = 0;
        return this;
      }

      public bool HasErrorUnitCount {
        get { return result.hasErrorUnitCount; }
      }

      public int ErrorUnitCount {
        get { return result.ErrorUnitCount; }
        set { SetErrorUnitCount(value); }
      }

      public Builder SetErrorUnitCount(int value) {
        PrepareBuilder();
        result.hasErrorUnitCount = true;
        // Any int32 is accepted, and nothing ties it to ErrorLightenInfoCount.
        result.errorUnitCount_ = value;
        return this;
      }

      public Builder ClearErrorUnitCount() {
        PrepareBuilder();
        result.hasErrorUnitCount = false;
        result.errorUnitCount_ = 0;
        return this;
      }

      public pbc::IPopsicleList<global::BTSCS.ErrLightenUnitChl> ErrorLightenInfoList {
        // Hands out the working copy's live list, so additions through it go straight into the
        // response being built.
        get { return PrepareBuilder().errorLightenInfo_; }
      }

      public int ErrorLightenInfoCount {
        get { return result.ErrorLightenInfoCount; }
      }

      public global::BTSCS.ErrLightenUnitChl GetErrorLightenInfo(int index) {
        return result.GetErrorLightenInfo(index);
      }

      public Builder SetErrorLightenInfo(int index, global::BTSCS.ErrLightenUnitChl value) {
        // A null entry is refused before copying; the index must refer to an existing entry.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.errorLightenInfo_[index] = value;
        return this;
      }

      public Builder SetErrorLightenInfo(int index, global::BTSCS.ErrLightenUnitChl.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        // The entry's Builder is built now, so its later changes are not seen here.
        result.errorLightenInfo_[index] = builderForValue.Build();
        return this;
      }

      public Builder AddErrorLightenInfo(global::BTSCS.ErrLightenUnitChl value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.errorLightenInfo_.Add(value);
        return this;
      }

      public Builder AddErrorLightenInfo(global::BTSCS.ErrLightenUnitChl.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        // Builds the entry immediately and appends it to the end of the list.
        result.errorLightenInfo_.Add(builderForValue.Build());
        return this;
      }

      public Builder AddRangeErrorLightenInfo(scg::IEnumerable<global::BTSCS.ErrLightenUnitChl> values) {
        PrepareBuilder();
        // Appends every value, in order, to the working copy.
        result.errorLightenInfo_.Add(values);
        return this;
      }

      public Builder ClearErrorLightenInfo() {
        PrepareBuilder();
        // Empties only the working copy; a response built earlier keeps its entries, because the
        // first edit after building made a new copy.
        result.errorLightenInfo_.Clear();
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
