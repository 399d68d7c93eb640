/*
 * Holds one status record of seventeen integer fields, plus a Builder that creates and edits it
 * and converts it to and from the protocol buffer wire format. Each field has a private value and
 * a has-flag, and only flagged fields are sized, written or merged, so a field set to zero differs
 * from an absent one. Parsing always goes through a Builder: ParseFrom creates one, MergeFrom
 * reads tags into its working instance, and the finished instance is returned. A Builder shares an
 * instance until its first change, when PrepareBuilder copies it, so built messages and the
 * default instance are never edited in place. Writing first computes and caches the byte size,
 * then emits the flagged fields in field-number order and finally any unknown fields kept from
 * parsing.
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
  /// Message ProtocBonStatus81 of ProtocCmd.proto (BTSCS.Proto.ProtocCmd). The project does not carry that .proto file: its fields are the ones
  /// the callers use, with their types, numbered as the descriptor in that holder records them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class ProtocBonStatus81 : pb::GeneratedMessage<ProtocBonStatus81, ProtocBonStatus81.Builder>, ProtoInterface {
    /// <summary>
    /// Shared instance with no has-flags set; every new Builder starts from it, and MergeFrom skips
    /// it by reference comparison because it contributes nothing.
    /// </summary>
    private static readonly ProtocBonStatus81 defaultInstance;

    /// <summary>
    /// Kept in ordinal sort order because the parser finds names with Array.BinarySearch; a name
    /// inserted out of order would make lookups miss and the field would be kept as unknown.
    /// </summary>
    private static readonly string[] _protocBonStatus81FieldNames;

    /// <summary>
    /// Parallel to the names array: entry i is the tag for name i, computed as field number times 8
    /// plus wire type 0 (varint), so "DevType" (field 1) gives 8 and "FireAlarmTemp4" (field 17)
    /// gives 136.
    /// </summary>
    private static readonly uint[] _protocBonStatus81FieldTags;

    static ProtocBonStatus81() {
      // Built before the arrays are filled, which is fine because construction and MakeReadOnly do
      // not touch them.
      defaultInstance = new ProtocBonStatus81().MakeReadOnly();
      _protocBonStatus81FieldNames = new string[] { "BonStatus", "BonType", "DevID", "DevType", "FireAlarmTemp1", "FireAlarmTemp2", "FireAlarmTemp3", "FireAlarmTemp4", "NegativePressure1", "NegativePressure2", "NegativePressure3", "NegativePressure4", "PositivePressure1", "PositivePressure2", "PositivePressure3", "PositivePressure4", "UnitID",  };
      _protocBonStatus81FieldTags = new uint[] { 40, 32, 16, 8, 112, 120, 128, 136, 80, 88, 96, 104, 48, 56, 64, 72, 24,  };
      // Reading ProtocCmd.Descriptor forces that class's static initializer to run, so the
      // descriptor and accessor table returned below exist before first use; the comparison result
      // itself is discarded.
      object.ReferenceEquals(global::BTSCS.Proto.ProtocCmd.Descriptor, null);
    }

    /// <summary>
    /// Private, so instances come only from the default instance or from a Builder, which keeps
    /// built messages unchanged after they are handed out.
    /// </summary>
    private ProtocBonStatus81() { }

    public static ProtocBonStatus81 DefaultInstance {
      get { return defaultInstance; }
    }

    public override ProtocBonStatus81 DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override ProtocBonStatus81 ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      // The descriptor is owned by ProtocCmd; the library uses it for reflection-based work such
      // as merging a message of another type and naming fields in text output.
      get { return global::BTSCS.Proto.ProtocCmd.internal__static_BTSCS_ProtocBonStatus81__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<ProtocBonStatus81, ProtocBonStatus81.Builder> InternalFieldAccessors {
      // Maps each field descriptor to the properties of this class and its Builder, used by the
      // library's reflective field access.
      get { return global::BTSCS.Proto.ProtocCmd.internal__static_BTSCS_ProtocBonStatus81__FieldAccessorTable; }
    }

    /// <summary>
    /// This number forms the wire tag (1 * 8 = 8); it must stay equal to the matching entry of the
    /// tags array, the switch case in MergeFrom and the number passed in WriteTo, or stored and
    /// sent data stop matching.
    /// </summary>
    public const int DevTypeFieldNumber = 1;

    /// <summary>
    /// Set only by parsing, a Builder setter or a merge; DevType reads 0 when the flag is false, so
    /// callers must check HasDevType to tell a sent zero from a missing field.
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

    public const int BonTypeFieldNumber = 4;

    private bool hasBonType;

    private int bonType_ = 0;

    public bool HasBonType {
      get { return hasBonType; }
    }

    public int BonType {
      get { return bonType_; }
    }

    public const int BonStatusFieldNumber = 5;

    private bool hasBonStatus;

    /// <summary>
    /// Unsigned and written as a plain varint, so values 0 through 127 take one byte after the
    /// one-byte tag 40.
    /// </summary>
    private uint bonStatus_ = 0;

    public bool HasBonStatus {
      get { return hasBonStatus; }
    }

    public uint BonStatus {
      get { return bonStatus_; }
    }

    public const int PositivePressure1FieldNumber = 6;

    private bool hasPositivePressure1;

    /// <summary>
    /// The four positive pressures are unsigned, fields 6 to 9 with tags 48, 56, 64 and 72.
    /// </summary>
    private uint positivePressure1_ = 0;

    public bool HasPositivePressure1 {
      get { return hasPositivePressure1; }
    }

    public uint PositivePressure1 {
      get { return positivePressure1_; }
    }

    public const int PositivePressure2FieldNumber = 7;

    private bool hasPositivePressure2;

    private uint positivePressure2_ = 0;

    public bool HasPositivePressure2 {
      get { return hasPositivePressure2; }
    }

    public uint PositivePressure2 {
      get { return positivePressure2_; }
    }

    public const int PositivePressure3FieldNumber = 8;

    private bool hasPositivePressure3;

    private uint positivePressure3_ = 0;

    public bool HasPositivePressure3 {
      get { return hasPositivePressure3; }
    }

    public uint PositivePressure3 {
      get { return positivePressure3_; }
    }

    public const int PositivePressure4FieldNumber = 9;

    private bool hasPositivePressure4;

    private uint positivePressure4_ = 0;

    public bool HasPositivePressure4 {
      get { return hasPositivePressure4; }
    }

    public uint PositivePressure4 {
      get { return positivePressure4_; }
    }

    public const int NegativePressure1FieldNumber = 10;

    private bool hasNegativePressure1;

    /// <summary>
    /// The four negative pressures are signed int32; a negative value is sign-extended to 64 bits
    /// on the wire and always takes 10 bytes after the tag, e.g. -5 costs 1 + 10 = 11 bytes.
    /// </summary>
    private int negativePressure1_ = 0;

    public bool HasNegativePressure1 {
      get { return hasNegativePressure1; }
    }

    public int NegativePressure1 {
      get { return negativePressure1_; }
    }

    public const int NegativePressure2FieldNumber = 11;

    private bool hasNegativePressure2;

    private int negativePressure2_ = 0;

    public bool HasNegativePressure2 {
      get { return hasNegativePressure2; }
    }

    public int NegativePressure2 {
      get { return negativePressure2_; }
    }

    public const int NegativePressure3FieldNumber = 12;

    private bool hasNegativePressure3;

    private int negativePressure3_ = 0;

    public bool HasNegativePressure3 {
      get { return hasNegativePressure3; }
    }

    public int NegativePressure3 {
      get { return negativePressure3_; }
    }

    public const int NegativePressure4FieldNumber = 13;

    private bool hasNegativePressure4;

    private int negativePressure4_ = 0;

    public bool HasNegativePressure4 {
      get { return hasNegativePressure4; }
    }

    public int NegativePressure4 {
      get { return negativePressure4_; }
    }

    public const int FireAlarmTemp1FieldNumber = 14;

    private bool hasFireAlarmTemp1;

    /// <summary>
    /// Fields 14 and 15 have one-byte tags (112 and 120), while fields 16 and 17 have tags 128 and
    /// 136, which need two varint bytes each.
    /// </summary>
    private uint fireAlarmTemp1_ = 0;

    public bool HasFireAlarmTemp1 {
      get { return hasFireAlarmTemp1; }
    }

    public uint FireAlarmTemp1 {
      get { return fireAlarmTemp1_; }
    }

    public const int FireAlarmTemp2FieldNumber = 15;

    private bool hasFireAlarmTemp2;

    private uint fireAlarmTemp2_ = 0;

    public bool HasFireAlarmTemp2 {
      get { return hasFireAlarmTemp2; }
    }

    public uint FireAlarmTemp2 {
      get { return fireAlarmTemp2_; }
    }

    public const int FireAlarmTemp3FieldNumber = 16;

    private bool hasFireAlarmTemp3;

    private uint fireAlarmTemp3_ = 0;

    public bool HasFireAlarmTemp3 {
      get { return hasFireAlarmTemp3; }
    }

    public uint FireAlarmTemp3 {
      get { return fireAlarmTemp3_; }
    }

    public const int FireAlarmTemp4FieldNumber = 17;

    private bool hasFireAlarmTemp4;

    private uint fireAlarmTemp4_ = 0;

    public bool HasFireAlarmTemp4 {
      get { return hasFireAlarmTemp4; }
    }

    public uint FireAlarmTemp4 {
      get { return fireAlarmTemp4_; }
    }

    public override bool IsInitialized {
      get {
        // Always true: no combination of present or absent fields makes the message incomplete, so
        // building and parsing never fail on that check.
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills the size cache before writing, so a later SerializedSize read returns at once.
      CalcSerializedSize();
      // Each write passes the field number and its name from the sorted array; the index is the
      // name's sorted position, not the field number, e.g. UnitID (field 3) sits at index 16
      // because it sorts last. Binary output uses only the number.
      string[] field_names = _protocBonStatus81FieldNames;
      if (hasDevType) {
        output.WriteInt32(1, field_names[3], DevType);
      }
      if (hasDevID) {
        output.WriteInt32(2, field_names[2], DevID);
      }
      if (hasUnitID) {
        output.WriteInt32(3, field_names[16], UnitID);
      }
      if (hasBonType) {
        output.WriteInt32(4, field_names[1], BonType);
      }
      if (hasBonStatus) {
        output.WriteUInt32(5, field_names[0], BonStatus);
      }
      if (hasPositivePressure1) {
        output.WriteUInt32(6, field_names[12], PositivePressure1);
      }
      if (hasPositivePressure2) {
        output.WriteUInt32(7, field_names[13], PositivePressure2);
      }
      if (hasPositivePressure3) {
        output.WriteUInt32(8, field_names[14], PositivePressure3);
      }
      if (hasPositivePressure4) {
        output.WriteUInt32(9, field_names[15], PositivePressure4);
      }
      if (hasNegativePressure1) {
        output.WriteInt32(10, field_names[8], NegativePressure1);
      }
      if (hasNegativePressure2) {
        output.WriteInt32(11, field_names[9], NegativePressure2);
      }
      if (hasNegativePressure3) {
        output.WriteInt32(12, field_names[10], NegativePressure3);
      }
      if (hasNegativePressure4) {
        output.WriteInt32(13, field_names[11], NegativePressure4);
      }
      if (hasFireAlarmTemp1) {
        output.WriteUInt32(14, field_names[4], FireAlarmTemp1);
      }
      if (hasFireAlarmTemp2) {
        output.WriteUInt32(15, field_names[5], FireAlarmTemp2);
      }
      if (hasFireAlarmTemp3) {
        output.WriteUInt32(16, field_names[6], FireAlarmTemp3);
      }
      if (hasFireAlarmTemp4) {
        output.WriteUInt32(17, field_names[7], FireAlarmTemp4);
      }
      // Fields this class did not recognize while parsing are written back after the known ones,
      // so a parse and write round trip does not drop them.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 marks "not yet computed"; 0 cannot be the marker because a message with no flagged fields
    /// and no unknown fields really has size 0.
    /// </summary>
    private int memoizedSerializedSize = -1;

    public override int SerializedSize {
      get {
        // The cache is valid because a built instance's fields never change afterwards; Builders
        // copy before editing.
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        return CalcSerializedSize();
      }
    }

    /// <summary>
    /// Sums tag plus value size for each flagged field. For example, DevType = 1 and FireAlarmTemp3
    /// = 0 give (1 tag byte + 1 value byte) + (2 tag bytes + 1 value byte) = 5, and the total is
    /// stored in the cache.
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
      if (hasBonType) {
        size += pb::CodedOutputStream.ComputeInt32Size(4, BonType);
      }
      if (hasBonStatus) {
        size += pb::CodedOutputStream.ComputeUInt32Size(5, BonStatus);
      }
      if (hasPositivePressure1) {
        size += pb::CodedOutputStream.ComputeUInt32Size(6, PositivePressure1);
      }
      if (hasPositivePressure2) {
        size += pb::CodedOutputStream.ComputeUInt32Size(7, PositivePressure2);
      }
      if (hasPositivePressure3) {
        size += pb::CodedOutputStream.ComputeUInt32Size(8, PositivePressure3);
      }
      if (hasPositivePressure4) {
        size += pb::CodedOutputStream.ComputeUInt32Size(9, PositivePressure4);
      }
      if (hasNegativePressure1) {
        size += pb::CodedOutputStream.ComputeInt32Size(10, NegativePressure1);
      }
      if (hasNegativePressure2) {
        size += pb::CodedOutputStream.ComputeInt32Size(11, NegativePressure2);
      }
      if (hasNegativePressure3) {
        size += pb::CodedOutputStream.ComputeInt32Size(12, NegativePressure3);
      }
      if (hasNegativePressure4) {
        size += pb::CodedOutputStream.ComputeInt32Size(13, NegativePressure4);
      }
      if (hasFireAlarmTemp1) {
        size += pb::CodedOutputStream.ComputeUInt32Size(14, FireAlarmTemp1);
      }
      if (hasFireAlarmTemp2) {
        size += pb::CodedOutputStream.ComputeUInt32Size(15, FireAlarmTemp2);
      }
      if (hasFireAlarmTemp3) {
        size += pb::CodedOutputStream.ComputeUInt32Size(16, FireAlarmTemp3);
      }
      if (hasFireAlarmTemp4) {
        size += pb::CodedOutputStream.ComputeUInt32Size(17, FireAlarmTemp4);
      }
      // Unknown fields count toward the size, matching what WriteTo emits.
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    public static ProtocBonStatus81 ParseFrom(pb::ByteString data) {
      // All ParseFrom overloads follow one path: a fresh Builder merges the input, then
      // BuildParsed returns the finished instance. Malformed input, such as tag 0, throws from
      // MergeFrom.
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static ProtocBonStatus81 ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      // The extension registry is passed through to MergeFrom, which hands it to ParseUnknownField
      // for tags it does not handle itself.
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static ProtocBonStatus81 ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static ProtocBonStatus81 ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static ProtocBonStatus81 ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static ProtocBonStatus81 ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static ProtocBonStatus81 ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static ProtocBonStatus81 ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static ProtocBonStatus81 ParseDelimitedFrom(global::System.IO.Stream input) {
      // Reads a varint length prefix first and then only that many bytes, so several messages can
      // be read one after another from one stream.
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static ProtocBonStatus81 ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Returns the same instance unchanged; read-only behaviour is kept by the Builder's
    /// resultIsReadOnly flag, not by any state in the message.
    /// </summary>
    private ProtocBonStatus81 MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    /// <summary>
    /// The new Builder shares this instance and only copies it on its first change, so this message
    /// stays unchanged.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    /// <summary>
    /// Same sharing as ToBuilder: no copy is made until a setter, Clear method or merge calls
    /// PrepareBuilder.
    /// </summary>
    public static Builder CreateBuilder(ProtocBonStatus81 prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<ProtocBonStatus81, ProtocBonStatus81.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      public Builder() {
        // Starts from the shared default instance, marked read-only so the first change copies it
        // instead of editing the default.
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      internal Builder(ProtocBonStatus81 cloneFrom) {
        // Shares cloneFrom instead of copying it; the flag makes the first change copy it, so the
        // caller's message is never altered.
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result may be seen outside this Builder (the default instance, a source
      /// message, or an instance already returned by BuildPartial) and so must not be written to.
      /// </summary>
      private bool resultIsReadOnly;

      private ProtocBonStatus81 result;

      /// <summary>
      /// Copy-on-write step every mutating method calls first: on the first change it swaps in a
      /// fresh instance and merges the shared one into it, field by field and including unknown
      /// fields. Later calls find the flag false and return the private instance directly.
      /// </summary>
      private ProtocBonStatus81 PrepareBuilder() {
        if (resultIsReadOnly) {
          ProtocBonStatus81 original = result;
          result = new ProtocBonStatus81();
          resultIsReadOnly = false;
          // resultIsReadOnly is cleared before this merge because MergeFrom calls PrepareBuilder
          // itself; with the flag still set it would recurse into another copy.
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override ProtocBonStatus81 MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        // Drops all values by pointing back at the default instance, without allocating; the next
        // change copies the default as usual.
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      public override Builder Clone() {
        // A shared instance can be shared again cheaply; a private one that is still being edited
        // must be copied, or both Builders would change the same object.
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSCS.ProtocBonStatus81.Descriptor; }
      }

      public override ProtocBonStatus81 DefaultInstanceForType {
        get { return ProtocBonStatus81.DefaultInstance; }
      }

      public override ProtocBonStatus81 BuildPartial() {
        // Returning an instance that is already shared costs nothing; otherwise the private
        // instance is handed out, and setting the flag makes any later change on this Builder copy
        // it first.
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        // A message of this exact type uses the direct field copy; any other message goes to the
        // library's reflection merge through the descriptors.
        if (other is ProtocBonStatus81) {
          return MergeFrom((ProtocBonStatus81) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(ProtocBonStatus81 other) {
        // The reference check avoids an unneeded copy-on-write when merging the empty default.
        if (other == ProtocBonStatus81.DefaultInstance) return this;
        PrepareBuilder();
        // Only fields flagged in other are copied, and they overwrite this Builder's values;
        // unflagged fields here stay as they were. A flagged zero in other still overwrites, e.g.
        // a local DevID 7 becomes 0 if other has DevID 0 flagged.
        if (other.HasDevType) {
          DevType = other.DevType;
        }
        if (other.HasDevID) {
          DevID = other.DevID;
        }
        if (other.HasUnitID) {
          UnitID = other.UnitID;
        }
        if (other.HasBonType) {
          BonType = other.BonType;
        }
        if (other.HasBonStatus) {
          BonStatus = other.BonStatus;
        }
        if (other.HasPositivePressure1) {
          PositivePressure1 = other.PositivePressure1;
        }
        if (other.HasPositivePressure2) {
          PositivePressure2 = other.PositivePressure2;
        }
        if (other.HasPositivePressure3) {
          PositivePressure3 = other.PositivePressure3;
        }
        if (other.HasPositivePressure4) {
          PositivePressure4 = other.PositivePressure4;
        }
        if (other.HasNegativePressure1) {
          NegativePressure1 = other.NegativePressure1;
        }
        if (other.HasNegativePressure2) {
          NegativePressure2 = other.NegativePressure2;
        }
        if (other.HasNegativePressure3) {
          NegativePressure3 = other.NegativePressure3;
        }
        if (other.HasNegativePressure4) {
          NegativePressure4 = other.NegativePressure4;
        }
        if (other.HasFireAlarmTemp1) {
          FireAlarmTemp1 = other.FireAlarmTemp1;
        }
        if (other.HasFireAlarmTemp2) {
          FireAlarmTemp2 = other.FireAlarmTemp2;
        }
        if (other.HasFireAlarmTemp3) {
          FireAlarmTemp3 = other.FireAlarmTemp3;
        }
        if (other.HasFireAlarmTemp4) {
          FireAlarmTemp4 = other.FireAlarmTemp4;
        }
        // Unknown fields from both sides are combined rather than replaced.
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        // Copies a shared instance before the loop, because the cases below write straight into
        // result's private fields and must never touch a shared instance.
        PrepareBuilder();
        // Created only on the first unknown field, seeded from the existing unknown fields so
        // parsing adds to them instead of replacing them.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        // Reads until ReadTag returns false at the end of input; a repeated field number
        // overwrites the earlier value, so the last occurrence wins.
        while (input.ReadTag(out tag, out field_name)) {
          // Tag 0 with a name comes from inputs that identify fields by name; the name is mapped
          // to its binary tag so the same switch handles both kinds.
          if(tag == 0 && field_name != null) {
            // Ordinal comparison matches the sort order of the names array; a negative result
            // means the name is not a field of this message.
            int field_ordinal = global::System.Array.BinarySearch(_protocBonStatus81FieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _protocBonStatus81FieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              // An unmatched name is stored as an unknown field, and continue skips the switch,
              // which would otherwise throw on tag 0.
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            case 0: {
              // Tag 0 without a usable name is not a valid field key in binary data, so parsing
              // stops with an exception.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // Reaching an end-group tag means this message was nested as a group and its end is
              // reached; pending unknown fields are saved before the early return.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              // Any other tag, including a known number with another wire type, is kept as
              // unknown; e.g. field 1 sent length-delimited has tag 10, not 8, so it lands here
              // rather than in DevType.
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              // The read fills the value in place and its return value becomes the has-flag, so a
              // successful read marks the field present even if its value is 0.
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
              result.hasBonType = input.ReadInt32(ref result.bonType_);
              break;
            }
            case 40: {
              result.hasBonStatus = input.ReadUInt32(ref result.bonStatus_);
              break;
            }
            case 48: {
              result.hasPositivePressure1 = input.ReadUInt32(ref result.positivePressure1_);
              break;
            }
            case 56: {
              result.hasPositivePressure2 = input.ReadUInt32(ref result.positivePressure2_);
              break;
            }
            case 64: {
              result.hasPositivePressure3 = input.ReadUInt32(ref result.positivePressure3_);
              break;
            }
            case 72: {
              result.hasPositivePressure4 = input.ReadUInt32(ref result.positivePressure4_);
              break;
            }
            case 80: {
              result.hasNegativePressure1 = input.ReadInt32(ref result.negativePressure1_);
              break;
            }
            case 88: {
              result.hasNegativePressure2 = input.ReadInt32(ref result.negativePressure2_);
              break;
            }
            case 96: {
              result.hasNegativePressure3 = input.ReadInt32(ref result.negativePressure3_);
              break;
            }
            case 104: {
              result.hasNegativePressure4 = input.ReadInt32(ref result.negativePressure4_);
              break;
            }
            case 112: {
              result.hasFireAlarmTemp1 = input.ReadUInt32(ref result.fireAlarmTemp1_);
              break;
            }
            case 120: {
              result.hasFireAlarmTemp2 = input.ReadUInt32(ref result.fireAlarmTemp2_);
              break;
            }
            // Tags 128 and 136 belong to fields 16 and 17; they are the values ReadTag returns
            // once it has decoded the two-byte varint.
            case 128: {
              result.hasFireAlarmTemp3 = input.ReadUInt32(ref result.fireAlarmTemp3_);
              break;
            }
            case 136: {
              result.hasFireAlarmTemp4 = input.ReadUInt32(ref result.fireAlarmTemp4_);
              break;
            }
          }
        }

        // Stores the collected unknown fields when the input ends normally; the end-group path
        // above does the same before returning.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasDevType {
        // Read straight from result without PrepareBuilder, so reading never causes a copy.
        get { return result.hasDevType; }
      }

      public int DevType {
        get { return result.DevType; }
        set { SetDevType(value); }
      }

      /// <summary>
      /// Copies a shared instance first, then sets the flag and value together, so the field is
      /// written even when the value is 0.
      /// </summary>
      public Builder SetDevType(int value) {
        PrepareBuilder();
        result.hasDevType = true;
        result.devType_ = value;
        return this;
      }

      /// <summary>
      /// Resets the value to 0 and clears the flag, so the field is left out of size, output and
      /// merges, unlike SetDevType(0).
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

      public bool HasBonType {
        get { return result.hasBonType; }
      }

      public int BonType {
        get { return result.BonType; }
        set { SetBonType(value); }
      }

      public Builder SetBonType(int value) {
        PrepareBuilder();
        result.hasBonType = true;
        result.bonType_ = value;
        return this;
      }

      public Builder ClearBonType() {
        PrepareBuilder();
        result.hasBonType = false;
        result.bonType_ = 0;
        return this;
      }

      public bool HasBonStatus {
        get { return result.hasBonStatus; }
      }

      public uint BonStatus {
        get { return result.BonStatus; }
        set { SetBonStatus(value); }
      }

      /// <summary>
      /// Unsigned setters take uint, so the whole range 0 to 4294967295 is accepted; values above
      /// 127 simply need more varint bytes.
      /// </summary>
      public Builder SetBonStatus(uint value) {
        PrepareBuilder();
        result.hasBonStatus = true;
        result.bonStatus_ = value;
        return this;
      }

      public Builder ClearBonStatus() {
        PrepareBuilder();
        result.hasBonStatus = false;
        result.bonStatus_ = 0;
        return this;
      }

      public bool HasPositivePressure1 {
        get { return result.hasPositivePressure1; }
      }

      public uint PositivePressure1 {
        get { return result.PositivePressure1; }
        set { SetPositivePressure1(value); }
      }

      public Builder SetPositivePressure1(uint value) {
        PrepareBuilder();
        result.hasPositivePressure1 = true;
        result.positivePressure1_ = value;
        return this;
      }

      public Builder ClearPositivePressure1() {
        PrepareBuilder();
        result.hasPositivePressure1 = false;
        result.positivePressure1_ = 0;
        return this;
      }

      public bool HasPositivePressure2 {
        get { return result.hasPositivePressure2; }
      }

      public uint PositivePressure2 {
        get { return result.PositivePressure2; }
        set { SetPositivePressure2(value); }
      }

      public Builder SetPositivePressure2(uint value) {
        PrepareBuilder();
        result.hasPositivePressure2 = true;
        result.positivePressure2_ = value;
        return this;
      }

      public Builder ClearPositivePressure2() {
        PrepareBuilder();
        result.hasPositivePressure2 = false;
        result.positivePressure2_ = 0;
        return this;
      }

      public bool HasPositivePressure3 {
        get { return result.hasPositivePressure3; }
      }

      public uint PositivePressure3 {
        get { return result.PositivePressure3; }
        set { SetPositivePressure3(value); }
      }

      public Builder SetPositivePressure3(uint value) {
        PrepareBuilder();
        result.hasPositivePressure3 = true;
        result.positivePressure3_ = value;
        return this;
      }

      public Builder ClearPositivePressure3() {
        PrepareBuilder();
        result.hasPositivePressure3 = false;
        result.positivePressure3_ = 0;
        return this;
      }

      public bool HasPositivePressure4 {
        get { return result.hasPositivePressure4; }
      }

      public uint PositivePressure4 {
        get { return result.PositivePressure4; }
        set { SetPositivePressure4(value); }
      }

      public Builder SetPositivePressure4(uint value) {
        PrepareBuilder();
        result.hasPositivePressure4 = true;
        result.positivePressure4_ = value;
        return this;
      }

      public Builder ClearPositivePressure4() {
        PrepareBuilder();
        result.hasPositivePressure4 = false;
        result.positivePressure4_ = 0;
        return this;
      }

      public bool HasNegativePressure1 {
        get { return result.hasNegativePressure1; }
      }

      public int NegativePressure1 {
        get { return result.NegativePressure1; }
        set { SetNegativePressure1(value); }
      }

      /// <summary>
      /// Accepts any int; negative values are legal but cost 10 bytes on the wire, as in the size
      /// example above.
      /// </summary>
      public Builder SetNegativePressure1(int value) {
        PrepareBuilder();
        result.hasNegativePressure1 = true;
        result.negativePressure1_ = value;
        return this;
      }

      public Builder ClearNegativePressure1() {
        PrepareBuilder();
        result.hasNegativePressure1 = false;
        result.negativePressure1_ = 0;
        return this;
      }

      public bool HasNegativePressure2 {
        get { return result.hasNegativePressure2; }
      }

      public int NegativePressure2 {
        get { return result.NegativePressure2; }
        set { SetNegativePressure2(value); }
      }

      public Builder SetNegativePressure2(int value) {
        PrepareBuilder();
        result.hasNegativePressure2 = true;
        result.negativePressure2_ = value;
        return this;
      }

      public Builder ClearNegativePressure2() {
        PrepareBuilder();
        result.hasNegativePressure2 = false;
        result.negativePressure2_ = 0;
        return this;
      }

      public bool HasNegativePressure3 {
        get { return result.hasNegativePressure3; }
      }

      public int NegativePressure3 {
        get { return result.NegativePressure3; }
        set { SetNegativePressure3(value); }
      }

      public Builder SetNegativePressure3(int value) {
        PrepareBuilder();
        result.hasNegativePressure3 = true;
        result.negativePressure3_ = value;
        return this;
      }

      public Builder ClearNegativePressure3() {
        PrepareBuilder();
        result.hasNegativePressure3 = false;
        result.negativePressure3_ = 0;
        return this;
      }

      public bool HasNegativePressure4 {
        get { return result.hasNegativePressure4; }
      }

      public int NegativePressure4 {
        get { return result.NegativePressure4; }
        set { SetNegativePressure4(value); }
      }

      public Builder SetNegativePressure4(int value) {
        PrepareBuilder();
        result.hasNegativePressure4 = true;
        result.negativePressure4_ = value;
        return this;
      }

      public Builder ClearNegativePressure4() {
        PrepareBuilder();
        result.hasNegativePressure4 = false;
        result.negativePressure4_ = 0;
        return this;
      }

      public bool HasFireAlarmTemp1 {
        get { return result.hasFireAlarmTemp1; }
      }

      public uint FireAlarmTemp1 {
        get { return result.FireAlarmTemp1; }
        set { SetFireAlarmTemp1(value); }
      }

      /// <summary>
      /// Same copy-then-set pattern as the other setters; it returns this so calls can be chained
      /// before Build.
      /// </summary>
      public Builder SetFireAlarmTemp1(uint value) {
        PrepareBuilder();
        result.hasFireAlarmTemp1 = true;
        result.fireAlarmTemp1_ = value;
        return this;
      }

      public Builder ClearFireAlarmTemp1() {
        PrepareBuilder();
        result.hasFireAlarmTemp1 = false;
        result.fireAlarmTemp1_ = 0;
        return this;
      }

      public bool HasFireAlarmTemp2 {
        get { return result.hasFireAlarmTemp2; }
      }

      public uint FireAlarmTemp2 {
        get { return result.FireAlarmTemp2; }
        set { SetFireAlarmTemp2(value); }
      }

      public Builder SetFireAlarmTemp2(uint value) {
        PrepareBuilder();
        result.hasFireAlarmTemp2 = true;
        result.fireAlarmTemp2_ = value;
        return this;
      }

      public Builder ClearFireAlarmTemp2() {
        PrepareBuilder();
        result.hasFireAlarmTemp2 = false;
        result.fireAlarmTemp2_ = 0;
        return this;
      }

      public bool HasFireAlarmTemp3 {
        get { return result.hasFireAlarmTemp3; }
      }

      public uint FireAlarmTemp3 {
        get { return result.FireAlarmTemp3; }
        set { SetFireAlarmTemp3(value); }
      }

      public Builder SetFireAlarmTemp3(uint value) {
        PrepareBuilder();
        result.hasFireAlarmTemp3 = true;
        result.fireAlarmTemp3_ = value;
        return this;
      }

      public Builder ClearFireAlarmTemp3() {
        PrepareBuilder();
        result.hasFireAlarmTemp3 = false;
        result.fireAlarmTemp3_ = 0;
        return this;
      }

      public bool HasFireAlarmTemp4 {
        get { return result.hasFireAlarmTemp4; }
      }

      public uint FireAlarmTemp4 {
        get { return result.FireAlarmTemp4; }
        set { SetFireAlarmTemp4(value); }
      }

      /// <summary>
      /// Field 17 is the last field; its two-byte tag is counted in CalcSerializedSize once this
      /// flag is set.
      /// </summary>
      public Builder SetFireAlarmTemp4(uint value) {
        PrepareBuilder();
        result.hasFireAlarmTemp4 = true;
        result.fireAlarmTemp4_ = value;
        return this;
      }

      /// <summary>
      /// After this call HasFireAlarmTemp4 is false and a following build omits field 17, while
      /// other fields keep their values.
      /// </summary>
      public Builder ClearFireAlarmTemp4() {
        PrepareBuilder();
        result.hasFireAlarmTemp4 = false;
        result.fireAlarmTemp4_ = 0;
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
