/*
 * Carries five unsigned identifiers, UnitID, ChlID, AuxID, RealChlID and ChlType, between this
 * program and protocol buffer bytes using the Google.ProtocolBuffers runtime. Reading goes through
 * the nested Builder, whose MergeFrom loop matches each wire tag to one field and stores
 * unrecognized ones as unknown fields; writing walks the fields in number order and emits only
 * those whose has-flag is set. The Builder works on a private copy of the message and marks it
 * read-only on build, so a built message is not changed by later builder calls. Descriptor and
 * accessor tables come from the DevInfo83 class, which the static constructor makes initialize
 * first.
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
  /// Message TProtoChlMap83 of DevInfo83.proto (BTSPLUS.Proto.DevInfo83), fields and numbers as its embedded descriptor gives them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoChlMap83 : pb::GeneratedMessage<TProtoChlMap83, TProtoChlMap83.Builder>, ProtoInterface {
    /// <summary>
    /// Empty message shared by DefaultInstance, new Builders and Clear; merges compare against it
    /// by reference.
    /// </summary>
    private static readonly TProtoChlMap83 defaultInstance;

    /// <summary>
    /// Names sorted ordinally (ChlID before ChlType since 'I' precedes 'T'), as Array.BinarySearch
    /// in the parse loop requires; adding a field means inserting its name in order and its tag at
    /// the same index.
    /// </summary>
    private static readonly string[] _tProtoChlMap83FieldNames;

    private static readonly uint[] _tProtoChlMap83FieldTags;

    static TProtoChlMap83() {
      defaultInstance = new TProtoChlMap83().MakeReadOnly();
      _tProtoChlMap83FieldNames = new string[] { "AuxID", "ChlID", "ChlType", "RealChlID", "UnitID",  };
      // Tags parallel to the names: all five fields are varints, so each tag is the field number
      // times 8, e.g. AuxID, field 3, is 24 and UnitID, field 1, is 8.
      _tProtoChlMap83FieldTags = new uint[] { 24, 16, 40, 32, 8,  };
      // Touching DevInfo83.Descriptor runs that class's static setup before anything reads the
      // descriptor fields below; the comparison's result is unused.
      object.ReferenceEquals(global::BTSPLUS.Proto.DevInfo83.Descriptor, null);
    }

    /// <summary>
    /// Only the static initializer and the Builder create instances.
    /// </summary>
    private TProtoChlMap83() { }

    public static TProtoChlMap83 DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoChlMap83 DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoChlMap83 ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.Proto.DevInfo83.internal__static_BTSPLUS_TProtoChlMap83__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoChlMap83, TProtoChlMap83.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.Proto.DevInfo83.internal__static_BTSPLUS_TProtoChlMap83__FieldAccessorTable; }
    }

    public const int UnitIDFieldNumber = 1;

    /// <summary>
    /// Distinguishes an absent UnitID from one sent as 0; unitID_ alone cannot, since both read as
    /// 0.
    /// </summary>
    private bool hasUnitID;

    private uint unitID_ = 0;

    public bool HasUnitID {
      get { return hasUnitID; }
    }

    [global::System.CLSCompliant(false)]
    public uint UnitID {
      get { return unitID_; }
    }

    public const int ChlIDFieldNumber = 2;

    private bool hasChlID;

    private uint chlID_ = 0;

    public bool HasChlID {
      get { return hasChlID; }
    }

    [global::System.CLSCompliant(false)]
    public uint ChlID {
      get { return chlID_; }
    }

    public const int AuxIDFieldNumber = 3;

    private bool hasAuxID;

    private uint auxID_ = 0;

    public bool HasAuxID {
      get { return hasAuxID; }
    }

    [global::System.CLSCompliant(false)]
    public uint AuxID {
      get { return auxID_; }
    }

    public const int RealChlIDFieldNumber = 4;

    private bool hasRealChlID;

    private uint realChlID_ = 0;

    public bool HasRealChlID {
      get { return hasRealChlID; }
    }

    [global::System.CLSCompliant(false)]
    public uint RealChlID {
      get { return realChlID_; }
    }

    public const int ChlTypeFieldNumber = 5;

    private bool hasChlType;

    private uint chlType_ = 0;

    public bool HasChlType {
      get { return hasChlType; }
    }

    [global::System.CLSCompliant(false)]
    public uint ChlType {
      get { return chlType_; }
    }

    public override bool IsInitialized {
      get {
        // There are no required fields, so every instance, even an empty one, passes completeness
        // checks.
        return true;
      }
    }

    /// <summary>
    /// Writes fields by number 1 to 5 while the names array is alphabetical, hence UnitID takes
    /// name index 4 and AuxID index 0.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Computing the size first caches it in memoizedSerializedSize before output begins.
      CalcSerializedSize();
      string[] field_names = _tProtoChlMap83FieldNames;
      if (hasUnitID) {
        output.WriteUInt32(1, field_names[4], UnitID);
      }
      if (hasChlID) {
        output.WriteUInt32(2, field_names[1], ChlID);
      }
      if (hasAuxID) {
        output.WriteUInt32(3, field_names[0], AuxID);
      }
      if (hasRealChlID) {
        output.WriteUInt32(4, field_names[3], RealChlID);
      }
      if (hasChlType) {
        output.WriteUInt32(5, field_names[2], ChlType);
      }
      // Unknown fields picked up while parsing are written after the known ones, so data from
      // newer senders survives a read and write.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// Cache for SerializedSize; -1 means not computed yet, and once filled it is returned without
    /// recalculation.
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
    /// Example: UnitID = 1 and ChlID = 200 set, others unset, gives 1 + 1 bytes for UnitID plus 1 +
    /// 2 for ChlID (200 needs two varint bytes), 5 bytes before unknown fields; the sum is cached.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasUnitID) {
        size += pb::CodedOutputStream.ComputeUInt32Size(1, UnitID);
      }
      if (hasChlID) {
        size += pb::CodedOutputStream.ComputeUInt32Size(2, ChlID);
      }
      if (hasAuxID) {
        size += pb::CodedOutputStream.ComputeUInt32Size(3, AuxID);
      }
      if (hasRealChlID) {
        size += pb::CodedOutputStream.ComputeUInt32Size(4, RealChlID);
      }
      if (hasChlType) {
        size += pb::CodedOutputStream.ComputeUInt32Size(5, ChlType);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    public static TProtoChlMap83 ParseFrom(pb::ByteString data) {
      // All ParseFrom overloads create a Builder, merge the whole input into it and return its
      // instance through BuildParsed; the extension-registry forms pass the registry on to
      // unknown-field parsing.
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoChlMap83 ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoChlMap83 ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoChlMap83 ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoChlMap83 ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoChlMap83 ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TProtoChlMap83 ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoChlMap83 ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TProtoChlMap83 ParseDelimitedFrom(global::System.IO.Stream input) {
      // Reads a length prefix first, so only one message is taken from a stream that holds
      // several.
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static TProtoChlMap83 ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Makes no change to the instance; the Builder's resultIsReadOnly flag alone keeps later
    /// writes off it.
    /// </summary>
    private TProtoChlMap83 MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    /// <summary>
    /// Starts a Builder on this very instance; its first change makes a copy, so this message stays
    /// as it is.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(TProtoChlMap83 prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoChlMap83, TProtoChlMap83.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      public Builder() {
        // Begins on the shared empty instance, flagged read-only so it is never written.
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      internal Builder(TProtoChlMap83 cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// When true, result may be the default instance or a message already returned by
      /// BuildPartial, and must be copied before any write.
      /// </summary>
      private bool resultIsReadOnly;

      private TProtoChlMap83 result;

      /// <summary>
      /// On the first write after construction, Clear or build, replaces result with a new instance
      /// holding the same field values; resultIsReadOnly is cleared before MergeFrom so the nested
      /// PrepareBuilder call returns straight away.
      /// </summary>
      private TProtoChlMap83 PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoChlMap83 original = result;
          result = new TProtoChlMap83();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      /// <summary>
      /// Base-class operations get the instance through PrepareBuilder, so they too work on a
      /// private copy.
      /// </summary>
      protected override TProtoChlMap83 MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        // Points back at the default instance instead of resetting fields in place, which would
        // alter a message already built from this builder.
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      public override Builder Clone() {
        // A read-only instance can be shared by both builders because each copies before writing;
        // a writable one is copied into the new builder.
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.TProtoChlMap83.Descriptor; }
      }

      public override TProtoChlMap83 DefaultInstanceForType {
        get { return TProtoChlMap83.DefaultInstance; }
      }

      /// <summary>
      /// Returns result and marks it read-only, so later setters on this builder copy it first;
      /// repeated calls without changes return the same instance.
      /// </summary>
      public override TProtoChlMap83 BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        // Other message types fall back to the base class merge.
        if (other is TProtoChlMap83) {
          return MergeFrom((TProtoChlMap83) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(TProtoChlMap83 other) {
        // Merging the default instance would set nothing, so it returns before copying.
        if (other == TProtoChlMap83.DefaultInstance) return this;
        PrepareBuilder();
        // Each field is taken from other only when other has it set, through the public setters,
        // which also set the has-flags; fields other lacks keep their current values.
        if (other.HasUnitID) {
          UnitID = other.UnitID;
        }
        if (other.HasChlID) {
          ChlID = other.ChlID;
        }
        if (other.HasAuxID) {
          AuxID = other.AuxID;
        }
        if (other.HasRealChlID) {
          RealChlID = other.RealChlID;
        }
        if (other.HasChlType) {
          ChlType = other.ChlType;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        // Built lazily from the current unknown fields the first time an unknown tag appears, and
        // stored back only at the end or on an end-group tag.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // Name-keyed input: a tag of 0 with a name is turned into the numeric tag from the
          // parallel arrays; unknown names are kept as unknown fields and the loop moves on.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoChlMap83FieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoChlMap83FieldTags[field_ordinal];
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
              // A zero tag with no name cannot be a field, so the input is rejected.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // Ends the message early when it is embedded as a group and the closing tag is
              // reached.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // Unrecognized tags, or a known field number with a wire type other than varint, are
              // kept rather than dropped.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              // ReadUInt32 reports whether it read a value and that result becomes the has-flag; a
              // repeated tag overwrites the earlier value.
              result.hasUnitID = input.ReadUInt32(ref result.unitID_);
              break;
            }
            case 16: {
              result.hasChlID = input.ReadUInt32(ref result.chlID_);
              break;
            }
            case 24: {
              result.hasAuxID = input.ReadUInt32(ref result.auxID_);
              break;
            }
            case 32: {
              result.hasRealChlID = input.ReadUInt32(ref result.realChlID_);
              break;
            }
            case 40: {
              result.hasChlType = input.ReadUInt32(ref result.chlType_);
              break;
            }
          }
        }

        // End of input: keep any unknown fields collected.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasUnitID {
        get { return result.hasUnitID; }
      }

      [global::System.CLSCompliant(false)]
      public uint UnitID {
        get { return result.UnitID; }
        set { SetUnitID(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetUnitID(uint value) {
        PrepareBuilder();
        // Sets the flag with the value, so UnitID is written even when it is 0.
        result.hasUnitID = true;
        result.unitID_ = value;
        return this;
      }

      public Builder ClearUnitID() {
        PrepareBuilder();
        // Clearing unsets the flag and restores 0, leaving UnitID out of serialization.
        result.hasUnitID = false;
        result.unitID_ = 0;
        return this;
      }

      public bool HasChlID {
        get { return result.hasChlID; }
      }

      [global::System.CLSCompliant(false)]
      public uint ChlID {
        get { return result.ChlID; }
        set { SetChlID(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetChlID(uint value) {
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

      public bool HasAuxID {
        get { return result.hasAuxID; }
      }

      [global::System.CLSCompliant(false)]
      public uint AuxID {
        get { return result.AuxID; }
        set { SetAuxID(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetAuxID(uint value) {
        PrepareBuilder();
        result.hasAuxID = true;
        result.auxID_ = value;
        return this;
      }

      public Builder ClearAuxID() {
        PrepareBuilder();
        result.hasAuxID = false;
        result.auxID_ = 0;
        return this;
      }

      public bool HasRealChlID {
        get { return result.hasRealChlID; }
      }

      [global::System.CLSCompliant(false)]
      public uint RealChlID {
        get { return result.RealChlID; }
        set { SetRealChlID(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetRealChlID(uint value) {
        PrepareBuilder();
        result.hasRealChlID = true;
        result.realChlID_ = value;
        return this;
      }

      public Builder ClearRealChlID() {
        PrepareBuilder();
        result.hasRealChlID = false;
        result.realChlID_ = 0;
        return this;
      }

      public bool HasChlType {
        get { return result.hasChlType; }
      }

      [global::System.CLSCompliant(false)]
      public uint ChlType {
        get { return result.ChlType; }
        set { SetChlType(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetChlType(uint value) {
        PrepareBuilder();
        result.hasChlType = true;
        result.chlType_ = value;
        return this;
      }

      public Builder ClearChlType() {
        PrepareBuilder();
        result.hasChlType = false;
        result.chlType_ = 0;
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
