/*
 * Holds one formation-result record as an immutable protocol-buffer message with six optional
 * int32 fields and one repeated int32 list, plus a nested Builder that creates and edits it.
 * Parsing goes through the Builder: ParseFrom makes a Builder, its MergeFrom reads tags from the
 * input straight into a private message, and BuildParsed freezes and returns that message. The
 * Builder shares an already frozen message until its first change and then copies it in
 * PrepareBuilder, so a built message never changes afterwards. WriteTo emits only fields whose
 * has-flag is set, in field-number order, followed by any unknown fields kept from parsing.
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
  /// Message ProtocPLCFormationResult of ProtocCmd.proto (BTSCS.Proto.ProtocCmd). The project does not carry that .proto file: its fields are the ones
  /// the callers use, with their types, numbered as the descriptor in that holder records them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class ProtocPLCFormationResult : pb::GeneratedMessage<ProtocPLCFormationResult, ProtocPLCFormationResult.Builder>, ProtoInterface {
    /// <summary>
    /// Shared empty, frozen message: Builders start from it and MergeFrom skips it, so nothing may
    /// ever write into it.
    /// </summary>
    private static readonly ProtocPLCFormationResult defaultInstance;

    /// <summary>
    /// Names must stay in ordinal sort order because MergeFrom looks them up with
    /// Array.BinarySearch; WriteTo therefore picks each name by its sorted position, not by field
    /// number.
    /// </summary>
    private static readonly string[] _protocPLCFormationResultFieldNames;

    /// <summary>
    /// Tags line up index for index with the names above; each is the field number shifted left
    /// three bits with wire type 0, e.g. FormationResult is 7 &lt;&lt; 3 = 56. A new field must go
    /// into both arrays at the same sorted position.
    /// </summary>
    private static readonly uint[] _protocPLCFormationResultFieldTags;

    static ProtocPLCFormationResult() {
      defaultInstance = new ProtocPLCFormationResult().MakeReadOnly();
      _protocPLCFormationResultFieldNames = new string[] { "AllNg", "DevID", "DevType", "FormationResult", "PLCDeviceType", "UnitID", "ZWJInteralJigID",  };
      _protocPLCFormationResultFieldTags = new uint[] { 48, 16, 8, 56, 32, 24, 40,  };
      // Reading ProtocCmd.Descriptor runs that holder's static initialization, so the descriptor
      // and accessor table returned below exist; the comparison result is discarded.
      object.ReferenceEquals(global::BTSCS.Proto.ProtocCmd.Descriptor, null);
    }

    /// <summary>
    /// Private, so instances come only from the static default and from Builder.
    /// </summary>
    private ProtocPLCFormationResult() { }

    public static ProtocPLCFormationResult DefaultInstance {
      get { return defaultInstance; }
    }

    public override ProtocPLCFormationResult DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override ProtocPLCFormationResult ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSCS.Proto.ProtocCmd.internal__static_BTSCS_ProtocPLCFormationResult__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<ProtocPLCFormationResult, ProtocPLCFormationResult.Builder> InternalFieldAccessors {
      get { return global::BTSCS.Proto.ProtocCmd.internal__static_BTSCS_ProtocPLCFormationResult__FieldAccessorTable; }
    }

    /// <summary>
    /// Field numbers 1 to 7 fix the tags used in WriteTo, CalcSerializedSize and the parse switch;
    /// data written under an old number would land in unknown fields after a change.
    /// </summary>
    public const int DevTypeFieldNumber = 1;

    /// <summary>
    /// Each has-flag records whether its field was set or read; the value beside it stays 0 when
    /// unset, so DevType reads 0 both when absent and when sent as 0.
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

    public const int PLCDeviceTypeFieldNumber = 4;

    private bool hasPLCDeviceType;

    private int pLCDeviceType_ = 0;

    public bool HasPLCDeviceType {
      get { return hasPLCDeviceType; }
    }

    public int PLCDeviceType {
      get { return pLCDeviceType_; }
    }

    public const int ZWJInteralJigIDFieldNumber = 5;

    private bool hasZWJInteralJigID;

    private int zWJInteralJigID_ = 0;

    public bool HasZWJInteralJigID {
      get { return hasZWJInteralJigID; }
    }

    public int ZWJInteralJigID {
      get { return zWJInteralJigID_; }
    }

    public const int AllNgFieldNumber = 6;

    private bool hasAllNg;

    private int allNg_ = 0;

    public bool HasAllNg {
      get { return hasAllNg; }
    }

    public int AllNg {
      get { return allNg_; }
    }

    public const int FormationResultFieldNumber = 7;

    /// <summary>
    /// Repeated field; MakeReadOnly freezes it when the message is built, after which the Builder
    /// copies the message before any change.
    /// </summary>
    private pbc::PopsicleList<int> formationResult_ = new pbc::PopsicleList<int>();

    /// <summary>
    /// Wraps the list read-only, so holders of a built message cannot alter it.
    /// </summary>
    public scg::IList<int> FormationResultList {
      get { return pbc::Lists.AsReadOnly(formationResult_); }
    }

    public int FormationResultCount {
      get { return formationResult_.Count; }
    }

    public int GetFormationResult(int index) {
      return formationResult_[index];
    }

    /// <summary>
    /// Returns true whichever fields are set, so no field is required.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Fields go out in field-number order; each name argument uses the sorted index, e.g. DevType
    /// is index 2 and AllNg index 0. CalcSerializedSize runs first so the size cache is filled
    /// before writing.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _protocPLCFormationResultFieldNames;
      if (hasDevType) {
        output.WriteInt32(1, field_names[2], DevType);
      }
      if (hasDevID) {
        output.WriteInt32(2, field_names[1], DevID);
      }
      if (hasUnitID) {
        output.WriteInt32(3, field_names[5], UnitID);
      }
      if (hasPLCDeviceType) {
        output.WriteInt32(4, field_names[4], PLCDeviceType);
      }
      if (hasZWJInteralJigID) {
        output.WriteInt32(5, field_names[6], ZWJInteralJigID);
      }
      if (hasAllNg) {
        output.WriteInt32(6, field_names[0], AllNg);
      }
      // An empty list writes nothing; the size count below assumes one tag byte per element.
      if (formationResult_.Count > 0) {
        output.WriteInt32Array(7, field_names[3], formationResult_);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means not yet computed; the cache holds because a built message is no longer changed.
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
    /// Sums tag plus varint bytes for each set field; ComputeInt32Size includes the one-byte tag,
    /// so DevType = 5 adds 2 bytes, while a negative value adds 11 because negative int32 is
    /// sign-extended to a ten-byte varint.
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
      if (hasPLCDeviceType) {
        size += pb::CodedOutputStream.ComputeInt32Size(4, PLCDeviceType);
      }
      if (hasZWJInteralJigID) {
        size += pb::CodedOutputStream.ComputeInt32Size(5, ZWJInteralJigID);
      }
      if (hasAllNg) {
        size += pb::CodedOutputStream.ComputeInt32Size(6, AllNg);
      }
      {
        // List values count as bare varints plus one tag byte each, since tag 56 fits in one byte;
        // e.g. {1, 300} gives 1 + 2 data bytes and 2 tag bytes, 5 in all.
        int dataSize = 0;
        foreach (int element in FormationResultList) {
          dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
        }
        size += dataSize;
        size += 1 * formationResult_.Count;
      }
      // Unknown fields kept from parsing are written back, so their bytes count too.
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// Each ParseFrom makes a fresh Builder, merges the whole input, casts back to Builder and
    /// freezes the message with BuildParsed.
    /// </summary>
    public static ProtocPLCFormationResult ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static ProtocPLCFormationResult ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static ProtocPLCFormationResult ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static ProtocPLCFormationResult ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static ProtocPLCFormationResult ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static ProtocPLCFormationResult ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static ProtocPLCFormationResult ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static ProtocPLCFormationResult ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// The delimited forms read a varint length prefix and then that many bytes, so several
    /// messages can follow one another on one stream.
    /// </summary>
    public static ProtocPLCFormationResult ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static ProtocPLCFormationResult ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Only the list needs locking: the message exposes no setters, so scalars change only through
    /// a Builder before build.
    /// </summary>
    private ProtocPLCFormationResult MakeReadOnly() {
      formationResult_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    /// <summary>
    /// The new Builder shares this message until its first change.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(ProtocPLCFormationResult prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<ProtocPLCFormationResult, ProtocPLCFormationResult.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      /// <summary>
      /// Starts on the shared default marked read-only, so nothing is allocated until the first
      /// change.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      internal Builder(ProtocPLCFormationResult cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result is shared with a built or default message; every mutator calls
      /// PrepareBuilder first to end the sharing.
      /// </summary>
      private bool resultIsReadOnly;

      private ProtocPLCFormationResult result;

      /// <summary>
      /// Copy-on-write: swaps in a new message and merges the old one into it. The flag is cleared
      /// before MergeFrom so the setters that MergeFrom calls, which call PrepareBuilder
      /// themselves, do not copy again.
      /// </summary>
      private ProtocPLCFormationResult PrepareBuilder() {
        if (resultIsReadOnly) {
          ProtocPLCFormationResult original = result;
          result = new ProtocPLCFormationResult();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      /// <summary>
      /// Goes through PrepareBuilder so the base class always receives a writable message.
      /// </summary>
      protected override ProtocPLCFormationResult MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Drops back to the shared default instead of resetting each field.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared by both builders; a writable one is copied, since
      /// otherwise edits through one builder would appear in the other.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSCS.ProtocPLCFormationResult.Descriptor; }
      }

      public override ProtocPLCFormationResult DefaultInstanceForType {
        get { return ProtocPLCFormationResult.DefaultInstance; }
      }

      /// <summary>
      /// Freezes result and marks it shared, so the returned message stays fixed: the next edit on
      /// this builder copies first. Calling it again without edits returns the same instance.
      /// </summary>
      public override ProtocPLCFormationResult BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Other message types go to the base class's generic merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is ProtocPLCFormationResult) {
          return MergeFrom((ProtocPLCFormationResult) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Set scalars in other overwrite this builder's values, unset ones leave them, and list
      /// entries are appended. E.g. merging {DevID 3, FormationResult [1]} into {DevID 2, UnitID 4,
      /// FormationResult [9]} gives DevID 3, UnitID 4 and [9, 1]. Merging the default instance
      /// returns at once.
      /// </summary>
      public override Builder MergeFrom(ProtocPLCFormationResult other) {
        if (other == ProtocPLCFormationResult.DefaultInstance) return this;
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
        if (other.HasPLCDeviceType) {
          PLCDeviceType = other.PLCDeviceType;
        }
        if (other.HasZWJInteralJigID) {
          ZWJInteralJigID = other.ZWJInteralJigID;
        }
        if (other.HasAllNg) {
          AllNg = other.AllNg;
        }
        if (other.formationResult_.Count != 0) {
          result.formationResult_.Add(other.formationResult_);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the input ends or an end-group tag appears; known tags fill result
      /// directly and all others are kept as unknown fields, which WriteTo later writes back out.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a name comes from readers that identify fields by name; the name is
          // mapped to its tag through the sorted arrays, and an unmatched name is stored as
          // unknown.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_protocPLCFormationResultFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _protocPLCFormationResultFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // Tag 0 without a name aborts the parse with an exception.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is read as a group inside another;
              // unknowns collected so far are saved before returning.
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
              // ReadInt32 fills the field in place and its return value sets the has-flag.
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
              result.hasPLCDeviceType = input.ReadInt32(ref result.pLCDeviceType_);
              break;
            }
            case 40: {
              result.hasZWJInteralJigID = input.ReadInt32(ref result.zWJInteralJigID_);
              break;
            }
            case 48: {
              result.hasAllNg = input.ReadInt32(ref result.allNg_);
              break;
            }
            // 58 is field 7 with wire type 2, a packed run of values, and 56 a single varint; both
            // append to the list.
            case 58:
            case 56: {
              input.ReadInt32Array(tag, field_name, result.formationResult_);
              break;
            }
          }
        }

        // The unknown set is replaced only if some unknown field was seen.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      /// <summary>
      /// Builder getters read result without PrepareBuilder, so reading never triggers a copy.
      /// </summary>
      public bool HasDevType {
        get { return result.hasDevType; }
      }

      public int DevType {
        get { return result.DevType; }
        set { SetDevType(value); }
      }

      /// <summary>
      /// Setters and clearers copy first through PrepareBuilder and return this for chaining.
      /// </summary>
      public Builder SetDevType(int value) {
        PrepareBuilder();
        result.hasDevType = true;
        result.devType_ = value;
        return this;
      }

      /// <summary>
      /// Resets flag and value to 0, so the field is left out of output.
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

      public bool HasPLCDeviceType {
        get { return result.hasPLCDeviceType; }
      }

      public int PLCDeviceType {
        get { return result.PLCDeviceType; }
        set { SetPLCDeviceType(value); }
      }

      public Builder SetPLCDeviceType(int value) {
        PrepareBuilder();
        result.hasPLCDeviceType = true;
        result.pLCDeviceType_ = value;
        return this;
      }

      public Builder ClearPLCDeviceType() {
        PrepareBuilder();
        result.hasPLCDeviceType = false;
        result.pLCDeviceType_ = 0;
        return this;
      }

      public bool HasZWJInteralJigID {
        get { return result.hasZWJInteralJigID; }
      }

      public int ZWJInteralJigID {
        get { return result.ZWJInteralJigID; }
        set { SetZWJInteralJigID(value); }
      }

      public Builder SetZWJInteralJigID(int value) {
        PrepareBuilder();
        result.hasZWJInteralJigID = true;
        result.zWJInteralJigID_ = value;
        return this;
      }

      public Builder ClearZWJInteralJigID() {
        PrepareBuilder();
        result.hasZWJInteralJigID = false;
        result.zWJInteralJigID_ = 0;
        return this;
      }

      public bool HasAllNg {
        get { return result.hasAllNg; }
      }

      public int AllNg {
        get { return result.AllNg; }
        set { SetAllNg(value); }
      }

      public Builder SetAllNg(int value) {
        PrepareBuilder();
        result.hasAllNg = true;
        result.allNg_ = value;
        return this;
      }

      public Builder ClearAllNg() {
        PrepareBuilder();
        result.hasAllNg = false;
        result.allNg_ = 0;
        return this;
      }

      /// <summary>
      /// Returns the writable list itself after copying, so changes through it go straight into
      /// this builder; it is frozen when the message is built.
      /// </summary>
      public pbc::IPopsicleList<int> FormationResultList {
        get { return PrepareBuilder().formationResult_; }
      }

      /// <summary>
      /// Counts without copying.
      /// </summary>
      public int FormationResultCount {
        get { return result.FormationResultCount; }
      }

      public int GetFormationResult(int index) {
        return result.GetFormationResult(index);
      }

      public Builder SetFormationResult(int index, int value) {
        PrepareBuilder();
        result.formationResult_[index] = value;
        return this;
      }

      /// <summary>
      /// Appends after existing entries; MergeFrom also appends, so clear first to replace the
      /// list.
      /// </summary>
      public Builder AddFormationResult(int value) {
        PrepareBuilder();
        result.formationResult_.Add(value);
        return this;
      }

      public Builder AddRangeFormationResult(scg::IEnumerable<int> values) {
        PrepareBuilder();
        result.formationResult_.Add(values);
        return this;
      }

      /// <summary>
      /// An emptied list is skipped by WriteTo and adds nothing to the size.
      /// </summary>
      public Builder ClearFormationResult() {
        PrepareBuilder();
        result.formationResult_.Clear();
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
