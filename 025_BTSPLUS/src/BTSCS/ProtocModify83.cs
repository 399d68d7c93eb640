/*
 * Defines an immutable message with eleven fields plus a mutable Builder, and moves it to and from
 * the protocol-buffer wire format through the Google.ProtocolBuffers library. Parsing runs
 * ParseFrom, then CreateBuilder, then Builder.MergeFrom reading tags into a private copy, then
 * BuildParsed. Writing runs WriteTo, which first fixes the cached size and then emits each present
 * field in field-number order, followed by any preserved unknown fields. The Builder shares the
 * message it wraps until the first change, when PrepareBuilder copies it, so built messages and
 * DefaultInstance are not altered through it afterwards. Each field keeps a has-flag beside its
 * value, and only flagged fields are written, sized, merged or checked.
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
  /// Message ProtocModify83 of ProtocModify83.proto (BTSCS.Proto.ProtocModify83), fields and numbers as its embedded descriptor gives them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class ProtocModify83 : pb::GeneratedMessage<ProtocModify83, ProtocModify83.Builder>, ProtoInterface {
    /// <summary>
    /// Shared empty message with every has-flag false; new Builders and Clear start from it, and
    /// Builder.MergeFrom treats it, by reference, as nothing to merge.
    /// </summary>
    private static readonly ProtocModify83 defaultInstance;

    /// <summary>
    /// Field names in ordinal sort order, which the Array.BinarySearch in the Builder's MergeFrom
    /// requires; entry i pairs with entry i of _protocModify83FieldTags.
    /// </summary>
    private static readonly string[] _protocModify83FieldNames;

    /// <summary>
    /// Wire tags aligned with the names, each being the field number shifted left three bits ORed
    /// with the wire type, e.g. BatteryMass 7 &lt;&lt; 3 | 1 = 57 (fixed 64-bit) and Guid 5
    /// &lt;&lt; 3 | 2 = 42 (length-delimited).
    /// </summary>
    private static readonly uint[] _protocModify83FieldTags;

    /// <summary>
    /// Runs once before first use; if a field is added, both arrays must keep their index pairing
    /// and the names must stay sorted, or lookups by name will miss.
    /// </summary>
    static ProtocModify83() {
      defaultInstance = new ProtocModify83().MakeReadOnly();
      _protocModify83FieldNames = new string[] { "BatteryMass", "ChlID", "Creator", "DevID", "DevType", "Guid", "Remark", "Sn", "StepID", "TestSn", "UnitID",  };
      _protocModify83FieldTags = new uint[] { 57, 32, 66, 16, 8, 42, 82, 74, 48, 90, 24,  };
      // Reads the descriptor only so the holder class in BTSCS.Proto runs its static setup now;
      // the comparison result is discarded.
      object.ReferenceEquals(global::BTSCS.Proto.ProtocModify83.Descriptor, null);
    }

    /// <summary>
    /// Private, so instances come only from the static constructor and the Builder.
    /// </summary>
    private ProtocModify83() { }

    public static ProtocModify83 DefaultInstance {
      get { return defaultInstance; }
    }

    public override ProtocModify83 DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override ProtocModify83 ThisMessage {
      get { return this; }
    }

    /// <summary>
    /// Schema description kept in the same holder the static constructor touches; library paths
    /// that work by reflection read fields through it and the accessor table below.
    /// </summary>
    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSCS.Proto.ProtocModify83.internal__static_BTSCS_ProtocModify83__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<ProtocModify83, ProtocModify83.Builder> InternalFieldAccessors {
      get { return global::BTSCS.Proto.ProtocModify83.internal__static_BTSCS_ProtocModify83__FieldAccessorTable; }
    }

    #region Nested types
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static partial class Types {
      /// <summary>
      /// Single-valued enum; its CLS_CMD number is not read anywhere in this class.
      /// </summary>
      public enum ClsCmd {
        CLS_CMD = 237,
      }

    }
    #endregion

    public const int DevTypeFieldNumber = 1;

    /// <summary>
    /// Presence flag, set by SetDevType or by a parsed tag 8; it decides whether the field is
    /// written, sized or merged, so an explicitly set 0 is still sent.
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

    public const int ChlIDFieldNumber = 4;

    private bool hasChlID;

    private int chlID_ = 0;

    public bool HasChlID {
      get { return hasChlID; }
    }

    public int ChlID {
      get { return chlID_; }
    }

    public const int GuidFieldNumber = 5;

    private bool hasGuid;

    /// <summary>
    /// Starts as ByteString.Empty rather than null, so Guid never returns null even when HasGuid is
    /// false.
    /// </summary>
    private pb::ByteString guid_ = pb::ByteString.Empty;

    public bool HasGuid {
      get { return hasGuid; }
    }

    public pb::ByteString Guid {
      get { return guid_; }
    }

    public const int StepIDFieldNumber = 6;

    private bool hasStepID;

    private int stepID_ = 0;

    public bool HasStepID {
      get { return hasStepID; }
    }

    public int StepID {
      get { return stepID_; }
    }

    public const int BatteryMassFieldNumber = 7;

    private bool hasBatteryMass;

    /// <summary>
    /// A double travels as eight fixed bytes (wire type 1), so its encoded size never depends on
    /// the value.
    /// </summary>
    private double batteryMass_ = 0D;

    public bool HasBatteryMass {
      get { return hasBatteryMass; }
    }

    public double BatteryMass {
      get { return batteryMass_; }
    }

    public const int CreatorFieldNumber = 8;

    private bool hasCreator;

    /// <summary>
    /// Strings default to empty, not null, and the Builder setters reject null, so these getters
    /// never return null.
    /// </summary>
    private string creator_ = "";

    public bool HasCreator {
      get { return hasCreator; }
    }

    public string Creator {
      get { return creator_; }
    }

    public const int SnFieldNumber = 9;

    private bool hasSn;

    private string sn_ = "";

    public bool HasSn {
      get { return hasSn; }
    }

    public string Sn {
      get { return sn_; }
    }

    public const int RemarkFieldNumber = 10;

    private bool hasRemark;

    private string remark_ = "";

    public bool HasRemark {
      get { return hasRemark; }
    }

    public string Remark {
      get { return remark_; }
    }

    public const int TestSnFieldNumber = 11;

    private bool hasTestSn;

    private string testSn_ = "";

    public bool HasTestSn {
      get { return hasTestSn; }
    }

    public string TestSn {
      get { return testSn_; }
    }

    /// <summary>
    /// Ten of the eleven fields must be present; UnitID alone may be missing. A message with
    /// everything set except Sn reports false here.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasDevType) return false;
        if (!hasDevID) return false;
        if (!hasChlID) return false;
        if (!hasGuid) return false;
        if (!hasStepID) return false;
        if (!hasBatteryMass) return false;
        if (!hasCreator) return false;
        if (!hasSn) return false;
        if (!hasRemark) return false;
        if (!hasTestSn) return false;
        return true;
      }
    }

    /// <summary>
    /// Emits present fields in ascending field number; the name argument is picked from the sorted
    /// name array by position, e.g. DevType uses index 4 because "DevType" sorts fifth.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills memoizedSerializedSize before writing so later SerializedSize reads return without
      // recounting; the returned value is unused here.
      CalcSerializedSize();
      string[] field_names = _protocModify83FieldNames;
      if (hasDevType) {
        output.WriteInt32(1, field_names[4], DevType);
      }
      if (hasDevID) {
        output.WriteInt32(2, field_names[3], DevID);
      }
      if (hasUnitID) {
        output.WriteInt32(3, field_names[10], UnitID);
      }
      if (hasChlID) {
        output.WriteInt32(4, field_names[1], ChlID);
      }
      if (hasGuid) {
        output.WriteBytes(5, field_names[5], Guid);
      }
      if (hasStepID) {
        output.WriteInt32(6, field_names[8], StepID);
      }
      if (hasBatteryMass) {
        output.WriteDouble(7, field_names[0], BatteryMass);
      }
      if (hasCreator) {
        output.WriteString(8, field_names[2], Creator);
      }
      if (hasSn) {
        output.WriteString(9, field_names[7], Sn);
      }
      if (hasRemark) {
        output.WriteString(10, field_names[6], Remark);
      }
      if (hasTestSn) {
        output.WriteString(11, field_names[9], TestSn);
      }
      // Fields read earlier under tags this type does not know are written back unchanged after
      // the known ones, so passing a message on keeps them.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 marks "not yet computed", since no real size is negative. Nothing in this class resets
    /// it, so the message must not change after its size is first taken.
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
    /// Sums tag plus payload bytes of the present fields. Example: DevType = 5 costs 1 tag byte + 1
    /// varint byte = 2, while a negative Int32 takes 10 varint bytes because it is sign-extended to
    /// 64 bits.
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
      if (hasChlID) {
        size += pb::CodedOutputStream.ComputeInt32Size(4, ChlID);
      }
      if (hasGuid) {
        // Length-delimited: tag, varint length, then the bytes; a 16-byte Guid costs 1 + 1 + 16 =
        // 18.
        size += pb::CodedOutputStream.ComputeBytesSize(5, Guid);
      }
      if (hasStepID) {
        size += pb::CodedOutputStream.ComputeInt32Size(6, StepID);
      }
      if (hasBatteryMass) {
        size += pb::CodedOutputStream.ComputeDoubleSize(7, BatteryMass);
      }
      if (hasCreator) {
        // Strings count their UTF-8 byte length, not characters; Creator = "ab" costs 1 + 1 + 2 =
        // 4.
        size += pb::CodedOutputStream.ComputeStringSize(8, Creator);
      }
      if (hasSn) {
        size += pb::CodedOutputStream.ComputeStringSize(9, Sn);
      }
      if (hasRemark) {
        size += pb::CodedOutputStream.ComputeStringSize(10, Remark);
      }
      if (hasTestSn) {
        size += pb::CodedOutputStream.ComputeStringSize(11, TestSn);
      }
      // Unknown fields are counted too, matching what WriteTo emits after the known fields.
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// Every ParseFrom overload merges the input into a fresh Builder and finishes with
    /// BuildParsed, which checks IsInitialized, so input missing a required field raises an error
    /// instead of returning a message.
    /// </summary>
    public static ProtocModify83 ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static ProtocModify83 ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static ProtocModify83 ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static ProtocModify83 ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static ProtocModify83 ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static ProtocModify83 ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static ProtocModify83 ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static ProtocModify83 ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Reads a varint byte count first and then exactly that many bytes as one message, so several
    /// messages can follow each other on one stream.
    /// </summary>
    public static ProtocModify83 ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static ProtocModify83 ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Returns the same instance unchanged; read-only status is tracked by the Builder's
    /// resultIsReadOnly flag, not by the message.
    /// </summary>
    private ProtocModify83 MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    /// <summary>
    /// The new Builder shares this instance until its first change.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(ProtocModify83 prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<ProtocModify83, ProtocModify83.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      /// <summary>
      /// Starts read-only on the shared default, so a Builder that is never changed allocates no
      /// message.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      internal Builder(ProtocModify83 cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result may be shared with DefaultInstance, a prototype or an already built
      /// message; every mutator goes through PrepareBuilder, which copies before writing.
      /// </summary>
      private bool resultIsReadOnly;

      private ProtocModify83 result;

      /// <summary>
      /// Copy-on-write step: swaps in a fresh message and clears the flag before merging, so the
      /// setters MergeFrom calls find a writable result instead of copying again, then copies the
      /// old values over. Later calls just return result.
      /// </summary>
      private ProtocModify83 PrepareBuilder() {
        if (resultIsReadOnly) {
          ProtocModify83 original = result;
          result = new ProtocModify83();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override ProtocModify83 MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Drops all values by pointing back at DefaultInstance; a message already built from this
      /// Builder is untouched.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared by both Builders; a writable one must be copied, or edits
      /// through either Builder would show in the other.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSCS.ProtocModify83.Descriptor; }
      }

      public override ProtocModify83 DefaultInstanceForType {
        get { return ProtocModify83.DefaultInstance; }
      }

      /// <summary>
      /// Freezes the current result and hands it out without checking IsInitialized; a later setter
      /// copies first, so the returned message keeps its values.
      /// </summary>
      public override ProtocModify83 BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Other message types fall back to the library's generic, descriptor-driven merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is ProtocModify83) {
          return MergeFrom((ProtocModify83) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Fields present in other overwrite this Builder's values, absent ones leave them alone, and
      /// unknown fields are combined. E.g. this DevID = 1 and other DevID = 2 gives 2; other
      /// without DevID leaves 1.
      /// </summary>
      public override Builder MergeFrom(ProtocModify83 other) {
        // The reference check against the empty default avoids a needless copy.
        if (other == ProtocModify83.DefaultInstance) return this;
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
        if (other.HasChlID) {
          ChlID = other.ChlID;
        }
        if (other.HasGuid) {
          Guid = other.Guid;
        }
        if (other.HasStepID) {
          StepID = other.StepID;
        }
        if (other.HasBatteryMass) {
          BatteryMass = other.BatteryMass;
        }
        if (other.HasCreator) {
          Creator = other.Creator;
        }
        if (other.HasSn) {
          Sn = other.Sn;
        }
        if (other.HasRemark) {
          Remark = other.Remark;
        }
        if (other.HasTestSn) {
          TestSn = other.TestSn;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the input ends or a group end tag arrives and stores known fields
      /// straight into result, so PrepareBuilder must run first to make result private. A repeated
      /// tag overwrites the earlier value.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        // Created only when the first unknown field shows up, seeded with the unknown fields
        // already held.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a name comes from input that keys fields by name; the name becomes its
          // wire tag through the sorted arrays, e.g. "StepID" gives index 8 and tag 48.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_protocModify83FieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _protocModify83FieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              // Names not in the table are kept as unknown fields, and the loop skips the switch.
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          // Each tag is field << 3 | wire type, so a case pins both field and encoding; a known
          // field arriving with another wire type falls to default and is kept as unknown.
          switch (tag) {
            case 0: {
              // A zero tag without a name is never valid, so parsing stops with an exception.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // Ends this message when it was read as a group, saving the unknown fields collected
              // so far before returning.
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
              // Each Read call stores into the field by ref and returns whether it read a value,
              // which becomes the presence flag.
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
              result.hasChlID = input.ReadInt32(ref result.chlID_);
              break;
            }
            case 42: {
              result.hasGuid = input.ReadBytes(ref result.guid_);
              break;
            }
            case 48: {
              result.hasStepID = input.ReadInt32(ref result.stepID_);
              break;
            }
            case 57: {
              result.hasBatteryMass = input.ReadDouble(ref result.batteryMass_);
              break;
            }
            case 66: {
              result.hasCreator = input.ReadString(ref result.creator_);
              break;
            }
            case 74: {
              result.hasSn = input.ReadString(ref result.sn_);
              break;
            }
            case 82: {
              result.hasRemark = input.ReadString(ref result.remark_);
              break;
            }
            case 90: {
              result.hasTestSn = input.ReadString(ref result.testSn_);
              break;
            }
          }
        }

        // Replaces the unknown fields only if any were met; otherwise the existing ones stay.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasDevType {
        get { return result.hasDevType; }
      }

      /// <summary>
      /// Builder getters read through result without copying; only setters and Clear methods call
      /// PrepareBuilder.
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
      /// Resets both flag and value, so the field is neither written nor counted and IsInitialized
      /// turns false until it is set again.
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

      /// <summary>
      /// UnitID is the one field IsInitialized ignores, so clearing it keeps a complete message
      /// complete.
      /// </summary>
      public Builder ClearUnitID() {
        PrepareBuilder();
        result.hasUnitID = false;
        result.unitID_ = 0;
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

      public Builder SetGuid(pb::ByteString value) {
        // Null is refused before the copy step, so a rejected call leaves the Builder unchanged.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasGuid = true;
        result.guid_ = value;
        return this;
      }

      /// <summary>
      /// Back to the empty ByteString, not null, so the getter stays non-null.
      /// </summary>
      public Builder ClearGuid() {
        PrepareBuilder();
        result.hasGuid = false;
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

      public bool HasBatteryMass {
        get { return result.hasBatteryMass; }
      }

      public double BatteryMass {
        get { return result.BatteryMass; }
        set { SetBatteryMass(value); }
      }

      public Builder SetBatteryMass(double value) {
        PrepareBuilder();
        result.hasBatteryMass = true;
        result.batteryMass_ = value;
        return this;
      }

      public Builder ClearBatteryMass() {
        PrepareBuilder();
        result.hasBatteryMass = false;
        result.batteryMass_ = 0D;
        return this;
      }

      public bool HasCreator {
        get { return result.hasCreator; }
      }

      public string Creator {
        get { return result.Creator; }
        set { SetCreator(value); }
      }

      public Builder SetCreator(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasCreator = true;
        result.creator_ = value;
        return this;
      }

      public Builder ClearCreator() {
        PrepareBuilder();
        result.hasCreator = false;
        result.creator_ = "";
        return this;
      }

      public bool HasSn {
        get { return result.hasSn; }
      }

      public string Sn {
        get { return result.Sn; }
        set { SetSn(value); }
      }

      public Builder SetSn(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasSn = true;
        result.sn_ = value;
        return this;
      }

      public Builder ClearSn() {
        PrepareBuilder();
        result.hasSn = false;
        result.sn_ = "";
        return this;
      }

      public bool HasRemark {
        get { return result.hasRemark; }
      }

      public string Remark {
        get { return result.Remark; }
        set { SetRemark(value); }
      }

      public Builder SetRemark(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasRemark = true;
        result.remark_ = value;
        return this;
      }

      public Builder ClearRemark() {
        PrepareBuilder();
        result.hasRemark = false;
        result.remark_ = "";
        return this;
      }

      public bool HasTestSn {
        get { return result.hasTestSn; }
      }

      public string TestSn {
        get { return result.TestSn; }
        set { SetTestSn(value); }
      }

      public Builder SetTestSn(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasTestSn = true;
        result.testSn_ = value;
        return this;
      }

      public Builder ClearTestSn() {
        PrepareBuilder();
        result.hasTestSn = false;
        result.testSn_ = "";
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
